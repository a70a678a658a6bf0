using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GenRequest;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
	/// <summary>
	/// Drives FMain as a user does: its controls, its handlers, and the modal dialogs they open, answered from a
	/// timer on the same thread.
	/// </summary>
	class Driver : IDisposable
	{
		public readonly FMain Form = new FMain();
		public readonly List<string> Messages = new List<string>();
		readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
		readonly Timer timer = new Timer { Interval = 50 };

		static Driver()
		{
			// TUtil reads AppDomain.CurrentDomain.BaseDirectory + "Base.pdf": a program's base folder ends with its
			// separator, the one xunit gives the tests' domain under Mono does not.
			string folder = AppDomain.CurrentDomain.BaseDirectory;
			if ( !File.Exists( folder + "Base.pdf" ) )
				File.Copy( Path.Combine( folder, "Base.pdf" ), folder + "Base.pdf" );
		}

		public Driver()
		{
			Form.Show();
			Application.DoEvents();
			timer.Tick += delegate
			{
				Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != Form && f.Visible);
				if ( dialog != null && answers.Count > 0 )
					answers.Dequeue()( dialog );
			};
			timer.Start();
		}

		public T Get<T>( string name )
		{
			return (T)typeof( FMain ).GetField( name, BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( Form );
		}

		public void Set( string name, string text ) { Get<Control>( name ).Text = text; }

		public bool Shows( string panel ) { return Get<Control>( panel ).Visible; }

		/// <summary>Runs a handler of FMain, with the answers queued for the dialogs it opens.</summary>
		public void Click( string handler, params Action<Form>[] dialogs )
		{
			Do( () => Invoke( handler, Form, null ), dialogs );
		}

		/// <summary>Does what a user does, with the answers queued for the dialogs it opens.</summary>
		public void Do( Action action, params Action<Form>[] dialogs )
		{
			foreach ( Action<Form> answer in dialogs )
				answers.Enqueue( answer );
			action();
			Assert.Empty( answers );
		}

		public void Invoke( string handler, params object[] arguments )
		{
			typeof( FMain ).GetMethod( handler, BindingFlags.Instance | BindingFlags.NonPublic ).Invoke( Form, arguments );
		}

		/// <summary>Answers a MessageBox with its first button, keeping its text.</summary>
		public Action<Form> Message()
		{
			return dialog =>
			{
				Messages.Add( (string)dialog.GetType().GetField( "msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( dialog ) );
				Controls( dialog ).OfType<Button>().First().PerformClick();
			};
		}

		/// <summary>Answers a FolderBrowserDialog with the folder given.</summary>
		public static Action<Form> Folder( string path )
		{
			return dialog =>
			{
				FolderBrowserDialog owner = (FolderBrowserDialog)dialog.GetType().GetField( "owner", BindingFlags.Instance | BindingFlags.NonPublic ).GetValue( dialog );
				owner.SelectedPath = path;
				dialog.DialogResult = DialogResult.OK;
			};
		}

		/// <summary>Answers an OpenFileDialog with the file given.</summary>
		public static Action<Form> Open( string file )
		{
			return dialog =>
			{
				Controls( dialog ).OfType<ComboBox>().First( c => c.Visible && c.DropDownStyle == ComboBoxStyle.DropDown ).Text = file;
				Controls( dialog ).OfType<Button>().First( b => b.Text == "Open" ).PerformClick();
			};
		}

		static IEnumerable<Control> Controls( Control parent )
		{
			foreach ( Control child in parent.Controls )
			{
				yield return child;
				foreach ( Control grandChild in Controls( child ) )
					yield return grandChild;
			}
		}

		public void Dispose()
		{
			timer.Dispose();
			Form.Dispose();
		}

		public static string TempFolder()
		{
			string path = Path.Combine( Path.GetTempPath(), "security-tests-" + Guid.NewGuid().ToString( "N" ) );
			Directory.CreateDirectory( path );
			return path;
		}

		/// <summary>Runs a program of this machine (openssl, pdftotext) and returns what it printed.</summary>
		public static string Run( string program, string arguments )
		{
			ProcessStartInfo info = new ProcessStartInfo( program, arguments ) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
			using ( Process process = Process.Start( info ) )
			{
				string output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				Assert.True( process.ExitCode == 0, program + " " + arguments + ": " + output );
				return output;
			}
		}
	}
}
