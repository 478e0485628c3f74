/*
 * Supplies a fixed table of lines to the LineTableBase base class. Each line is a two-dimensional
 * array of doubles, and two overrides return either the whole set or one line by position.
 */
using System.Runtime.CompilerServices;
using Core;

namespace Plotting2
{
	internal partial class PlotLines : LineTableBase
	{
		private static double[,] line0;

		private static double[,] line1;

		private static readonly double[,] line2;

		private static readonly double[,] line3;

		private static readonly double[,] line4;

		private static readonly double[,] line5;

		private static readonly double[,] line6;

		private static readonly double[,] line7;

		private static readonly double[,] line8;

		private static readonly double[,] line9;

		private static readonly double[,] line10;

		private static readonly double[,] line11;

		private static readonly double[,] line12;

		private static readonly double[,] line13;

		/// <summary>
		/// Holds the lines in order. GetLine indexes into this array, so an index outside its
		/// bounds throws IndexOutOfRangeException.
		/// </summary>
		private static readonly double[][,] allLines;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Returns the shared array itself rather than a copy.
			return allLines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			return allLines[index];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PlotLines()
			: base()
		{
		}
	}
}
