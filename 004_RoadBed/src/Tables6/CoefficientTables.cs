/*
 * Serves two-dimensional double tables to LineTableBase, one by index through GetLine or all at
 * once through GetLines. Both read the same static Tables array.
 */
using Core;

namespace Tables6
{
    internal partial class CoefficientTables : LineTableBase
    {
        static readonly double[,] Table1 = null;
        static readonly double[,] Table2 = null;
        static readonly double[,] Table3 = null;
        static readonly double[,] Table4 = null;
        static readonly double[,] Table5 = null;
        static readonly double[,] Table6 = null;
        static readonly double[,] Table7 = null;
        static readonly double[,] Table8 = null;
        static readonly double[,] Table9 = null;
        static readonly double[,] Table10 = null;
        static readonly double[,] Table11 = null;
        static readonly double[,] Table12 = null;
        static readonly double[,] Table13 = null;
        static readonly double[,] Table14 = null;
        /// <summary>
        /// Static, so every instance shares it; both overrides read this one array.
        /// </summary>
        static readonly double[][,] Tables = null;
        protected override double[,] GetLine(int index)
        {
            // The index must lie within the bounds of Tables or an IndexOutOfRangeException is
            // thrown; a null Tables gives a NullReferenceException.
            return Tables[index];
        }
        protected override double[][,] GetLines()
        {
            // Returns the static array itself, so any write through it changes what GetLine
            // returns afterwards.
            return Tables;
        }

        /// <summary>
        /// Does no setup of its own, because the tables are static and shared.
        /// </summary>
        public CoefficientTables()
        {

        }
    }
}
