namespace ZALNETOR.Chart
{
	using System.Drawing;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// Kind of chart that fills the area between two values of each point.
	///Can be used on both values e.g. For weather statistic it can display a range of temperature in an area﻿.
	/// </summary>
	internal class RangeAreaRenderer : BaseRangedRenderer
	{



		internal static void Render(Series series, Graphics3D g)
		{
			RenderSeries(series, g);

			GraphicsPath gp;


			//render shadow
			if (series.ShadowStyle.IsVisible)
			{
				gp = GetRangedAreaGraphicPath(series, true);
				using (SolidBrush sb = new SolidBrush(Color.FromArgb(DrawingUtils.ProcentToAlpha(series.ShadowStyle.Opacity), series.ShadowStyle.OpacityColor)))
				{
					g.FillPath(sb, gp);
				}
				gp.Dispose();
			}



			gp = GetRangedAreaGraphicPath(series, false);

			using (SolidBrush b = new SolidBrush(series.Color))
			{
				g.FillPath(b, gp);
			}

			g.DrawPath(Pens.Black, gp);
			gp.Dispose();
		}
	}
}
