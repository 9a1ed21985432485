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
			// Runs the main window's message loop; the process ends when frmMain closes.
			Application.Run(new frmMain());
		}
	}
}
