using System.Collections;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// An item that receives the collections read for it by the chart XML serializer.
	/// </summary>
	public interface IXmlCollectionSerializable
	{
		/// <summary>
		/// Attaches a collection read from XML.
		/// </summary>
		void LoadCollection(ICollection collection);
	}
}
