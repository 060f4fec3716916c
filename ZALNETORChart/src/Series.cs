/*
 * Holds one data series of the chart: its points, caption, chart type, styling objects and
 * free-form key=value settings kept in a properties holder. Most setters compare the new value
 * with the current one. When it changed and the series is attached to a SeriesCollection, they
 * call Update, which re-registers point tooltips and makes the chart recalculate and redraw. A
 * detached series only stores values until SeriesCollection adds it. Changes to chart type,
 * visibility, caption and BoundedRect are pushed back into the collection, so its by-type lists,
 * name lookup and combined bounds stay in step.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Represents data serie element of chart
	/// </summary>
	public class Series :ParentComponent, IXmlCollectionSerializable
	{
		private SeriesCollection seriesCollection;
		private string m_name;
		private ChartType chartType = DEF_CHART_TYPE;
		private ChartPointsCollection chartPoints;
		private SeriesPropertiesHolder propertiesHolder;
		private Marker m_marker;
		private Label m_label;
		private ShadowStyle m_shadowStyle;
		private ChartDataSource m_source;
		/// <summary>
		/// Also backs the Color property, so the series color is the border line color.
		/// </summary>
		internal LineStyle m_bordersLineStyle;
		/// <summary>
		/// Data-space bounds of this series. SeriesCollection unions these over the visible series.
		/// </summary>
		protected RelativeRectangle m_boundedRect = RelativeRectangle.Empty;
		private bool m_isVisible = true;
		private string m_toolTipText = string.Empty;
		private string m_properties = string.Empty;
		private LineStyle m_emptyPointStyle;
		private EmptyChartPointType m_emptyPointType = DEF_EmptyChartPointType;
		
		/// <summary>
		/// Color for serie
		/// </summary>
		[
			DefaultValue(typeof(Color), "Black"),
			System.ComponentModel.Category("Appearance"),
			Description("Color of series")
		]
		public Color Color
		{
			get
			{
				return m_bordersLineStyle.Color;
			}
			set
			{
				this.m_bordersLineStyle.Color = value;
			}
		}
		
		/// <summary>
		/// Additional properties of series as "key=value" pairs separated by ';'
		/// </summary>
		[
			DefaultValue(""),
			System.ComponentModel.Category("Misc"),
			TypeConverter(typeof(SeriesPropertiesConverter))
		]
		public string Properties
		{
			// Every read re-applies the stored pairs to the holder. A value changed through the
			// indexer is therefore overwritten by the saved string on the next read of Properties.
			get
			{
				if (m_properties != string.Empty)
				{
					foreach (string s in m_properties.Split(';'))
					{
						string key = s.Split('=')[0];
						string val = s.Split('=')[1];
						this[key] = val;

					}
				}
				return m_properties;
			}
			set
			{
				// An empty string clears only the stored text; pairs already in the holder keep
				// their values.
				if (value == string.Empty)
				{
					m_properties = value;
					return;
				}
				// For example, "SplineTension=20;SideBySideDrawing=false" sets two holder entries.
				// A segment without '=', including the empty one after a trailing ';', makes
				// Split('=')[1] throw, which is reported as a parsing failure. Pairs applied
				// before that segment remain in the holder, and the stored string is left as it
				// was.
				try
				{
					foreach (string s in value.Split(';'))
					{
						string key = s.Split('=')[0];
						string val = s.Split('=')[1];
						this[key] = val;
					}
					m_properties = value;
				}
				catch
				{
					throw new Exception("Properties parsing failure");
				}

			}
		}

		[
		System.ComponentModel.Category("Chart"),
		Description("Type of series")
		]
		public ChartType ChartType
		{
			get
			{
				return chartType;
			}
			set
			{
				if (chartType != value)
				{
					CheckChartType();
					ChartType oldChartType = chartType;
					chartType = value;
					SetMarkerVisibleOnDemand(value);
					// A detached series only records the new type and marker visibility; there is
					// no by-type list to move it between.
					if (this.SeriesCollection == null)
					{
						return;
					}
					if (chartPoints.Count != 0)
					{
						// Spline and SplineArea rebuild the bounds from all points. Other types
						// only re-include the first point into the current rectangle.
						if (chartType != ChartType.Spline && this.ChartType != ChartType.SplineArea)
						{
							this.BoundedRect = RelativeRectangle.ReIncludePoint(m_boundedRect, PointF.Empty, new PointF(chartPoints[0].XValue, chartPoints[0].yValues[0]), this);
						}
						else
						{
							this.BoundedRect = RelativeRectangle.IncludePoints ( this );
						}
					}
					// This runs after chartType holds the new value, so the series leaves the old
					// type's list and joins the list for the new type.
					this.SeriesCollection.ResortSeriesSets(this, oldChartType);
					Update();
				}
			}
		}
		
		/// <summary>
		/// Series caption
		/// </summary>
		[
		System.ComponentModel.Category("Data"),
		Description("Series caption")
		]
		public string Caption
		{
			get
			{
				return m_name;
			}
			set
			{
				if (m_name != value)
				{
					// The collection's name lookup is updated before m_name changes, because
					// UpdateName finds the entry by the old caption.
					if (this.seriesCollection != null)
					{
						this.seriesCollection.UpdateName(m_name, value);
					}
					m_name = value;
					Update();
				}
			}
		}
		/// <summary>
		/// Series shadow drawing style
		/// </summary>
		[
			DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
			SerializableItemVisibility(true),
			System.ComponentModel.Category("Appearance"),
			Description("Style of shadow for series")
		]
		public ShadowStyle ShadowStyle
		{
			get
			{
				// Unless the chart uses a custom palette, each read copies the collection
				// palette's shadow color into the style. A palette change therefore reaches the
				// series the next time this property is read.
				if (this.seriesCollection != null)
				{
					if (!seriesCollection.Chart.IsCustomColorPalette)
					{
						m_shadowStyle.PaletteColor = seriesCollection.PaletteColors.ShadowColor;
					}
				}
				return m_shadowStyle;
			}
		}
		/// <summary>
		/// Indicates whether the series is visible
		/// </summary>
		[
		DefaultValue(typeof (bool), "true"),
		System.ComponentModel.Category("Appearance"),
		Description("Is series visible")
		]
		public bool IsVisible
		{
			get
			{
				return m_isVisible;
			}
			set
			{
				if (m_isVisible != value)
				{
					// m_isVisible is set before HideSeries because AddSeriesToCollection skips
					// series that are not visible. A hidden series stays in the collection list
					// and the name lookup and only leaves its by-type list.
					m_isVisible = value;
					if (seriesCollection == null)
						return;
					seriesCollection.HideSeries(this, !value);
					seriesCollection.UpdateBoundedRectangle();
					RecalculatePositionsAndUpdateForLegend();
				}
			}
		}

		/// <summary>
		/// Label of series
		/// </summary>
		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		SerializableItemVisibility(true),
		System.ComponentModel.Category("Chart"),
		Description("Label of series")
		]
		public Label Label
		{
			get
			{
				return m_label;
			}
		}
		/// <summary>
		/// Marker of series
		/// </summary>
		[
		SerializableItemVisibility(true),
		System.ComponentModel.Category("Chart"),
		Description("Marker of series"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public Marker Marker
		{
			get
			{
				return m_marker;
			}
		}
		
		/// <summary>
		/// Points of series
		/// </summary>
		[
		SerializableItemVisibility(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Browsable(false)
		]
		public ChartPointsCollection ChartPoints
		{
			get
			{
				return ChartPointsInner;
			}
		}

		/// <summary>
		/// ToolTip of whole series
		/// </summary>
		[
		DefaultValueAttribute(""),
		System.ComponentModel.Category("Misc"),
		Description("ToolTip of series")
		]
		public string ToolTipText
		{
			get
			{
				return m_toolTipText;
			}
			set
			{
				// This only re-registers point tooltips; it does not ask the chart to redraw.
				if (m_toolTipText != value)
				{
					m_toolTipText = value;
					RecalculatePositions();
				}
			}
		}
		
		/// <summary>
		/// Style of borders
		/// </summary>
		[
		SerializableItemVisibility(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		System.ComponentModel.Category("Appearance"),
		Description("Style of borders")
		]
		public LineStyle Borders
		{
			get
			{
				// Uses the same palette sync as ShadowStyle, but with the palette's line color.
				if (this.seriesCollection != null)
				{
					if (!seriesCollection.Chart.IsCustomColorPalette)
					{
						m_bordersLineStyle.PaletteColor = seriesCollection.PaletteColors.LineColor;
					}
				}
				return m_bordersLineStyle;
			}
		}

		[
		DefaultValueAttribute(EmptyChartPointType.Zero),
		System.ComponentModel.Category("Empty points"),
		Description("Type of empty point")
		]
		public EmptyChartPointType EmptyPointType
		{
			get {return this.m_emptyPointType;}
			set
			{
				if (m_emptyPointType != value)
				{
					m_emptyPointType = value;
					Update();
				}
			}
			
		}

		/// <summary>
		/// Style of empty point
		/// </summary>
		[
		SerializableItemVisibility(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		System.ComponentModel.Category("Empty points"),
		Description("Style of empty point")
		]
		public LineStyle EmptyPointStyle
		{
			get
			{
				return m_emptyPointStyle;
			}
		}

		
		/// <summary>
		/// Source for series
		/// </summary>
		[
		DefaultValueAttribute(null),
		Browsable(false),
		System.ComponentModel.Category("Data"),
		Description("Source data for the series")
		]
		public ChartDataSource Source
		{
			get
			{
				throw new Exception("Free version exception");
			}
			set
			{
				throw new Exception("Free version exception");
			}
		}

		/// <summary>
		/// Z-Order of series
		/// </summary>
		[
		SerializableItemVisibility(true),
		System.ComponentModel.Category("Chart"),
		Description("Series with greater Z-order values are drawn after " +
							"(over) series with lesser values which gives control over overlapping"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
		]
		public int ZOrder
		{
			get
			{
				return _ZOrder;
			}
			set
			{
				if (_ZOrder != value)
				{
					_ZOrder = value;
					Update();
				}
			}
		}
		
		/// <summary>
		/// Reads and writes per-series settings such as the spline tension. The Properties string
		/// is parsed into these entries.
		/// </summary>
		public string this[string property]
		{
			get
			{
				return propertiesHolder[property];
			}
			set
			{
				propertiesHolder[property] = value;
			}
		}

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		SerializableItemVisibility(true)
		]
		internal SeriesCollection SeriesCollection
		{
			get
			{
				return seriesCollection;
			}
			set
			{
				seriesCollection = value;
			}
		}
		internal SeriesPropertiesHolder PropertiesHolder
		{
			get
			{
				return propertiesHolder;
			}
			set
			{
				propertiesHolder = value;
			}
		}
		/// <summary>
		/// Each assignment makes the collection rebuild its union of visible series bounds and
		/// re-lay out the work area.
		/// </summary>
		protected internal RelativeRectangle BoundedRect
		{
			get
			{
				return m_boundedRect;
			}
			set
			{
				m_boundedRect = value;
				if (this.SeriesCollection != null)
				{
					this.SeriesCollection.UpdateBoundedRectangle();
				}
			}
		}

		/// <summary>
		/// These internal accessors set fields without the change checks, palette sync or chart
		/// updates of the public properties.
		/// </summary>
		internal string NameInner
		{
			get {return m_name;}
			set { m_name = value; }
		}

		internal ChartPointsCollection ChartPointsInner
		{
			get {return chartPoints;}
			set {chartPoints = value;}
		}

		internal ShadowStyle ShadowStyleInner
		{
			get { return m_shadowStyle;}
			set { m_shadowStyle = value;}
		}

		internal LineStyle BordersInner
		{
			get { return m_bordersLineStyle;}
			set { m_bordersLineStyle = value;}
		}
		internal Pen GetEmptyPen()
		{
			return GraphicsGDIHelper.GetOpacityPen(this.EmptyPointStyle.Color, 
				this.EmptyPointStyle.Opacity,
				this.EmptyPointStyle.Width,
				this.EmptyPointStyle.Style);
		}

		internal Brush GetEmptyBrush()
		{
			// The dash style picks a hatch pattern, drawn in the style color over a transparent
			// background. A new brush is created on each call.
			return new System.Drawing.Drawing2D.HatchBrush(GraphicsGDIHelper.Dash2Hatch(this.EmptyPointStyle.Style),
				this.EmptyPointStyle.Color, 
				Color.Transparent);
		}
		
		/// <summary>
		/// Used when the collection creates a series by name. The series knows its collection from
		/// the start but is not listed in it here, and the line styles receive this series as their
		/// owner.
		/// </summary>
		internal Series(SeriesCollection seriesCollection, string name)
		{
			this.propertiesHolder = new SeriesPropertiesHolder(this);
			this.seriesCollection = seriesCollection;
			this.NameInner = name;
			this.ChartPointsInner = new ChartPointsCollection(this);
			this.m_label = new Label(this);
			this.m_marker = new Marker(this);
			this.ShadowStyleInner = new ShadowStyle(this);
			this.BordersInner = new LineStyle(this);
			this.m_emptyPointStyle = new LineStyle(this);
			// This must follow the Marker creation. With the default Point type it turns the
			// marker on.
			SetMarkerVisibleOnDemand(DEF_CHART_TYPE);
			// Default settings that every series starts with in its holder.
			this[ChartTypeProperties.SideBySideDrawing]="true";
			this[ChartTypeProperties.SplineTension]="16";
		}
		/// <summary>
		/// Creates series by default
		/// </summary>
		public Series()
		{
			// Public path: the series is unattached, its caption is empty, and both line styles
			// use the parameterless constructor. SeriesCollection.Add later sets their Chart.
			this.m_name = string.Empty;
			this.propertiesHolder = new SeriesPropertiesHolder(this);
			this.ChartPointsInner = new ChartPointsCollection ( this );
			this.m_label = new Label ( this );
			this.m_marker = new Marker (this);
			this.ShadowStyleInner = new ShadowStyle(this);
			this.BordersInner = new LineStyle();
			this.m_emptyPointStyle = new LineStyle();
			SetMarkerVisibleOnDemand(DEF_CHART_TYPE);
			this[ChartTypeProperties.SideBySideDrawing]="true";
			this[ChartTypeProperties.SplineTension]="16";
		}

		private void InitProperties()
		{

		}

		internal void Update()
		{
			// Update does nothing while the series is detached. Otherwise tooltips are refreshed
			// for every point before the chart recalculates its layout and invalidates.
			if (this.SeriesCollection == null)
			{
				return;
			}
			// points added after ToolTipText get its text too
			RecalculatePositions();
			this.SeriesCollection.Chart.RecalculatePositions();
			this.SeriesCollection.Chart.InvalidateInner();
		}

		private void RecalculatePositions()
		{
			if (this.SeriesCollection == null)
				return;
			// Registers the series tooltip for each point over that point's marker bounds, so all
			// points share the same text.
			for(int i=0;i<this.ChartPoints.Count;i++)
			{
				ChartPoint point = this.ChartPoints[i];
				Region region = point.MarkerInner.Bounds;
				this.SeriesCollection.Chart.AddToolTipText(point, region, m_toolTipText);
			}
		}

		private void RecalculatePositionsAndUpdate()
		{
			RecalculatePositions();
			Update();
		}

		private void RecalculatePositionsAndUpdateForLegend()
		{
			// There is no null check here. Its only caller, the IsVisible setter, has already
			// returned when the series is detached.
			this.SeriesCollection.Chart.RecalculatePositions();
			this.Update();
		}

		public override string ToString()
		{
			// Shows the site name when the component is sited, otherwise the caption.
			return Site != null ? Site.Name : Caption;
		}
		protected override void Dispose(bool disposing)
		{
			// Points are disposed only on explicit disposal.
			if (disposing)
			{
				foreach (ChartPoint point in this.ChartPoints)
				{
					point.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void SetMarkerVisibleOnDemand(ChartType value)
		{
			// Point charts show markers and every other type hides them. This overwrites any
			// Visible value set by hand.
			if (value == ChartType.Point)
			{
				m_marker.Visible = true;
			}
			else
			{
				m_marker.Visible = false;
			}
		}

		private void CheckChartType()
		{

		}
		private bool ShouldSerializeChartType()
		{
			// The component model finds this method by name to decide whether ChartType is
			// written; only a non-default type is written.
			if (this.chartType != DEF_CHART_TYPE)
			{
				return true;
			}
			return false;
		}

		private bool ShouldSerializeEmptyPointType()
		{
			// Likewise, EmptyPointType is written only when it differs from Zero.
			if (this.m_emptyPointType != DEF_EmptyChartPointType)
			{
				return true;
			}
			return false;
		}
		internal Color GetColor()
		{
			// Both constructors create the marker, so in practice this returns the marker color
			// rather than the border color.
			if (this.m_marker != null)
			{
				return m_marker.Color;
			}
			return this.Color;
		}
		internal Pen GetPen()
		{
			return GetOpacityPen();
		}

		internal Pen GetOpacityPen()
		{
			// Reads through Borders, so the palette line color is synced before the pen is made.
			return GraphicsGDIHelper.GetOpacityPen(this.Borders.Color, this.Borders.Opacity, this.Borders.Width, this.Borders.Style);
		}

		internal Pen GetShadowPen()
		{
			// Reads the shadow style through the Inner property, which skips the palette sync, and
			// takes the pen width from the borders.
			return GraphicsGDIHelper.GetOpacityPen(this.ShadowStyleInner.Color, this.ShadowStyleInner.Opacity, this.Borders.Width);
		}

		internal void ResetBoundedRectangle()
		{
			// Spline types rebuild the bounds from all points. Otherwise, each point whose first Y
			// differs from its stored empty value is folded back into the rectangle and then set
			// to that value. For example, y 5 with empty value 0 passes 5 and 0 to
			// ReIncludePointY, then leaves y at 0.
			if (chartType == ChartType.Spline || this.ChartType == ChartType.SplineArea)
			{
				this.BoundedRect = RelativeRectangle.IncludePoints ( this );
				return;
			}
			foreach (ChartPoint point in chartPoints)
			{
				if (!(point.yValues == null) && point.yValuesInner[0] != point.yValuesEmpty[0])
				{
					Console.WriteLine("boundedRect: " + this.BoundedRect.ToString());
					this.BoundedRect = RelativeRectangle.ReIncludePointX(m_boundedRect, point.XValue, point.yValuesEmpty[0], this);
					this.BoundedRect = RelativeRectangle.ReIncludePointY(m_boundedRect, point.yValuesInner[0], point.yValuesEmpty[0], this);				
					Console.WriteLine("boundedRect: " + this.BoundedRect.ToString());
					point.yValuesInner[0] = point.yValuesEmpty[0];
				}
			}
		}

		private void ResetChartPoints()
		{
			// The component model calls this by its Reset naming to clear the points, then the
			// chart redraws.
			this.ChartPoints.Clear();
			Update();
		}

		public void LoadCollection ( ICollection collection )
		{
			// Deserialization hook: a points collection replaces the current points outright.
			// Anything else is cast to SeriesCollection, so null detaches the series and any other
			// type throws InvalidCastException.
			if (collection is ChartPointsCollection)
			{
				ChartPointsInner = (ChartPointsCollection)collection;
				return;
			}
			seriesCollection = (SeriesCollection)collection;
		}
		
		private bool ShouldSerializeMarker()
		{
			// The marker is written when any field differs from these defaults. A fresh series has
			// the Point chart type and therefore a visible marker, so its marker is written by
			// default.
			if ((m_marker.Type != DEF_MARKER_TYPE)||
				m_marker.Visible != false||
				m_marker.Color != Color.Black||
				m_marker.Image != null ||
				m_marker.Size != 10 ||
				m_marker.BorderColor != Color.Black ||
				m_marker.BorderWidth != 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Shared defaults for the constructors and the ShouldSerialize checks.
		/// </summary>
		private static ChartType DEF_CHART_TYPE = ChartType.Point;
		private static MarkerType DEF_MARKER_TYPE = MarkerType.Point;
		private static EmptyChartPointType DEF_EmptyChartPointType = EmptyChartPointType.Zero;
		private int _ZOrder;
	}
}
