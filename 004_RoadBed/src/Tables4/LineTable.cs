/*
 * Supplies fourteen two-dimensional double tables to the base class, through overrides that return
 * either one table by position or the whole ordered set.
 */
namespace Tables4
{
    internal partial class LineTable : Core.LineTableBase
    {
        static readonly double[,] Line1 = _012.aj;
        static readonly double[,] Line2 = _012.ba;
        static readonly double[,] Line3 = _012.bb;
        static readonly double[,] Line4 = _012.bc;
        static readonly double[,] Line5 = _012.bd;
        static readonly double[,] Line6 = _012.be;
        static readonly double[,] Line7 = _012.bf;
        static readonly double[,] Line8 = _012.bg;
        static readonly double[,] Line9 = _012.bh;
        static readonly double[,] Line10 = _012.bi;
        static readonly double[,] Line11 = _012.bj;
        static readonly double[,] Line12 = _012.bk;
        static readonly double[,] Line13 = _012.bl;
        static readonly double[,] Line14 = _012.bm;
		/// <summary>
		/// Static initializers run in textual order, so Line1 to Line14 are assigned before this
		/// array reads them; its order sets each index, so GetLine(0) yields Line1 and GetLine(13)
		/// yields Line14.
		/// </summary>
		static readonly double[][,] AllLines = new double[][,]
		{
			Line1, Line2, Line3, Line4, Line5, Line6, Line7, Line8, Line9, Line10, Line11, Line12, Line13, Line14
		};

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // There is no range check here, so an index below 0 or above 13 throws
            // IndexOutOfRangeException.
            return AllLines[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Returns the shared static array itself rather than a copy, so a caller that writes
            // into it changes what every instance and later GetLine call sees.
            return AllLines;
        }

        /// <summary>
        /// NoInlining keeps each of these methods as its own call instead of merging it into
        /// callers; every construction runs ivh before the instance is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LineTable() { Bootstrap.Bootstrap.ivh(); }
    }
}
