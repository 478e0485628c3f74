/*
 * Lets a property grid show a StoneType as a localized name and pick it from a closed drop-down of
 * five values. ConvertTo turns a value into its resource string for display, and ConvertFrom maps
 * the chosen string back by comparing it with the same resource strings; a value can only
 * round-trip if both directions read the same resource entry.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;

namespace StoneTypeConverters
{
    class StoneTypeConverter : TypeConverter
    {
        /// <summary>
        /// Tells the grid to offer the standard values as a drop-down.
        /// </summary>
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Marks the list as complete, so the grid treats it as a fixed choice rather than free
        /// text.
        /// </summary>
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// The array order is the drop-down order; a new StoneType member has to be added here and
        /// to both conversion methods.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new StoneType[]{StoneType.BitumenConcrete, StoneType.CementeConcrete, 
                                                         StoneType.DarkStone, StoneType.Stone, StoneType.SandGravelMix});
        }
        /// <summary>
        /// Only string input is accepted; every other source type is reported as unsupported.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string name = (string)value;
                // Exact, case-sensitive comparison with the resource text; the check order differs
                // from the list order, which does not matter as long as the resource strings are
                // distinct.
                if (name == Resources.nBitumenConcrete)
                {
                    return StoneType.BitumenConcrete;
                }
                if (name == Resources.nCementeConcrete)
                {
                    return StoneType.CementeConcrete;
                }
                if (name == Resources.nDarkStone)
                {
                    return StoneType.DarkStone;
                }
                if (name == Resources.nSandGravelMix)
                {
                    return StoneType.SandGravelMix;
                }
                if (name == Resources.nStone)
                {
                    return StoneType.Stone;
                }
            }
            // Reached by an unmatched string or a non-string; the base converter raises
            // NotSupportedException.
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only string output is handled; each case returns the resource that ConvertFrom
            // compares against.
            if (destinationType == typeof(string))
            {
                if (value is StoneType)
                {
                    switch ((StoneType)value)
                    {
                        case StoneType.CementeConcrete:
                            {
                                return Resources.nCementeConcrete;
                            }
                        case StoneType.BitumenConcrete:
                            {
                                return Resources.nBitumenConcrete;
                            }
                        case StoneType.DarkStone:
                            {
                                return Resources.nDarkStone;
                            }
                        case StoneType.SandGravelMix:
                            {
                                return Resources.nSandGravelMix;
                            }
                        case StoneType.Stone:
                            {
                                return Resources.nStone;
                            }
                    }
                }
            }
            // Another type, or a member without a case, goes to the base converter, which for a
            // string target falls back to ToString.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
