/*
 * Groups one named record: Latitude and Longitude as strings, six double values, four integer PG
 * values, an integer VMO and a State string.
 */
namespace RoadBed.Calculations.BitumSelector
{
	public struct MetheoItem
	{
		public int VMO;

		public string Name;
		public string Latitude;
		public string Longitude;
		public double T98;
		public double TB98;
		public double TM98;
		public double T50;
		public double TB50;
		public double TM50;
		public int PG98_1;
		public int PG98_2;
		public int PG50_1;
		public int PG50_2;

		public string State;

	}
}
