/*
 * A drop-down list holding every ZALNETOR.Chart.GradientStyle value, whose GradientStyle property
 * reads and writes the choice by converting to and from SelectedIndex.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace SamplesViewer.Contols
{
	public class ZALNETORGradientStyleComboBox : System.Windows.Forms.ComboBox
	{
		public ZALNETOR.Chart.GradientStyle GradientStyle
		{
			// Index and enum number are treated as equal, so item 2 reads back as the enum value
			// numbered 2.
			get{ return (ZALNETOR.Chart.GradientStyle)this.SelectedIndex; }
			set{ this.SelectedIndex = (int)value; } 
		}
		
		private System.ComponentModel.Container components = null;
		
		public ZALNETORGradientStyleComboBox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// DropDownList lets the user pick an item but not type text.
			this.DropDownStyle = ComboBoxStyle.DropDownList;

			foreach(ZALNETOR.Chart.GradientStyle gs in Enum.GetValues(typeof(ZALNETOR.Chart.GradientStyle)))
			{
				this.Items.Add(gs);
			}

			this.SelectedIndex = 0;
		}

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

		#region Component Designer generated code 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
