/*
 * Stateless helpers that read and write whole files, render bytes as dotted hex or SHA-1 Base64,
 * read fields from X.509 certificates, check the format of e-mail, password, RFC and CURP strings,
 * stamp text onto PDF pages with iTextSharp, and pad or collapse spaces in strings. The class
 * keeps no state between calls, so its methods can be called in any order. Some build on others:
 * CertificateProperties formats the serial with BinToHex, GetIssuerSubjectProperties hashes
 * through GetDigest, and TestCurp reuses TestRFC. The file, digest and certificate methods catch
 * every exception and report failure as null, false, an empty string or untouched ref arguments,
 * while the PDF methods let exceptions reach the caller.
 */
using System;

namespace GenRequest
{
	class TUtil
	{
		/// <summary>
		/// Returns the whole file as a byte array, or null if opening or reading fails for any
		/// reason, such as a missing file; callers must check for null.
		/// </summary>
		public byte[] LoadFile( string fileName )
		{
			byte[] buffer = null;
			try{
				System.IO.FileStream fs = new System.IO.FileStream( fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read );
				buffer = new byte[ fs.Length ];
				fs.Read( buffer, 0, buffer.Length );
				
				fs.Close();
			}catch{
			}
			return buffer;
		}//FIN Método LoadFile

		/// <summary>
		/// Writes each byte as two lowercase hex digits, with a dot between bytes and none at the
		/// end, so { 0x0A, 0xFF } becomes "0a.ff"; a null or empty array gives "".
		/// </summary>
		public string BinToHex( byte[] buffer )
		{
			if( buffer == null )
			{
				return "";
			}
			
			string nvcCad = "";
			for( int i = 0; i < buffer.Length; i++ )
			{
				nvcCad = nvcCad + string.Format( "{0:x2}", buffer[i] ) + ( i < (buffer.Length-1) ? "." : "" );
			}
			return nvcCad;
		}//Fin Método BinToHex

		public bool SaveFile( string fileName, byte[] buffer )
		{
			try{
				
				using( System.IO.FileStream fs = new System.IO.FileStream( fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write ) ){
					// Any error, including a null buffer, gives false, and the file may already have
					// been created or truncated by then.
					fs.Write( buffer, 0, buffer.Length );
					fs.Close();
				}
			}catch{
				return false;
			}
			return true;
		}//FIN Método SaveFile		

		/// <summary>
		/// Reads a file the same way LoadFile does, returning null on any failure.
		/// </summary>
		public byte[] GetFile( string fileName )
		{
			byte[] buffer = null;
			try{
				System.IO.FileStream fs = new System.IO.FileStream( fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read );
				buffer = new byte[ fs.Length ];
				fs.Read( buffer, 0, buffer.Length );
				fs.Close();
			}catch{
			}
			return buffer;
		}//Fin Metodo GetFile

		/// <summary>
		/// Returns the SHA-1 hash of the buffer as Base64: 20 hash bytes give a 28-character
		/// string. A null buffer makes ComputeHash throw, which is caught, so the result is "".
		/// </summary>
		public string GetDigest( byte[] buffer )
		{
			string nvcHash = "";
			try{
				System.Security.Cryptography.SHA1Managed sha = new System.Security.Cryptography.SHA1Managed();
				byte[] rawHash = sha.ComputeHash( buffer );
				nvcHash = Convert.ToBase64String( rawHash );
			}catch{
			}
			return nvcHash;					
		}//FIN Metodo GetDigest
		
		/// <summary>
		/// Fills the serial, the subject's simple name and the expiry time from a certificate in
		/// encoded bytes; if parsing fails, the ref arguments keep whatever values the caller
		/// passed in.
		/// </summary>
		public void CertificateProperties( byte[] eimCertificado, ref string evcNombre, 
									ref string evcSerie, ref string evcFin )
		{
			try{
				
				System.Security.Cryptography.X509Certificates.X509Certificate2 ecert = new System.Security.Cryptography.X509Certificates.X509Certificate2( eimCertificado );
				
				//Serie 
				byte[] rawSerial = ecert.GetSerialNumber( );
				// GetSerialNumber returns the serial in little-endian order, so it is reversed to
				// get the usual most-significant-first order before hex formatting.
				System.Array.Reverse(rawSerial);
				
				evcSerie = BinToHex( rawSerial );
				// The false argument selects the subject name rather than the issuer name.
				evcNombre = ecert.GetNameInfo( System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false );
				
				//Fechas de Vigencia
				//Cadena Completa de Fin de Vigencia
				evcFin = string.Format( "{0:0000}-{1:00}-{2:00} {3:00}:{4:00}:{5:00}", ecert.NotAfter.Year, 
					ecert.NotAfter.Month, 
					ecert.NotAfter.Day, ecert.NotAfter.Hour,
									 ecert.NotAfter.Minute, ecert.NotAfter.Second );
			}catch{
			}
		}//FIN Metodo certificateProperties

