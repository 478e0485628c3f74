/*
 * Gives a LineTableBase subclass a static set of two-dimensional double tables, passed to the base
 * class through two overridden accessors: one returns a single table by index, the other the whole
 * jagged array.
 */
using Core;
namespace Coefficients
{
    partial class CoefficientLineTable : LineTableBase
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
        /// Static, so every instance shares it; both accessors return it as is, so callers get the
        /// same array object.
        /// </summary>
        private static readonly double[][,] Lines;
        /// <summary>
        /// The index goes straight to the array, so a value outside 0 to Lines.Length - 1 throws
        /// IndexOutOfRangeException.
        /// </summary>
        protected override double[,] GetLine(int index)
        {
            return Lines[index];
        }
        protected override double[][,] GetLines()
        {
            return Lines;
        }
        public CoefficientLineTable()
        {
        }
    }
}
