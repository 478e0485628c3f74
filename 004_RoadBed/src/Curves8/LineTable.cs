/*
 * Serves a set of static two-dimensional double tables to Core.LineTableBase, handing back one
 * table by position or the whole jagged array of them.
 */
namespace Curves8
{
    internal partial class LineTable : Core.LineTableBase
    {
        private static readonly double[,] Curve1;
        private static readonly double[,] Curve2;
        private static readonly double[,] Curve3;
        private static readonly double[,] Curve4;
        private static readonly double[,] Curve5;
        private static readonly double[,] Curve6;
        private static readonly double[,] Curve7;
        private static readonly double[,] Curve8;
        private static readonly double[,] Curve9;
        private static readonly double[,] Curve10;
        private static readonly double[,] Curve11;
        private static readonly double[,] Curve12;
        private static readonly double[,] Curve13;
        private static readonly double[,] Curve14;
        /// <summary>
        /// GetLine and GetLines read only this array, never the individual Curve fields.
        /// </summary>
        private static readonly double[][,] Curves;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // Returns the stored array itself, so a caller's edits reach every later reader; an
            // index outside Curves throws IndexOutOfRangeException.
            return Curves[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Hands out the shared jagged array, not a copy.
            return Curves;
        }
    }
}
