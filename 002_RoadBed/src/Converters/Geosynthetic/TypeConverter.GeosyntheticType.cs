/*
 * Maps GeosyntheticType to and from localized display text and offers exactly three values in a
 * fixed drop-down list. GetStandardValues supplies Type1, Type2 and Type3. ConvertTo turns each of
 * them into its resource string for display, and ConvertFrom matches a chosen string back to its
 * enum value.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;

namespace Converters.Geosynthetic
{
    sealed class GeosyntheticTypeConverter
        : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            bool result;

            result = true;

            return result;
        }

        /// <summary>
        /// Exclusive means the grid offers only the listed values, so a value outside the list
        /// cannot be typed in.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            bool result;

            result = true;

            return result;
        }

        public override StandardValuesCollection GetStandardValues
        (
            ITypeDescriptorContext context
        )
        {
            StandardValuesCollection result;

            // The order here is the order in which the values appear in the list.
            result =
                new StandardValuesCollection
                (
                    new[]
                    {
                        GeosyntheticType.Type1,
                        GeosyntheticType.Type2,
                        GeosyntheticType.Type3,
                    }
                );

            return result;
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            bool result;

            result =
                (
                    sourceType
                    ==
                    typeof
                    (
                        string
                    )
                );

            return result;
        }

        /// <summary>
        /// Matching uses exact, case-sensitive string equality against the three resource texts, so
        /// any other spelling will not match.
        /// </summary>
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text;
            object result;

            if (value is string)
            {
                text = (string)value;

                if (text == Resources.sGeosyntheticType1)
                {
                    result = GeosyntheticType.Type1;

                    return result;
                }

                if (text == Resources.sGeosyntheticType2)
                {
                    result = GeosyntheticType.Type2;

                    return result;
                }

                if (text == Resources.sGeosyntheticType3)
                {
                    result = GeosyntheticType.Type3;

                    return result;
                }
            }

            // Non-strings, and strings that match no resource text, go to the base TypeConverter,
            // which raises NotSupportedException.
            result = base.ConvertFrom(context, culture, value);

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
                        GeosyntheticType
                    )
                );

            return result;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object result;

            if
                (
                    (destinationType == typeof(string))
                    &&
                    (value is GeosyntheticType)
                )
            {
                // Enum values other than the three listed here drop out of the switch into the
                // base conversion, which for a string target returns value.ToString().
                switch ((GeosyntheticType)value)
                {
                    case GeosyntheticType.Type1:
                        result = Resources.sGeosyntheticType1;
                        return result;

                    case GeosyntheticType.Type2:
                        result = Resources.sGeosyntheticType2;
                        return result;

                    case GeosyntheticType.Type3:
                        result = Resources.sGeosyntheticType3;
                        return result;
                }
            }

            result = base.ConvertTo(context, culture, value, destinationType);

            return result;
        }
    }
}
