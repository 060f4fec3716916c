using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace ZALNETOR.Chart
{
    internal class AreaRenderer : BaseRenderer
    {

        internal static void Render(Series series, Graphics3D g)
        {
            if (series.ChartPoints.Count < 2)
            {
                return;
            }
            RenderSeries(series, g);
            ArrayList areaPoints = new ArrayList();
            ArrayList emptyPointsIndexes = new ArrayList();
            int[] emptyPoints = new int[series.ChartPoints.Count];
            int j;
            for (j = 0; j < emptyPoints.Length; j++)
            {
                if (series.ChartPoints[j].Empty)
                {
                    emptyPoints[j] = 1;
                }
            }
            int n;
            for (n = 0; n < emptyPoints.Length; n++)
            {
                if (emptyPoints[n] == 1)
                {
                    if (n != 0)
                    {
                        if (emptyPoints[n - 1] != 1)
                        {
                            emptyPoints[n - 1] = 2;
                        }
                    }
                    if (n != (emptyPoints.Length - 1))
                    {
                        if (emptyPoints[n + 1] != 1)
                        {
                            emptyPoints[n + 1] = 2;
                        }
                    }
                }
            }
            int i2;
            for (i2 = 0; i2 < emptyPoints.Length; i2++)
            {
                if (emptyPoints[i2] == 2)
                {
                    emptyPoints[i2] = 1;
                }
            }
            int emptyPointsState = -1;
            int stateIndex = -1;
            int i3;
            for (i3 = 0; i3 < emptyPoints.Length; i3++)
            {
                if (emptyPointsState != emptyPoints[i3])
                {
                    stateIndex = (stateIndex + 1);
                    emptyPointsState = emptyPoints[i3];
                    areaPoints.Add(new ArrayList());
                    if (i3 != 0)
                    {
                        if (emptyPointsState == 0)
                        {
                            ((ArrayList)areaPoints[stateIndex]).Add(series.ChartPoints[(i3 - 1)]);
                        }
                    }
                    if (i3 != 0)
                    {
                        if (emptyPointsState == 1)
                        {
                            ((ArrayList)areaPoints[(stateIndex - 1)]).Add(series.ChartPoints[i3]);
                        }
                    }
                    if (emptyPointsState == 0)
                    {
                        emptyPointsIndexes.Add(false);
                    }
                    else
                    {
                        emptyPointsIndexes.Add(true);
                    }
                }
                ((ArrayList)areaPoints[stateIndex]).Add(series.ChartPoints[i3]);
            }
            ArrayList list = null;
            foreach (ArrayList tempLoopVar_list in areaPoints)
            {
                list = tempLoopVar_list;
                if (series.ShadowStyle.IsVisible)
                {
                    SolidBrush shBrush = new SolidBrush(series.ShadowStyle.OpacityColor);
                    try
                    {
                        GraphicsPath pathShadow = AreaRenderer.GetAreaPath(list, true, series);
                        g.FillPath(shBrush, pathShadow);
                        pathShadow.Dispose();
                    }
                    finally
                    {
                        if (shBrush != null)
                            shBrush.Dispose();
                    }
                }
                GraphicsPath path = AreaRenderer.GetAreaPath(list, false, series);
                Pen pen = series.GetPen();
                Brush fillBrush = new SolidBrush(series.Color);
                {
                    if ((bool)emptyPointsIndexes[areaPoints.IndexOf(list)] == true)
                    {
                        foreach (ChartPoint point in list)
                        {
                            if (point.Empty)
                            {
                                pen.Dispose();
                                fillBrush.Dispose();
                                pen = series.GetEmptyPen();
                                fillBrush = series.GetEmptyBrush();
                                break;
                            }
                        }
                    }
                }
                g.FillPath(fillBrush, path);
                g.DrawPath(pen, path);
                fillBrush.Dispose();
                pen.Dispose();
                path.Dispose();
            }
        }

        private static GraphicsPath GetAreaPath(ArrayList list, bool shadow, Series series)
        {
            PointF[] pts = new PointF[list.Count];
            System.Drawing.Drawing2D.GraphicsPath areaPath = new System.Drawing.Drawing2D.GraphicsPath();
            float indent = 0;
            if (shadow)
            {
                indent = series.ShadowStyle.Indent;
            }
            int j;
            for (j = 0; j < list.Count; j++)
            {
                ChartPoint point = (ChartPoint)list[j];
                PointF coordinate = GetAbsoluteCoordinates(point, series);
                if (!(coordinate.IsEmpty))
                {
                    if (shadow)
                    {
                        coordinate = GetPointForShadow(coordinate, indent);
                    }
                    pts[j].X = coordinate.X;
                    pts[j].Y = coordinate.Y;
                }
            }
            PointF firstShadowPoint = GetAbsoluteCoordinates((ChartPoint)list[0], series);
            PointF lastShadowPoint = GetAbsoluteCoordinates((ChartPoint)list[(list.Count - 1)], series);
            AxisY yAxis = series.SeriesCollection.Chart.WorkArea.AxisY;
            PointF firstPoint = new PointF();
            PointF lastPoint = new PointF();
            if ((yAxis.AutoMin * yAxis.AutoMax) < 0)
            {
                firstPoint = GetAbsoluteCoordinates(((ChartPoint)list[0]).XValue, 0f, series);
                lastPoint = GetAbsoluteCoordinates(((ChartPoint)list[(list.Count - 1)]).XValue, 0f, series);
            }
            else if (yAxis.AutoMax < 0)
            {
                firstPoint = GetAbsoluteCoordinates(((ChartPoint)list[0]).XValue, yAxis.AutoMax, series);
                lastPoint = GetAbsoluteCoordinates(((ChartPoint)list[(list.Count - 1)]).XValue, yAxis.AutoMax, series);
            }
            else
            {
                firstPoint = GetAbsoluteCoordinates(((ChartPoint)list[0]).XValue, yAxis.AutoMin, series);
                lastPoint = GetAbsoluteCoordinates(((ChartPoint)list[(list.Count - 1)]).XValue, yAxis.AutoMin, series);
            }
            if (shadow)
            {
                firstShadowPoint = GetPointForShadow(firstShadowPoint, indent);
                lastShadowPoint = GetPointForShadow(lastShadowPoint, indent);
                firstPoint = GetPointForShadow(firstPoint, indent);
                lastPoint = GetPointForShadow(lastPoint, indent);
            }
            areaPath.AddLine(firstPoint, firstShadowPoint);
            areaPath.AddLines(pts);
            areaPath.AddLine(lastShadowPoint, lastPoint);
            areaPath.AddLine(lastPoint, firstPoint);
            return areaPath;
        }
    }
    internal class RangeSplineAreaRenderer:  BaseRangedRenderer
    {

        static float m_splineTension;

        internal static void Render(Series series, Graphics3D g)
        {
            RenderSeries(series, g);
            m_splineTension = series.PropertiesHolder.GetFloatValue(ChartTypeProperties.SplineTension);
            PointF[] dPoints = new PointF[series.ChartPoints.Count];
            PointF[] dPointsMax = new PointF[series.ChartPoints.Count];
            GraphicsPath splPath = null;
            if (series.ShadowStyle.IsVisible)
            {
                splPath = GetRangedAreaGraphicPath(series, m_splineTension, true, true);
                using (SolidBrush shBrush = new SolidBrush(Color.FromArgb(DrawingUtils.ProcentToAlpha(series.ShadowStyle.Opacity), series.ShadowStyle.OpacityColor)))
                {
                    g.FillPath(shBrush, splPath);
                }
                splPath.Dispose();
            }
            splPath = GetRangedAreaGraphicPath(series, m_splineTension, true, false);
            using (SolidBrush fillBrush = new SolidBrush(series.Color))
            {
                g.FillPath(fillBrush, splPath);
            }
            g.DrawPath(Pens.Black, splPath);
            splPath.Dispose();
            return;
        }
    }

    internal class PropertiesRegistrator
    {


        public static PropertiesRegistrator Instance
        {
            get
            {
                return _Instance;
            }
        }

        internal BasePropertyLimitation this[string property]
        {
            get
            {
                return (BasePropertyLimitation)valuesLimitations[property];
            }
        }

        Hashtable valuesLimitations = new Hashtable();
        ArrayList m_supportedProperties = new ArrayList();
        static PropertiesRegistrator _Instance = new PropertiesRegistrator();

        private PropertiesRegistrator()
        {
            int seriesPropertiesOnly = 288;
            RegisterFloatProperty(ChartTypeProperties.RelativePointWidth, 0, 1, 1, PropertyHolderType.Series, seriesPropertiesOnly);
            RegisterFloatProperty(ChartTypeProperties.SplineTension, 0, 40, 1, PropertyHolderType.Series, seriesPropertiesOnly);
            RegisterIntProperty(ChartTypeProperties.MaxPixelPointWidth, 0, int.MaxValue, 0, PropertyHolderType.Series, seriesPropertiesOnly);
            RegisterIntProperty(ChartTypeProperties.MinPixelPointWidth, 0, int.MaxValue, 0, PropertyHolderType.Series, seriesPropertiesOnly);
            RegisterBoolProperty(ChartTypeProperties.SideBySideDrawing, false, PropertyHolderType.Series, seriesPropertiesOnly);
            
        }

        void RegisterFloatProperty(string name, float startLimit, float endLimit, float defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new FloatPropertyLimitation(startLimit, endLimit, defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        void RegisterIntProperty(string name, int startLimit, int endLimit, int defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new IntPropertyLimitation(startLimit, endLimit, defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        void RegisterBoolProperty(string name, bool defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new BoolPropertyLimitation(defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        void RegisterEnumProperty(string name, Type enumType, int defaultValue, PropertyHolderType type, int supportedTypes)
        {
            valuesLimitations[name] = new EnumPropertyLimitation(enumType, defaultValue, type, supportedTypes);
            m_supportedProperties.Add(name);
        }

        internal string[] SupportedProperties { get { return (string[])m_supportedProperties.ToArray(typeof(string)); } }

        internal void CheckName(string property)
        {
            if (!(m_supportedProperties.Contains(property) ) )
                throw new UnsupportedPropertyException(property + " property is not supported");

        }

        internal void CheckBoundary(string property, string value, PropertyHolderType holder)
        {
            BasePropertyLimitation limitation = this[property];
            limitation.CheckBoundary(property, value, holder);
        }

    }
    internal class StackedArea100Renderer : BaseRenderer
    {
        internal static void Render(ArrayList seriesCollection, Graphics3D g)
        {
            RenderSeries(seriesCollection, g);
        }
    }

    internal class WorkAreaColors
    {

        FillingColors m_fillingColors;
        Color m_shadowColor;
        Color m_borderColor;

        internal FillingColors FillingColors
        {
            get
            {
                return m_fillingColors;
            }
        }

        internal Color ShadowColor
        {
            get
            {
                return m_shadowColor;
            }
        }

        internal Color BorderColor
        {
            get
            {
                return m_borderColor;
            }
        }

        internal WorkAreaColors(FillingColors fillingColors, Color borderColor, Color shadowColor)
        {
            m_fillingColors = fillingColors;
            m_borderColor = borderColor;
            m_shadowColor = shadowColor;
        }
    }

    internal class SeriesColors
    {

        FillingColors m_fillingColors;
        Color m_shadowColor;
        Color m_seriesColor;
        Color m_lineColor;
        Color m_emptyPointLineColor;

        internal FillingColors FillingColors
        {
            get
            {
                return m_fillingColors;
            }
        }

        internal Color ShadowColor
        {
            get
            {
                return m_shadowColor;
            }
        }

        internal Color LineColor
        {
            get
            {
                return m_lineColor;
            }
        }

        internal Color SeriesColor
        {
            get
            {
                return m_seriesColor;
            }
        }

        internal Color EmptyPointLineColor
        {
            get
            {
                return m_emptyPointLineColor;
            }
        }

        internal SeriesColors(FillingColors fillingColors, Color lineColor, Color shadowColor, Color seriesColor, Color emptyPointLineColor)
        {
            m_fillingColors = fillingColors;
            m_lineColor = lineColor;
            m_shadowColor = shadowColor;
            m_seriesColor = seriesColor;
            m_emptyPointLineColor = emptyPointLineColor;  
        }
    }

    internal class ColorPalettes
    {

        private Hashtable m_colorPalette2Info = new Hashtable();
        static ColorPalettes _Instance = new ColorPalettes();

        public static ColorPalettes Instance
        {
            get
            {
                return _Instance;
            }
        }

        public ColorPaletteInfo this[ColorPalette index]
        {
            get
            {
                return (ColorPaletteInfo)m_colorPalette2Info[index];
            }
        }

        private ColorPalettes()
        {
            RegisterBlackWhitePalette();
            RegisterAutumnPalette();
            RegisterBerriesPalette();
            RegisterCascadePalette();
            RegisterConfettiPalette();
            RegisterGreensPalette();
            RegisterIcebergPalette();
            RegisterMurphyPalette();
            RegisterSpringtimePalette();
            RegisterOffice2003Palette();
        }

        private void RegisterBlackWhitePalette()
        {
            FillingColors fillingColors = new FillingColors(Color.Black, Color.Black, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.Black, Color.Black), new WorkAreaColors(fillingColors, Color.Black, Color.Black),
              new WorkAreaColors(fillingColors, Color.Black, Color.Black), new ChartColors(fillingColors, Color.Black),
                new SeriesColors(fillingColors, Color.Black, Color.Black, Color.Black, Color.White));
            m_colorPalette2Info[ColorPalette.BlackWhite] = paletteInfo;
        }

        private void RegisterAutumnPalette()
        {
            Color color = Color.FromArgb(100, Color.Yellow);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, color, color, Color.White));
            m_colorPalette2Info[ColorPalette.Autumn] = paletteInfo;
        }

        private void RegisterBerriesPalette()
        {
            Color color = Color.FromArgb(100, Color.Red);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, color, color, Color.White));
            m_colorPalette2Info[ColorPalette.Berries] = paletteInfo;
        }

        private void RegisterCascadePalette()
        {
            Color color = Color.FromArgb(100, Color.Gray);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, color, color, Color.White));
            m_colorPalette2Info[ColorPalette.Cascade] = paletteInfo;
        }

        private void RegisterConfettiPalette()
        {
            Color color = Color.FromArgb(100, Color.OrangeRed);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, color, color, Color.White));
            m_colorPalette2Info[ColorPalette.Confetti] = paletteInfo;
        }

        private void RegisterGreensPalette()
        {
            Color color = Color.FromArgb(100, Color.Green);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, color, color, Color.White));
            m_colorPalette2Info[ColorPalette.Greens] = paletteInfo;
        }

        private void RegisterIcebergPalette()
        {
            Color color = Color.FromArgb(100, Color.Blue);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, color, color, Color.White));
            m_colorPalette2Info[ColorPalette.Iceberg] = paletteInfo;
        }

        private void RegisterMurphyPalette()
        {
            Color color = Color.FromArgb(100, Color.DarkViolet);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, Color.DarkViolet, color, Color.White));
            m_colorPalette2Info[ColorPalette.Murphy] = paletteInfo;
        }

        private void RegisterSpringtimePalette()
        {
            Color color = Color.FromArgb(100, Color.DarkGreen);
            FillingColors fillingColors = new FillingColors(color, color, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.White, color), new WorkAreaColors(fillingColors, Color.White, color),
              new WorkAreaColors(fillingColors, Color.White, color), new ChartColors(fillingColors, color),
                new SeriesColors(fillingColors, color, color, color, Color.White));
            m_colorPalette2Info[ColorPalette.Springtime] = paletteInfo;
        }

        private void RegisterOffice2003Palette()
        {
            FillingColors mainSchemeColors = new FillingColors(Color.Blue, Color.Blue, Color.Blue);
            FillingColors workAreaColors = new FillingColors(Color.Blue, Color.Blue, Color.White);
            FillingColors lightSchemeColors = new FillingColors(Color.Blue, Color.Blue, Color.White);
            FillingColors darkSchemeColors = new FillingColors(Color.DimGray, Color.Indigo, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(workAreaColors, Color.Black, Color.FromArgb(100, Color.Blue)),
                new WorkAreaColors(lightSchemeColors, Color.Black, Color.FromArgb(100, Color.Blue)), new WorkAreaColors(darkSchemeColors, Color.Black, Color.FromArgb(200, Color.Blue)),
                new ChartColors(mainSchemeColors, Color.DarkBlue), new SeriesColors(mainSchemeColors, Color.Blue, Color.Blue, Color.Blue, Color.White));
            m_colorPalette2Info[ColorPalette.Office2003] = paletteInfo;
        }

        
    }

    public class UnsupportedPropertyException : BaseChartsException
    {

        public UnsupportedPropertyException(string message) : base(message)
        {

        }

    }


}
