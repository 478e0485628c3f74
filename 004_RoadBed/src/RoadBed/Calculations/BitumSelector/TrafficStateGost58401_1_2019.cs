/*
 * Four traffic levels coded 0 (Light) to 3 (Extreme); an unset field reads Light.
 */
namespace RoadBed.Calculations.BitumSelector
{
	public enum TrafficStateGost58401_1_2019
	{
		Light = 0,
		Normal = 1,
		Hard = 2,
		Extreme = 3
	}
}
