using System;

namespace ZALNETOR.Chart{
	/// <summary>
	/// Property Attribute, that determins should this property be Serialized.
	/// </summary>
	[AttributeUsage(System.AttributeTargets.All & ~System.AttributeTargets.GenericParameter)]
	public sealed class SerializableItemVisibilityAttribute : System.Attribute {		
        /// <summary>
        /// If this parameter is true that this item should be serialized,
        /// else that item should not be stored with other properties.
        /// </summary>
        private bool m_visible;
        /// <summary>
        /// If this parameter is true that this item should be serialized,
        /// else that item should not be stored with other properties.
        /// </summary>
        public bool Visible {
            get {
                return m_visible;
            }
            set {
                // An equal value leaves the field as it is, and nothing else happens on
                // assignment.
                if ( m_visible != value ) {
                    m_visible = value;
                }
            }
        }
       /// <summary>
       /// This constructor is used to create attribute for every serializable item.
       /// </summary>
       /// <param name="visible">If this parameter is true that this item should be serialized,
       /// else that item should not be stored with other properties.</param>
		public SerializableItemVisibilityAttribute(bool visible) {
            // There is no parameterless constructor, so every use of the attribute must pass this
            // flag; Visible can still be changed later through the setter.
            m_visible = visible;			
		}		
	}
}
