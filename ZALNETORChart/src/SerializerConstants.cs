namespace ZALNETOR.Chart
{
	/// <summary>
	/// This class represents public constants for data serialization with xml format.
	/// </summary>
	internal sealed class SerializerConstants
	{		
		/// <summary>
		/// These are the XML element and attribute names. Renaming one changes the format that
		/// stored files must match.
		/// </summary>
		internal static string RootElement	= "ZALNETORChart";

		internal static string ListElement	= "List";
		
		internal static string ArrayElement = "Item";

		internal static string ArrayLength	= "Length";
		
		internal static string ArrayType	= "Type";

		internal static string ArrayItemValue = "Value";
	}
}
