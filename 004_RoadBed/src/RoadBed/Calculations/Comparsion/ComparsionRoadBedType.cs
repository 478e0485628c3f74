/*
 * Four road bed kinds coded 0 to 3; an unset field reads Capital.
 */
namespace RoadBed.Calculations.Comparsion
{
	public enum ComparsionRoadBedType
	{
		Capital = 0,
		Lightweight = 1,
		Transitional = 2,
		Bottom = 3,
	}
}
