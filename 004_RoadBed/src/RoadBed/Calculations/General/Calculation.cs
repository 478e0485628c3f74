namespace RoadBed.Calculations.General
{
    // Ключи общих данных расчёта (GeneralCalculation). Где редакторы уже пишут значение под открытым
    // ключом, стоит тот же ключ; прочие - из RoadBedConsts или по своему имени.
    public static class Calculation
    {
        /// <summary>
        /// These are two different keys: "CalculationOptions" here and "ConstructionOptions" below.
        /// </summary>
        public const string Options = "CalculationOptions";
        public const string ConstructionOptions = "ConstructionOptions";
        public const string LoadingOptions = "LoadingOptions";
        public const string Category = "Category";
        public const string Zone = "Zone";
        /// <summary>
        /// The member name and the key text differ: String holds the key "Strips".
        /// </summary>
        public const string String = "Strips";
        public const string RoadBedType = "RoadBedType";
        // Расчётная нагрузка (Loading)
        public const string LoadingName = "Loading";
        // IList<ConstructionLayer> дорожной одежды
        public const string RoadBedConstructions = "Layers";
        /// <summary>
        /// These five take their text from RoadBedConsts, so a change there moves the key for
        /// writers and readers alike.
        /// </summary>
        public const string Name = RoadBedConsts.OBJECT_NAME;
        public const string Province = RoadBedConsts.PROVINCE;
        public const string Terra = RoadBedConsts.TERRA_TYPE;
        public const string Relief = RoadBedConsts.RELIEF_TYPE;
        public const string EarthBedType = RoadBedConsts.EARTH_BED_TYPE;
        // IList<IntensityValue> - состав движения
        public const string LoadingData = "LoadingData";
        public const string EarthBedConstruction = "EarthBedConstruction";
        public const string PlanningMark = "PlanningMark";
        public const string SquareWidth = "SquareWidth";
        public const string SquareLength = "SquareLength";
        public const string SquareOffset = "SquareOffset";
        public const string SquareStep = "SquareStep";
        /// <summary>
        /// The Numbr spelling is part of the key text itself, so changing it changes the key.
        /// </summary>
        public const string NumbrOfComplexes = "NumbrOfComplexes";
        public const string NumbrOfPointsInComplex = "NumbrOfPointsInComplex";
        public const string NumbrOfPointsInVertical = "NumbrOfPointsInVertical";
        public const string ReferencePointName = "ReferencePointName";
        public const string CounterForeBerm = "CounterForeBerm";
        public const string CounterForeBermHeight = "CounterForeBermHeight";
        public const string DisturbanceHeight = "DisturbanceHeight";
    }
}
