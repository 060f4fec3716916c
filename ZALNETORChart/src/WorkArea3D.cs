using System;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// The 3D view of a WorkArea. 3D is disabled in this free version.
	/// </summary>
	internal class WorkArea3D
	{
		private WorkArea m_workArea;

		internal WorkArea3D(WorkArea workArea)
		{
			m_workArea = workArea;
		}

		/// <summary>
		/// The 3D settings of the owning WorkArea.
		/// </summary>
		internal WorkAreaStyle3D Style3D
		{
			get { return m_workArea.Style3D; }
		}

		/// <summary>
		/// Every call throws NotSupportedException, so nothing reaches a Graphics3D through this
		/// class.
		/// </summary>
		internal void Draw(Graphics3D g)
		{
			throw new NotSupportedException("Free version - 3D Disabled");
		}
	}
}
