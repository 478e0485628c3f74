using System.Runtime.CompilerServices;

namespace Geometry.Strokes
{
	internal partial class StrokeTable : Geometry3.LineSource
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
		private static readonly double[][,] AllLines;
#if !VBNET
		[MethodImpl(MethodImplOptions.NoInlining)]
#endif
		protected override double[,] GetLine(int index)
		{
			return AllLines[index];
		}
#if !VBNET
		[MethodImpl(MethodImplOptions.NoInlining)]
#endif
		protected override double[][,] GetLines()
		{
			return AllLines;
		}
#if !VBNET
		[MethodImpl(MethodImplOptions.NoInlining)]
#endif
		public StrokeTable()
		{
		}
	}
}
