/*
 * Lays out and draws the vertical value axis, mapping data values onto a pixel span where
 * m_startValue is the top and m_endValue the bottom, so larger values sit higher. Layout comes
 * first: InscribeLabels measures tick labels and the title, widens the left margin by moving the
 * horizontal axis's StartValue, and trims this axis's StartValue or EndValue when rotated end
 * labels would overflow. Draw then renders the line, title and tick marks at the horizontal axis's
 * cross point, and DrawAxisGrids draws grid lines. Ticks and grids start from one of three places:
 * zero when the range spans it, the aligned start tick when zoomed, or the bottom otherwise.
 */
using System;
using System.Drawing;

namespace ZALNETOR.Chart
{
    /// <summary>
    /// Vertical axis on chart surface.
    /// </summary>
    public class AxisY:Axis
    {
        /// <summary>
        /// Creates new AxisY object.
        /// </summary>
        /// <param name="workArea">Work area that own this axis.</param>
        public AxisY(WorkArea workArea) : base(workArea)
        {
            TitleInner.Text = "AxisY";
        }

        internal override void Draw(Graphics3D g)
        {
            // The axis sits at the pixel column where the horizontal axis has the cross point's X
            // value, and spans from the top (m_startValue) to the bottom (m_endValue).
            PointF startAxisPoint = new PointF(m_workArea.AxisX.ToAbsolutePosition(m_workArea.AxesCrossPoint.X), m_startValue);
            PointF endAxisPoint = new PointF(m_workArea.AxisX.ToAbsolutePosition(m_workArea.AxesCrossPoint.X), m_endValue);
            // Nothing is drawn when either end falls outside the work rectangle, when the column
            // is at or past the right edge less its indent, or when the pixel span is empty or
            // inverted.
            if(!(m_workArea.WorkRect.Contains(startAxisPoint)&&m_workArea.WorkRect.Contains(endAxisPoint))
                || startAxisPoint.X >= m_workArea.WorkRect.Right - m_workArea.Indents.Right || m_startValue >= m_endValue) return;

            if(Visible)
            {
                DrawAxis(g, startAxisPoint, endAxisPoint);
                DrawTitle(g);
                DrawTicks(g, startAxisPoint, endAxisPoint);
			}
        }

        private void DrawTitle(Graphics3D g)
        {
            if(!TitleInner.IsVisible) return;

            SizeF titleSize = g.MeasureString(TitleInner.Text, TitleInner.Font);
            // Vertical extent of the rotated title's bounding box, width·|sin θ| + height·|cos θ|;
            // for example a 60×12 title at 90° takes 60 pixels.
            float titleHeight = (float)(titleSize.Width * Math.Abs((float)Math.Sin(TitleInner.TextAngle * Math.PI/180)) +
                						titleSize.Height * Math.Abs((float)Math.Cos(TitleInner.TextAngle * Math.PI/180)));
            float titleCenter;
            switch(TitleAlignment)
            {
                // Near anchors the title at the bottom end of the axis and Far at the top end; any
                // other alignment centres it on the span.
                case StringAlignment.Near: titleCenter = m_endValue - titleHeight/2; break;
                case StringAlignment.Far:titleCenter = m_startValue + titleHeight/2;break;
                        default: titleCenter = (m_startValue + m_endValue)/2; break;
            }
            // Only the X of TitleLocation is used here; InscribeTitle sets it during layout.
            TitleInner.DrawCentreRotatedString_Axis(g, TitleLocation.X, titleCenter);
        }

        private void DrawTicks(Graphics3D g, PointF startAxisPoint, PointF endAxisPoint)
        {
            DrawAxisTics(g, MajorTick, startAxisPoint, endAxisPoint);
            DrawAxisTics(g, MinorTick, startAxisPoint, endAxisPoint);
        }

        private void DrawAxis(Graphics3D g, PointF startAxisPoint, PointF endAxisPoint)
        {
            // PointF.IsEmpty is true only when both coordinates are zero, so the line and arrow
            // are skipped just for a point at the origin.
            if(!startAxisPoint.IsEmpty && !endAxisPoint.IsEmpty)
            {
                using(Pen pen = Borders.GetPen())
                {
                    g.DrawLine(pen, startAxisPoint, endAxisPoint);
                }
                // The arrow is drawn at the top end of the axis.
                DrawAxisArrow(g, startAxisPoint, false);
			}
        }

		/// <summary>
        /// Converts relative position to absolute position of chart axis.
        /// </summary>
        /// <param name="relativePosition">Relative position to convert.</param>
        /// <returns>Absolute value of axis position.</returns>
        public override float ToAbsolutePosition(float relativePosition)
        {
            // autoMin maps to the bottom pixel and autoMax to the top; with range 0..100 over
            // pixels 10..210, value 50 gives offset 100 and pixel 110.
            float position = (relativePosition - m_autoMin)*(m_endValue - m_startValue)/(m_autoMax - m_autoMin);
            return m_endValue - position;
        }

