namespace RoadBed.Calculations.Constants
{
    // Имена расчётов, которые запускают команды меню "Расчёт" (CalculationManager.Execute)
    public static class Constants
    {
        /// <summary>
        /// Each value is the same text as its name. That text is what CalculationManager.Execute
        /// receives, so renaming a field is harmless but changing the string changes which
        /// calculation a menu command names. Being const, the text is compiled into callers.
        /// </summary>
        public const string KeyEvaluateLoadingsInformation = "KeyEvaluateLoadingsInformation";
        public const string KeyEvaluateLoadingsReports = "KeyEvaluateLoadingsReports";
        public const string KeyConstructionInformation = "KeyConstructionInformation";
        public const string KeyConstructionGraphics = "KeyConstructionGraphics";
        public const string KeyConstructionTexts = "KeyConstructionTexts";
        public const string KeyDeformInformation = "KeyDeformInformation";
        public const string KeyDeformGraphics = "KeyDeformGraphics";
        public const string KeyDeformTexts = "KeyDeformTexts";
        public const string KeyDeformReports = "KeyDeformReports";
        public const string KeyFrostInformation = "KeyFrostInformation";
        public const string KeyFrostGraphics = "KeyFrostGraphics";
        public const string KeyFrostTexts = "KeyFrostTexts";
        public const string KeyFrostReports = "KeyFrostReports";
        public const string KeyDrainingInformation = "KeyDrainingInformation";
        public const string KeyDrainingGraphics = "KeyDrainingGraphics";
        public const string KeyDrainingTexts = "KeyDrainingTexts";
        public const string KeyDrainingDetails = "KeyDrainingDetails";
        public const string KeyDrainingTables = "KeyDrainingTables";
        public const string KeyDrainingSchemes = "KeyDrainingSchemes";
        public const string KeyDrainingReports = "KeyDrainingReports";
        public const string KeyRuttingInformation = "KeyRuttingInformation";
        public const string KeyRuttingGraphics = "KeyRuttingGraphics";
        public const string KeyRuttingTexts = "KeyRuttingTexts";
        public const string KeyRuttingReports = "KeyRuttingReports";
        public const string KeyWearInformation = "KeyWearInformation";
        public const string KeyWearGraphics = "KeyWearGraphics";
        public const string KeyWearTexts = "KeyWearTexts";
        public const string KeyWearReports = "KeyWearReports";
    }
}
