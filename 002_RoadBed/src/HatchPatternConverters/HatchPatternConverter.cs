/*
 * Supplies a closed drop-down list of hatch pattern names for a property. Each request first loads
 * the user's hatch file into the shared pattern manager, then lists the names of every pattern the
 * manager defines.
 */
namespace HatchPatternConverters
{
    using System;
    using System.ComponentModel;
    using System.Linq;
    using App.Preferences;
    using RoadBed.Properties;
    using Elvora.Dwg;

    internal sealed class HatchPatternConverter : TypeConverter
    {
        public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
        {
            return true;
        }

        public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
        {
            return true;
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
        {
            // Every call reloads the user's hatch file and adds its patterns before listing, so
            // the list follows the file's current contents.
            var hatches = HatchPatternFileReader.LoadFromFile(UserPreferences.Instance.ResolveUserFile(Resources.sHatchFilename));
            
            // If the reader returns null, the add step is skipped and only patterns that are
            // already defined are listed.
            if (hatches != null)
            {
                foreach (var h in hatches)
                {
                    HatchPatternManager.Current.Add(h);
                }
            }

            var patterns = HatchPatternManager.Current.GetDefinedPatterns().ToArray();

            string[] res = new string[patterns.Count()];

            for (int i = 0; i < res.Length; i++)
            {
                // Only the names are returned, in the order the manager gives them.
                res[i] = patterns[i].Name;
            }

            return new StandardValuesCollection(res);
        }
    }
}
