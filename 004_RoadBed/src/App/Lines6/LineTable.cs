/*
 * Supplies fourteen fixed tables of number pairs by overriding the two accessors of LineTableBase.
 * Each table is a rectangular double array whose rows hold two values. The fourteen are gathered,
 * in declaration order, into one jagged array that both accessors read. GetLines hands out that
 * whole array, and GetLine hands out one table by zero-based position. All the data is static and
 * shared by every instance; construction only adds a Bootstrap.Bootstrap.ivh call.
 */
using Core;
using System.Runtime.CompilerServices;

namespace App.Lines6
{
    internal partial class LineTable : LineTableBase
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines()
        {
            // Returns the shared static array itself, not a copy. Readonly only stops the field
            // from being reassigned, so a caller that writes into an element changes the data
            // every LineTable instance sees.
            return LineTable.Lines;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index)
        {
            // The index is zero-based over Lines, so GetLine(0) is Line1 and GetLine(13) is
            // Line14; any index outside 0 to 13 throws IndexOutOfRangeException. Example:
            // GetLine(2)[0, 1] reads the second value of Line3's first row, 0.51.
            return LineTable.Lines[index];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LineTable()
        {
            // Runs once for each new instance; the static tables are set up by the type
            // initializer, not here.
            Bootstrap.Bootstrap.ivh();
        }

        /// <summary>
        /// Each table is indexed [row, column] with two columns, so GetLength(0) gives the row
        /// count (14 here) and GetLength(1) gives 2. In this table the first column climbs from
        /// 71.5 to 76.82 over eight rows and then falls back to 75.78. It is therefore not sorted,
        /// and rows are kept exactly in the order written.
        /// </summary>
        private static readonly double[,] Line1 = new double[,]
        {
            { 71.5, 0.68 },
            { 72.02, 0.75 },
            { 72.88, 0.82 },
            { 73.77, 0.95 },
            { 74.88, 1.19 },
            { 75.67, 1.44 },
            { 76.35, 1.69 },
            { 76.82, 1.94 },
            { 76.72, 1.98 },
            { 76.56, 2.11 },
            { 76.15, 2.3 },
            { 76.08, 2.29 },
            { 75.98, 2.33 },
            { 75.78, 2.53 }
        };

        /// <summary>
        /// Row counts differ between tables: this one has 16 and Line5 has 11. Code that walks
        /// several tables must read each one's GetLength(0) rather than assume a common length.
        /// </summary>
        private static readonly double[,] Line2 = new double[,]
        {
            { 71.5, 0.58 },
            { 72.49, 0.7 },
            { 73.28, 0.87 },
            { 74.51, 0.98 },
            { 75.37, 1.46 },
            { 76.05, 1.63 },
            { 76.55, 1.86 },
            { 76.82, 2.11 },
            { 76.72, 2.24 },
            { 76.56, 2.53 },
            { 76.25, 2.82 },
            { 76.18, 3 },
            { 76.08, 3.21 },
            { 76, 3.54 },
            { 75.88, 3.65 },
            { 75.78, 4.06 }
        };

        private static readonly double[,] Line3 = new double[,]
        {
            { 71.5, 0.51 },
            { 72.5, 0.63 },
            { 73.29, 0.74 },
            { 74.58, 0.9 },
            { 75.37, 1.25 },
            { 76.02, 1.52 },
            { 76.82, 2.03 },
            { 76.72, 2.3 },
            { 76.56, 2.63 },
            { 76.35, 3 },
            { 76, 3.81 },
            { 75.78, 5.38 }
        };

        private static readonly double[,] Line4 = new double[,]
        {
            { 71.5, 0.43 },
            { 72.5, 0.53 },
            { 73.28, 0.65 },
            { 74.71, 0.73 },
            { 75.32, 0.79 },
            { 76.02, 1 },
            { 76.82, 1.63 },
            { 76.72, 1.86 },
            { 76.56, 2.08 },
            { 76.35, 2.36 },
            { 75.85, 3.4 },
            { 75.78, 4.93 }
        };

        private static readonly double[,] Line5 = new double[,]
        {
            { 71.5, 0.34 },
            { 72.5, 0.47 },
            { 73.28, 0.53 },
            { 74.87, 0.83 },
            { 75.96, 1.08 },
            { 76.36, 1.35 },
            { 76.52, 1.53 },
            { 76.43, 1.76 },
            { 76.18, 2.07 },
            { 75.92, 2.61 },
            { 75.78, 2.95 }
        };

        /// <summary>
        /// The second column here dips from 2.06 to 1.98 between two rows; nothing reorders rows,
        /// so consumers see that order as written.
        /// </summary>
        private static readonly double[,] Line6 = new double[,]
        {
            { 71.48, 0.32 },
            { 72.47, 0.35 },
            { 73.27, 0.5 },
            { 74.86, 0.61 },
            { 75.94, 0.89 },
            { 76.33, 1.11 },
            { 76.5, 1.37 },
            { 76.39, 1.66 },
            { 76.14, 2.06 },
            { 75.88, 1.98 },
            { 75.78, 2.28 },
            { 75.52, 2.6 },
            { 75.44, 3.27 },
            { 75.25, 3.4 }
        };

        private static readonly double[,] Line7 = new double[,]
        {
            { 71.49, 0.25 },
            { 72.45, 0.33 },
            { 73.24, 0.41 },
            { 74.1, 0.49 },
            { 74.92, 0.65 },
            { 75.35, 0.9 },
            { 76.01, 1.15 },
            { 76.49, 1.41 },
            { 76.42, 1.73 },
            { 76.12, 2.22 },
            { 75.89, 1.97 },
            { 75.8, 2.18 },
            { 75.51, 2.56 },
            { 75.44, 2.98 },
            { 75.19, 3.7 },
            { 75.09, 3.85 }
        };

        private static readonly double[,] Line8 = new double[,]
        {
            { 71.49, 0.27 },
            { 72.43, 0.28 },
            { 73.19, 0.37 },
            { 73.96, 0.45 },
            { 74.65, 0.51 },
            { 75.38, 0.68 },
            { 76.04, 0.89 },
            { 76.53, 1.17 },
            { 76.42, 1.49 },
            { 76.07, 1.76 },
            { 75.96, 2.56 },
            { 75.77, 2.7 },
            { 75.37, 3.42 },
            { 75.16, 3.59 },
            { 74.96, 4.27 },
            { 74.74, 4.61 }
        };

        private static readonly double[,] Line9 = new double[,]
        {
            { 71.48, 0.17 },
            { 72.13, 0.22 },
            { 72.79, 0.26 },
            { 73.54, 0.33 },
            { 74.45, 0.4 },
            { 75.5, 0.51 },
            { 76.12, 0.69 },
            { 76.54, 0.91 },
            { 76.33, 1.19 },
            { 76, 1.52 },
            { 75.68, 2.37 },
            { 75.45, 3.14 },
            { 75.2, 3.82 }
        };

        private static readonly double[,] Line10 = new double[,]
        {
            { 71.49, 0.14 },
            { 72.34, 0.18 },
            { 72.69, 0.23 },
            { 73.1, 0.28 },
            { 73.55, 0.32 },
            { 74.68, 0.34 },
            { 76.33, 0.51 },
            { 76.53, 0.88 },
            { 76.41, 1.19 },
            { 76.01, 1.65 },
            { 75.67, 2.09 },
            { 75.37, 2.91 },
            { 75.1, 3.6 }
        };

        private static readonly double[,] Line11 = new double[,]
        {
            { 71.48, 0.12 },
            { 72.28, 0.16 },
            { 72.72, 0.21 },
            { 73.1, 0.25 },
            { 74.39, 0.27 },
            { 75.21, 0.3 },
            { 76.24, 0.43 },
            { 76.53, 0.7 },
            { 76.43, 0.94 },
            { 76.09, 1.26 },
            { 75.66, 1.71 },
            { 75.37, 2.51 },
            { 75, 3.3 }
        };

        private static readonly double[,] Line12 = new double[,]
        {
            { 71.47, 0.09 },
            { 72.23, 0.14 },
            { 72.74, 0.19 },
            { 73.1, 0.22 },
            { 74.05, 0.25 },
            { 74.59, 0.26 },
            { 76.04, 0.34 },
            { 76.54, 0.6 },
            { 76.48, 0.81 },
            { 76.16, 1.07 },
            { 75.63, 1.4 },
            { 75.38, 2.12 },
            { 74.89, 2.92 },
            { 74.63, 3.36 }
        };

        private static readonly double[,] Line13 = new double[,]
        {
            { 71.45, 0.06 },
            { 72.69, 0.12 },
            { 74.04, 0.16 },
            { 74.68, 0.18 },
            { 76.03, 0.25 },
            { 76.27, 0.38 },
            { 76.56, 0.59 },
            { 76.23, 0.8 },
            { 75.98, 1.02 },
            { 75.71, 1.26 },
            { 75.4, 1.91 },
            { 75.1, 2.64 },
            { 74.8, 3.33 },
            { 74.53, 3.74 },
            { 74.31, 3.96 }
        };

        /// <summary>
        /// In this table the first column rises to 76.13, drops to 75.56, climbs again to 76.5 and
        /// then falls. In each of the other thirteen tables it rises once to a single peak and then
        /// falls.
        /// </summary>
        private static readonly double[,] Line14 = new double[,]
        {
            { 71.47, 0.05 },
            { 72.58, 0.09 },
            { 73.58, 0.13 },
            { 74.49, 0.15 },
            { 76.13, 0.24 },
            { 75.56, 0.35 },
            { 75.96, 0.47 },
            { 76.3, 0.57 },
            { 76.5, 0.72 },
            { 75.89, 0.9 },
            { 75.65, 1.23 },
            { 75.03, 2.18 },
            { 74.73, 2.86 },
            { 74.42, 3.59 },
            { 74.25, 4.17 }
        };

        /// <summary>
        /// Static field initializers run in textual order, so this array must stay declared after
        /// Line1 to Line14; if it were moved above them, it would capture fourteen null references.
        /// Its element order defines the index GetLine uses. It holds the same array objects as the
        /// Line fields, not copies.
        /// </summary>
        private static readonly double[][,] Lines = new double[][,]
        {
            LineTable.Line1,
            LineTable.Line2,
            LineTable.Line3,
            LineTable.Line4,
            LineTable.Line5,
            LineTable.Line6,
            LineTable.Line7,
            LineTable.Line8,
            LineTable.Line9,
            LineTable.Line10,
            LineTable.Line11,
            LineTable.Line12,
            LineTable.Line13,
            LineTable.Line14
        };
    }
}
