/*
 * Supplies a line table to Core.LineTableBase through two overrides: GetLines hands back the whole
 * static Strokes array and GetLine one of its entries by index, each entry being a two-dimensional
 * array of doubles.
 */
using System.Runtime.CompilerServices;

namespace App.Strokes
{
    internal partial class StrokeTable : Core.LineTableBase
    {
        private static readonly double[,] Stroke0;
        private static readonly double[,] Stroke1;
        private static readonly double[,] Stroke2;
        private static readonly double[,] Stroke3;
        private static readonly double[,] Stroke4;
        private static readonly double[,] Stroke5;
        private static readonly double[,] Stroke6;
        private static readonly double[,] Stroke7;
        private static readonly double[,] Stroke8;
        private static readonly double[,] Stroke9;
        private static readonly double[,] Stroke10;
        private static readonly double[,] Stroke11;
        private static readonly double[,] Stroke12;
        private static readonly double[,] Stroke13;
        /// <summary>
        /// Shared by every instance because it is static; GetLines returns this same array
        /// reference, not a copy, so a caller's changes are seen by all instances.
        /// </summary>
        private static readonly double[][,] Strokes;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            return Strokes;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index below zero or at or past Strokes.Length throws IndexOutOfRangeException
            // instead of returning null.
            return Strokes[index];
        }

        /// <summary>
        /// Sets no state of its own, since all table data lives in the static fields.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public StrokeTable()
        {
        }
    }
}
