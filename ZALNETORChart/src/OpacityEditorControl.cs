/*
 * Drop-down with a 0 to 100 track bar. Value follows the bar, and releasing the mouse or pressing
 * Enter closes the drop-down so the editor can read Value.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// The drop-down of <see cref="OpacityEditor"/>: picks an opacity from 0 to 100.
	/// </summary>
	internal class OpacityEditorControl : UserControl
	{
		/// <summary>
		/// The opacity picked.
		/// </summary>
		internal double Value;

		private IWindowsFormsEditorService m_service;
		internal TrackBar trackBar;

		internal OpacityEditorControl(double value, IWindowsFormsEditorService service)
		{
			Value = value;
			m_service = service;
			trackBar = new TrackBar();
			trackBar.Minimum = 0;
			trackBar.Maximum = 100;
			trackBar.TickFrequency = 10;
			// The handler is attached after this line, so Value keeps the unrounded input until
			// the bar moves; closing without a move returns it unchanged.
			trackBar.Value = (int)Math.Round(value);
			trackBar.Dock = DockStyle.Fill;
			trackBar.ValueChanged += new EventHandler(trackBar_ValueChanged);
			trackBar.MouseUp += new MouseEventHandler(trackBar_MouseUp);
			trackBar.KeyDown += new KeyEventHandler(trackBar_KeyDown);
			Controls.Add(trackBar);
			Size = new System.Drawing.Size(200, 45);
		}

		private void trackBar_ValueChanged(object sender, EventArgs e)
		{
			Value = trackBar.Value;
		}

		private void trackBar_MouseUp(object sender, MouseEventArgs e)
		{
			Close();
		}

		private void trackBar_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				Close();
			}
		}

		private void Close()
		{
			// The service may be null, and then nothing closes.
			if (m_service != null)
			{
				m_service.CloseDropDown();
			}
		}
	}
}
