/*
 * Three earth bed cases: Fill (0, the default), ZeroPlaces (1) and Cut (2).
 */
namespace RoadBed.Calculations.General
{
	public enum EarthBedType
	{
		Fill = 0,
		ZeroPlaces = 1,
		Cut = 2
	}
}
