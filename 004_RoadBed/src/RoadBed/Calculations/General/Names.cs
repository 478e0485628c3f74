namespace RoadBed.Calculations.General
{
    // Имена модулей решения с библиотеками нагрузок и коэффициентов приведения (ключи, под которыми
    // их отдают фабрики решений Pnst2021 и Hard: "Loadings", "LoadingsFile" ...) и ключ типа дорожной одежды
    public static class Names
    {
        public const string Loadings1Collection = "Loadings";
        public const string Loadings2Collection = "LoadingsFile";
        public const string ReductionFactors1Collection = "ReductionFactors";
        public const string ReductionFactors2Collection = "ReductionFactorsFile";
        public const string RoadBedType = Calculation.RoadBedType;
    }
}
