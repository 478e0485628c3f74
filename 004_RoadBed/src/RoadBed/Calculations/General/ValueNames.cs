namespace RoadBed.Calculations.General
{
    // Ключи данных расчёта по СП 37.13330.2012 и имена модулей с его коэффициентами (ключи FoundationSolutionFactory)
    public static class ValueNames
    {
        public static class Calc
        {
            /// <summary>
            /// Same key text as Calculation.RoadBedType.
            /// </summary>
            public const string RoadBedTypeName = Calculation.RoadBedType;
        }

        public static class Factors
        {
            /// <summary>
            /// The key texts don't follow the member names. Loading factors use "LOADING_LIBRARY"
            /// and deflection factors use "EXTENDED_LOADING_LIBRARY".
            /// </summary>
            public const string SP37_13330_2012Factors4Loading = "LOADING_LIBRARY";
            public const string SP37_13330_2012Factors4Deflection = "EXTENDED_LOADING_LIBRARY";
        }

        public const string LoadingOptions = Calculation.LoadingOptions;
        public const string PQ3Max = "PQ3Max";
        public const string FactorsSize = "FactorsSize";
        public const string FrostResistanceT = "FrostResistanceT";
        public const string RheologicalModelQuantities = "RheologicalModelQuantities";
        public const string WidthCrackRef = "WidthCrackRef";
    }
}
