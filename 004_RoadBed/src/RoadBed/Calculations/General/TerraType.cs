/*
 * Three TerraType values coded one below their suffix: Type1 is 0, Type3 is 2.
 */
namespace RoadBed.Calculations.General
{
	public enum TerraType
	{
		Type1 = 0,
		Type2 = 1,
		Type3 = 2
	}
}
