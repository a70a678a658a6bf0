/*
 * Starts the certificate renewal stub once for the test class and drives FMain's renewal job
 * against it. MakePfx builds a .pfx from a request job, an openssl certificate and the job's key,
 * and Analized loads it into the renewal panels. The tests then check that a certificate comes
 * from the stub's CA for the new key, or for the key of an external request, and that a mismatched
 * CURP is refused.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using GenRequest;
using Xunit;

namespace Security.Tests
{
	/// <summary>Starts stubs/RenovationService at the address App.config names, unless it is running already.</summary>
	public class RenovationService : IDisposable
	{
		readonly Process process;

		public RenovationService()
		{
			// Under Mono, System.Web.Services puts its own configuration system in place the first time a client proxy
			// is made; in the tests' domain, which has no entry assembly, that one reads machine.config instead of
			// App.config. It is made once here and the first one put back, as a program of its own never needs.
			FieldInfo system = typeof( ConfigurationManager ).GetField( "configSystem", BindingFlags.Static | BindingFlags.NonPublic );
			object configuration = system.GetValue( null );
			// The proxy is made only for the configuration system it installs; an
			// ArgumentNullException from it is ignored, since the saved system is put back either
			// way.
			try { new GenRequest.WebService.Service(); } catch ( ArgumentNullException ) { }
			system.SetValue( null, configuration );
			// When something already answers on the port, no process is started and Dispose has
			// nothing to stop.
			if ( Listening() )
				return;
			// Five levels up from the tests' output folder is the repository root, and the stub
			// must already be built in Debug for net10.0 at this path.
			string dll = Path.GetFullPath( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/RenovationService/bin/Debug/net10.0/RenovationService.dll" ) );
			process = Process.Start( new ProcessStartInfo( "dotnet", "\"" + dll + "\"" ) { UseShellExecute = false } );
			// Waits at most 100 times 100 ms, about 10 seconds, for the stub to answer.
			for ( int i = 0; i < 100 && !Listening(); i++ )
				System.Threading.Thread.Sleep( 100 );
		}

		static bool Listening()
		{
			try
			{
				// Port 8731 is the stub's default, and the address App.config names must match it.
				using ( new TcpClient( "127.0.0.1", 8731 ) )
					return true;
			}
			catch ( SocketException )
			{
				return false;
			}
		}

		public void Dispose()
		{
			if ( process != null )
				process.Kill();
		}
	}

	public class RenovationTests : IClassFixture<RenovationService>
	{
		const string Curp = "PELJ800101HTSRPN09";

		/// <summary>A request of the request job, its certificate from openssl's CA and the .pfx of both.</summary>
		static string MakePfx( string folder )
		{
			string file = GenRequestTests.MakeRequest( folder, Curp );
			X509Certificate2 certificate = new X509Certificate2( GenRequestTests.Issue( file + ".req" ) );
			// "Clave2026" is GenRequestTests.Passphrase, which the request job used to encrypt the
			// key.
			RSACryptoServiceProvider key = new TPkcs10().GetPrivateKey( File.ReadAllBytes( file + ".key" ), "Clave2026" );
			// The .pfx is protected with "Pfx2026", the password Analized types.
			File.WriteAllBytes( file + ".pfx", certificate.CopyWithPrivateKey( key ).Export( X509ContentType.Pkcs12, "Pfx2026" ) );
			return file;
		}

		/// <summary>
		/// Returns a driver on the generate panel that the caller must dispose; the .pfx is typed
		/// as Base64 text.
		/// </summary>
		static Driver Analized( string pfx )
		{
			Driver d = new Driver();
			d.Click( "BRenovation_LinkClicked" );
			Assert.True( d.Shows( "TRenovationInformation" ) );
			d.Click( "BRenovationLoadData_LinkClicked" );
			// The .pfx goes in as Base64 text rather than a file path.
			d.Set( "TRenovationPfx", Convert.ToBase64String( File.ReadAllBytes( pfx ) ) );
			d.Set( "TRenovationPassword", "Pfx2026" );
			d.Click( "BRevocationAnalize_LinkClicked" );
			Assert.True( d.Shows( "TRenovationGenerate" ) );
			// JUAN is the name FillData typed into the request behind this .pfx.
			Assert.Contains( "JUAN", d.Get<System.Windows.Forms.Control>( "TRenovationUserInformation" ).Text );
			return d;
		}

		static string Modulus( string certificate )
		{
			// Prints one "Modulus=" line with the modulus in upper-case hex.
			return Driver.Run( "openssl", "x509 -inform DER -in " + certificate + " -noout -modulus" );
		}

		[Fact]
		public void RenovationIssuesACertificateForANewKey()
		{
			string file = MakePfx( Driver.TempFolder() );
			string output = Driver.TempFolder();
			using ( Driver d = new Driver() )
			{
				d.Click( "BRenovation_LinkClicked" );
				d.Click( "BRenovationLoadData_LinkClicked" );
				d.Set( "TRenovationPfx", Convert.ToBase64String( File.ReadAllBytes( file + ".pfx" ) ) );
				// A wrong .pfx password gives one warning and keeps the load panel.
				d.Set( "TRenovationPassword", "Wrong" );
				d.Click( "BRevocationAnalize_LinkClicked", d.Message() );
				Assert.StartsWith( "La contraseña no corresponde", Assert.Single( d.Messages ) );
				Assert.True( d.Shows( "TRenovationLoadData" ) );
			}
			using ( Driver d = Analized( file + ".pfx" ) )
			{
				d.Set( "TRenovationChallenge", "nueva frase" );
				d.Set( "TRenovationChallengeConfirmation", "nueva frase" );
				d.Set( "TRenovationPrivatePassword", "Nueva2027" );
				d.Set( "TRenovationPrivateConfirmation", "Nueva2027" );
				d.Click( "BRenovateGenerate_LinkClicked", Driver.Folder( output ) );
				Assert.True( d.Shows( "TRenovationFinish" ) );
			}
			string renewed = Path.Combine( output, "Renovacion_" + Curp );
			// The issuer is the stub's own test CA, so the certificate came from the renewal
			// service, not from openssl's CA.
			Assert.Contains( "Renovation Stub Test CA", Driver.Run( "openssl", "x509 -inform DER -in " + renewed + ".cer -noout -issuer" ) );
			Assert.Contains( "serialNumber=" + Curp, Driver.Run( "openssl", "x509 -inform DER -in " + renewed + ".cer -noout -subject -nameopt RFC2253" ) );
			RSAParameters key = new TPkcs10().GetPrivateKey( File.ReadAllBytes( renewed + ".key" ), "Nueva2027" ).ExportParameters( false );
			// BitConverter gives upper-case hex with dashes, so removing them matches openssl's
			// format, and the renewed certificate must carry the key saved under the new password.
			Assert.Equal( "Modulus=" + BitConverter.ToString( key.Modulus ).Replace( "-", "" ), Modulus( renewed + ".cer" ).Trim() );
		}

		[Fact]
		public void RenovationWithAnExternalRequestSavesOnlyItsCertificate()
		{
			string file = MakePfx( Driver.TempFolder() );
			// A request for another CURP, which the stub refuses because its CURP is not the
			// renewed certificate's.
			string stranger = GenRequestTests.MakeRequest( Driver.TempFolder(), "GOAA800101HTSRPN01" );
			string output = Driver.TempFolder();
			using ( Driver d = Analized( file + ".pfx" ) )
			{
				d.Click( "BRenovationExternal_LinkClicked", Driver.Open( stranger + ".req" ) );
				Assert.Contains( "GOAA800101HTSRPN01", d.Get<System.Windows.Forms.Control>( "TRenovationUserInformation" ).Text );
				d.Click( "BRenovateGenerate_LinkClicked", d.Message() );
				Assert.StartsWith( "La CURP o el RFC de la solicitud", Assert.Single( d.Messages ) );
				d.Click( "BRenovationExternal_LinkClicked", Driver.Open( file + ".req" ) );
				d.Click( "BRenovateGenerate_LinkClicked", Driver.Folder( output ) );
				Assert.True( d.Shows( "TRenovationFinish" ) );
			}
			// With an external request the job keeps no key of its own, so the output folder holds
			// only the renewed certificate.
			Assert.Equal( new[] { Path.Combine( output, "Renovacion_" + Curp + ".cer" ) }, Directory.GetFiles( output ) );
			// The certificate carries the external request's key; both openssl outputs keep their
			// trailing newline, so they are compared untrimmed.
			Assert.Equal( Driver.Run( "openssl", "req -inform DER -in " + file + ".req -noout -modulus" ), Modulus( Path.Combine( output, "Renovacion_" + Curp + ".cer" ) ) );
		}
	}
}
