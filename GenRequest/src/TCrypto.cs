using System;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GenRequest
{
    class TCrypto
    {
        // Abre el pfx.
        public X509Certificate2 InitContext(byte[] pfx, string password)
        {
            X509Certificate2 instance=null;

            try
            {
                instance = new X509Certificate2(pfx, password);
            }
            catch { }
            return (instance);
        }

        public byte[] GetCertificate(X509Certificate2 instance)
        {
            byte[] buffer = instance.GetRawCertData();
            return (buffer);
        }

        public byte[] SignBuffer(X509Certificate2 instance,int digest, byte[] data)
        {
            byte[] signValue = null;

            try
            {
                string algoritmDigest = (digest == 1) ? "MD5" : "SHA1";

                //Ejemplo para firmar la HASH con RSA CSP.
                System.Security.Cryptography.RSACryptoServiceProvider RSA = (System.Security.Cryptography.RSACryptoServiceProvider)instance.PrivateKey;

                //Obtenemos la  firma del buffer.
                signValue = RSA.SignData(data, CryptoConfig.MapNameToOID(algoritmDigest));

            }
            catch (Exception){ }
            return (signValue);
        }

        // Decodifica el certificado obteniendo la,informacion asi como el formato PEM.
        public void DecodeCertificate(X509Certificate2 instance, ref string name, ref string serial, ref string  base64Certificate)
        {
            try
            {   
                name = instance.FriendlyName;
                
                // Codifica a Base64.
                base64Certificate = Convert.ToBase64String(instance.RawData);

                // Serial.
                byte[] binSerial = instance.GetSerialNumber();

                // Invierte el numero de serie
                Array.Reverse(binSerial);
                
                // Convierte a String
                serial = "";
                for (int j = 0; j < binSerial.Length; j++)
                    serial = serial + String.Format("{0}", (char)binSerial[j]);

            }
            catch { }
            return;

        }
        // Abre una sesion para obtener decodificar el certificado.
        public int DecodeCertificate(byte[] certificate,ref string name, ref string serial, ref string base64Certificate)
        {
            int status = 0;
            try
            {
                serial="";
                base64Certificate = "";

                X509Certificate2 instance = new X509Certificate2(certificate);
                
                name = instance.FriendlyName;

                // Codifica a Base64.
                base64Certificate = Convert.ToBase64String(instance.RawData);

                // Serial.
                byte[] binSerial = instance.GetSerialNumber();
                
                // Invierte el numero de serie
                Array.Reverse(binSerial);
               
                // Convierte a String
                for (int j = 0; j < binSerial.Length; j++)
                    serial = serial + String.Format("{0}",(char)binSerial[j]);
            }
            catch
            {
                status = -1;
            }
            return (status);

        }

        // Obtiene el bloque en formato PKCS#1 con la firma del buffer proporcionado.
        public int SignBuffer(byte[] pfx,string password,int digest,byte[] data, ref byte[] binSign, ref string msg) 
        {
            X509Certificate2 instance=null;
                    
            try
            {
                instance= new X509Certificate2(pfx,password);
            }
            catch { }
            
            if(instance==null)
            {
                msg="Error al abrir el contexto para el encapsulado";   
                return(-0x45);
            }

            int ret = -70;
            
            try
            {
                string algoritmDigest=(digest==1)?"MD5":"SHA1";

                //Ejemplo para firmar la HASH con RSA CSP.
                System.Security.Cryptography.RSACryptoServiceProvider RSA = (System.Security.Cryptography.RSACryptoServiceProvider)instance.PrivateKey;

                //Obtenemos la  firma del buffer.
                binSign = RSA.SignData(data, CryptoConfig.MapNameToOID(algoritmDigest));
                ret=binSign.Length;
            }
            catch (Exception e)
            {
                msg="Error en pfx firma: " + e.ToString();
            }
           return(ret);

        }
        // Obtiene el binario del certificado que se abre.
        public int GetCertificate(byte[] pfx, string password,ref byte[] binCertificate)
        {
            try
            {
                X509Certificate2 instance = new X509Certificate2(pfx, password);
                binCertificate = instance.GetRawCertData();

            }
            catch 
            {
                return(-1);
            }

            return (0);
        }
        // Verifica una firma digital, retorna 0 si es correcta la firma.
        public int VerifySign(byte[] x509,byte[] data, byte[] sign, ref string msg)
        {
            bool verified = false;

            try
            {   
                //Creamos el objeto x509.
                X509Certificate2 instance = new X509Certificate2(x509);

                //Creamos el objeto RSACryptoServiceProvider y obtener la llave publica al buffer x509.
                System.Security.Cryptography.RSACryptoServiceProvider RSA =
                    (System.Security.Cryptography.RSACryptoServiceProvider)instance.PublicKey.Key;

                //Verificamos el buffer MD5.
                verified = RSA.VerifyData(data, CryptoConfig.MapNameToOID("MD5"), sign);

                // Si la verificacion es incorrecta, verifica con SHA1
                if(!verified)
                    verified = RSA.VerifyData(data, CryptoConfig.MapNameToOID("SHA1"), sign);

            }
            catch
            {
                msg = "-0x30: Imposible decodificar para firma";
                return (-0x30);
            }
            if (!verified)
            {
                msg="-0x31: Firma digital no valida";
                return(-0x31);
            }
            msg = "";
            return (0);
        }


    }
}
