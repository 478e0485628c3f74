namespace RoadBed.Calculations.General
{
	/// <summary>
	/// Zone codes run 0 to 13 in order; keep that ordering when adding zones.
	/// </summary>
	public enum Zone
	{
		Zone_I_1 = 0,
		Zone_I_2 = 1,
		Zone_I_3 = 2,
		Zone_II_1 = 3,
		Zone_II_2 = 4,
		Zone_II_3 = 5,
		Zone_II_4 = 6,
		Zone_II_5 = 7,
		Zone_II_6 = 8,
		Zone_III_1 = 9,
		Zone_III_2 = 10,
		Zone_III_3 = 11,
		Zone_IV = 12,
		Zone_V = 13,
	}
}
