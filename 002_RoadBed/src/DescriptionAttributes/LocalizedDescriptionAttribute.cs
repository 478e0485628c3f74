/*
 * Gives a property-grid description that is looked up in the project resources on each read, using
 * the constructor text as the key and returning that key itself when no entry exists.
 */
using System.Text;
using System.Globalization;
using RoadBed.Calculations;
using RoadBed.Properties;

namespace DescriptionAttributes
{
    class LocalizedDescriptionAttribute : System.ComponentModel.DescriptionAttribute
    {
        public LocalizedDescriptionAttribute(string nHint) : base(nHint) { }

        public override string Description
        {
            get
            {
                // Nothing is cached, so a change of CurrentCulture shows on the next read.
                string val = Resources.ResourceManager.GetString(DescriptionValue, CultureInfo.CurrentCulture);
                if (val == null)
                {
                    return DescriptionValue;
                }
                else
                {
                    return val;
                }
            }
        }
    }
}
