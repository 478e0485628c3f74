/*
 * Decides when a trench drainage calculation applies and supplies the AfterConstruction calculator
 * for it. IsNeeded rejects a custom reinforcement module, defers to the TrenchCalculation check,
 * then accepts only when no layer or all but one contain the 17–63 filtering fraction.
 */
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using System.Collections.Generic;
using System.Linq;

namespace RoadBed.Calculations.Drainage
{
	public class PnstTrenchCalculation : TrenchCalculation
	{
		protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
		{
			if ((options & ConstructionOptions.HasCustomReinforcementModule) == ConstructionOptions.HasCustomReinforcementModule)
				return false;
			if (!base.IsNeeded(calculationType, options, drainageType, zone, layers))
				return false;
			int counter = default;
			for (int i = 0; i < layers.Count; i++)
			{
				if(layers[i].Contains(Materials.Material.GranularFraction17_63Filtering))
					++counter;
			}
			if (counter == 0)
				return true;
			// With 5 layers, a counter of 4 gives true and a counter of 3 gives false.
			return counter == layers.Count - 1;
		}

		protected override DrainingCalculator CreateCalculator()
		{
			return new DrainingExpressions.AfterConstruction()
;
		}

		public PnstTrenchCalculation(CalculationManager manager)
			: base(manager)
		{
		}
	}
}
