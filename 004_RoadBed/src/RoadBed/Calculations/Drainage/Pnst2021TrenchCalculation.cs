/*
 * Filters when a trench calculation applies and pairs it with a Pnst2021DrainingCalculator. The
 * last-layer material check is left out, so the rule is the options flag, then the base check,
 * then the Ground layer count.
 */
using System.Collections.Generic;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Drainage

{
    public class Pnst2021TrenchCalculation : TrenchCalculation
    {

        protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
        {
            // Any options value that includes this bit, alone or with other flags, turns the
            // calculation off before any layer is read.
            if ((options&ConstructionOptions.HasCustomReinforcementModule) ==
                    ConstructionOptions.HasCustomReinforcementModule)
                return false;
            if (base.IsNeeded(calculationType, options, drainageType, zone, layers))
            {
                int summaryCountOfConly = 0;
                for (int lcount = 0; lcount < layers.Count; lcount++)
                {
                    if (layers[lcount].Contains(InflowMaterialType.Ground))
                        summaryCountOfConly++;
                }
                // An empty layer list also lands here and returns true, because the loop counts
                // nothing.
                if (summaryCountOfConly == 0)
                    return true; // no c layers!
                return summaryCountOfConly == layers.Count - 1;
            }
            return false;
        }


        protected override DrainingCalculator CreateCalculator()
        {
            return new Pnst2021DrainingCalculator();
        }
        public Pnst2021TrenchCalculation(FoundationClasses.CalculationManager manager) : base(manager)
        {
            
        }
    }
}
