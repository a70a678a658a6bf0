/*
 * Generates an RSA key pair and builds a signed, DER-encoded request along with a
 * password-encrypted copy of the private key. Each constructor runs the whole pipeline once:
 * export the key parameters, encode the public key and the encrypted private key, encode the
 * subject and challenge password, and join them into the body to be signed. It then signs the body
 * with the chosen hash and wraps body, algorithm and signature into Requerimient. All encoding
 * goes through TDer, whose EncodeItem adds tag and length and whose UnionBlocks concatenates. The
 * static arrays are prebuilt encoded fragments that are copied verbatim.
 */
using System;
using System.Text;
using System.Security;
using System.Security.Cryptography;

namespace GenRequest
{
    class TCreateReq
    {
        // Codifica AlgorithmIdentification RSA.
        public static byte[] VerRequerimientoEx = new byte[] { 0x2, 0x1, 0x0 };
        /// <summary>
        /// These already carry their own tag and length, so they are joined as they are instead of
        /// going through EncodeItem. RSADesCbc and ChallengePasswordEx are bare elements that the
        /// caller wraps.
        /// </summary>
        public static byte[] RSAKeyEx = new byte[]{
                0x30,0x0d, 0x6,0x9,0x2a,0x86,0x48,0x86,0xf7,0xd,0x1,0x1,0x1,0x5,0x0};

        public static byte[] RSADesCbc = new byte[] { 0x6, 0x9, 0x2a, 0x86, 0x48, 0x86, 0xf7, 0xd, 0x1, 0x5, 0x3 };

        public static byte[] RSAMd5Ex = new byte[] {
                0x30,0x0d, 0x6,0x9,0x2a,0x86,0x48,0x86,0xf7,0xd,0x1,0x1,0x4,0x5,0x0};

        public static byte[] RSASha1Ex = new byte[] {
                0x30,0x0d, 0x6,0x9,0x2a,0x86,0x48,0x86,0xf7,0xd,0x1,0x1,0x5,0x5,0x0};

        // Challenge Password.
        public static byte[] ChallengePasswordEx = new byte[] {
                0x6,0x9,0x2a,0x86,0x48,0x86,0xf7,0xd,0x1,0x9,0x7};

        /// <summary>
        /// Oid holds the identifier's content bytes without tag or length, Data holds the raw
        /// value, and kOid holds the string kind.
        /// </summary>
        public struct OidData
        {
            public byte[] Oid;
            public byte[] Data;
            public kindOid kOid;
        }

        public enum kindOid
        {
            IA5String,
            PrintableString,
            /// <summary>
            /// BitString has no branch in EncodeOids, so it falls back to tag 0x13.
            /// </summary>
            BitString,
            Auto
        }
        private RSACryptoServiceProvider RSA;

        // Llave Publica.
        private byte[] PublicKey;
        /// <summary>
        /// The unsigned body is kept so that the signature and the final request are built from the
        /// same bytes.
        /// </summary>
        private byte[] Compendio;

        // Requerimiento generado.
        public byte[] Requerimient;

        // Llave Privada.
        public byte[] PrivateKey;
       

