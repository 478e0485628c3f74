namespace SectionDrawing
{
    /// <summary>
    /// Keys of the calculation result that LayerSectionDrawer reads (no file held them). Where 004's RoadBedConsts has
    /// the same value under its name the value is that plain key; the others carry their own name.
    /// </summary>
    static class ParamName
    {
        public const string Layers = RoadBed.Calculations.RoadBedConsts.CONSTRUCTION_LAYERS;
        public const string PercentageOfEffectiveStrongGeosynthetic = "PercentageOfEffectiveStrongGeosynthetic";
        public const string ResultsResult = RoadBed.Calculations.RoadBedConsts.CALCULATION_RESULTS;
        public const string ConstructionOption = RoadBed.Calculations.RoadBedConsts.CONSTRUCTION_OPTIONS;
        public const string WearLayerWidth = RoadBed.Calculations.RoadBedConsts.CONSTRUCTION_WEAR_VALUE;
    }
}
