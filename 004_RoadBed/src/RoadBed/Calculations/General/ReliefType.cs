/*
 * Three relief kinds: Plain (0, the default), Foothill (1) and Mountain (2).
 */
namespace RoadBed.Calculations.General
{
	public enum ReliefType
	{
		Plain = 0,
		Foothill = 1,
		Mountain = 2
	}
}
