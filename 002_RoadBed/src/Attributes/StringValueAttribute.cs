/*
 * Holds one string given to the attribute constructor and hands it back unchanged through
 * GetValue.
 */
namespace Attributes
{
    using System;
    using System.Runtime.CompilerServices;

    internal sealed class StringValueAttribute : Attribute
    {
        private string value;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public StringValueAttribute(string value)
        {
            this.value = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetValue() => 
            this.value;
    }
}
