namespace RoadBed.Calculations.BitumSelector
{
	/// <summary>
	/// Speed bands in descending order; the explicit values fix the band ordering.
	/// </summary>
	public enum TrafficSpeed
	{
		More70 = 0,
		From70to20 = 1,
		Less20 = 2
	}
}
