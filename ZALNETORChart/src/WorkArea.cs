/*
 * Lays out and draws a chart's plotting rectangle. SetPosition sizes it from the draw area after
 * reserving space for a docked legend and title and a fixed indent, and SetAxesStartEnd then maps
 * the axis pixel spans into that rectangle, so RecalculatePositions must run before drawing. Draw
 * first fills each series' substitute values for empty points, either with zero or by linear
 * interpolation, and then hands off to the 3D work area or draws the 2D frame, grids, clipped
 * series, point markers and axes in that order. Axis value ranges come from the series' bounded
 * rectangle or from explicit min and max values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;



namespace ZALNETOR.Chart
{
	/// <summary>
	/// Represents the plotting area of chart.
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	[Category("Elements")]
	public partial class WorkArea
	{
		/// <summary>
		/// The space between chart border and WorkArea.
		/// </summary>
		private const float DEF_DOCK_INDENT = 13;

		/// <summary>
		/// Filled once by the static constructor: seven 2D chart types, and an empty list for 3D.
		/// </summary>
		private static ArrayList graphics2DTypes;
		private static ArrayList graphics3DTypes;

		/// <summary>
		/// There are types of chart which combine in one type.
		/// </summary>
		private static ArrayList m_amortizedChartTypes;

		/// <summary>
		/// Owning draw area; it supplies the size, the chart and the context handed to every style
		/// object.
		/// </summary>
		private DrawArea m_drawingArea;
		private AxisX m_axisX;
		private AxisY m_axisY;
		private BordersStyle m_bordersStyle;
		private ShadowStyle m_shadowStyle;
		private FillingStyle m_fillingStyle;
		private WorkAreaIndents m_workAreaIndents;

		private bool m_isRounded;
		/// <summary>
		/// Value-space crossing point, rebuilt by SetAxesCrossingPoint whenever the axis bounds
		/// change.
		/// </summary>
		private PointF m_axesCrossPoint;
		/// <summary>
		/// Represents the layout rectangle.
		/// </summary>
		private RectangleF m_workRect = RectangleF.Empty;
		/// <summary>
		/// Applied on both sides, so it takes twice its value off the width and the height.
		/// </summary>
		private float m_dockIndent = DEF_DOCK_INDENT;

		/// <summary>
		/// Draw delegates to this object instead of the 2D path when 3D style is enabled.
		/// </summary>
		private WorkArea3D m_workArea3D;
		
		/// <summary>
		/// Gets a WorkAreaStyle3D object related to the WorkArea object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WorkAreaStyle3D Style3D
		{
			get
			{
				return m_style3D;
			}
		}

		private WorkAreaStyle3D m_style3D;

		/// <summary>
		/// Represents the 'AxisX' object of WorkArea.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[SerializableItemVisibility(true)]
		public AxisX AxisX
		{
			get
			{
				return m_axisX;
			}
		}

		/// <summary>
		/// Represents the 'AxisY' object of WorkArea.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[SerializableItemVisibility(true)]
		public AxisY AxisY
		{
			get
			{
				return m_axisY;
			}
		}

		/// <summary>
		/// Gets a 'BordersStyle' object related to the WorkArea object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public BordersStyle Borders
		{
			get
			{
				return m_bordersStyle;
			}
		}

		/// <summary>
		/// Gets a 'FillingStyle' object related to the WorkArea object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public FillingStyle Filling
		{
			get
			{
				return m_fillingStyle;
			}
		}

		/// <summary>
		/// Gets a 'ShadowStyle' object related to the WorkArea object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ShadowStyle Shadow
		{
			get
			{
				return m_shadowStyle;
			}
			set
			{
				m_shadowStyle = value;
			}
		}

		/// <summary>
		/// Gets a 'WorkAreaIndents' object related to the WorkArea object.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public WorkAreaIndents Indents
		{
			get
			{
				return m_workAreaIndents;
			}
		}

		/// <summary>
		/// Gets or sets the flag of whether WorkArea is rounded.
		/// </summary>
		[DefaultValue(true)]
		public bool IsRounded
		{
			get
			{
				return m_isRounded;
			}
			set
			{
				// Pushes the flag to the filling, shadow and border styles and invalidates the
				// chart, so those objects and the chart must already exist when this runs.
				m_isRounded = value;
				Filling.IsRounded = value;
				Shadow.IsRounded = value;
				Borders.IsRounded = value;
				m_drawingArea.Chart.InvalidateInner();
			}
		}

		static WorkArea()
		{
			graphics2DTypes = new ArrayList();
			graphics2DTypes.AddRange(new [] 
            {
            	ChartType.Point,
            	ChartType.Line,
            	ChartType.Column,
            	ChartType.Bar,
            	ChartType.Area,
            	ChartType.Spline,
            	ChartType.SplineArea
            });
            
			graphics3DTypes = new ArrayList();
			graphics3DTypes.AddRange(new ChartType[] { });

			m_amortizedChartTypes = new ArrayList();
			// Column and Bar renderers receive the whole list of series of their type at once
			// rather than one series at a time.
			m_amortizedChartTypes.AddRange(new[] { ChartType.Column, ChartType.Bar });
		}

		internal WorkArea(DrawArea drawingArea)
		{
			// Order matters: the style objects must exist before IsRounded is set below, because
			// the setter writes to each of them.
			m_drawingArea = drawingArea;

			m_axisX = new AxisX(this);
			m_axisY = new AxisY(this);
			m_bordersStyle = new BordersStyle(drawingArea);
			m_shadowStyle = new ShadowStyle(drawingArea);
			m_fillingStyle = new FillingStyle(drawingArea);
			m_workAreaIndents = new WorkAreaIndents(drawingArea);
			this.Borders.Color = Color.DarkKhaki;
			this.Filling.SolidColor = Color.PaleGoldenrod;
			this.IsRounded = true;

			m_style3D = new WorkAreaStyle3D(this);
			m_workArea3D = new WorkArea3D(this);
		}

		/// <summary>
		/// Each side loses the legend or title band docked there. For example, a 500-wide area with
		/// the legend on the right (width 100, indent 10) and the title on top gives a width of 500
		/// - 110 - 26 = 364.
		/// </summary>
		internal void SetPosition()
		{
			// setup width
			this.m_workRect.Width = this.DrawArea.Width;
			int legendIndent = this.DrawArea.Chart.Legend.Indents.DockIndent;
			int titleIndent = this.DrawArea.Chart.Title.Indents.DockIndent;
			float legendWidth = this.DrawArea.Chart.Legend.WorkRect.Width;
			float legendHeight = this.DrawArea.Chart.Legend.WorkRect.Height;
			float titleWidth = this.DrawArea.Chart.Title.WorkRect.Width;
			float titleHeight = this.DrawArea.Chart.Title.WorkRect.Height;
			LegendDocking legendDocking = this.DrawArea.Chart.Legend.Docking;
			TitleDocking titleDocking = this.DrawArea.Chart.Title.Docking;
			if ((legendDocking == LegendDocking.Left && titleDocking == TitleDocking.Left)
				|| (legendDocking == LegendDocking.Right && titleDocking == TitleDocking.Right))
			{
				// When both are docked on the same side, only the larger band is taken off. For
				// example, legend 100+10 and title 80+5 on the left subtract 110, not 195.
				this.m_workRect.Width -= Math.Max(legendWidth + legendIndent, titleWidth + titleIndent);
			}
			else
			{
				this.m_workRect.Width -= (legendDocking == LegendDocking.Left) ? legendWidth + legendIndent : 0;
				this.m_workRect.Width -= (legendDocking == LegendDocking.Right) ? legendWidth + legendIndent : 0;
				this.m_workRect.Width -= (titleDocking == TitleDocking.Left) ? titleWidth + titleIndent : 0;
				this.m_workRect.Width -= (titleDocking == TitleDocking.Right) ? titleWidth + titleIndent : 0;
			}
			this.m_workRect.Width -= this.m_dockIndent * 2;

			// setup height
			this.m_workRect.Height = this.DrawArea.Height;
			if ((legendDocking == LegendDocking.Top && titleDocking == TitleDocking.Top)
				|| (legendDocking == LegendDocking.Bottom && titleDocking == TitleDocking.Bottom))
			{
				this.m_workRect.Height -= Math.Max(legendHeight + legendIndent, titleHeight + titleIndent);
			}
			else
			{
				this.m_workRect.Height -= (legendDocking == LegendDocking.Top) ? legendHeight + legendIndent : 0;
				this.m_workRect.Height -= (legendDocking == LegendDocking.Bottom) ? legendHeight + legendIndent : 0;
				this.m_workRect.Height -= (titleDocking == TitleDocking.Top) ? titleHeight + titleIndent : 0;
				this.m_workRect.Height -= (titleDocking == TitleDocking.Bottom) ? titleHeight + titleIndent : 0;
			}
			this.m_workRect.Height -= this.m_dockIndent * 2;

			// setup X-position

			this.m_workRect.X = this.m_dockIndent;
			// Only left-docked bands shift X. Right-docked bands only narrow the width.
			if ((legendDocking == LegendDocking.Left) && (this.DrawArea.Chart.Title.Docking == TitleDocking.Left))
			{
				this.m_workRect.X += Math.Max(legendWidth + legendIndent, titleWidth + titleIndent);
			}
			else
			{
				this.m_workRect.X += (titleDocking == TitleDocking.Left) ? titleWidth + titleIndent : 0;
				this.m_workRect.X += (legendDocking == LegendDocking.Left) ? legendWidth + legendIndent : 0;
			}
			// setup Y-position
			this.m_workRect.Y = this.m_dockIndent;
			// Only top-docked bands shift Y, and the larger one is used when legend and title
			// share the top.
			if ((legendDocking == LegendDocking.Top) && (this.DrawArea.Chart.Title.Docking == TitleDocking.Top))
			{
				this.m_workRect.Y += Math.Max(legendHeight + legendIndent, this.DrawArea.Chart.Title.WorkRect.Height + titleIndent);
			}
			else
			{
				this.m_workRect.Y += (titleDocking == TitleDocking.Top) ? titleHeight + titleIndent : 0;
				this.m_workRect.Y += (legendDocking == LegendDocking.Top) ? legendHeight + legendIndent : 0;
			}
		}

		internal PointF AxesCrossPoint
		{
			get
			{
				return this.m_axesCrossPoint;
			}
		}

		internal void Draw(Graphics3D g)
		{
			// A collapsed rectangle, for example when docked bands exceed the area, draws nothing
			// at all.
			if ((this.m_workRect.Width <= 0) || (this.m_workRect.Height <= 0))
			{
				return;
			}
			foreach (Series serie in m_drawingArea.Chart.Series)
			{
				// Fills yValuesEmpty, which the point markers read. It can throw
				// AllChartPointsIsEmptyException, and that exception leaves Draw.
				GetChartPointsEmptyValue(serie);
				serie.ResetBoundedRectangle();
			}

			if (m_workArea3D.Style3D.Enabled)
			{
				m_workArea3D.Draw(g);
			}
			else
			{
				this.DrawWorkArea2D(g);
			}
		}

		private void DrawWorkArea2D(Graphics3D g)
		{
			// Border is painted last so that it lies over the filling and the shadow.
			this.Shadow.Draw(g, this.m_workRect);
			this.Filling.Draw(g, this.m_workRect);
			this.Borders.Draw(g, this.m_workRect);

			// With no series, only the frame is drawn: no grids, series or axes.
			if (m_drawingArea.Chart.Series.Count == 0)
				return;

			// Value bounds and the crossing point are recomputed on each draw, but axis pixel
			// start and end values stay as the last RecalculatePositions set them.
			SetAxesBounds();
			SetAxesCrossingPoint();
			// Grids go under the series and axes go over them.
			m_axisX.DrawAxisGrids(g);
			m_axisY.DrawAxisGrids(g);
			this.DrawChartType(g);
			m_axisX.Draw(g);
			m_axisY.Draw(g);
		}

		private void DrawChartType(Graphics3D g)
		{
			// Clips to the axis pixel spans. The Y start is the upper pixel edge, so EndValue -
			// StartValue is the positive height.
			g.SetClip(new RectangleF(new PointF(m_axisX.StartValue, m_axisY.StartValue),
										 new SizeF(m_axisX.EndValue - m_axisX.StartValue,
												   m_axisY.EndValue - m_axisY.StartValue)));
			DrawSeries(g);
			DrawChartPoints(g);
			g.ResetClip();
		}

		private void DrawSeries(Graphics3D g)
		{
			// Each chart type gets the highest ZOrder among its series, or 0 if it has none.
			Hashtable chartTypeZOrder = new Hashtable();

			foreach (ChartType type in this.DrawArea.Chart.Series.SortedByTypeSeries.Keys)
			{
				foreach (Series serie in (ArrayList)this.DrawArea.Chart.Series.SortedByTypeSeries[type])
				{
					if (chartTypeZOrder[type] == null)
					{
						chartTypeZOrder.Add(type, serie.ZOrder);
					}
					else
					{
						if (serie.ZOrder > (int)chartTypeZOrder[type])
						{
							chartTypeZOrder[type] = serie.ZOrder;
						}
					}
				}
				if (chartTypeZOrder[type] == null)
				{
					chartTypeZOrder.Add(type, 0);
				}
			}
			ArrayList z = new ArrayList();
			foreach (ChartType type in this.DrawArea.Chart.Series.SortedByTypeSeries.Keys)
			{
				z.Add(new ComparableZOrder(type, (int)chartTypeZOrder[type]));
			}
			// The order comes from ComparableZOrder's comparison. Types rendered later paint over
			// earlier ones.
			z.Sort();
			foreach (ComparableZOrder comp in z)
			{
				ArrayList col = (ArrayList)this.DrawArea.Chart.Series.SortedByTypeSeries[comp.chartType];
				if (col.Count > 0)
				{
					this.RenderChartType(g, col, comp.chartType);
				}
			}
		}

		private void DrawChartPoints(Graphics3D g)
		{
			// Markers are drawn for every series in every type group after all series bodies, so
			// they sit on top.
			foreach (DictionaryEntry de in this.DrawArea.Chart.Series.SortedByTypeSeries)
			{
				ArrayList seriesCollection = (ArrayList)de.Value;
				for (int i = 0; i < seriesCollection.Count; i++)
				{
					Series serie = (Series)seriesCollection[i];
					DrawSeriesChartPoints(g, serie);
				}
			}
		}

		/// <summary>
		/// For spline types, walks backwards and keeps the first point found per X, so the last
		/// duplicate wins and the result comes out reversed. For example, X values 1,2,2,3 yield
		/// points at 3, the second 2, and 1.
		/// </summary>
		private static ChartPoint[] GetPoints(ChartPointsCollection points, Series series)
		{
			ArrayList validPoints = new ArrayList();
			if (series.ChartType == ChartType.Spline || series.ChartType == ChartType.SplineArea)
			{
				for (int i = points.Count - 1; i >= 0; i--)
				{
					if (!HasSameXValue(points[i], validPoints))
					{
						validPoints.Add(points[i]);
					}
				}
			}
			else
			{
				foreach (ChartPoint chartPoint in points)
				{
					validPoints.Add(chartPoint);
				}
			}
			return (ChartPoint[])validPoints.ToArray(typeof(ChartPoint));
		}

		/// <summary>
		/// Linear scan over the kept points, so filtering a spline is quadratic in its point count.
		/// </summary>
		private static bool HasSameXValue(ChartPoint point, ArrayList points)
		{
			foreach (ChartPoint p in points)
			{
				if (p.xValue == point.xValue)
				{
					return true;
				}
			}
			return false;
		}

		private static void DrawSeriesChartPoints(Graphics3D g, Series series)
		{
			foreach (ChartPoint chartPoint in GetPoints(series.ChartPoints, series))
			{
				PointF screenPoint = PointF.Empty;
				// Bar charts swap the axes: the filled Y value goes horizontal and X goes
				// vertical. SplineArea uses the raw Y value instead of the filled one.
				float serieValueX = (series.ChartType == ChartType.Bar) ? chartPoint.yValuesEmpty[0] : chartPoint.XValue;
				float serieValueY = (series.ChartType == ChartType.Bar) ? chartPoint.XValue : chartPoint.yValuesEmpty[0];
				if (series.ChartType == ChartType.SplineArea)
				{
					serieValueY = chartPoint.yValues[0];
				}
				screenPoint.X = BaseRenderer.GetAbsoluteXCoordinate(serieValueX, series);
				screenPoint.Y = BaseRenderer.GetAbsoluteYCoordinate(serieValueY, series);
				chartPoint.Draw(g, screenPoint.X, screenPoint.Y);
			}
		}

		private void RenderChartType(Graphics3D g, ArrayList seriesCollection, ChartType type)
		{
			if (m_amortizedChartTypes.Contains(type))
			{
				this.RenderAmortizedChartTypes(g, seriesCollection, type);
			}
			else
			{
				this.RenderNotAmortizedChartTypes(g, seriesCollection, type);
			}
		}

		private void RenderNotAmortizedChartTypes(Graphics3D g, ArrayList seriesCollection, ChartType type)
		{
			for (int i = 0; i < seriesCollection.Count; i++)
			{
				Series serie = (Series)seriesCollection[i];
				// Hidden series and series without points are skipped. Types not listed in the
				// switch draw nothing here.
				if (!serie.IsVisible)
					continue;
				if (serie.ChartPoints.Count == 0)
					continue;
				switch (type)
				{
					case ChartType.Point:
						DotRenderer.Render(serie, g);
						break;
					case ChartType.Line:
						LineRenderer.Render(serie, g);
						break;
					case ChartType.Area:
						AreaRenderer.Render(serie, g);
						break;
					case ChartType.Spline:
						SplineRenderer.Render(serie, g);
						break;
					case ChartType.SplineArea:
						SplineAreaRenderer.Render(serie, g);
						break;
					case ChartType.StepLine:
						StepLineRenderer.Render(serie, g);
						break;
				}
			}
		}

		private void RenderAmortizedChartTypes(Graphics3D g, ArrayList seriesCollection, ChartType type)
		{
			// Only Column and Bar are handled. Other types do nothing.
			switch (type)
			{
				case ChartType.Column:
					ColumnRenderer.Render(seriesCollection, g);
					break;
				case ChartType.Bar:
					BarRenderer.Render(seriesCollection, g);
					break;
			}
		}

		#region Object's Positioning

		/// <summary>
		/// The position must be set first, because axis start and end values are read from
		/// m_workRect.
		/// </summary>
		internal void RecalculatePositions()
		{
			this.SetPosition();
			this.SetAxisCoordinates();
		}

		internal void SetAxisCoordinates()
		{
			SetAxesBounds();
			SetAxesStartEnd();
			SetAxesCrossingPoint();
		}

		private void SetAxesStartEnd()
		{
			// Indents shrink the axis span inside the rectangle.
			m_axisX.StartValue = this.m_workRect.Left + this.Indents.Left;
			m_axisX.EndValue = this.m_workRect.Right - this.Indents.Right;
			if (m_axisX.ArrowType != ArrowType.None && m_axisX.Visible)
			{
				// A visible arrow reserves 23 times the border width at the far end, for example
				// 23 px at width 1. For X that end is the right.
				m_axisX.EndValue -= 23 * this.AxisX.Borders.Width;
			}
			
			m_axisY.StartValue = this.m_workRect.Top + this.Indents.Top;
			m_axisY.EndValue = this.m_workRect.Bottom - this.Indents.Bottom;
			if (m_axisY.ArrowType != ArrowType.None && m_axisY.Visible)
			{
				// For Y the arrow end is the top, so the start moves down.
				m_axisY.StartValue += 23 * this.AxisY.Borders.Width;
			}
			// Labels are fitted only after both spans are final.
			m_axisX.InscribeLabels();
			m_axisY.InscribeLabels();
		}

		internal void SetAxesBounds()
		{
			// Combined value extent of all series, used wherever the axis is automatic or a limit
			// is NaN.
			RelativeRectangle rect = m_drawingArea.Chart.Series.BoundedRect;

			if(m_axisX.AutoMinMax)
			{
				m_axisX.AutoMin = rect.Left;
				m_axisX.AutoMax = rect.Right;
			}
			else 
			{
				if(float.IsNaN(m_axisX.MinValue))
					m_axisX.AutoMin = rect.Left;
				else
					m_axisX.AutoMin = m_axisX.MinValue;

				if(float.IsNaN(m_axisX.MaxValue))
					m_axisX.AutoMax = rect.Right;
				else
					m_axisX.AutoMax = m_axisX.MaxValue;
			}

			// Pads by one major step when margin is on with automatic limits, or when the range
			// has collapsed. For example, all X equal to 5 with a step of 1 gives 4..6. The fields
			// are written directly here.
			if((m_axisX.Margin && m_axisX.AutoMinMax) || m_axisX.AutoMin == m_axisX.AutoMax)
			{
				float step = m_axisX.MajorTick.AutoStep;
				m_axisX.m_autoMin = m_axisX.m_autoMin - step;
				m_axisX.m_autoMax = m_axisX.m_autoMax + step;
			}

			if(m_axisY.AutoMinMax)
			{				
				// Y takes its minimum from Bottom and its maximum from Top of the bounded
				// rectangle.
				m_axisY.AutoMin = rect.Bottom;
				m_axisY.AutoMax = rect.Top;
			}
			else
			{
				if(float.IsNaN(m_axisY.MinValue))
					m_axisY.AutoMin = rect.Bottom;
				else
					m_axisY.AutoMin = m_axisY.MinValue;
			
				if(float.IsNaN(m_axisY.MaxValue))
					m_axisY.AutoMax = rect.Top;
				else
					m_axisY.AutoMax = m_axisY.MaxValue;
			}

			if((m_axisY.Margin && m_axisY.AutoMinMax) || m_axisY.AutoMin == m_axisY.AutoMax)
			{
				float step = m_axisY.MajorTick.AutoStep;
				m_axisY.m_autoMin -= step;
				m_axisY.m_autoMax += step;
			}

			// Rounding runs after padding, so it sees the padded range.
			m_axisX.SetAxisRounds();
			m_axisY.SetAxisRounds();
		}

		/// <summary>
		/// Sets the value-space point where the axes cross: X is where AxisY stands, Y where AxisX stands.
		/// </summary>
		private void SetAxesCrossingPoint()
		{
			m_axesCrossPoint = new PointF(GetCrossingValue(m_axisX), GetCrossingValue(m_axisY));
		}

		/// <summary>
		/// Gets 0 when 0 lies within the axis range, else the start of the axis (AutoMin).
		/// </summary>
		private static float GetCrossingValue(Axis axis)
		{
			// For example, a range of -5..10 crosses at 0, and 3..10 crosses at 3.
			return (axis.AutoMin <= 0 && axis.AutoMax >= 0) ? 0 : axis.AutoMin;
		}

		#endregion Object's Positioning
        
		internal RectangleF WorkRect
		{
			get
			{
				return this.m_workRect;
			}
		}

		internal Chart.ZALNETORChart Chart
		{
			[DebuggerStepThrough]
			get
			{
				return this.m_drawingArea.Chart;
			}
		}

		internal WorkArea3D WorkArea3DInner
		{
			[DebuggerStepThrough]
			get
			{
				return this.m_workArea3D;
			}
		}

		internal DrawArea DrawArea
		{
			[DebuggerStepThrough]
			get
			{
				return this.m_drawingArea;
			}
		}

		#region Color manager interface

		/// <summary>
		/// Applies the work-area colors of a palette to the filling, border and shadow styles.
		/// </summary>
		internal void LoadColorPalette(ColorPaletteInfo info)
		{
			m_fillingStyle.PaletteColors = info.WorkAreaColors.FillingColors;
			m_bordersStyle.PaletteColor = info.WorkAreaColors.BorderColor;
			m_shadowStyle.PaletteColor = info.WorkAreaColors.ShadowColor;
		}
		#endregion

		/// <summary>
		/// Recurses forward to the first non-empty point, gives every leading empty point its
		/// value, and stores that index in CurPosLeft. For example, [empty, empty, 7] fills 7, 7, 7
		/// and sets the index to 2. It throws if the end is reached with no value.
		/// </summary>
		private static float FillFirstPartOfChartPointsCollection(ChartPointsCollection InCol, int StartPosLeft, ref int CurPosLeft)
		{
			if (!InCol[StartPosLeft].Empty)
			{
				CurPosLeft = StartPosLeft;
				return InCol[StartPosLeft].yValuesEmpty[0] = InCol[StartPosLeft].yValues[0];
			}
			if (StartPosLeft + 1 >= InCol.Count)
				throw new AllChartPointsIsEmptyException("Serie can not consist of empty points only");
			return InCol[StartPosLeft].yValuesEmpty[0] = FillFirstPartOfChartPointsCollection(InCol, StartPosLeft + 1, ref CurPosLeft);
		}

		/// <summary>
		/// Mirror of the first part, running backwards. It is only called after the first part
		/// succeeded, so a non-empty point exists and the recursion stops before index -1.
		/// </summary>
		private static float FillLastPartOfChartPointsCollection(ChartPointsCollection InCol, int StartPosRight, ref int CurPosRight)
		{
			if (!InCol[StartPosRight].Empty)
			{
				CurPosRight = StartPosRight;
				return InCol[StartPosRight].yValuesEmpty[0] = InCol[StartPosRight].yValues[0];
			}
			return InCol[StartPosRight].yValuesEmpty[0] = FillLastPartOfChartPointsCollection(InCol, StartPosRight - 1, ref CurPosRight);
		}

		/// <summary>
		/// Each empty interior point is interpolated on the line from the previous point's filled
		/// value to the next non-empty point. For example, X 0,1,2 with Y 4, empty, 8 gives 4 +
		/// (1-0)*(8-4)/(2-0) = 6.
		/// </summary>
		private static void FillMiddlePartOfChartPointsCollection(ChartPointsCollection InCol, int StartPos, int EndPos)
		{
			if (InCol.Count <= 2)
				return;

			for (int i = StartPos + 1; i <= (EndPos - 1); i++)
			{
				if (!InCol[i].Empty)
					InCol[i].yValuesEmpty[0] = InCol[i].yValues[0];
				else
				{
					int k = i;
					while (InCol[k].Empty) k++;

					// Within a run of empties, i-1 was just filled, so the whole run lies on one
					// straight line.
					float StartX = InCol[i - 1].XValue, StartY = InCol[i - 1].yValuesEmpty[0];
					float EndX = InCol[k].XValue, EndY = InCol[k].yValues[0];
					float CurPointX = InCol[i].XValue;

					InCol[i].yValuesEmpty[0] = StartY + ((CurPointX - StartX) * (EndY - StartY) / (EndX - StartX));
				}
			}
		}

		internal static void GetChartPointsEmptyValue(Series serie)
		{
			if (serie.ChartPoints.Count == 0)
				return;
			// Zero mode maps empty points to 0. Points whose arrays are null are skipped, but they
			// still count as non-empty for the exception check.
			if (serie.EmptyPointType == EmptyChartPointType.Zero)
			{
				bool allEmpty = true;
				foreach (ChartPoint point in serie.ChartPoints)
				{
					if (point.yValues == null || point.yValuesEmpty == null)
					{
						allEmpty = false;
						continue;
					}
					if (point.Empty)
						point.yValuesEmpty[0] = 0;
					else
					{
						point.yValuesEmpty[0] = point.yValues[0];
						allEmpty = false;
					}
				}
				if (allEmpty) throw new AllChartPointsIsEmptyException("Serie can not consist of empty points only");
			}
			else
			{
				// Otherwise, the edges are filled first to find the bounding non-empty indices,
				// and then the interior is interpolated between them.
				int StartPosLeft = 0, EndPosRight = 0;
				FillFirstPartOfChartPointsCollection(serie.ChartPoints, 0, ref StartPosLeft);
				FillLastPartOfChartPointsCollection(serie.ChartPoints, serie.ChartPoints.Count - 1, ref EndPosRight);
				FillMiddlePartOfChartPointsCollection(serie.ChartPoints, StartPosLeft, EndPosRight);
			}
		}
	}
}
