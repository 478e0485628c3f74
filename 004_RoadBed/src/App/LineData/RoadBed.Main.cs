/*
 * Holds two-dimensional double tables as static fields shared by every instance and serves them
 * through overrides of the base class's line accessors, with each construction first running a
 * bootstrap initialization step.
 */
namespace App.LineData
{
    internal partial class StandardLineSet : Core.LineTableBase
    {
        private static readonly double[,] Line01;

        private static readonly double[,] Line02;

        private static readonly double[,] Line03;

        private static readonly double[,] Line04;

        private static readonly double[,] Line05;

        private static readonly double[,] Line06;

        private static readonly double[,] Line07;

        private static readonly double[,] Line08;

        private static readonly double[,] Line09;

        private static readonly double[,] Line10;

        private static readonly double[,] Line11;

        private static readonly double[,] Line12;

        private static readonly double[,] Line13;

        private static readonly double[,] Line14;

        /// <summary>
        /// GetLine indexes this array and GetLines hands out the same static reference, so changing
        /// its elements through a caller affects every instance.
        /// </summary>
        private static readonly double[][,] AllLines;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // An index outside the array's bounds throws IndexOutOfRangeException, since no range
            // check is made here.
            return AllLines[index];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            return AllLines;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StandardLineSet()
        {
            // Runs each time an instance is created, and the NoInlining attribute keeps the JIT
            // from inlining this constructor into its callers.
            Bootstrap.Bootstrap.Initialize();
        }
    }
}
