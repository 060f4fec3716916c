using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;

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
