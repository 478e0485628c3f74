/*
 * Serves a fixed set of two-dimensional number tables to the LineSource base class through two
 * overrides, one returning a single table by position and one returning the whole collection; the
 * tables live in static fields shared by every instance.
 */
using System.Runtime.CompilerServices;

namespace Curves
{
    internal partial class CurveTable : Geometry3.LineSource
    {
        private static readonly double[,] line1;
        private static readonly double[,] line2;
        private static readonly double[,] line3;
        private static readonly double[,] line4;
        private static readonly double[,] line5;
        private static readonly double[,] line6;
        private static readonly double[,] line7;
        private static readonly double[,] line8;
        private static readonly double[,] line9;
        private static readonly double[,] line10;
        private static readonly double[,] line11;
        private static readonly double[,] line12;
        private static readonly double[,] line13;
        private static readonly double[,] line14;
        private static readonly double[][,] lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // Returns the stored array itself rather than a copy, so writes through it are seen by
            // all instances; an index outside the collection throws IndexOutOfRangeException.
            return lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Hands out the same outer array, so the same sharing applies.
            return lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CurveTable()
        {
        }
    }
}
