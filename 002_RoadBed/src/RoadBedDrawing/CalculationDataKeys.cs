namespace RoadBedDrawing
{
    /// <summary>
    /// Keys of the calculation data that RoadBedLayerDrawer reads (no file held them). Where 004's RoadBedConsts has the
    /// same name the value is that plain key; the two thickness keys have no counterpart there and carry their own name.
    /// </summary>
    static class CalculationDataKeys
    {
        public const string kKsHeight = "KsHeight";
        public const string kKsHeight2 = "KsHeight2";
        public const string kConstructionOptions = RoadBed.Calculations.RoadBedConsts.CONSTRUCTION_OPTIONS;
        public const string kConstructionLayers = RoadBed.Calculations.RoadBedConsts.CONSTRUCTION_LAYERS;
        public const string kConstructionCryteries = RoadBed.Calculations.RoadBedConsts.CALCULATION_RESULTS;
        public const string kTSL = RoadBed.Calculations.RoadBedConsts.TSL;
        public const string kGammaN = RoadBed.Calculations.RoadBedConsts.GAMMA_N;
    }
}
