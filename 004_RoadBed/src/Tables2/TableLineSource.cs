/*
 * Overrides two LineTableBase hooks to serve tables of doubles from static storage: GetLine
 * returns one table from the jagged array Lines by position, and GetLines returns that array
 * itself.
 */
using Core;
using System.Runtime.CompilerServices;

namespace Tables2
{
    internal partial class TableLineSource : LineTableBase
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
        /// Being static readonly, this reference can only be assigned in a static initializer or
        /// static constructor of the type.
        /// </summary>
        private static readonly double[][,] Lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // The index is not checked here, so a value outside 0 to Lines.Length minus one throws
            // IndexOutOfRangeException.
            return Lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Callers get the same array instance, not a copy.
            return Lines;
        }
    }
}
