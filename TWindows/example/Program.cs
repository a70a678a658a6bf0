/*
 * Calls the TWindows service, registry, RC2, parsing, log, form-moving, icon and region helpers
 * and prints each result to the console. The service calls run in install, exist, start, stop,
 * uninstall order on one TService, and the registry writes come before the reads that echo them
 * back. A borderless form with drag handles and a list of shell icons is then shown, with a round
 * form cut from a bitmap owned by it; the message loop ends when the main form closes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TWindows;

namespace TWindowsExample
{
	/// <summary>
	/// Uses each feature of the TWindows library once, printing each result and showing its forms.
	/// </summary>
	static class Program
	{
		/// <summary>
		/// Windows Forms and the shell dialogs and icon calls it uses expect a single-threaded
		/// apartment.
		/// </summary>
		[STAThread]
		static void Main()
		{
			TWindows.TWindows win = new TWindows.TWindows();
			TService service = new TService( "TWindowsExampleService", @"SOFTWARE\TWindowsExample" );

			// service control
			Console.WriteLine( "Install: " + service.InstallService( "TWindows example", "/bin/true", null, null, false, true, false ) );
			Console.WriteLine( "Exist: " + service.ExistService() );
			Console.WriteLine( "Start: " + service.StartService() );
			Console.WriteLine( "Status: " + service.StatusService() );
			service.StopService();
			// StopService returns nothing here, so the pause gives the service time to stop before
			// its status is read again.
			Thread.Sleep( 2500 );
			Console.WriteLine( "Status after stop: " + service.StatusService() );
			Console.WriteLine( "Uninstall: " + service.UninstallService() );
			Console.WriteLine( "Status after uninstall: " + service.StatusService() );

			// registry, plain and RC2-encrypted
			byte[] password = Encoding.ASCII.GetBytes( "Ex4mple!" );
			service.SetString( "Plain", "plain value" );
			service.SetString( @"SOFTWARE\TWindowsExample", "ByPath", "value by path" );
			service.SetString( TService.RegKind.User, "User", "user value" );
			service.SetString( "Secret", "secret value", password );
			Console.WriteLine( "Registry: " + service.GetString( "Plain" ) + " | " + service.GetString( @"SOFTWARE\TWindowsExample", "ByPath" )
				+ " | " + service.GetString( TService.RegKind.User, "User" ) + " | " + service.GetString( "Secret", password ) );

			// RC2 round trip
			byte[] vector = Encoding.ASCII.GetBytes( "8bytes!!" );
			byte[] encrypted = service.RC2Encrypt( vector, Encoding.ASCII.GetBytes( "RC2 round trip" ) );
			Console.WriteLine( "RC2: " + Convert.ToBase64String( encrypted ) + " -> " + Encoding.ASCII.GetString( service.RC2Decrypt( vector, encrypted ) ) );

			// lenient parsing
			Console.WriteLine( "Parse: " + service.StrToInt( "42", -1 ) + " " + service.StrToInt( "4x2", -1 ) + " "
				+ service.StrToLong( "9000000000", -1 ) + " " + service.StrToLong( "", -1 ) + " "
				+ service.StrToDouble( "2.5", -1 ) + " " + service.StrToDouble( "abc", -1 ) );

			// log
			service.SaveReport( "twindows-example.log", "Example run" );
			Console.WriteLine( "Log: twindows-example.log" );

			// a borderless form moved by its title label, by a shadow label and by its body
			Form main = new Form();
			// With no border there is no title bar, so the mover calls below are what lets the
			// user drag the form.
			main.FormBorderStyle = FormBorderStyle.None;
			main.Size = new Size( 360, 260 );
			main.StartPosition = FormStartPosition.Manual;
			main.Location = new Point( 20, 20 );
			Label title = new Label();
			title.Text = "Drag me (CreateMoverForm)";
			title.BackColor = Color.SteelBlue;
			title.ForeColor = Color.White;
			title.Dock = DockStyle.Top;
			Label shadow = new Label();
			shadow.Text = "Shadow label (CreateMoverShadowForm)";
			shadow.BackColor = Color.Gainsboro;
			shadow.Dock = DockStyle.Bottom;
			win.CreateMoverForm( main, title );
			win.CreateMoverShadowForm( main, shadow );
			// The overload without a control makes the form's own body a drag handle.
			win.CreateMoverShadowForm( main );

			// shell icons of a few files
			ListView list = new ListView();
			list.View = View.SmallIcon;
			list.Dock = DockStyle.Fill;
			list.SmallImageList = new ImageList();
			// The three paths are a folder, the running assembly and the log file just written, so
			// the list shows a folder, a program file and a plain file.
			foreach ( string file in new string[] { AppDomain.CurrentDomain.BaseDirectory, typeof( Program ).Assembly.Location, "twindows-example.log" } )
			{
				int index = win.GetIconSystem( list.Handle, file );
				list.SmallImageList.Images.Add( win.GetIcon( file ) );
				// The item points at the last image added by GetIcon, not at the index
				// GetIconSystem returned. BaseDirectory ends with its separator, and trimming '/'
				// lets GetFileName return the folder's name where that separator is '/'.
				list.Items.Add( new ListViewItem( System.IO.Path.GetFileName( file.TrimEnd( '/' ) ) + " (" + index + ")", list.SmallImageList.Images.Count - 1 ) );
				Console.WriteLine( "Icon: " + file + " index " + index );
			}
			// Docked controls added later are laid out first, so the title and shadow labels take
			// the top and bottom edges and the Fill list gets the space between them.
			main.Controls.Add( list );
			main.Controls.Add( title );
			main.Controls.Add( shadow );

			// a form shaped from a bitmap: the corner colour is cut out
			Bitmap shape = new Bitmap( 64, 64 );
			using ( Graphics g = Graphics.FromImage( shape ) )
			{
				g.Clear( Color.Magenta );
				// An ellipse that fills the 64 by 64 bitmap leaves its four corners magenta, the
				// colour taken from the corner and cut out of the region.
				g.FillEllipse( Brushes.DarkOrange, 0, 0, 64, 64 );
			}
			Form shaped = new Form();
			shaped.FormBorderStyle = FormBorderStyle.None;
			shaped.StartPosition = FormStartPosition.Manual;
			shaped.Location = new Point( 420, 40 );
			shaped.Size = shape.Size;
			shaped.BackgroundImage = shape;
			win.CreateRegionInvisible( shaped, shape );
			Console.WriteLine( "Region: " + shaped.Region.IsVisible( 32, 32 ) + " at the centre, " + shaped.Region.IsVisible( 0, 0 ) + " at the corner" );
			// Showing it from Shown, with main as owner, puts it on screen only once main is up
			// and keeps it above main.
			main.Shown += delegate { shaped.Show( main ); };

			Application.Run( main );
		}
	}
}
