/*
 * Three strip positions coded 0 to 2; an unset field reads First.
 */
namespace RoadBed.Calculations.General
{
	public enum StripNumber
	{
		First = 0,
		Second = 1,
		Third = 2
	}
}
