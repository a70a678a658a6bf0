/*
 * Signs and verifies data with RSA keys taken from X.509 certificates, hashes byte buffers or
 * files, and builds a DER-encoded digest header. Signing reads the private key's container details
 * into CspParameters and opens a new RSACryptoServiceProvider on that container. The hash
 * algorithm comes either from a TDigest value or from the digest's byte length. Verification uses
 * the certificate's public key and returns integer codes: 0 for a valid signature, -4 for a
 * mismatch, -3 for an exception or an unknown digest length, and -5 for certificate bytes that
 * cannot be parsed.
 */
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace GenRequest
{
	/// <summary>
	/// Holds no fields, so every method works only on its arguments and one instance can be shared
	/// between calls.
	/// </summary>
	class TPkcs1
	{//TPkcs1
		#region Digest into signature operation

		public TPkcs1()
		{}

		/// <summary>
		/// Sha2 and Sha256 both select SHA-256 in every method below. None matches no branch, so
		/// Digest returns null and the signing methods keep an empty hash name.
		/// </summary>
		public enum TDigest : int
		{//TDigest
			None		= 0,
			Md5			= 1,
			Sha1		= 2, 
			Sha2		= 3,
			Sha256		= 4,
			Sha384		= 5,
			Sha512		= 6
		}//TDigest

		/// <summary>
		/// Signs a digest the caller has already computed and infers the algorithm from its length:
		/// 16 bytes is MD5, 20 is SHA1, 32 is SHA256, 48 is SHA384 and 64 is SHA512. Any exception
		/// is swallowed and null is returned.
		/// </summary>
		public byte[] SignatureExt(System.Security.Cryptography.X509Certificates.X509Certificate2 instance, byte[] digest)
		{
			byte[] res = null;

			try
			{
				// A certificate without a private key gives a null Key, which fails on the next
				// line. A non-CSP key fails the cast. Either exception is caught, so the method
				// returns null.
				RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PrivateKey;

				// Unlike the Signature overloads, this always copies the provider name and type,
				// whichever provider holds the key.
				CspParameters csp = new CspParameters();
				csp.KeyContainerName = Key.CspKeyContainerInfo.KeyContainerName;
				csp.KeyNumber = (int)Key.CspKeyContainerInfo.KeyNumber;
				csp.ProviderName = Key.CspKeyContainerInfo.ProviderName;
				csp.ProviderType = Key.CspKeyContainerInfo.ProviderType;

				string hash = "";
				if (digest.Length == 16)
					hash = "MD5";
				else if (digest.Length == 20)
					hash = "SHA1";
				else if (digest.Length == 32)
					hash = "SHA256";
				else if (digest.Length == 48)
					hash = "SHA384";
				else if (digest.Length == 64)
					hash = "SHA512";


				// Opens the existing container by name rather than signing through Key directly.
				// Setting PersistKeyInCsp to true stops Dispose at the end of the using block from
				// deleting that container.
				using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(csp))
				{
					rsaProvider.PersistKeyInCsp = true;

					// SignHash does not hash again, so digest must already be the hash of the
					// signed data.
					res = rsaProvider.SignHash(digest, CryptoConfig.MapNameToOID(hash));
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}

			return res;
		}

		//Este metodo es el resultante de aplicar la firma de la que es dueño el certificado
		//No lo requiere el algoritmo pkcs1
		public byte[] Signature(X509Certificate2 instance, byte[] digest)
		{
			byte[] res = null;

			try
			{
				RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PrivateKey;//Esta es la llave privada del certificado

				CspParameters csp = new CspParameters();
				csp.KeyContainerName = Key.CspKeyContainerInfo.KeyContainerName;

				// For these three built-in providers only KeyNumber is copied, so ProviderName and
				// ProviderType keep their CspParameters defaults. Any other provider gets its own
				// name and type copied so that the container is opened in the right provider.
				if(Key.CspKeyContainerInfo.ProviderName == "Microsoft Strong Cryptographic Provider" ||
					Key.CspKeyContainerInfo.ProviderName == "Microsoft Enhanced Cryptographic Provider v1.0" ||
					Key.CspKeyContainerInfo.ProviderName == "Microsoft Base Cryptographic Provider v1.0")
				{
					csp.KeyNumber = (int)Key.CspKeyContainerInfo.KeyNumber;
				}
				else
				{
					csp.KeyNumber = (int)Key.CspKeyContainerInfo.KeyNumber;
					csp.ProviderName = Key.CspKeyContainerInfo.ProviderName;
					csp.ProviderType = Key.CspKeyContainerInfo.ProviderType;
				}

				string hash = "";
				if (digest.Length == 16)
					hash = "MD5";
				else if (digest.Length == 20)
					hash = "SHA1";
				else if (digest.Length == 32)
					hash = "SHA256";
				else if (digest.Length == 48)
					hash = "SHA384";
				else if (digest.Length == 64)
					hash = "SHA512";


				// Same container-reopening and persistence rule as in SignatureExt.
				using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(csp))
				{
					rsaProvider.PersistKeyInCsp = true;

					res = rsaProvider.SignHash(digest, CryptoConfig.MapNameToOID(hash));
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}

			return res;
		}

		//Este es el que firma el request
		public byte[] Signature(X509Certificate2 instance, byte[] buffer, TDigest digest)
		{
			byte[] res = null;

			try
			{
				RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PrivateKey;//Esta es la llave privada del certificado

				CspParameters csp = new CspParameters();
				csp.KeyContainerName = Key.CspKeyContainerInfo.KeyContainerName;

				if(Key.CspKeyContainerInfo.ProviderName == "Microsoft Strong Cryptographic Provider" ||
					Key.CspKeyContainerInfo.ProviderName == "Microsoft Enhanced Cryptographic Provider v1.0" ||
					Key.CspKeyContainerInfo.ProviderName == "Microsoft Base Cryptographic Provider v1.0")
				{
					csp.KeyNumber = (int)Key.CspKeyContainerInfo.KeyNumber;
				}
				else
				{
					csp.KeyNumber = (int)Key.CspKeyContainerInfo.KeyNumber;
					csp.ProviderName = Key.CspKeyContainerInfo.ProviderName;
					csp.ProviderType = Key.CspKeyContainerInfo.ProviderType;
				}

				string hash = "";
				if (digest == TDigest.Md5)
					hash = "MD5";
				else if (digest == TDigest.Sha1)
					hash = "SHA1";
				else if (digest == TDigest.Sha2)
					hash = "SHA256";
				else if (digest == TDigest.Sha256)
					hash = "SHA256";
				else if (digest == TDigest.Sha384)
					hash = "SHA384";
				else if (digest == TDigest.Sha512)
					hash = "SHA512";

				// Unlike SignHash in the methods above, SignData computes the hash of buffer
				// itself before signing.
				using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(csp))
				{
					rsaProvider.PersistKeyInCsp = true;

					res = rsaProvider.SignData(buffer,hash);
				}
			}
			catch(Exception ex)
			{
				ex.ToString();
			}

			return res;
		}

		//Este es el que firma el request
		public byte[] Signature(X509Certificate2 instance, byte[] buffer, TDigest digest, ref string error)
		{
			byte[] res = null;
			try
			{
				RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PrivateKey;//Esta es la llave privada del certificado

				CspParameters csp = new CspParameters();
				csp.KeyContainerName = Key.CspKeyContainerInfo.KeyContainerName;

				if(Key.CspKeyContainerInfo.ProviderName == "Microsoft Strong Cryptographic Provider" ||
					Key.CspKeyContainerInfo.ProviderName == "Microsoft Enhanced Cryptographic Provider v1.0" ||
					Key.CspKeyContainerInfo.ProviderName == "Microsoft Base Cryptographic Provider v1.0")
				{
					csp.KeyNumber = (int)Key.CspKeyContainerInfo.KeyNumber;
				}
				else
				{
					csp.KeyNumber = (int)Key.CspKeyContainerInfo.KeyNumber;
					csp.ProviderName = Key.CspKeyContainerInfo.ProviderName;
					csp.ProviderType = Key.CspKeyContainerInfo.ProviderType;
				}

				string hash = "";
				if (digest == TDigest.Md5)
					hash = "MD5";
				else if (digest == TDigest.Sha1)
					hash = "SHA1";
				else if (digest == TDigest.Sha2)
					hash = "SHA256";
				else if (digest == TDigest.Sha256)
					hash = "SHA256";
				else if (digest == TDigest.Sha384)
					hash = "SHA384";
				else if (digest == TDigest.Sha512)
					hash = "SHA512";

				using (RSACryptoServiceProvider rsaProvider = new RSACryptoServiceProvider(csp))
				{
					rsaProvider.PersistKeyInCsp = true;

					res = rsaProvider.SignData(buffer,hash);
				}
			}
			catch(Exception ex)
			{
				error = ex.ToString();
			}

			return res;
		}

		//Este es el que verifica a partir del objeto certificado
		public int Verify(X509Certificate2 instance, byte[] buffer, byte[] sign, TDigest digest)
		{
			int res = 0;
			try
			{
				string hash = "";
				if (digest == TDigest.Md5)
					hash = "MD5";
				else if (digest == TDigest.Sha1)
					hash = "SHA1";
				else if (digest == TDigest.Sha2)
					hash = "SHA256";
				else if (digest == TDigest.Sha256)
					hash = "SHA256";
				else if (digest == TDigest.Sha384)
					hash = "SHA384";
				else if (digest == TDigest.Sha512)
					hash = "SHA512";

				RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PublicKey.Key;

				bool isValid = Key.VerifyData(buffer, 
												hash,
												sign);

				if (isValid == true)
					res = 0;
				else
					res = -4;

			}
			catch
			{			
				res = -3;
			}//catch

			return res;
		}

		/// <summary>
		/// Builds the certificate from raw bytes. A constructor failure leaves the variable null
		/// and gives -5 before any verification is tried.
		/// </summary>
		public int Verify(System.Byte[] certificate, System.Byte[] buffer, System.Byte[] sign, TDigest digest)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2 X509Certificate2Leaf=null;
			try
			{
				X509Certificate2Leaf = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate);
			}
			catch
			{}
			if (X509Certificate2Leaf == null)
				return -5;

			int res = Verify(X509Certificate2Leaf, buffer, sign, digest);

			return res;
		}

		/// <summary>
		/// Tries each algorithm in order and returns 0 at the first one that verifies, or -4 after
		/// all five fail. For example, a signature made over a SHA-256 hash fails the MD5 and SHA1
		/// checks and passes when c is 2. There is no try/catch here, so exceptions reach the
		/// caller.
		/// </summary>
		public int Verify(X509Certificate2 instance, byte[] buffer, byte[] sign)
		{
			string[] alg = {"MD5","SHA1","SHA256","SHA384","SHA512"};//el orden de la lista de algoritmos identifica el consumo de recursos hardware
			for (int c = 0; c < alg.Length; c++)
			{
				//revisar digest
				byte[] digest = null;
				if (alg[c] == "MD5")
					digest = Digest(buffer, TDigest.Md5);
				else if (alg[c] == "SHA1")
					digest = Digest(buffer, TDigest.Sha1);
				else if (alg[c] == "SHA256")
					digest = Digest(buffer, TDigest.Sha2);
				else if (alg[c] == "SHA384")
					digest = Digest(buffer, TDigest.Sha384);
				else if (alg[c] == "SHA512")
					digest = Digest(buffer, TDigest.Sha512);

				RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PublicKey.Key;
				bool isValid = Key.VerifyHash(	digest,
												alg[c],
												sign);

				if (isValid == true)
					return 0;
			}

			return -4;
		}

		/// <summary>
		/// Behaves like the previous overload, but digest is left holding the last hash computed.
		/// On a return of 0 that is the matching hash. On -4 it is the 64-byte SHA-512 hash from
		/// the final iteration.
		/// </summary>
		public int Verify(X509Certificate2 instance, byte[] buffer, byte[] sign, ref byte[] digest)
		{
			string[] alg = {"MD5","SHA1","SHA256","SHA384","SHA512"};//el orden de la lista de algoritmos identifica el consumo de recursos hardware
			for (int c = 0; c < alg.Length; c++)
			{
				//revisar digest
				if (alg[c] == "MD5")
					digest = Digest(buffer, TDigest.Md5);
				else if (alg[c] == "SHA1")
					digest = Digest(buffer, TDigest.Sha1);
				else if (alg[c] == "SHA256")
					digest = Digest(buffer, TDigest.Sha2);
				else if (alg[c] == "SHA384")
					digest = Digest(buffer, TDigest.Sha384);
				else if (alg[c] == "SHA512")
					digest = Digest(buffer, TDigest.Sha512);

				RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PublicKey.Key;
				bool isValid = Key.VerifyHash(	digest,
												alg[c],
												sign);

				if (isValid == true)
					return 0;
			}

			return -4;
		}

		/// <summary>
		/// Maps the digest length to an index in alg, so a 48-byte digest gives pos 3 and checks
		/// with SHA384. A length outside the five known sizes returns -3 without touching the key.
		/// </summary>
		public int VerifyExt(X509Certificate2 instance, byte[] digest, byte[] sign)
		{
			string[] alg = {"MD5","SHA1","SHA256","SHA384","SHA512"};//el orden de la lista de algoritmos identifica el consumo de recursos hardware
			int pos = 0;
			if (digest.Length == 16)
				pos = 0;
			else if (digest.Length == 20)
				pos = 1;
			else if (digest.Length == 32)
				pos = 2;
			else if (digest.Length == 48)
				pos = 3;
			else if (digest.Length == 64)
				pos = 4;
			else
				pos = -1;
			if (pos == -1)
				return -3;


			RSACryptoServiceProvider Key = (RSACryptoServiceProvider)instance.PublicKey.Key;
			bool isValid = Key.VerifyHash(digest,
											alg[pos],
											sign);

			if (isValid == true)
				return 0;

			return -4;
		}

		/// <summary>
		/// Parses the certificate bytes, returns -5 if that fails, and otherwise tries every
		/// algorithm through the instance overload.
		/// </summary>
		public int Verify(System.Byte[] certificate, System.Byte[] buffer, System.Byte[] sign)
		{
			System.Security.Cryptography.X509Certificates.X509Certificate2 X509Certificate2Leaf=null;
			try
			{
				X509Certificate2Leaf = new System.Security.Cryptography.X509Certificates.X509Certificate2(certificate);
			}
			catch
			{}
			if (X509Certificate2Leaf == null)
				return -5;

			int res = Verify(X509Certificate2Leaf, buffer, sign);

			return res;
		}

		#endregion

		#region Base for pkcs1 method

		/// <summary>
		/// Hashes a file's contents as a stream. Returns null if the file cannot be opened for
		/// reading, or if digest is None, because no branch then assigns buff.
		/// </summary>
		public byte[] Digest(string fileName, TDigest digest)
		{//Digest
			System.IO.FileStream file=null;
			try
			{
				file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			}
			catch
			{}
			if (file == null)
				return null;

			byte[] buff = null;
			
			// Disposing the stream at the end of this block also closes it. A failure in the
			// explicit Close below is ignored.
			using (file)
			{//using
				if (digest == TDigest.Md5)
				{//MD5
					MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
					buff = md5.ComputeHash(file);
				}//MD5
				else if (digest == TDigest.Sha1)
				{//SHA1
					SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
					buff = sha1.ComputeHash(file);
				}//SHA1
				else if (digest == TDigest.Sha2 || digest == TDigest.Sha256)
				{//SHA2
					SHA256Managed sha2 = new SHA256Managed();
					buff = sha2.ComputeHash(file);
				}//SHA2
				else if (digest == TDigest.Sha384)
				{//SHA2
					SHA384Managed sha2 = new SHA384Managed();
					buff = sha2.ComputeHash(file);
				}//SHA2
				else if (digest == TDigest.Sha512)
				{//SHA2
					SHA512Managed sha2 = new SHA512Managed();
					buff = sha2.ComputeHash(file);
				}//SHA2

				//Cierra el archivo
				try
				{//try
					file.Close();
				}//try
				catch
				{}
			}//using

			return buff;
		}//Digest

		/// <summary>
		/// Returns null for None or for any value outside the enum, so callers must check for null
		/// before using the result.
		/// </summary>
		public byte[] Digest(byte[] buffer, TDigest digest)
		{//Digest
			if (digest == TDigest.Md5)
			{//MD5
				//Md5
				MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
				return md5.ComputeHash(buffer);
			}//MD5

			if (digest == TDigest.Sha1)
			{//SHA1
				//Sha1
				SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider();
				return sha1.ComputeHash(buffer);
			}//SHA1

			if (digest == TDigest.Sha2 || digest == TDigest.Sha256)
			{//SHA2
				SHA256Managed sha2 = new SHA256Managed();
				return sha2.ComputeHash(buffer);
			}//SHA2
			
			if (digest == TDigest.Sha384)
			{//SHA2
				SHA384Managed sha2 = new SHA384Managed();
				return sha2.ComputeHash(buffer);
			}//SHA2
			if (digest == TDigest.Sha512)
			{//SHA2
				SHA512Managed sha2 = new SHA512Managed();
				return sha2.ComputeHash(buffer);
			}//SHA2

			return null;
		}//Digest

		/// <summary>
		/// kindDigest values 1, 2 and 3 match TDigest Md5, Sha1 and Sha2. Each one prepends its
		/// fixed byte prefix and wraps the result again. Any other value, including 4 for Sha256,
		/// returns only the tag-0x04 encoding of the digest, with no prefix and no outer wrapper.
		/// </summary>
		public byte[] HeaderSign(byte[] digest, byte kindDigest)
		{//HeaderSign

			byte[]	MD5OID				= {0x30, 0x0C, 0x06, 0x08, 0x2A, 0x86, 0x48, 0x86, 0xF7, 0x0D, 0x02, 0x05, 0x05, 0x00},
					SHA1OID				= {0x30, 0x09, 0x06, 0x05, 0x2B, 0x0E, 0x03, 0x02, 0x1A, 0x05, 0x00},
					SHA2OID				= {0x30, 0x0D, 0x06, 0x09, 0x60, 0x86, 0x48, 0x01, 0x65, 0x03, 0x04, 0x02, 0x01, 0x05, 0x00};

			TDer DER = new TDer();

			// The digest is encoded first, so the prefix is joined in front of the already-encoded
			// digest, and the combined block is then encoded with tag 0x30.
			byte[] context = DER.EncodeItem(0x04, 0, digest);

			if (kindDigest == 1)
			{//1
				context = DER.UnionBlocks(MD5OID, context);
				context = DER.EncodeItem(0x30, 0, context);
			}//1

			if (kindDigest == 2)
			{//2
				context = DER.UnionBlocks(SHA1OID, context);  
				context = DER.EncodeItem(0x30, 0, context);
			}//2

			if (kindDigest == 3)
			{//3
				context = DER.UnionBlocks(SHA2OID, context);  
				context = DER.EncodeItem(0x30, 0, context);
			}//3


			return context;
		}//HeaderSign

		#endregion
	}//TPkcs1
}
