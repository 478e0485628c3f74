// Stand-in for the obfuscator's string runtime (Resources2.StringLookup), which is not in the repo.
// It decodes nothing: each hidden string comes back as a token made from its id ("s" + id), the same
// token wherever that id is read. Used by ActivationForm and JsonReader.
namespace Resources2
{
    using System.Runtime.CompilerServices;

    internal static class StringLookup
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string mo(int id)
        {
            return "s" + id;
        }
    }
}
