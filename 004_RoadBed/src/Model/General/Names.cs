namespace RoadBed.Calculations.General
{
    // Имена модулей решения с библиотеками нагрузок и коэффициентов приведения (как их открывают
    // остальные окна: "SysLoadings", "UserRoadBedLoadings" ...) и ключ типа дорожной одежды
    public static class Names
    {
        public const string Loadings1Collection = "SysLoadings";
        public const string Loadings2Collection = "UserRoadBedLoadings";
        public const string ReductionFactors1Collection = "SysReductionFactors";
        public const string ReductionFactors2Collection = "UserRoadBedReductionFactors";
        public const string RoadBedType = Calculation.RoadBedType;
    }
}
