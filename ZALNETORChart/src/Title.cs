/*
 * Holds the title settings of a chart and lays out and paints the title box. Setters that can
 * change the box's size or place ask the chart to recalculate positions and then invalidate it,
 * while colour, rounding and shadow setters only invalidate. SetPosition measures the text through
 * SetMeasurement, fits the box into the draw area, shares space with the legend, and places it
 * against the docked edge. The resulting m_workRect is the state shared between layout and Draw.
 * Draw paints the shadow, then clips to the box for background, borders and text, rotating the
 * text for side docking and using TextType to pick one of five text effects.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.ComponentModel;


namespace ZALNETOR.Chart
{
    /// ----------------------------------------------------------------------------------------------------
    /// <summary>
    /// This class provides a way of holding informations about title for chart.
    /// </summary>
    /// ----------------------------------------------------------------------------------------------------
    [TypeConverter(typeof(EmptyConverter))]
    [Category("Elements")]
    public class Title
    {
        // -----------------------------------------------------------------------------------------------
        // Constants
        // -----------------------------------------------------------------------------------------------
        private const string DEF_TEXT = "ZALNETOR Chart Component";
        // -----------------------------------------------------------------------------------------------
        // Variables
        // -----------------------------------------------------------------------------------------------
        #region Member variables
        private DrawArea drawingArea;
        /// <summary>
        /// Title box in draw-area coordinates. It is written only by SetMeasurement and SetPosition
        /// and read by Draw, which skips painting when its width or height is not positive.
        /// </summary>
        private RectangleF m_workRect = RectangleF.Empty;
        private string m_text = DEF_TEXT;
        private TitleDocking m_docking = TitleDocking.Top;
        /// <summary>
        /// ShouldSerializeFont compares against this same default, so an unchanged font is left out
        /// of designer code.
        /// </summary>
        private Font m_font = System.Windows.Forms.Control.DefaultFont;
        private bool m_isVisible = true;
        private bool m_isRounded = false;
        private BordersStyle m_borders;
        private FillingStyle m_filling;
        private TitleIndents m_titleIndents;
        private ShadowStyle m_shadow;
        private Color m_fontColor = Color.Black;
        private TitleTextType m_textType = TitleTextType.Solid;
        #endregion
        // -----------------------------------------------------------------------------------------------
        // Properties
        // -----------------------------------------------------------------------------------------------
        #region Properties
        /// <summary>
        /// Gets or sets a value indicating whether rounds title.
        /// </summary>
        [DefaultValue(false)]
        [Description("Is title rounded.")]
        public bool IsRounded
        {
            get { return m_isRounded; }
            set
            {
                // The same flag is passed to background, shadow and borders so all three draw the
                // same outline. Size does not change, so only a repaint follows.
                m_isRounded = value;
                Background.IsRounded = value;
                Shadow.IsRounded = value;
                Borders.IsRounded = value;
                drawingArea.Chart.InvalidateInner();
            }
        }

        /// <summary>
        /// Gets or sets type of text in the Title component.
        /// </summary>
        [Description("Type of Title text.")]
        public TitleTextType TextType
        {
            get { return m_textType; }
            set
            {
                // A value that does not change causes no relayout.
                if (m_textType != value)
                {
                    m_textType = value;
                    RecalculateAndUpdate();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether Title will be visible.
        /// </summary>
        [Description("Is Title visible")]
        [DefaultValue(true)]
        public bool IsVisible
        {
            get { return m_isVisible; }
            // A relayout is needed because SetMeasurement shrinks a hidden title to 1x1, which
            // frees the space for the rest of the chart.
            set { m_isVisible = value; RecalculateAndUpdate(); }
        }

        /// <summary>
        /// Gets or sets Title docking.
        /// </summary>
        [Description("Title docking")]
        [DefaultValue(TitleDocking.Top)]
        public TitleDocking Docking
        {
            get { return m_docking; }
            set { m_docking = value; RecalculateAndUpdate(); }
        }

        /// <summary>
        /// Gets or sets Title text.
        /// </summary>
        [DefaultValue(DEF_TEXT)]
        [Description("Text of Title")]
        public string Text
        {
            get { return m_text; }
            set { m_text = value; RecalculateAndUpdate(); }
        }

        /// <summary>
        /// Gets or sets font of Title.
        /// </summary>
        [Description("Font of Title text")]
        public Font Font
        {
            get { return m_font; }
            set { m_font = value; RecalculateAndUpdate(); }
        }

        /// <summary>
        /// Gets or sets color of Title text.
        /// </summary>
        [Description("Color of Title text")]
        [DefaultValue(typeof(Color), "Black")]
        public Color FontColor
        {
            get { return m_fontColor; }
            set
            {
                // Colour has no effect on measurement, so a repaint is enough.
                if (m_fontColor != value)
                {
                    m_fontColor = value;
                    Update();
                }
            }
        }


        /// <summary>
        /// Content serialization makes the designer write the members of the existing style object.
        /// Borders, Background and Indents have no setter, so the instance made in the constructor
        /// is kept.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Title borders drawing")]
        public BordersStyle Borders
        {
            get { return m_borders; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Background filling")]
        public FillingStyle Background
        {
            get { return m_filling; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Title indents")]
        public TitleIndents Indents
        {
            get { return m_titleIndents; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Title shadow")]
        public ShadowStyle Shadow
        {
            get { return m_shadow; }
            // Replaces the whole shadow object and only repaints; the current IsRounded value is
            // not passed to the new instance here.
            set { m_shadow = value; Update(); }
        }

        /// <summary>
        /// RectangleF is a struct, so callers get a copy and cannot move the title box through this
        /// property.
        /// </summary>
        internal RectangleF WorkRect { get { return m_workRect; } }
        #endregion

        // -----------------------------------------------------------------------------------------------
        // Constructor
        // -----------------------------------------------------------------------------------------------

        internal Title(DrawArea drawingArea)
        {
            // Every style object gets the same draw area. Setters later reach the chart through
            // drawingArea, so it must not be null.
            this.drawingArea = drawingArea;
            m_borders = new BordersStyle(drawingArea);
            m_filling = new FillingStyle(drawingArea);
            m_titleIndents = new TitleIndents(drawingArea);
            m_shadow = new ShadowStyle(drawingArea);
        }

        #region Private methods

        /// <summary>
        /// Example: draw area 400x300 docked Top with the legend on the same side makes tmpWidth
        /// 200. A 150-wide box with DockIndent 5 is not clamped (limit 190), so X = 200/2 - 150/2 =
        /// 25 and Y = 5.
        /// </summary>
        private void SetPosition()
        {
            SetMeasurement();
            float tmpWidth = drawingArea.Width;
            float tmpHeight = drawingArea.Height;
            float tmpYCorner = 0;
            float tmpXCorner = 0;
            // When Utils.HasSameDocking holds for the legend and this title, the title gets only
            // half of the span along its side: half the height for Left/Right, half the width for
            // Top/Bottom.
            if (Utils.HasSameDocking(drawingArea.Chart.Legend, this))
            {
                if (Docking == TitleDocking.Left || Docking == TitleDocking.Right)
                {
                    tmpHeight /= 2;
                }
                if (Docking == TitleDocking.Bottom || Docking == TitleDocking.Top)
                {
                    tmpWidth /= 2;
                }
            }
            // Keeps the box inside the span less one dock indent on each side; e.g. height 300
            // with DockIndent 10 caps the height at 280.
            if (m_workRect.Height > tmpHeight - Indents.DockIndent * 2)
            {
                m_workRect.Height = tmpHeight - Indents.DockIndent * 2;
            }
            if (m_workRect.Width > tmpWidth - Indents.DockIndent * 2)
            {
                m_workRect.Width = tmpWidth - Indents.DockIndent * 2;
            }
            // With corner docking, a title taller than the room left beside a top or bottom legend
            // is shortened by the legend's height, and tmpYCorner moves it down (top legend) or up
            // (bottom legend). tmpXCorner stays 0 in every case.
            if (Utils.HasCornerDocking(drawingArea.Chart.Legend, this))
            {
                if (drawingArea.Chart.Legend.Docking == LegendDocking.Top)
                {
                    if (WorkRect.Height > drawingArea.Height - drawingArea.Chart.Legend.WorkRect.Height - drawingArea.Chart.Legend.Indents.DockIndent)
                    {
                        m_workRect.Height -= drawingArea.Chart.Legend.WorkRect.Height + drawingArea.Chart.Title.Indents.DockIndent;
                        tmpYCorner += drawingArea.Chart.Legend.WorkRect.Height - drawingArea.Chart.Legend.Indents.DockIndent;
                    }
                }
                if (drawingArea.Chart.Legend.Docking == LegendDocking.Bottom)
                {
                    if (WorkRect.Height > drawingArea.Height - drawingArea.Chart.Legend.WorkRect.Height - drawingArea.Chart.Legend.Indents.DockIndent)
                    {
                        m_workRect.Height -= drawingArea.Chart.Legend.WorkRect.Height;
                        tmpYCorner -= drawingArea.Chart.Legend.WorkRect.Height - drawingArea.Chart.Legend.Indents.DockIndent;
                    }
                }
            }
            // Side-docked boxes are centred vertically within tmpHeight and shifted by tmpYCorner;
            // e.g. Left with tmpHeight 300 and box height 100 gives Y = 150 - 50 = 100. Top and
            // bottom boxes are centred horizontally.
            switch (m_docking)
            {
                case TitleDocking.Left:
                    m_workRect.Y = tmpHeight / 2 + tmpYCorner - m_workRect.Height / 2;
                    m_workRect.X = Indents.DockIndent;
                    break;
                case TitleDocking.Right:
                    m_workRect.Y = tmpHeight / 2 + tmpYCorner - m_workRect.Height / 2;
                    m_workRect.X = (tmpWidth - m_workRect.Width - Indents.DockIndent);
                    break;
                case TitleDocking.Top:
                    m_workRect.Y = Indents.DockIndent;
                    m_workRect.X = tmpWidth / 2 + tmpXCorner - m_workRect.Width / 2;
                    break;
                case TitleDocking.Bottom:
                    m_workRect.Y = (tmpHeight + tmpYCorner - m_workRect.Height - Indents.DockIndent);
                    m_workRect.X = tmpWidth / 2 + tmpXCorner - m_workRect.Width / 2;
                    break;
            }
        }

        /// <summary>
        /// Sizes the box from the measured text plus indents. For side docking, width and height
        /// are swapped because the text is drawn rotated: text measuring 120x20 with indents of 5
        /// gives a Left box 30 wide and 130 tall. A hidden title still gets a 1x1 box so that
        /// layout can go on. The Graphics made from the chart control is disposed at the end.
        /// </summary>
        private void SetMeasurement()
        {
            Graphics tmpGraphics = drawingArea.Chart.CreateGraphics();
            SizeF textSize;
            switch (Docking)
            {
                case TitleDocking.Left:
                case TitleDocking.Right:
                    textSize = tmpGraphics.MeasureString(Text, Font);
                    m_workRect.Width = Indents.Left + textSize.Height + Indents.Right;
                    m_workRect.Height = Indents.Top + textSize.Width + Indents.Bottom;
                    break;
                case TitleDocking.Top:
                case TitleDocking.Bottom:
                    textSize = tmpGraphics.MeasureString(Text, Font);
                    m_workRect.Width = Indents.Left + textSize.Width + Indents.Right;
                    m_workRect.Height = Indents.Top + textSize.Height + Indents.Bottom;
                    break;
            }

            if (!IsVisible)
            {
                m_workRect.Width = 1;
                m_workRect.Height = 1;
            }
            tmpGraphics.Dispose();

        }

        internal void Draw(Graphics3D g)
        {
            // Layout may have clamped the box to zero or less; nothing is drawn then.
            if (m_workRect.Width <= 0 || m_workRect.Height <= 0)
            {
                return;
            }

            if (!IsVisible)
            {
                return;
            }
            // The shadow is drawn before the clip is set, so it is not limited to the title box.
            Shadow.Draw(g, m_workRect);

            g.SetClip(m_workRect);
            Background.Draw(g, m_workRect);
            Borders.Draw(g, m_workRect);

            DrawString(g);
            // Clears the clip so later chart drawing is not cut to the title box.
            g.ResetClip();
        }

        /// <summary>
        /// Builds the text rectangle inside the indents. For side docking, the rectangle's width
        /// and height are swapped back because the text is laid out along the rotated axis. After
        /// the transform, its origin is set to 0,0 since the translation already places it.
        /// </summary>
        private void DrawString(Graphics3D g)
        {
            StringFormat tmpStringFormat = new StringFormat();
            RectangleF tmpRect = RectangleF.Empty;
            tmpStringFormat.Trimming = StringTrimming.EllipsisWord;
            switch (Docking)
            {
                case TitleDocking.Left:
                    tmpRect = new RectangleF(
                        m_workRect.X + Indents.Left,
                        m_workRect.Y + Indents.Top,
                        m_workRect.Height - Indents.Bottom - Indents.Top,
                        m_workRect.Width - Indents.Right - Indents.Left);

                    // Left: moves to the point one text length below the top, then turns 270
                    // degrees so the text reads upward from there.
                    g.TranslateTransform(tmpRect.X, (tmpRect.Y + g.MeasureString(Text, Font).Width));
                    g.RotateTransform(270);
                    tmpRect.X = 0;
                    tmpRect.Y = 0;
                    DrawStringUsingSpecifiedTextStyle(g, tmpRect, tmpStringFormat);
                    // Removes the rotation so the following clip reset and later drawing use
                    // normal coordinates.
                    g.ResetTransform();
                    break;
                case TitleDocking.Right:
                    tmpRect = new RectangleF(
                        m_workRect.X + Indents.Left,
                        m_workRect.Y + Indents.Top,
                        m_workRect.Height - Indents.Bottom - Indents.Top,
                        m_workRect.Width - Indents.Right - Indents.Left);
                    // Right: moves one text height to the right, then turns 90 degrees so the text
                    // reads downward with its top facing right.
                    g.TranslateTransform((tmpRect.X + g.MeasureString(Text, Font).Height), tmpRect.Y);
                    g.RotateTransform(90);
                    tmpRect.X = 0;
                    tmpRect.Y = 0;
                    DrawStringUsingSpecifiedTextStyle(g, tmpRect, tmpStringFormat);
                    g.ResetTransform();
                    break;
                case TitleDocking.Top:
                case TitleDocking.Bottom:
                    tmpStringFormat.Trimming = StringTrimming.EllipsisWord;
                    tmpRect = new RectangleF(
                        m_workRect.X + Indents.Left,
                        m_workRect.Y + Indents.Top,
                        m_workRect.Width - Indents.Left - Indents.Right,
                        m_workRect.Height - Indents.Top - Indents.Bottom);
                    DrawStringUsingSpecifiedTextStyle(g, tmpRect, tmpStringFormat);
                    break;
            }
            tmpStringFormat.Dispose();
        }

        private void DrawStringUsingSpecifiedTextStyle(Graphics3D g, RectangleF rect, StringFormat strFormat)
        {
            // Any TextType outside these five cases draws no text.
            switch (TextType)
            {
                case TitleTextType.Solid:
                    DrawSolidText(g, rect, strFormat);
                    break;
                case TitleTextType.Frame:
                    DrawFrameText(g, rect, strFormat);
                    break;
                case TitleTextType.Embed:
                    DrawEmbedText(g, rect, strFormat);
                    break;

                case TitleTextType.Emboss:
                    DrawEmbossText(g, rect, strFormat);
                    break;

                case TitleTextType.Shadow:
                    DrawShadowText(g, rect, strFormat);
                    break;
            }
        }

        /// <summary>
        /// Draws a copy moved right and down by Shadow.Indent in the shadow's opacity colour, then
        /// the text itself on top. The order matters because the later draw covers the earlier one.
        /// </summary>
        private void DrawShadowText(Graphics3D g, RectangleF rect, StringFormat strFormat)
        {
            RectangleF tmpRect = new RectangleF(rect.Location, rect.Size);
            tmpRect.X += Shadow.Indent;
            tmpRect.Y += Shadow.Indent;
            using (SolidBrush tmpShadowBrush = new SolidBrush(Shadow.OpacityColor))
            {
                g.DrawString(Text, Font, tmpShadowBrush, tmpRect, strFormat);
            }
            using (SolidBrush tmpSolidBrush = new SolidBrush(m_fontColor))
            {
                g.DrawString(Text, Font, tmpSolidBrush, rect, strFormat);
            }
        }

        /// <summary>
        /// Dark copy at +1,+1, light copy at -1,-1 (after moving back by 2), then the text itself.
        /// The light colour is a DrawingUtils blend of white and the font colour at position 0.3.
        /// </summary>
        private void DrawEmbossText(Graphics3D g, RectangleF rect, StringFormat strFormat)
        {
            RectangleF tmpRect = new RectangleF(rect.Location, rect.Size);
            tmpRect.X += 1;
            tmpRect.Y += 1;
            using (SolidBrush tmpShadowBrush = new SolidBrush(Shadow.OpacityColor))
            {
                g.DrawString(Text, Font, tmpShadowBrush, tmpRect, strFormat);
            }
            tmpRect.X -= 2;
            tmpRect.Y -= 2;
            Color tmpLightColor = DrawingUtils.GetGradientColorByPosition(Color.White, m_fontColor, 0.3);
            using (SolidBrush tmpLightBrush = new SolidBrush(tmpLightColor))
            {
                g.DrawString(Text, Font, tmpLightBrush, tmpRect, strFormat);
            }
            using (SolidBrush tmpSolidBrush = new SolidBrush(m_fontColor))
            {
                g.DrawString(Text, Font, tmpSolidBrush, rect, strFormat);
            }
        }

        /// <summary>
        /// Same three layers as DrawEmbossText with the offsets swapped: dark copy at -1,-1 and
        /// light copy at +1,+1.
        /// </summary>
        private void DrawEmbedText(Graphics3D g, RectangleF rect, StringFormat strFormat)
        {
            RectangleF tmpRect = new RectangleF(rect.Location, rect.Size);
            tmpRect.X -= 1;
            tmpRect.Y -= 1;
            using (SolidBrush tmpShadowBrush = new SolidBrush(Shadow.OpacityColor))
            {
                g.DrawString(Text, Font, tmpShadowBrush, tmpRect, strFormat);
            }
            tmpRect.X += 2;
            tmpRect.Y += 2;
            Color tmpLightColor = DrawingUtils.GetGradientColorByPosition(Color.White, m_fontColor, 0.3);
            using (SolidBrush tmpLightBrush = new SolidBrush(tmpLightColor))
            {
                g.DrawString(Text, Font, tmpLightBrush, tmpRect, strFormat);
            }
            using (SolidBrush tmpSolidBrush = new SolidBrush(m_fontColor))
            {
                g.DrawString(Text, Font, tmpSolidBrush, rect, strFormat);
            }
        }

        /// <summary>
        /// Draws only the outline of the glyphs: the text is turned into a path at 1.3 times
        /// Font.Size, and its figures are closed and stroked with a 1-wide pen in the font colour,
        /// with no fill. AddString takes the style as an int, hence the cast.
        /// </summary>
        private void DrawFrameText(Graphics3D g, RectangleF rect, StringFormat strFormat)
        {
            GraphicsPath gPath = new GraphicsPath();
            gPath.AddString(Text, Font.FontFamily, (int)Font.Style, 1.3f * Font.Size, rect, strFormat);
            gPath.CloseAllFigures();
            using (Pen tmpFramePen = new Pen(m_fontColor, 1))
            {
                g.DrawPath(tmpFramePen, gPath);
            }
            gPath.Dispose();
        }

        private void DrawSolidText(Graphics3D g, RectangleF rect, StringFormat strFormat)
        {
            using (SolidBrush tmpBrush = new SolidBrush(m_fontColor))
            {
                g.DrawString(Text, Font, tmpBrush, rect, strFormat);
            }
        }

        /// <summary>
        /// Internal entry for a layout pass; SetPosition remeasures the text first, so the box
        /// follows the current text, font and indents.
        /// </summary>
        internal void RecalculatePositions()
        {
            SetPosition();
        }

        private void Update()
        {
            drawingArea.Chart.InvalidateInner();
        }

        /// <summary>
        /// Positions are recalculated before invalidating, so the repaint uses the new box.
        /// </summary>
        private void RecalculateAndUpdate()
        {
            this.drawingArea.Chart.RecalculatePositions();
            this.Update();
        }

        /// <summary>
        /// Copies the title colours of a palette into the fill, border and shadow styles. No
        /// repaint is requested here.
        /// </summary>
        internal void LoadColorPalette(ColorPaletteInfo info)
        {
            m_filling.PaletteColors = info.TitleColors.FillingColors;
            m_borders.PaletteColor = info.TitleColors.BorderColor;
            m_shadow.PaletteColor = info.TitleColors.ShadowColor;
        }
        #endregion

        #region Serialize methods

        /// <summary>
        /// Designer serialization hook: the font is written only when it differs from
        /// Control.DefaultFont, the same value the field starts with.
        /// </summary>
        private bool ShouldSerializeFont()
        {
            return !m_font.Equals(Control.DefaultFont);
        }

        /// <summary>
        /// TextType has no DefaultValue attribute, so this hook leaves out the starting value
        /// Solid.
        /// </summary>
        private bool ShouldSerializeTextType()
        {
            return m_textType != TitleTextType.Solid;
        }

        #endregion

    }
}
