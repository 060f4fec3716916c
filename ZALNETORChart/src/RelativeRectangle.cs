/*
 * Wraps a RectangleF as a chart bounding box in value coordinates, where Y is the top edge and
 * Bottom lies Height below it, so the Y axis grows upward. Static helpers grow the box to take in
 * new points one at a time, or rebuild it from every current point of a series when a point
 * changes or is removed. In that rebuild, series drawn as bars have their X and Y roles swapped.
 * Each helper takes the box by value and returns the new one, so callers must store the result, as
 * RecalculateBounds does with each series' BoundedRect.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Diagnostics;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Represents standard structure that uses another coordinate system of X,Y values;
	/// </summary>
	public struct RelativeRectangle
	{
		/// <summary>
		/// The wrapped rectangle; the instance properties read or write it directly, and the static
		/// helpers return it after changing their local copy.
		/// </summary>
		private RectangleF m_rect;

		public RelativeRectangle(RectangleF rect)
		{
			m_rect = rect;
		}

		public float X
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.X;
			}
			set
			{
				m_rect.X = value;
			}
		}

		public float Left
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Left;
			}
		}

		public float Y
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Y;
			}
			set
			{
				m_rect.Y = value;
			}
		}

		public float Top
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Top;
			}
		}

		public float Right
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Right;
			}
		}

		/// <summary>
		/// Unlike RectangleF.Bottom, the lower edge is Height below Top because Y grows upward
		/// here; for Y 10 and Height 4 it is 6.
		/// </summary>
		public float Bottom
		{
			[DebuggerStepThrough]
			get
			{
				return (this.m_rect.Top - this.m_rect.Height);
			}
		}

		public float Width
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Width;
			}
			set
			{
				m_rect.Width = value;
			}
		}

		public float Height
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Height;
			}
			set
			{
				m_rect.Height = value;
			}
		}

		public bool IsEmpty
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.IsEmpty;
			}
		}


		public PointF Location
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Location;
			}
			set
			{
				m_rect.Location = value;
			}
		}

		public SizeF Size
		{
			[DebuggerStepThrough]
			get
			{
				return m_rect.Size;
			}
			set
			{
				m_rect.Size = value;
			}
		}

		public static RelativeRectangle Empty
		{
			[DebuggerStepThrough]
			get
			{
				return new RelativeRectangle(RectangleF.Empty);
			}
		}

		/// <summary>
		/// Lets helpers that build a RectangleF return or assign it where a RelativeRectangle is
		/// expected.
		/// </summary>
		[DebuggerStepThrough]
		public static implicit operator RelativeRectangle(RectangleF rect)
		{
			return new RelativeRectangle(rect);
		}


		public bool Contains(PointF point)
		{
			return m_rect.Contains(point);
		}

		public void Inflate(SizeF size)
		{
			m_rect.Inflate(size);
		}

		public void Inflate(float xIndent, float yIndent)
		{
			Inflate(new SizeF(xIndent, yIndent));
		}
		
		public void Offset(PointF point)
		{
			m_rect.Offset(point);
		}

		public void Offset(float xOffset, float yOffset)
		{
			Offset(new PointF(xOffset, yOffset));
		}

		/// <summary>
		/// Grows rect so it takes in the point. When the box is empty and the series has no points
		/// yet, the point becomes a zero-size box, so the first point does not stretch the box out
		/// to the origin. A null series skips that check.
		/// </summary>
		public static RelativeRectangle IncludePoint(RelativeRectangle rect, PointF pointToInclude, Series series)
		{
			if(series != null)
				if(rect.IsEmpty && series.ChartPoints.Count == 0)
					return new RectangleF(pointToInclude, new SizeF(0F, 0F));
			RectangleF result = IncludePointX(rect, pointToInclude.X);
			result = IncludePointY(result, pointToInclude.Y);
			return IncludePointY(result, pointToInclude.Y);
		}

		public static RelativeRectangle IncludePoint(RelativeRectangle rect, float pointX, float pointY, Series series)
		{
			return IncludePoint(rect, new PointF(pointX, pointY), series);
		}

		/// <summary>
		/// Folds each point into the box in turn through IncludePoint; an empty array returns rect
		/// unchanged.
		/// </summary>
		public static RelativeRectangle IncludePoints(RelativeRectangle rect, PointF[] points, Series series)
		{
			RelativeRectangle result = rect;
			for(int i = 0; i < points.Length; i++)
			{
				result = IncludePoint(result, points[i], series);
			}
			return result;
		}

		/// <summary>
		/// Widens only the side the value lies beyond: for X 2 and Width 3 (Right 5), x 1 gives X 1
		/// and Width 4, x 7 gives Width 5, and x 3 changes nothing. rect is a copy, so the caller's
		/// box is untouched until it stores the result.
		/// </summary>
		internal static RectangleF IncludePointX(RelativeRectangle rect, float xToInclude)
		{
			if(xToInclude < rect.X)
			{
				rect.Width = rect.Right - xToInclude;
				rect.X = xToInclude;
			}
			else 
				if(xToInclude > rect.Right)
				rect.Width = xToInclude - rect.X;
			return rect.m_rect;
		}

		/// <summary>
		/// Y is the top edge here: for Y 10 and Height 4 (Bottom 6), y 12 gives Height 6 and Y 12,
		/// keeping Bottom at 6; y 3 gives Height 4 + 6 - 3 = 7, moving Bottom to 3.
		/// </summary>
		internal static RectangleF IncludePointY(RelativeRectangle rect, float yToInclude)
		{
			if(yToInclude > rect.Y)
			{
				rect.Height = rect.Height + yToInclude - rect.Y;
				rect.Y = yToInclude;
			}
			else 
				if(yToInclude < rect.Bottom)
				rect.Height = rect.Height + (rect.Y - rect.Height) - yToInclude;
			return rect.m_rect;
		}

		/// <summary>
		/// Rebuilds the box from the series' current points because the changed point may have been
		/// the one on an edge. Unlike IncludePoint, this needs a non-null series.
		/// </summary>
		public static RelativeRectangle ReIncludePoint(RelativeRectangle rect, PointF oldPoint, PointF pointToReInclude, Series series)
		{
			if(rect.IsEmpty && series.ChartPoints.Count == 0)
				return new RectangleF(pointToReInclude, new SizeF(0F, 0F));
			RectangleF result = ReIncludePointX(rect, oldPoint.X, pointToReInclude.X, series);
			return ReIncludePointY(result, oldPoint.Y, pointToReInclude.Y, series);
		}

		/// <summary>
		/// Rescans every point for the horizontal range and keeps the vertical span of rect.
		/// </summary>
		internal static RectangleF ReIncludePointX(RelativeRectangle rect, float oldX, float xToReInclude, Series series)
		{
			float newMinX = float.MaxValue;
			float newMaxX = float.MinValue;
			if(series.ChartType != ChartType.Bar)
			{
				for(int i = 0; i < series.ChartPoints.Count; i++)
				{
					ChartPoint CP = series.ChartPoints[i];
					if(CP.XValue > newMaxX)
						newMaxX = CP.XValue;
					if(CP.XValue < newMinX)
						newMinX = CP.XValue;
				}
			}
			else
			{
			
				// Bar series are drawn sideways, so their horizontal range comes from the first Y
				// value; starting both ends at 0 keeps zero inside the range, so values 3 and 8
				// give 0 to 8.
				newMaxX =   0;
				newMinX =    0;
				for(int i=0; i<series.ChartPoints.Count;i++)
				{
					ChartPoint CP = series.ChartPoints[i];
					if( CP.yValuesEmpty[0] > newMaxX)
						newMaxX =   CP.yValuesEmpty[0];
					if(  CP.yValuesEmpty[0]  < newMinX)
						newMinX =   CP.yValuesEmpty[0];
				}
			}
			return new RectangleF(newMinX, rect.Y, newMaxX-newMinX, rect.Height);
		}

		/// <summary>
		/// Rescans every point for the vertical range, then returns a box whose Y is the top value
		/// and whose Height spans down to the lowest, keeping the horizontal span of rect.
		/// </summary>
		internal static RectangleF ReIncludePointY(RelativeRectangle rect, float oldY, float yToReInclude, Series series)
		{
			float newMinY = float.MaxValue;
			float newMaxY = float.MinValue;
			if(series.ChartType != ChartType.Bar)
			{
				for(int i = 0; i < series.ChartPoints.Count; i++)
				{
					ChartPoint CP = series.ChartPoints[i];
					if(CP.yValuesEmpty[0] > newMaxY)
						newMaxY = CP.yValuesEmpty[0];
					if(CP.yValuesEmpty[0] < newMinY)
						newMinY = CP.yValuesEmpty[0];
				}
				// Column and area fills are drawn from zero, so when all values share a sign the
				// range is stretched to zero: values 2 to 5 give 0 to 5, and values -5 to -2 give
				// -5 to 0. A range already touching or crossing zero has a product of at most 0
				// and is left alone.
				if((series.ChartType == ChartType.Column || series.ChartType == ChartType.Area || series.ChartType == ChartType.SplineArea) && newMaxY * newMinY > 0)   // Puts 0 on the border of rectangle.
				{
					if(newMinY > 0)
						newMinY = 0;
					else
						newMaxY = 0;
				}
			}
			else
			{
				// For bar series the vertical range comes from the X values, matching the swap in
				// ReIncludePointX.
				for(int i = 0; i < series.ChartPoints.Count; i++)
				{
					ChartPoint CP = series.ChartPoints[i];
					if(CP.XValue > newMaxY)
						newMaxY = CP.XValue;
					if(CP.XValue < newMinY)
						newMinY = CP.XValue;
				}
			}			
			return new RectangleF(rect.X, newMaxY, rect.Width, newMaxY - newMinY);
		}

		/// <summary>
		/// An empty series yields RectangleF.Empty; otherwise both axes are rebuilt from the points
		/// in the series, so the excluded point drops out only if it is no longer in the series.
		/// </summary>
		internal static RectangleF ExcludePoint(RelativeRectangle rect, PointF pointToExclude, Series series)
		{			
			if(series.ChartPoints.Count == 0)
				return RectangleF.Empty;
			rect = ExludePointX(rect, pointToExclude.X, series);
			rect = ExludePointY(rect, pointToExclude.Y, series);
			return new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
		}

		internal static RectangleF ExludePointX(RelativeRectangle rect, float xToExlude, Series series)
		{
			return ReIncludePointX(rect, 0, xToExlude, series);
		}

		internal static RectangleF ExludePointY(RelativeRectangle rect, float yToExlude, Series series)
		{
			return ReIncludePointY(rect, 0, yToExlude, series);
		}

		/// <summary>
		/// Builds each series' points from its X value and first Y value and folds them into its
		/// current BoundedRect, which can only grow the box; the result is stored back on the
		/// series.
		/// </summary>
		internal static void RecalculateBounds(SeriesCollection seriesCollection)
		{
			foreach(Series serie in seriesCollection)
			{
				ArrayList points = new ArrayList();
				foreach(ChartPoint CP in serie.ChartPoints)
				{
					points.Add(new PointF(CP.xValue, CP.yValues[0]));
				}
				serie.BoundedRect = IncludePoints(serie.BoundedRect, (PointF[])points.ToArray(typeof(PointF)), serie);
			}
		}

		public override string ToString()
		{
			return m_rect.ToString();
		}


		/// <summary>
		/// Bounds the smoothed curve rather than the raw points, because a spline can overshoot
		/// them. The curve is built from the working points with the series' spline tension, and a
		/// null curve gives an empty box.
		/// </summary>
		internal static RelativeRectangle IncludePoints(Series series)
		{
			RelativeRectangle result = Empty;
			PointF[] workingPoints = SplineRenderer.GetRelativeWorkingPoints(series);
			PointF[] p;
			p = Mesh.Spline2D(workingPoints, Convert.ToInt32(series[ChartTypeProperties.SplineTension]), 0, workingPoints.Length - 1);

			if(p == null)
				return result;
			// Starting the box at the first curve point keeps it from reaching back to the origin
			// of the empty box.
			result.X = p[0].X;
			result.Y = p[0].Y;
			result = IncludePoints(result, p, series);
			if(series.ChartType == ChartType.SplineArea)	// Puts 0 on the border of rectangle, as ReIncludePointY does.
				result = IncludePoint(result, p[0].X, 0, series);
			return result;
		}
	}
}