        /// <summary>
        /// Converts relative length to absolute length of chart axis.
        /// </summary>
        /// <param name="relativeLength">Relative length to convert.</param>
        /// <returns>Absolute value of axis length.</returns>
        public override float ToAbsoluteLength(float relativeLength)
        {
            // Scales a value difference to pixels with no offset, so the result is positive for
            // positive input even though Y grows downward.
            return relativeLength *(m_endValue-m_startValue)/(m_autoMax - m_autoMin);
        }

        internal override bool IsHorizontal
        {
            get{return false;}
        }

        private void DrawAxisTics(Graphics3D g, MinorTickMark axisTic, PointF startAxisPoint, PointF endAxisPoint)
        {
            // A product below zero means autoMin and autoMax have opposite signs, so ticks are
            // laid out from zero's pixel both ways so that zero always gets a tick.
            if(m_autoMin * m_autoMax < 0)
            {
                // Upward pass from zero to the top, labelled from 0; the downward pass below
                // starts one step under zero so zero is not drawn twice.
                DrawPositiveTics(g, axisTic, 0, new PointF(startAxisPoint.X, ToAbsolutePosition(0)), startAxisPoint);
                DrawNegativeTics(g, axisTic, new PointF(startAxisPoint.X, ToAbsolutePosition(0)), endAxisPoint);
            }
            else
            if(IsZoomed)
            {
                float currValue = m_startTickPos;
                if(axisTic != null)
                    for(;currValue -axisTic.AutoStep >= m_autoMin; currValue-=axisTic.AutoStep){}
                DrawPositiveTics(g, axisTic, currValue, new PointF(startAxisPoint.X, ToAbsolutePosition(currValue)), startAxisPoint);
            }
            else
            {
                // Unzoomed, ticks start at the bottom pixel labelled with autoMin.
                DrawPositiveTics(g, axisTic, m_autoMin, endAxisPoint, startAxisPoint);
            }
        }

		private void DrawPositiveTics(Graphics3D g, MinorTickMark axisTick, float labelValue, PointF startPoint, PointF endPoint)
        {
            float currValue = labelValue;
            // Walks upward, Y decreasing, and the one-pixel allowance keeps a tick that lands on
            // the top end despite float rounding.
            while(startPoint.Y >= endPoint.Y - 1)
            {
                // Major ticks share one Label object, so its text is overwritten with the rounded
                // value just before each tick is drawn; minor ticks carry no label and no value.
                if(axisTick is MajorTickMark)
                {
                    WorkArea.DrawArea.Chart.Lock();
                    currValue = (float)Math.Round(currValue, (axisTick as MajorTickMark).Precision);
                    (axisTick as MajorTickMark).Label.TextInner = Convert.ToString(currValue);
                    WorkArea.DrawArea.Chart.Unlock();

                    currValue += axisTick.AutoStep;
                }
                axisTick.Draw(g, startPoint);
                startPoint.Y -= ToAbsoluteLength(axisTick.AutoStep);
            }
        }

        private void DrawNegativeTics(Graphics3D g, MinorTickMark axisTick, PointF startPoint, PointF endPoint)
        {
            // Labels start at minus one step and the first tick is one step below zero, since the
            // upward pass already drew zero.
            float labelValue = - axisTick.AutoStep;
            startPoint.Y += ToAbsoluteLength(axisTick.AutoStep);
            // Walks downward, Y increasing, to the bottom end with the same one-pixel allowance.
            while(startPoint.Y <= endPoint.Y + 1)
            {
                if(axisTick is MajorTickMark) 
                {
                    WorkArea.DrawArea.Chart.Lock();
                    (axisTick as MajorTickMark).Label.TextInner = Convert.ToString((float)Math.Round(labelValue, (axisTick as MajorTickMark).Precision));
                    WorkArea.DrawArea.Chart.Unlock();

                    labelValue -= axisTick.AutoStep;
                }
                axisTick.Draw(g, startPoint);
                startPoint.Y += ToAbsoluteLength(axisTick.AutoStep);
            }
        }

