namespace RoadBed.ApplicationEnvironment.Queries.DocumentTemplates
{
	/// <summary>
	/// Module names of the GOST 71404 solution (Templates.Gost.Gost71404SolutionFactory.CreateModule): the library
	/// lists kept with the templates and their 2019 copies kept as user files. The materials go by the names the
	/// construction page (dl.FrameStore) asks for; each other value is its own name. The menu that asks for these
	/// modules passes hidden names (RoadBedMenus5, lty 190646..190782), which this switch cannot match.
	/// </summary>
	internal static class DocumentTemplatePath
	{
		public const string sMaterials = "Materials";
		public const string sMaterials2019 = "UserMaterials";
		public const string sLoadings = "sLoadings";
		public const string sLoadings2019 = "sLoadings2019";
		public const string sReductionFactors = "sReductionFactors";
		public const string sReductionFactors2019 = "sReductionFactors2019";
	}
}
