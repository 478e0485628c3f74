/*
 * Pairs a Koeff value with a Result; both are doubles and default to zero.
 */
namespace RoadBed.Calculations.Loadings
{
	public struct ReductionFactorValue
	{
		public double Koeff;
		public double Result;
	}
}
