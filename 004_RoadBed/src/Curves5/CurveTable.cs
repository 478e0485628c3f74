/*
 * Serves double tables to LineTableBase through two overrides. GetLine picks one two-dimensional
 * table from AllLines by index, and GetLines hands back the AllLines array itself. Fourteen static
 * tables are declared alongside, and each constructor call runs Bootstrap.Bootstrap.ivh.
 */
using Core;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Permissions;
namespace Curves5
{
    internal partial class CurveTable : LineTableBase
    {
        /// <summary>
        /// GetLine does no range check of its own, so an index outside AllLines throws
        /// IndexOutOfRangeException from the array access.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            return AllLines[index];
        }

        /// <summary>
        /// GetLines returns the shared static array itself, so replacing one of its elements
        /// changes what later GetLine calls return.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            return AllLines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CurveTable()
        {
            Bootstrap.Bootstrap.ivh();
        }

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
    }
}
