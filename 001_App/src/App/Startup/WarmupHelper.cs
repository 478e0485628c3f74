// Stand-in for the obfuscator's runtime initialiser App.Startup.WarmupHelper (not in the repo): the writers call
// Warmup from their constructors; it does nothing.
namespace App.Startup
{
    internal static class WarmupHelper
    {
        public static void Warmup()
        {
        }
    }
}
