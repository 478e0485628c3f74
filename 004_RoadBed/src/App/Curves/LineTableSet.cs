/*
 * Supplies a fixed table of twenty-two coefficient blocks, each two rows by three columns, to the
 * base class through two overrides. One override returns a single block by index and the other
 * returns the whole table. Only the first thirteen blocks hold values; the last nine all refer to
 * one all-zero block.
 */
using System.Runtime.CompilerServices;

namespace App.Curves
{
    partial class LineTableSet : Core.LineTableBase
    {
        static readonly double[,] Term0 = { {-787.667, -474.734, -91.8157 }, { -1254.78, -1191.2, -329.771 } };
        static readonly double[,] Term1 = { { 986.849, 713.352, 329.351 }, { 2107.68, 2780.53, 1681.53 } };
        static readonly double[,] Term2 = { { 2502.39, 2982.73, 2400.71 }, { 6981.25, 12039.9, 12513.1 } };
        static readonly double[,] Term3 = { { 4859.24, 7457.53, 8781.32 }, { 24944.6, 54948.8, 72186.5 } };
        static readonly double[,] Term4 = { { 13116.4, 33261.7, 51816.6 }, { 142563, 359686, 604835 } };
        static readonly double[,] Term5 = { { 11127.4, 41139.7, 81642.9 }, { 76137.3, 656341, 1875990 } };
        static readonly double[,] Term6 = { { 2645.8, 29991.5, 80403.7 }, { 70782.3, 836812, 3421500 } };
        static readonly double[,] Term7 = { { -2085.03, 8194.33, 42228.1 }, { -12281.5, 267498, 2319700 } };
        static readonly double[,] Term8 = { { -1356.02, -235.858, 10108.2 }, { -13191.6, -17153.6, 363979 } };
        static readonly double[,] Term9 = { { -72.4594, 59.7035, 1238.49 }, { 10.4749, 24600.2, 111543 } };
        static readonly double[,] Term10 = { { -5.46586, 0, 10.948 }, { -23.6359, -6.35303, 7255.1 } };
        static readonly double[,] Term11 = { { -0.00943293, 0, 0 }, { -0.10029, 0, 0 } };
        static readonly double[,] Term12 = { { -1.98515E-06, 0, 0 }, { -6.10921E-06, 0, 0 } };
        static readonly double[,] ZeroTerm = { { 0, 0, 0 }, { 0, 0, 0 } };
        /// <summary>
        /// Indices 13 to 21 all hold the same ZeroTerm instance, so the table has 22 entries and
        /// valid indices run from 0 to 21.
        /// </summary>
        static readonly double[][,] Terms = { Term0, Term1, Term2, Term3, Term4, Term5, Term6, Term7, Term8, Term9, Term10, Term11, Term12, ZeroTerm, ZeroTerm, ZeroTerm, ZeroTerm, ZeroTerm, ZeroTerm, ZeroTerm, ZeroTerm, ZeroTerm };

        /// <summary>
        /// An index outside 0..21 throws IndexOutOfRangeException. The shared static array itself
        /// is returned, so any write through it changes what every later call sees.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index) { return Terms[index]; }

        /// <summary>
        /// Returns the table itself, not a copy, so its entries are the same array references that
        /// GetLine hands out.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines() { return Terms; }
    }
}
