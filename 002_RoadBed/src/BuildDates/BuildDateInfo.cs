/*
 * Holds a single build date, parsed once in the static constructor from a fixed day.month.year
 * string.
 */
using System;

namespace BuildDates
{
    internal static class BuildDateInfo
    {
        public static DateTime BuildDate;

        static BuildDateInfo()
        {
            BuildDate = DateTime.ParseExact("19.09.2005", "dd.MM.yyyy",
                                       System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
