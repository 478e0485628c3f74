/*
 * Supplies its base line table with two-dimensional coefficient arrays, through overrides that
 * return either one array by position or the whole set.
 */
using System.Runtime.CompilerServices;
namespace App.Tables6
{
	internal partial class CoefficientLineTable : Core.LineTableBase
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
		/// Jagged holder that both overrides read from.
		/// </summary>
		private static readonly double[][,] AllLines;
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			// An index outside AllLines throws IndexOutOfRangeException, and callers get the
			// stored array reference, so any change they make is seen by later calls.
			return AllLines[index];
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Returns the shared outer array itself.
			return AllLines;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CoefficientLineTable()
		{
		}
	}
}
