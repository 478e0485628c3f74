/*
 * Holds the name of another property and a comma-separated list of resource keys, which
 * FilteredTypeDescriptor reads to decide whether the marked property is shown.
 */
using System;

namespace Attributes2

{
    [AttributeUsage(AttributeTargets.Property, Inherited = true)]
    sealed class ResourceFilterAttribute : Attribute
    {
        string propertyName;
        string resourceKeys;

        public string GetPropertyName()
        {
            string result = propertyName;

            return result;
        }

        public string GetResourceKeys()
        {
            string result = resourceKeys;

            return result;
        }

        public ResourceFilterAttribute(string property, string keys)
        {
            propertyName = property;
            resourceKeys = keys;
        }
    }
}
