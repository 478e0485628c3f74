/*
 * Decides whether a drainage calculation applies to a construction and supplies the draining
 * calculator it runs with, here a Pnst2011DrainingCalculator. IsNeeded applies its own filters in
 * a set order: the options flag, then the last two layer materials, then the base check, then a
 * count of layers holding Ground inflow material. DoCalculation only passes the work to the base.
 */
using System.Collections.Generic;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Drainage

{
    public class GostP71404_2024DrainageCalculation : DrainageCalculation
    {
        

        protected override DrainingCalculator CreateCalculator()
        {
            
            return new Pnst2011DrainingCalculator();
        }

        protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, TerraType terraType, IList<MaterialParametersLayer> layers)
        {
            if ((options&ConstructionOptions.HasCustomReinforcementModule) ==
                    ConstructionOptions.HasCustomReinforcementModule)
                return false;
            // Indexes the last two layers, so the list must hold at least two entries. If either
            // of those materials passes DrainageFullWeak, the base check is never reached.
            if (Materials.Material.DrainageFullWeak(layers[layers.Count - 2].Material) || Materials.Material.DrainageFullWeak(layers[layers.Count - 1].Material))
                return false;
            if (base.IsNeeded(calculationType, options, drainageType, zone, terraType, layers))
            {
                int summaryCountOfConly = 0;
                for (int lcount = 0; lcount < layers.Count; lcount++)
                {
                    if (layers[lcount].Contains(InflowMaterialType.Ground))
                        summaryCountOfConly++;
                }
                if (summaryCountOfConly == 0)
                    return true; // no c layers!
                // When some layers hold Ground, exactly one layer must lack it. With five layers,
                // four Ground layers give true and three give false.
                return summaryCountOfConly == layers.Count - 1;
            }
            return false;
        }

        public GostP71404_2024DrainageCalculation(FoundationClasses.CalculationManager manager) : base(manager)
        {
            
        }

        protected override bool DoCalculation(FoundationClasses.CalculationResult result)
        {
            
            return base.DoCalculation(result);
        }
    }
}