		/// <summary>
		/// Finds the bottommost pixel for minor and major grid lines, then draws minor lines first
		/// and major lines after.
		/// </summary>
		internal void DrawAxisGrids(Graphics3D g)
        {
            float majorPos, minorPos;
            if(m_autoMin * m_autoMax < 0)
            {
                // With zero inside the range, grid lines are aligned to zero's pixel.
                minorPos = GetStartTickPosition(ToAbsolutePosition(0), ToAbsoluteLength(MinorTick.AutoStep));
                majorPos = GetStartTickPosition(ToAbsolutePosition(0), ToAbsoluteLength(MajorTick.AutoStep));
            }
            else
                if(IsZoomed)
                {
                    majorPos = ToAbsolutePosition(m_startTickPos);
                    minorPos = m_startTickPos;
                    // Uses strict > where the tick layout uses >=, so a minor line exactly at
                    // autoMin is not chosen as the start.
                    for(;minorPos - MinorTick.AutoStep > m_autoMin; minorPos -= MinorTick.AutoStep){}
                    minorPos = ToAbsolutePosition(minorPos);
                } 
                else 
                {
                    // Unzoomed and not spanning zero, both grids start at the bottom pixel.
                    minorPos = m_endValue;
                    majorPos = m_endValue;
                }
            if(MinorGrid.Visible) DrawMinorGrids(g, minorPos, majorPos);
            if(MajorGrid.Visible) DrawMajorGrids(g, majorPos);
        }       
        
        internal void DrawMajorGrids(Graphics3D g, float currPos)
        {
            float step = ToAbsoluteLength(MajorTick.AutoStep);
            // A step below Epsilon returns at once, since the upward loop would otherwise never
            // advance.
            if(step < Utils.Epsilon) return; 
            // Walks upward to one pixel above the top end.
            while(currPos > m_startValue-1)
            {
                MajorGrid.Draw(g, currPos);
                currPos -= step;
            }
        }

        internal void DrawMinorGrids(Graphics3D g, float currPos, float currMajorPos)
        {
            float step = ToAbsoluteLength(MinorTick.AutoStep); 
            float majorTickStep = ToAbsoluteLength(MajorTick.AutoStep);
            if(step < Utils.Epsilon) return; 
            while(currPos > m_startValue-1)
            {
                // A minor position within 0.01 pixel of the next major line is skipped and the
                // major tracker moves up one major step, so the minor grid is never drawn over the
                // major one.
                if(Math.Abs(currPos - currMajorPos) < 0.01F)
                {
                    currMajorPos-=majorTickStep;
                    currPos-=step;
                    continue;
                }
                MinorGrid.Draw(g, currPos);
                currPos-=step;
            }
        }

        internal void InscribeLabels()
        {
            // Layout changes nothing for a hidden axis.
            if(!Visible) return;
            SizeF labelsSize = SizeF.Empty;
            float startTickVal = 0, endTickVal = 0; 
			if(m_autoMin * m_autoMax < 0)
            {
                GetMinLabelPosition(ref startTickVal, ref labelsSize);
                GetMaxLabelPosition(ref endTickVal, ref labelsSize);
            }
            else
            {
                // When the range does not span zero, the labels run from autoMin, and only the top
                // label value comes back from the helper.
                GetMaxLabelPosition(m_autoMin, ref endTickVal, ref labelsSize);
                startTickVal = m_autoMin;
            }
            // Horizontal extent of the widest rotated label, width·|cos θ| + height·|sin θ|, used
            // as the room needed left of the axis.
            float axisNumsLabelsMaxHeigh = (float)(labelsSize.Width * Math.Abs(Math.Cos(MajorTick.Label.TextAngle * Math.PI/180)) +
                											labelsSize.Height * Math.Abs(Math.Sin(MajorTick.Label.TextAngle * Math.PI/180)));

            // Критерий горизонтальной вписываемости нумбербордеров
            float borderToTest = m_workArea.AxisX.StartValue - (m_workArea.WorkRect.Left + m_workArea.Indents.Left);
            // If the gap between the horizontal axis start and the left edge is narrower than the
            // labels, the start moves right by the shortfall plus half a tick; labels 30 wide with
            // a 20-pixel gap and 6-pixel ticks move it by 13.
            if(borderToTest < axisNumsLabelsMaxHeigh)
            {
                borderToTest = axisNumsLabelsMaxHeigh - borderToTest;
                m_workArea.AxisX.StartValue += borderToTest + MajorTick.Length/2;
            }

            // Критерий горизонтальной вписываемости титла
            if(TitleInner.IsVisible)  InscribeTitle(axisNumsLabelsMaxHeigh); 

            // Критерий вертикальной вписываемости нумбербордеров
            if(MajorTick.Label.TextAngle == 90 || MajorTick.Label.TextAngle == -90)
            {
                Graphics g = Graphics.FromHwnd(m_workArea.DrawArea.Chart.Handle);
                SizeF startTickCurrLabelSize = g.MeasureString(Convert.ToString(startTickVal), MajorTick.Label.Font);
                SizeF endTickCurrLabelSize = g.MeasureString(Convert.ToString(endTickVal), MajorTick.Label.Font);
                // At ±90° a label is centred on its tick, so only half its measured width reaches
                // past the end; both ends are measured and checked.
                InscribeAtBottom(startTickVal, new SizeF(startTickCurrLabelSize.Width/2, startTickCurrLabelSize.Height));
                InscribeAtTop(endTickVal, new SizeF(endTickCurrLabelSize.Width/2, endTickCurrLabelSize.Height));
                g.Dispose();
            }
            else
                if(MajorTick.Label.TextAngle > 0) InscribeAtTop(endTickVal, labelsSize);    
                else if (MajorTick.Label.TextAngle < 0) InscribeAtBottom(startTickVal, labelsSize); 
        }

