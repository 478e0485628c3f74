/*
 * Displays any value as the fixed resource text sDifferent and accepts no input. ConvertTo ignores
 * both the value and the destination type. CanConvertFrom refuses every source type, so the text
 * cannot be edited, and GetPropertiesSupported is false, so the property never expands.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using RoadBed.Properties;

namespace Converters.Difference
{
    sealed class DifferentTextConverter
        : TypeConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            bool result;

            result = false;

            return result;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            bool result;

            result =
                (
                    destinationType
                    ==
                    typeof
                    (
                        string
                    )
                );

            return result;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result;

            // The value is never inspected, so every value, null included, shows the same text.
            result = Resources.sDifferent;

            return result;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            bool result;

            result = false;

            return result;
        }
    }
}
