/*
 * Holds a categorized, labelled name and value as strings; ToString shows only Name=Value.
 */
using System.Security.Cryptography;

namespace Data
{
    class NamedValue
    {
        public string Category, Name, Label, Value;

        public override string ToString()
        {
            return string.Format("{0}={1}", Name, Value);
        }
    }
}
