/*
 * Serves a static set of two-dimensional coefficient arrays to Core.LineTableBase through two
 * overrides, one returning a single array by position and one returning the whole collection, both
 * reading state shared by every instance.
 */
namespace Tables3 {
    using System.Runtime.CompilerServices;

    internal partial class CoefficientTable : Core.LineTableBase {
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
        /// <summary>
        /// GetLine indexes this array, so its length bounds the valid positions.
        /// </summary>
        private static readonly double[][,] lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index) {
            // An index outside zero to lines.Length minus one throws IndexOutOfRangeException.
            return lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines() {
            // Returns the shared array itself, so writes through it affect every instance.
            return lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CoefficientTable() {
        }
    }
}
