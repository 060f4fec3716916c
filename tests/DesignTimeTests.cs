/*
 * Checks two design-time editors without a designer host. The opacity drop-down control is driven
 * through a fake editor service and its reflected mouse-up handler. The series collection form is
 * pointed at a live chart's Series, and its button handlers are called directly with null senders.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ZALNETOR.Chart;
using Xunit;

public class DesignTimeTests
{
	/// <summary>
	/// Counts CloseDropDown calls so the test can check that the pick closes the drop-down exactly
	/// once. DropDownControl does nothing, and ShowDialog always answers OK.
	/// </summary>
	private class FakeEditorService : IWindowsFormsEditorService
	{
		public int Closed;
		public void CloseDropDown() { Closed++; }
		public void DropDownControl(Control control) { }
		public DialogResult ShowDialog(Form dialog) { return DialogResult.OK; }
	}

	[Fact]
	public void OpacityControlGivesBackThePickAndClosesTheDropDown()
	{
		FakeEditorService service = new FakeEditorService();
		using (OpacityEditorControl control = new OpacityEditorControl(30, service))
		{
			Assert.Equal(30, control.trackBar.Value);
			// Setting the value is not yet the pick. The result is read only after the protected
			// OnMouseUp is invoked by reflection below.
			control.trackBar.Value = 75;
			// The pick: the mouse is released on the track bar.
			typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic)
				.Invoke(control.trackBar, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });

			Assert.Equal(75.0, control.Value);
			Assert.Equal(1, service.Closed);
		}
	}

	[Fact]
	public void SeriesFormAddsAndRemovesSeriesOfTheCollection()
	{
		using (ZALNETORChart chart = new ZALNETORChart())
		using (FormSeriesCollectionEditor form = new FormSeriesCollectionEditor())
		{
			chart["Sales"].ChartPoints.AddXYValues(1, new float[] { 2 });
			// The collection is handed over before FillList, and the list items checked below come
			// from that filling.
			form.SeriesObject = chart.Series;
			form.FillList();

			form.buttonAdd_Click(null, EventArgs.Empty);
			form.buttonAdd_Click(null, EventArgs.Empty);
			Assert.Equal(3, chart.Series.Count);
			// Because "Sales" already exists, the two new series are captioned Series2 and
			// Series3. The newest one is selected in both the list and the property grid.
			Assert.Equal("Series2", chart.Series[1].Caption);
			Assert.Equal("Series3", chart.Series[2].Caption);
			Assert.Same(chart.Series[2], form.listSeries.SelectedItem);
			Assert.Same(chart.Series[2], form.propertyGrid.SelectedObject);

			// Remove acts on the selected series, which is Series3 at this point.
			form.buttonRemove_Click(null, EventArgs.Empty);
			Assert.Equal(2, chart.Series.Count);
			Assert.False(chart.Series.Contains("Series3"));

			// Selecting index 0 makes the next remove drop "Sales", leaving only Series2 in both
			// the collection and the list.
			form.listSeries.SelectedIndex = 0;
			form.buttonRemove_Click(null, EventArgs.Empty);
			Assert.Single(chart.Series);
			Assert.Equal("Series2", chart.Series[0].Caption);
			Assert.Single(form.listSeries.Items);
		}
	}
}
