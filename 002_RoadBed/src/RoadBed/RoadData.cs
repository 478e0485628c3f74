namespace RoadBed
{
    /// <summary>
    /// Names RoadBed.Ui.Loadings.LoadingsPage reads and writes (no file held them). The four library
    /// modules are the module names the same document's menu (RoadBedMenus.RoadBedMenuExtension)
    /// asks its solution for; the general-calculation keys are each their own member name.
    /// </summary>
    internal static class RoadData
    {
        public const string SYSTEM_LOADINGS = "LadingsLibrary";
        public const string USER_LOADINGS = "RoadBedLadingsLibrary";
        public const string LOAD_NG_FACTORS = "WinterReductions";
        public const string LOAD_USER_NG_FACTORS = "RoadBedReductionFactorsLibrary";
        public const string LOAD_NG_DIESEL_FACTOR = "LOAD_NG_DIESEL_FACTOR";
        public const string LOAD_NG_GENERAL_OPTIONS = "LOAD_NG_GENERAL_OPTIONS";
        public const string LOAD_NG_REMARK = "LOAD_NG_REMARK";
        public const string LOAD_NG_RESULTING_ROUND_WHEEL_ROUNDING = "LOAD_NG_RESULTING_ROUND_WHEEL_ROUNDING";
        public const string LOAD_NG_RESULTING_VALUE_ROUNDING = "LOAD_NG_RESULTING_VALUE_ROUNDING";
        public const string LOAD_NG_TOTAL_FACTOR = "LOAD_NG_TOTAL_FACTOR";
        public const string LOAD_NG_USER_SUM_FACTOR_ROUNDING = "LOAD_NG_USER_SUM_FACTOR_ROUNDING";
        public const string LOAD_NG_USER_VALUES = "LOAD_NG_USER_VALUES";
        public const string ROAD_BED_TYPE = "ROAD_BED_TYPE";
        public const string SELECTED_MODERATE_LOADING = "SELECTED_MODERATE_LOADING";
    }
}
