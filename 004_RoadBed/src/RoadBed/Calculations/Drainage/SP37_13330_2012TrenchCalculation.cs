/*
 * Decides whether the trench calculation applies under this standard, and creates an
 * SP37_13330_2012DrainingCalculator for it. This is the same calculator type that
 * SP37_13330_2012DrainageCalculation uses.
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
    public class SP37_13330_2012TrenchCalculation : TrenchCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
        {
            // Checks run in this order: options flag, materials of the last two layers, base
            // conditions, then the layer count. The first failing check returns false.
            if ((options & ConstructionOptions.HasCustomReinforcementModule) == ConstructionOptions.HasCustomReinforcementModule) return false;
            if (Material.DrainageFullWeak(layers[layers.Count - 2].Material) || Material.DrainageFullWeak(layers[layers.Count - 1].Material)) return false;

            if (!base.IsNeeded(calculationType, options, drainageType, zone, layers))
                return false;

            var drainedLayerCount = 0;

            for (var j = 0; j < layers.Count; j++)
                if (layers[j].Contains(15)) drainedLayerCount++;

            // If zero layers match Contains(15), the result is true. Any other count must leave
            // exactly one layer unmatched, for example 3 layers with 2 matches.
            if (drainedLayerCount != 0)
                return drainedLayerCount == layers.Count - 1;

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override DrainingCalculator CreateCalculator()
            => new SP37_13330_2012DrainingCalculator();

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SP37_13330_2012TrenchCalculation(CalculationManager manager) : base(manager) { }
    }
}
