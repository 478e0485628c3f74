using System;
using ArrayConverters;

namespace Converters.Alpha
{
    /// <summary>
    /// Shows the two Alpha values of an asphalt as rows of the property grid.
    /// </summary>
    internal class AlphaConverter : ArrayItemConverter
    {
        public AlphaConverter()
            : base("nAlpha1", "nAlpha2")
        {
        }
    }
}
