/*
 * Three AxisType values coded one below their names: One is 0, Three is 2.
 */
namespace RoadBed.Calculations.Loadings
{
	public enum AxisType
	{
		One = 0,
		Two = 1,
		Three = 2
	}
}
