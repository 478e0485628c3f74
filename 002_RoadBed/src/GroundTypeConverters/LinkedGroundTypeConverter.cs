/*
 * Lets a property grid show a LinkedGroundType as a localized name and pick it from a closed
 * drop-down. GetStandardValues supplies the eleven selectable values, ConvertTo turns each value
 * into its resource string for display, and ConvertFrom maps a chosen string back by comparing it
 * with the same resource strings. Both directions must read the same resource entry for a given
 * value, or a selection shown in the list would not convert back.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;

namespace GroundTypeConverters
{
    class LinkedGroundTypeConverter : TypeConverter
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
        /// The array order is the drop-down order; a new enum member has to be added here and to
        /// both conversion methods to be selectable and to round-trip.
        /// </summary>
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            return new StandardValuesCollection(new LinkedGroundType[] { LinkedGroundType.SiltySand, LinkedGroundType.LightLoam, LinkedGroundType.DustyLoam, LinkedGroundType.HeavyDustyLoam,
                                                                         LinkedGroundType.LightClayLoam, LinkedGroundType.HeavyClayLoam, LinkedGroundType.DustyLightClayLoam, 
                                                                         LinkedGroundType.DustyHeavyClayLoam, LinkedGroundType.Clay, LinkedGroundType.CoarseGrained_25, LinkedGroundType.CoarseGrained_50
                                                                          });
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
            // Matching is exact and case-sensitive against the resource text; e.g. the displayed
            // name of SiltySand converts back to SiltySand.
            if (value is string)
            {
                string name = (string)value;
                if (name == Resources.nLinkedGroundTypeSiltySand)
                {
                    return LinkedGroundType.SiltySand;
                }
                if (name == Resources.nLinkedGroundTypeLightLoam)
                {
                    return LinkedGroundType.LightLoam;
                }
                if (name == Resources.nLinkedGroundTypeDustyLoam)
                {
                    return LinkedGroundType.DustyLoam;
                }
                if (name == Resources.nLinkedGroundTypeHeavyDustyLoam)
                {
                    return LinkedGroundType.HeavyDustyLoam;
                }
                if (name == Resources.nLinkedGroundTypeLightClayLoam)
                {
                    return LinkedGroundType.LightClayLoam;
                }
                if (name == Resources.nLinkedGroundTypeHeavyClayLoam)
                {
                    return LinkedGroundType.HeavyClayLoam;
                }
                if (name == Resources.nLinkedGroundTypeDustyLightClayLoam)
                {
                    return LinkedGroundType.DustyLightClayLoam;
                }
                if (name == Resources.nLinkedGroundTypeDustyHeavyClayLoam)
                {
                    return LinkedGroundType.DustyHeavyClayLoam;
                }
                if (name == Resources.nLinkedGroundTypeClay)
                {
                    return LinkedGroundType.Clay;
                }
                // The two coarse-grained entries read resource keys without the leading n;
                // ConvertTo uses the same two keys, so they still round-trip.
                if (name == Resources.LinkedGroundTypeCoarseGrained_25)
                {
                    return LinkedGroundType.CoarseGrained_25;
                }
                if (name == Resources.LinkedGroundTypeCoarseGrained_50)
                {
                    return LinkedGroundType.CoarseGrained_50;
                }
            }
            // Reached by a string equal to none of the eleven names and by any non-string; the
            // base converter raises NotSupportedException.
            return base.ConvertFrom(context, culture, value);
        }
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(string));
        }
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // Only string output is handled here; the case order differs from the list order, but
            // each value maps to the same resource as in ConvertFrom.
            if (destinationType == typeof(string))
            {
                if (value is LinkedGroundType)
                {
                    switch ((LinkedGroundType)value)
                    {
                        case LinkedGroundType.LightClayLoam:
                            {
                                return Resources.nLinkedGroundTypeLightClayLoam;
                            }
                        case LinkedGroundType.HeavyClayLoam:
                            {
                                return Resources.nLinkedGroundTypeHeavyClayLoam;
                            }
                        case LinkedGroundType.DustyLightClayLoam:
                            {
                                return Resources.nLinkedGroundTypeDustyLightClayLoam;
                            }
                        case LinkedGroundType.DustyHeavyClayLoam:
                            {
                                return Resources.nLinkedGroundTypeDustyHeavyClayLoam;
                            }
                        case LinkedGroundType.Clay:
                            {
                                return Resources.nLinkedGroundTypeClay;
                            }
                        case LinkedGroundType.CoarseGrained_25:
                            {
                                return Resources.LinkedGroundTypeCoarseGrained_25;
                            }
                        case LinkedGroundType.CoarseGrained_50:
                            {
                                return Resources.LinkedGroundTypeCoarseGrained_50;
                            }

                        case LinkedGroundType.SiltySand:
                           {
                               return Resources.nLinkedGroundTypeSiltySand;
                           }

                        case LinkedGroundType.LightLoam:
                            {
                                return Resources.nLinkedGroundTypeLightLoam;
                            }

                        case LinkedGroundType.DustyLoam:
                            {
                                return Resources.nLinkedGroundTypeDustyLoam;
                            }

                        case LinkedGroundType.HeavyDustyLoam:
                            {
                                return Resources.nLinkedGroundTypeHeavyDustyLoam;
                            }
                    }
                }
            }
            // Another type, or a LinkedGroundType without a case, goes to the base converter,
            // which for a string target falls back to ToString, so the enum member name would
            // show.
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
