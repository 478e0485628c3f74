/*
 * Exposes each element of an array-valued property as its own sub-property in a property grid.
 * GetProperties builds one ArrayItemDescriptor per element and names it by position from the
 * constructor's names, or with a generated name. Each descriptor writes an edit into the array and
 * then assigns the whole array back through the parent property of the grid's selected instance.
 * The collapsed row always shows one fixed resource string and accepts no typed text, so elements
 * can only be edited through their own rows.
 */
namespace ArrayConverters
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using RoadBed.Properties;
    using Elvora.Dwg;

    internal abstract class ArrayItemConverter : TypeConverter
    {
        /// <summary>
        /// There may be fewer names than elements; the extra elements get generated names.
        /// </summary>
        private string[] ParamNames;

        /// <summary>
        /// paramNames name the array's elements by position (resource keys of their display names).
        /// </summary>
        protected ArrayItemConverter(params string[] paramNames)
        {
            this.ParamNames = paramNames;
        }
        
        public override bool GetPropertiesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] filter)
        {
            Array v = (Array)value;
            Type t = context.PropertyDescriptor.PropertyType;
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();

            for (int i = 0; i < v.Length; i++)
            {
                // Example: with two names and a three-element array, indices 0 and 1 take the
                // given names and index 2 becomes "<param2>".
                string name = i < ParamNames.Length ? this.ParamNames[i] : "<param" + i + ">";
                // Each descriptor keeps the parent property and instance so that a write can be
                // passed back to the owner.
                properties.Add(new ArrayItemDescriptor(name, i, context.PropertyDescriptor, context.Instance));
            }

            PropertyDescriptorCollection properties2 = new PropertyDescriptorCollection(properties.ToArray());
            return properties2;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type t)
        {
            return t == typeof(string);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type type)
        {
            // The same text is returned for any value, so the collapsed row never shows the
            // element values.
            return Resources.sDifferent;
        }
        
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type t)
        {
            return false;
        }

        private class ArrayItemDescriptor : PropertyDescriptor
        {
            private int index = -1;
            private PropertyDescriptor property;
            private object obj;

            internal ArrayItemDescriptor(string name, int index, PropertyDescriptor property, object obj)
                : base(name, null)
            {
                this.index = index;
                this.obj = obj;
                this.property = property;
            }

            public override string DisplayName
            {
                get
                {
                    // The stored name is used as a resource key; if no resource is found, the raw
                    // name is shown.
                    string s = Resources.ResourceManager.GetString(base.DisplayName, System.Globalization.CultureInfo.CurrentCulture);
                    return (s == null) ? base.DisplayName : s;
                }
            }

            public override bool CanResetValue(object component)
            {
                return true;
            }

            public override Type ComponentType
            {
                get
                {
                    return obj.GetType();
                }
            }

            public override object GetValue(object component)
            {
                Array arr = (Array)component;
                // The component is expected to be the array itself; an index past its length
                // throws.
                object res = arr.GetValue(this.index);
                return res;
            }

            public override void SetValue(object component, object value)
            {
                Array arr = (Array)component;
                arr.SetValue(value, this.index);

                // After the element is changed in place, the array is assigned back through the
                // parent descriptor so the owner sees a property set.
                this.property.SetValue(this.obj, arr);
                OnValueChanged(this, EventArgs.Empty);
            }

            public override bool IsReadOnly
            {
                get { return this.property.IsReadOnly; }
            }

            public override Type PropertyType
            {
                // Every element is presented as int, whatever the array's actual element type is.
                get { return typeof(int); }
            }

            public override void ResetValue(object component)
            {
                // Reset writes int zero through SetValue, so it also updates the owner.
                SetValue(component, 0);
            }

            public override bool ShouldSerializeValue(object component)
            {
                // Returning false means no element value is ever treated as changed from a
                // default.
                return false;
            }
        }
    }
}
