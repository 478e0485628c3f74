using System;
using ArrayConverters;

namespace bw
{
    /// <summary>
    /// Shows the per-zone values of a geosynthetic (Ka, Knp: zones I, II-III, IV-V) as rows of the property grid.
    /// </summary>
    internal class DoubleArrayTypeConverter : ArrayItemConverter
    {
        public DoubleArrayTypeConverter()
            : base("nKaZoneI", "nKaZoneII_III", "nKaZoneIV_V")
        {
        }
    }
}
