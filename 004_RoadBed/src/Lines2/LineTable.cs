/*
 * Keeps fourteen static two-dimensional tables of doubles plus an array of tables, and hands them
 * to the base class either as that whole array or as one element picked by index.
 */
namespace Lines2
{
    using System.Runtime.CompilerServices;

    internal partial class LineTable : Core.LineTableBase
    {
        private static readonly double[,] Line0;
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
        /// <summary>
        /// Both overrides read this array directly, so callers receive the same array objects
        /// rather than copies.
        /// </summary>
        private static readonly double[][,] AllLines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            return AllLines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index below zero or past the array's end throws IndexOutOfRangeException.
            return AllLines[index];
        }
    }
}
