/*
 * Supplies a property-grid category whose text comes from the project resources, using the key
 * given to the constructor and falling back to the plain category when no entry exists.
 */
using System.Globalization;
using RoadBed.Calculations;
using RoadBed.Properties;

namespace CategoryAttributes
{
    class LocalizedCategoryAttribute : System.ComponentModel.CategoryAttribute
    {
        private string nHint = string.Empty;
        public LocalizedCategoryAttribute(string nHint) : base(nHint) 
        { 
            this.nHint = nHint; 
        }
        protected override string GetLocalizedString(string value)
        {
            // The value argument is ignored; the lookup uses the key stored by the constructor,
            // under the current culture.
            string val = Resources.ResourceManager.GetString(nHint, CultureInfo.CurrentCulture);
            if (val == null)
            {
                return Category;
            }
            else
            {
                return val;
            }
        }
    }
}
