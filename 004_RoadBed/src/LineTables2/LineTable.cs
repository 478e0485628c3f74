/*
 * Holds fourteen static two-dimensional tables of doubles and hands them out, either one by index
 * or all together through one jagged array, through overrides of the base class's line accessors.
 */
namespace LineTables2
{
	internal partial class LineTable : Core.LineTableBase
	{
		private static readonly double[,] Line01;

		private static readonly double[,] Line02;

		private static readonly double[,] Line03;

		private static readonly double[,] Line04;

		private static readonly double[,] Line05;

		private static readonly double[,] Line06;

		private static readonly double[,] Line07;

		private static readonly double[,] Line08;

		private static readonly double[,] Line09;

		private static readonly double[,] Line10;

		private static readonly double[,] Line11;

		private static readonly double[,] Line12;

		private static readonly double[,] Line13;

		private static readonly double[,] Line14;

		/// <summary>
		/// GetLine indexes this array directly and does no range check of its own, so an index
		/// outside its bounds throws IndexOutOfRangeException.
		/// </summary>
		private static readonly double[][,] AllLines;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			return AllLines[index];
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Returns the shared static array itself, so element writes by any caller change what
			// every instance sees.
			return AllLines;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LineTable()
		{
		}
	}
}
