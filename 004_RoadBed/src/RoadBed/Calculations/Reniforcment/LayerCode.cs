/*
 * Five layer codes, each one below its name: One is 0, Five is 4.
 */
namespace RoadBed.Calculations.Reniforcment
{
	public enum LayerCode
	{
		One = 0,
		Two = 1,
		Three = 2,
		Four = 3,
		Five = 4
	}
}