		/// <summary>
		/// Returns SHA-1 Base64 digests of the DER-encoded issuer and subject names, so two names
		/// with identical encodings always give equal strings; on failure the ref arguments keep
		/// their previous values.
		/// </summary>
		public void GetIssuerSubjectProperties( byte[] eimCertificado, ref string issuer, ref string subject )
		{
			try{
				
				System.Security.Cryptography.X509Certificates.X509Certificate2 ecert = new System.Security.Cryptography.X509Certificates.X509Certificate2( eimCertificado );

				//Obtenemos los digestos			
				byte[] bufferSubject = ecert.SubjectName.RawData;
				byte[] bufferIssuer = ecert.IssuerName.RawData;
				issuer = GetDigest( bufferIssuer );
				subject = GetDigest( bufferSubject );
			}catch{
			}
		}

		public bool TestMail( string strMail )
		{
			if( strMail == "" )
				return true;

			string[] parts = strMail.Split('@');
			if( parts.Length != 2 )
				return false;

			string[] dots = parts[1].Split('.');
			
			if( dots.Length <= 1 )
				return false;

			return true;
		}

		/// <summary>
		/// Needs at least 8 characters, including one or more ASCII letters (or ñ/Ñ) and one or
		/// more digits; other characters are allowed but count as neither, so "abcdefg1" passes and
		/// "abcdefgh" fails.
		/// </summary>
		public bool TestPassword( string password )
		{
			if ( password.Length < 8 )
				return false;
			
			//------ Verificamos la nomenclatura de la contraseña
			string letters = "abcdefghijklmnopqrstuvwxyzABCDEFGHIJKLMNOPQRSTUVWXYZñÑ";
			string digits = "0123456789";
			bool isLetter = false;
			bool isDigit = false;
			for( int i = 0; i < password.Length; i++ )
			{
				if( letters.IndexOf( password[i] ) >= 0 )
				{
					isLetter = true;
				}
				if( digits.IndexOf( password[i] ) >= 0 )
				{
					isDigit = true;
				}
			}
			
			if( isLetter  )
			{
				if( isDigit )
				{
					return true;
				}
			}
			return false;
		}
		
		public bool TestRFC( string strRfc )
		{
			// The check accepts exactly 13 characters: 4 uppercase ASCII letters, then 6 digits,
			// then 3 uppercase letters or digits. Lowercase letters are rejected.
			if( strRfc.Length != 13 )
				return false;
			
			string strDigit = "0123456789";
			string strLetter = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
			
			//Verificando que los caracteres 1 al 4 son letras
			string strSubRfc = strRfc.Substring( 0, 4 );
			bool isLetter = true;
			for( int i = 0; i< strSubRfc.Length; i++ )
			{
				int pos =  strLetter.IndexOf( strSubRfc[i] );
				if( pos < 0 )
					isLetter = false;
			}
			if( !isLetter )
			{
				return false;
			}
			
			//Verificando que los caracteres 5 al 10 son digitos
			strSubRfc = strRfc.Substring( 4, 6 );
			bool isDigit = true;
			for( int i = 0; i< strSubRfc.Length; i++ )
			{
				int pos =  strDigit.IndexOf( strSubRfc[i] );
				if( pos < 0 )
					isDigit = false;
			}			
			if( !isDigit )
			{
				return false;
			}
			
			//Verificando que los caracteres del 11 al 13 son letras o numeros
			string strLetDigit = strLetter + strDigit;
			strSubRfc = strRfc.Substring( 10, 3 );
			bool isLetDigit = true;
			for( int i = 0; i< strSubRfc.Length; i++ )
			{
				int pos =  strLetDigit.IndexOf( strSubRfc[i] );
				if( pos < 0 )
					isLetDigit = false;
			}			
			if( !isLetDigit )
			{
				return false;
			}

			return true;
		}

