/*
 * Base class for objects shown in a property grid whose visible properties depend on the values of
 * other properties. Every property query goes through GetFilteredProperties. It takes the object's
 * normal reflected properties and drops any that carry a ResourceFilterAttribute whose linked
 * property's current value equals none of the listed resource strings. All other
 * ICustomTypeDescriptor members hand off to TypeDescriptor with the custom descriptor bypassed, so
 * in every other respect the object describes itself as its plain type.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using Attributes2;
using RoadBed.Properties;

namespace Descriptors
{
    abstract class FilteredTypeDescriptor
        : ICustomTypeDescriptor
    {
        /// <summary>
        /// The list is rebuilt on every call from current values, so the visible set follows
        /// changes to a linked property only when the properties are queried again.
        /// </summary>
        protected PropertyDescriptorCollection GetFilteredProperties
        (
            Attribute[] attributes
        )
        {
            PropertyDescriptorCollection allProperties;
            PropertyDescriptorCollection filtered;
            PropertyDescriptorCollection result;
            filtered = new PropertyDescriptorCollection(new PropertyDescriptor[0]);

            {
                PropertyDescriptor property;
                bool matched, hasFilter;
                string currentValue, key, resourceText;

                // Passing true bypasses this ICustomTypeDescriptor; without it TypeDescriptor
                // would call back into GetProperties here and recurse endlessly. The attribute
                // array narrows the list before the resource filter runs.
                allProperties =
                    TypeDescriptor
                    .GetProperties
                    (
                        this,
                        attributes,
                        true
                    );

                {
                    IEnumerator propertyEnumerator;
                    propertyEnumerator = allProperties.GetEnumerator();

                    try
                    {
                        while (propertyEnumerator.MoveNext())
                        {
                            property = (PropertyDescriptor)propertyEnumerator.Current;
                            // Both flags start false for each property, so a property with no
                            // ResourceFilterAttribute keeps hasFilter false and is always kept.
                            matched = false;
                            hasFilter = false;

                            {
                                IEnumerator attributeEnumerator;
                                attributeEnumerator = property.Attributes.GetEnumerator();

                                try
                                {
                                    while (attributeEnumerator.MoveNext())
                                    {
                                        Attribute attribute;
                                        ResourceFilterAttribute filter;
                                        PropertyDescriptor linkedProperty;
                                        attribute = (Attribute)attributeEnumerator.Current;
                                        filter = attribute as ResourceFilterAttribute;

                                        if (filter != null)
                                        {
                                            hasFilter = true;
                                            // The linked property is looked up among all properties,
                                            // whatever the attribute filter; if the name is missing
                                            // or its value is null, no key matches.
                                            linkedProperty = TypeDescriptor.GetProperties(this, true)[filter.GetPropertyName()];
                                            {
                                                object linkedValue;
                                                linkedValue = (linkedProperty != null) ? linkedProperty.GetValue(this) : null;
                                                currentValue = (linkedValue != null) ? linkedValue.ToString() : null;
                                            }

                                            {
                                                string[] keys;
                                                int index;
                                                // Keys are split on commas and trimmed before
                                                // lookup. For "sA, sB" with a linked value equal to
                                                // the resource text of sB, the first key fails, the
                                                // second matches, and the loop stops.
                                                keys = filter.GetResourceKeys().Split(new char[] { ',' });

                                                for (index = 0; index < keys.Length; index++)
                                                {
                                                    key = keys[index];

                                                    // Text is looked up for CultureInfo.CurrentCulture;
                                                    // a key missing from the resources yields null and
                                                    // is skipped.
                                                    resourceText =
                                                        Resources
                                                        .ResourceManager.GetString(key.Trim(), System.Globalization.CultureInfo.CurrentCulture);

                                                    if (resourceText != null)
                                                    {
                                                        // The linked value is compared through its ToString
                                                        // output, using ordinal, case-sensitive equality,
                                                        // and not through its TypeConverter.
                                                        if (currentValue != null && currentValue.Equals(resourceText))
                                                        {
                                                            matched = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                finally
                                {
                                    {
                                        // The enumerator is disposed if it supports disposal, just
                                        // as a foreach loop would do.
                                        IDisposable disposable;
                                        disposable = attributeEnumerator as IDisposable;

                                        if (disposable != null)
                                        {
                                            disposable.Dispose();
                                        }
                                    }
                                }
                            }

                            // The property is kept unless it has a filter and no key matched.
                            if (!(hasFilter && (!matched)))
                            {
                                filtered.Add(property);
                            }
                        }
                    }
                    finally
                    {
                        {
                            IDisposable disposable;
                            disposable = propertyEnumerator as IDisposable;

                            if (disposable != null)
                            {
                                disposable.Dispose();
                            }
                        }
                    }
                }
            }

            result = filtered;

            return result;
        }

        /// <summary>
        /// Like the other pass-through members, this passes true so that TypeDescriptor skips this
        /// custom descriptor and does not re-enter it.
        /// </summary>
        public TypeConverter GetConverter()
        {
            TypeConverter result;

            result =
                TypeDescriptor
                .GetConverter(this, true);

            return result;
        }

        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            EventDescriptorCollection result;

            result =
                TypeDescriptor
                .GetEvents(this, attributes, true);

            return result;
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            EventDescriptorCollection result;

            result =
                TypeDescriptor
                .GetEvents(this, true);

            return result;
        }

        public string GetComponentName()
        {
            string result;

            result =
                TypeDescriptor
                .GetComponentName(this, true);

            return result;
        }

        public object GetPropertyOwner(PropertyDescriptor descriptor)
        {
            object result;

            // Returning this means every descriptor reads and writes its value on this object
            // itself.
            result = this;

            return result;
        }

        public AttributeCollection GetAttributes()
        {
            AttributeCollection result;

            result =
                TypeDescriptor
                .GetAttributes(this, true);

            return result;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection result;

            // Both GetProperties overloads route through the filter, so callers see the same
            // reduced set whether or not they pass attributes.
            result = GetFilteredProperties(attributes);

            return result;
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            PropertyDescriptorCollection result;

            // An empty attribute array applies no attribute filtering and leaves only the resource
            // filter.
            result = GetFilteredProperties(new Attribute[0]);

            return result;
        }

        public object GetEditor(Type editorBaseType)
        {
            object result;

            result =
                TypeDescriptor
                .GetEditor(this, editorBaseType, true);

            return result;
        }

        public PropertyDescriptor GetDefaultProperty()
        {
            PropertyDescriptor result;

            result =
                TypeDescriptor
                .GetDefaultProperty(this, true);

            return result;
        }

        public EventDescriptor GetDefaultEvent()
        {
            EventDescriptor result;

            result =
                TypeDescriptor
                .GetDefaultEvent(this, true);

            return result;
        }

        public string GetClassName()
        {
            string result;

            result =
                TypeDescriptor
                .GetClassName(this, true);

            return result;
        }
    }
}
