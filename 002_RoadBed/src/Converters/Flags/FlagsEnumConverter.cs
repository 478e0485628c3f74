/*
 * Lets a property grid show a flags enum property as an expandable set of yes/no sub-properties,
 * one for each nonzero member. The collapsed value is shown as a comma-joined list of member names
 * or descriptions. GetProperties builds a FlagPropertyDescriptor for each member; each descriptor
 * reads its bit from the current enum value and writes a new value back through the parent
 * property descriptor on the owning instance. ConvertTo produces the collapsed text. Conversion
 * from text is refused, so the value changes only through the sub-properties.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;

namespace Converters.Flags
{
    sealed class FlagsEnumConverter
        : TypeConverter
    {
        /// <summary>
        /// ConvertTo names the members of this enum type; GetProperties takes its type from the
        /// context's property descriptor instead.
        /// </summary>
        Type enumType;

        /// <summary>
        /// Returning true makes the grid expand the property to show the per-flag sub-properties.
        /// </summary>
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            bool result;

            result = true;

            return result;
        }

        public override PropertyDescriptorCollection GetProperties
        (
            ITypeDescriptorContext context,
            object value, 
            Attribute[] attributes
        )
        {
            Array values;
            Type propertyType;
            System.Collections.Generic.List<PropertyDescriptor> descriptors;
            int index;
            object item;
            string name;
            DescriptionAttribute description;
            // This needs a context that carries a PropertyDescriptor. Members are visited in
            // Enum.GetValues order, which is sorted by value.
            values = Enum.GetValues(context.PropertyDescriptor.PropertyType);
            propertyType = context.PropertyDescriptor.PropertyType;
            descriptors = new System.Collections.Generic.List<PropertyDescriptor>();

            for (index = 0; index < values.Length; index++)
            {
                item = values.GetValue(index);

                // Zero has no bit to toggle, so a member such as None gets no sub-property.
                if (Convert.ToInt32(item) == 0)
                {
                    continue;
                }

                name = Enum.GetName(propertyType, item);

                {
                    System.Reflection.FieldInfo field;
                    field = propertyType.GetField(name);

                    // A DescriptionAttribute gives the sub-property a readable label; without one
                    // the member identifier is used.
                    description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
                }

                if (description != null)
                {
                    name = description.Description;
                }

                // Each descriptor receives its flag as an int along with the parent descriptor and
                // instance, which it needs to write the changed enum back.
                descriptors.Add(new FlagPropertyDescriptor(name, Convert.ToInt32(item), propertyType, context.PropertyDescriptor, context.Instance));
            }

            {
                PropertyDescriptorCollection result;
                result = new PropertyDescriptorCollection(descriptors.ToArray());

                return result;
            }
        }

        /// <summary>
        /// The type given here must be the enum whose values are later passed to ConvertTo.
        /// </summary>
        public FlagsEnumConverter(Type type)
        {
            enumType = type;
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
            int flags;

            // Values are read through Convert.ToInt32, so the enum's values must fit in an int.
            flags = Convert.ToInt32(value);

            // When zero has no named member there is no field to read. With no description it
            // falls through to the base conversion.
            if (flags == 0)
            {
                System.Reflection.FieldInfo field;
                field = enumType.GetField(Enum.GetName(enumType, value) ?? string.Empty);

                {
                    DescriptionAttribute description;
                    description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

                    if (description != null)
                    {
                        object result;
                        result = description.Description;

                        return result;
                    }
                }
            }
            else
            {
                {
                    Array values;
                    StringBuilder text;
                    int index;
                    values = Enum.GetValues(enumType);
                    text = new StringBuilder();

                    for (index = 0; index < values.Length; index++)
                    {
                        object item;
                        int itemValue;
                        item = values.GetValue(index);

                        itemValue = Convert.ToInt32(item);

                        if (itemValue == 0)
                        {
                            continue;
                        }

                        // A member is listed when all of its bits are set in flags, so composite
                        // members appear alongside their parts. With A = 1, B = 2, AB = 3 and
                        // flags 3, the text is "A, B, AB"; with flags 1 it is just "A".
                        if ((itemValue & flags) == itemValue)
                        {
                            string name;
                            name = Enum.GetName(enumType, item);

                            {
                                System.Reflection.FieldInfo field;
                                field = enumType.GetField(name);

                                {
                                    DescriptionAttribute description;
                                    description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));

                                    if (description != null)
                                    {
                                        name = description.Description;
                                    }
                                }
                            }

                            if (text.Length > 0)
                            {
                                text.Append(", ");
                            }

                            text.Append(name);
                        }
                    }

                    // If no member's bits are contained in flags, for example 8 when no member has
                    // that bit, the text stays empty and the base conversion is used instead.
                    if (text.Length > 0)
                    {
                        {
                            object result;
                            result = text.ToString();

                            return result;
                        }
                    }
                }
            }

            {
                object result;
                result = base.ConvertTo(context, culture, value, destinationType);

                return result;
            }
        }

        /// <summary>
        /// Typed text is never parsed, so the value can only change through the flag
        /// sub-properties.
        /// </summary>
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            bool result;

            result = false;

            return result;
        }

        /// <summary>
        /// Exposes one bit of the parent enum as a bool property. The component it receives is the
        /// enum value itself, and changes are written to the owning instance through the parent
        /// descriptor, not to that value.
        /// </summary>
        class FlagPropertyDescriptor
            : PropertyDescriptor
        {
            string flagName;
            int flag;
            Type enumType;
            PropertyDescriptor parentDescriptor;
            object instance;
            BooleanYesNoConverter converter;

            internal FlagPropertyDescriptor
            (
                string name,
                int flagValue, 
                Type type, 
                PropertyDescriptor parent, 
                object owner
            )
                : base
                (
                    name,
                    null
                )
            {
                // A single BooleanYesNoConverter instance is kept and served as this descriptor's
                // Converter.
                converter = new BooleanYesNoConverter();

                flagName = name;
                flag = flagValue;
                enumType = type;
                instance = owner;
                parentDescriptor = parent;
            }

            public override TypeConverter Converter
            {
                get
                {
                    TypeConverter result;
                    result = converter;

                    return result;
                }
            }

            public override bool CanResetValue(object component)
            {
                bool result;
                result = true;

                return result;
            }

            /// <summary>
            /// The enum type is reported as the component, matching the enum value that GetValue
            /// and SetValue receive.
            /// </summary>
            public override Type ComponentType
            {
                get
                {
                    Type result;
                    result = enumType;

                    return result;
                }
            }

            public override object GetValue(object component)
            {
                int current;
                object result;
                current = Convert.ToInt32(component);

                // True only when every bit of flag is set. With flag 3 and current 1 the result is
                // false; with current 7 it is true.
                result = (current & flag) == flag;

                return result;
            }

            /// <summary>
            /// The new value is built from the component's current bits, so the component must be
            /// the latest enum value. Enum.ToObject boxes the result as the enum type, because the
            /// parent property expects the enum and not an int.
            /// </summary>
            public override void SetValue(object component, object value)
            {
                int current;
                current = Convert.ToInt32(component);

                // value must be a bool; any other type makes the cast throw.
                if ((bool)value)
                {
                    // With current 5 and flag 2, setting true writes 7, while setting false writes
                    // 5 & ~2, which is still 5.
                    parentDescriptor.SetValue(instance, Enum.ToObject(enumType, current | flag));
                }
                else
                {
                    parentDescriptor.SetValue(instance, Enum.ToObject(enumType, current & ~flag));
                }

                // ValueChanged on this descriptor is raised only after the parent property has
                // been updated.
                OnValueChanged(this, EventArgs.Empty);
            }

            public override bool IsReadOnly
            {
                get
                {
                    bool result;
                    result = false;

                    return result;
                }
            }

            public override Type PropertyType
            {
                get
                {
                    Type result;
                    result = typeof(bool);

                    return result;
                }
            }

            public override void ResetValue(object component)
            {
                // Resetting clears the bit, which is why CanResetValue can always return true.
                SetValue(component, false);
            }

            /// <summary>
            /// Returning false keeps the sub-property out of serialization; the state lives in the
            /// parent enum property.
            /// </summary>
            public override bool ShouldSerializeValue(object component)
            {
                bool result;
                result = false;

                return result;
            }
        }
    }
}
