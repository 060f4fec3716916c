using System;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// The modal form of <see cref="SeriesCollectionEditor"/>: lists the series, adds and removes them
	/// and edits the chosen one in a property grid.
	/// </summary>
	internal class FormSeriesCollectionEditor : Form
	{
		/// <summary>
		/// The edited <see cref="SeriesCollection"/>.
		/// </summary>
		internal object SeriesObject;
		/// <summary>
		/// The designer host, when there is one.
		/// </summary>
		internal IDesignerHost DesignerHost;

		internal ListBox listSeries;
		internal Button buttonAdd;
		internal Button buttonRemove;
		internal Button buttonClose;
		internal PropertyGrid propertyGrid;

		internal FormSeriesCollectionEditor()
		{
			listSeries = new ListBox();
			buttonAdd = new Button();
			buttonRemove = new Button();
			buttonClose = new Button();
			propertyGrid = new PropertyGrid();
			SuspendLayout();

			listSeries.Location = new Point(8, 8);
			listSeries.Size = new Size(180, 300);
			listSeries.DisplayMember = "Caption";
			listSeries.SelectedIndexChanged += new EventHandler(listSeries_SelectedIndexChanged);

			buttonAdd.Location = new Point(8, 316);
			buttonAdd.Size = new Size(86, 24);
			buttonAdd.Text = "Add";
			buttonAdd.Click += new EventHandler(buttonAdd_Click);

			buttonRemove.Location = new Point(102, 316);
			buttonRemove.Size = new Size(86, 24);
			buttonRemove.Text = "Remove";
			buttonRemove.Click += new EventHandler(buttonRemove_Click);

			propertyGrid.Location = new Point(196, 8);
			propertyGrid.Size = new Size(300, 332);
			propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(propertyGrid_PropertyValueChanged);

			buttonClose.Location = new Point(410, 348);
			buttonClose.Size = new Size(86, 24);
			buttonClose.Text = "OK";
			buttonClose.DialogResult = DialogResult.OK;

			AcceptButton = buttonClose;
			ClientSize = new Size(504, 380);
			Controls.AddRange(new Control[] { listSeries, buttonAdd, buttonRemove, propertyGrid, buttonClose });
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Series Collection Editor";
			ResumeLayout(false);
		}

		private SeriesCollection Collection
		{
			get { return (SeriesCollection)SeriesObject; }
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			FillList();
		}

		internal void FillList()
		{
			listSeries.Items.Clear();
			foreach (Series series in Collection)
			{
				listSeries.Items.Add(series);
			}
			if (listSeries.Items.Count > 0)
			{
				// Selecting the last item raises SelectedIndexChanged, which loads that series
				// into the property grid.
				listSeries.SelectedIndex = listSeries.Items.Count - 1;
			}
			else
			{
				// With no items there is no selection change to clear the grid, so it is cleared
				// here; otherwise a series just removed would stay on show.
				propertyGrid.SelectedObject = null;
			}
		}

		internal void buttonAdd_Click(object sender, EventArgs e)
		{
			// Under a designer the series is created through the host, so it is sited as a
			// component; without a host a plain instance is used.
			Series series = DesignerHost != null ? (Series)DesignerHost.CreateComponent(typeof(Series)) : new Series();
			// Numbering starts at Count + 1 and skips captions already present: with Series1 and
			// Series3 present, 3 is taken, so the new caption is Series4.
			int number = Collection.Count + 1;
			while (Collection.Contains("Series" + number))
			{
				number++;
			}
			series.Caption = "Series" + number;
			Collection.Add(series);
			FillList();
		}

		internal void buttonRemove_Click(object sender, EventArgs e)
		{
			Series series = listSeries.SelectedItem as Series;
			if (series == null)
			{
				return;
			}
			Collection.Remove(series);
			// Without a host there is no component to destroy, and removal from the collection is
			// all.
			if (DesignerHost != null)
			{
				DesignerHost.DestroyComponent(series);
			}
			FillList();
		}

		private void listSeries_SelectedIndexChanged(object sender, EventArgs e)
		{
			propertyGrid.SelectedObject = listSeries.SelectedItem;
		}

		private void propertyGrid_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
		{
			// Setting DisplayMember to its current value changes nothing, so it is cleared and set
			// again to make the list re-read Caption after an edit.
			listSeries.DisplayMember = string.Empty;
			listSeries.DisplayMember = "Caption";
			listSeries.Refresh(); // Mono does not redraw on DisplayMember without a DataSource
		}
	}
}
