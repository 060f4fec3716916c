/*
 * Builds a single lookup table from each ColorPalette value to the ColorPaletteInfo holding its
 * colours. The singleton's private constructor calls one Register method per palette, and each of
 * these writes its entry into the shared Hashtable; callers then read entries only through the
 * indexer on Instance. Nine palettes follow one pattern: a base colour, usually at alpha 100 of
 * 255, so it is partly transparent, with white as the third filling colour. Office2003 builds
 * separate filling sets for its elements.
 */
using System.Collections;
using System.Drawing;

namespace ZALNETOR.Chart
{
    internal class ColorPalettes
    {

        /// <summary>
        /// Keyed by the boxed enum value; written only during construction, read only through the
        /// indexer.
        /// </summary>
        private Hashtable m_colorPalette2Info = new Hashtable();
        /// <summary>
        /// Created when the type is initialised, so every palette is already registered by the
        /// first read of Instance. Instance fields such as the table are set up before the
        /// constructor body runs, so the Register calls can write into it.
        /// </summary>
        static ColorPalettes _Instance = new ColorPalettes();

        public static ColorPalettes Instance
        {
            get
            {
                return _Instance;
            }
        }

        /// <summary>
        /// Hashtable returns null for a key it lacks, so this returns null for a ColorPalette value
        /// that was never registered rather than throwing. All ten current enum members are
        /// registered below.
        /// </summary>
        public ColorPaletteInfo this[ColorPalette index]
        {
            get
            {
                return (ColorPaletteInfo)m_colorPalette2Info[index];
            }
        }

        /// <summary>
        /// Adding a value to ColorPalette needs a matching Register call here, or the indexer
        /// returns null for it.
        /// </summary>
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
            // The only palette with fully opaque colours, and the only one passing black rather
            // than white as the second WorkAreaColors argument. One FillingColors instance is
            // shared by all five elements.
            FillingColors fillingColors = new FillingColors(Color.Black, Color.Black, Color.White);
            ColorPaletteInfo paletteInfo = new ColorPaletteInfo(new WorkAreaColors(fillingColors, Color.Black, Color.Black), new WorkAreaColors(fillingColors, Color.Black, Color.Black),
              new WorkAreaColors(fillingColors, Color.Black, Color.Black), new ChartColors(fillingColors, Color.Black),
                new SeriesColors(fillingColors, Color.Black, Color.Black, Color.Black, Color.White));
            m_colorPalette2Info[ColorPalette.BlackWhite] = paletteInfo;
        }

        private void RegisterAutumnPalette()
        {
            // FromArgb(100, Color.Yellow) keeps yellow's RGB and sets alpha to 100, so the same
            // translucent colour serves as filling, third WorkAreaColors argument, chart border
            // and the first three series colours. The Berries, Cascade, Confetti, Greens, Iceberg
            // and Springtime palettes repeat this shape with a different base colour.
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
            // Matches the shape of the other single-colour palettes except for the third
            // SeriesColors argument, which takes opaque DarkViolet instead of the alpha-100
            // colour.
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
            // The chart and series share an all-blue set, the work area and title each get their
            // own instance of blue, blue, white, and the legend gets DimGray, Indigo and white.
            // The third WorkAreaColors argument is blue at alpha 100 for the work area and title
            // but alpha 200 for the legend, and the chart border is DarkBlue.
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
}
