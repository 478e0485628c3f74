/*
 * Four ground kinds coded 0 to 3; an unset field reads LargeSand.
 */
namespace RoadBed.Calculations.Materials
{
	public enum NotLinkedGroundType
	{
		LargeSand = 0,
		AverageSand = 1,
		MinorSand = 2,
		LightLargeLoam = 3
	}
}
