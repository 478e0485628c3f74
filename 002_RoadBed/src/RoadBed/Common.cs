namespace RoadBed
{
    /// <summary>
    /// Common calculation-data keys that PavementUtilities reads and writes (no file held them). cOptionsName and
    /// cConstruction are the plain "CalculationOptions" and "ConstructionType" keys the editors write and the RTF
    /// calculation report (App.Reports3) reads; the others are the member name without its "c" prefix.
    /// </summary>
    static class Common
    {
        public const string cDescription = "Description";
        public const string cOverrideLayers = "OverrideLayers";
        public const string cOptionsName = "CalculationOptions";
        public const string cConstruction = "ConstructionType";
    }
}
