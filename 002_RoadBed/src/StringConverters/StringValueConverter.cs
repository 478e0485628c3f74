/*
 * Shows a string property value after passing it through PavementUtilities.StripMarkup, while text
 * entered by the user is stored exactly as typed. Non-string values are left to the base converter
 * in both directions.
 */
namespace StringConverters
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using LayerSolver;

    internal sealed class StringValueConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType.Equals(typeof(string));
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType.Equals(typeof(string));
        }

        public override object ConvertTo(
            ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            string text = value as string;

            if (text != null)
            {
                // Only the displayed form is processed; the stored value keeps its original text.
                return PavementUtilities.StripMarkup(text);
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;

            if (text != null)
            {
                // Incoming text is stored as-is, with no markup processing.
                return text;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
