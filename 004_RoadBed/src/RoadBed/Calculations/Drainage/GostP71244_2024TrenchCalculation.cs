/*
 * Decides whether the trench calculation applies to a layer stack, and supplies the
 * GostP71244_2024DrainingCalculator that performs it. All other behaviour comes from
 * TrenchCalculation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Drainage
{
    public class GostP71244_2024TrenchCalculation : TrenchCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
        {
            // The options flag is tested first. When it is set, the method returns false without
            // indexing layers, which otherwise needs at least two entries.
            if ((options & ConstructionOptions.HasCustomReinforcementModule) == ConstructionOptions.HasCustomReinforcementModule) return false;
            if (Material.DrainageFullWeak(layers[layers.Count - 2].Material) || Material.DrainageFullWeak(layers[layers.Count - 1].Material)) return false;

            if (!base.IsNeeded(calculationType, options, drainageType, zone, layers))
                return false;

            var drainedLayerCount = 0;

            for (var total = 0; total < layers.Count; total++)
                if (layers[total].Contains(15)) drainedLayerCount++;

            // If no layer matches Contains(15), the stack passes. Otherwise every layer but one
            // must match: with 4 layers, 3 matching gives true and 2 matching gives false.
            if (drainedLayerCount != 0)
                return drainedLayerCount == layers.Count - 1;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DrainingCalculator CreateCalculator()
            => new GostP71244_2024DrainingCalculator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GostP71244_2024TrenchCalculation(CalculationManager manager) : base(manager) { }
    }
}
