/*
 * Chooses comparison by Length (0) or by Area (1); Length is the default.
 */
namespace RoadBed.Calculations.Comparsion
{
	public enum ComparsionType
	{
		Length = 0,
		Area = 1,
	}
}
