/*
 * Supplies fixed tables of two-dimensional double arrays to Core.LineTableBase through the
 * overridden GetLine and GetLines; both read the one static Lines array, so every instance shares
 * the same data.
 */
using System.Runtime.CompilerServices;

namespace Curves7
{
    internal partial class LineTable : Core.LineTableBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // Indexes Lines directly, so an index outside its bounds throws
            // IndexOutOfRangeException, and the caller gets the shared array rather than a copy.
            return LineTable.Lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Returns the shared array itself, so any change a caller makes is seen by every
            // LineTable.
            return LineTable.Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineTable()
        {
        }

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

        private static readonly double[][,] Lines;
    }
}
