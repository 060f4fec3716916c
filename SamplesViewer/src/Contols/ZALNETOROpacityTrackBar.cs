using System.Windows.Forms;
using System.ComponentModel;

namespace SamplesViewer.Contols
{
	/// <summary>
	/// Summary description for ZALNETOROpacityTrackBar.
	/// </summary>
	public class ZALNETOROpacityTrackBar : System.Windows.Forms.TrackBar
	{
		private System.ComponentModel.Container components = null;

        public ZALNETOROpacityTrackBar()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            TickStyle = TickStyle.None;
            Minimum = 0;
            Maximum = 100;
            // Maximum must be raised above 50 before this line, because the track bar throws
            // ArgumentOutOfRangeException for a value outside its current range.
            Value = 50;
            Height = 27;
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only dispose the container on an explicit Dispose call, not during finalization.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