		public bool TestCurp( string strCurp )
		{
			if( strCurp.Length != 18 )
				return false;

			// Only the first 13 characters go through the TestRFC pattern; the last 5 characters
			// are not examined beyond the total length of 18.
			string strCurpAux = strCurp.Substring( 0, 13 );
			bool val = TestRFC( strCurpAux );
			
			return val;
		}
		
		/// <summary>
		/// Stamps one paragraph of 9-point Helvetica onto the given page (numbered from 1) of a PDF
		/// held in memory, and returns the bytes of the new PDF.
		/// </summary>
		public byte[] SavePdfReport( byte[] buffer, 
                   string information, int x, int y, int width, int page, bool center )
		{
			float evcX = x;
			float evcY = y + 20;
			float evcWidth = width;
			float evcHeight = y;

			string evcFont = "helvetica";
			int eviSize = 9;			
			iTextSharp.text.pdf.PdfReader eoReader = new iTextSharp.text.pdf.PdfReader( buffer );
			System.IO.MemoryStream eoMemory = new System.IO.MemoryStream();
			iTextSharp.text.pdf.PdfStamper eoStamper = new iTextSharp.text.pdf.PdfStamper( eoReader, eoMemory );
			iTextSharp.text.pdf.PdfContentByte eocPdf = eoStamper.GetOverContent( page );
			iTextSharp.text.pdf.ColumnText eoColumn = new iTextSharp.text.pdf.ColumnText( eocPdf );
			// The rectangle takes two corners: (x, y + 20) and (width, y). The third argument is
			// used as the right edge, not as a width, so the column is 20 units tall and runs from
			// x to width.
			iTextSharp.text.Rectangle eoRec = new iTextSharp.text.Rectangle(evcX,evcY,evcWidth,evcHeight);
			eoColumn.SetSimpleColumn(eoRec);
			iTextSharp.text.Font eoChunk = iTextSharp.text.FontFactory.GetFont( evcFont, eviSize, 
                                              iTextSharp.text.BaseColor.BLACK );
			
			iTextSharp.text.Paragraph eoParagraph = new iTextSharp.text.Paragraph( 
                                 new iTextSharp.text.Phrase( information, eoChunk ) );
			eoParagraph.Alignment = center==true ? iTextSharp.text.Element.ALIGN_CENTER : iTextSharp.text.Element.ALIGN_LEFT;
			eoColumn.AddElement( eoParagraph );
			eoColumn.Go();                                            
			
			// The stamper must be closed before ToArray, because closing is what writes the
			// finished PDF into the memory stream; ToArray still works after the stream is closed.
			eoStamper.Close();
			eoReader.Close();

			return eoMemory.ToArray();
			
		}//FIN Método SavePdfReport
	
		/// <summary>
		/// Same stamping as the first overload, but it loads Base.pdf from the application's base
		/// directory and writes 9-point Courier into a fixed box on page 1, from (40, 450) to (600,
		/// 605), which is 560 units wide and 155 tall.
		/// </summary>
		public byte[] SavePdfReport( string information )
		{
			float evcX = 40;
			float evcY = 450;
			float evcWidth = 600;
			float evcHeight = 605;

			string evcFont = "courier";
			int eviSize = 9;			
			string evcPathPdf = AppDomain.CurrentDomain.BaseDirectory + "Base.pdf";			
			iTextSharp.text.pdf.PdfReader eoReader = new 
                       iTextSharp.text.pdf.PdfReader( evcPathPdf );

			System.IO.MemoryStream eoMemory = new System.IO.MemoryStream();
			iTextSharp.text.pdf.PdfStamper eoStamper = new 
                iTextSharp.text.pdf.PdfStamper( eoReader, eoMemory );

			iTextSharp.text.pdf.PdfContentByte eocPdf = 
                                     eoStamper.GetOverContent( 1 );

			iTextSharp.text.pdf.ColumnText eoColumn = 
                               new iTextSharp.text.pdf.ColumnText( eocPdf );

			iTextSharp.text.Rectangle eoRec = new iTextSharp.text.Rectangle(evcX,evcY,evcWidth,evcHeight);
			eoColumn.SetSimpleColumn(eoRec);
			iTextSharp.text.Font eoChunk = iTextSharp.text.FontFactory.GetFont( evcFont, eviSize, 
                        iTextSharp.text.BaseColor.BLACK );
			
			iTextSharp.text.Paragraph eoParagraph = new iTextSharp.text.Paragraph( 
                             new iTextSharp.text.Phrase( information, eoChunk ) );

			eoColumn.AddElement( eoParagraph );
			eoColumn.Go();                                            
					
			eoStamper.Close();
			eoReader.Close();

			return eoMemory.ToArray();
			
		}//FIN Método SavePdfReport

