namespace RoadBed.Calculations
{
    // Ключи данных расчёта. Где редакторы 002 уже пишут значение под своим открытым ключом, здесь
    // стоит тот же ключ; прочие берутся из RoadBedConsts.
    public static class CalculationKeys
    {
        // Пишут ConstructionEditorForm, CalculationOptionsDialog
        public const string CalculationOptions = "CalculationOptions";
        public const string ConstructionOptions = "ConstructionOptions";
        // IList<ConstructionLayer> (ConstructionEditorForm)
        public const string Layers = "Layers";
        public const string RoadBedType = "RoadBedType";
        // Расчётная нагрузка (LoadingEditor2)
        public const string TrafficAccumulation = "Loading";
        public const string AchievedCategory = "Category";
        public const string AchievedSafetyFactor = "SafetyFactor";
        public const string ReductionFactorType = RoadBedConsts.REDUCTION_FACTORS_HANDLE;
        public const string LentaConstructionWear = RoadBedConsts.CONSTRUCTION_WEAR_VALUE;
        public const string CalculatedLentaConstructionWear = RoadBedConsts.WEAR_VALUE;
    }
}
