/*
 * Lets a property grid show a NotLinkedGroundType as a localized name and pick it from a closed
 * drop-down of four values. ConvertTo turns a value into its resource string for display, and
 * ConvertFrom maps the chosen string back by comparing it with the same resource strings, so each
 * value needs one resource entry used by both directions.
 */
using System;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;

namespace NotLinkedTypeConverters
{
    class NotLinkedGroundTypeConverter : System.ComponentModel.TypeConverter
    {
        /// <summary>
        /// Tells the grid to offer the standard values as a drop-down.
        /// </summary>
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// Marks the list as complete, so the grid treats it as a fixed choice rather than free
        /// text.
        /// </summary>
        public override bool GetStandardValuesExclusive(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }
        /// <summary>
        /// The array order is the drop-down order; a new enum member has to be added here and to
        /// both conversion methods.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new NotLinkedGroundType[] { NotLinkedGroundType.LargeSand, NotLinkedGroundType.AverageSand, 
                                                                            NotLinkedGroundType.MinorSand, NotLinkedGroundType.LightLargeLoam});
        }
        /// <summary>
        /// Only string input is accepted; every other source type is reported as unsupported.
        /// </summary>
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(string));
        }
        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            if (value is string)
            {
                string name = value as string;
                // Exact, case-sensitive comparison with the resource text; e.g. the displayed name
                // of MinorSand converts back to MinorSand.
                if (name == Resources.nNotLinkedGroundTypeLargeSand)
                {
                    return NotLinkedGroundType.LargeSand;
                }
                if (name == Resources.nNotLinkedGroundTypeAverageSand)
                {
                    return NotLinkedGroundType.AverageSand;
                }
                if (name == Resources.nNotLinkedGroundTypeMinorSand)
                {
                    return NotLinkedGroundType.MinorSand;
                }
                if (name == Resources.nNotLinkedGroundTypeLightLargeLoam)
                {
                    return NotLinkedGroundType.LightLargeLoam;
                }
            }
            // Reached by an unmatched string or a non-string; the base converter raises
            // NotSupportedException.
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // Only string output is handled; each case returns the resource that ConvertFrom
            // compares against.
            if(destinationType == typeof(string))
            {
                if(value is NotLinkedGroundType)
                {
                    switch((NotLinkedGroundType)value)
                    {
                        case NotLinkedGroundType.LargeSand:
                            {
                                return Resources.nNotLinkedGroundTypeLargeSand;
                            }
                        case NotLinkedGroundType.AverageSand:
                            {
                                return Resources.nNotLinkedGroundTypeAverageSand;
                            }
                        case NotLinkedGroundType.MinorSand:
                            {
                                return Resources.nNotLinkedGroundTypeMinorSand;
                            }
                        case NotLinkedGroundType.LightLargeLoam:
                            {
                                return Resources.nNotLinkedGroundTypeLightLargeLoam;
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