		/// <summary>
		/// Writes 9-point Courier into the same fixed box on page 1 as the Base.pdf overload, but
		/// starts from PDF bytes passed in by the caller.
		/// </summary>
		public byte[] SavePdfUnderScoreReport(byte[] pdf, string information)
		{
			float evcX = 40;
			float evcY = 450;
			float evcWidth = 600;
			float evcHeight = 605;

			string evcFont = "courier";
			int eviSize = 9;			
			iTextSharp.text.pdf.PdfReader eoReader = new iTextSharp.text.pdf.PdfReader( pdf );
			System.IO.MemoryStream eoMemory = new System.IO.MemoryStream();
			iTextSharp.text.pdf.PdfStamper eoStamper = new iTextSharp.text.pdf.PdfStamper( eoReader, eoMemory );
			iTextSharp.text.pdf.PdfContentByte eocPdf = eoStamper.GetOverContent( 1 );
			iTextSharp.text.pdf.ColumnText eoColumn = new iTextSharp.text.pdf.ColumnText( eocPdf );
			iTextSharp.text.Rectangle eoRec = new iTextSharp.text.Rectangle(evcX,evcY,evcWidth,evcHeight);
			eoColumn.SetSimpleColumn(eoRec);
			iTextSharp.text.Font eoChunk = iTextSharp.text.FontFactory.GetFont( evcFont, eviSize, iTextSharp.text.BaseColor.BLACK );
			
			iTextSharp.text.Paragraph eoParagraph = new iTextSharp.text.Paragraph( new iTextSharp.text.Phrase( information, eoChunk ) );
			eoColumn.AddElement( eoParagraph );
			eoColumn.Go();                                            
					
			eoStamper.Close();
			eoReader.Close();
			return eoMemory.ToArray();
		}//FIN Método SavePdfUnderScoreReport


		/// <summary>
		/// Cuts the text to count characters and then pads it on the right with spaces up to count.
		/// When center is set, half the free space goes on the left first: "abc" with count 8
		/// becomes "  abc   ", since (8 - 3) / 2 = 2.
		/// </summary>
		public string StrFormat( string text, int count, bool center )
		{
			if( text.Length > count )
			{
				text = text.Substring( 0, count );
			}
			
			if( center )
			{
				int alig = ( count - text.Length )/ 2;
				for( int i = 0; i < alig; i++ )
				{
					text = " " + text;
				}
			}
			
			int val = text.Length;
			for( int i = val; i < count; i++ )
			{
				text += " ";
			}
			
			return text;
		}//FIN Método StrFormat
		
		
		/// <summary>
		/// Repeats the given string count times, so ("ab", 3) gives "ababab"; a count of zero or
		/// less gives "".
		/// </summary>
		public string StrFormatUnderScore( string character, int count )
		{
			string evcSubScore = "";
			for( int i = 0; i < count; i++ )
			{
				evcSubScore += character;
			}
			return evcSubScore;
		}//FIN Método StrFormatUnderScore

		public string AnalizeChain( string chain )
		{
			// One Replace pass only halves runs of spaces, so the loop repeats until no double
			// space is left: five spaces become 3, then 2, then 1.
			while( true )
			{
				int pos = chain.IndexOf( "  " );
				if( pos < 0 )
				{
					break;
				}
				chain = chain.Replace( "  ", " " );
			}
			// Trim also strips leading and trailing tabs and newlines, which the collapsing loop
			// leaves alone.
			return chain.Trim();
		}//FIN Método AnalizeChain
		
		/// <summary>
		/// Collapses runs of spaces the same way AnalizeChain does but keeps single leading and
		/// trailing spaces, so " a  b " becomes " a b ".
		/// </summary>
		public string RmSpaceChain( string chain )
		{
			while( true )
			{
				int pos = chain.IndexOf( "  " );
				if( pos < 0 )
				{
					break;
				}
				chain = chain.Replace( "  ", " " );
			}
			return chain;
		}//FIN Método RmSpaceChain		
	}
}
