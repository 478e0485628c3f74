/*
 * Supplies fixed two-dimensional tables of doubles to the base class, which reads them singly by
 * index or all together.
 */
namespace Curves6
{
    internal partial class LineTables5 :
        Core.LineTableBase
    {
        private static readonly double[,]
            Line1,
            Line2,
            Line3,
            Line4,
            Line5,
            Line6,
            Line7,
            Line8,
            Line9,
            Line10,
            Line11,
            Line12,
            Line13,
            Line14;
        /// <summary>
        /// Static readonly, so every instance shares it and it can only be set during type
        /// initialization.
        /// </summary>
        private static readonly double[][,]
            Lines;

        protected override double[,]
            GetLine(int index)
        {
            // An index outside the array throws IndexOutOfRangeException.
            return Lines[index];
        }

        protected override double[][,]
            GetLines()
        {
            return Lines;
        }

        public LineTables5()
        {
            // Runs on every construction.
            Bootstrap.Bootstrap.ivh();
        }
    }
}
