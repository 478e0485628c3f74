/*
 * Lets a property grid offer GroundModifierKind as a fixed list of three values, shown as
 * localized resource strings. ConvertTo maps each value to its resource text, and ConvertFrom maps
 * that text back by exact comparison. Both methods therefore rely on the same resource strings for
 * a value to round-trip. For example, Fortified is shown as Resources.sFortified, and selecting
 * that text yields Fortified again.
 */
namespace ModeConverters
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using bt;
    using RoadBed.Properties;

    internal sealed class ModeConverter : TypeConverter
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
            // The list is exclusive, so only these three values can be chosen.
            return new StandardValuesCollection(
                new object[] { GroundModifierKind.None, GroundModifierKind.Fortified, GroundModifierKind.Stabilized });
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

                // The comparison is exact and case-sensitive against the current resource text;
                // any other string goes to the base converter.
                if (result == Resources.sNone)
                {
                    return GroundModifierKind.None;
                }
                else if (result == Resources.sFortified)
                {
                    return GroundModifierKind.Fortified;
                }
                else if (result == Resources.sStabilized)
                {
                    return GroundModifierKind.Stabilized;
                }
            }
            // A non-string value, or text that matches none of the three resources, is handled by
            // the base converter.
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(GroundModifierKind);
        }

        public override object ConvertTo(
            ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only a string target with a GroundModifierKind value is mapped here.
            if (destinationType == typeof(string) && value is GroundModifierKind)
            {
                GroundModifierKind t = (GroundModifierKind)value;

                switch (t)
                {
                    case GroundModifierKind.None:
                        return Resources.sNone;
                    case GroundModifierKind.Fortified:
                        return Resources.sFortified;
                    case GroundModifierKind.Stabilized:
                        return Resources.sStabilized;
                }
            }
            // Other types, and enum values outside the three listed cases, fall through to the
            // base converter.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
