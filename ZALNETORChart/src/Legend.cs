using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNETOR.Chart
{
    /// ----------------------------------------------------------------------------------------------------
    /// <summary>
    /// The legend of a chart: one entry for each visible series, its colour and its caption.
    /// </summary>
    /// ----------------------------------------------------------------------------------------------------
    [TypeConverter(typeof(EmptyConverter))]
    [Category("Elements")]
    public class Legend
    {
        /// <summary>
        /// Default width in pixels of the colour box drawn before each caption.
        /// </summary>
        private const int DEF_ELEMENT_WIDTH = 20;

        #region Member variables
        private DrawArea drawingArea;
        private RectangleF m_workRect = RectangleF.Empty;
        private LegendDocking m_docking = LegendDocking.Right;
        /// <summary>
        /// ShouldSerializeFont compares against this same default.
        /// </summary>
        private Font m_font = Control.DefaultFont;
        private bool m_isRounded = false;
        private int m_elementWidth = DEF_ELEMENT_WIDTH;
        private BordersStyle m_borders;
        private FillingStyle m_filling;
        private LegendIndents m_indents;
        private ShadowStyle m_shadow;
        // where each visible series' entry starts, from the legend's inner corner
        private ArrayList m_entries = new ArrayList();
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the legend docking; None hides the legend.
        /// </summary>
        [Description("Legend docking")]
        [DefaultValue(LegendDocking.Right)]
        public LegendDocking Docking
        {
            get { return m_docking; }
            set { m_docking = value; RecalculateAndUpdate(); }
        }

        /// <summary>
        /// Gets whether the legend is shown.
        /// </summary>
        [Browsable(false)]
        public bool IsVisible
        {
            // None is the only docking that hides the legend.
            get { return m_docking != LegendDocking.None; }
        }

        /// <summary>
        /// Gets or sets the font of the series captions.
        /// </summary>
        [Description("Font of legend text")]
        public Font Font
        {
            get { return m_font; }
            set { m_font = value; RecalculateAndUpdate(); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the legend is rounded.
        /// </summary>
        [DefaultValue(false)]
        [Description("Is legend rounded.")]
        public bool IsRounded
        {
            get { return m_isRounded; }
            set
            {
                m_isRounded = value;
                Filling.IsRounded = value;
                Shadow.IsRounded = value;
                Borders.IsRounded = value;
                // Rounding changes only how the legend is drawn, not its size, so it repaints
                // without recalculating positions.
                drawingArea.Chart.InvalidateInner();
            }
        }

        /// <summary>
        /// Gets or sets the width of the colour element of an entry.
        /// </summary>
        [DefaultValue(DEF_ELEMENT_WIDTH)]
        [Description("Width of the colour element")]
        public int ElementWidth
        {
            get { return m_elementWidth; }
            set { m_elementWidth = value; RecalculateAndUpdate(); }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Legend borders drawing")]
        public BordersStyle Borders
        {
            get { return m_borders; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Background filling")]
        public FillingStyle Filling
        {
            get { return m_filling; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Legend indents")]
        public LegendIndents Indents
        {
            get { return m_indents; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description("Legend shadow")]
        public ShadowStyle Shadow
        {
            get { return m_shadow; }
        }

        internal RectangleF WorkRect { get { return m_workRect; } }
        #endregion

        internal Legend(DrawArea drawingArea)
        {
            this.drawingArea = drawingArea;
            m_borders = new BordersStyle(drawingArea);
            m_filling = new FillingStyle(drawingArea);
            m_indents = new LegendIndents(drawingArea);
            m_shadow = new ShadowStyle(drawingArea);
        }

        #region Private methods

        /// <summary>
        /// Keeps the order of the chart's Series; Draw pairs this list with m_entries by index, so
        /// both must use the same filter.
        /// </summary>
        private ArrayList GetVisibleSeries()
        {
            ArrayList result = new ArrayList();
            foreach (Series series in drawingArea.Chart.Series)
            {
                if (series.IsVisible)
                {
                    result.Add(series);
                }
            }
            return result;
        }

        private float GetRowHeight(Graphics g)
        {
            // "Ag" spans an ascender and a descender, so its height serves as the row height.
            return g.MeasureString("Ag", Font).Height;
        }

        /// <summary>
        /// Lays the entries out, in rows no wider than maxWidth when docked Top or Bottom.
        /// </summary>
        private void SetMeasurement(float maxWidth)
        {
            // Cleared first, so a hidden legend or one with no visible series leaves an empty
            // rectangle, which SetPosition tests.
            m_workRect = RectangleF.Empty;
            m_entries.Clear();
            ArrayList series = GetVisibleSeries();
            if (!IsVisible || series.Count == 0)
            {
                return;
            }
            using (Graphics g = drawingArea.Chart.CreateGraphics())
            {
                float rowHeight = GetRowHeight(g);
                float width = 0;
                float x = 0;
                float y = 0;
                // Left or Right puts one entry on each row; Top or Bottom wraps when the next
                // entry would pass maxWidth less the side indents. The first entry never wraps,
                // even when too wide.
                bool vertical = Docking == LegendDocking.Left || Docking == LegendDocking.Right;
                for (int i = 0; i < series.Count; i++)
                {
                    // Example: ElementWidth 20, ElementsIndent 4 and a caption 50 wide give an
                    // entry 74 wide.
                    float entryWidth = ElementWidth + Indents.ElementsIndent + g.MeasureString(((Series)series[i]).Caption, Font).Width;
                    if (i > 0 && (vertical || x + entryWidth > maxWidth - Indents.Left - Indents.Right))
                    {
                        x = 0;
                        y += rowHeight + Indents.ElementsIndent;
                    }
                    m_entries.Add(new PointF(x, y));
                    // Width tracks the widest row without the gap that follows the last entry.
                    width = Math.Max(width, x + entryWidth);
                    x += entryWidth + Indents.ElementsIndent;
                }
                m_workRect.Width = Indents.Left + width + Indents.Right;
                // y is the top of the last row, so one row height is added: 3 rows of 15 with an
                // indent of 4 give y 38 and 53 between the top and bottom indents.
                m_workRect.Height = Indents.Top + y + rowHeight + Indents.Bottom;
            }
        }

        private void SetPosition()
        {
            float tmpWidth = drawingArea.Width;
            float tmpHeight = drawingArea.Height;
            float tmpXCorner = 0;
            float tmpYCorner = 0;
            // When the title is docked on the same side, the title takes the first half of that
            // side and the legend the second.
            if (Utils.HasSameDocking(this, drawingArea.Chart.Title))
            {
                // the title takes the first half of the side, the legend the second
                if (Docking == LegendDocking.Left || Docking == LegendDocking.Right)
                {
                    tmpHeight /= 2;
                    tmpYCorner = tmpHeight;
                }
                else
                {
                    tmpWidth /= 2;
                    tmpXCorner = tmpWidth;
                }
            }
            // Rows may be as wide as the available width less the dock indent on both sides.
            SetMeasurement(tmpWidth - Indents.DockIndent * 2);
            if (m_workRect.IsEmpty)
            {
                return;
            }
            // Clipped to the available space; entries beyond it are cut off by the clip in Draw.
            m_workRect.Height = Math.Min(m_workRect.Height, tmpHeight - Indents.DockIndent * 2);
            m_workRect.Width = Math.Min(m_workRect.Width, tmpWidth - Indents.DockIndent * 2);
            // None never gets here, because SetMeasurement leaves the rectangle empty.
            switch (m_docking)
            {
                case LegendDocking.Left:
                    m_workRect.X = Indents.DockIndent;
                    // Centred in its share of the side: for a height of 400 shared with the title,
                    // the corner is 200 and the share 200, so a legend 100 high gets Y 250.
                    m_workRect.Y = tmpYCorner + tmpHeight / 2 - m_workRect.Height / 2;
                    break;
                case LegendDocking.Right:
                    // Uses the full width, since sharing with the title halves only the height on
                    // this side.
                    m_workRect.X = drawingArea.Width - m_workRect.Width - Indents.DockIndent;
                    m_workRect.Y = tmpYCorner + tmpHeight / 2 - m_workRect.Height / 2;
                    break;
                case LegendDocking.Top:
                    m_workRect.X = tmpXCorner + tmpWidth / 2 - m_workRect.Width / 2;
                    m_workRect.Y = Indents.DockIndent;
                    break;
                case LegendDocking.Bottom:
                    m_workRect.X = tmpXCorner + tmpWidth / 2 - m_workRect.Width / 2;
                    m_workRect.Y = drawingArea.Height - m_workRect.Height - Indents.DockIndent;
                    break;
            }
        }

        internal void Draw(Graphics3D g)
        {
            if (!IsVisible || m_workRect.Width <= 0 || m_workRect.Height <= 0)
            {
                return;
            }
            // The shadow is drawn before the clip is set, so it is not cut to the legend
            // rectangle.
            Shadow.Draw(g, m_workRect);
            g.SetClip(m_workRect);
            Filling.Draw(g, m_workRect);
            Borders.Draw(g, m_workRect);

            float rowHeight = g.MeasureString("Ag", Font).Height;
            ArrayList visibleSeries = GetVisibleSeries();
            using (Brush textBrush = new SolidBrush(Color.Black))
            {
                for (int i = 0; i < m_entries.Count; i++)
                {
                    // Relies on the visible series being the same as when SetMeasurement built
                    // m_entries.
                    Series series = (Series)visibleSeries[i];
                    float x = m_workRect.X + Indents.Left + ((PointF)m_entries[i]).X;
                    float y = m_workRect.Y + Indents.Top + ((PointF)m_entries[i]).Y;
                    // The colour box is inset 2 pixels top and bottom: a row 15 high gives a box
                    // 11 high.
                    RectangleF element = new RectangleF(x, y + 2, ElementWidth, rowHeight - 4);
                    using (Brush brush = new SolidBrush(series.Color))
                    {
                        g.FillRectangle(brush, element);
                    }
                    g.DrawRectangle(Pens.Gray, element);
                    float textX = x + ElementWidth + Indents.ElementsIndent;
                    g.DrawString(series.Caption, Font, textBrush, textX, y);
                }
            }
            g.ResetClip();
        }

        internal void RecalculatePositions()
        {
            SetPosition();
        }

        private void RecalculateAndUpdate()
        {
            // Layout first, then repaint, so the repaint uses the new rectangle.
            drawingArea.Chart.RecalculatePositions();
            drawingArea.Chart.InvalidateInner();
        }

        internal void LoadColorPalette(ColorPaletteInfo info)
        {
            m_filling.PaletteColors = info.LegendColors.FillingColors;
            m_borders.PaletteColor = info.LegendColors.BorderColor;
            m_shadow.PaletteColor = info.LegendColors.ShadowColor;
        }
        #endregion

        private bool ShouldSerializeFont()
        {
            // Font is serialized only when it differs from Control.DefaultFont.
            return !m_font.Equals(Control.DefaultFont);
        }
    }
}
