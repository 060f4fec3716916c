/*
 * A plain component base that stays hidden from the design surface and the toolbox.
 */
using System.ComponentModel;

namespace ZALNETOR.Chart
{
	[DesignTimeVisible(false), ToolboxItem(false)]
	public class ParentComponent : System.ComponentModel.Component
	{
		public ParentComponent()
		{
		}
	}
}
