/*
 * Holds fourteen static two-dimensional tables of doubles and a jagged array, Lines, which the
 * overrides of the base LineSource hand out, either one table by position or the whole array.
 */
namespace App.Lines
{
    internal partial class LineTable : Geometry3.LineSource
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
        /// GetLine indexes into this array, so its order decides which table each index returns.
        /// </summary>
        private static readonly double[][,] Lines;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index outside 0 to Lines.Length - 1 throws IndexOutOfRangeException, and the
            // table comes back by reference, so writes into it change the shared static data.
            return Lines[index];
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Every LineTable gets this same static array instance, not a copy.
            return Lines;
        }

        /// <summary>
        /// The constructor does no work because all the data is static and shared by every
        /// instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LineTable()
        {
        }
    }
}
