/*
 * Holds static two-dimensional tables of doubles and exposes them through two overrides of
 * LineTableBase: GetLine returns one table by position and GetLines returns the whole array.
 */
using Core;
using System.Runtime.CompilerServices;

namespace App.Lines4
{
    internal partial class LineTable : LineTableBase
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
        /// Static, so every LineTable instance shares this same array through GetLine and GetLines.
        /// </summary>
        private static readonly double[][,] Lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index outside Lines throws IndexOutOfRangeException; no other check is made.
            return Lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Returns the static array itself, so a caller's changes to its elements are seen by
            // every instance.
            return Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineTable()
        {
        }
    }
}
