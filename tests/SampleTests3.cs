using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SamplesViewer;
using ZALNETOR.Chart;
using Xunit;
using static TestHelpers;

public class SampleTests3
{
	[Fact]
	public void SeriesAppearanceSampleDrawsItsColumnsFromZero()
	{
		using (SeriesAppearanceSample sample = new SeriesAppearanceSample())
		{
			Series series1 = sample.zalnetorChart["Series1"];
			// the value-2 column at x = 1 stands left of x = 1 (side by side with Series2's slot)
			Assert.Equal(Color.Green.ToArgb(), Pixel(series1, 0.8f, 1f).ToArgb());
			// The columns must be drawn from zero, so the Y axis has to start at 0.
			Assert.Equal(0f, sample.zalnetorChart.WorkArea.AxisY.AutoMin);
		}
	}

	[Fact]
	public void EmptyValuesSampleRadioButtonsPutTheEmptyPointsAtZeroOrTheAverage()
	{
		using (EmptyValuesSample sample = new EmptyValuesSample())
		{
			Series series1 = sample.zalnetorChart["Series1"];
			// Taking a snapshot draws the chart, which fills yValuesEmpty. Only the image is
			// disposed.
			sample.zalnetorChart.Snapshot.Dispose();
			Assert.Equal(5f, series1.ChartPoints[3].yValuesEmpty[0]);	// between 4 at x = 3 and 7 at x = 6

			Field<RadioButton>(sample, "radioButtonZero").Checked = true;
			// The chart is drawn again so the empty value is recomputed for the new type.
			sample.zalnetorChart.Snapshot.Dispose();

			Assert.Equal(EmptyChartPointType.Zero, series1.EmptyPointType);
			Assert.Equal(0f, series1.ChartPoints[3].yValuesEmpty[0]);
		}
	}

	[Fact]
	public void VisibilitySampleCheckBoxHidesTheStepLineWhoseShadowIsNotRed()
	{
		using (VisibilitySample sample = new VisibilitySample())
		{
			Series series2 = sample.zalnetorChart["Series2"];
			Assert.True(Pixel(series2, 13f, 7.5f).G < 100);		// the red step at x = 13 on the orange work area
			// Shifted by the shadow indent, the pixel falls on the shadow instead of the step.
			Assert.True(Pixel(series2, 13f, 7.5f, series2.ShadowStyle.Indent).G > 150);	// its shadow is a shadow colour

			Field<CheckBox>(sample, "checkBoxHideSeries2").Checked = false;

			Assert.False(series2.IsVisible);
			// With the series hidden, the same pixel shows the work area.
			Assert.True(Pixel(series2, 13f, 7.5f).G > 150);
		}
	}

	[Fact]
	public void DataSourceSampleTableHoldsThePointsAndItsSourceButtonsMeetTheFreeVersion()
	{
		using (DataSourceSample sample = new DataSourceSample())
		{
			DataTable table = Field<DataTable>(sample, "dtTable");
			// The grid must be bound to the same table that holds the points.
			Assert.Same(table, Field<DataGrid>(sample, "dataGrid1").DataSource);
			Assert.Equal(7, table.Rows.Count);
			// Row 6 is the seventh point, and its YValue is the float 7.
			Assert.Equal(7f, table.Rows[6]["YValue"]);

			// The handler is called through reflection, so its exception arrives wrapped in
			// TargetInvocationException.
			TargetInvocationException e = Assert.Throws<TargetInvocationException>(() => Call(sample, "btDataTable_Click", null, EventArgs.Empty));
			Assert.Equal("Free version exception", e.InnerException.Message);
		}
	}

	[Fact]
	public void UsingAPISampleDrawsItsPointsAsMarkers()
	{
		using (UsingAPISample sample = new UsingAPISample())
		{
			Series series1 = sample.zalnetorChart["Series1"];
			Assert.Equal(4, series1.ChartPoints.Count);
			// A marker is drawn at x = 2 but nothing black at x = 3 on the same height.
			Assert.Equal(Color.Black.ToArgb(), Pixel(series1, 2f, 5f).ToArgb());
			Assert.NotEqual(Color.Black.ToArgb(), Pixel(series1, 3f, 5f).ToArgb());
		}
	}

	[Fact]
	public void ImageExportSampleSavesItsChartInTheFormatOfTheExtension()
	{
		using (ImageExportSample sample = new ImageExportSample())
		using (Bitmap shot = (Bitmap)sample.zalnetorChart.Snapshot)
		{
			// The .bmp extension is expected to choose the BMP format.
			string file = Path.Combine(Path.GetTempPath(), "SampleTests3.bmp");
			sample.zalnetorChart.SaveImage(file);
			using (Bitmap image = new Bitmap(file))
			{
				Assert.Equal(System.Drawing.Imaging.ImageFormat.Bmp, image.RawFormat);
				// The saved file must match the snapshot in size and in the pixel under the point
				// (3, 4).
				Assert.Equal(shot.Size, image.Size);
				PointF p = BaseRenderer.GetAbsoluteCoordinates(3f, 4f, sample.zalnetorChart["Series1"]);
				Assert.Equal(shot.GetPixel((int)p.X, (int)p.Y), image.GetPixel((int)p.X, (int)p.Y));
			}
			// Reached only when the asserts pass. The fixed name is overwritten on the next run.
			File.Delete(file);
		}
	}

	[Fact]
	public void SaveImageRefusesAnUnknownExtension()
	{
		using (ImageExportSample sample = new ImageExportSample())
		{
			// .txt is not an image extension, so saving must throw.
			Assert.Throws<InvalidImageFileExtensionException>(() => sample.zalnetorChart.SaveImage("image.txt"));
		}
	}

	[Fact]
	public void ChartPrinterSamplePrintsTheChartSnapshotOnThePage()
	{
		using (ChartPrinterSample sample = new ChartPrinterSample())
		using (Bitmap shot = (Bitmap)sample.zalnetorChart.Snapshot)
		using (Bitmap page = new Bitmap(850, 1100))
		{
			PrintPage(sample.zalnetorChart.Printer, page);
			// Every 7th pixel of the page's top-left region must match the snapshot.
			for (int x = 0; x < shot.Width; x += 7)
				for (int y = 0; y < shot.Height; y += 7)
					Assert.Equal(shot.GetPixel(x, y), page.GetPixel(x, y));
			// Beyond the snapshot, the page must stay white.
			Assert.Equal(Color.White.ToArgb(), page.GetPixel(shot.Width + 10, shot.Height + 10).ToArgb());
		}
	}

	/// <summary>Prints one page of the printer onto a white bitmap, through its PrintPage handler.</summary>
	static void PrintPage(ZALNETOR.Chart.Printer printer, Bitmap page)
	{
		using (Graphics g = Graphics.FromImage(page))
		{
			g.Clear(Color.White);
			Rectangle bounds = new Rectangle(0, 0, page.Width, page.Height);
			// Calling the handler directly needs no printer. The same rectangle serves as both
			// margins and page bounds.
			Call(printer, "document_PrintPage", printer.Document, new PrintPageEventArgs(g, bounds, bounds, null));
		}
	}
}
