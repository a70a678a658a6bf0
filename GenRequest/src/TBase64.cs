/*
 * Converts between binary data and text forms: base64 blocks with certificate header and footer
 * lines, dot-separated lowercase hex, and byte buffers holding accented Spanish letters. The
 * methods keep no state, so one instance can serve any sequence of calls. Bin2PEM and PEM2Bin undo
 * each other for a single block, as do HexToBin and the one-argument BinToHex. The text helpers
 * handle bytes that ASCII cannot represent by converting first and then patching specific
 * positions.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Globalization;

// Codificacion en formato PEM y convercion Hexadecimal.
namespace GenRequest
{
    internal class TBase64
    {
        // Genera el formato PEM, retorna el formato de texto. 
        public string Bin2PEM(byte[] binCert)
        {
            // Certificate BASE64 encoded...
            string certData = Convert.ToBase64String(binCert);
            // Lines break every 64 base64 characters, and each inserted "\r\n" adds two
            // characters, so the next break point is 66 further on. For 130 characters, breaks go
            // in at 64 and 130, leaving a last line of 2. For exactly 128 characters only one
            // break is inserted, so no empty line comes before the footer.
            for (int i = 64; i < certData.Length; i += 66)
            {
                certData = certData.Insert(i, "\r\n");
            }
            // PEM FORMAT
            certData = String.Format("-----BEGIN CERTIFICATE-----\r\n{0}\r\n-----END CERTIFICATE-----", certData);

            return certData;
        }

        // Convierte en formato PEM a binario.
        public Byte[] PEM2Bin(Byte[] pemCert)
        {
            string str = System.Text.Encoding.ASCII.GetString(pemCert);
            return (PEM2Bin(str));
        }

        public Byte[] PEM2Bin(string pemCert)
        {
            int pos;
            // The body is found by the first 'M' within the first 50 characters, which skips a
            // header line. Math.Min keeps the count inside the string, so short input does not
            // throw. Empty input, or no 'M', gives null.
            pos = pemCert.IndexOf("M", 0, Math.Min(50, pemCert.Length));
            if (pos == -1)
            {
                return null;
            }
            pemCert = pemCert.Remove(0, pos);

            // Everything from the first '-' onward, such as the footer line, is cut off. Without a
            // footer the whole remainder is kept.
            pos = pemCert.IndexOf("-", 0, pemCert.Length);
            if (pos != -1)
            {
                pemCert = pemCert.Remove(pos, pemCert.Length - pos);
            }

            pemCert = pemCert.Replace("\r", "");
            pemCert = pemCert.Replace("\n", "");

            // Invalid base64 is reported as null rather than thrown, so callers must check for
            // null.
            try
            {
                Byte[] binCert = System.Convert.FromBase64String(pemCert);
                return binCert;
            }
            catch { }
            return null;
        }

        // Convierte en formato hexadecimal a binario.
        public Byte[] HexToBin(string buffer)
        {
            // Expects the BinToHex format, so "0a.ff" gives {0x0A, 0xFF}. An empty string or a
            // non-hex piece makes int.Parse throw.
            string[] aux = buffer.Split(new Char[] { '.' });
            byte[] bin = new byte[aux.Length];
            for (int i = 0; i < aux.Length; i++)
                bin[i] = (byte)int.Parse(aux[i], NumberStyles.HexNumber);

            return (bin);
        }

        // Formato Hexadecimal.
        public string BinToHex(byte[] buffer)
        {
            if (buffer == null)
                return "";
            string str = "";
            for (int i = 0; i < buffer.Length; i++)
                str = str + string.Format("{0:x2}", buffer[i]) + ((i < (buffer.Length - 1)) ? "." : "");

            return (str);
        }

        public string BinToHex(int max, byte[] buffer)
        {
            if(buffer==null)
                return("");
            int inIndice=0;
            string str = "";

            // Puts "\r\n" before each group of max bytes, after the dot. With max 2, {1,2,3} gives
            // "01.02.\r\n03".
            for (int i = 0; i < buffer.Length; i++) 
            {
                if(inIndice==max) 
                {
                    str+="\r\n";
                    inIndice=0;
                }
                str = str + string.Format("{0:x2}", buffer[i]) + ((i < (buffer.Length - 1)) ? "." : "");
                inIndice++;
            }
            return(str);
        }

        public byte[] StringToBytes(string str)
        {
            // ASCII encoding gives one byte per ordinary character and turns non-ASCII ones into
            // '?', so indexes in buffer match str. The listed letters can then be overwritten in
            // place with single-byte codes.
            Byte[] buffer = System.Text.Encoding.ASCII.GetBytes( str);
            for (int i = 0; i < str.Length;i++ )
            {
                if(str[i]=='á')
                    buffer[i]=0xE1;
                else if(str[i]=='é')
                    buffer[i]=0xE9;
                else if(str[i]=='í')
                    buffer[i]=0xED;
                else if(str[i]=='ó')
                    buffer[i]=0xF3;
                else if(str[i]=='ú')
                    buffer[i]=0xFA;
                else if(str[i]=='ñ')
                    buffer[i]=0xF1;
                else if(str[i]=='Ñ')
                    buffer[i]=0xD1;

            }
            return(buffer);
        }
        // Convierte un buffer de bytes a string
        public string BytesToStringxx(byte[] buffer)
        {
            // ASCII decoding turns every byte above 0x7F into '?', one character per byte, so the
            // same index can be swapped for the matching accented letter. Other high bytes stay
            // '?'.
            string str = System.Text.Encoding.ASCII.GetString(buffer);
            for (int i = 0; i < buffer.Length; i++)
            {
                string cad = "";
                if (buffer[i] == 225) cad = "á";
                else if (buffer[i] == 233) cad = "é";
                else if (buffer[i] == 237) cad = "í";
                else if (buffer[i] == 243) cad = "ó";
                else if (buffer[i] == 250) cad = "ú";
                else if (buffer[i] == 241) cad = "ñ";
                else if (buffer[i] == 209) cad = "Ñ";

                if (cad != "")
                {
                    str = str.Remove(i, 1);
                    str = str.Insert(i, cad);
                }

            }
            return (str);
        }
        /// <summary>
        /// Null, empty or unrecognised kinds return "".
        /// </summary>
        public string BytesToString(byte kind,byte[] buffer)
        {
            string str = "";
            if (buffer == null)
                return (str);
            if (buffer.Length <= 0)
                return (str);
            // For kinds 30, 19 and 22, zero bytes are dropped and every other byte becomes the
            // char with the same code.
            if (kind == 30)
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                    if (buffer[i] != 0)
                    {
                        string cad = ((char)(buffer[i])).ToString();
                        if (buffer[i] == 225) cad = "á";
                        else if (buffer[i] == 233) cad = "é";
                        else if (buffer[i] == 237) cad = "í";
                        else if (buffer[i] == 243) cad = "ó";
                        else if (buffer[i] == 250) cad = "ú";
                        else if (buffer[i] == 241) cad = "ñ";
                        else if (buffer[i] == 209) cad = "Ñ";
                        str += cad;
                    }
                }
            }
            if (kind == 19 || kind == 22)
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                    if (buffer[i] != 0)
                    {
                        string cad = ((char)(buffer[i])).ToString();
                        if (buffer[i] == 225) cad = "á";
                        else if (buffer[i] == 233) cad = "é";
                        else if (buffer[i] == 237) cad = "í";
                        else if (buffer[i] == 243) cad = "ó";
                        else if (buffer[i] == 250) cad = "ú";
                        else if (buffer[i] == 241) cad = "ñ";
                        else if (buffer[i] == 209) cad = "Ñ";
                        str += cad;
                    }
                }
            }
            if (kind == 20)
            {
                for (int i = 0; i < buffer.Length; i++)
                {
                    if (buffer[i] != 0)
                    {
                        string cad = ((char)(buffer[i])).ToString();
                        // Kind 20 uses another table, mapping 0xA0–0xA5 and 0x82 to accented
                        // letters.
                        if (buffer[i] == 0xA0) cad = "á";
                        else if (buffer[i] == 0x82) cad = "é";
                        else if (buffer[i] == 0xA1) cad = "í";
                        else if (buffer[i] == 0xA2) cad = "ó";
                        else if (buffer[i] == 0xA3) cad = "ú";
                        else if (buffer[i] == 0xA4) cad = "ñ";
                        else if (buffer[i] == 0xA5) cad = "Ñ";
                        str += cad;
                    }
                }
            }
            if (kind == 3)
            {
                // Kind 3 skips the first byte before decoding.
                str = System.Text.Encoding.ASCII.GetString(buffer, 1, buffer.Length - 1);
            }
            if (kind == 12)
            {
                str = System.Text.Encoding.UTF8.GetString(buffer);
            }
            return (str);
        }
    }
}
