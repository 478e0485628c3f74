// Stand-in for the obfuscator's string/gate runtime class lx.aii (not in the repo), called by
// CalculationStorage.CalculationDocumentSerializer. lty decodes nothing: it returns the token "s" + id,
// so a node or attribute written under one hidden id is read back only under the same id.
// ltx answers per id so that the real work runs at each call site:
//   true:  4748 (xReadCollection: "if (ltx) { read }")
//   false: 4740, 4744, 4752, 4756, 4760 (ReadCalculation, WriteCalculation, xWriteCollection,
//          LoadFromDocument, SaveToDocument: "if (ltx) ; else { work }")
using System.Collections.Generic;

namespace lx
{
    internal static class aii
    {
        private static readonly HashSet<int> ltxTrue = new HashSet<int> { 4748 };

        public static string lty(int id)
        {
            return "s" + id;
        }

        public static bool ltx(int id)
        {
            return ltxTrue.Contains(id);
        }
    }
}