        /// <summary>
        /// sizeKey is the modulus size in bits, and secretWord is ASCII-encoded before it is used
        /// as the private-key password. kindSign 1 selects MD5 and 2 selects SHA1.
        /// </summary>
        public TCreateReq(int sizeKey,OidData[] oidData, byte[] challengePassword,string secretWord,byte kindSign)
        {
            RSA = new RSACryptoServiceProvider(sizeKey);
            // Passing true exports the private components that GetPrivateKey needs. Both keys come
            // from this one export, so they match.
            RSAParameters RSAParams = RSA.ExportParameters(true);

            PublicKey = GetPublicKey(RSAParams.Modulus, RSAParams.Exponent);
            PrivateKey = GetPrivateKey(RSAParams, System.Text.Encoding.ASCII.GetBytes(secretWord));

            // Codifica los oid del Sujeto.
            byte[] binSubject = EncodeOids(oidData);

            // Codifica la palabra clave.
            byte[] binChallengePassword = EncodeChallengePassword(challengePassword);

            // Crea el compendio
            Compendio = CreateCompendio(binSubject, PublicKey, binChallengePassword);
            
            // Firma del compendio.
            byte[] signCompendio = SignData(kindSign,Compendio);
            
            // Crea el requerimiento.
            Requerimient = CreateRequeriment(kindSign, Compendio, signCompendio);

            return;
        }
        /// <summary>
        /// Same pipeline, but the caller supplies a subject that is already encoded, and it is
        /// joined into the body unchecked.
        /// </summary>
        public TCreateReq(int sizeKey, byte[] subject, byte[] challengePassword, string secretWord, byte kindSign)
        {
            RSA = new RSACryptoServiceProvider(sizeKey);
            RSAParameters RSAParams = RSA.ExportParameters(true);

            PublicKey = GetPublicKey(RSAParams.Modulus, RSAParams.Exponent);
            PrivateKey = GetPrivateKey(RSAParams, System.Text.Encoding.ASCII.GetBytes(secretWord));

            // Codifica la palabra clave.
            byte[] binChallengePassword = EncodeChallengePassword(challengePassword);

            // Crea el compendio
            Compendio = CreateCompendio(subject, PublicKey, binChallengePassword);

            // Firma del compendio.
            byte[] signCompendio = SignData(kindSign, Compendio);

            // Crea el requerimiento.
            Requerimient = CreateRequeriment(kindSign, Compendio, signCompendio);

            return;
        }
        // Obtiene la llave publica encapsulada.
        private byte[] GetPublicKey(byte[] module, byte[] exponent)
        {
            TDer der = new TDer();
            // Codifica integer de la llave publica.
            byte[] binPublicKey = der.EncodeInteger(2, module);

            // Codifica integer del exponente de la llave publica.
            byte[] publicExponent = der.EncodeInteger(2, exponent);

            binPublicKey = der.EncodeUnionBlocks(0x30, binPublicKey, publicExponent);

            // Codifica el buffer para el bit string = 00 
            binPublicKey = der.EncodeItem(3, 1, binPublicKey);

            // Codifica el algoritoh y llave publica.
            return der.EncodeUnionBlocks(0x30,RSAKeyEx,binPublicKey);
        }

        /// <summary>
        /// Encodes the RSA private key, wraps it with version and algorithm, and encrypts it with
        /// DES under a key derived from the password by MD5. It returns the algorithm parameters
        /// followed by the ciphertext.
        /// </summary>
        private byte[] GetPrivateKey(RSAParameters RSAParams, byte[] wordEncrypt)
        {
            TDer der = new TDer();

            // Version de la llave privada.
            byte[] eVersion = der.EncodeItem(2, 0, new byte[1] { 0x0 });

            // Codifica los datos de la llave publica.
            byte[] eModule = der.EncodeInteger(2, RSAParams.Modulus);       // El modulo.
            byte[] ePublicExponent = der.EncodeInteger(2, RSAParams.Exponent);        // Exponente de la llave publica.

            // Codifica los datos obtenidos de la estructura RSAParameters.
            // generados desde el RSA_BLOB CryptoAPI
            byte[] eD = der.EncodeInteger(2, RSAParams.D);          // D
            byte[] eP = der.EncodeInteger(2, RSAParams.P);          // P
            byte[] eQ = der.EncodeInteger(2, RSAParams.Q);          // Q
            byte[] eDP = der.EncodeInteger(2, RSAParams.DP);        // D mod (P-1)
            byte[] eDQ = der.EncodeInteger(2, RSAParams.DQ);        // D mod (q-1)
            byte[] eiQ = der.EncodeInteger(2, RSAParams.InverseQ);  // Inverse de Q mod p


            // Crea el bloque a codificar.
            byte[] privateKey = der.UnionBlocks(eVersion, eModule);
            // Fields are appended in a fixed order after the version, and reordering them changes
            // the structure.
            privateKey = der.UnionBlocks(privateKey, ePublicExponent);
            privateKey = der.UnionBlocks(privateKey, eD);
            privateKey = der.UnionBlocks(privateKey, eP);
            privateKey = der.UnionBlocks(privateKey, eQ);
            privateKey = der.UnionBlocks(privateKey, eDP);
            privateKey = der.UnionBlocks(privateKey, eDQ);
            privateKey = der.UnionBlocks(privateKey, eiQ);

            // Codificación de las llaves privadas.
            privateKey = der.EncodeItem(0x30, 0, privateKey);

            // Agrega algoritmos.
            byte[] tmp = der.UnionBlocks(eVersion, RSAKeyEx);
            tmp = der.UnionBlocks(tmp, der.EncodeItem(4, 0, privateKey));
            
            // Agrega encapsulado final.
            tmp = der.EncodeItem(0x30, 0, tmp);

            // Crea el buffer para crear el hash y agregar la palabra de codificacion.
            byte[] bufferMd5 = der.UnionBlocks(wordEncrypt, tmp);

            // Crea el hash MD5 y divide en datos para DES
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] hash = md5.ComputeHash(bufferMd5);

            // Genera la llave e IV para codificacion de DES.
            byte[] salt = new byte[8];
            Array.Copy(hash, 0, salt, 0, 8);

