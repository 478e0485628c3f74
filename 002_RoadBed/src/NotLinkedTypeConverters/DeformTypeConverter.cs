using System;
using ArrayConverters;

namespace NotLinkedTypeConverters
{
    /// <summary>
    /// Shows the Edeform table of a not-linked ground as rows of the property grid; the rows carry no names of their own.
    /// </summary>
    internal class DeformTypeConverter : ArrayItemConverter
    {
        public DeformTypeConverter()
            : base()
        {
        }
    }
}
