/*
 * Holds a work area's 3D view settings and asks the chart to redraw when some of them change. The
 * setters of Enabled, PointGapWidth, PointWidth, RotateXYZ and ScaleXYZ call Update, which
 * invalidates the chart owning the work area's DrawArea. The other setters only store the value.
 * The work area given to the constructor must be non-null, since Update and Enabled dereference
 * it.
 */
using System.ComponentModel;
using System.Drawing;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for WorkAreaStyle3D.
	/// </summary>
	[TypeConverter(typeof(WorkAreaStyle3DConverter))]
	public class WorkAreaStyle3D
	{
		private WorkArea m_workArea;
		private int  m_pointGapWidth  = 30;
		private int m_pointWidth = 5;

		
		private bool m_enabled = false;

		private bool m_PerspectiveEnabled = true;

		private float[] m_RotatePoint = new float[3];

		private float[] m_RotateXYZ = new float[3];

		/// <summary>
		/// Scale defaults to 1 on each axis, while rotation, translation and the rotate point start
		/// at zeros.
		/// </summary>
		private float[] m_ScaleXYZ = new float[]{1f, 1f, 1f};

		private float[] m_TranslateXYZ = new float[3];

		public bool Enabled
		{
			get{return false;}
			// Enabling turns the chart's mouse scrolling and zooming off, and disabling turns them
			// back on.
			set
			{
				if( m_enabled != value )
				{
					this.m_workArea.Chart.MouseScrolling = !value;
					this.m_workArea.Chart.MouseZooming = !value;
					m_enabled = value;
					this.Update();
				}
			}
		}


		private ZALNETOR.Chart.SmoothMode m_SmoothMode = ZALNETOR.Chart.SmoothMode.None;
		
		public SmoothMode SmoothMode
		{
			get{return m_SmoothMode;}
			set
			{
				if( m_SmoothMode!=value )
				{
					this.m_SmoothMode = value;
				}
			}
		}

		public int PointGapWidth
		{
			get{return m_pointGapWidth;}
			set
			{
				if( m_pointGapWidth != value )
				{
					m_pointGapWidth = value;
					this.Update();
				}
			}
		}

		public int PointWidth
		{
			get{return m_pointWidth;}
			set
			{
				if( m_pointWidth != value )
				{
					m_pointWidth = value;
					this.Update();
				}
			}
		}
		
		public bool Perspective
		{
			get
			{
				return m_PerspectiveEnabled;
			}
			set
			{
				if( m_PerspectiveEnabled != value )
				{
					this.m_PerspectiveEnabled = value;
				}
			}
		}
		
		public float[] RotatePoint
		{
			get
			{
				return this.m_RotatePoint;
			}
			set
			{
				if( m_RotatePoint != value )
				{
					this.m_RotatePoint = value;
				}				
			}
		}
		
		/// <summary>
		/// The array setters compare references, so editing elements of the returned array triggers
		/// no redraw; assigning a new array does.
		/// </summary>
		public float[] RotateXYZ
		{
			get
			{
				return this.m_RotateXYZ;
			}
			set
			{
				if( m_RotateXYZ !=value )
				{
					this.m_RotateXYZ = value;
					this.Update();
				}
			}
		}

		public float[] ScaleXYZ
		{
			get
			{
				return this.m_ScaleXYZ;
			}
			set
			{
				if( m_ScaleXYZ != value )
				{
					this.m_ScaleXYZ = value;
					this.Update();
				}
			}
		}

		public float[] TranslateXYZ
		{
			get
			{
				return this.m_TranslateXYZ;
			}
			set
			{
				if( m_TranslateXYZ != value )
				{
					this.m_TranslateXYZ = value;
				}
			}
		}

		private Color m_BoxColor = Color.White;

		public Color BoxColor
		{
			get{return m_BoxColor;}
			set
			{
				if( value!=m_BoxColor )
				{
					this.m_BoxColor = value;
				}
			}
		}

		internal WorkAreaStyle3D(WorkArea workArea)
		{
            m_workArea = workArea;
		}

		private void Update()
		{
			this.m_workArea.DrawArea.Chart.InvalidateInner();
		}
		
	}
}
