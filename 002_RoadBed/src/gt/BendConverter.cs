using System;
using ArrayConverters;

namespace gt
{
    /// <summary>
    /// Shows the Ebend table of a linked ground as rows of the property grid; the rows carry no names of their own.
    /// </summary>
    internal class BendConverter : ArrayItemConverter
    {
        public BendConverter()
            : base()
        {
        }
    }
}
