/*
 * Supplies fixed coordinate data to the LineSource base class through two overrides, one returning
 * a single 3-by-3 block by position and one returning the whole list of fourteen blocks. All data
 * lives in static fields, so every instance reads the same arrays.
 */
namespace App.LineTables {
    internal class LineTable : Geometry3.LineSource {
        /// <summary>
        /// Each LineN field is a block of three rows with three values per row, indexed as [row,
        /// column].
        /// </summary>
        static readonly double[,] Line1 = {{238.526, 525.254, 922.906},
                       {237.414, 522.804, 918.605},
                       {236.509, 520.811, 915.104}};
        static readonly double[,] Line2 = {{233.22, 507.36, 855.52},
                       {232.336, 505.424, 852.098},
                       {231.619, 503.848, 849.304}};
        static readonly double[,] Line3 = {{228.145, 492.319, 788.884},
                       {227.419, 490.727, 786.189},
                       {226.827, 489.433, 783.999}};
        static readonly double[,] Line4 = {{223.301, 477.501, 730.053},
                       {222.694, 476.168, 727.797},
                       {222.197, 475.075, 725.94}};
        static readonly double[,] Line5 = {{218.635, 463.083, 676.91},
                       {218.126, 461.96, 675.008},
                       {217.708, 461.04, 673.45}};
        static readonly double[,] Line6 = {{214.126, 449.096, 630.493},
                       {213.697, 448.152, 628.866},
                       {213.351, 447.394, 627.558}};
        static readonly double[,] Line7 = {{209.722, 435.1, 587.771},
                       {209.359, 434.305, 586.394},
                       {209.07, 433.67, 585.299}};
        static readonly double[,] Line8 = {{205.499, 425.503, 551.773},
                       {205.192, 424.826, 550.609},
                       {204.944, 424.284, 549.748}};
        static readonly double[,] Line9 = {{201.48, 417.523, 518.759},
                       {201.218, 416.957, 517.751},
                       {201.006, 416.488, 516.94}};
        static readonly double[,] Line10 = {{197.477, 411.048, 489.495},
                       {197.252, 410.567, 488.6},
                       {197.073, 410.179, 487.94}};
        static readonly double[,] Line11 = {{193.495, 406.293, 463.583},
                       {193.299, 405.874, 462.787},
                       {193.147, 405.548, 462.199}};
        static readonly double[,] Line12 = {{189.503, 403.107, 440.918},
                       {189.341, 402.756, 440.199},
                       {189.217, 402.497, 439.696}};
        static readonly double[,] Line13 = {{185.502, 402.049, 420.124},
                       {185.362, 401.746, 419.508},
                       {185.257, 401.536, 419.091}};
        static readonly double[,] Line14 = {{181.533, 403.139, 401.014},
                       {181.424, 402.875, 400.471},
                       {181.342, 402.736, 400.127}};
        /// <summary>
        /// Orders the blocks so index 0 is Line1 and index 13 is Line14; readonly fixes only this
        /// field's reference, not the elements of the arrays it holds.
        /// </summary>
        static readonly double[][,] AllLines = {Line1, Line2, Line3, Line4, Line5, Line6, Line7, Line8, Line9, Line10, Line11, Line12, Line13, Line14};
        /// <summary>
        /// Looks up by position, so index 2 yields Line3, and any index outside 0 to 13 throws
        /// IndexOutOfRangeException; NoInlining keeps the JIT from inlining the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[,] GetLine(int index) { return AllLines[index]; }
        /// <summary>
        /// Hands back the static array itself rather than a copy, so a caller writing into it
        /// changes the data every LineTable instance returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override double[][,] GetLines() { return AllLines; }
        /// <summary>
        /// Sets up no state, since the table data is held in static fields initialized before first
        /// use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LineTable() { }
    }
}
