namespace RoadBed.Calculations.BitumSelector
{
	/// <summary>
	/// Weather-station row as 002's BitumenSelectDialog lists it (GOST R 71009 selection): the
	/// station table of BitumSelectCalculation with numeric coordinates. Built by
	/// BitumSelectCalculationGost71009.GetMetehoItems.
	/// </summary>
	public struct Gost71009B1
	{
		public int IndexVMO;

		public string Name;
		public double Latitude;
		public double Longitude;
		public double T98;
		public double TM98;

		public string State;
	}
}
