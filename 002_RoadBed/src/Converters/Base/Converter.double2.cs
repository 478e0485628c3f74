/*
 * Displays and parses double values through ValueConverter with a digit count fixed by each
 * subclass. Strings are parsed by StrToFloat, doubles going to string are formatted by FloatToStr
 * with that count, and every other case falls back to DoubleConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using RoadBed.FoundationClasses;

namespace Converters.Base
{
    class PrecisionDoubleConverter
        : DoubleConverter
    {
        int digits;

        public PrecisionDoubleConverter(int precision)
        {
            digits = 2;

            // The precision passed in by the subclass sets the number of digits used when
            // formatting.
            digits = precision;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object result;

            if (value is string)
            {
                // Strings go straight to ValueConverter.StrToFloat, so the context and culture
                // arguments play no part in parsing.
                result = ValueConverter.StrToFloat((string)value);
            }
            else
            {
                result = base.ConvertFrom(context, culture, value);
            }

            return result;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result;

            if
                (
                    (value is double)
                    &&
                    (destinationType == typeof(string))
                )
            {
                // Only this direction uses the digit count: with digits 5 the double is handed to
                // FloatToStr together with 5.
                result = ValueConverter.FloatToStr((double)value, digits);
            }
            else
            {
                result = base.ConvertTo(context, culture, value, destinationType);
            }

            return result;
        }
    }
}
