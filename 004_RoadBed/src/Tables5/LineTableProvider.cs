/*
 * Serves static two-dimensional Double tables to the Core.LineTableBase base class through two
 * overrides: one returns a single table by index, the other returns the whole jagged array.
 */
using System;
using System.Runtime.CompilerServices;

namespace Tables5 {
	internal partial class LineTableProvider : Core.LineTableBase {
		private static readonly Double[,] Line0;
		private static readonly Double[,] Line1;
		private static readonly Double[,] Line2;
		private static readonly Double[,] Line3;
		private static readonly Double[,] Line4;
		private static readonly Double[,] Line5;
		private static readonly Double[,] Line6;
		private static readonly Double[,] Line7;
		private static readonly Double[,] Line8;
		private static readonly Double[,] Line9;
		private static readonly Double[,] Line10;
		private static readonly Double[,] Line11;
		private static readonly Double[,] Line12;
		private static readonly Double[,] Line13;
		/// <summary>
		/// Lines is the array both overrides read; GetLines returns this same reference, so any
		/// caller writing into it affects every instance.
		/// </summary>
		private static readonly Double[][,] Lines;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Double[,] GetLine(Int32 index) {
			// An index outside the bounds of Lines throws IndexOutOfRangeException, since no range
			// check is made here.
			return Lines[index];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override Double[][,] GetLines() {
			return Lines;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public LineTableProvider() {
			// Runs each time an instance is created, before any override can be called on it.
			Bootstrap.Bootstrap.ivh();
		}
	}
}
