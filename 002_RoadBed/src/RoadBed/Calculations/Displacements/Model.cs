namespace RoadBed.Calculations.Displacements
{
    /// <summary>
    /// Result keys of the displacement calculation that PavementUtilities reads (no file held them). cKpr is the plain
    /// "Kpr" key the RTF calculation report (App.Reports3) reads; the others are the member name without its "c" prefix.
    /// </summary>
    static class Model
    {
        public const string cKpr = "Kpr";
        public const string cKzap = "Kzap";
        public const string cMaxKpr = "MaxKpr";
    }
}
