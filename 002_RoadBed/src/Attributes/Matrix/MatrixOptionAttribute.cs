/*
 * Marks a property so the matrix editors pass their option flag as true.
 */
using System;

namespace Attributes.Matrix

{
    [AttributeUsage(AttributeTargets.Property)]
    sealed class MatrixOptionAttribute : Attribute
    {
        public MatrixOptionAttribute()
        {
        }
    }
}
