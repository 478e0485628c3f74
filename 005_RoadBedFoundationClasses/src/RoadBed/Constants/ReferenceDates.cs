using System;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace RoadBed.Constants
{
    internal static class ReferenceDates
    {
        public static DateTime BaseDate;

        /// <summary>
        /// Parsed with the invariant culture so the value does not depend on the current culture;
        /// AdjustToUniversal keeps the value in UTC instead of converting it to local time.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static ReferenceDates()
        {
            BaseDate = DateTime.Parse("1899-12-30T00:00:00.000+00:00", CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal);
        }
    }
}
