/*
 * Serves fixed two-dimensional double tables to LineTableBase through two overrides that both read
 * the static jagged array Lines, so every CurveTable instance shares the same data.
 */
using System.Runtime.CompilerServices;
using Core;

namespace CurveData {
    internal partial class CurveTable : LineTableBase {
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
        /// Readonly only fixes this reference; its elements stay writable.
        /// </summary>
        private static readonly double[][,] Lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index) {
            // An index outside Lines throws IndexOutOfRangeException.
            return Lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines() {
            // Returns the shared array itself, so a caller's changes reach every instance.
            return Lines;
        }
    }
}
