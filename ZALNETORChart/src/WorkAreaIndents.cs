/*
 * Editable indent sets for a chart's drawing area: work-area margins, a dock indent added for
 * titles, and a between-element indent added for legends. Each setter stores its value and then,
 * through the DrawArea, asks the owning chart to recalculate positions and invalidate, so a change
 * shows at once. EmptyConverter makes each set appear in property grids as an expandable node with
 * no text.
 */
using System.ComponentModel;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Work area indents
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class WorkAreaIndents 
	{
		/// <summary>
		/// Starting value of every indent, and also the DefaultValue the designer compares against
		/// to decide whether a property needs serializing.
		/// </summary>
		internal const int DEF_INDENT = 5;
		/// <summary>
		/// Back-reference used only to reach the chart; it must be non-null because Update
		/// dereferences it.
		/// </summary>
		DrawArea m_drawingArea;

		int m_left = DEF_INDENT;
		int m_right = DEF_INDENT;
		int m_top = DEF_INDENT;
		int m_bottom = DEF_INDENT;

		[
		DefaultValue(DEF_INDENT),
		Description("Left indent")
		]
		public int Left 
		{
			get { return m_left; }
			set 
			{
				m_left = value;
				RecalculateAndUpdate();
			}
		}

		[
		Description("Right indent"),
		DefaultValue(DEF_INDENT)
		]
		public int Right 
		{
			get { return m_right; }
			set 
			{
				m_right = value;
				RecalculateAndUpdate();
			}
		}

		[
		Description("Top indent"), 
		DefaultValue(DEF_INDENT)
		]
		public int Top 
		{
			get { return m_top; }
			set 
			{
				m_top = value;
				RecalculateAndUpdate();
			}
		}

		[
		Description("Bottom indent"),
		DefaultValue(DEF_INDENT)
		]
		public int Bottom 
		{
			get { return m_bottom; }
			set 
			{
				m_bottom = value;
				RecalculateAndUpdate();
			}
		}
		
		internal WorkAreaIndents(DrawArea drawingArea) 
		{
			m_drawingArea = drawingArea;
		}

		internal void Update() 
		{
			m_drawingArea.Chart.InvalidateInner();
		}
		
		/// <summary>
		/// Layout is recalculated before invalidating, so the repaint uses the new positions.
		/// </summary>
		internal void RecalculateAndUpdate() 
		{
			m_drawingArea.Chart.RecalculatePositions();
			Update();
		}
	}

	/// <summary>
	/// Title indents
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class TitleIndents : WorkAreaIndents
	{
		int m_dock = DEF_INDENT;

		[ DefaultValue(DEF_INDENT), Description("Dock indent") ]
		public int DockIndent
		{
			get { return m_dock; }
			set 
			{ 
				m_dock = value;
				RecalculateAndUpdate();
			}
		}

		internal TitleIndents(DrawArea drawingArea)
			: base(drawingArea) {  }
	}

	/// <summary>
	/// Legend indents
	/// </summary>
	[TypeConverter(typeof(EmptyConverter))]
	public class LegendIndents : TitleIndents
	{
		int m_elements = DEF_INDENT;

		[ DefaultValue(DEF_INDENT), Description("Indent between legend elements") ]
		public int ElementsIndent
		{
			get { return m_elements; }
			set
			{
				m_elements = value;
				RecalculateAndUpdate();
			}
		}

		internal LegendIndents(DrawArea drawingArea)
			: base(drawingArea) {  }
	}
}
