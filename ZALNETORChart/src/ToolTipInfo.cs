using System.Drawing;
namespace ZALNETOR.Chart
{
	/// <summary>
	/// Pairs a drawing region with the text to show for it; the Region is held by reference, not
	/// copied.
	/// </summary>
	internal class ToolTipInfo
	{
        private System.Drawing.Region m_region;
        private string m_text;
        internal System.Drawing.Region Region
        {
            get { return m_region; }
            set
            {
                // Region has no equality operator, so this compares references only.
                if (m_region != value)
                {
                    m_region = value;
                }
            }
        }
        internal string Text
        {
            get { return m_text; }
            set
            {
                // String inequality compares contents, and null is accepted.
                if (m_text != value)
                {
                    m_text = value;
                }
            }
        }
       
        /// <summary>
        /// Stores both arguments as given, with no null checks.
        /// </summary>
        internal 
        
        ToolTipInfo(System.Drawing.Region region, string text)
        {
            m_region = region;
            m_text = text;
        }

	}
	 
}
