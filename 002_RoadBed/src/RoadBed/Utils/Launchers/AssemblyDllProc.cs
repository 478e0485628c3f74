namespace RoadBed.Utils.Launchers
{
    /// <summary>
    /// Names of the calculation modules RoadBedMenuPlugin runs (no file held them). Solution is
    /// the general calculation as the documents register it; the others are plain names of their
    /// own, registered by no document (the calculations they stand for are in no file).
    /// </summary>
    internal static class AssemblyDllProc
    {
        public const string Solution = "GeneralCalculation";
        public const string Loadings = "Loadings";
        public const string StaticLoadings = "StaticLoadings";
        public const string Frost = "Frost";
        public const string DrSL = "DrSL";
        public const string FiltrCalc = "FiltrCalc";
        public const string DearthCoefficient = "DearthCoefficient";
        public const string Exper = "Exper";
    }
}
