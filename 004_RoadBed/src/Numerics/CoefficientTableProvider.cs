/*
 * Serves fixed two-dimensional coefficient tables to the Core.LineTableBase base through two
 * overrides: one returns a single table by position in Lines, the other returns the whole set.
 */
namespace Numerics
{
    partial class CoefficientTableProvider
        : Core.LineTableBase
    {
        static readonly double[,] Line00;
        static readonly double[,] Line01;
        static readonly double[,] Line02;
        static readonly double[,] Line03;
        static readonly double[,] Line04;
        static readonly double[,] Line05;
        static readonly double[,] Line06;
        static readonly double[,] Line07;
        static readonly double[,] Line08;
        static readonly double[,] Line09;
        static readonly double[,] Line10;
        static readonly double[,] Line11;
        static readonly double[,] Line12;
        static readonly double[,] Line13;
        static readonly double[][,] Lines;
        protected override double[,] GetLine(int index)
        {
            // The index is not range-checked here, so an out-of-range value throws
            // IndexOutOfRangeException from the array access.
            return Lines[index];
        }
        protected override double[][,] GetLines()
        {
            // The shared static array itself is returned, so callers can replace its element slots
            // for every instance.
            return Lines;
        }
        public CoefficientTableProvider()
        {
        }
    }
}