            // Concadena la palabra clave con el hash del inciso anterior.
            byte[] saltedWord = der.UnionBlocks(wordEncrypt, salt);

            // Crea el nuevo hash y divide en 8 bytes para seguridad de DES (KEY).
            hash = md5.ComputeHash(saltedWord);
            byte[] securityKey = new byte[8];
            Array.Copy(hash, 0, securityKey, 0, 8);

            // Ajusta el bit de paridad a número par
            for (int j = 0; j < 8; j++)
            {
                int numUnos = 0;
                for (int k = 0; k < 8; k++)
                {
                    int mask = 1;
                    mask <<= k;
                    if ((securityKey[j] & mask) != 0)
                        numUnos++;
                }
                if ((numUnos % 2) == 0) securityKey[j] ^= 0x1;
            }

            // Inicializa el vector de inicialización.
            byte[] IVarray = new byte[8];
            Array.Copy(hash, 8, IVarray, 0, 8);

            // Crea el buffer para encriptar y ajusta el buffer.
            int PaddingLen = 0;
            // Finds 0–7 bytes to reach a multiple of 8, and zero means a full 8-byte block is
            // added. A 1213-byte block gets 3 bytes of 0x03, while a 1216-byte one gets 8 bytes of
            // 0x08.
            for (PaddingLen = 0; PaddingLen < 8; PaddingLen++)
            {
                if ((tmp.Length + PaddingLen) % 8 == 0)
                    break;
            }
            int idxPadding = (PaddingLen == 0) ? 8 : PaddingLen;

            byte[] PSTemp = new byte[tmp.Length + idxPadding];
            Array.Copy(tmp, 0, PSTemp, 0, tmp.Length);
            PaddingLen = tmp.Length;

            // Codifica los paddings
            for (; PaddingLen < PSTemp.Length; PaddingLen++)
                PSTemp[PaddingLen] = (byte)idxPadding;

            // Codifica el bloque en DES
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Padding = PaddingMode.None;     // PSTemp ya lleva los paddings
            ICryptoTransform CryptoTransform = des.CreateEncryptor(securityKey, IVarray);
            byte[] PkBlocks = CryptoTransform.TransformFinalBlock(PSTemp, 0, PSTemp.Length);

            // Encodifica los bloques
            PkBlocks = der.EncodeItem(0x04, 0, PkBlocks);
            // The count written here is 1, matching the single MD5 round used above for the key,
            // so the two must stay in step.
            byte[] iterations = der.EncodeItem(2, 0, new byte[1] { 0x01 });
            byte[] saltBlock = der.EncodeItem(0x04, 0, salt);
            byte[] algorithm = der.EncodeUnionBlocks(0x30, saltBlock, iterations);
            
            // Agrega el algoritmos y datos encriptados
            algorithm = der.EncodeUnionBlocks(0x30, RSADesCbc, algorithm);

            // The layout is 0x30{0x30{RSADesCbc, 0x30{salt, iterations}}, 0x04 ciphertext}.
            return der.EncodeUnionBlocks(0x30, algorithm, PkBlocks);
        }
        // Codifica todos los oids de Sujeto
        private byte[] EncodeOids(OidData[] oidData)
        {
            TDer der = new TDer();
            byte[] OidItems = new byte[0];
            // Each attribute becomes 0x31{0x30{0x06 oid, tagged value}}, concatenated in array
            // order inside one 0x30. An empty array yields 30 00.
            for (int i = 0; i < oidData.Length; i++)
            {
                byte[] binData = oidData[i].Data;

                // Por omisión PrintableString
                byte KindData = 0x13;
                
                // Codifica el dato.
                if (oidData[i].kOid == kindOid.IA5String) KindData = 0x16;
                if (oidData[i].kOid == kindOid.PrintableString) KindData = 0x13;
                // Auto picks the tag by scanning the value bytes with GetKindData.
                if (oidData[i].kOid == kindOid.Auto) KindData = GetKindData(binData);

                byte[] data = der.EncodeItem(KindData, 0, binData);

                byte[] binOid = der.EncodeItem(0x06, 0, oidData[i].Oid);
                byte[] unionData = der.EncodeUnionBlocks(0x30, binOid, data);
                byte[] encodeDataItem = der.EncodeItem(0x31, 0, unionData);
                OidItems = der.UnionBlocks(OidItems, encodeDataItem);
            }
            return (der.EncodeItem(0x30, 0, OidItems));
        }

