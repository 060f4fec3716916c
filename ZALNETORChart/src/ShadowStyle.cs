/*
 * Holds the drop-shadow settings for a draw area or a series and paints the shadow as a filled,
 * offset shape. Public setters store the value and call Update, which asks the owning chart to
 * repaint; the owner is the draw area passed in, or else the chart reached through the series'
 * collection. Draw offsets the element's rectangle by Indent, optionally rounds it, and fills it
 * with Color made translucent from the Opacity percentage.
 */
using System;
using System.ComponentModel;
using Design = System.Drawing.Design;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
    /// <summary>
    /// Shadow settings of chart elements.
    /// </summary>
    [Editor(typeof(ShadowStyleEditor), typeof(Design.UITypeEditor))]
    [TypeConverter(typeof(EmptyConverter))]
    public class ShadowStyle
    {
        #region Private vars

        /// <summary>
        /// Set only by the draw-area constructor; when it is null the draw area is looked up
        /// through m_series.
        /// </summary>
        private DrawArea m_drawingArea;
        private Series m_series;
        private Color m_color = Color.RosyBrown;
        /// <summary>
        /// Opacity is a percentage from 0 to 100, with a default of 30.
        /// </summary>
        private double m_opacity = DEF_OPACITY;
        private int m_indent = DEF_INDENT;
        private bool m_isVisible = true;
        private bool m_isRounded;
        private Color m_paletteColor;

        #endregion Private vars
        
        #region Const

        private const double DEF_OPACITY = 30;
        internal const int DEF_INDENT = 3;
        
        #endregion Const
        
        #region User properties

        /// <summary>
        /// Gets or sets the shadow indent.
        /// </summary>
        [DescriptionAttribute("Elements indent.")]
        [DefaultValue(DEF_INDENT)]
        public int Indent
        {
            get{return m_indent;}
            set
            {
                m_indent = value;
                Update();
            }
        }

        /// <summary>
        /// Gets or sets the color.
        /// </summary>
        [DefaultValue(typeof(Color), "RosyBrown")]
        [DescriptionAttribute("Shadow color.")]
        public Color Color
        {
            get{return m_color;}
            set
            {
                m_color = value;
                Update();
            }
        }

        /// <summary>
        /// Gets or sets whether the shadow is visible.
        /// </summary>
        [DefaultValue(true)]
        [DescriptionAttribute("Is shadow visible.")]
        public bool IsVisible
        {
            get{return m_isVisible;}
            set
            {
                m_isVisible = value;
                Update();
            }
        }
    
        /// <summary>
        /// Gets or sets the opacity,
        /// </summary>
        [TypeConverter(typeof(OpacityConverter))]
        [DefaultValue(DEF_OPACITY)]
        [DescriptionAttribute("Opacity of shadow.")]
        [Editor(typeof(OpacityEditor), typeof(Design.UITypeEditor))]
        public double Opacity
        {
            get{return m_opacity;}
            set
            {
                // An unchanged value returns before the range check and without a repaint; any
                // other value outside 0..100 throws and leaves the old opacity in place.
                if(m_opacity != value)
                {
                    if((value < 0) || (value > 100))
                        throw new ArgumentOutOfRangeException("Opacity", "Expected values beetween 0 and 100");
                    m_opacity = value;
                    Update();
                }
            }
        }

        #endregion User properties
        
        #region Library properties

        internal Color OpacityColor
        {
            // Unlike Draw, this colour comes from DrawingUtils.GetOpacityColor.
            get{return DrawingUtils.GetOpacityColor(Color, m_opacity);}
        }

        internal Color PaletteColor
        {
            get{return m_paletteColor;}
            set
            {
                // Storing a palette colour does not call Update, so it triggers no repaint.
                if(m_paletteColor != value)
                {
                    m_paletteColor = value;
                }
            }
        }

        internal DrawArea DrawArea
        {
            // A set draw area is returned directly; otherwise the chart's DrawArea is reached
            // through the series, and the result is null while the series has no collection.
            get{return m_drawingArea != null || m_series.ChartPoints.Series.SeriesCollection == null ? 
                       m_drawingArea:m_series.ChartPoints.Series.SeriesCollection.Chart.DrawArea;}
        }

        internal bool IsRounded
        {
        	get{return m_isRounded;}
            set
        	{
                m_isRounded = value;
            }
        }

        #endregion Library properties

        internal ShadowStyle(DrawArea drawingArea)
        {
            m_drawingArea = drawingArea;
        }

        internal ShadowStyle(Series series)
        {
            m_series = series;
        }

        #region Shadow (un)Draw

        internal void Draw(Graphics3D g, RectangleF drawRect)
        {
            if(!IsVisible) return;
            // The empty path is disposed and replaced when the shadow is rounded; otherwise the
            // plain offset rectangle is added to it.
            GraphicsPath shadowPath = new GraphicsPath();
            // The shadow keeps the element's size and is moved right and down by Indent pixels.
            RectangleF shadowRect = new RectangleF(drawRect.X + Indent, drawRect.Y + Indent, drawRect.Width, drawRect.Height);
            if( IsRounded )
            {
                shadowPath.Dispose();
                shadowPath = DrawingUtils.GetRoundedGraphicsPath(shadowRect);
            }
            else
                shadowPath.AddRectangle(shadowRect);
            // The alpha comes from the Opacity percentage applied to m_color, and the brush is
            // disposed after the fill.
            using(Brush brush = new SolidBrush(Color.FromArgb(DrawingUtils.ProcentToAlpha(Opacity), m_color)))
                g.FillPath(brush, shadowPath);
            shadowPath.Dispose();
        }

        internal void FillShadowRectangle(Graphics g, Brush brush, RectangleF drawRect, int intend)
        {           
            // The offset here comes from the intend argument, not from Indent.
            g.FillRectangle(brush, drawRect.X + intend, drawRect.Y + intend, drawRect.Width, drawRect.Height);
        }

        #endregion Shadow (un)Draw
        
        private void Update()
        {
            // Changes made while no draw area can be resolved are stored without a repaint.
            if(DrawArea != null) DrawArea.Chart.InvalidateInner();
        }
    }
}
