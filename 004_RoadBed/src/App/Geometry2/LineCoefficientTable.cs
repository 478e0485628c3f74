/*
 * Holds fourteen static two-dimensional coefficient tables and serves them to LineTableBase
 * through two overrides, one returning a single table by position and one returning the whole set.
 */
using System;
using System.Runtime.CompilerServices;
using Core;

namespace App.Geometry2
{
    internal partial class LineCoefficientTable : LineTableBase
    {
        #region Fields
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
        private static readonly Double[,] Line14;
        /// <summary>
        /// Jagged array that both accessors read from; readonly stops reassignment of the field but
        /// not changes to its elements.
        /// </summary>
        private static readonly Double[][,] AllLines;
        #endregion Fields

        #region Methods
        /// <summary>
        /// An index outside AllLines' bounds throws IndexOutOfRangeException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Double[,] GetLine(Int32 index) { return AllLines[index]; }

        /// <summary>
        /// Returns the shared array itself, so any change a caller makes is seen by every instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override Double[][,] GetLines() { return AllLines; }
        #endregion Methods

        #region Constructor
        /// <summary>
        /// Each new instance calls Bootstrap.Bootstrap.ivh before it is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineCoefficientTable() { Bootstrap.Bootstrap.ivh(); }
        #endregion Constructor
    }
}
