using System;

namespace ReductionFactorGroups
{
    /// <summary>
    /// Separator strings that number the default names of new reduction factors. Like the other
    /// resource strings here, each returns its own entry name.
    /// </summary>
    internal static class Strings
    {
        internal static string sColon
        {
            get { return "sColon"; }
        }

        internal static string sBraceLeft
        {
            get { return "sBraceLeft"; }
        }
    }
}
