/*
 * Adapts three enumerations of the road-bed calculation model to a property grid, and supplies a
 * modal editor for matrix-valued properties. Each TypeConverter offers a fixed, exclusive list of
 * enum members as a dropdown. It shows each member as a localized resource string and parses that
 * same string back to the member, so display and parsing must use the same resource key for each
 * member. The UITypeEditor opens a dialog on a two-dimensional double array and tells it whether
 * the edited property carries a matrix option attribute.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;

namespace Converters.Pcp
{
    /// <summary>
    /// Converts RoadbedPCPType values for a property grid; a string that matches none of the five
    /// resource texts is passed to the base converter.
    /// </summary>
    internal sealed class PcpTypeConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            // Returning true makes the grid offer a dropdown filled from GetStandardValues.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            // Exclusive means the user can only pick from the list and cannot type a free value,
            // so ConvertFrom normally receives only texts that ConvertTo produced.
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The array order is the dropdown order; a member left out here can still be converted
            // but cannot be picked.
            RoadbedPCPType[] values = new RoadbedPCPType[]
            {
                RoadbedPCPType.PAG14,
                RoadbedPCPType.PAG18,
                RoadbedPCPType.PAG20,
                RoadbedPCPType._1PDN14,
                RoadbedPCPType._1PDN18
            };
            return new StandardValuesCollection(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string text = (string)value;
                // Comparison is exact and case-sensitive against the current resource texts, so a
                // text stored under one UI language will not match after the language changes; if
                // two resources held the same text, the earlier check would win.
                if (text == Resources.PAG14)
                    return RoadbedPCPType.PAG14;
                if (text == Resources.PAG18)
                    return RoadbedPCPType.PAG18;
                if (text == Resources.PAG20)
                    return RoadbedPCPType.PAG20;
                if (text == Resources.n_1PDN14)
                    return RoadbedPCPType._1PDN14;
                if (text == Resources.n_1PDN18)
                    return RoadbedPCPType._1PDN18;
            }
            // Non-strings and unmatched strings reach the base TypeConverter, which throws
            // NotSupportedException rather than returning a default member.
            return base.ConvertFrom(context, culture, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(RoadbedPCPType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is RoadbedPCPType)
            {
                // Each member returns the resource that ConvertFrom checks for it, so a round trip
                // gives back the original: PAG18 becomes Resources.PAG18, and that text becomes
                // PAG18 again.
                switch ((RoadbedPCPType)value)
                {
                    case RoadbedPCPType.PAG20:
                        return Resources.PAG20;
                    case RoadbedPCPType.PAG18:
                        return Resources.PAG18;
                    case RoadbedPCPType.PAG14:
                        return Resources.PAG14;
                    case RoadbedPCPType._1PDN18:
                        return Resources.n_1PDN18;
                    case RoadbedPCPType._1PDN14:
                        return Resources.n_1PDN14;
                }
            }
            // Other destination types, and numeric values that are none of the five members, go to
            // the base converter, which for a string destination falls back to the value's
            // ToString().
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

namespace Converters.Armature
{
    /// <summary>
    /// Follows the same pattern as the PCP converter, for the two armature kinds Periodic and Grid.
    /// </summary>
    internal sealed class ArmatureTypeConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // The list has two entries, and the dropdown shows Periodic first.
            RoadBedReinforcedConcreteArmatureType[] values = new RoadBedReinforcedConcreteArmatureType[]
            {
                RoadBedReinforcedConcreteArmatureType.Periodic,
                RoadBedReinforcedConcreteArmatureType.Grid
            };
            return new StandardValuesCollection(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string text = (string)value;
                if (text == Resources.nArmaturePeriodic)
                    return RoadBedReinforcedConcreteArmatureType.Periodic;
                if (text == Resources.nArmatureGrid)
                    return RoadBedReinforcedConcreteArmatureType.Grid;
            }
            // A string matching neither armature text ends here and is rejected by the base
            // converter.
            return base.ConvertFrom(context, culture, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(RoadBedReinforcedConcreteArmatureType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is RoadBedReinforcedConcreteArmatureType)
            {
                // The resource keys here mirror those in ConvertFrom, so Grid becomes
                // Resources.nArmatureGrid and that text parses back to Grid.
                switch ((RoadBedReinforcedConcreteArmatureType)value)
                {
                    case RoadBedReinforcedConcreteArmatureType.Periodic:
                        return Resources.nArmaturePeriodic;
                    case RoadBedReinforcedConcreteArmatureType.Grid:
                        return Resources.nArmatureGrid;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}

namespace Editors
{
    using Attributes.Matrix;
    using RoadBed.Dialogs.SubgradeLinks;

    /// <summary>
    /// Property-grid editor for properties that hold a double[,] matrix.
    /// </summary>
    internal sealed class MatrixValueEditor : UITypeEditor
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            // Modal style makes the grid show an ellipsis button that calls EditValue.
            return UITypeEditorEditStyle.Modal;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            // Reads attributes of the property being edited, so context and its PropertyDescriptor
            // must be present; only the presence of a MatrixOptionAttribute is passed on, not any
            // of its contents.
            bool hasOption = context.PropertyDescriptor.Attributes.OfType<MatrixOptionAttribute>().FirstOrDefault() != null;
            // The value must be a double[,] or null; any other type throws InvalidCastException at
            // this cast.
            SubgradeLinkDialog.Edit((double[,])value, hasOption);
            // The same array reference is handed back, so an edit takes effect only if it is made
            // to the array itself.
            return value;
        }
    }
}

namespace Converters.Reinforce
{
    using RoadBed.Calculations.Materials;

    /// <summary>
    /// Maps TensarMarkType members, including None, to and from resource texts.
    /// </summary>
    internal sealed class ReinforceTypeConverter : TypeConverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // None comes first, so the dropdown opens with the no-reinforcement choice at the top.
            TensarMarkType[] values = new TensarMarkType[]
            {
                TensarMarkType.None,
                TensarMarkType.TX150,
                TensarMarkType.TX160,
                TensarMarkType.TX170
            };
            return new StandardValuesCollection(values);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string)
            {
                string text = (string)value;
                // None is matched by the sAsphaltReinforceNone resource, so that text must differ
                // from the three mark texts or those members could not be parsed.
                if (text == Resources.sAsphaltReinforceNone)
                    return TensarMarkType.None;
                if (text == Resources.sTensarMarkTX150)
                    return TensarMarkType.TX150;
                if (text == Resources.sTensarMarkTX160)
                    return TensarMarkType.TX160;
                if (text == Resources.sTensarMarkTX170)
                    return TensarMarkType.TX170;
            }
            return base.ConvertFrom(context, culture, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(TensarMarkType);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value is TensarMarkType)
            {
                switch ((TensarMarkType)value)
                {
                    // Each case returns the resource that ConvertFrom tests for the same member,
                    // so the displayed text always parses back.
                    case TensarMarkType.None:
                        return Resources.sAsphaltReinforceNone;
                    case TensarMarkType.TX150:
                        return Resources.sTensarMarkTX150;
                    case TensarMarkType.TX160:
                        return Resources.sTensarMarkTX160;
                    case TensarMarkType.TX170:
                        return Resources.sTensarMarkTX170;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
