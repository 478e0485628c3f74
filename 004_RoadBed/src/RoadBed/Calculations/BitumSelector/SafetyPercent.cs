/*
 * Picks the 98 or 50 percent case; an unset field reads Percent98.
 */
namespace RoadBed.Calculations.BitumSelector
{
	public enum SafetyPercent
	{
		Percent98 = 0,
		Percent50 = 1
	}
}
