// Stand-in for the obfuscator runtime's Bootstrap.Bootstrap (not in the repo). Its init methods do nothing.
namespace Bootstrap
{
    internal static class Bootstrap
    {
        public static void ivh()
        {
        }

        public static void Initialize()
        {
        }
    }
}
