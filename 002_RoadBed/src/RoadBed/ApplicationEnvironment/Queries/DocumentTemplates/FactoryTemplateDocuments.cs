namespace RoadBed.ApplicationEnvironment.Queries.DocumentTemplates
{
	/// <summary>
	/// Folders and file names of the GOST 71404 solution's library documents (Templates.Gost.Gost71404SolutionFactory):
	/// the lists kept with the templates and their 2019 copies. Each value is its own name.
	/// </summary>
	internal static class FactoryTemplateDocuments
	{
		public const string sMaterialFactoryPath = "sMaterialFactoryPath";
		public const string sMaterialFactoryFileName = "sMaterialFactoryFileName";
		public const string sMaterial2019FactoryPath = "sMaterial2019FactoryPath";
		public const string sMaterial2019FactoryFileName = "sMaterial2019FactoryFileName";
		public const string sLoadingsFactoryPath = "sLoadingsFactoryPath";
		public const string sLoadingFileName = "sLoadingFileName";
		public const string sLoadings2019FactoryPath = "sLoadings2019FactoryPath";
		public const string sLoading2019FactoryFileName = "sLoading2019FactoryFileName";
		public const string sReductionFactorsFactoryPath = "sReductionFactorsFactoryPath";
		public const string sReductionFactorsFactoryFileName = "sReductionFactorsFactoryFileName";
		public const string sReductionFactors2019FactoryPath = "sReductionFactors2019FactoryPath";
		public const string sReductionFactors2019FactoryFileName = "sReductionFactors2019FactoryFileName";
	}
}