        /// <summary>
        /// Steps down from currPos in whole intervals and returns the last position before the
        /// bottom end; zero at 110, interval 40, bottom 210 gives 150, 190, 230 and returns 190.
        /// </summary>
        internal float GetStartTickPosition(float currPos, float interval)
        {
            while(currPos < m_endValue) 
                currPos+=interval;
  
            return currPos - interval;
        }

        internal override float ToRelativePosition(float absolutePosition)
        {
            // Inverse of ToAbsolutePosition: with range 0..100 over pixels 10..210, pixel 110
            // gives 50.
            float position = (m_endValue - absolutePosition)*(m_autoMax - m_autoMin)/(m_endValue - m_startValue);
            return m_autoMin + position;
        }

        internal override float ToRelativeLength(float absoluteLength)
        {
            return absoluteLength *(m_autoMax - m_autoMin)/(m_endValue - m_startValue);
        }

        private void InscribeAtTop(float labelPos, SizeF labelSize)
        {
            float topTickPos = ToAbsolutePosition(labelPos);
            // Vertical overhang of the top label above its tick, width·|sin θ|.
            float topTickLbl = (float)Math.Abs(labelSize.Width * Math.Sin(MajorTick.Label.TextAngle * Math.PI/180));

            if(topTickPos - topTickLbl < m_workArea.WorkRect.Top - m_workArea.Indents.Top)
            {
                float inscripDif = topTickLbl - (topTickPos - (m_workArea.WorkRect.Top - m_workArea.Indents.Top));
                // Moving StartValue down changes the scale used by every later ToAbsolutePosition
                // call.
                StartValue += inscripDif;
            } 
        }

        private void InscribeAtBottom(float labelPos, SizeF labelSize)
        {
            float bottomTickPos = ToAbsolutePosition(labelPos);
            float bottomTickLbl = (float)Math.Abs(labelSize.Width * Math.Sin(MajorTick.Label.TextAngle * Math.PI/180));

            // If the bottom label reaches past the work rectangle's bottom, EndValue moves up by
            // the excess.
            if(bottomTickPos + bottomTickLbl > m_workArea.WorkRect.Bottom)
            {
                float inscripDif = bottomTickLbl - (m_workArea.WorkRect.Bottom - bottomTickPos);
                EndValue -= inscripDif;
            } 
        }

        private void InscribeTitle(float axisNumsLabelsMaxHeigh)
        {
            Graphics g = Graphics.FromHwnd(m_workArea.DrawArea.Chart.Handle);
            SizeF titleSize = g.MeasureString(TitleInner.Text, TitleInner.Font);
            g.Dispose();
            // Horizontal extent of the rotated title, width·|cos θ| + height·|sin θ|, which is
            // reserved by moving the horizontal axis start right.
            float titleHeight = (float)(titleSize.Width * Math.Abs((float)Math.Cos(TitleInner.TextAngle * Math.PI/180)) +
                										titleSize.Height * Math.Abs((float)Math.Sin(TitleInner.TextAngle * Math.PI/180)));
            m_workArea.AxisX.StartValue += titleHeight;
            // When an arrow is shown, at least five border widths are kept between the horizontal
            // axis start and the left edge.
            float borderToTestLeft = m_workArea.AxisX.StartValue - Borders.Width*5 - (m_workArea.WorkRect.Left + m_workArea.Indents.Left);
            if(ArrowType != ArrowType.None && borderToTestLeft < 0) m_workArea.AxisX.StartValue += Math.Abs(borderToTestLeft);
            // The title is centred to the left of the labels and the half tick length, halfway
            // along the axis; DrawTitle may move the vertical position according to
            // TitleAlignment.
            TitleLocation = new PointF(m_workArea.AxisX.StartValue - titleHeight/2 - axisNumsLabelsMaxHeigh - 
                										MajorTick.Length/2, (m_startValue+m_endValue)/2);
        }
    } 
}
