namespace CalculationReports6
{
    /// <summary>
    /// The template field, condition and result-key names the report uses (the half of the class that held them is
    /// missing). Each value is its own name, the way the report's other plain keys read; calculationType is 004's
    /// RoadBedConsts.CALCULATION_TYPE.
    /// </summary>
    partial class CalculationReport
    {
        /// <summary>
        /// The key is the string value, not the constant's name. Renaming a constant changes
        /// nothing the templates or results see, but editing its value does. Each value must match
        /// the template and result text exactly as written.
        /// </summary>
        private const string IsReinforcementNeeded = "IsReinforcementNeeded";
        private const string StrengthCalculationRequired = "StrengthCalculationRequired";
        /// <summary>
        /// This is the one value that is not its own name. It follows
        /// RoadBedConsts.CALCULATION_TYPE. As a const it is copied in when this code is compiled,
        /// so it must be rebuilt after that constant changes.
        /// </summary>
        private const string calculationType = RoadBed.Calculations.RoadBedConsts.CALCULATION_TYPE;
        private const string circuitingCalculationDefineByStrengthGeosynthetics = "circuitingCalculationDefineByStrengthGeosynthetics";
        private const string circuitingCalculationPermissibleTemperatureVariationsGeosynthetics = "circuitingCalculationPermissibleTemperatureVariationsGeosynthetics";
        private const string circuitingDesignedGeosynthetics = "circuitingDesignedGeosynthetics";
        private const string constructionDesignMaterialLayers = "constructionDesignMaterialLayers";
        private const string constructionDesignOptions = "constructionDesignOptions";
        /// <summary>
        /// The "Mark" ending is part of the key itself. Nothing adds or strips it, so it must stay
        /// wherever it appears.
        /// </summary>
        private const string constructionLayerItemNameMark = "constructionLayerItemNameMark";
        private const string constructionLayerNumberMark = "constructionLayerNumberMark";
        private const string constructionLayerThicknessMark = "constructionLayerThicknessMark";
        private const string designOptionsCalculationPriority = "designOptionsCalculationPriority";
        private const string designOptionsLoadTypeMark = "designOptionsLoadTypeMark";
        private const string designOptionsMiscWearMark = "designOptionsMiscWearMark";
        private const string designOptionsMiscWearMarkSoil = "designOptionsMiscWearMarkSoil";
        private const string designOptionsMiscWearValueMark = "designOptionsMiscWearValueMark";
        private const string designedPropertyValue30yearsMark = "designedPropertyValue30yearsMark";
        private const string designedPropertyValueCircuitingMark = "designedPropertyValueCircuitingMark";
        private const string designedPropertyValueDrainageMark = "designedPropertyValueDrainageMark";
        private const string designedPropertyValueFreezingMark = "designedPropertyValueFreezingMark";
        private const string designedPropertyValueFrostMark = "designedPropertyValueFrostMark";
        private const string designedPropertyValueHumidityMark = "designedPropertyValueHumidityMark";
        private const string designedPropertyValueLayeredMark = "designedPropertyValueLayeredMark";
        private const string designedPropertyValueLowTemperaturesMark = "designedPropertyValueLowTemperaturesMark";
        private const string designedPropertyValueSupportTransformMark = "designedPropertyValueSupportTransformMark";
        private const string designedPropertyValueUseMark = "designedPropertyValueUseMark";
        private const string humidityDecreaseCoefficientMark = "humidityDecreaseCoefficientMark";
        private const string humidityDefiningDrainageMark = "humidityDefiningDrainageMark";
        private const string humidityIterationsCounterMark = "humidityIterationsCounterMark";
        /// <summary>
        /// The underscores and capitals belong to the keys and must be kept exactly.
        /// </summary>
        private const string humidityWC_ExtMin_Mark = "humidityWC_ExtMin_Mark";
        private const string humidityWC_IntFact_Mark = "humidityWC_IntFact_Mark";
        private const string humidityWC_IntMin_Mark = "humidityWC_IntMin_Mark";
        private const string humidityWC_IntRequired_Mark = "humidityWC_IntRequired_Mark";
        private const string layerHumidityDrainageMark = "layerHumidityDrainageMark";
        private const string loadingTypeMark = "loadingTypeMark";
        private const string strengthAccidentFactorMark = "strengthAccidentFactorMark";
        private const string strengthCalculatedValueMark = "strengthCalculatedValueMark";
        private const string strengthCalculationPermissibleTemperatureVariationsGeosynthetics = "strengthCalculationPermissibleTemperatureVariationsGeosynthetics";
        private const string strengthCalculationStrengthGeosyntheticsBySupportTransform = "strengthCalculationStrengthGeosyntheticsBySupportTransform";
        private const string strengthControlFactorMark = "strengthControlFactorMark";
        /// <summary>
        /// Like strengthReinforceStr, this has no "Mark" ending. The key is spelled as is, with no
        /// naming rule applied to it.
        /// </summary>
        private const string strengthDSGN_SUMM = "strengthDSGN_SUMM";
        private const string strengthMarginFactorMark = "strengthMarginFactorMark";
        private const string strengthMinValueMark = "strengthMinValueMark";
        private const string strengthParameterNameMark = "strengthParameterNameMark";
        private const string strengthReinforceStr = "strengthReinforceStr";
        private const string strengthStrengthGeosynthetics = "strengthStrengthGeosynthetics";
        private const string voronoyFunnelTypeMark = "voronoyFunnelTypeMark";
    }
}
