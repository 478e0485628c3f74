/*
 * Supplies the base class with a fixed set of two-dimensional number tables held in static
 * read-only fields, returning either the whole collection or one table by position.
 */
using System.Runtime.CompilerServices;
using Core;

namespace LineTables4
{
	internal partial class CurveLineTable : LineTableBase
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Returns the shared array itself, not a copy.
			return CurveLineTable.Lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			// An index outside the array's bounds throws IndexOutOfRangeException.
			return CurveLineTable.Lines[index];
		}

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

		private static readonly double[][,] Lines;
	}
}
