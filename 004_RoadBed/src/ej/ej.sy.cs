// Stand-in for the obfuscator runtime's ej.sy (not in the repo). Its init method does nothing.
namespace ej
{
    internal static class sy
    {
        public static void ivh()
        {
        }
    }
}
