// Stand-in for the obfuscator's runtime class cl.FeatureFlags (not in the repo). Its string methods decode nothing:
// they return a token made from the id ("s" + id), which goes into the DWG file as it comes (section names, file
// signature, class names ...). Its gate xn answers per id so that the real work runs at each call site:
//   248 false  LayersWriter.WriteObject        (true would skip the layer table and its dictionaries)
//   252 false  LayersWriter.GenerateLayerStates (true would skip the layer states)
//   256 true   LayersWriter.GenerateFilters     (false would skip the layer filters)
//   260 false  LayersWriter.GetEquationText     (true would skip the USED/NAME/visibility part and leave the builder null)
//   264 true   LayerWriter.WriteHeaderData      (false would write no layer fields)
//   268 false  LayoutWriter.WriteHeaderData     (true would write no layout fields)
//   272 true   LayoutWriter.WriteTrailerData    (false would write no layout handles)
//   276 true   LinetypesWriter.WriteTrailerData (false would write no linetype handles)
//   280 false  LinetypeWriter.WriteHeaderData   (true would write no linetype fields)
//   284 true   LinetypeWriter.WriteTrailerData  (false would write no linetype handles)
//   288 false  LineEntityWriter.WriteEntityData (true would write no line geometry)
// Where a call site writes a fixed number of bytes of the string, the token is filled out with '_' to that length, so
// the field and the counts written beside it stay consistent:
//   4914: 6 (file signature), 4930: 11 (header block name), 4956: 9 and 4978: 15 (version info, after those counts)
namespace cl
{
    internal static class FeatureFlags
    {
        private static readonly int[] trueGates = { 256, 264, 272, 276, 284 };

        private static readonly int[] fixedLengthIds = { 4914, 4930, 4956, 4978 };

        private static readonly int[] fixedLengths = { 6, 11, 9, 15 };

        public static string xo(int id)
        {
            int index = System.Array.IndexOf(fixedLengthIds, id);
            return index < 0 ? "s" + id : ("s" + id).PadRight(fixedLengths[index], '_');
        }

        public static string GetString(int id)
        {
            return "s" + id;
        }

        public static bool xn(int id)
        {
            return System.Array.IndexOf(trueGates, id) >= 0;
        }
    }
}
