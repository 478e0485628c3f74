// Stand-in for the maker's Elvora.ApplicationEnvironment library (ProcessEnvironment, EnvironmentModifier), which is not
// in the repo. Only what 002 calls: UserPreferences publishes the common data path as a variable of this process.
using System;

namespace Elvora.ApplicationEnvironment
{
    public enum EnvironmentModifier
    {
        /// <summary>The variable keeps its value for the life of the process.</summary>
        Static,
    }

    public class ProcessEnvironment
    {
        private static readonly ProcessEnvironment current = new ProcessEnvironment();

        public static ProcessEnvironment Current
        {
            get { return current; }
        }

        public void SetVariable(string name, string value, EnvironmentModifier modifier)
        {
            Environment.SetEnvironmentVariable(name, value, EnvironmentVariableTarget.Process);
        }
    }
}
