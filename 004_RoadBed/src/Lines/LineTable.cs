/*
 * Hands the base class shared static tables of doubles, one by position or all at once, through
 * overrides reading the static AllLines array.
 */
using System.Runtime.CompilerServices;
using Core;

namespace Lines
{
    internal partial class LineTable : LineTableBase
    {
        private static readonly double[,] Line0, Line1, Line2, Line3, Line4, Line5, Line6, Line7,
                                          Line8, Line9, Line10, Line11, Line12, Line13;
        private static readonly double[][,] AllLines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {

            // No range check here, so an out-of-range index throws IndexOutOfRangeException.
            return(AllLines[index]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Returns the shared static array itself, so caller changes affect every instance.
            return(AllLines);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineTable()
        {
        }
    }
}
