/*
 * Supplies tables of double values to the base class through two overrides: one returns the whole
 * set of tables and one returns a single table by position. The tables sit in static readonly
 * fields, so every instance serves the same data.
 */
using System.Runtime.CompilerServices;

namespace Charting
{
    internal partial class LineDataProvider : Core.LineTableBase
    {
        private static readonly double[,] Line1;
        private static readonly double[,] Line2;
        private static readonly double[,] Line3;
        private static readonly double[,] Line4;
        private static readonly double[,] Line5;
        private static readonly double[,] Line6;
        private static readonly double[,] Line7;
        private static readonly double[,] Line8;
        private static readonly double[,] Line9;
        private static readonly double[,] Line10;
        private static readonly double[,] Line11;
        private static readonly double[,] Line12;
        private static readonly double[,] Line13;
        private static readonly double[,] Line14;
        /// <summary>
        /// Lines holds the set of tables that both GetLines and GetLine read from.
        /// </summary>
        private static readonly double[][,] Lines;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Each call returns the same array reference, so a change to its elements is seen by
            // every caller.
            return Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index outside 0 to Lines.Length - 1 throws IndexOutOfRangeException.
            return Lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineDataProvider()
        {
        }
    }
}
