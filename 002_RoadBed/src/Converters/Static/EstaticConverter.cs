using System;
using ArrayConverters;

namespace Converters.Static
{
    /// <summary>
    /// Shows the four Estatic values of a material as rows of the property grid.
    /// </summary>
    internal class EstaticConverter : ArrayItemConverter
    {
        public EstaticConverter()
            : base("nEstatic1", "nEstatic2", "nEstatic3", "nEstatic4")
        {
        }
    }
}
