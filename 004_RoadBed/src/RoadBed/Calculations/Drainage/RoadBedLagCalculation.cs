/*
 * Narrows the base lag drainage calculation to road-bed work, supplying a РасчетПоДиаметру
 * calculator and running only for the RoadBed calculation type.
 */
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using System.Collections.Generic;

namespace RoadBed.Calculations.Drainage
{
	public class RoadBedLagCalculation : LagCalculation
	{
		protected override DrainingCalculator CreateCalculator()
		{
			return new РасчетПоДиаметру();
		}

		/// <summary>
		/// Requires both the base conditions and a RoadBed type; any other type yields false
		/// whatever the base returns.
		/// </summary>
		protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
		{
			return base.IsNeeded(calculationType, options, drainageType, zone, layers) && calculationType == CalculationType.RoadBed;
		}

		public RoadBedLagCalculation(CalculationManager manager)
			: base(manager)
		{ }
	}
}
