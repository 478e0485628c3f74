/*
 * Three speed bands coded 0 (Greater70) to 2 (Less25); an unset field reads Greater70.
 */
namespace RoadBed.Calculations.BitumSelector
{
	public enum TrafficSpeed
	{
		Greater70 = 0,
		Vatween25UpTo70 = 1,
		Less25 = 2
	}
}
