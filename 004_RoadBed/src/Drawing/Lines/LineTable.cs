/*
 * Declares fourteen static two-dimensional double tables and a static array of such tables, and
 * hands that array to the base class through overridden accessors.
 */
using Core;
namespace Drawing.Lines
{
	internal partial class LineTable : LineTableBase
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
		/// Static, so every instance reads the same array.
		/// </summary>
		private static readonly double[][,] Lines;

		protected override double[][,] GetLines()
		{
			return LineTable.Lines;
		}

		protected override double[,] GetLine(int index)
		{
			// Returns the stored table itself rather than a copy; an index outside the array
			// throws IndexOutOfRangeException.
			return LineTable.Lines[index];
		}

		public LineTable()
		{
		}
	}
}
