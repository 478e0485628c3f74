/*
 * Pairs one double X with a double array Y, which is null in a default instance.
 */
namespace RoadBed.Calculations.BitumSelector
{
	public struct TemperatureValues
	{
		public double X;
		public double[] Y;
	}
}
