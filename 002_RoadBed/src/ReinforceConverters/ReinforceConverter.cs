/*
 * Lets a property grid offer AsphaltReinforceMode as a fixed list of No, Add and Leave, shown as
 * localized resource strings. ConvertTo turns each value into its resource text, and ConvertFrom
 * maps the same text back by exact string comparison. Both directions must use the same three
 * resources for a value to round-trip. For example, Add is displayed as
 * Resources.sAsphaltReinforceYes, and choosing that text returns Add.
 */
namespace ReinforceConverters
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using bn;
    using RoadBed.Properties;

    internal sealed class ReinforceConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list is exclusive, so the grid allows only these three values.
            return new StandardValuesCollection(new object[]
                                                    {
                                                        AsphaltReinforceMode.No,
                                                        AsphaltReinforceMode.Add,
                                                        AsphaltReinforceMode.Leave
                                                    });
        }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string result = (string)value;

                // Each string is matched exactly against the current resource text, so a culture
                // change between display and parsing can make a match fail.
                if (result == Resources.sAsphaltReinforceNone)
                {
                    return AsphaltReinforceMode.No;
                }
                else if (result == Resources.sAsphaltReinforceYes)
                {
                    return AsphaltReinforceMode.Add;
                }
                else if (result == Resources.sAsphaltReinforceAlways)
                {
                    return AsphaltReinforceMode.Leave;
                }
            }
            // A non-string value, or text that matches none of the three resources, is handled by
            // the base converter.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(AsphaltReinforceMode);
        }

        public override object ConvertTo(
            ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a string target with an AsphaltReinforceMode value is mapped here.
            if (destinationType == typeof(string) && value is AsphaltReinforceMode)
            {
                AsphaltReinforceMode t = (AsphaltReinforceMode)value;

                switch (t)
                {
                    case AsphaltReinforceMode.No:
                        return Resources.sAsphaltReinforceNone;
                    case AsphaltReinforceMode.Add:
                        return Resources.sAsphaltReinforceYes;
                    case AsphaltReinforceMode.Leave:
                        return Resources.sAsphaltReinforceAlways;
                }
            }
            // Other types, and enum values outside the three listed cases, fall through to the
            // base converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
