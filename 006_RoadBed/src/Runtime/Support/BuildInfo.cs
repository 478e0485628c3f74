/*
 * Holds a fixed build timestamp, parsed once from literal text using invariant culture.
 */
using System;

namespace Runtime.Support {
    internal static class BuildInfo {
        public static DateTime BuildDate = DateTime.Parse(@"2014-04-11T11:45:00Z", System.Globalization.CultureInfo.InvariantCulture);
    }
}
