/*
 * Four carpet kinds coded 0 to 3; an unset field reads CementeConcrete.
 */
namespace RoadBed.Calculations.Comparsion
{
	public enum ComparsionCarpetType
	{
		CementeConcrete = 0,
		AsphaltConcrete = 1,
		Stone = 2,
		Gravel = 3
	}
}
