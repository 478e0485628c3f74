/*
 * Serves static two-dimensional double tables to LineTableBase, one by index through GetLine or
 * all at once through GetLines; every instance shares the same tables.
 */
using System.Runtime.CompilerServices;

using Core;

namespace App.Lines5
{
    internal partial class LineProvider : LineTableBase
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

        /// <summary>
        /// readonly fixes only this array reference, so its elements stay writable.
        /// </summary>
        private static readonly double[][,] lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index outside 0 to lines.Length - 1 throws IndexOutOfRangeException.
            return lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Returns the shared array itself, so any change a caller makes is seen by every
            // instance.
            return lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineProvider()
        {
        }
    }
}
