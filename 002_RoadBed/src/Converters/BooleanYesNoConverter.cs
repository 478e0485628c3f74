/*
 * Converts booleans to the sYes or sNo resource strings and converts such strings back to
 * booleans, for TypeDescriptor users such as property grids.
 */
namespace Converters
{
    using RoadBed.Properties;
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Runtime.CompilerServices;

    internal sealed class BooleanYesNoConverter : BooleanConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) => 
            (((bool) value) ? Resources.sYes : Resources.sNo);

        /// <summary>
        /// Only an exact match with sYes gives true, so any other text gives false, sNo included; a
        /// non-string value fails the cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value) => 
            (((string) value) == Resources.sYes);
    }
}
