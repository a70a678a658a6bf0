/*
 * Tests GenRequest's FMain through Driver, which clicks its handlers and answers its dialogs, from
 * the main menu through the request job, the field and passphrase checks and the PKCS#12 job. The
 * request job writes a .req, an encrypted .key and a .pdf named after the CURP, and these are
 * checked with openssl, pdftotext and the program's own TPkcs10. MakeRequest and Issue are also
 * used by RenovationTests to build the files a renewal starts from. Each test takes its own
 * temporary folders, so tests share no files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using GenRequest;
using Xunit;

namespace Security.Tests
{
	public class GenRequestTests
	{
		const string Curp = "PELJ800101HTSRPN09";
		const string Rfc = "PELJ800101AB1";
		/// <summary>
		/// RenovationTests reads the request job's keys with this same literal, so the two must
		/// change together.
		/// </summary>
		const string Passphrase = "Clave2026";

		/// <summary>
		/// Every panel but the main menu, all of which must be hidden at start.
		/// </summary>
		static readonly string[] Steps = { "TPanelLogo", "TPanelData", "TPanelPrivate", "TPanelEnd", "TPanelPkcs121", "TPanelPkcs122", "TPanelAbout",
			"TRenovationInformation", "TRenovationLoadData", "TRenovationGenerate", "TRenovationFinish" };

		[Fact]
		public void StartsOnTheMainMenuAndInformationShowsTheAboutPanel()
		{
			using ( Driver d = new Driver() )
			{
				Assert.True( d.Shows( "TPanelMenu" ) );
				Assert.True( d.Shows( "panel2" ) );
				foreach ( string step in Steps )
					Assert.False( d.Shows( step ), step );
				d.Click( "BAbout_LinkClicked" );
				Assert.True( d.Shows( "TPanelAbout" ) );
				Assert.False( d.Shows( "TPanelMenu" ) );
			}
		}

		[Theory]
		[InlineData( "BPanelLogoCancel" )]
		[InlineData( "BPanelDataBack" )]
		[InlineData( "linkLabel8" )]
		public void CancelAsksAndCloses( string link )
		{
			using ( Driver d = new Driver() )
			{
				LinkLabel cancel = d.Get<LinkLabel>( link );
				// The cancel links are clicked by raising their LinkClicked event, so whichever
				// handler the form attached to each link runs.
				MethodInfo click = typeof( LinkLabel ).GetMethod( "OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic );
				// Setting DialogResult closes the confirmation box as its No button would, and the
				// form must then stay open.
				Action<Form> no = dialog => dialog.DialogResult = DialogResult.No;
				d.Do( () => click.Invoke( cancel, new object[] { new LinkLabelLinkClickedEventArgs( cancel.Links[0] ) } ), no );
				Assert.True( d.Form.Visible );
				// The first button of the box confirms, since the form is then expected hidden.
				d.Do( () => click.Invoke( cancel, new object[] { new LinkLabelLinkClickedEventArgs( cancel.Links[0] ) } ), d.Message() );
				Assert.Equal( "Realmente desea cancelar ?", d.Messages[0] );
				Assert.False( d.Form.Visible );
			}
		}

		/// <summary>Steps 1 and 2 of the request job with valid data; fields may then be changed.</summary>
		static void FillData( Driver d, string curp )
		{
			// The first handler opens the request job on its logo panel and the second moves on to
			// the data panel these fields belong to.
			d.Click( "BGeneratePkcs10_LinkClicked" );
			d.Click( "BPanelLogoOk_LinkClicked" );
			d.Set( "TName", "JUAN" );
			d.Set( "TPatern", "PÉREZ" );
			d.Set( "TMatern", "LÓPEZ" );
			d.Set( "TCURP", curp );
			d.Set( "TRFC", Rfc );
			d.Set( "TStreet", "HIDALGO" );
			d.Set( "TNumber", "12" );
			d.Set( "TColonia", "CENTRO" );
			d.Set( "TLocality", "VICTORIA" );
			d.Set( "TPostal", "87000" );
			d.Set( "TEmail", "juan@example.mx" );
			d.Set( "TMunicipioDomicilio", "VICTORIA" );
			d.Set( "TMunicipioLaboral", "MATAMOROS" );
			d.Set( "TRevocateSecret", "revoca uno" );
			// The phrase and its confirmation must match; DataStepWarnsAndStays changes one of
			// them to get the warning.
			d.Set( "TRevocateConfirmation", "revoca uno" );
		}

		/// <summary>The whole request job into folder; returns the path of its files without extension.</summary>
		internal static string MakeRequest( string folder, string curp )
		{
			using ( Driver d = new Driver() )
			{
				FillData( d, curp );
				d.Click( "BPanelDataOk_LinkClicked" );
				Assert.True( d.Shows( "TPanelPrivate" ) );
				d.Set( "TPrivateSecret", Passphrase );
				d.Set( "TPrivateConfirmation", Passphrase );
				// The folder dialog is answered with folder, and no message may appear on the way
				// to the end panel.
				d.Click( "BPanelPrivateOk_LinkClicked", Driver.Folder( folder ) );
				Assert.Empty( d.Messages );
				Assert.True( d.Shows( "TPanelEnd" ) );
			}
			// The job names its files after the CURP, so callers add .req, .key or .pdf to this
			// path.
			return Path.Combine( folder, curp );
		}

		[Fact]
		public void RequestJobSavesAVerifiedRequestItsEncryptedKeyAndTheForm()
		{
			string file = MakeRequest( Driver.TempFolder(), Curp );
			// -verify makes openssl check the request's self-signature and fail the run if it does
			// not hold, and -nameopt utf8 prints the accented name as UTF-8 so it can match the
			// literal below.
			string subject = Driver.Run( "openssl", "req -inform DER -in " + file + ".req -noout -verify -subject -nameopt utf8" );
			Assert.Contains( "serialNumber=" + Curp, subject );
			Assert.Contains( Rfc, subject );
			Assert.Contains( "CN=JUAN PÉREZ LÓPEZ", subject );
			// OpenSSL 3 keeps pbeWithMD5AndDES-CBC in its legacy provider; the key is thrown away,
			// and only the exit code that Run asserts matters.
			Driver.Run( "openssl", "pkcs8 -inform DER -in " + file + ".key -passin pass:" + Passphrase + " -provider legacy -provider default -out /dev/null" );
			// pbeWithMD5AndDES-CBC as the standard reads it: salt at 21, data at 36, PKCS#5 padding; nothing may follow the key
			byte[] key = File.ReadAllBytes( file + ".key" );
			// One MD5 over the passphrase followed by the 8-byte salt is PBES1 with an iteration
			// count of 1; its first 8 bytes are the DES key and its last 8 the IV.
			byte[] derived = MD5.Create().ComputeHash( Encoding.ASCII.GetBytes( Passphrase ).Concat( key.Skip( 21 ).Take( 8 ) ).ToArray() );
			byte[] info = DES.Create().CreateDecryptor( derived.Take( 8 ).ToArray(), derived.Skip( 8 ).ToArray() ).TransformFinalBlock( key, 36, key.Length - 36 );
			// The decrypted key is a DER SEQUENCE with a two-byte length in bytes 2 and 3, so its
			// whole size is 4 plus that length; for a length of 0x04BE it is 4 + 1214 = 1218
			// bytes, and any byte left after the key would make the sizes differ.
			Assert.Equal( 4 + ( info[2] << 8 | info[3] ), info.Length );
			TPkcs10.TSubject read = new TPkcs10().DecoPkcs10( File.ReadAllBytes( file + ".req" ) ).Subject;
			// "30", TAMAULIPAS and MX are not typed in FillData, so the program supplies them; the
			// work municipality is stored as Description.
			Assert.Equal( new[] { Curp, Rfc, "juan@example.mx", "30", "VICTORIA", "MATAMOROS", "TAMAULIPAS", "MX", "87000" },
				new[] { read.Curp, read.FederalRegistry, read.Email, read.OrganizationUnit, read.Locality, read.Description, read.StateProvince, read.Country, read.PostalCode } );
			// The "-" argument makes pdftotext print the text, which Run returns.
			string form = Driver.Run( "pdftotext", file + ".pdf -" );
			Assert.Contains( "SOLICITUD DE CERTIFICADO DIGITAL", form );
			Assert.Contains( "HIDALGO 12 CENTRO", form );
			Assert.Contains( Rfc, form );
		}

		/// <summary>
		/// Each row breaks one field of valid data, and exactly one warning starting with the given
		/// text must appear while the data panel stays shown.
		/// </summary>
		[Theory]
		[InlineData( "TRFC", "PELJ80", "El RFC" )]
		[InlineData( "TCURP", "PELJ800101", "La CURP" )]
		[InlineData( "TEmail", "juan.example.mx", "El correo" )]
		[InlineData( "TName", " ", "Proporcione el nombre" )]
		[InlineData( "TRevocateConfirmation", "revoca dos", "La frase de revocación y la confirmación" )]
		public void DataStepWarnsAndStays( string field, string value, string warning )
		{
			using ( Driver d = new Driver() )
			{
				FillData( d, Curp );
				d.Set( field, value );
				d.Click( "BPanelDataOk_LinkClicked", d.Message() );
				// Assert.Single checks there is one message and returns it for the prefix check.
				Assert.StartsWith( warning, Assert.Single( d.Messages ) );
				Assert.True( d.Shows( "TPanelData" ) );
			}
		}

		/// <summary>
		/// Eight letters with no digit, and two phrases that differ, each give one warning and keep
		/// the passphrase panel.
		/// </summary>
		[Theory]
		[InlineData( "abcdefgh", "abcdefgh", "El tamaño de la frase" )]
		[InlineData( "Clave2026", "Clave2027", "La frase de seguridad y la confirmación" )]
		public void PassphraseStepWarnsAndStays( string secret, string confirmation, string warning )
		{
			using ( Driver d = new Driver() )
			{
				FillData( d, Curp );
				d.Click( "BPanelDataOk_LinkClicked" );
				d.Set( "TPrivateSecret", secret );
				d.Set( "TPrivateConfirmation", confirmation );
				d.Click( "BPanelPrivateOk_LinkClicked", d.Message() );
				Assert.StartsWith( warning, Assert.Single( d.Messages ) );
				Assert.True( d.Shows( "TPanelPrivate" ) );
			}
		}

		[Fact]
		public void TestPasswordTakesEveryLetterAndNeedsADigit()
		{
			TUtil u = new TUtil();
			// Eight characters with a digit pass, eight letters fail, and three characters with a
			// digit fail.
			Assert.True( u.TestPassword( "WWWWWWW1" ) );
			Assert.False( u.TestPassword( "WWWWWWWW" ) );
			Assert.False( u.TestPassword( "Wa1" ) );
		}

		[Fact]
		public void StringToBytesGivesLatin1ForAccentedCapitals()
		{
			string name = "ÁLVAREZ PÉREZ ÍÑIGO ÓSCAR ÚRSULA";
			// Code page 28591 is ISO-8859-1, where each accented capital is one byte, such as 0xC1
			// for Á.
			Assert.Equal( Encoding.GetEncoding( 28591 ).GetBytes( name ), TPkcs10.StringToBytes( name ) );
		}

		[Fact]
		public void TypingIsFilteredAndMunicipalitiesComeFromTheList()
		{
			using ( Driver d = new Driver() )
			{
				TextBox name = d.Get<TextBox>( "TName" );
				// Returns the Handled flag the key handler sets, so true means the key was
				// refused.
				Func<string, char, bool> refused = ( handler, key ) =>
				{
					KeyPressEventArgs e = new KeyPressEventArgs( key );
					d.Invoke( handler, name, e );
					return e.Handled;
				};
				Assert.True( refused( "TName_KeyPress", '7' ) );
				Assert.True( refused( "TName_KeyPress", ' ' ) );
				Assert.False( refused( "TName_KeyPress", 'ñ' ) );
				// Character 8 is Backspace, which the name field lets through.
				Assert.False( refused( "TName_KeyPress", (char)8 ) );
				Assert.True( refused( "TOrganizationUnit_KeyPress", 'x' ) );
				Assert.False( refused( "TEmail_KeyPress", '@' ) );
				ComboBox municipio = d.Get<ComboBox>( "TMunicipioLaboral" );
				municipio.Text = "matamoros";
				// On leaving, a municipality typed in any case is replaced by its upper-case
				// entry, and a name not in the list clears the box.
				d.Invoke( "TMunicipioLaboral_Leave", municipio, EventArgs.Empty );
				Assert.Equal( "MATAMOROS", municipio.Text );
				municipio.Text = "NARNIA";
				d.Invoke( "TMunicipioLaboral_Leave", municipio, EventArgs.Empty );
				Assert.Equal( "", municipio.Text );
			}
		}

		/// <summary>A CA of openssl's issues a certificate for the request; returns the .cer path.</summary>
		internal static string Issue( string request )
		{
			string folder = Path.GetDirectoryName( request );
			// A throwaway self-signed CA with an unencrypted key is written next to the request,
			// overwriting any earlier ca.key and ca.crt in that folder.
			Driver.Run( "openssl", "req -x509 -newkey rsa:2048 -nodes -subj /CN=TestCA -days 2 -keyout " + folder + "/ca.key -out " + folder + "/ca.crt" );
			// The certificate gets serial 7 and is written in DER as the request's path plus
			// ".cer", so X.req gives X.req.cer.
			Driver.Run( "openssl", "x509 -req -inform DER -in " + request + " -CA " + folder + "/ca.crt -CAkey " + folder + "/ca.key -set_serial 7 -days 2 -outform DER -out " + request + ".cer" );
			return request + ".cer";
		}

		[Fact]
		public void Pkcs12JobChecksTheKeyAndWritesAPfx()
		{
			string folder = Driver.TempFolder();
			string file = MakeRequest( folder, Curp );
			string certificate = Issue( file + ".req" );
			// A request for another CURP supplies a well-formed encrypted key that does not belong
			// to the certificate.
			string other = MakeRequest( Driver.TempFolder(), "GOAA800101HTSRPN01" );
			using ( Driver d = new Driver() )
			{
				d.Click( "BCreatePkcs12_LinkClicked" );
				Assert.True( d.Shows( "TPanelPkcs121" ) );
				d.Set( "TPanelPkcs121Certificate", certificate );
				// A certificate given as the key is refused on the first panel.
				d.Set( "TPanelPkcs121Private", certificate );
				d.Click( "BPanelPkcs12Ok_LinkClicked", d.Message() );
				Assert.True( d.Shows( "TPanelPkcs121" ) );
				// The first panel accepts another person's key; the mismatch only shows when the
				// second panel checks it.
				d.Set( "TPanelPkcs121Private", other + ".key" );
				d.Click( "BPanelPkcs12Ok_LinkClicked" );
				Assert.True( d.Shows( "TPanelPkcs122" ) );
				d.Set( "TPanelPkcs122Secret", Passphrase );
				d.Click( "BPkcs122Ok_LinkClicked", d.Message() );
				// The first panel's field keeps its text while the second panel is shown, so the
				// key can be changed without going back.
				d.Set( "TPanelPkcs121Private", file + ".key" );
				d.Set( "TPanelPkcs122Secret", "Wrong2026" );
				d.Click( "BPkcs122Ok_LinkClicked", d.Message() );
				Assert.Equal( new[] { "El archivo seleccionado no contiene una llave privada cifrada", "La llave privada no corresponde al certificado",
					"La frase de seguridad no corresponde a la llave privada" }, d.Messages );
				d.Set( "TPanelPkcs122Secret", Passphrase );
				string missing = Path.Combine( folder, "missing" );
				// A folder that does not exist makes the save fail with the fourth message and
				// leaves the job on the second panel.
				d.Click( "BPkcs122Ok_LinkClicked", Driver.Folder( missing ), d.Message() );
				Assert.Equal( "No se pudieron guardar los archivos en " + missing, d.Messages[3] );
				Assert.True( d.Shows( "TPanelPkcs122" ) );
				d.Click( "BPkcs122Ok_LinkClicked", Driver.Folder( folder ), d.Message() );
				Assert.True( d.Shows( "TPanelMenu" ) );
			}
			// The .pfx is saved under the same CURP-based name as the request, and it must open
			// with the passphrase, hold a private key and carry the issued certificate.
			X509Certificate2 pfx = new X509Certificate2( file + ".pfx", Passphrase );
			Assert.True( pfx.HasPrivateKey );
			Assert.Equal( new X509Certificate2( certificate ).Thumbprint, pfx.Thumbprint );
		}
	}
}
