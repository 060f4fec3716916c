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
			System.Windows.Forms.Application.Run(new MainForm());
		}
	}
}
