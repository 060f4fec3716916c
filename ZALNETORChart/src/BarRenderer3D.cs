/*
 * Draws each chart point of every series as a 3D box: the first y value, scaled by a factor, gives
 * the box length and its centre, the x value gives its place along Y, and the series slot gives
 * its depth along Z. The series index starts at serCounter and goes up by one per series, and
 * serCounter is updated through the ref so later renderers go on from the next slot.
 */
using System.Collections;

namespace ZALNETOR.Chart
{
	internal class BarRenderer3D : BaseRenderer
	{
		internal static void Render(ArrayList series, Device3D device, ref int serCounter)
		{
			int seriesIndex = serCounter;
			// Gap and scale factor come from the first series and are used for all series, so the
			// list must hold at least one series.
			float tmpGap = Utils3D.GetPointGapWidth3D((Series)series[0]);
			float k = Utils3D.GetKoefficient3D((Series)series[0]);

			Vector tmpPos = new Vector();
			Vector tmpSize = new Vector();

			foreach (Series tmpSer in series)
			{
				for (int i = 0; i < tmpSer.ChartPoints.Count; i++)
				{
					ChartPoint tmpPoint = tmpSer.ChartPoints[i];
					System.Drawing.Color tmpColor = tmpSer.Color;
					float bWidth = tmpPoint.MarkerInner.Size;

					tmpPos.X = (tmpPoint.yValuesEmpty[0]*k)/2;
					tmpPos.Y = tmpPoint.XValue*k;
					// Centre of this series' depth slot; e.g. index 1, gap 2, width 4 gives
					// 1*(2+4)+4/2 = 8.
					tmpPos.Z = seriesIndex*(tmpGap + bWidth) + bWidth/2;

					tmpSize.X = bWidth;
					tmpSize.Y = bWidth;
					tmpSize.Z = tmpPoint.yValuesEmpty[0]*k;

					FillType fType = FillType.Fill;
					if (tmpPoint.Empty)
					{
						fType = FillType.Wire;
						tmpColor = tmpSer.EmptyPointStyle.Color;
					}

					// A zero value draws no box. Empty points are drawn as wireframe in the
					// empty-point colour and with a -90 rotation instead of 90.
					if(tmpPoint.yValuesEmpty[0] != 0 && tmpPoint.Empty)
						Utils3D.DrawFigure3D(tmpPos, tmpSize, tmpColor, fType, Figure3DType.Box, device, new Vector(0,-90,0));
					if(tmpPoint.yValuesEmpty[0] != 0 && !tmpPoint.Empty)
						Utils3D.DrawFigure3D(tmpPos, tmpSize, tmpColor, fType, Figure3DType.Box, device, new Vector(0,90,0));

					ChartPoint3D.Draw3D(device, tmpPoint, seriesIndex*(tmpGap + bWidth) + bWidth/2);
				}
				seriesIndex++;
				serCounter = seriesIndex;
			}
		}
	}
}
