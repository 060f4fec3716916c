/*
 * Designer CodeDom serializer that hands both serialization and deserialization to whatever
 * serializer the design-time manager provides for ZALNETORChart's base type. The chart is
 * therefore written to and read from code the same way as that base class.
 */
using System.ComponentModel.Design.Serialization;

namespace ZALNETOR.Chart
{
	internal class ChartSerializer : CodeDomSerializer
	{
		/// <summary>
		/// Serialization method
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public override object Serialize(IDesignerSerializationManager manager, object value)
		{
			// Asks for the base type's serializer rather than ZALNETORChart's, so the base class's
			// CodeDom behaviour handles the value.
			CodeDomSerializer baseSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(ZALNETORChart).BaseType, typeof(CodeDomSerializer));
			return baseSerializer.Serialize(manager, value);
		}

		/// <summary>
		/// Deserialization method
		/// </summary>
		/// <param name="manager"></param>
		/// <param name="codeObject"></param>
		/// <returns></returns>
		public override object Deserialize(IDesignerSerializationManager manager, object codeObject) 
		{
			// Uses the same base-type lookup as Serialize, so reading mirrors writing.
			CodeDomSerializer baseClassSerializer = (CodeDomSerializer)manager.GetSerializer(typeof(ZALNETORChart).BaseType, typeof(CodeDomSerializer));
			return baseClassSerializer.Deserialize(manager, codeObject);
		}
	}
}
