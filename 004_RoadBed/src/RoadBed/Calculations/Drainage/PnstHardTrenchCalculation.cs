/*
 * Decides when a trench drainage calculation applies and supplies the
 * AfterConstructionHasSpecialLowLayer calculator for it. IsNeeded rejects a custom reinforcement
 * module or a drainage-weak material in either of the last two layers, then defers to the
 * TrenchCalculation check, then tests use of the 17–63 filtering fraction.
 */
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using System.Collections.Generic;
using System.Linq;

namespace RoadBed.Calculations.Drainage
{
	public class PnstHardTrenchCalculation : TrenchCalculation
	{
		protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
		{
			if ((options & ConstructionOptions.HasCustomReinforcementModule) == ConstructionOptions.HasCustomReinforcementModule)
				return false;
			// Indexes Count - 2, so layers must hold at least two entries before the base check
			// runs.
			if (Materials.Material.DrainageFullWeak(layers[layers.Count - 2].Material) || Materials.Material.DrainageFullWeak(layers[layers.Count - 1].Material))
				return false;
			if (!base.IsNeeded(calculationType, options, drainageType, zone, layers))
				return false;
			int counter = default;
			for (int i = 0; i < layers.Count; i++)
			{
				if (layers[i].Contains(Materials.Material.GranularFraction17_63Filtering))
					++counter;
			}
			if (counter == 0)
				return true;
			// Needed when no layer or all but one contain the fraction: with 4 layers, 3 matches
			// gives true, 2 gives false.
			return counter == layers.Count - 1;
		}

		protected override DrainingCalculator CreateCalculator()
		{
			return new DrainingExpressions.AfterConstructionHasSpecialLowLayer()
			;
		}

		public PnstHardTrenchCalculation(CalculationManager manager)
			: base(manager)
		{
		}
	}
}
