// Stand-in for ProcessEnvironment.GetTempPath of the maker's Elvora.ApplicationEnvironment (not in the repo): the temp
// folder 001's zipped export writes into. ProcessEnvironment itself stands in Elvora.Foundation/ProcessEnvironment.cs
// (written for 002); this adds the one member 001 calls.
using System.IO;

namespace Elvora.ApplicationEnvironment
{
    public static class ProcessEnvironmentTempPath
    {
        /// <summary>The system temp folder.</summary>
        public static string GetTempPath(this ProcessEnvironment environment) { return Path.GetTempPath(); }
    }
}
