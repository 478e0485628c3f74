/*
 * Exposes a fixed set of static two-dimensional double tables through the LineTableBase overrides,
 * either one at a time by position through GetLine or all together through GetLines. Both return
 * the shared static arrays themselves, so a write through either result is seen by every instance.
 */
using System.Runtime.CompilerServices;
using Core;

namespace LineTables3
{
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index outside Lines throws IndexOutOfRangeException; index is not checked here.
            return Lines[index];
        }

        private static readonly double[,] Line13;
        private static readonly double[,] Line14;
        /// <summary>
        /// GetLine and GetLines both read this array. Being static readonly, the reference cannot
        /// be reassigned after type initialization, but its elements can.
        /// </summary>
        private static readonly double[][,] Lines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            return Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineTable()
        {
            // Runs on every construction, not once per type.
            global::Bootstrap.Bootstrap.Initialize();
        }
    }
}
