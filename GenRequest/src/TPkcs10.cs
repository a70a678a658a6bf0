/*
 * Builds DER-encoded RSA certificate requests, encrypts the generated private key under a
 * password, and parses such requests back into readable properties. The key-generating
 * constructors create an RSA pair and encode the public key and the password-encrypted private
 * key. They then build the subject block, from OidData items through EncodeOids or from ready
 * bytes, and the challenge-password attribute, and join them into Compendio. SignData signs
 * Compendio with the same RSA object, and CreateRequeriment wraps body and signature into
 * Requerimient. Constructors given only a public key stop at Compendio, so the caller signs it
 * elsewhere and passes the signature to SetForceSign. The Save methods write whichever fields a
 * constructor filled, GetPrivateKey(byte[], string) reverses the key encryption, and DecoPkcs10
 * splits a request into a Pkcs10Properties holding a TSubject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Security.Cryptography;


namespace GenRequest
{
    /// <summary>
    /// The byte-array fields start null and are filled only by the constructors and SetForceSign;
    /// nothing in the class recomputes Compendio or Requerimient after a field is changed by hand.
    /// </summary>
    class TPkcs10
    {
        /// <summary>
        /// PrivateKey holds the encrypted key block from GetPrivateKey and PublicKey the encoded
        /// key block. Compendio is the unsigned request body that gets signed, and Requerimient is
        /// the finished request. A constructor that skips a step leaves its field null, and the
        /// matching Save method then returns -1.
        /// </summary>
        public byte[] PrivateKey, PublicKey, Requerimient, Compendio;
        /// <summary>
        /// Only the two constructors that take a key size assign RSA; SignData depends on it, so on
        /// an object from any other constructor SignData returns null.
        /// </summary>
        RSACryptoServiceProvider RSA;

        /// <summary>
        /// Set only by the constructor that takes OidData[] and a key size, where ToXmlString(true)
        /// writes every private parameter as unencrypted XML; every other constructor leaves it
        /// empty.
        /// </summary>
        public string XmlPrivateKey = "";
        /// <summary>
        /// Create NULL object
        /// </summary>
        public TPkcs10()
        {
            
        }
        /// <summary>
        /// Creates public and private key and generate requeriment, of OidData contained info o Subjet, of challenePassword contained info chanllengePassword
        /// </summary>
        /// <param name="sizeKey">Example: 1024 is 1024 bits</param>
        /// <param name="oidData">Contained OIDs parameters</param>
        /// <param name="challengePassword">Clave de revocacion</param>
        /// <param name="secretWord">Clave para cifrar la llave privada</param>
        /// <param name="kindSign">1 = MD5, 2 = SHA1, 3 = SHA256</param>
        public TPkcs10(int sizeKey, OidData[] oidData, byte[] challengePassword, string secretWord, byte kindSign)
        {
            // The pair is exported with its private parameters because both GetPublicKey and
            // GetPrivateKey need values from it.
            RSA = new RSACryptoServiceProvider(sizeKey);
            RSAParameters RSAParams = RSA.ExportParameters(true);

            PublicKey = GetPublicKey(RSAParams.Modulus, RSAParams.Exponent);
            // The secret word is converted with ASCII, so any non-ASCII character becomes '?';
            // GetPrivateKey(byte[], string) must receive the same word to derive the same DES key.
            PrivateKey = GetPrivateKey(RSAParams, Encoding.ASCII.GetBytes(secretWord));
            XmlPrivateKey = RSA.ToXmlString(true);
            
            byte[] binSubject = EncodeOids(oidData);
            byte[] binChallengePassword = EncodeChallengePassword(challengePassword);

            // Compendio must be complete before signing because the signature made next covers
            // exactly these bytes.
            Compendio = CreateCompendio(binSubject, PublicKey, binChallengePassword);

            // SignData returns null on any failure, such as a kindSign outside 1 to 3, and that
            // null is passed on to CreateRequeriment as the signature.
            byte[] signCompendio = SignData(kindSign, Compendio);
            Requerimient = CreateRequeriment(kindSign, Compendio, signCompendio);
        }
        /// <summary>
        /// Loads requirement and regenerates, with oids contained info of Subject
        /// </summary>
        /// <param name="requeriment">Request internal structure</param>
        /// <param name="oidData">Oids parameters</param>
        /// <param name="strChallengePassword">Revocation key</param>
        public TPkcs10(byte[] requeriment, OidData[] oidData, string strChallengePassword)
        {
            // Rebuilds a request from an existing one. DecodeItem removes the outer wrapper of the
            // given bytes, and a new 0x30 block is built from the EncodeOids subject and the
            // challenge-password block. That block is wrapped under tag 0x04 and appended after
            // the old contents. No key, body or signature is produced, so PublicKey, PrivateKey
            // and Compendio stay null.
            TDer der = new TDer();
            requeriment = der.DecodeItem(requeriment);
            Requerimient = EncodeOids(oidData);
            Requerimient = der.EncodeUnionBlocks(0x30, Requerimient, EncodeChallengePassword(Encoding.ASCII.GetBytes(strChallengePassword)));
            Requerimient = der.EncodeItem(0x04, 0x00, Requerimient);
            // The parameter was replaced by its decoded contents above, so the old contents come
            // first and the new 0x04 block second inside the fresh 0x30 wrapper.
            Requerimient = der.EncodeUnionBlocks(0x30, requeriment, Requerimient);
        }
        /// <summary>
        /// Loads requirement and regenerates, with subject info of pre-encoding of subject info
        /// </summary>
        /// <param name="requeriment">Request in structure interior</param>
        /// <param name="subject">Pre-encoding of Subject info </param>
        /// <param name="strChallengePassword">Revocation key</param>
        public TPkcs10(byte[] requeriment, byte[] subject, string strChallengePassword)
        {
            // Same steps as the other rebuilding constructor, except the subject bytes are used as
            // given and must already be a complete encoded name block.
            TDer der = new TDer();
            requeriment = der.DecodeItem(requeriment);
            Requerimient = der.EncodeUnionBlocks(0x30, subject, 
                EncodeChallengePassword(Encoding.ASCII.GetBytes(strChallengePassword)));
            Requerimient = der.EncodeItem(0x04, 0x00, Requerimient);
            Requerimient = der.EncodeUnionBlocks(0x30, requeriment, Requerimient);
        }

        /// <summary>
        /// Generates requeriment, of subject contained ready info
        /// </summary>
        /// <param name="sizeKey">Example: 1024 is 1024 bits</param>
        /// <param name="subject">Prepared from ready bytes to use in underlying structure of requirement</param>
        /// <param name="challengePassword">revocation kind</param>
        /// <param name="secretWord">Key for encrypt private key</param>
        /// <param name="kindSign">1 = MD5, 2 = SHA1, 3 = SHA256</param>
        public TPkcs10(int sizeKey, byte[] subject, byte[] challengePassword, string secretWord, byte kindSign)
        {
            // Same flow as the OidData key-generating constructor but without EncodeOids and
            // without filling XmlPrivateKey; subject goes into Compendio unchanged.
            RSA = new RSACryptoServiceProvider(sizeKey);
            RSAParameters RSAParams = RSA.ExportParameters(true);

            PublicKey = GetPublicKey(RSAParams.Modulus, RSAParams.Exponent);
            PrivateKey = GetPrivateKey(RSAParams, Encoding.ASCII.GetBytes(secretWord));

            byte[] binChallengePassword = EncodeChallengePassword(challengePassword);

            Compendio = CreateCompendio(subject, PublicKey, binChallengePassword);

            byte[] signCompendio = SignData(kindSign, Compendio);
            Requerimient = CreateRequeriment(kindSign, Compendio, signCompendio);
        }

        /// <summary>
        /// Generate request, external utilities use public key of a pair
        /// </summary>
        /// <param name="subject">Prepared from ready bytes to use in underlying structure of requirement</param>
        /// <param name="challengePassword">Revocation key</param>
        /// <param name="module">1024 is 1024 bits</param>
        /// <param name="exponent">Example: 1024 is 1024 bits</param>
        public TPkcs10(byte[] subject, byte[] challengePassword, byte[] module, byte[] exponent)
        {
            // No RSA object is created, so SignData cannot be used here; Requerimient stays null
            // until SetForceSign receives a signature computed elsewhere over Compendio.
            PublicKey = GetPublicKey(module, exponent);
            byte[] binChallengePassword = EncodeChallengePassword(challengePassword);

            Compendio = CreateCompendio(subject, PublicKey, binChallengePassword);
        }
        /// <summary>
        /// Like the modulus and exponent constructor, but the already encoded key block is stored
        /// by reference in PublicKey and placed into Compendio as given.
        /// </summary>
        public TPkcs10(byte[] subject, byte[] challengePassword, byte[] publicKey)
        {
            PublicKey = publicKey;
            byte[] binChallengePassword = EncodeChallengePassword(challengePassword);

            Compendio = CreateCompendio(subject, PublicKey, binChallengePassword);
        }
        /// <summary>
        /// Call after signing Compendio externally. kindSign must name the hash used for that
        /// signature (1 MD5, 2 SHA1, 3 SHA256), because CreateRequeriment writes the matching
        /// algorithm block beside it. Any earlier Requerimient is replaced.
        /// </summary>
        public void SetForceSign(byte kindSign, byte[] CompendioSigned)
        {
            Requerimient = CreateRequeriment(kindSign, Compendio, CompendioSigned);
        }
        /// <summary>
        /// Save internal fixed private key
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>If returns -1, an error occurred</returns>
        public int SavePrivateKey(string fileName)
        {
            // Any exception from the write, such as a bad path, missing permission or a null
            // PrivateKey, is caught and reported only as -1; the exception itself is discarded.
            try
            {
                File.WriteAllBytes(fileName, PrivateKey);
            }
            catch
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Saves internal public key 
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>If returns -1, an error occurred</returns>
        public int SavePublicKey(string fileName)
        {
            // Same error handling as SavePrivateKey; PublicKey is null after the two rebuilding
            // constructors, which gives -1.
            try
            {
                File.WriteAllBytes(fileName, PublicKey);
            }
            catch
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Save internal requests
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>If returns -1, an error occurred</returns>
        public int SaveRequeriment(string fileName)
        {
            // Requerimient is null after the public-key-only constructors until SetForceSign runs,
            // so saving earlier returns -1.
            try
            {
                File.WriteAllBytes(fileName, Requerimient);
            }
            catch
            {
                return -1;
            }
            return 0;
        }
        /// <summary>
        /// Sign buffer with optional standard functions (md5, sha1, sha256)
        /// </summary>
        /// <param name="kindSign">1 = MD5, 2 = SHA1, 3 = SHA256</param>
        /// <param name="buffer"></param>
        /// <returns>signature buffer</returns>
        public byte[] SignData(byte kindSign, byte[] buffer)
        {
            byte[] resFirm = null;
            try
            {
                // An unmatched kindSign leaves the name empty. Any exception in this block is
                // swallowed and the method returns null, so callers must check the result.
                string hash="";
                // select hash function to use
                if (kindSign == 1)
                    hash = "MD5";
                else if (kindSign == 2)
                    hash = "SHA1";
                else if (kindSign == 3)
                    hash = "SHA256";
                // MapNameToOID turns the hash name into its dotted OID string, which RSA.SignData
                // accepts to hash buffer and sign the digest with the private key held in RSA.
                resFirm = RSA.SignData(buffer, System.Security.Cryptography.CryptoConfig.MapNameToOID(hash));
            }
            catch (Exception e)
            {
                e.ToString();
            }
            return resFirm;
        }
        /// <summary>
        /// Encode subject information with oids and data
        /// </summary>
        /// <param name="oidData"></param>
        /// <returns></returns>
        public byte[] EncodeOids(OidData[] oidData)
        {
            TDer der = new TDer();
            byte[] oidItems = new byte[0];

            // Each entry becomes one 0x31 set holding one 0x30 pair of encoded OID and value, and
            // the sets are concatenated in array order; an empty array yields an outer 0x30 block
            // with no contents.
            for (int i = 0; i < oidData.Length; i++)
            {
                byte[] data = oidData[i].Data;
                // Starts as 0x13; Auto replaces it with GetKindData's choice of 0x13 or 0x16, and
                // the other kinds set a fixed tag.
                byte kData = 0x13;

                // auto detect kind of data
                if (oidData[i].kOid == kindOid.Auto)
                    kData = GetKindData(data);
                else if (oidData[i].kOid == kindOid.IA5String)
                    kData = 0x16;   // IA5 String item
                else if (oidData[i].kOid == kindOid.PrintableString)
                    kData = 0x13;   // old: printable string
                else if (oidData[i].kOid == kindOid.UTF8)
                    kData = 0x0c;   // UTF-8
                else if (oidData[i].kOid == kindOid.BitString)
                {
                    kData = 0x03;   // Bit String
                }

                // Only a bit string gets 1 as the second EncodeItem argument, every other tag gets
                // 0; Data is placed as the raw bytes given, with no conversion to match the chosen
                // tag.
                byte[] binData = der.EncodeItem(kData, (byte)(kData == 0x03 ? 1 : 0), data);
                // The OID travels as dotted text in OidData and is converted by GetBinName, so a
                // malformed string throws from int.Parse and aborts the whole encoding.
                byte[] binOid = der.EncodeItem(0x06, 0x00, GetBinName(oidData[i].Oid));

                byte[] unionData = der.EncodeUnionBlocks(0x30, binOid, binData);
                byte[] encodeDataItem = der.EncodeItem(0x31, 0x00, unionData);
                oidItems = der.UnionBlocks(oidItems, encodeDataItem);
            }
            return der.EncodeItem(0x30, 0x00, oidItems);
        }
        /// <summary>
        /// Create request
        /// </summary>
        /// <param name="kindSign">1 = MD5, 2 = SHA1, 3 = SHA256</param>
        /// <param name="binCompendio">List encoded infomacion not standard (except oids and strings)</param>
        /// <param name="binCompendioSigned">signature</param>
        /// <returns></returns>
        byte[] CreateRequeriment(byte kindSign, byte[] binCompendio, byte[] binCompendioSigned)
        {
            // A kindSign other than 1, 2 or 3 leaves two zero bytes where the algorithm block
            // would go.
            byte[] binAlgoritmo = new byte[2];
            if (kindSign == 1)
                binAlgoritmo = RSAMd5Ex;
            else if (kindSign == 2)
                binAlgoritmo = RSASha1Ex;
            else if (kindSign == 3)
                binAlgoritmo = RSASHA2Ex;

            TDer der = new TDer();
            // The signature goes into a 0x03 item with 1 as the second argument, the same call
            // GetPublicKey uses for the key bits.
            byte[] firmEncoded = der.EncodeItem(0x03, 1, binCompendioSigned);
            byte[] tmp = der.UnionBlocks(binAlgoritmo, firmEncoded);
            // The result is one 0x30 block of body, algorithm and signature in that order, which
            // is the order DecoPkcs10 reads them back.
            return der.EncodeUnionBlocks(0x30, binCompendio, tmp);
        }
        /// <summary>
        /// Turns binary OID contents back into space-separated arcs. For [42, 129, 72, 5]: 42 lies
        /// between 40 and 79, so the first arcs are 1 and 2. 129 has its high bit set and 72 does
        /// not, so the next arc is (129-128)*128+72 = 200, and 5 is read as is. The result is "1 2
        /// 200 5 " with a trailing space.
        /// </summary>
        public string GetPublicName(byte[] oid)
        {
            int firstArc;
            firstArc = 1;
            // The first byte packs the first two arcs as 40*first+second, so 80 and above means
            // first arc 2, below 40 means 0, and anything between means 1.
            if (oid[0] >= 80)
                firstArc = 2;
            else if (oid[0] < 40)
                firstArc = 0;
            
            // Add first oid 
            int secondArc = oid[0] - 40 * firstArc;
            string strOid = string.Format("{0} {1} ", firstArc, secondArc);

            int loop = 1;            
            // A byte with its high bit set continues into the next byte, and only runs of one, two
            // or three bytes are recognised. For example, [134, 247, 13] gives 6*16384 + 119*128 +
            // 13 = 113549.
            while (loop < oid.Length)
            {
                // three bloqs followers ???
                if (oid[loop] >= 128 && oid[loop + 1] >= 128)
                {
                    int arc;
                    arc = (oid[loop] - 128) * 128 * 128 + (oid[loop + 1] - 128) * 128 + oid[loop + 2];
                    strOid += string.Format("{0} ", arc);
                    loop += 3;
                }
                // two bloqs followers ???
                else if (oid[loop] >= 128)
                {
                    int arc;
                    arc = (oid[loop] - 128) * 128 + oid[loop + 1];
                    strOid += string.Format("{0} ", arc);
                    loop += 2;
                }
                // normal number
                else
                {
                    strOid += string.Format("{0} ", oid[loop]);
                    loop += 1;
                }
            }
            return strOid;
        }
        /// <summary>
        /// Encodes a dotted OID (like "1.2.840.113549.1.1.1") into its binary form
        /// </summary>
        /// <param name="oidPublic"></param>
        /// <returns></returns>
        byte[] GetBinName(string oidPublic)
        {
            // Needs at least two dot-separated numbers. The first two are packed into one value,
            // 40*first+second, which byte.Parse at the end rejects with an OverflowException if it
            // exceeds 255.
            String[] list = oidPublic.Split(new char[] { '.' });

            ArrayList array = new ArrayList();
            array.Add((int.Parse(list[1]) + 40 * int.Parse(list[0])));

            for (int i = 2; i < list.Length; i++)
            {
                int arc = int.Parse(list[i]);
                ArrayList arcBytes = new ArrayList();
                int count = 0;
                while (true)
                {
                    if (count == 0)
                        arcBytes.Insert(0, (arc & 0x7f));
                    else
                        arcBytes.Insert(0, ((arc & 0x7f) + 128));
                    arc >>= 7;
                    if (arc == 0)
                        break;
                    count++;
                }
                array.AddRange(arcBytes);
            }
            byte[] bytes = new byte[array.Count];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = byte.Parse(array[i].ToString());
            return bytes;
        }
        /// <summary>
        /// scans the conditions to determine if it is necessary to use the type PrintableString
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public byte GetKindData(byte[] data)
        {
            // Starts as PrintableString and switches to IA5 String once any byte falls outside
            // space, '.', '/', digits and ASCII letters; no branch switches back. "ABC 12" stays
            // 0x13, while "a-b" or "x@y" gives 0x16, and empty data gives 0x13.
            byte ch = 0x13; // PrintableString
            for (int i = 0; i < data.Length; i++)
            {
                if (data[i] >= 0 && data[i] <= 0x1F)
                    ch = 0x16;  // IA5 String
                else if (data[i] >= 0x21 && data[i] <= 0x2D)
                    ch = 0x16;
                else if (data[i] >= 0x3A && data[i] <= 0x40)
                    ch = 0x16;
                else if (data[i] >= 0x5B && data[i] <= 0x60)
                    ch = 0x16;
                else if (data[i] >= 0x7B && data[i] <= 0xFF)
                    ch = 0x16;
            }
            return ch;
        }
        /// <summary>
        /// The ASCII encoder writes '?' for every non-ASCII character, and the loop then overwrites
        /// the listed Spanish accented letters with their single-byte Latin-1 values, for example
        /// 'ñ' becomes 241 and 'É' becomes 201. Any other non-ASCII character stays '?'.
        /// </summary>
        public static byte[] StringToBytes(string str)
        {
            byte[] buffer = Encoding.ASCII.GetBytes(str);
            for (int i = 0; i < str.Length; i++)
            {
                if (str[i] == 'á')
                    buffer[i] = 225;
                else if (str[i] == 'é')
                    buffer[i] = 233;
                else if (str[i] == 'í')
                    buffer[i] = 237;
                else if (str[i] == 'ó')
                    buffer[i] = 243;
                else if (str[i] == 'ú')
                    buffer[i] = 250;
                else if (str[i] == 'Á')
                    buffer[i] = 193;
                else if (str[i] == 'É')
                    buffer[i] = 201;
                else if (str[i] == 'Í')
                    buffer[i] = 205;
                else if (str[i] == 'Ó')
                    buffer[i] = 211;
                else if (str[i] == 'Ú')
                    buffer[i] = 218;
                else if (str[i] == 'ñ')
                    buffer[i] = 241;
                else if (str[i] == 'Ñ')
                    buffer[i] = 209;
            }
            return buffer;
        }
        /// <summary>
        /// get X509 certificate key of a pair
        /// </summary>
        /// <param name="module"></param>
        /// <param name="exponent"></param>
        /// <returns></returns>
        byte[] GetPublicKey(byte[] module, byte[] exponent)
        {
            // Modulus and exponent become two 0x02 integers in one 0x30 block, which goes into a
            // 0x03 item with 1 as second argument and then follows RSAKeyEx in an outer 0x30
            // block. DecoPkcs10 hashes this whole block for HashPublicKey.
            TDer der = new TDer();
            byte[] binModule = der.EncodeInteger(0x02, module);
            byte[] binExponent = der.EncodeInteger(0x02, exponent);
            byte[] binPublicKey = der.EncodeUnionBlocks(0x30, binModule, binExponent);
            binPublicKey = der.EncodeItem(0x03, 0x01, binPublicKey);
            return der.EncodeUnionBlocks(0x30, RSAKeyEx, binPublicKey); 
        }
        /// <summary>
        /// Encode important info for revocation
        /// </summary>
        /// <param name="challengePassword"></param>
        /// <returns></returns>
        byte[] EncodeChallengePassword(byte[] challengePassword)
        {
            // The password is always tagged 0x13 whatever its bytes and placed in a 0x31 set
            // beside ChallengePasswordEx; the pair is wrapped in an 0xA0 item, the same layers
            // DecoPkcs10 peels to read it back.
            TDer der = new TDer();
            byte[] chalPwd = der.EncodeItem(0x13, 0x00, challengePassword);	// PrintableString

            byte[] unionData = der.EncodeUnionBlocks(0x30, ChallengePasswordEx, der.EncodeItem(0x31, 0x00, chalPwd));
            return der.EncodeItem(0xA0, 0x00, unionData);
        }
        /// <summary>
        /// Generate request information as oids, subject, public key and informtion required for a certi ???
        /// </summary>
        /// <param name="subjectReq"></param>
        /// <param name="publicKey"></param>
        /// <param name="challengePassword"></param>
        /// <returns></returns>
        byte[] CreateCompendio(byte[] subjectReq, byte[] publicKey, byte[] challengePassword)
        {
            TDer der = new TDer();
            // The order is fixed: version prefix, subject, key block, then the challenge block,
            // all under one 0x30 wrapper. DecoPkcs10 relies on this order.
            byte[] tmp = der.UnionBlocks(VerRequerimientoEx, subjectReq);
            // This appends the PublicKey field, which every constructor assigns before calling
            // here.
            tmp = der.UnionBlocks(tmp, PublicKey);
            return der.EncodeUnionBlocks(0x30, tmp, challengePassword);
        }
        /// <summary>
        /// Get encrypt private key 
        /// </summary>
        /// <param name="RSAParams"></param>
        /// <param name="wordEncrypt"> key  to encrypt private key</param>
        /// <returns>Private encrypted key 
        /// (save this buffer from a file and delete variable from memory, internal construction is managed)</returns>
        byte[] GetPrivateKey(RSAParameters RSAParams, byte[] wordEncrypt)
        {
            // PrivateKeyInfo
            TDer der = new TDer();
            // A 0x02 item holding one zero byte; it serves as the version both inside the RSA key
            // and in the outer key info.
            byte[] version = der.EncodeItem(0x02, 0x00, new byte[1]);
            // encode params
            byte[] eModule = der.EncodeInteger(0x02, RSAParams.Modulus);
            byte[] ePublicExponent = der.EncodeInteger(0x02, RSAParams.Exponent);
            byte[] eD = der.EncodeInteger(0x02, RSAParams.D);

            byte[] eP = der.EncodeInteger(0x02, RSAParams.P);
            byte[] eQ = der.EncodeInteger(0x02, RSAParams.Q);
            byte[] eDP = der.EncodeInteger(0x02, RSAParams.DP);
            byte[] eDQ = der.EncodeInteger(0x02, RSAParams.DQ);
            byte[] eiQ = der.EncodeInteger(0x02, RSAParams.InverseQ);

            // Joined in the order the decrypting GetPrivateKey reads as values[0] to values[8], so
            // reordering here breaks key loading.
            byte[] tmp = der.UnionBlocks(version, eModule);
            tmp = der.UnionBlocks(tmp, ePublicExponent);
            tmp = der.UnionBlocks(tmp, eD);
            tmp = der.UnionBlocks(tmp, eP);
            tmp = der.UnionBlocks(tmp, eQ);
            tmp = der.UnionBlocks(tmp, eDP);
            tmp = der.UnionBlocks(tmp, eDQ);
            tmp = der.UnionBlocks(tmp, eiQ);

            // Codifica la llave privada
            byte[] privateKey = der.EncodeItem(0x30, 0x00, tmp);                                // RSAPrivateKey
            byte[] privateKeyInfo = der.UnionBlocks(version, RSAKeyEx);                         // Version | AlgorithIdentifier  
            privateKeyInfo = der.UnionBlocks(privateKeyInfo, der.EncodeItem(0x04, 0x00, privateKey)); // + privateKey
            privateKeyInfo = der.EncodeItem(0x30, 0x00, privateKeyInfo);                        // PrivateKeyInfo

            // The salt is the first 8 bytes of MD5 over the word followed by the plain key info,
            // so the same key and word always give the same salt.
            byte[] bufferMd5 = der.UnionBlocks(wordEncrypt, privateKeyInfo);

            TPkcs1 pkcs1 = new TPkcs1();
            byte[] hash = pkcs1.Digest(bufferMd5, TPkcs1.TDigest.Md5);

            byte[] salt = new byte[8];
            Array.Copy(hash, 0, salt, 0, 8);

            byte[] saltedWord = der.UnionBlocks(wordEncrypt, salt);
            // One MD5 pass over word plus salt supplies both the DES key (first 8 bytes) and the
            // IV (last 8 bytes), matching the iteration count of 1 written below.
            byte[] keyHash = pkcs1.Digest(saltedWord, TPkcs1.TDigest.Md5);

            byte[] desKey = new byte[8];
            Array.Copy(keyHash, 0, desKey, 0, 8);

            // paridad
            byte bitVer;
            // Each key byte gets odd parity by flipping its low bit when its count of set bits is
            // even: 0x00 becomes 0x01, 0x03 becomes 0x02, and 0x07 stays. DES ignores that low
            // bit, so the decryptor, which skips this step, still gets the same key.
            for (int i = 0; i < 8; i++)
            {
                bitVer = 0;
                for (int j = 0; j < 8; j++)
                {
                    byte mask = 0x01;
                    mask <<= j;
                    if ((desKey[i] & mask) != 0)
                        bitVer++;
                }
                if (bitVer % 2 == 0)
                    desKey[i] ^= 0x01;

            }
            byte[] iv = new byte[8];
            Array.Copy(keyHash, 8, iv, 0, 8);

            // Appends 1 to 8 bytes, each equal to the pad length, so the length becomes a multiple
            // of 8. A length of 1218 gives six bytes of value 6, while 1216 gives a full block of
            // eight 8s; the decryptor's default PKCS7 padding removes exactly these bytes.
            int count = 0;
            for (count = 0; count < 8; count++)
                if ((privateKeyInfo.Length + count) % 8 == 0)
                    break;
            int pad = count == 0 ? 8 : count;
            byte[] padded = new byte[privateKeyInfo.Length + pad];
            Array.Copy(privateKeyInfo, 0, padded, 0, privateKeyInfo.Length);
            for (count = privateKeyInfo.Length; count < padded.Length; count++)
                padded[count] = (byte)pad;

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            des.Padding = PaddingMode.None;     // padded already carries its padding
            ICryptoTransform encryptor = des.CreateEncryptor(desKey, iv);
            byte[] cryptedData = encryptor.TransformFinalBlock(padded, 0, padded.Length);
            cryptedData = der.EncodeItem(0x04, 0x00, cryptedData);

            // The iteration count is written as 1, matching the single MD5 pass above.
            byte[] iterations = der.EncodeItem(0x02, 0x00, new byte[] {0x01});
            byte[] saltBlock = der.EncodeItem(0x04, 0x00, salt);

            byte[] algorithm = der.EncodeUnionBlocks(0x30, saltBlock, iterations);
            algorithm = der.EncodeUnionBlocks(0x30, RSADesCbc, algorithm);
            // The result is an outer 0x30 block holding first the RSADesCbc algorithm block with
            // salt and count, then the ciphertext in a 0x04 item, which is the layout
            // SeparatePrivateKey splits.
            return der.EncodeUnionBlocks(0x30, algorithm, cryptedData);
        }
        /// <summary>
        /// Separates an encrypted private key (pbeWithMD5AndDES-CBC) into its salt and encrypted data
        /// </summary>
        /// <param name="encrypted">Private key as GetPrivateKey encodes it</param>
        /// <returns>salt and encrypted data; throws when the buffer is not such a key</returns>
        byte[][] SeparatePrivateKey(byte[] encrypted)
        {
            TDer der = new TDer();
            byte[] algorithm, cryptedData, oid, parameters, salt, iterations;
            // Each Separate2Block call splits decoded contents into the first item and the rest,
            // peeling the outer block, then the algorithm block, then its parameters.
            der.Separate2Block(der.DecodeItem(encrypted), out algorithm, out cryptedData);
            der.Separate2Block(der.DecodeItem(algorithm), out oid, out parameters);
            der.Separate2Block(der.DecodeItem(parameters), out salt, out iterations);
            // Salt and ciphertext are still tagged at this point, so their first byte must be
            // 0x04; a mismatch throws, and IsPrivateKey relies on that exception to answer false.
            if (!der.CompareArray(oid, RSADesCbc) || salt[0] != 0x04 || cryptedData[0] != 0x04)
                throw new CryptographicException("not an encrypted private key");
            return new byte[][] { der.DecodeItem(salt), der.DecodeItem(cryptedData) };
        }
        /// <summary>
        /// Tells if the buffer holds an encrypted private key
        /// </summary>
        public bool IsPrivateKey(byte[] encrypted)
        {
            try
            {
                // Any exception from parsing, not only the explicit one, is mapped to false;
                // nothing is decrypted, so true says nothing about whether a given word is right.
                SeparatePrivateKey(encrypted);
                return true;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Decrypts a private key made by GetPrivateKey: the DES key is the first 8 bytes of MD5(word + salt), the IV the last 8
        /// </summary>
        /// <param name="encrypted">Encrypted private key</param>
        /// <param name="secretWord">Key used to encrypt the private key</param>
        /// <returns>RSA key pair, or null with a wrong word or a damaged key</returns>
        public RSACryptoServiceProvider GetPrivateKey(byte[] encrypted, string secretWord)
        {
            try
            {
                TDer der = new TDer();
                byte[][] parts = SeparatePrivateKey(encrypted);
                // Key and IV come from one MD5 of word plus salt, as in the encryptor, but without
                // the parity step, because DES ignores those bits.
                byte[] k = new TPkcs1().Digest(der.UnionBlocks(Encoding.ASCII.GetBytes(secretWord), parts[0]), TPkcs1.TDigest.Md5);
                byte[] key = new byte[8];
                byte[] iv = new byte[8];
                Array.Copy(k, 0, key, 0, 8);
                Array.Copy(k, 8, iv, 0, 8);
                // A new DESCryptoServiceProvider keeps its default CBC mode and PKCS7 padding,
                // which strips the pad bytes the encryptor added; a wrong word usually fails that
                // padding check and ends in the catch.
                ICryptoTransform dec = new DESCryptoServiceProvider().CreateDecryptor(key, iv);
                byte[] privateKeyInfo = dec.TransformFinalBlock(parts[1], 0, parts[1].Length);

                // PrivateKeyInfo: version, AlgorithmIdentifier, privateKey
                byte[] version, algorithm, privateKey;
                // The outer block yields version and rest; the rest splits again into the
                // algorithm block and the 0x04 item holding the RSA key, and the version is not
                // checked.
                der.Separate2Block(der.DecodeItem(privateKeyInfo), out version, out privateKey);
                der.Separate2Block(privateKey, out algorithm, out privateKey);
                if (!der.CompareArray(algorithm, RSAKeyEx))
                    return null;
                // RSAPrivateKey: version, modulus, publicExponent, privateExponent, prime1, prime2, exponent1, exponent2, coefficient
                byte[] items = der.DecodeItem(der.DecodeItem(privateKey));
                byte[][] values = new byte[9][];
                for (int i = 0; i < values.Length; i++)
                {
                    // Each pass takes the next integer off the front and strips its tag and
                    // length, so values[0] is the version and values[1] to values[8] are the key
                    // numbers.
                    der.Separate2Block(items, out values[i], out items);
                    values[i] = der.DecodeItem(values[i]);
                }
                // ImportParameters needs D as long as the modulus and the CRT values half as long.
                // Unsigned strips sign bytes and left-pads: a 1024-bit key with a 129-byte encoded
                // modulus gives a 128-byte Modulus, D padded to 128 and P, Q, DP, DQ and InverseQ
                // padded to 64.
                RSAParameters RSAParams = new RSAParameters();
                RSAParams.Modulus = Unsigned(values[1], 0);
                int size = RSAParams.Modulus.Length;
                RSAParams.Exponent = Unsigned(values[2], 0);
                RSAParams.D = Unsigned(values[3], size);
                RSAParams.P = Unsigned(values[4], size / 2);
                RSAParams.Q = Unsigned(values[5], size / 2);
                RSAParams.DP = Unsigned(values[6], size / 2);
                RSAParams.DQ = Unsigned(values[7], size / 2);
                RSAParams.InverseQ = Unsigned(values[8], size / 2);
                RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
                rsa.ImportParameters(RSAParams);
                return rsa;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// DER integer without its sign bytes, left padded with zeros to size bytes (0: no padding)
        /// </summary>
        static byte[] Unsigned(byte[] integer, int size)
        {
            // Leading zero bytes are skipped but the last byte always stays, so [0x00] returns
            // [0x00]. [0x00, 0x80, 0x01] with size 4 gives [0x00, 0x00, 0x80, 0x01], and with size
            // 0 gives [0x80, 0x01]; a size below the stripped length never truncates.
            int start = 0;
            while (start < integer.Length - 1 && integer[start] == 0)
                start++;
            int length = integer.Length - start;
            byte[] value = new byte[Math.Max(size, length)];
            Array.Copy(integer, start, value, value.Length - length, length);
            return value;
        }
        //Leer la informacion de un requerimiento
        /// <summary>
        /// Read the request information
        /// </summary>
        /// <param name="bufferReq"></param>
        /// <returns></returns>
        public Pkcs10Properties DecoPkcs10(byte[] bufferReq)
        {
            // The Base64, PEM and SHA-1 values cover the whole input as given and are set before
            // any parsing, so they are filled even when the structure turns out empty.
            TBase64 base64 = new TBase64();
            Pkcs10Properties pk = new Pkcs10Properties();
            TPkcs1 sha = new TPkcs1();

            pk.Base64Pkcs10 = Convert.ToBase64String(bufferReq);
            pk.PemPkcs10 = base64.Bin2PEM(bufferReq);

            pk.HashPkcs10 = sha.Digest(bufferReq, TPkcs1.TDigest.Sha1);
            pk.Base64HashPkcs10 = Convert.ToBase64String(pk.HashPkcs10);

            TDer der = new TDer();
            // If the outer item has no contents, only those encodings and the hash are filled, and
            // Subject, PublicKey and ChallengePassword keep their defaults.
            bufferReq = der.DecodeItem(bufferReq);
            if (bufferReq.Length <= 0)
                return pk;
            byte[] compendio;
            // The request splits into body, algorithm and signature in CreateRequeriment's order.
            // Parsing up to the try block below is unguarded, so malformed input throws from here.
            der.Separate2Block(bufferReq, out compendio, out bufferReq);
            compendio = der.DecodeItem(compendio);

            byte[] algorithm;
            der.Separate2Block(bufferReq, out algorithm, out bufferReq);
            byte[] signature = null;
            der.Separate2Block(bufferReq, out signature, out bufferReq);
            byte[] version;
            // The body's items are taken in CreateCompendio's order: version, subject, key block,
            // then attributes.
            der.Separate2Block(compendio, out version, out compendio);
      
            byte[] subject = null;
            der.Separate2Block(compendio, out subject, out compendio);
            // TSubject receives the subject still wrapped, since its constructor removes the outer
            // layer itself.
            pk.Subject = new TSubject(subject);
            byte[] publicKey = null;
            der.Separate2Block(compendio, out publicKey, out compendio);
            pk.PublicKey = publicKey; 
            // HashPublicKey is SHA-1 over the whole encoded key block, including the algorithm
            // block and wrappers, not only the key bits.
            pk.HashPublicKey= new TPkcs1().Digest(publicKey, TPkcs1.TDigest.Sha1);
            pk.Base64HashPublicKey = Convert.ToBase64String(pk.HashPublicKey);
            
            try
            {
                // ChallengePassword is reset first, so any failure in this block leaves it empty
                // and its ChallengePassword property returns ""; every error here is swallowed.
                pk.ChallengePassword = new SChallengePassword();
                byte[] attributes;
                der.Separate2Block(compendio, out attributes, out compendio);

                // The 0xA0 item and the attribute's 0x30 block are peeled in turn, and the value
                // is kept only when the OID equals ChallengePasswordEx; it is then unwrapped from
                // its set and string tag.
                byte[] attribute = der.DecodeItem(attributes);
                if (attribute.Length > 0)
                {
                    byte[] attributeData = der.DecodeItem(attribute);
                    byte[] oid, values;
                    der.Separate2Block(attributeData, out oid, out values);
                    if (der.CompareArray(oid, ChallengePasswordEx))
                        pk.ChallengePassword.ChallengePasswordBin = der.DecodeItem(der.DecodeItem(values));
                }

                if (bufferReq != null && bufferReq.Length <= 0)
                    return pk;
            }
            catch
            { }

            return pk;
        }
        #region structures miscellaneous
        /// <summary>
        /// RSAKeyEx is the key algorithm block written into both key encodings and compared when
        /// decrypting. The next three are the signature algorithm blocks CreateRequeriment picks
        /// for kindSign 1, 2 and 3.
        /// </summary>
        static byte[] RSAKeyEx          = new byte[] { 0x30, 0x0d, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x01, 0x05, 0x00 };
        static byte[] RSAMd5Ex          = new byte[] { 0x30, 0x0d, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x04, 0x05, 0x00 };
        static byte[] RSASha1Ex         = new byte[] { 0x30, 0x0d, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x05, 0x05, 0x00 };
        static byte[] RSASHA2Ex         = new byte[] { 0x30, 0x0d, 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x01, 0x0b, 0x05, 0x00 };

        /// <summary>
        /// ChallengePasswordEx is written by EncodeChallengePassword and matched by DecoPkcs10, and
        /// RSADesCbc is written by GetPrivateKey and matched by SeparatePrivateKey. Changing either
        /// breaks reading data produced earlier.
        /// </summary>
        static byte[] ChallengePasswordEx = new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x09, 0x07 };
        static byte[] RSADesCbc          = new byte[] { 0x06, 0x09, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x01, 0x05, 0x03 };

        /// <summary>
        /// VerRequerimientoEx is the version item placed at the start of every Compendio.
        /// </summary>
        static byte[] VerRequerimientoEx = new byte[] { 0x02, 0x01, 0x00 };
        static byte[] VerCertificateEx   = new byte[] { 0xa0, 0x03, 0x02, 0x01, 0x02 };
        static byte[] VerCrlEx            = new byte[] { 0x02, 0x01, 0x01 };
        #endregion

        /// <summary>
        /// Each field stays an empty string unless the parsed name holds an attribute whose OID
        /// matches the corresponding TOids value.
        /// </summary>
        public class TSubject
        {
            public string CommonName = "";
            public string Country = "";
            public string Locality = "";
            public string StateProvince = "";
            public string Address = "";
            public string Organization = "";

            public string OrganizationUnit = "";
            public string AcademicDegree = "";
            public string PostalCode = "";
            public string FederalRegistry = "";
            public string Email = "";
            public string Curp = "";
            public string Telephone = "";
            public string NoEmploy = "";
            public string Description = "";
            // empty constructor
            public TSubject()
            {
            }
            // constructor
            public TSubject(byte[] attributeBin)
            {
                // The outer name wrapper is removed, then each loop takes the next set off the
                // front; an empty item ends parsing early.
                TDer der = new TDer();
                byte[] tmp = der.DecodeItem(attributeBin);
                do
                {
                    byte[] item = null;
                    der.Separate2Block(tmp, out item, out tmp);
                    if (item.Length <= 0)
                        return;
                    // Layers are decoded until the first byte is 0x06, the tag of an OID, which
                    // skips both the set and the pair block around each attribute.
                    do
                        item = der.DecodeItem(item);
                    while (item[0] != 0x06);	// buscar Oid
                    byte[] oid = null;
                    byte[] value = null;
                    der.Separate2Block(item, out oid, out value);
                    if (value.Length > 0)
                    {
                        TBase64 bs = new TBase64();
                        string str = bs.BytesToString(value[0], der.DecodeItem(value));   // value[0] es el tipo sintactico

                        // Unlisted OIDs are dropped, and a repeated OID overwrites its field, so
                        // the last occurrence wins.
                        if (der.CompareArray(oid, TOids.CommonNameEx))
                            CommonName = str;
                        else if (der.CompareArray(oid, TOids.CountryNameEx))
                            Country = str;
                        else if (der.CompareArray(oid, TOids.LocalityNameEx))
                            Locality = str;
                        else if (der.CompareArray(oid, TOids.StateProvinceNameEx))
                            StateProvince = str;
                        else if (der.CompareArray(oid, TOids.OrganizationEx))
                            Organization = str;
                        else if (der.CompareArray(oid, TOids.OrganizationUnitNameEx))
                            OrganizationUnit = str;
                        else if (der.CompareArray(oid, TOids.EmailAddressEx))
                            Email = str;
                        else if (der.CompareArray(oid, TOids.RegistryFederalEx))
                            FederalRegistry = str;
                        else if (der.CompareArray(oid, TOids.PostalCodeEx))
                            PostalCode = str;
                        else if (der.CompareArray(oid, TOids.AcademicDegreeEx))
                            AcademicDegree = str;
                        else if (der.CompareArray(oid, TOids.AddressEx))
                            Address = str;
                        else if (der.CompareArray(oid, TOids.CurpEx))
                            Curp = str;
                        else if (der.CompareArray(oid, TOids.TelefonoEx))
                            Telephone = str;
                        else if (der.CompareArray(oid, TOids.NoEmpleado))
                            NoEmploy = str;
                        else if (der.CompareArray(oid, TOids.DescriptionEx))
                            Description = str;
                    }
                } while (tmp.Length > 0);
            }
        }

        /// <summary>
        /// The ChallengePassword property decodes with ASCII, so bytes above 127 come back as '?'.
        /// </summary>
        public struct SChallengePassword
        {
            public byte[] ChallengePasswordBin;
            public byte[] Identify;

            public string ChallengePassword
            {
                get
                {
                    if (ChallengePasswordBin == null)
                        return "";
                    return Encoding.ASCII.GetString(ChallengePasswordBin);
                }
            }
        }

        /// <summary>
        /// Filled by DecoPkcs10; the string fields start empty so callers can read them even when
        /// parsing stops early.
        /// </summary>
        public class Pkcs10Properties
        {
            public TSubject Subject;
            public SChallengePassword ChallengePassword;
            public byte[] PublicKey;
            public byte[] HashPublicKey;
            public byte[] HashPkcs10;
            public string HashSubject = "";
            public string Base64HashPublicKey = "";
            public string Base64HashPkcs10 = "";
            public string PemPkcs10 = "";
            public string Base64Pkcs10 = "";
        }

        /// <summary>
        /// Oid is the dotted text GetBinName converts, Data the raw value bytes placed unchanged,
        /// and kOid the tag choice EncodeOids applies.
        /// </summary>
        public struct OidData
        {
            public String Oid;
            public byte[] Data;
            public kindOid kOid;
            public string info;
        }
        /// <summary>
        /// Auto lets GetKindData choose between 0x13 and 0x16; IA5String, PrintableString, UTF8 and
        /// BitString force 0x16, 0x13, 0x0c and 0x03 in EncodeOids.
        /// </summary>
        public enum kindOid { IA5String, PrintableString, BitString, UTF8, Auto}
    }
}
