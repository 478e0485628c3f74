/*
 * Gives a property-grid display name that is looked up in the project resources on each read,
 * using the constructor text as the key and returning that key itself when no entry exists.
 */
using System.Text;
using System.Globalization;
using RoadBed.Calculations;
using RoadBed.Properties;

namespace DisplayNameAttributes
{
    class LocalizedDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
    {
        public LocalizedDisplayNameAttribute(string nHint) : base(nHint) { }

        public override string DisplayName
        {
            get
            {
                // Nothing is cached, so a change of CurrentCulture shows on the next read.
                string val = Resources.ResourceManager.GetString(DisplayNameValue, CultureInfo.CurrentCulture);
                if (val == null)
                {
                    return DisplayNameValue;
                }
                else
                {
                    return val;
                }
            }
        }
    }
}
