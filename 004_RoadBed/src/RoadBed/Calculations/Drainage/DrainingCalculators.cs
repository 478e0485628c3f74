using RoadBed.Drainage2;

namespace RoadBed.Calculations.Drainage
{
    // The calculators that the drainage, trench and lag checks create. The repo holds the
    // calculator itself once, as RoadBed/Drainage2/DrainageFactorCalculator.cs (the copy whose
    // overrides fit DrainingCalculator); these names stand for it.

    internal class Pnst2007DrainingCalculator : DrainageFactorCalculator
    {
    }

    internal class Pnst2011DrainingCalculator : DrainageFactorCalculator
    {
    }

    internal class Pnst2021DrainingCalculator : DrainageFactorCalculator
    {
    }

    internal class SP37_13330_2012DrainingCalculator : DrainageFactorCalculator
    {
    }

    internal class GostP71244_2024DrainingCalculator : DrainageFactorCalculator
    {
    }

    internal class РасчетПоДиаметру : DrainageFactorCalculator
    {
    }

    internal static class DrainingExpressions
    {
        internal class AfterConstruction : DrainageFactorCalculator
        {
        }

        internal class AfterConstructionHasSpecialLowLayer : DrainageFactorCalculator
        {
        }
    }
}
