using System;
using ArrayConverters;

namespace NotLinkedTypeConverters
{
    /// <summary>
    /// Shows a Cn or Phi table of a not-linked ground as rows of the property grid; the rows carry no names of their own.
    /// </summary>
    internal class ArrayTypeConverter : ArrayItemConverter
    {
        public ArrayTypeConverter()
            : base()
        {
        }
    }
}
