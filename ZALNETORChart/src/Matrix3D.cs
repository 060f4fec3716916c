/*
 * Holds sixteen floats in a flat array with indexed get and set, plus constructors that copy
 * another matrix or an array.
 */
namespace ZALNETOR.Chart
{
	/// <summary>
	/// A 3D object.
	/// </summary>
    public class Matrix3D
	{
		private float[] m_Matrix = new float[16];
		public float this[int index] 
		{
			get { return m_Matrix[index];}
			set 
			{
				if(m_Matrix[index] == value)
				{
					return;
				}
				else
				{
					m_Matrix[index] = value;
				}
			}
		}

        /// <summary>
        /// Public constructor
        /// </summary>
		public Matrix3D()
		{
		}

		public Matrix3D(Matrix3D matrix)
		{
			for(int i=0;i < 16; i++)
			{
				m_Matrix[i] = matrix.m_Matrix[i];
			}
		}

		/// <summary>
		/// Exactly 16 entries are read, so a shorter array throws IndexOutOfRangeException and any
		/// extra entries are ignored.
		/// </summary>
		public Matrix3D(float[] matrix)
		{
			for(int i=0;i < 16; i++)
			{
				m_Matrix[i] = matrix[i];
			}
		}
	}
}
