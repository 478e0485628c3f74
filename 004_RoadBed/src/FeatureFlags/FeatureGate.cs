// Stand-in for the obfuscator runtime's FeatureFlags.FeatureGate (not in the repo).
// It decodes nothing. Its gate answers per id so that the real work runs at each call site:
//   872  Nomograms/Aopssu.Skip.Generated.cs, GravelNomogram cctor: false loads the tables.
// Any other id answers false as well.
namespace FeatureFlags
{
    internal static class FeatureGate
    {
        public static bool iud(int id)
        {
            switch (id)
            {
                case 872:
                    return false;
                default:
                    return false;
            }
        }
    }
}
