using System;
using ArrayConverters;

namespace Converters.Deflection
{
    /// <summary>
    /// Shows the five Edeflect values of a material as rows of the property grid.
    /// </summary>
    internal class DoubleArrayConverter : ArrayItemConverter
    {
        public DoubleArrayConverter()
            : base("nEdeflect1", "nEdeflect2", "nEdeflect3", "nEdeflect4", "nEdeflect5")
        {
        }
    }
}
