/*
 * xUnit tests that drive the service helper and the window helper against real machine state: a
 * service lifecycle, registry values under LocalMachine, RC2 encryption, number parsing, an
 * appended report file, a form region cut from a bitmap, system icons and a title label that drags
 * its form. Each test builds its own helper instance. Steps within a test depend on the order of
 * the earlier calls.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using TWindows;
using Xunit;

namespace Security.Tests
{
	public class TWindowsTests
	{
		const string RegPath = @"SOFTWARE\SecurityTests";

		[Fact]
		public void ServiceIsInstalledStartedStoppedAndUninstalled()
		{
			TService service = new TService( "SecurityTestsService" );
			// The asserts follow the lifecycle order: starting before install reports NoService,
			// and a second install reports NoCreateService because the name already exists.
			Assert.Equal( TService.States.NoService, service.StartService() );
			Assert.Equal( TService.States.Good, service.InstallService( "Security tests", "/bin/true", null, null, false, true, false ) );
			Assert.Equal( TService.States.NoCreateService, service.InstallService( "Security tests", "/bin/true", null, null, false, true, false ) );
			Assert.True( service.ExistService() );
			Assert.Equal( TService.States.Stoped, service.StatusService() );
			Assert.Equal( TService.States.Good, service.StartService() );
			Assert.Equal( TService.States.Running, service.StatusService() );
			service.StopService();
			// The pause gives the service time to reach the stopped state before the status check.
			Thread.Sleep( 2500 );
			Assert.Equal( TService.States.Stoped, service.StatusService() );
			Assert.Equal( TService.States.Good, service.UninstallService() );
			Assert.Equal( TService.States.Uninstalled, service.StatusService() );
			Assert.False( service.ExistService() );
			// Uninstalling an already removed service reports NoService rather than Good.
			Assert.Equal( TService.States.NoService, service.UninstallService() );
		}

		[Fact]
		public void RegistryValuesReadBackPlainAndEncrypted()
		{
			TService service = new TService( "SecurityTestsService", RegPath );
			byte[] password = Encoding.ASCII.GetBytes( "Pass2026" );
			Assert.True( service.SetString( RegPath, "ByPath", "by path" ) );
			// The name-only setters return the value name on success and write under the path
			// given to the constructor.
			Assert.Equal( "Plain", service.SetString( "Plain", "plain" ) );
			Assert.Equal( "Secret", service.SetString( "Secret", "secret value", password ) );
			Assert.Equal( "User", service.SetString( TService.RegKind.User, "User", "user value" ) );
			Assert.Equal( "by path", service.GetString( RegPath, "ByPath" ) );
			Assert.Equal( "plain", service.GetString( "Plain" ) );
			Assert.Equal( "user value", service.GetString( TService.RegKind.User, "User" ) );
			Assert.Equal( "secret value", service.GetString( "Secret", password ) );
			// The encrypted value is read raw as a byte array; the next check only proves the
			// plaintext word does not appear in it.
			byte[] stored = (byte[])Registry.LocalMachine.OpenSubKey( RegPath ).GetValue( "Secret" );
			Assert.DoesNotContain( "secret", Encoding.ASCII.GetString( stored ) );
			// Missing values come back as an empty string, with or without a password.
			Assert.Equal( "", service.GetString( "Missing" ) );
			Assert.Equal( "", service.GetString( "Missing", password ) );
		}

		[Fact]
		public void RC2RoundTripsAndParsingFallsBackToTheDefault()
		{
			TService service = new TService( "SecurityTestsService" );
			// Eight bytes match RC2's 64-bit block, the size its initialization vector needs.
			byte[] vector = Encoding.ASCII.GetBytes( "8bytes!!" );
			byte[] data = Encoding.ASCII.GetBytes( "some data to hide" );
			byte[] encrypted = service.RC2Encrypt( vector, data );
			Assert.NotEqual( data, encrypted );
			Assert.Equal( data, service.RC2Decrypt( vector, encrypted ) );
			Assert.Equal( 42, service.StrToInt( "42", -1 ) );
			Assert.Equal( -1, service.StrToInt( "4x2", -1 ) );
			// 9000000000 is beyond the int range, so only the long parser can return it.
			Assert.Equal( 9000000000L, service.StrToLong( "9000000000", -1 ) );
			Assert.Equal( -1L, service.StrToLong( null, -1 ) );
			Assert.Equal( -1.0, service.StrToDouble( "abc", -1 ) );
		}

		[Fact]
		public void SaveReportAppendsTimestampedEntries()
		{
			string log = Path.Combine( Driver.TempFolder(), "report.log" );
			TService service = new TService( "SecurityTestsService" );
			service.SaveReport( log, "first" );
			service.SaveReport( log, "second" );
			string[] lines = File.ReadAllLines( log );
			// Each report adds three lines: a timestamp, the message and a "-o-" separator, so two
			// calls give six lines.
			Assert.Equal( 6, lines.Length );
			Assert.Equal( new[] { "first", "-o-", "second", "-o-" }, new[] { lines[1], lines[2], lines[4], lines[5] } );
			Assert.Matches( @"^\d+/\d+/\d{4}-\d+:\d+:\d+$", lines[3] );
		}

		[Fact]
		public void RegionCutsOutTheKeyColourAndIconsComeByKind()
		{
			TWindows.TWindows win = new TWindows.TWindows();
			Bitmap shape = new Bitmap( 64, 64 );
			using ( Graphics g = Graphics.FromImage( shape ) )
			{
				// Magenta fills an 8-pixel border around the orange square spanning 8 to 56, so
				// (2,2) is magenta and (32,32) is orange.
				g.Clear( Color.Magenta );
				g.FillRectangle( Brushes.Orange, 8, 8, 48, 48 );
			}
			using ( Form form = new Form() )
			{
				win.CreateRegionInvisible( form, shape );
				// The region keeps the orange point and drops the magenta one, so magenta acts as
				// the key colour.
				Assert.True( form.Region.IsVisible( 32, 32 ) );
				Assert.False( form.Region.IsVisible( 2, 2 ) );
			}
			string folder = Driver.TempFolder();
			string text = Path.Combine( folder, "notes.txt" );
			File.WriteAllText( text, "notes" );
			using ( ListView list = new ListView() )
			{
				Assert.Equal( 1, win.GetIconSystem( list.Handle, folder ) );
				Assert.Equal( 3, win.GetIconSystem( list.Handle, text ) );
			}
			// The icon for a file is the small 16 by 16 size.
			Assert.Equal( new Size( 16, 16 ), win.GetIcon( text ).Size );
		}

		[Fact]
		public void DraggingTheTitleLabelMovesTheForm()
		{
			using ( Form form = new Form() )
			{
				Label title = new Label();
				form.Controls.Add( title );
				form.Location = new Point( 100, 100 );
				new TWindows.TWindows().CreateMoverForm( form, title );
				// Reflection calls the protected mouse handlers so the mover's handlers run
				// without real input.
				MethodInfo down = typeof( Control ).GetMethod( "OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic );
				MethodInfo move = typeof( Control ).GetMethod( "OnMouseMove", BindingFlags.Instance | BindingFlags.NonPublic );
				down.Invoke( title, new object[] { new MouseEventArgs( MouseButtons.Left, 1, 5, 5, 0 ) } );
				move.Invoke( title, new object[] { new MouseEventArgs( MouseButtons.Left, 0, 35, 25, 0 ) } );
				// Down at (5,5) then a move to (35,25) with the left button held shifts by
				// (30,20), taking the form from (100,100) to (130,120).
				Assert.Equal( new Point( 130, 120 ), form.Location );
				// A move with no button held leaves the form where it was.
				move.Invoke( title, new object[] { new MouseEventArgs( MouseButtons.None, 0, 95, 95, 0 ) } );
				Assert.Equal( new Point( 130, 120 ), form.Location );
			}
		}
	}
}
