/*
 * Maps data values in the range m_autoMin..m_autoMax onto a horizontal pixel span
 * m_startValue..m_endValue, and draws the X axis line, title, tick marks and grid lines. Draw
 * first checks that the axis fits the work rectangle, then draws the line, the title, and the
 * major and then minor ticks. DrawAxisGrids picks the first grid positions and passes them to the
 * grid loops. InscribeLabels is a layout pass that lowers AxisY.EndValue and trims this axis's
 * ends so labels and title fit. When the data range straddles zero, ticks and grids are laid out
 * from zero's pixel position.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Axis X
	/// </summary>
	public class AxisX : Axis
	{
		public AxisX(WorkArea workArea) : base(workArea)
		{
			TitleInner.Text = "AxisX";
		}

		internal override void Draw(Graphics3D g)
		{
			// The axis line sits at the pixel height where AxisY places the cross point's Y value.
			PointF startAxisPoint = new PointF(m_startValue, m_workArea.AxisY.ToAbsolutePosition(m_workArea.AxesCrossPoint.Y));
			PointF endAxisPoint = new PointF(m_endValue, m_workArea.AxisY.ToAbsolutePosition(m_workArea.AxesCrossPoint.Y));

			// Nothing is drawn if either end lies outside the work rectangle, the line is at or
			// above the top indent, or the pixel span is empty or reversed.
			if (!m_workArea.WorkRect.Contains(startAxisPoint) || !m_workArea.WorkRect.Contains(endAxisPoint) ||
				(startAxisPoint.Y <= m_workArea.WorkRect.Y + m_workArea.Indents.Top) || (m_startValue >= m_endValue))
			{
				return;
			}
			
			if (Visible)
			{
				DrawAxis(g, startAxisPoint, endAxisPoint);
				DrawTitle(g);
				DrawTicks(g, startAxisPoint, endAxisPoint);
			}
		}		

		private void DrawAxis(Graphics3D g, PointF startAxisPoint, PointF endAxisPoint)
		{
			if (!startAxisPoint.IsEmpty && !endAxisPoint.IsEmpty)
			{
				using (Pen axisPen = Borders.GetPen())
				{
					g.DrawLine(axisPen, startAxisPoint, endAxisPoint);
				}
				DrawAxisArrow(g, endAxisPoint, true /*as X axis*/);
			}
		}

		internal void DrawTicks(Graphics3D g, PointF startAxisPoint, PointF endAxisPoint)
		{
			DrawAxisTics(g, MajorTick, startAxisPoint, endAxisPoint);
			DrawAxisTics(g, MinorTick, startAxisPoint, endAxisPoint);
		}

		private void DrawTitle(Graphics3D g)
		{
			if (!TitleInner.IsVisible)
			{
				return;
			}

			SizeF titleSize = g.MeasureString(TitleInner.Text, TitleInner.Font);
			// Width of the title's bounding box after rotation, w|cos a| + h|sin a|, so a Near or
			// Far title stays inside the span.
			float totalTitleWidth = (float)(titleSize.Width *
				Math.Abs((float)Math.Cos(TitleInner.TextAngle * Math.PI / 180.0)) +
				titleSize.Height * Math.Abs((float)Math.Sin(TitleInner.TextAngle * Math.PI / 180.0)));

			float titleXPoint;
			switch (TitleAlignment)
			{
				case StringAlignment.Near: titleXPoint = m_startValue + totalTitleWidth / 2;
					break;
				case StringAlignment.Far: titleXPoint = m_endValue - totalTitleWidth / 2;
					break;
				case StringAlignment.Center:
				default: titleXPoint = (m_startValue + m_endValue) / 2;
					break;
			}

			TitleInner.DrawCentreRotatedString_Axis(g, titleXPoint, TitleLocation.Y);
		}

		public override float ToAbsolutePosition(float relativePosition)
		{
			// This is a linear map from data to pixels. For example, autoMin 0, autoMax 100 and
			// span 50..250 turn 25 into 50 + 25*200/100 = 100.
			float absPosition = (relativePosition - m_autoMin) * (m_endValue - m_startValue) /
				(m_autoMax - m_autoMin);

			return m_startValue + absPosition;
		}

		public override float ToAbsoluteLength(float relativeLength)
		{
			// Same scale as ToAbsolutePosition without the offset, used to turn data steps into
			// pixel steps.
			return relativeLength * (m_endValue - m_startValue) / (m_autoMax - m_autoMin);
		}

		internal override bool IsHorizontal
		{
			get { return true; }
		}		

		private void DrawAxisTics(Graphics3D g, MinorTickMark axisTick, PointF startAxisPoint, PointF endAxisPoint)
		{
			// Antialiasing is switched off before the ticks are drawn and is not restored here.
			g.SmoothingMode = SmoothingMode.None;

			// A negative product means min and max have opposite signs, so zero is inside the
			// range: ticks run right from zero to the end and left from zero to the start.
			if (m_autoMin * m_autoMax < 0)
			{ // start point of axis lay in nagative semi axis 
				DrawPositiveTics(g, axisTick, 0, new PointF(ToAbsolutePosition(0), startAxisPoint.Y), endAxisPoint);
				DrawNegativeTics(g, axisTick, 0, new PointF(ToAbsolutePosition(0), startAxisPoint.Y), startAxisPoint);
			}
			else
			{
				if (IsZoomed)
				{
					// Steps back whole AutoSteps while staying at or above autoMin. For example,
					// start 7, step 2 and autoMin 2.5 give 5, then 3.
					float labelValue = m_startTickPos; // need to avoid stepwise magnetization
					if (axisTick != null)
					{
						while (labelValue - axisTick.AutoStep >= m_autoMin)
							labelValue -= axisTick.AutoStep;
					}
					DrawPositiveTics(g, axisTick, labelValue,
						new PointF(ToAbsolutePosition(labelValue), endAxisPoint.Y), endAxisPoint);
				}
				else
				{
					DrawPositiveTics(g, axisTick, m_autoMin, startAxisPoint, endAxisPoint);
				}
			}
		}

		private void DrawPositiveTics(Graphics3D g, MinorTickMark axisTick, float labelValue,
			PointF startPoint, PointF endPoint)
		{ // when draws number label uses autoMin value
			float currLabelValue = labelValue;
			float step = ToAbsoluteLength(axisTick.AutoStep);

			// The one-pixel tolerance keeps a tick that lands on the end despite float rounding.
			while (startPoint.X <= endPoint.X + 1)
			{
				if (axisTick is MajorTickMark)
				{
					// Label text is set under the chart lock and rounded to m_precision. The data
					// value advances by AutoStep while the pixel position advances by the matching
					// pixel step.
					WorkArea.DrawArea.Chart.Lock();
					currLabelValue = (float)Math.Round(currLabelValue, (axisTick as MajorTickMark).m_precision);
					(axisTick as MajorTickMark).Label.TextInner = Convert.ToString(currLabelValue);
					WorkArea.DrawArea.Chart.Unlock();
					currLabelValue += axisTick.AutoStep;
				}
				axisTick.Draw(g, startPoint);
				startPoint.X += step;
			}
		}

		private void DrawNegativeTics(Graphics3D g, MinorTickMark axisTick, float labelValue,
			PointF startPoint, PointF endPoint)
		{ // when draws number label uses autoMin value
			float currLabelValue = labelValue;
			float step = ToAbsoluteLength(axisTick.AutoStep);

			// DrawPositiveTics already drew the tick at zero, so this pass starts one step to the
			// left.
			if (currLabelValue == 0)
			{ // avoid repeating
				currLabelValue -= axisTick.AutoStep;
				startPoint.X -= step;
			}

			while (startPoint.X >= endPoint.X - 1)
			{
				if (axisTick is MajorTickMark)
				{
					WorkArea.DrawArea.Chart.Lock();
					(axisTick as MajorTickMark).Label.TextInner = Convert.ToString((float)Math.Round(currLabelValue, (axisTick as MajorTickMark).m_precision));
					WorkArea.DrawArea.Chart.Unlock();
					currLabelValue -= axisTick.AutoStep;
				}

				// The last tick may fall up to one pixel left of the axis start; it is drawn at
				// the start point instead.
				if (startPoint.X <= endPoint.X)
				{// avoid drawing main axis tick twice
					axisTick.Draw(g, endPoint);
				}
				else
				{
					axisTick.Draw(g, startPoint);
				}
				startPoint.X -= step;
			}
		}

		internal void DrawAxisGrids(Graphics3D g)
		{
			float majorPos, minorPos;

			// three-color magnetization
			if (m_autoMin * m_autoMax < 0)
			{
				// With zero inside the range, the first grid position is found by stepping back
				// from zero's pixel by whole steps.
				minorPos = GetStartTickPosition(ToAbsolutePosition(0), ToAbsoluteLength(MinorTick.AutoStep));
				majorPos = GetStartTickPosition(ToAbsolutePosition(0), ToAbsoluteLength(MajorTick.AutoStep));
			}
			else
			{ // two-color magnetization
				if (IsZoomed)
				{
					majorPos = ToAbsolutePosition(m_startTickPos);
					float currMinorTickPos = m_startTickPos;
					// This uses a strict comparison, unlike the tick loop, so the minor start
					// stays strictly above autoMin.
					while (currMinorTickPos - MinorTick.AutoStep > m_autoMin)
						currMinorTickPos -= MinorTick.AutoStep;
					minorPos = ToAbsolutePosition(currMinorTickPos);
				}
				else
				{
					// Not zoomed and not straddling zero: both grids start at the axis start
					// pixel.
					minorPos = m_startValue;
					majorPos = m_startValue;
				}
			}

			if (MinorGrid.Visible)
			{
				DrawMinorGrids(g, minorPos, majorPos);
			}
			if (MajorGrid.Visible)
			{
				DrawMajorGrids(g, majorPos);
			}
		}

		internal void DrawMajorGrids(Graphics3D g, float currPos)
		{
			float step = ToAbsoluteLength(MajorTick.AutoStep);

			// A step below Utils.Epsilon would make the loop nearly endless, so nothing is drawn.
			if (step < Utils.Epsilon) return;
			while (currPos < m_endValue + 1)
			{
				MajorGrid.Draw(g, currPos);
				currPos += step;
			}
		}

		internal void DrawMinorGrids(Graphics3D g, float currPos, float currMajorPos)
		{
			float step = ToAbsoluteLength(MinorTick.AutoStep);
			float majorStep = ToAbsoluteLength(MajorTick.AutoStep);
			
			if (step < Utils.Epsilon) return;
			while (currPos < m_endValue + 1)
			{
				// A minor line within 0.01 px of the expected major position is skipped, and the
				// expected major position moves one major step ahead.
				if (Math.Abs(currPos - currMajorPos) < 0.01f)
				{	// prevent drawing grid number twice
					currMajorPos += majorStep;
					currPos += step;
				}
				else
				{
					MinorGrid.Draw(g, currPos);
					currPos += step;
				}
			}
		}

		/// <summary>
		/// The order matters: label height is reserved on AxisY first, then InscribeTitle works
		/// from that lowered AxisY.EndValue, then this axis's ends are trimmed for label overrun.
		/// </summary>
		internal void InscribeLabels()
		{
			if (!Visible)
			{
				return;
			}

			SizeF axisNumsLabelsSize = SizeF.Empty;
			float minLabel = 0f, maxLabel = 0f;

			// In case main axis crosses y-axis between max and min values
			if (m_autoMin * m_autoMax < 0)
			{
				GetMinLabelPosition(ref minLabel, ref axisNumsLabelsSize);
				GetMaxLabelPosition(ref maxLabel, ref axisNumsLabelsSize);
			}
			else
			{
				GetMaxLabelPosition(m_autoMin, ref maxLabel, ref axisNumsLabelsSize);
				minLabel = m_autoMin;
			}

			// Rotated label height, w|sin a| + h|cos a|.
			float axisNumsLabelsMaxHeigh = (float)(axisNumsLabelsSize.Width *
				Math.Abs((float)Math.Sin(MajorTick.Label.TextAngle * Math.PI / 180.0)) +
				axisNumsLabelsSize.Height * Math.Abs((float)Math.Cos(MajorTick.Label.TextAngle * Math.PI / 180.0)));

			m_workArea.AxisY.EndValue -= axisNumsLabelsMaxHeigh + MajorTick.Length/2;

			// titles of axis Y
			if (TitleInner.IsVisible)
			{
				InscribeTitle(axisNumsLabelsMaxHeigh);
			}

			// angles of axis X numbers
			if (MajorTick.Label.TextAngle > 0)
			{ // >
				InscribeAtRight(maxLabel, axisNumsLabelsSize);
			}
			else if (MajorTick.Label.TextAngle < 0)
			{ //<
				InscribeAtLeft(minLabel, axisNumsLabelsSize);
			}
			else
			{
				Graphics g = Graphics.FromHwnd(m_workArea.DrawArea.Chart.Handle);
				SizeF labelSize = g.MeasureString(Convert.ToString(minLabel), MajorTick.Label.Font);
				InscribeAtLeft(minLabel, new SizeF(labelSize.Width/2, labelSize.Height));
				labelSize = g.MeasureString(Convert.ToString(maxLabel), MajorTick.Label.Font);
				InscribeAtRight(maxLabel, new SizeF(labelSize.Width/2, labelSize.Height));
				g.Dispose();
			}
		}

		/// <summary>
		/// Steps left until at or before m_startValue, then returns one interval back. For example,
		/// 150 with interval 40 and start 50 gives 70; a position landing exactly on the start is
		/// skipped.
		/// </summary>
		internal float GetStartTickPosition(float currPos, float interval)
		{
			while (currPos > m_startValue)
			{
				currPos -= interval;
			}
			return currPos + interval;
		}

		internal override float ToRelativePosition(float absolutePosition)
		{
			// Inverse of ToAbsolutePosition, mapping pixels back to data values.
			float relPosition = (absolutePosition - m_startValue) * (m_autoMax - m_autoMin) /
				(m_endValue - m_startValue);

			return m_autoMin + relPosition;
		}

		internal override float ToRelativeLength(float absoluteLength)
		{
			return absoluteLength * (m_autoMax - m_autoMin) / (m_endValue - m_startValue);
		}
		
		#region Inscribe elements

		private void InscribeAtRight(float labelPos, SizeF labelSize)
		{
			float absPos = ToAbsolutePosition(labelPos);
			
			float charLength = (float)(labelSize.Width *
				Math.Cos(MajorTick.Label.TextAngle * Math.PI / 180.0));

			// EndValue is pulled in by exactly the overrun past the right indent.
			if (absPos + charLength > m_workArea.WorkRect.Right - m_workArea.Indents.Right)
			{
				float shortness = absPos + charLength - (m_workArea.WorkRect.Right - m_workArea.Indents.Right);
				EndValue -= shortness;
			}
		}

		private void InscribeAtLeft(float labelPos, SizeF labelSize)
		{
			float absPos = ToAbsolutePosition(labelPos);
			float charLength = (float)(labelSize.Width *
				Math.Cos(Math.Abs(MajorTick.Label.TextAngle) * Math.PI / 180.0));

			if (absPos - charLength < StartValue)
			{
				// The start moves by only shortness * StartValue/(StartValue+shortness). For
				// example, StartValue 40 and shortness 10 give ratio 0.8, so StartValue becomes
				// 48.
				float shortness = charLength - (absPos - StartValue);
				float total = StartValue + shortness;
				float ratio = StartValue / total;
				StartValue += shortness*ratio;
			}
		}

		private void InscribeTitle(float axisNumsLabelsMaxHeigh)
		{
			Graphics g = Graphics.FromHwnd(m_workArea.DrawArea.Chart.Handle);
			SizeF titleSize = g.MeasureString(TitleInner.Text, TitleInner.Font);
			g.Dispose();
			// Rotated title height, w|sin a| + h|cos a|.
			float totalTitleHeigh = (float)(titleSize.Width *
				Math.Abs((float)Math.Sin(TitleInner.TextAngle * Math.PI / 180.0)) +
				titleSize.Height * Math.Abs((float)Math.Cos(TitleInner.TextAngle * Math.PI / 180.0)));

			m_workArea.AxisY.EndValue -= totalTitleHeigh;

			// To avoid covering X title when the X aren't transferring
			float shortness = m_workArea.AxisY.EndValue + 5 * Borders.Width - (m_workArea.WorkRect.Bottom - m_workArea.Indents.Bottom);
			if (ArrowType != ArrowType.None && shortness > 0)
			{
				m_workArea.AxisY.EndValue -= shortness;
			}

			// Horizontally centred on the span by half the unrotated width. Vertically it sits
			// below the labels, half a major tick and half the title height; DrawTitle uses only
			// this Y.
			TitleLocation = new PointF((m_startValue + m_endValue) / 2 - titleSize.Width / 2, m_workArea.AxisY.EndValue +
				axisNumsLabelsMaxHeigh + MajorTick.Length / 2 + totalTitleHeigh /2);
		}
		#endregion
	}
}
