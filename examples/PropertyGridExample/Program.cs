/*
 * Shows a chart filling a window, with a PropertyGrid on the left that edits it live. The chart is
 * first given two series over x positions one to five.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZALNETOR.Chart;

namespace PropertyGridExample
{
	/// <summary>
	/// Stands in for the designer: a PropertyGrid edits a chart shown beside it.
	/// </summary>
	public class MainForm : Form
	{
		private readonly ZALNETORChart chart = new ZALNETORChart();
		private readonly PropertyGrid propertyGrid = new PropertyGrid();

		public MainForm()
		{
			Text = "ZALNETORChart in a PropertyGrid";
			ClientSize = new Size(1000, 600);

			chart.BeginUpdate();
			Series sales = chart["Sales"];
			sales.ChartType = ChartType.Column;
			sales.Color = Color.SteelBlue;
			float[] values = { 4, 7, 5, 9, 6 };
			for (int i = 0; i < values.Length; i++)
			{
				// X runs 1 to 5, not 0 to 4, and each point carries a one-element value array.
				sales.ChartPoints.AddXYValues(i + 1, new float[] { values[i] });
			}
			Series costs = chart["Costs"];
			costs.ChartType = ChartType.Line;
			costs.Color = Color.OrangeRed;
			for (int i = 0; i < values.Length; i++)
			{
				// Costs trail Sales by two at each x, e.g. x=4 gives 9 and 7.
				costs.ChartPoints.AddXYValues(i + 1, new float[] { values[i] - 2 });
			}
			chart.EndUpdate();

			chart.Dock = DockStyle.Fill;
			propertyGrid.Dock = DockStyle.Left;
			propertyGrid.Width = 360;
			propertyGrid.SelectedObject = chart;
			// The chart redraws itself through its setters; this repaints after editors too.
			propertyGrid.PropertyValueChanged += delegate { chart.Invalidate(); };

			// Docking is laid out from the last-added control back, so the grid claims its left
			// strip first and the chart fills the rest.
			Controls.Add(chart);
			Controls.Add(propertyGrid);
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment.
		/// </summary>
		[STAThread]
		public static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new MainForm());
		}
	}
}
