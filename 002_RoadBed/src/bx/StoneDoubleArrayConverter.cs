using System;
using ArrayConverters;

namespace bx
{
    /// <summary>
    /// Shows the LambdaDeform values of a stone material as rows of the property grid; the rows carry no names of their own.
    /// </summary>
    internal class DoubleArrayConverter : ArrayItemConverter
    {
        public DoubleArrayConverter()
            : base()
        {
        }
    }
}
