using System.Runtime.CompilerServices;

namespace DataTables {
    internal partial class LineTable : Core.LineTableBase {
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

        private static readonly double[][,] AllLines;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index) {
            // Index is not range-checked here; a value outside AllLines throws
            // IndexOutOfRangeException.
            return AllLines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines() {
            // Returns the shared static array, not a copy, so a caller's edits show up in every
            // later lookup.
            return AllLines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineTable() {
            // Runs on every construction, before any table is read.
            Bootstrap.Bootstrap.Initialize();
        }
    }
}
