/*
 * Holds the text, colour, angle, font and visibility of a label and draws it, plain or rotated.
 * Each internal constructor sets one owner: an axis, a series or a chart point. Changing a visible
 * property calls Update, which invalidates the chart through the axis if there is one, otherwise
 * through the owning series. Angle, visibility and font changes also make the work area recompute
 * axis coordinates once both axes exist, because they change the space labels take. Draw picks
 * plain or rotated output by angle, while the two centred methods place the text around a given
 * point.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALNETOR.Chart
{
    /// <summary>
    /// Represent a class for work with labels by scale object (by axis).
    /// </summary>
    [TypeConverter( typeof( EmptyConverter ) )]
    public class TickMarkLabel
    {
        #region Definitions

        /// <summary>
        /// Alternative owners; the Series property prefers the point's series when a point is set.
        /// </summary>
        private ChartPoint m_chartPoint;
        private Series     m_series;
        
		private Color m_textColor = Color.Black;
		private int m_textAngle = 0;
		private bool m_isVisible = true;

		/// <summary>
		/// ShouldSerializeFont compares against this default, so the designer only saves a changed
		/// font.
		/// </summary>
		private Font m_font = Control.DefaultFont;
    	/// <summary>
    	/// Assigning this internal field directly skips the Update call that TextInner makes.
    	/// </summary>
    	internal string m_text = string.Empty;

        /// <summary>
        /// Axis object which control this object.
        /// </summary>
        protected Axis m_axis;

        #endregion Definitions

        #region Properties

        /// <summary>
        /// Color of tick mark labels
        /// </summary>
        [
		Description( "Color of label" ),
		DefaultValue( typeof( Color ), "Black" ),
        ]
        public Color TextColor
        {
            get { return m_textColor; }
            set
            {
                // Each setter compares first, so assigning the current value causes no redraw or
                // relayout.
                if ( m_textColor != value )
                {
                    m_textColor = value;
                    Update();
                }
            }
        }

        /// <summary>
        /// Angle of text of label.
        /// </summary>	
		[
			DefaultValue( 0 ),
			Description( "Angle of text" )
		]
        public int TextAngle
        {
            get { return m_textAngle; }
            set
            {
                // Values outside -90 to 90 throw before any state changes; -90 and 90 themselves
                // are accepted.
                if ( value > 90 || value < -90 )
                {
                    throw new ArgumentOutOfRangeException( "Angle can't be less then -90 and greater than 90" );
                }

                if ( m_textAngle != value )
                {
                    m_textAngle = value;

                    // Relayout only happens for a label owned by an axis whose work area already
                    // has both axes; point and series labels only invalidate.
                    if ( m_axis != null && m_axis.WorkArea.AxisX != null && m_axis.WorkArea.AxisY != null )
                    {
                        m_axis.WorkArea.SetAxisCoordinates();
                    }

                    Update();
                }
            }
        }

        /// <summary>
        /// Determine is visible or no tick mark label.
        /// </summary>
		[
			DefaultValue( true ),
			Description( "Is label visible" )
		]
        public bool IsVisible
        {
            get { return m_isVisible; }
            set
            {
                if ( m_isVisible != value )
                {
                    m_isVisible = value;

                    if ( m_axis != null && m_axis.WorkArea.AxisX != null && m_axis.WorkArea.AxisY != null )
                    {
                        m_axis.WorkArea.SetAxisCoordinates();
                    }

                    Update();
                }
            }
        }

        /// <summary>
        /// Font of labels
        /// </summary>
		[
			Description( "Font of label" )
		]
        public Font Font
        {
            get { return m_font; }
            set
            {
                if ( m_font != value )
                {
                    m_font = value;

                    if ( m_axis != null && m_axis.WorkArea.AxisX != null && m_axis.WorkArea.AxisY != null )
                    {
                        m_axis.WorkArea.SetAxisCoordinates();
                    }

                    Update();
                }
            }
        }

        /// <summary>
        /// Text of label.
        /// </summary>
        internal string TextInner
        {
            get { return m_text; }
            set
            {
                if ( m_text != value )
                {
                    m_text = value;
                    Update();
                }
            }
        }

        internal Series Series
        {
            get
            {
                // Returns null when no series is set and the point has no Points collection, which
                // keeps the next line from dereferencing it; otherwise the point's series wins
                // over m_series.
                if ( m_series == null && m_chartPoint != null && m_chartPoint.Points == null )
                {
                    return null;
                }

                return ( m_chartPoint != null ) ? m_chartPoint.Points.Series : m_series;
            }
        }

        #endregion Properties

        #region Initialization

        /// <summary>
        /// Default constructor.
        /// </summary>
        protected TickMarkLabel()
        {
        }

        /// <summary>
        /// Each internal constructor sets exactly one owner and leaves the others null.
        /// </summary>
        internal TickMarkLabel( ChartPoint chartPoint )
        {
            m_chartPoint = chartPoint;
        }

        internal TickMarkLabel( Series series )
        {
            m_series = series;
        }

        internal TickMarkLabel( Axis axis )
        {
            m_axis = axis;
        }

        #endregion Initialization

        /// <summary>
        /// Draw method of labels.
        /// </summary>
        internal void Draw( Graphics3D gr, float x, float y )
        {
            // Hidden labels draw nothing.
            if ( !IsVisible )
            {
                return;
            }

            using ( Brush brush = new SolidBrush( m_textColor ) )
            {
                // The rotated path makes its own brush inside DrawRotateString.
                if ( m_textAngle != 0 )
                {
                    DrawRotateString( gr, x, y );
                }
                else
                {
                    gr.DrawString( m_text, m_font, brush, x, y );
                }
            }
        }

        /// <summary>
        /// This method draw rotated text defined by its center
        /// </summary>
        /// <param name="g">Graphics3D on which text is drawn</param>
        /// <param name="x">Ordinate of centre of string</param>
        /// <param name="y">Abscissa of centre of string </param>
        internal void DrawCentreRotatedString( Graphics3D g, float x, float y )
        {
            if ( !IsVisible )
            {
                return;
            }

            // (x, y) is the top-left of the unrotated text box; the measured size puts the
            // rotation pivot at its centre.
            SizeF textSize = g.MeasureString( m_text, m_font );

            if ( m_textAngle == 0 )
            {
                using ( Brush brush = new SolidBrush( m_textColor ) )
                {
                    g.DrawString( m_text, m_font, brush, x, y );
                }
            }
            else
            {
                // Moving the origin to the box centre and then drawing at minus half the size
                // rotates the text about its own centre. The transform is reset afterwards so
                // later drawing is not rotated.
                g.TranslateTransform( x + textSize.Width / 2, y + textSize.Height / 2 );
                g.RotateTransform( m_textAngle );

                using ( Brush brush = new SolidBrush( m_textColor ) )
                {
                    g.DrawString( m_text, m_font, brush, -textSize.Width / 2, -textSize.Height / 2 );
                }

                g.ResetTransform();
            }
        }

        /// <summary>
        /// Unlike DrawCentreRotatedString, here (x, y) is the text centre itself, with or without
        /// rotation.
        /// </summary>
        internal void DrawCentreRotatedString_Axis( Graphics3D g, float x, float y )
        {
            if ( !IsVisible )
            {
                return;
            }

            SizeF textSize = g.MeasureString( m_text, m_font );

            if ( m_textAngle == 0 )
            {
                using ( Brush brush = new SolidBrush( m_textColor ) )
                {
                    g.DrawString( m_text, m_font, brush, x - textSize.Width / 2, y - textSize.Height / 2 );
                }
            }
            else
            {
                g.TranslateTransform( x, y );
                g.RotateTransform( m_textAngle );

                using ( Brush brush = new SolidBrush( m_textColor ) )
                {
                    g.DrawString( m_text, m_font, brush, -textSize.Width / 2, -textSize.Height / 2 );
                }

                g.ResetTransform();
            }
        }

        private void DrawRotateString( Graphics3D gr, float x, float y )
        {
            SizeF textSize = gr.MeasureString( m_text, m_font );
            // Degrees are converted to radians; 180f keeps the division in floating point.
            // Example: 30 degrees gives 0.5.
            float sinAlpha = (float)Math.Sin( m_textAngle / 180f * Math.PI );

            // This calculation is very confused, because this algorithm is the most suitable for me. 
            if ( m_axis is AxisX )
			{
				// The pivot is the horizontal middle of the top edge for X axis labels, and the
				// right edge at mid-height for Y axis labels. A label with no axis gets no
				// translation, so it rotates about the current origin.
				gr.TranslateTransform( x + textSize.Width / 2, y );				
			}
			else if ( m_axis is AxisY )
			{
                gr.TranslateTransform( x + textSize.Width, y + textSize.Height / 2 );
			}

			gr.RotateTransform( m_textAngle );

            PointF origin = PointF.Empty;

			if ( m_axis is AxisX )
			{
				// Positive angle on the X axis: the text starts at the pivot and is raised by half
				// its height times sin. Example: height 14 at 30 degrees raises it by 3.5.
				if ( m_textAngle > 0 )
				{
                    origin = new PointF( 0, -textSize.Height / 2 * sinAlpha );
				}
				else
				{
                    // Negative angle: the text is moved left by its full width so it ends near the
                    // pivot, less half its height times (1 - abs(sin)). It is raised by half the
                    // height times sin squared; 14 px at -30 degrees gives 1.75.
                    origin = new PointF( -textSize.Width + 
                        textSize.Height / 2 * ( 1 - Math.Abs( sinAlpha ) ), -textSize.Height / 2 * sinAlpha * sinAlpha );
				}
			}
			else if ( m_axis is AxisY )
			{
                // Y axis: at plus or minus 90 the text is centred on the pivot, at other angles it
                // ends at the pivot. The vertical shift is minus half the height times (1 -
                // abs(sin)·sin), which is 0 at 90 degrees and the full height at -90.
                if ( Math.Abs( m_textAngle ) == 90 )
				{
                    origin = new PointF( -textSize.Width / 2, -textSize.Height / 2 * ( 1 - Math.Abs( sinAlpha ) * sinAlpha ) );
				}
				else
				{
                    origin = new PointF( -textSize.Width, -textSize.Height / 2 * ( 1 - Math.Abs( sinAlpha ) * sinAlpha ) );
				}
			}

            using ( Brush brush = new SolidBrush( m_textColor ) )
            {
                gr.DrawString( m_text, m_font, brush, origin.X, origin.Y );
            }

            gr.ResetTransform();
        }

        /// <summary>
        /// Draws on a plain Graphics with a fixed black brush, ignoring m_textColor, about a pivot
        /// at the horizontal middle of the text.
        /// </summary>
        private void DrawRotateString68( Graphics gr, float x, float y )
        {
            SizeF textSize = gr.MeasureString( m_text, m_font );

            float sinAlpha = (float)Math.Sin( m_textAngle / 180 * Math.PI );
            gr.TranslateTransform( x + textSize.Width / 2, y + textSize.Height / 2 * ( 1 - sinAlpha ) + textSize.Width / 2 * sinAlpha );
            gr.RotateTransform( (float)m_textAngle );
            gr.DrawString( m_text, m_font, Brushes.Black, 0, -textSize.Height / 2 );

            gr.ResetTransform();
        }

        /// <summary>
        /// Same pivot and black brush as the variant above, with the text drawn at minus half its
        /// height times (1 - sin).
        /// </summary>
        private void DrawRotateString2( Graphics gr, float x, float y )
        {
            SizeF textSize = gr.MeasureString( m_text, m_font );
            float sinAlpha = (float)Math.Sin( m_textAngle / 180f * Math.PI );
            gr.TranslateTransform( x + textSize.Width / 2, y + textSize.Height / 2 * ( 1 - sinAlpha ) + textSize.Width / 2 * sinAlpha );
            gr.RotateTransform( (float)m_textAngle );
            gr.DrawString( m_text, m_font, Brushes.Black, 0, -textSize.Height / 2 * ( 1 - sinAlpha ) );

            gr.ResetTransform();
        }

        /// <summary>
        /// Pivot at the top middle of the text; the text is raised by half its height times sin at
        /// any sign of the angle.
        /// </summary>
        private void DrawRotateString3( Graphics gr, float x, float y )
        {
            SizeF textSize = gr.MeasureString( m_text, m_font );

            float sinAlpha = (float)Math.Sin( m_textAngle / 180f * Math.PI );

            gr.TranslateTransform( x + textSize.Width / 2, y );
            gr.RotateTransform( (float)m_textAngle );

            gr.DrawString( m_text, m_font, Brushes.Black, 0, -textSize.Height / 2 * sinAlpha );

            gr.ResetTransform();
        }

        /// <summary>
        /// Same X axis placement as DrawRotateString, but with no axis check, on a plain Graphics
        /// and in black.
        /// </summary>
        private void DrawRotateString4_MethodBackUp_ForAxisXLabelsOnly( Graphics gr, float x, float y )
        {
            SizeF textSize = gr.MeasureString( m_text, m_font );
            float sinAlpha = (float)Math.Sin( m_textAngle / 180f * Math.PI );

            gr.TranslateTransform( x + textSize.Width / 2, y );
            gr.RotateTransform( (float)m_textAngle );

            if ( m_textAngle > 0 )
            {
                gr.DrawString( m_text, m_font, Brushes.Black, 0, -textSize.Height / 2 * sinAlpha );
            }
            else
            {
                gr.DrawString( m_text, m_font, Brushes.Black, -textSize.Width + textSize.Height / 2 * ( 1 - (float)Math.Abs( sinAlpha ) ), -textSize.Height / 2 * sinAlpha * sinAlpha );
            }

            gr.ResetTransform();
        }

        /// <summary>
        /// Redraw goes through the axis chain for axis labels, otherwise through the series when it
        /// belongs to a collection; a label with neither does nothing.
        /// </summary>
        private void Update()
        {
            if ( m_axis != null )
            {
                m_axis.WorkArea.DrawArea.Chart.InvalidateInner();
            }
            else if ( this.Series != null && this.Series.SeriesCollection != null )
            {
                this.Series.SeriesCollection.Chart.InvalidateInner();
            }
        }

        /// <summary>
        /// Designer serialization hook: the font is persisted only when it differs from
        /// Control.DefaultFont.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            if ( !m_font.Equals( Control.DefaultFont ) )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determine objects equals or no.
        /// </summary>
        /// <param name="obj">Object to compare with current object.</param>
        /// <returns>True - if objects is equal, in other case - false.</returns>
        public bool IsEquals( object obj )
        {
            // The direct cast throws InvalidCastException for other types, and a null argument
            // fails at tml.Font. Owners are not compared, only the font, visibility, angle, colour
            // and text.
            TickMarkLabel tml = (TickMarkLabel)obj;

            if ( m_font.Equals( tml.Font ) && m_isVisible == tml.IsVisible && m_textAngle == tml.TextAngle &&
                m_textColor == tml.TextColor && m_text == tml.TextInner )
            {
                return true;
            }

            return false;
        }
    }
}
