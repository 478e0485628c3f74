using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;

namespace Nomograms
{
    /// <summary>
    /// The other halves of the nested nomograms that NomogramTables.cs calls. Where a chart's
    /// digitised data is in the repo (CapacityNomogram, GravelNomogram) the half reads it the way
    /// the sibling charts in NomogramTables.Nomogramms.cs do. Where no file holds a chart's data,
    /// the chart has no lines and its lookup answers false (no value), as a failed lookup does.
    /// </summary>
    internal static partial class NomogramTables
    {
        private partial class CapacityNomogram
        {
            private static double[,] curve1Points;
            private static double[,] curve2Points;
            private static double[,] curve3Points;
            private static double[,] curve4Points;
            private static double[,] correctionFactors;
            private static double[,] indexScales;

            private static CapacityNomogram instance;

            /// <summary>
            /// Lines are kept in index order. The last two entries are the scales, which the lookup
            /// passes by index, so new curves go before them.
            /// </summary>
            private static double[][,] curveSet;

            private static double[] steps;

            /// <summary>
            /// Built on first request and reused afterwards. Every caller shares this one instance,
            /// and with it the IsExtrapolated flag.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static CapacityNomogram GetInstance()
            {
                if (instance == null)
                {
                    instance = new CapacityNomogram();
                }

                return instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override double[,] GetLine(int index)
            {
                // index must lie within curveSet; any other index throws IndexOutOfRangeException.
                return curveSet[index];
            }

            /// <summary>
            /// Reads z for sleeperWidth and x against the curves and steps. Returns true only when
            /// a value is found.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool TryGetValueAndExtrapolation(double sleeperWidth, double x, out double z, out bool isExtrapolated)
            {
                // The flag is cleared first so that an extrapolation from a previous call does not
                // carry into this result.
                IsExtrapolated = false;

                // The last two entries of curveSet are passed as the scale lines. With 6 entries,
                // they are indices 4 and 5.
                var success = TryGetValueByLines(steps, (curveSet.Length - 2), (curveSet.Length - 1), sleeperWidth, x,
                    out z);

                // A failed lookup never reports extrapolation, whatever the flag holds.
                isExtrapolated = success && IsExtrapolated;

                return success;
            }
        }

        private partial class GravelNomogram
        {
            private static double[,] dki;
            private static double[,] risingCurve1;
            private static double[,] risingCurve2;
            private static double[,] risingCurve3;
            private static double[,] risingCurve4;
            private static double[,] risingCurve5;
            private static double[,] risingCurve6;
            private static double[,] risingCurve7;
            private static double[,] risingCurve8;
            private static double[,] risingCurve9;
            private static double[,] risingCurve10;
            private static double[,] risingCurve11;
            private static double[,] risingCurve12;
            private static double[,] risingCurve13;
            private static double[,] risingCurve14;
            private static double[,] risingCurve15;
            private static double[,] risingCurve16;
            private static double[,] fallingCurve1;
            private static double[,] fallingCurve2;
            private static double[,] fallingCurve3;
            private static double[,] fallingCurve4;
            private static double[,] fallingCurve5;
            private static double[,] fallingCurve6;
            private static double[,] fallingCurve7;
            private static double[,] fallingCurve8;
            private static double[,] fallingCurve9;
            private static double[,] inputScale;
            private static double[,] outputScale;
            private static double[] fallingCurveSteps;
            private static double[] risingCurveSteps;
            /// <summary>
            /// Order matters here: the sixteen rising curves come first, then the falling ones, and
            /// the two scales come last.
            /// </summary>
            private static double[][,] curveSet;

            private static GravelNomogram instance;

