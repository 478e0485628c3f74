/*
 * Supplies two-dimensional double tables to the LineSource base by overriding its accessors, and
 * every instance shares the same static arrays.
 */
using System.Runtime.CompilerServices;

namespace Curves2
{
	internal partial class CurveTable : Geometry3.LineSource
	{
		private static readonly double[,] Table1;

		private static readonly double[,] Table2;

		private static readonly double[,] Table3;

		private static readonly double[,] Table4;

		private static readonly double[,] Table5;

		private static readonly double[,] Table6;

		private static readonly double[,] Table7;

		private static readonly double[,] Table8;

		private static readonly double[,] Table9;

		private static readonly double[,] Table10;

		private static readonly double[,] Table11;

		private static readonly double[,] Table12;

		private static readonly double[,] Table13;

		private static readonly double[,] Table14;

		private static readonly double[][,] Tables;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			// An index outside Tables throws IndexOutOfRangeException, and the caller gets the
			// shared array itself rather than a copy, so any write to it is seen by every
			// instance.
			return CurveTable.Tables[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Returns the shared outer array itself.
			return CurveTable.Tables;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CurveTable()
		{
		}
	}
}
