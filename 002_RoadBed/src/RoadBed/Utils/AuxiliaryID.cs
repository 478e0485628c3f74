namespace RoadBed.Utils
{
    /// <summary>
    /// Module names RoadBedMenuPlugin asks the PNST hard-surface solution for from the Help ▸
    /// Library commands (no file held them): the names HardSolutionFactory.CreateModule knows, the
    /// library placeholders as the defaults and the file stores as the document's own lists.
    /// </summary>
    internal static class AuxiliaryID
    {
        public const string DefaultLoadings = "Loadings";
        public const string Loadings = "LoadingsFile";
        public const string DefaultMaterials = "Materials";
        public const string Materials = "MaterialsFile";
        public const string DefaultReductionFactors = "ReductionFactors";
        public const string ReductionFactors = "ReductionFactorsFile";
    }
}
