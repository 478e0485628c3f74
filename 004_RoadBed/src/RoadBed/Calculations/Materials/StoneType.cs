/*
 * Five stone kinds coded 0 to 4; an unset field reads CementeConcrete.
 */
namespace RoadBed.Calculations.Materials
{
	public enum StoneType
	{
		CementeConcrete = 0,
		BitumenConcrete = 1,
		DarkStone = 2,
		Stone = 3,
		SandGravelMix = 4
	}
}
