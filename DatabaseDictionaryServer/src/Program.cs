using System;
using System.Windows.Forms;

namespace DatabaseDictionaryServer
{
	static class Program
	{
		/// <summary>
		/// The main entry point of the server admin program.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			// An error in a handler is shown and the program goes on, as .NET does by default (Mono ends the
			// message loop instead), e.g. when no program here opens an exported document.
			Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e) { SynoRix.Windows.Forms.English.RemindMessage.ShowErrorOkBox(e.Exception.Message); };
			// Runs the main window's message loop; the process ends when frmMain closes.
			Application.Run(new frmMain());
		}
	}
}
