/*
 * Holds fourteen static two-dimensional double tables and serves them to the LineTableBase
 * overrides, one at a time by position or all together through the shared Lines array, and runs
 * bootstrap initialization on each construction.
 */
namespace Tables
{
    using Core;
    using System.Runtime.CompilerServices;

    internal partial class LineTable : LineTableBase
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
        /// Jagged array through which both accessors reach the tables; GetLine indexes it directly,
        /// so an index outside its bounds throws IndexOutOfRangeException.
        /// </summary>
        private static readonly double[][,] Lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            return Lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Returns the array reference itself, so callers share the same tables and any change
            // they make is seen by every instance.
            return Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineTable()
        {
            // Called on every construction, not once per type.
            global::Bootstrap.Bootstrap.Initialize();
        }
    }
}
