using System;
using SamplesViewerEngine;

namespace SamplesViewerEngineTestForm
{
	public class ApplicationEntryPoint
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			// as Windows Forms does on .NET Framework: an error left by an event handler is shown, and the viewer goes on
			System.Windows.Forms.Application.ThreadException += delegate(object sender, System.Threading.ThreadExceptionEventArgs e)
			{
				System.Windows.Forms.MessageBox.Show(e.Exception.Message);
			};
			// MainForm lists only the sample types of its own assembly, read once when it is
			// built.
			System.Windows.Forms.Application.Run(new MainForm());
		}
	}
}
