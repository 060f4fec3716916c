namespace ZALNETOR.Chart
{
	/// <summary>
	/// A collection whose items are written and read back by the chart XML serializer.
	/// </summary>
	public interface IXmlSerializableCollection
	{
		/// <summary>
		/// Called for each item written.
		/// </summary>
		void Save(object item);

		/// <summary>
		/// Called for each item read; adds it to the collection.
		/// </summary>
		void Load(object item);
	}
}
