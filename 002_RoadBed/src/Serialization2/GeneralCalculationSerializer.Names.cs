namespace Serialization2
{
    // Second half of GeneralCalculationSerializer: the node and attribute names it writes and reads
    // (no file held them). Each is its own member name, so a document it saves is read back by it;
    // the two layer-type defaults are the LayerType member names the parser falls back to.
    internal partial class GeneralCalculationSerializer
    {
        /// <summary>
        /// Every name here is both written and read by this serializer. Changing a value, spelling
        /// included, stops documents saved before from loading that node or attribute, though the
        /// program still reads its own new files. Keep each value exactly as it stands.
        /// </summary>
        private const string attAgeFactorDoubleAttribute = "attAgeFactorDoubleAttribute";
        private const string attCalculationName = "attCalculationName";
        private const string attCategoryID = "attCategoryID";
        private const string attComplexCountDoubleAttribute = "attComplexCountDoubleAttribute";
        private const string attConstructionOptionDoubleAttribute = "attConstructionOptionDoubleAttribute";
        private const string attCounterForcePointDoubleAttribute = "attCounterForcePointDoubleAttribute";
        private const string attCounterForcePointHeightDoubleAttribute = "attCounterForcePointHeightDoubleAttribute";
        private const string attDisturbanceHeightString = "attDisturbanceHeightString";
        private const string attEartBedType = "attEartBedType";
        private const string attEarthBedConstructionName = "attEarthBedConstructionName";
        private const string attGroupName = "attGroupName";
        private const string attHeightDoubleAttribute = "attHeightDoubleAttribute";
        private const string attLayerType = "attLayerType";
        private const string attLength = "attLength";
        private const string attLoadingDataDoubleAttribute = "attLoadingDataDoubleAttribute";
        private const string attLoadingDoubleAttribute = "attLoadingDoubleAttribute";
        private const string attLoadingName = "attLoadingName";
        private const string attLoadingOptionsDoubleAttribute = "attLoadingOptionsDoubleAttribute";
        private const string attMaterialPropertyName = "attMaterialPropertyName";
        private const string attNumberCalculationOption = "attNumberCalculationOption";
        private const string attOffset = "attOffset";
        private const string attPitch = "attPitch";
        private const string attPlanningMarkDoubleAttribute = "attPlanningMarkDoubleAttribute";
        private const string attPointsInComplexDoubleAttribute = "attPointsInComplexDoubleAttribute";
        private const string attPointsInVerticalDoubleAttribute = "attPointsInVerticalDoubleAttribute";
        private const string attPriceDoubleAttribute = "attPriceDoubleAttribute";
        private const string attProvinceID = "attProvinceID";
        private const string attRectalHitchDoubleAttribute = "attRectalHitchDoubleAttribute";
        private const string attRectalLengthDoubleAttribute = "attRectalLengthDoubleAttribute";
        private const string attRectalStepDoubleAttribute = "attRectalStepDoubleAttribute";
        private const string attRectalWidthDoubleAttribute = "attRectalWidthDoubleAttribute";
        private const string attReferencePointName = "attReferencePointName";
        private const string attRoadBedConstructionName = "attRoadBedConstructionName";
        private const string attRoadBedType = "attRoadBedType";
        private const string attSheetNumber = "attSheetNumber";
        private const string attStringName = "attStringName";
        private const string attStripsID = "attStripsID";
        private const string attTerraType = "attTerraType";
        private const string attTerrainID = "attTerrainID";
        private const string attThickness = "attThickness";
        private const string attUseFrame = "attUseFrame";
        private const string attWeight = "attWeight";
        private const string attZoneType = "attZoneType";
        /// <summary>
        /// The element names come in pairs, a construction node with its layer child, for the road
        /// bed and the earth bed. A renamed pair must change in both the writer and the reader
        /// paths together. Reinforcement groups nest group items inside elReinforcementGroups.
        /// </summary>
        private const string elEarthBedConstruction = "elEarthBedConstruction";
        private const string elEarthBedConstructionLayer = "elEarthBedConstructionLayer";
        private const string elLoading = "elLoading";
        private const string elLoadingData = "elLoadingData";
        private const string elLoadingValue = "elLoadingValue";
        private const string elReinforcementGroup = "elReinforcementGroup";
        private const string elReinforcementGroups = "elReinforcementGroups";
        private const string elReinforcementItem = "elReinforcementItem";
        private const string elRoadBedConstruction = "elRoadBedConstruction";
        private const string elRoadBedConstructionLayer = "elRoadBedConstructionLayer";
        /// <summary>
        /// These must stay equal to the LayerType member names; otherwise parsing the fallback
        /// itself fails.
        /// </summary>
        private const string sRoadBedLayerTypeDefault = "RoadBedLayer";
        private const string sEarthBedLayerTypeDefault = "EarthBedLayer";
    }
}
