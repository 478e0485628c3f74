/*
 * Serves a fixed group of static two-dimensional double tables to the base class, by position
 * through GetLine or all at once through GetLines, both reading the one static lines field.
 */
using Core;
using System.Runtime.CompilerServices;

namespace App.Tables4
{
	internal partial class LineTables5 : LineTableBase
	{
		private static readonly double[,] group1;

		private static readonly double[,] group2;

		private static readonly double[,] group3;

		private static readonly double[,] group4;

		private static readonly double[,] group5;

		private static readonly double[,] group6;

		private static readonly double[,] group7;

		private static readonly double[,] group8;

		private static readonly double[,] group9;

		private static readonly double[,] group10;

		private static readonly double[,] group11;

		private static readonly double[,] group12;

		private static readonly double[,] group13;

		private static readonly double[,] group14;

		/// <summary>
		/// Shared by every instance, and GetLine indexes it directly, so an out-of-range index
		/// throws IndexOutOfRangeException.
		/// </summary>
		private static readonly double[][,] lines;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			return lines[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// Hands back the array reference itself, so writes by a caller show up in later
			// GetLine results.
			return lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineTables5()
		{
		}
	}
}
