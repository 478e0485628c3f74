/*
 * Six asphalt kinds for comparisons, coded 0 to 5; an unset field reads A.
 */
namespace RoadBed.Calculations.Comparsion
{
	public enum ComparsionAsphaltType
	{
		A = 0,
		B = 1,
		V = 2,
		D = 3,
		StoneAndMastik = 4,
		Polymer = 5,
	}
}