        private byte[] EncodeChallengePassword(byte[] challengePassword)
        {
            TDer der = new TDer();
            byte[] chalPwd = der.EncodeItem(0x16, 0, challengePassword);
            // Produces a0{0x30{identifier, 0x31{0x16 password}}}, using the password bytes as
            // given.
            byte[] unionData = der.EncodeUnionBlocks(0x30, ChallengePasswordEx, der.EncodeItem(0x31, 0, chalPwd));
            return (der.EncodeItem(0xa0, 0, unionData));
        }
        // Crea el compendio de la estructura del requerimiento.
        private byte[] CreateCompendio(byte[] subjectReq, byte[] publicKey, byte[] challengePassword)
        {
            TDer der = new TDer();
            byte[] compendio = der.UnionBlocks(VerRequerimientoEx, subjectReq);
            // The body order is version, subject, public key and challenge block, all inside one
            // 0x30.
            compendio = der.UnionBlocks(compendio, PublicKey);

            return der.EncodeUnionBlocks(0x30, compendio, challengePassword);
        }

        private byte[] SignData(byte kindSign, byte[] buffer)
        {
            try
            {
                HashAlgorithm hash = null;

                if (kindSign == 1) hash = new MD5CryptoServiceProvider();
                if (kindSign == 2) hash = new SHA1CryptoServiceProvider();

                // kindSign 0 returns null, and any exception during signing is also returned as
                // null.
                if (kindSign == 0) return (null);
                byte[] signValue = RSA.SignData(buffer, 0, buffer.Length, hash);
                return (signValue);
            }
            catch { }
            return (null);
        }

        private byte[] CreateRequeriment(byte kindSign, byte[] binCompendio, byte[] binCompendioSigned)
        {
            // For a kindSign other than 1 or 2, the algorithm block stays as two zero bytes.
            byte[] binAlgoritmo = new byte[2];
            if (kindSign == 1) binAlgoritmo = RSAMd5Ex;
            if(kindSign == 2) binAlgoritmo=RSASha1Ex;
            
            TDer der =new TDer();
            byte[] binSignEncoded = der.EncodeItem(0x3,1, binCompendioSigned);
            byte[] binAlgoritmoSign = der.UnionBlocks(binAlgoritmo, binSignEncoded);
            
            // The final layout is 0x30{body, algorithm, 0x03 with a zero byte and then the
            // signature}.
            return (der.EncodeUnionBlocks(0x30, binCompendio, binAlgoritmoSign));
        }

        public static byte[] StringToBytes(string str)
        {
            // Uses the same in-place patching as TBase64.StringToBytes, but also covers uppercase
            // accented vowels.
            Byte[] buffer = System.Text.Encoding.ASCII.GetBytes(str);
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == 'á')
                    buffer[i] = 0xE1;
                else if (str[i] == 'é')
                    buffer[i] = 0xE9;
                else if (str[i] == 'í')
                    buffer[i] = 0xED;
                else if (str[i] == 'ó')
                    buffer[i] = 0xF3;
                else if (str[i] == 'ú')
                    buffer[i] = 0xFA;
                else if (str[i] == 'Á')
                    buffer[i] = 0xC1;
                else if (str[i] == 'É')
                    buffer[i] = 0xC9;
                else if (str[i] == 'Í')
                    buffer[i] = 0xCD;
                else if (str[i] == 'Ó')
                    buffer[i] = 0xD3;
                else if (str[i] == 'Ú')
                    buffer[i] = 0xDA;
                else if (str[i] == 'ñ')
                    buffer[i] = 0xF1;
                else if (str[i] == 'Ñ')
                    buffer[i] = 0xD1;
            }
            return (buffer);
        }

        /// <summary>
        /// Returns 0x13 only when every byte is a space, a letter, a digit, '.' or '/'. Any other
        /// byte, such as '-', ',', '@' or one above 0x7A, selects 0x16. "ABC 1/2" gives 0x13, "x@y"
        /// gives 0x16, and empty data gives 0x13.
        /// </summary>
        public byte GetKindData(byte[] data)
        {
            byte kind = 0x13;

            for (int i = 0; i < data.Length; i++)
            {
                if(data[i] >= 0x00 && data[i] <= 0x1F)
                {
                    kind = 0x16;
                }
                else if(data[i] >= 0x21 && data[i] <= 0x2D)
                {
                   kind = 0x16; 
                }
                else if(data[i] >= 0x3A && data[i] <= 0x40)
                {
                    kind = 0x16;
                }
                else if(data[i] >= 0x5B && data[i] <= 0x60)
                {
                    kind = 0x16;
                }
                else if(data[i] >= 0x7B && data[i] <= 0xFF)
                {
                    kind = 0x16;
                }
            }
            return (kind);
        }
    }
}
