/*
 * Applies the same four-step applicability filter as the matching drainage calculation, but to a
 * TrenchCalculation whose base check takes no terrain type. Runs are paired with a
 * Pnst2011DrainingCalculator.
 */
using System.Collections.Generic;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Drainage

{
    public class GostP71404_2024TrenchCalculation : TrenchCalculation
    {

        protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
        {
            if ((options&ConstructionOptions.HasCustomReinforcementModule) ==
                    ConstructionOptions.HasCustomReinforcementModule)
                return false;
            // Both indexes count from the end, so a list of fewer than two layers cannot get past
            // this step. A DrainageFullWeak material in either of the last two layers rules out
            // the calculation.
            if (Materials.Material.DrainageFullWeak(layers[layers.Count - 2].Material) || Materials.Material.DrainageFullWeak(layers[layers.Count - 1].Material))
                return false;
            if (base.IsNeeded(calculationType, options, drainageType, zone, layers))
            {
                int summaryCountOfConly = 0;
                for (int lcount = 0; lcount < layers.Count; lcount++)
                {
                    if (layers[lcount].Contains(InflowMaterialType.Ground))
                        summaryCountOfConly++;
                }
                if (summaryCountOfConly == 0)
                    return true; // no c layers!
                // Any count other than zero or one less than the layer count fails. With three
                // layers, two Ground layers pass and one does not.
                return summaryCountOfConly == layers.Count - 1;
            }
            return false;
        }


        protected override DrainingCalculator CreateCalculator()
        {
            // Each call returns a new calculator instance.
            return new Pnst2011DrainingCalculator();
        }
        public GostP71404_2024TrenchCalculation(FoundationClasses.CalculationManager manager) : base(manager)
        {
            
        }
    }
}