            /// <summary>
            /// This is the same lazy single instance as CapacityNomogram, so its IsExtrapolated
            /// flag is shared by all callers.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public static GravelNomogram GetInstance()
            {
                if (instance == null)
                {
                    instance = new GravelNomogram();
                }

                return instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected override double[,] GetLine(int index)
            {
                return curveSet[index];
            }

            /// <summary>
            /// Two-stage reading (Nomogramm.TryGetValue): the falling curves, which follow the
            /// sixteen rising ones in curveSet and pair with fallingCurveSteps, give the intermediate value for y; the
            /// rising curves, paired with risingCurveSteps, then give the result for x. The two scales are the
            /// last two entries of curveSet. Nothing in the repo calls this chart.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public bool TryInterpolate(double x, double y, double depth, out double value, out bool isExtrapolated)
            {
                IsExtrapolated = false;
                // risingCurveSteps.Length marks where the rising curves end in curveSet. It has to
                // match their count, or the falling curves are read from the wrong position.
                if (TryGetValue(risingCurveSteps, x, fallingCurveSteps, y, depth, curveSet.Length - 2, curveSet.Length - 1, risingCurveSteps.Length, out value))
                {
                    isExtrapolated = IsExtrapolated;
                    return true;
                }

                // On failure the flag is not read, so no extrapolation is reported.
                isExtrapolated = false;
                return false;
            }
        }

        // The charts below have no digitised data anywhere in the repo: their lookups answer false.

        private class ClayNomogram
        {
            /// <summary>
            /// Created when the class is first used; it holds no data.
            /// </summary>
            private static readonly ClayNomogram instance = new ClayNomogram();

            public static ClayNomogram GetInstance() { return instance; }

            public bool TryInterpolate(double x, double y, double depth, out double value, out bool isExtrapolated)
            {
                // Every lookup fails, returning value 0 and no extrapolation whatever the input.
                // Callers must test the return before using value, because this 0 is not a
                // reading.
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class CurveTables
        {
            private static readonly CurveTables instance = new CurveTables();

            public static CurveTables GetInstance() { return instance; }

            public bool TryInterpolate(double x, double y, double depth, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class SiltNomogram
        {
            private static readonly SiltNomogram instance = new SiltNomogram();

            public static SiltNomogram GetInstance() { return instance; }

            public bool TryInterpolate(double x, double y, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class LowLoadNomogram
        {
            private static readonly LowLoadNomogram instance = new LowLoadNomogram();

            public static LowLoadNomogram GetInstance() { return instance; }

            /// <summary>
            /// The index and argument are ignored, and the answer is always false.
            /// </summary>
            public bool TryInterpolate(int index, double argument, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class MidLoadNomogram
        {
            private static readonly MidLoadNomogram instance = new MidLoadNomogram();

            public static MidLoadNomogram GetInstance() { return instance; }

            public bool TryInterpolate(int index, double argument, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class HighLoadNomogram
        {
            private static readonly HighLoadNomogram instance = new HighLoadNomogram();

            public static HighLoadNomogram GetInstance() { return instance; }

            public bool TryInterpolate(int index, double argument, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class TopNomogram
        {
            private static readonly TopNomogram instance = new TopNomogram();

            public static TopNomogram GetInstance() { return instance; }

            /// <summary>
            /// load is ignored as well, and this chart always answers false.
            /// </summary>
            public bool TryInterpolate(int load, double x, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class BottomNomogram
        {
            private static readonly BottomNomogram instance = new BottomNomogram();

            public static BottomNomogram GetInstance() { return instance; }

            public bool TryInterpolate(int load, double x, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class WideNomogram
        {
            private static readonly WideNomogram instance = new WideNomogram();

            public static WideNomogram GetInstance() { return instance; }

            public bool TryInterpolate(double x, double y, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class ShortSpanNomogram
        {
            private static readonly ShortSpanNomogram instance = new ShortSpanNomogram();

            public static ShortSpanNomogram GetInstance() { return instance; }

            public bool TryInterpolate(double x, double y, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }

        private class BaseCourseNomogram
        {
            private static readonly BaseCourseNomogram instance = new BaseCourseNomogram();

            public static BaseCourseNomogram GetInstance() { return instance; }

            /// <summary>
            /// Shares its name with CapacityNomogram's lookup, but always answers false with value
            /// 0.
            /// </summary>
            public bool TryGetValueAndExtrapolation(double x, double y, out double value, out bool isExtrapolated)
            {
                value = 0;
                isExtrapolated = false;
                return false;
            }
        }
    }
}
