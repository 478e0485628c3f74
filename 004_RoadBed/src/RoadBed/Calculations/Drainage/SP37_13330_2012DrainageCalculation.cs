/*
 * Decides whether the drainage calculation applies, using the same filters as the trench
 * calculations, and pairs DrainageCalculation with SP37_13330_2012DrainingCalculator. Unlike the
 * trench variant, IsNeeded also receives a TerraType, which is only passed on to the base check.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Drainage
{
    public class SP37_13330_2012DrainageCalculation : DrainageCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DrainingCalculator CreateCalculator()
            => new SP37_13330_2012DrainingCalculator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, TerraType terraType, IList<MaterialParametersLayer> layers)
        {
            if ((options & ConstructionOptions.HasCustomReinforcementModule) == ConstructionOptions.HasCustomReinforcementModule) return false;
            // The last two layers are indexed directly, so the list needs at least two entries. A
            // DrainageFullWeak material in either layer rules the calculation out.
            if (Material.DrainageFullWeak(layers[layers.Count - 2].Material) || Material.DrainageFullWeak(layers[layers.Count - 1].Material)) return false;

            if (!base.IsNeeded(calculationType, options, drainageType, zone, terraType, layers))
                return false;

            var drainedLayerCount = 0;

            for (var j = 0; j < layers.Count; j++)
                if (layers[j].Contains(15)) drainedLayerCount++;

            // A nonzero count must equal layers.Count - 1. For 5 layers, 4 matches gives true and
            // 5 matches gives false.
            if (drainedLayerCount != 0)
                return drainedLayerCount == layers.Count - 1;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SP37_13330_2012DrainageCalculation(CalculationManager manager)
            : base(manager) { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCalculation(CalculationResult result)
            => base.DoCalculation(result);
    }
}
