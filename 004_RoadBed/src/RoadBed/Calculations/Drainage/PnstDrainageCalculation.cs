/*
 * Decides whether a drainage calculation applies and supplies a Pnst2007DrainingCalculator for it.
 * IsNeeded passes the terrain type on to the base check but has no last-layer material step. Past
 * the base check, the Ground layer count alone decides. DoCalculation adds nothing to the base.
 */
using System.Collections.Generic;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Drainage

{
    public class PnstDrainageCalculation : DrainageCalculation
    {
        

        protected override DrainingCalculator CreateCalculator()
        {
            
            return new Pnst2007DrainingCalculator();
        }

        protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, TerraType terraType, IList<MaterialParametersLayer> layers)
        {
            if ((options&ConstructionOptions.HasCustomReinforcementModule) ==
                    ConstructionOptions.HasCustomReinforcementModule)
                return false;
            // No layer is indexed before this call, so this method places no lower limit on the
            // number of layers.
            if (base.IsNeeded(calculationType, options, drainageType, zone, terraType,  layers))
            {
                int summaryCountOfConly = 0;
                for (int lcount = 0; lcount < layers.Count; lcount++)
                {
                    if (layers[lcount].Contains(InflowMaterialType.Ground))
                        summaryCountOfConly++;
                }
                if (summaryCountOfConly == 0)
                    return true; // no c layers!
                // This is true only when exactly one layer lacks Ground. With two layers, one
                // Ground layer gives true and none gives true through the zero case above.
                return summaryCountOfConly == layers.Count - 1;
            }
            return false;
        }

        public PnstDrainageCalculation(FoundationClasses.CalculationManager manager) : base(manager)
        {
            
        }

        protected override bool DoCalculation(FoundationClasses.CalculationResult result)
        {
            
            // The base result is returned unchanged.
            return base.DoCalculation(result);
        }
    }
}
