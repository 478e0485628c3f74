namespace RoadBed.Calculations.Loadings
{
    // Имена атрибутов строки интенсивности движения в файле расчёта
    public static class LoadingItem
    {
        public const string attStringName = "Name";
        public const string attDoubleReductionFactor = "ReductionFactor";
        public const string attDoubleLoadingValue = "Value";
    }
}
