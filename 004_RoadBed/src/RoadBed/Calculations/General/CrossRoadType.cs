/*
 * Two CrossRoadType values, Splayed (0, the default) and Ridged (1).
 */
namespace RoadBed.Calculations.General
{
	public enum CrossRoadType
	{
		Splayed = 0,
		Ridged = 1
	}
}
