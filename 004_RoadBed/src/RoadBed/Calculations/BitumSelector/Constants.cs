namespace RoadBed.Calculations.BitumSelector
{
    // Ключи данных подбора битума
    public static class Constants
    {
        // Выбор в окне подбора (номер метеостанции, скорость движения)
        public const string MetheoPost = "MetheoPost";
        public const string TrafficSpeed = "TrafficSpeed";
        // Из результата расчёта (общие данные туда передаёт GeneralCalculation)
        public const string LoadingSignature = General.Calculation.LoadingName;
        public const string SummUpkeep = RoadBedConsts.LOADING_SUMMNP_UPKEEP;
        public const string SummUpkeepRenovation = RoadBedConsts.LOADING_SUMMNP;
        public const string ConstructionLayers = General.Calculation.RoadBedConstructions;
        public const string RegionDaysNumber = "Format:Region:Days:Number";
        public const string ObjectName = RoadBedConsts.OBJECT_NAME;
        public const string ObjectRegion = RoadBedConsts.REGION_NAME;
        public const string TrafficStateLayer = RoadBedConsts.TSL;
    }
}
