// Stand-in for the obfuscator runtime's ei.sr (not in the repo).
// iue(id) decodes nothing: it returns the token "s" + id, so each hidden string stays a distinct key.
// iud(id) is a gate that answers per id so that the real work runs at each call site:
//   1304  Warnings/PnstHardWarningsCalculation.cs, DoCalculation: false runs all checks.
namespace ei
{
    internal static class sr
    {
        public static string iue(int id)
        {
            return "s" + id;
        }

        public static bool iud(int id)
        {
            switch (id)
            {
                case 1304:
                    return false;
                default:
                    return false;
            }
        }
    }
}
