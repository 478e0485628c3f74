/*
 * Supplies a fixed set of two-dimensional number tables to the LineSource base through two
 * overrides, one returning a single table by index and one returning the whole set.
 */
using Geometry3;

namespace Curves3
{
    internal partial class CurveTable : LineSource
    {
        static readonly double[,] Line0;

        static readonly double[,] Line1;

        static readonly double[,] Line2;

        static readonly double[,] Line3;

        static readonly double[,] Line4;

        static readonly double[,] Line5;

        static readonly double[,] Line6;

        static readonly double[,] Line7;

        static readonly double[,] Line8;

        static readonly double[,] Line9;

        static readonly double[,] Line10;

        static readonly double[,] Line11;

        static readonly double[,] Line12;

        static readonly double[,] Line13;

        /// <summary>
        /// Both overrides read Lines, and because it is static, one set serves every CurveTable
        /// instance.
        /// </summary>
        static readonly double[][,] Lines;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index) => Lines[index];

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines() => Lines;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CurveTable()
        {
        }

    }
}
