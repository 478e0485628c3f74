namespace RoadBed.Calculations.General
{
    // Вид расчёта
    public enum CalculationType
    {
        /// <summary>
        /// RoadBed is 0 and so is default(CalculationType). Undefined (17) is not the default.
        /// </summary>
        RoadBed = 0,
        StrongSide = 1,
        StopSide = 2,
        APIDesign = 3,
        Simple = 4,
        Single = 5,
        Multiple = 6,
        StressReductionMethod = 7,
        PolynomialMethod = 8,
        BearingCapacity = 9,
        RuttingBoundaryConditions = 10,
        FlexibleSupport = 11,
        RigidSupport = 12,
        Place = 13,
        V_0_ODN = 14,
        PnstDesign = 15,
        Normal = 16,
        Undefined = 17,
        Traffic = 18,
        Design = 19,
        Reconstruction = 20,
        Bend = 21,
        Strength = 22,
        CT006 = 23,
    }
}
