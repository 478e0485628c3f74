// Stand-in for the obfuscator's runtime type initializer (Bootstrap.TypeInitializer), which is not in the repo.
// The protected build called Trigger() from static constructors to set up the string decoder; with the plain
// ResourceLookup stand-in there is nothing to set up, so Trigger() does nothing.
namespace Bootstrap
{
    internal static class TypeInitializer
    {
        public static void Trigger()
        {
        }
    }
}
