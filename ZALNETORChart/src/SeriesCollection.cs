/*
 * Keeps a chart's series in an ordered list plus two lookups: a caption-to-series table and
 * per-chart-type lists that hold only visible series. Adding, removing, renaming, hiding and
 * retyping a series go through methods that keep all three in step, and most of them then make the
 * chart recalculate its layout and redraw. It also unions the bounding rectangles of the visible
 * series for the work area. It carries the palette colors that series use when the chart's palette
 * is not custom.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Enumerates the live collection by index without taking a copy. Reset sets the index to -1,
	/// so the first MoveNext moves to 0. Removing series during enumeration shifts what later steps
	/// see.
	/// </summary>
	public class SeriesEnumerator: IEnumerator
	{
		private int index;
		private SeriesCollection m_seriesCollection;
		public Series Current { get { return m_seriesCollection[index]; } }
		object IEnumerator.Current { get { return m_seriesCollection[index]; } }
		public bool MoveNext() { index++; return (index < m_seriesCollection.Count); }
		public void Reset() { index = -1; }
		public SeriesEnumerator(SeriesCollection seriesCollection) { m_seriesCollection = seriesCollection; Reset(); }
	}
	
	/// <summary>
	/// Summary description for SeriesCollection.
	/// </summary>
	[Editor(typeof(SeriesCollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
	public class SeriesCollection : CollectionBase, IXmlSerializableCollection, IList
	{
		/// <summary>
		/// Keyed by caption. A later series with the same caption replaces the earlier one here,
		/// while both stay in the list.
		/// </summary>
		private Hashtable names2Series = new Hashtable();
		/// <summary>
		/// Maps each ChartType to an ArrayList of the visible series of that type.
		/// </summary>
		private Hashtable sortedByTypeSeries = new Hashtable();
		
		private ZALNETORChart chart;

		protected RelativeRectangle m_boundedRect;

		private SeriesColors m_paletteColors;
		int System.Collections.IList.Add(object value)
		{
			return Add((Series)value);
		}
		void System.Collections.IList.Remove(object value)
		{
			Remove((Series) value);
		}
		internal SeriesColors PaletteColors
		{
			get {return m_paletteColors;}
			set 
			{
				if (m_paletteColors != value)
				{
					m_paletteColors = value;
				}
			}
		}
		internal Hashtable SortedByTypeSeries
		{
			get { return sortedByTypeSeries;}
		}
		internal ZALNETORChart Chart
		{
			get
			{
				return chart;
			}
		}

		internal RelativeRectangle BoundedRect
		{
			get
			{
				return m_boundedRect;
			}
		}

		public SeriesCollection( ZALNETORChart chart)
		{
			this.chart = chart;
		}

		public int Add(Series series)
		{
			// Attaches the series and its border and empty-point styles to this chart before
			// listing it. Returns Count - 1, the index of the appended series.
			series.SeriesCollection = this;
			series.EmptyPointStyle.Chart = this.Chart;
			series.Borders.Chart = this.Chart;
			AddNewSeries(series);
			this.Update();
			chart.Legend.RecalculatePositions();
			return Count - 1;
		}
		
		public void AddRange(Series[] seriesArray)
		{
			foreach (Series series in seriesArray)
			{
				Add(series);
			}
		}

		public bool Contains( Series series)
		{
			return InnerList.Contains(series);
		}
		
		public bool Contains( string name )
		{
			return names2Series.Contains(name);
		}
		public int IndexOf( Series series )
		{
			return InnerList.IndexOf(series);
		}
		public int Count
		{
			get
			{
				return InnerList.Count;
			}
		}
		
		public Series this[ int index ]
		{
			get
			{
				return (Series)InnerList[index];
			}
		}

		public Series this[ string name ]
		{
			get
			{
				// Reading an unknown name creates, adds and returns a new series with that
				// caption. Use Contains(string) to test for a name without adding one.
				return AddSeriesOnDemand(name);
			}
		}

		public void Remove ( Series series)
		{
			// Takes the series out of all three lookups, disposes it together with its points,
			// then rebuilds the union bounds and redraws.
			RemoveInner(series);
			foreach (ChartPoint pnt in series.ChartPoints)
			{
				pnt.Dispose();
			}
			series.Dispose();
			UpdateBoundedRectangle();
			Update();
		}

		public SeriesEnumerator GetEnumerator ()
		{
			return new SeriesEnumerator(this);
		}

		internal void HideSeries(Series series, bool hide)
		{
			// Only the by-type list changes; hidden series stay in the list and the name lookup.
			if (hide)
			{
				RemoveSeriesFromCollection(series.ChartType, series);
			}
			else
			{
				AddSeriesToCollection(series);
			}
		}

		internal void UpdateName( string oldName, string newName )
		{
			// Moves the lookup entry from the old caption to the new one.
			Series ser = (Series)names2Series[oldName];
			names2Series.Remove(oldName);
			names2Series[newName] = ser;
		}

		internal void ResortSeriesSets(Series series, ChartType oldChartType)
		{
			RemoveSeriesFromCollection(oldChartType, series);
			AddSeriesToCollection(series);
		}
		/// <summary>
		/// This function removes series from sorted by type collection
		/// </summary>
		/// <param name="series"></param>
		private void RemoveSeriesFromCollection(ChartType oldChartType, Series series)
		{
			ArrayList al = (ArrayList)SortedByTypeSeries[oldChartType];
			if (al != null)
			{
				al.Remove(series);
				SortedByTypeSeries[oldChartType] = al;
			}
		}
		internal void UpdateBoundedRectangle()
		{
			// Starts from an empty rectangle and copies the first visible series' bounds. Later
			// series are merged by including their top-left and bottom-right corners. While the
			// running result is still empty at the origin, the next visible series is copied
			// rather than merged. Ends by re-laying out the work area.
			m_boundedRect = RelativeRectangle.Empty;
			for (int i = 0; i<this.Count; i++)
			{
				if (this[i].IsVisible)
				{
					if (m_boundedRect.IsEmpty)
					{
						if (m_boundedRect.Location.IsEmpty)
						{ 
							m_boundedRect = this[i].BoundedRect;
							continue;
						}
					}
					PointF[] pnts = new PointF[2]
						{
							this[i].BoundedRect.Location,
							new PointF (this[i].BoundedRect.Right, this[i].BoundedRect.Bottom)
						};
					m_boundedRect = RelativeRectangle.IncludePoints(m_boundedRect, pnts, null);
				}
			}
			this.chart.WorkArea.RecalculatePositions();
		}

		internal void ClearInner()
		{
			// i is not advanced: each Remove shifts the list down, so index 0 holds the next
			// series until Count reaches 0.
			for (int i=0;i<this.Count;)
			{
				this.Remove(this[i]);
			}
		}
		private void RemoveInner(Series series)
		{
			RemoveSeriesFromCollection(series.ChartType, series);
			InnerList.Remove(series);
			names2Series.Remove(series.Caption);
		}
		private Series AddSeriesOnDemand(Series series)
		{
			if (!names2Series.ContainsKey(series.Caption))
			{
				series = AddNewSeries(series);
			}
			return series;
		}

		private Series AddSeriesOnDemand(string name)
		{
			Series series = null;
			if (names2Series.ContainsKey(name))
			{
				series = (Series)names2Series[name];
			}
			else
			{
				series = AddNewSeries(name);
			}
			return series;
		}

		private Series AddNewSeries(string name)
		{
			return AddNewSeries(new Series(this, name));
		}

		private Series AddNewSeries(Series series)
		{
			// Does not call Update or set the styles' Chart. Add does those, while Load and the
			// name indexer use this method directly.
			series.SeriesCollection = this;
			AddSeriesToCollection(series);
			InnerList.Add(series);
			names2Series[series.Caption] = series;
			chart.Legend.RecalculatePositions();
			return series;
		}
		private void AddSeriesToCollection(Series series)
		{
			// Invisible series are skipped, and the list for a type is created on first use.
			if (!series.IsVisible)
			{
				return;
			}
			ArrayList al = null;
			if (SortedByTypeSeries.ContainsKey(series.ChartType))
			{
				al = (ArrayList)SortedByTypeSeries[series.ChartType];
			}
			else
			{
				al = new ArrayList();
			}
			al.Add(series);
			SortedByTypeSeries[series.ChartType] = al;
		}

		public void Save(object item)
		{
		}

		public void Load(object item)
		{
			// Adds a deserialized series without the chart refresh that Add performs.
			AddNewSeries((Series)item);
		}

		internal void LoadColorPalette(ColorPaletteInfo info)
		{
			m_paletteColors = info.SeriesColors;
		}

		private void Update()
		{
			this.Chart.RecalculatePositions();
			this.Chart.InvalidateInner();
		}
	}
}
