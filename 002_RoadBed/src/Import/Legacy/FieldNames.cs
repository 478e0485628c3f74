namespace Import.Legacy
{
    /// <summary>
    /// Names the legacy ODN importer compares the file's marker lines with and stores the read
    /// values under (no file held them). Each is its own member name; the text of the markers in
    /// files of the old program is in no file, so such files are not recognised.
    /// </summary>
    internal static class FieldNames
    {
        /// <summary>
        /// Each value is its member's own name, spelled the same way, so the text a file's marker
        /// line must hold and the key a read value is stored under are one string. Changing a value
        /// changes both at once, and a value stored under the old text is no longer found under the
        /// new one.
        /// </summary>
        public const string sArrangementsType = "sArrangementsType";
        /// <summary>
        /// sAsphaltTemperature is a prefix of sAsphaltTemperaturesNumber, so the two markers are
        /// told apart only when whole lines are compared, not their starts.
        /// </summary>
        public const string sAsphaltTemperature = "sAsphaltTemperature";
        public const string sAsphaltTemperaturesNumber = "sAsphaltTemperaturesNumber";
        public const string sCalculationOptions = "sCalculationOptions";
        public const string sCalculationType = "sCalculationType";
        public const string sCategory = "sCategory";
        public const string sChoiceOfDefaultIntersection = "sChoiceOfDefaultIntersection";
        public const string sClimateMiddleTemperature = "sClimateMiddleTemperature";
        public const string sCoeffAbCb = "sCoeffAbCb";
        public const string sCoeffD1 = "sCoeffD1";
        public const string sCoeffVd1 = "sCoeffVd1";
        public const string sCompactionFactor = "sCompactionFactor";
        public const string sConstructionLayerOptions = "sConstructionLayerOptions";
        public const string sConstructionOptions = "sConstructionOptions";
        public const string sDirectIntensity = "sDirectIntensity";
        public const string sDitchDepth = "sDitchDepth";
        public const string sDitchHeight = "sDitchHeight";
        public const string sDrainageType = "sDrainageType";
        public const string sEarthBedType = "sEarthBedType";
        public const string sFailurePercent = "sFailurePercent";
        public const string sGorizDistrNumber = "sGorizDistrNumber";
        public const string sHotClimateConsN = "sHotClimateConsN";
        public const string sIntensityKoefs = "sIntensityKoefs";
        /// <summary>
        /// sLoading is likewise a prefix of sLoadingOptions.
        /// </summary>
        public const string sLoading = "sLoading";
        public const string sLoadingOptions = "sLoadingOptions";
        /// <summary>
        /// sMiddleTemperature is the end of sClimateMiddleTemperature, so matching on a line's end
        /// or on contained text would confuse the two.
        /// </summary>
        public const string sMiddleTemperature = "sMiddleTemperature";
        public const string sMoistureCoeff = "sMoistureCoeff";
        public const string sOppositeIntensity = "sOppositeIntensity";
        public const string sPictureNumber = "sPictureNumber";
        public const string sProjectName = "sProjectName";
        public const string sRegionDaysNumber = "sRegionDaysNumber";
        public const string sRelativeHumidity = "sRelativeHumidity";
        public const string sReliabilityFactor = "sReliabilityFactor";
        public const string sReliefType = "sReliefType";
        public const string sRfKoeftypes = "sRfKoeftypes";
        public const string sRoadBedTemperaturesNumber = "sRoadBedTemperaturesNumber";
        public const string sRoadBedType = "sRoadBedType";
        public const string sSectionNumber = "sSectionNumber";
        public const string sShouldersDirectTemperature = "sShouldersDirectTemperature";
        public const string sShouldersHeight = "sShouldersHeight";
        public const string sSoilHumidity = "sSoilHumidity";
        public const string sStripNumber = "sStripNumber";
        public const string sStrips = "sStrips";
        public const string sTerraType = "sTerraType";
        public const string sTerreMeasurementDepth = "sTerreMeasurementDepth";
        public const string sUroveMeasurementDepth = "sUroveMeasurementDepth";
        public const string sUrovePositinError = "sUrovePositinError";
        public const string sUserReductionFactors = "sUserReductionFactors";
        public const string sVertDistrNumber = "sVertDistrNumber";
        public const string sZone = "sZone";
    }
}
