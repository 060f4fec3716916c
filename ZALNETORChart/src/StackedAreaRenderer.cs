/*
 * Computes where a stacked area point starts by summing the first Y values of earlier series at
 * the same X value.
 */
using System;
using System.Collections;

namespace ZALNETOR.Chart
{
	/// <summary>
	/// Methods and properties for rendering Area images
	/// </summary>
	internal class StackedAreaRenderer:BaseRenderer
	{
		private static float GetOffset(ArrayList seriesCollection, ChartPoint cp, int serieNumber)
		{
			int cs = 0; 
			float offset = 0;
			foreach(Series serie in seriesCollection)
			{
				if(cs == serieNumber)
					break;
				for(int i = 0; i < serie.ChartPoints.Count; i++)
				{
					ChartPoint liCP = serie.ChartPoints[i];
					// Only values of the same sign stack, so positives rise from positives and
					// negatives fall from negatives: earlier values 3, -2 and 4 under a point of 5
					// give 7.
					if(liCP.XValue == cp.XValue && Math.Sign(liCP.YValues[0]) == Math.Sign(cp.YValues[0]))
						offset += liCP.YValues[0];
				}
				cs++;
			}
			return offset;
		}
	}
}
