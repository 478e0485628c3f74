/*
 * Serves static two-dimensional double tables to LineTableBase: GetLine returns one table from
 * Lines by index, and GetLines returns the whole Lines array.
 */
using System.Runtime.CompilerServices;
using Core;

namespace LookupTables
{
	internal partial class LineTable : LineTableBase
	{
		/// <summary>
		/// Readonly fixes each field's reference, but the array cells themselves stay writable.
		/// </summary>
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

		/// <summary>
		/// NoInlining keeps each override a real call rather than being inlined at call sites.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[,] GetLine(int index)
		{
			// Returns the shared table itself, so a caller's writes change it for everyone; index
			// outside Lines throws IndexOutOfRangeException.
			return Lines[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override double[][,] GetLines()
		{
			// This is the outer array itself, so replacing an element changes what GetLine returns
			// afterward.
			return Lines;
		}
	}
}
