/*
 * Draws 3D dot markers. Each series is shifted along the depth axis by its index times the gap
 * plus the marker size. serCounter carries that index across calls.
 */
using Logic3D;
using System.Collections;

namespace ZALNETOR.Chart
{
	internal class DotRenderer3D : BaseRenderer
	{
		internal static void Render (ArrayList series, Device3D device, ref int serCounter)
		{
			int currentSeries = serCounter;
			
			float gapWidth = Utils3D.GetPointGapWidth3D ((Series) series[0]);

			foreach (Series currentSer in series)
			{
				for (int i = 0; i < currentSer.ChartPoints.Count; i ++) {
					ChartPoint point = currentSer.ChartPoints[i];
					float pointWidth = point.MarkerInner.Size;

					// Depth offset of the marker center, e.g. gap 10, size 6, index 2: 2 * 16 + 3
					// = 35.
					ChartPoint3D.Draw3D (device, point, currentSeries * (gapWidth + pointWidth) + pointWidth / 2);
				}
				currentSeries ++;
				// Written back after each series, so the next renderer continues numbering where
				// this one stopped.
				serCounter = currentSeries;
			}

		}
	}
}
