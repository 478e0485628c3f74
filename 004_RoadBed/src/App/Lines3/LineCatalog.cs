/*
 * Hands two-dimensional tables of doubles to the base class through two overrides: one returns a
 * single table from AllLines by position, the other returns the whole array.
 */
using System.Runtime.CompilerServices;
namespace App.Lines3 {
    internal partial class LineCatalog : Core.LineTableBase {
        /// <summary>
        /// Line0 through Line13 are fourteen static readonly tables shared by every instance.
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
        private static readonly double[][,] AllLines;
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index) {
            // An index outside AllLines' bounds throws IndexOutOfRangeException.
            return AllLines[index];
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines() {
            // Returns the shared array itself, so writes into it change what later GetLine calls
            // return.
            return AllLines;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineCatalog() {
        }
    }
}
