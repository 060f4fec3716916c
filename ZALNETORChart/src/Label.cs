using System.ComponentModel;

namespace ZALNETOR.Chart
{
    /// <summary>
    /// A Label object can represent labels of tick marks and pie chart.
    /// </summary>
    [TypeConverter(typeof(EmptyConverter))]
    public class Label : TickMarkLabel
    {
        /// <summary>
        /// Gets or sets a text string on a tick mark.
        /// </summary>
        [DescriptionAttribute("Label text")]
        [DefaultValue(null)]
        public string Text
        {
            get{ return TextInner;}
            set{ TextInner = value;}
        }

        /// <summary>
        /// Returns a new Label on each get, so a caller may change it without affecting anyone
        /// else.
        /// </summary>
        internal new static Label Default
        { 
            get{ return new Label();}
        }

        /// <summary>
        /// Reachable only through Default.
        /// </summary>
        private Label() {} 
        
        /// <summary>
        /// Creates new Label 
        /// </summary>
        /// <param name="chartPoint">Chart point that owns this label.</param>
        internal Label(ChartPoint chartPoint) : base(chartPoint) {}
        internal Label(Series series) : base(series) {}
        internal Label(Axis axis) : base(axis) {}

        public bool IsEquals(object obj)
        {
            // Throws InvalidCastException when obj is not a Label.
            Label label = (Label)obj;
            if(base.IsEquals(label) && m_text == label.Text) return true; 
            return false;
        }

    }
}
