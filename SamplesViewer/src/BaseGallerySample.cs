using System.ComponentModel;
using SamplesViewerEngine;

namespace SamplesViewer
{
	/// <summary>
	/// <para>Summary description for BaseGallerySample.</para></summary>
	public class BaseGallerySample : System.Windows.Forms.UserControl, IChartGallerySample
	{
		protected static string TREEVIEW_ROOT_NAME = "ZALNETORChart Samples";
		protected static string RESOURCES_ROOT_NAME = "SamplesViewer.ZALNETORChartSamples.";
		protected static string SAMPLES_ROOT_FOLDER = "ZALNETORChartSamples";
		/// <summary>
		/// Concatenated as written, this yields "ZALNETORChartSamples//Resources", keeping both
		/// slashes.
		/// </summary>
		protected static string RESOURCES_ROOT_FOLDER = SAMPLES_ROOT_FOLDER +"//Resources";
		
		private Container components = null;

		public BaseGallerySample()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Static, so it cannot be overridden; each sample hides it with its own GetSampleInfo, and
		/// this base version returns null.
		/// </summary>
		public static SamplesViewerEngine.SampleInfo GetSampleInfo()
		{
			return null;
		}

		#region Component Designer generated code
		// The content of this methods are initialized by Visual Studio .NET designer.
		// Do not modify manualy! If You do, You risk to loose designers support.
		private void InitializeComponent()
		{
			this.BackColor = System.Drawing.Color.White;
			this.Name = "BaseGallerySample";
			this.Size = new System.Drawing.Size(550, 385);
		}
		#endregion

	}
}
