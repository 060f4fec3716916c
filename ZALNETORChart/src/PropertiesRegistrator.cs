/*
 * Keeps one shared table of the chart-type properties a series may carry, mapping each name to a
 * limitation object that holds its range, default, holder type and a supported-types value. The
 * private constructor registers five properties through the Register helpers. Each helper stores
 * the limitation in a hashtable and appends the name to an ordered list. Callers first test a name
 * with CheckName, then pass a string value to CheckBoundary, which hands it to that name's
 * limitation; the indexer returns the limitation itself, for example to read its default.
 */
using System;
using System.Collections;

namespace ZALNETOR.Chart
{
    internal class PropertiesRegistrator
    {


        public static PropertiesRegistrator Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// Hashtable lookup gives null for a name that was never registered, so callers run
        /// CheckName before using the result.
        /// </summary>
        internal BasePropertyLimitation this[string property]
        {
            get
            {
                return (BasePropertyLimitation)valuesLimitations[property];
            }
        }

        Hashtable valuesLimitations = new Hashtable();
        /// <summary>
        /// Names in registration order; SupportedProperties copies them out in that same order.
        /// </summary>
        ArrayList m_supportedProperties = new ArrayList();
        /// <summary>
        /// The static initializer runs the private constructor once, so every caller shares this
        /// one table.
        /// </summary>
        static PropertiesRegistrator _Instance = new PropertiesRegistrator();

        private PropertiesRegistrator()
        {
            // The same supported-types value is passed to all five registrations.
            int seriesPropertiesOnly = 288;
            RegisterFloatProperty(ChartTypeProperties.RelativePointWidth, 0, 1, 1, PropertyHolderType.Series, seriesPropertiesOnly);
            // For example, SplineTension accepts 0 to 40 and defaults to 1.
            RegisterFloatProperty(ChartTypeProperties.SplineTension, 0, 40, 1, PropertyHolderType.Series, seriesPropertiesOnly);
            RegisterIntProperty(ChartTypeProperties.MaxPixelPointWidth, 0, int.MaxValue, 0, PropertyHolderType.Series, seriesPropertiesOnly);
            RegisterIntProperty(ChartTypeProperties.MinPixelPointWidth, 0, int.MaxValue, 0, PropertyHolderType.Series, seriesPropertiesOnly);
            RegisterBoolProperty(ChartTypeProperties.SideBySideDrawing, false, PropertyHolderType.Series, seriesPropertiesOnly);
            
        }

        /// <summary>
        /// Registering a name a second time replaces its limitation but adds the name to the list
        /// again.
        /// </summary>
        void RegisterFloatProperty(string name, float startLimit, float endLimit, float defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new FloatPropertyLimitation(startLimit, endLimit, defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        void RegisterIntProperty(string name, int startLimit, int endLimit, int defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new IntPropertyLimitation(startLimit, endLimit, defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        void RegisterBoolProperty(string name, bool defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new BoolPropertyLimitation(defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        void RegisterEnumProperty(string name, Type enumType, int defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new EnumPropertyLimitation(enumType, defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        /// <summary>
        /// Builds a new array on each call, so a caller that changes it does not change the
        /// registry.
        /// </summary>
        internal string[] SupportedProperties { get { return (string[])m_supportedProperties.ToArray(typeof(string)); } }

        internal void CheckName(string property)
        {
            if (!(m_supportedProperties.Contains(property) ) )
                throw new UnsupportedPropertyException(property + " property is not supported");

        }

        /// <summary>
        /// The property must already have passed CheckName, because an unknown name gives no
        /// limitation here.
        /// </summary>
        internal void CheckBoundary(string property, string value, PropertyHolderType holder)
        {
            BasePropertyLimitation limitation = this[property];
            limitation.CheckBoundary(property, value, holder);
        }

    }
}
