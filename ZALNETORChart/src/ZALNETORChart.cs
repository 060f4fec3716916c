using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// The chart control: a title, a legend and a work area where the series are drawn.
	/// </summary>
	[DesignerSerializer(typeof(ChartSerializer), typeof(CodeDomSerializer))]
	public class ZALNETORChart : UserControl, ISupportInitialize
	{
		/// <summary>
		/// The context of the series collection editor (design time).
		/// </summary>
		internal static ITypeDescriptorContext Context;

		private const ColorPalette DEF_COLOR_PALETTE = ColorPalette.Office2003;
		private const float ZOOM_FACTOR = 0.8f;

		private DrawArea m_drawArea;
		private SeriesCollection m_series;
		private WorkArea m_workArea;
		private Title m_title;
		private Legend m_legend;
		private FillingStyle m_background;
		private BordersStyle m_borders;
		private Printer m_printer;
		private SmoothingMode m_graphicsSmoothingMode = SmoothingMode.AntiAlias;
		private TextRenderingHint m_textSmoothingMode = TextRenderingHint.SystemDefault;
		private bool m_mouseScrolling = true;
		private bool m_mouseZooming = true;
		private bool m_isCustomColorPalette = false;
		private int m_updateCount;
		private int m_lockCount;
		private Hashtable m_toolTips = new Hashtable();
		private ToolTip m_toolTip = new ToolTip();
		private string m_shownToolTip;
		private Point m_dragPoint;
		private bool m_dragging;

		/// <summary>
		/// Creates a chart with an empty series collection.
		/// </summary>
		public ZALNETORChart()
		{
			// Painting only in WM_PAINT with a double buffer avoids flicker, and ResizeRedraw
			// repaints the whole control on every resize.
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
			// The count is held at 1 while the parts are built, so their setup neither lays out
			// nor invalidates a half-built chart.
			m_updateCount = 1;
			m_drawArea = new DrawArea(this);
			m_background = new FillingStyle(m_drawArea);
			m_borders = new BordersStyle(m_drawArea);
			m_title = new Title(m_drawArea);
			m_legend = new Legend(m_drawArea);
			m_workArea = new WorkArea(m_drawArea);
			m_series = new SeriesCollection(this);
			m_printer = new Printer(this);
			// Every part must exist before the palette loads because it is pushed into each of
			// them.
			LoadColorPalette(ColorPalettes.Instance[DEF_COLOR_PALETTE]);
			// The count is reset directly instead of through EndUpdate, so no layout runs here.
			// The first layout waits for OnResize or EndUpdate.
			m_updateCount = 0;
		}

		#region Elements

		/// <summary>
		/// Gets the series of the chart.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Data")]
		public SeriesCollection Series
		{
			get { return m_series; }
		}

		/// <summary>
		/// Gets the series of that name; it is created when there is none.
		/// </summary>
		public Series this[string name]
		{
			get { return m_series[name]; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WorkArea WorkArea
		{
			get { return m_workArea; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Title Title
		{
			get { return m_title; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Legend Legend
		{
			get { return m_legend; }
		}

		/// <summary>
		/// Gets the filling of the chart background.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance")]
		public FillingStyle Background
		{
			get { return m_background; }
		}

		/// <summary>
		/// Gets the borders of the chart.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Category("Appearance")]
		public BordersStyle Borders
		{
			get { return m_borders; }
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public Printer Printer
		{
			get { return m_printer; }
		}

		/// <summary>
		/// Gets an image of the chart as it is drawn now.
		/// </summary>
		[Browsable(false)]
		public Image Snapshot
		{
			get
			{
				// A Bitmap cannot have zero width or height, so a minimised control still gets a
				// 1x1 image. Each get returns a new bitmap that the caller must dispose.
				Bitmap bitmap = new Bitmap(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
				using (Graphics g = Graphics.FromImage(bitmap))
				{
					DrawChart(g);
				}
				return bitmap;
			}
		}

		[DefaultValue(SmoothingMode.AntiAlias)]
		[Category("Appearance")]
		public SmoothingMode GraphicsSmoothingMode
		{
			get { return m_graphicsSmoothingMode; }
			set { m_graphicsSmoothingMode = value; InvalidateInner(); }
		}

		[DefaultValue(TextRenderingHint.SystemDefault)]
		[Category("Appearance")]
		public TextRenderingHint TextSmoothingMode
		{
			get { return m_textSmoothingMode; }
			set { m_textSmoothingMode = value; InvalidateInner(); }
		}

		/// <summary>
		/// Gets or sets whether a drag with the left button moves the shown range.
		/// </summary>
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool MouseScrolling
		{
			get { return m_mouseScrolling; }
			set { m_mouseScrolling = value; }
		}

		/// <summary>
		/// Gets or sets whether the mouse wheel zooms the work area.
		/// </summary>
		[DefaultValue(true)]
		[Category("Behavior")]
		public bool MouseZooming
		{
			get { return m_mouseZooming; }
			set { m_mouseZooming = value; }
		}

		internal DrawArea DrawArea
		{
			get { return m_drawArea; }
		}

		internal bool IsCustomColorPalette
		{
			get { return m_isCustomColorPalette; }
		}

		#endregion

		#region Update

		/// <summary>
		/// Stops repainting until <see cref="EndUpdate"/>.
		/// </summary>
		public void BeginUpdate()
		{
			m_updateCount++;
		}

		/// <summary>
		/// Lays the chart out again and repaints it.
		/// </summary>
		public void EndUpdate()
		{
			// Clamped at zero so an extra EndUpdate cannot leave a negative count. InvalidateInner
			// needs exactly zero and would then never repaint. While an outer BeginUpdate is still
			// open, the two calls below do nothing.
			m_updateCount = Math.Max(0, m_updateCount - 1);
			RecalculatePositions();
			InvalidateInner();
		}

		/// <summary>
		/// Designer-generated code wraps its property sets in BeginInit/EndInit, so the chart lays
		/// out once at the end.
		/// </summary>
		void ISupportInitialize.BeginInit()
		{
			BeginUpdate();
		}

		void ISupportInitialize.EndInit()
		{
			EndUpdate();
		}

		/// <summary>
		/// Held during drawing, so invalidations raised by the drawing code do not queue another
		/// paint. Every Lock needs exactly one Unlock; the count is not clamped.
		/// </summary>
		internal void Lock()
		{
			m_lockCount++;
		}

		internal void Unlock()
		{
			m_lockCount--;
		}

		internal void InvalidateInner()
		{
			if (m_updateCount == 0 && m_lockCount == 0)
			{
				Invalidate();
			}
		}

		/// <summary>
		/// Lays out the title, the legend and the work area.
		/// </summary>
		internal void RecalculatePositions()
		{
			// An empty client area, for example when the control is minimised, leaves the old
			// layout untouched.
			if (m_updateCount > 0 || ClientSize.Width <= 0 || ClientSize.Height <= 0)
			{
				return;
			}
			m_legend.RecalculatePositions();
			m_title.RecalculatePositions();
			m_workArea.RecalculatePositions();
		}

		private void LoadColorPalette(ColorPaletteInfo info)
		{
			m_workArea.LoadColorPalette(info);
			m_title.LoadColorPalette(info);
			m_legend.LoadColorPalette(info);
			m_series.LoadColorPalette(info);
		}

		#endregion

		#region Painting

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RecalculatePositions();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawChart(e.Graphics);
		}

		private void DrawChart(Graphics graphics)
		{
			Graphics3D g = new Graphics3D(graphics);
			// The text hint goes on the raw Graphics and the smoothing mode on the wrapper.
			graphics.TextRenderingHint = m_textSmoothingMode;
			g.SmoothingMode = m_graphicsSmoothingMode;
			RectangleF rect = new RectangleF(0, 0, ClientSize.Width, ClientSize.Height);
			// Unlock sits in finally, so a throwing Draw cannot leave the chart locked and stop
			// all later repaints.
			Lock();
			try
			{
				// Later parts paint over earlier ones, so the background must come first.
				m_background.Draw(g, rect);
				m_borders.Draw(g, rect);
				m_title.Draw(g);
				m_legend.Draw(g);
				m_workArea.Draw(g);
			}
			finally
			{
				Unlock();
			}
		}

		/// <summary>
		/// Saves an image of the chart in the format that the extension names:
		/// .bmp, .jpg, .png, .gif, .tiff, .wmf or .emf.
		/// </summary>
		public void SaveImage(string fileName)
		{
			ImageFormat format;
			// A name without an extension gives an empty string and falls to the default case.
			switch (Path.GetExtension(fileName).ToLower())
			{
				case ".bmp": format = ImageFormat.Bmp; break;
				case ".jpg": case ".jpeg": format = ImageFormat.Jpeg; break;
				case ".png": format = ImageFormat.Png; break;
				case ".gif": format = ImageFormat.Gif; break;
				case ".tif": case ".tiff": format = ImageFormat.Tiff; break;
				// GDI+ (and libgdiplus) has no WMF/EMF encoder: Image.Save writes these two as PNG data.
				case ".wmf": format = ImageFormat.Wmf; break;
				case ".emf": format = ImageFormat.Emf; break;
				default:
					throw new InvalidImageFileExtensionException("Unsupported image file extension: " + fileName);
			}
			using (Image image = Snapshot)
			{
				image.Save(fileName, format);
			}
		}

		#endregion

		#region Mouse

		internal void AddToolTipText(ChartPoint point, Region region, string text)
		{
			// Keyed by point, so drawing a point again replaces its old region instead of adding a
			// second one.
			m_toolTips[point] = new ToolTipInfo(region, text);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			// Zooming needs at least one series and a cursor inside the work area.
			if (!m_mouseZooming || m_series.Count == 0 || !m_workArea.WorkRect.Contains(e.Location))
			{
				return;
			}
			// Wheel forward shrinks both ranges to 80%, and wheel back widens them by 1/0.8 =
			// 1.25.
			float factor = e.Delta > 0 ? ZOOM_FACTOR : 1 / ZOOM_FACTOR;
			ZoomAxis(m_workArea.AxisX, m_workArea.AxisX.ToRelativePosition(e.X), factor);
			ZoomAxis(m_workArea.AxisY, m_workArea.AxisY.ToRelativePosition(e.Y), factor);
			RecalculatePositions();
			InvalidateInner();
		}

		private static void ZoomAxis(Axis axis, float center, float factor)
		{
			// Keeps the value under the cursor in place. With min 0, max 10, centre 2 and factor
			// 0.8 the range becomes 0.4..8.4, and 2 stays at 20% of the width.
			axis.Zoom(center - (center - axis.AutoMin) * factor, center + (axis.AutoMax - center) * factor);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			// The drag point is stored on every press, but a drag only starts on the left button
			// inside the work area while scrolling is on.
			m_dragging = e.Button == MouseButtons.Left && m_mouseScrolling && m_workArea.WorkRect.Contains(e.Location);
			m_dragPoint = e.Location;
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			m_dragging = false;
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (m_dragging && m_series.Count > 0)
			{
				ScrollAxis(m_workArea.AxisX, m_workArea.AxisX.ToRelativeLength(e.X - m_dragPoint.X));
				// Screen y grows downward, hence the sign flip relative to X.
				ScrollAxis(m_workArea.AxisY, -m_workArea.AxisY.ToRelativeLength(e.Y - m_dragPoint.Y));
				// The start point moves on each event, so each shift covers only the last move and
				// not the whole drag.
				m_dragPoint = e.Location;
				RecalculatePositions();
				InvalidateInner();
				// While dragging, the tool tip is left as it is.
				return;
			}
			string text = GetToolTipText(e.Location);
			// The tip is shown or hidden only when the text changes, not on every mouse move.
			if (text != m_shownToolTip)
			{
				m_shownToolTip = text;
				if (text == null)
				{
					m_toolTip.Hide(this);
				}
				else
				{
					m_toolTip.Show(text, this, e.X + 12, e.Y + 12);
				}
			}
		}

		/// <summary>
		/// Gets the tool tip text of the point whose region holds the location, or null.
		/// </summary>
		internal string GetToolTipText(Point location)
		{
			// Hashtable order is unspecified, so where regions overlap, which text wins is not
			// fixed.
			foreach (DictionaryEntry entry in m_toolTips)
			{
				ToolTipInfo info = (ToolTipInfo)entry.Value;
				ChartPointsCollection points = ((ChartPoint)entry.Key).Points;
				// a point of a removed, cleared or hidden series keeps its last region: it shows no text
				if (points == null || !m_series.Contains(points.Series) || !points.Series.IsVisible)
				{
					continue;
				}
				// An empty text counts as no tool tip.
				if (info.Region != null && info.Text != string.Empty && info.Region.IsVisible(location))
				{
					return info.Text;
				}
			}
			return null;
		}

		private static void ScrollAxis(Axis axis, float shift)
		{
			// The same shift on both ends keeps the width of the range unchanged.
			axis.Zoom(axis.AutoMin - shift, axis.AutoMax - shift);
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				m_toolTip.Dispose();
				m_printer.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
