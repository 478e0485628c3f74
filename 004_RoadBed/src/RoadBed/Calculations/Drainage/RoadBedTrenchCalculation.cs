/*
 * Narrows the base trench drainage calculation to road-bed work, supplying a РасчетПоДиаметру
 * calculator and running only for the RoadBed calculation type.
 */
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using System.Collections.Generic;

namespace RoadBed.Calculations.Drainage
{
	public class RoadBedTrenchCalculation : TrenchCalculation
	{
		protected override DrainingCalculator CreateCalculator()
		{
			return new РасчетПоДиаметру();
		}

		/// <summary>
		/// The base test runs first; the result is true only when it passes and the type is
		/// RoadBed, otherwise false.
		/// </summary>
		protected override bool IsNeeded(CalculationType calculationType, ConstructionOptions options, DrainageType drainageType, Zone zone, IList<MaterialParametersLayer> layers)
		{
			return base.IsNeeded(calculationType, options, drainageType, zone, layers) && calculationType == CalculationType.RoadBed;
		}

		public RoadBedTrenchCalculation(CalculationManager manager)
			: base(manager)
		{ }
	}
}
