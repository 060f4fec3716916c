/*
 * Shared helpers: a float comparison with a fixed tolerance, two checks of how legend and title
 * docking relate, and rounding of axis bounds to their largest decimal order of magnitude.
 */
using System;

namespace ZALNETOR.Chart
{
    /// <summary>
    /// Static class with different common methods to using in library.
    /// </summary>
    internal sealed class Utils
    {
        /// <summary>
        /// An absolute tolerance: 1.0005 counts as equal to 1.0, but 1.002 does not.
        /// </summary>
        internal static readonly float Epsilon = 0.001f;
        internal static bool IsSingleEquals( float a, float b )
        {
            return ( Math.Abs( a - b ) < Epsilon ) ? true : false;
        }

        internal static bool HasSameDocking( Legend legend, Title title )
        {
            // The two docking enums are different types, so they are compared by integer value;
            // the result is true only when both are visible.
            return (int)legend.Docking == (int)title.Docking && legend.IsVisible && title.IsVisible;
        }

        internal static bool HasCornerDocking( Legend legend, Title title )
        {
            // If either one is hidden there is no corner.
            if ( ( legend.IsVisible && title.IsVisible ) == false )
            {
                return false;
            }

            // True when the legend docks Left or Right and the title Top or Bottom, or the legend
            // docks Top or Bottom and the title Left or Right. Seven pairs are ruled out here; the
            // eighth, legend Bottom with title Left, is checked in the return below.
            if ( ( ( legend.Docking != LegendDocking.Left || title.Docking != TitleDocking.Top ) &&
                 ( legend.Docking != LegendDocking.Left || title.Docking != TitleDocking.Bottom ) ) &&
                 ( legend.Docking != LegendDocking.Right || title.Docking != TitleDocking.Top ) &&
                 ( legend.Docking != LegendDocking.Right || title.Docking != TitleDocking.Bottom ) &&
                 ( legend.Docking != LegendDocking.Top || title.Docking != TitleDocking.Right ) &&
                 ( legend.Docking != LegendDocking.Top || title.Docking != TitleDocking.Left ) &&
                 ( legend.Docking != LegendDocking.Bottom || title.Docking != TitleDocking.Right ) )
            {
                return legend.Docking == LegendDocking.Bottom && title.Docking == TitleDocking.Left;
            }

            return true;
        }

        /// <summary>
        /// Each bound's order is log10 of its absolute value truncated toward zero, and the larger
        /// order is used. The minimum is rounded and the maximum truncated at that order. Example:
        /// 123 and 4567 give order 3, then 0 and 4, so the results are 0 and 4000.
        /// </summary>
        internal static void AxisMajorBounds( ref float minValue, ref float maxValue )
        {
            float order1 = (float)Math.Log10( Math.Abs( minValue ) );
            order1 = ( order1 < 0 ) ? (float)Math.Ceiling( order1 ) : (float)Math.Floor( order1 );

            float order2 = (float)Math.Log10( Math.Abs( maxValue ) );
            order2 = ( order2 < 0 ) ? (float)Math.Ceiling( order2 ) : (float)Math.Floor( order2 );

            float order = Math.Max( order1, order2 );

            float newMinValue = (float)Math.Round( minValue / Math.Pow( 10.0, order ) );
            float newMaxValue = (int)( maxValue / Math.Pow( 10.0, order ) );

            // If the scaled bounds coincide, both are rounded again with 2 to 15 decimals until
            // they differ. Example: 1200 and 1400 give 1 and 1, then 1.2 and 1.4, so the results
            // are 1200 and 1400.
            for ( int i = 2; ( newMaxValue - newMinValue < Epsilon ) && ( i < 16 ); i++ )
            {
                newMinValue = (float)Math.Round( minValue / Math.Pow( 10.0, order ), i );
                newMaxValue = (float)Math.Round( maxValue / Math.Pow( 10.0, order ), i );
            }

            minValue = (float)( newMinValue * Math.Pow( 10.0, order ) );
            maxValue = (float)( newMaxValue * Math.Pow( 10.0, order ) );
        }

        /// <summary>
        /// Rounds tickStep to one significant digit at its own order of magnitude, for example 0.37
        /// becomes 0.4. If the bounds, scaled as in AxisMajorBounds, collapse to one value, that
        /// step is returned. Otherwise a step that rounds below Epsilon times its order is retried
        /// with more decimals.
        /// </summary>
        internal static float CalculateTickStep_NotUsed_Currently( float minValue, float maxValue, float tickStep )
        {
            float order1 = (float)Math.Log10( Math.Abs( minValue ) );
            order1 = ( order1 < 0 ) ? (float)Math.Ceiling( order1 ) : (float)Math.Floor( order1 );

            float order2 = (float)Math.Log10( Math.Abs( maxValue ) );
            order2 = ( order2 < 0 ) ? (float)Math.Ceiling( order2 ) : (float)Math.Floor( order2 );

            float order = Math.Max( order1, order2 );

            float newMinValue = (float)Math.Round( minValue / Math.Pow( 10.0, order ) );
            float newMaxValue = (int)( maxValue / Math.Pow( 10.0, order ) );

            int i = 1;

            while ( ( newMaxValue - newMinValue < Epsilon ) )
            {
                newMinValue = (float)Math.Round( minValue / Math.Pow( 10.0, order ), i );
                newMaxValue = (float)Math.Round( maxValue / Math.Pow( 10.0, order ), i );
                i++;
            }

            minValue = (float)( newMinValue * Math.Pow( 10.0, order1 ) );
            maxValue = (float)( newMaxValue * Math.Pow( 10.0, order2 ) );

            float minorOrder = (float)Math.Log10( tickStep );

            if ( minorOrder < 0 )
            {
                minorOrder = (float)Math.Floor( minorOrder );
            }
            else
            {
                minorOrder = (float)Math.Floor( minorOrder );
            }

            float correctTickStep = (float)( tickStep / Math.Pow( 10.0, minorOrder ) );
            correctTickStep = (float)Math.Round( correctTickStep );
            correctTickStep *= (float)Math.Pow( 10.0, minorOrder );

            if ( maxValue - minValue < Epsilon )
            {
                return correctTickStep;
            }

            int j = 1;

            while ( correctTickStep < Epsilon * Math.Pow( 10.0, minorOrder ) )
            {
                correctTickStep = (float)( Math.Round(
                    tickStep / Math.Pow( 10.0, minorOrder ), j ) * Math.Pow( 10.0, minorOrder ) );
                j++;
            }

            return correctTickStep;
        }
    }
}
