/*
 * Holds three float components that can be reached as X, Y, Z or by index 0 to 2, and compares
 * vectors for equality only.
 */
using System;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Summary description for Vector.
	/// </summary>
	public class Vector : IComparable
	{
		private float[] m_Vector = new float[3];

		public float X
		{
			get{return m_Vector[0];}
			set
			{
				if( m_Vector[0] != value )
				{
					m_Vector[0] = value;
				}
			}
		}

		public float Y
		{
			get{return m_Vector[1];}
			set
			{
				if( m_Vector[1] != value )
				{
					m_Vector[1] = value;
				}
			}
		}

		public float Z
		{
			get{return m_Vector[2];}
			set
			{
				if( m_Vector[2] != value )
				{
					m_Vector[2] = value;
				}
			}
		}
		
		/// <summary>
		/// Indices outside 0 to 2 throw IndexOutOfRangeException from the backing array.
		/// </summary>
		public float this[int index]
		{
			get
			{
				return m_Vector[index];
			}
			set
			{
				if( m_Vector[index] != value )
				{
					m_Vector[index] = value;
				}
			}
		}

		public Vector()
		{
			
		}
		public Vector(float x, float y, float z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		/// <summary>
		/// Only the first three elements are read; a shorter array throws.
		/// </summary>
		public Vector(float[] vec)
		{
			X = vec[0];
			Y = vec[1];
			Z = vec[2];
		}

		/// <summary>
		/// Returns 0 when all three components match and 1 for any difference, never -1. The
		/// argument must be a Vector, or the cast throws.
		/// </summary>
		public int CompareTo(object vec)
		{
			if( ((Vector)vec).X!=X ||
				((Vector)vec).Y!=Y||
				((Vector)vec).Z!=Z )
				return 1;
			return 0;
		}
	}
}
