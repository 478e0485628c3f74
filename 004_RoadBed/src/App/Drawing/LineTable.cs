/*
 * Holds fixed numeric lines as single-row two-dimensional arrays and hands the three center
 * temperature lines to the base table through two overrides. GetLine picks one line by position,
 * and GetLines returns the whole group.
 */
namespace App.Drawing
{
    #region

    using System.Runtime.CompilerServices;

    #endregion

    internal partial class LineTable : Core.LineTableBase
    {
        #region Static Fields

        /// <summary>
        /// Six values, as many as centerTemperatureOfTotpc; the Towpc and Toxpc load rows likewise
        /// match their temperature rows' four and three values.
        /// </summary>
        private static readonly double[,] centerLoadOfTotpc = { { 181, 391.2, 589.3, 768.8, 921.7, 2285.9 } };

        private static readonly double[,] centerLoadOfTotpd = { { 128.9, 310.7, 536.5, 703.5, 762.7, 918.4 } };

        private static readonly double[,] centerLoadOfTotps = { { 162.6, 330.3, 555.2, 751, 912.9, 2256.2 } };

        private static readonly double[,] centerLoadOfTowpc = { { 144, 395.5, 743.6, 1068.6 } };

        private static readonly double[,] centerLoadOfTowpd = { { 118.4, 361.1, 496.6 } };

        private static readonly double[,] centerLoadOfTowps = { { 121.1, 335.9, 573.9, 895.2 } };

        private static readonly double[,] centerLoadOfToxpc = { { 108.9, 284.3, 425.1 } };

        private static readonly double[,] centerLoadOfToxpd = { { 105.8, 312, 449.9 } };

        private static readonly double[,] centerLoadOfToxps = { { 78.2, 214.6, 461.5 } };

        private static readonly double[,] centerTemperatureOfTotpc = { { 20, 29, 39, 49, 59, 69 } };

        private static readonly double[,] centerTemperatureOfTowpc = { { 20, 25, 32, 39 } };

        private static readonly double[,] centerTemperatureOfToxpc = { { 20, 25, 35 } };

        private static readonly double[,] auxiliaryLineFirst;

        private static readonly double[,] auxiliaryLineSecond;

        /// <summary>
        /// Position here is the index GetLine takes: 0 is Toxpc (three values), 1 is Towpc (four),
        /// 2 is Totpc (six).
        /// </summary>
        private static readonly double[][,] centerTemperatureLines = { centerTemperatureOfToxpc, centerTemperatureOfTowpc, centerTemperatureOfTotpc };

        #endregion

        #region Methods
        [MethodImpl( MethodImplOptions.NoInlining )]
        protected override double[,] GetLine( int index )
        {
            return centerTemperatureLines[index];
        }

        [MethodImpl( MethodImplOptions.NoInlining )]
        protected override double[][,] GetLines()
        {
            return centerTemperatureLines;
        }
        #endregion

        [MethodImpl( MethodImplOptions.NoInlining )]
        public LineTable()
        {
        }
    }
}
