namespace RoadBed.Calculations
{
    /// <summary>
    /// The names GostP71404_2024WarningsCalculation compares against: the reduction-factor type
    /// chosen by traffic counts and the handle of the 2016 count loading. No file of the repo
    /// holds their texts (PnstHardWarningsCalculation reads the same two through hidden strings),
    /// so each value is its own name.
    /// </summary>
    public static class GostP71404_2024CalculationEngine
    {
        public static class ReductionFactorType
        {
            public const string CvalueTrafficClounts = "CvalueTrafficClounts";
        }

        public static class Id
        {
            public const string Count2016 = "Count2016";
        }
    }
}
