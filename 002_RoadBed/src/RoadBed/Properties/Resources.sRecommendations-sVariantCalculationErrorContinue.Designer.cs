namespace RoadBed.Properties {
    internal partial class Resources {
        
        internal static string sRecommendations {
            get {
                return ResourceManager.GetString("sRecommendations", resourceCulture);
            }
        }
        
        internal static string sRecurse {
            get {
                return ResourceManager.GetString("sRecurse", resourceCulture);
            }
        }
        
        internal static string sRecurseColumn {
            get {
                return ResourceManager.GetString("sRecurseColumn", resourceCulture);
            }
        }
        
        internal static string sRecurseInfoEmpty {
            get {
                return ResourceManager.GetString("sRecurseInfoEmpty", resourceCulture);
            }
        }
        
        internal static string sRecurseInfoNotStarted {
            get {
                return ResourceManager.GetString("sRecurseInfoNotStarted", resourceCulture);
            }
        }
        
        internal static string sRecurseMenuItem {
            get {
                return ResourceManager.GetString("sRecurseMenuItem", resourceCulture);
            }
        }
        
        internal static string sRecurseTooMany {
            get {
                return ResourceManager.GetString("sRecurseTooMany", resourceCulture);
            }
        }
        
        internal static string sReductionFactorsLibrary {
            get {
                return ResourceManager.GetString("sReductionFactorsLibrary", resourceCulture);
            }
        }
        
        internal static string sReinforcementCalculation {
            get {
                return ResourceManager.GetString("sReinforcementCalculation", resourceCulture);
            }
        }
        
        internal static string sReinforcementFactoryDescription {
            get {
                return ResourceManager.GetString("sReinforcementFactoryDescription", resourceCulture);
            }
        }
        
        internal static string sReinforcementFactoryName {
            get {
                return ResourceManager.GetString("sReinforcementFactoryName", resourceCulture);
            }
        }
        
        internal static string sReinforcementFactoryTemplate {
            get {
                return ResourceManager.GetString("sReinforcementFactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sRemoveConstructionTab {
            get {
                return ResourceManager.GetString("sRemoveConstructionTab", resourceCulture);
            }
        }
        
        internal static string sRemoveTemplate {
            get {
                return ResourceManager.GetString("sRemoveTemplate", resourceCulture);
            }
        }
        
        internal static string sRenewLayer {
            get {
                return ResourceManager.GetString("sRenewLayer", resourceCulture);
            }
        }
        
        internal static string sReplacementNotNeeded {
            get {
                return ResourceManager.GetString("sReplacementNotNeeded", resourceCulture);
            }
        }
        
        internal static string sReplacementNotNeededContinue {
            get {
                return ResourceManager.GetString("sReplacementNotNeededContinue", resourceCulture);
            }
        }
        
        internal static string sReportRtfExportTitle {
            get {
                return ResourceManager.GetString("sReportRtfExportTitle", resourceCulture);
            }
        }
        
        internal static string sReportWeakEMessage1 {
            get {
                return ResourceManager.GetString("sReportWeakEMessage1", resourceCulture);
            }
        }
        
        internal static string sReportWeakEMessage2 {
            get {
                return ResourceManager.GetString("sReportWeakEMessage2", resourceCulture);
            }
        }
        
        internal static string sReportWeakEMessage3 {
            get {
                return ResourceManager.GetString("sReportWeakEMessage3", resourceCulture);
            }
        }
        
        internal static string sRequired {
            get {
                return ResourceManager.GetString("sRequired", resourceCulture);
            }
        }
        
        internal static string sResultFrame {
            get {
                return ResourceManager.GetString("sResultFrame", resourceCulture);
            }
        }
        
        internal static string sRftExportFilter {
            get {
                return ResourceManager.GetString("sRftExportFilter", resourceCulture);
            }
        }
        
        internal static string sRoadBedUserNpComboBoxText {
            get {
                return ResourceManager.GetString("sRoadBedUserNpComboBoxText", resourceCulture);
            }
        }
        
        internal static string sRoadBedUserNpHelpDescription {
            get {
                return ResourceManager.GetString("sRoadBedUserNpHelpDescription", resourceCulture);
            }
        }
        
        internal static string sRoadBedUserNpHelpTitle {
            get {
                return ResourceManager.GetString("sRoadBedUserNpHelpTitle", resourceCulture);
            }
        }
        
        internal static string sRootGroupDescription {
            get {
                return ResourceManager.GetString("sRootGroupDescription", resourceCulture);
            }
        }
        
        internal static string sRootGroupName {
            get {
                return ResourceManager.GetString("sRootGroupName", resourceCulture);
            }
        }
        
        internal static string sRuttingCalculation {
            get {
                return ResourceManager.GetString("sRuttingCalculation", resourceCulture);
            }
        }
        
        internal static string sRuttingMenuItem {
            get {
                return ResourceManager.GetString("sRuttingMenuItem", resourceCulture);
            }
        }
        
        internal static string sRXY {
            get {
                return ResourceManager.GetString("sRXY", resourceCulture);
            }
        }
        
        internal static string sSafetyFactorNotSet {
            get {
                return ResourceManager.GetString("sSafetyFactorNotSet", resourceCulture);
            }
        }
        
        internal static string sSafetyLvl {
            get {
                return ResourceManager.GetString("sSafetyLvl", resourceCulture);
            }
        }
        
        internal static string sSaveDxf {
            get {
                return ResourceManager.GetString("sSaveDxf", resourceCulture);
            }
        }
        
        internal static string sSelectConstructionVariant {
            get {
                return ResourceManager.GetString("sSelectConstructionVariant", resourceCulture);
            }
        }
        
        internal static string sSelectFileNameTitle {
            get {
                return ResourceManager.GetString("sSelectFileNameTitle", resourceCulture);
            }
        }
        
        internal static string sSelectMetheoItem {
            get {
                return ResourceManager.GetString("sSelectMetheoItem", resourceCulture);
            }
        }
        
        internal static string sSelectTemplateFile {
            get {
                return ResourceManager.GetString("sSelectTemplateFile", resourceCulture);
            }
        }
        
        internal static string sSendingReport {
            get {
                return ResourceManager.GetString("sSendingReport", resourceCulture);
            }
        }
        
        internal static string sShift {
            get {
                return ResourceManager.GetString("sShift", resourceCulture);
            }
        }
        
        internal static string sSideODN {
            get {
                return ResourceManager.GetString("sSideODN", resourceCulture);
            }
        }
        
        internal static string sSimpleReport {
            get {
                return ResourceManager.GetString("sSimpleReport", resourceCulture);
            }
        }
        
        internal static string sSm {
            get {
                return ResourceManager.GetString("sSm", resourceCulture);
            }
        }
        
        internal static string sSolutions {
            get {
                return ResourceManager.GetString("sSolutions", resourceCulture);
            }
        }
        
        internal static string sSP37_13330_2012FactoryDescription {
            get {
                return ResourceManager.GetString("sSP37_13330_2012FactoryDescription", resourceCulture);
            }
        }
        
        internal static string sSP37_13330_2012FactoryName {
            get {
                return ResourceManager.GetString("sSP37_13330_2012FactoryName", resourceCulture);
            }
        }
        
        internal static string sSP37_13330_2012FactoryTemplate {
            get {
                return ResourceManager.GetString("sSP37_13330_2012FactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sSP37_13330_2012SolutionFactoryName {
            get {
                return ResourceManager.GetString("sSP37_13330_2012SolutionFactoryName", resourceCulture);
            }
        }
        
        internal static string sStabilized {
            get {
                return ResourceManager.GetString("sStabilized", resourceCulture);
            }
        }
        
        internal static string sStabilizedReasonDescription {
            get {
                return ResourceManager.GetString("sStabilizedReasonDescription", resourceCulture);
            }
        }
        
        internal static string sStablizedLayer {
            get {
                return ResourceManager.GetString("sStablizedLayer", resourceCulture);
            }
        }
        
        internal static string sStartPageFactoryDescription {
            get {
                return ResourceManager.GetString("sStartPageFactoryDescription", resourceCulture);
            }
        }
        
        internal static string sStaticCalculation {
            get {
                return ResourceManager.GetString("sStaticCalculation", resourceCulture);
            }
        }
        
        internal static string sStaticMenuItem {
            get {
                return ResourceManager.GetString("sStaticMenuItem", resourceCulture);
            }
        }
        
        internal static string sStatusApplied {
            get {
                return ResourceManager.GetString("sStatusApplied", resourceCulture);
            }
        }
        
        internal static string sStatusCalcedBreak {
            get {
                return ResourceManager.GetString("sStatusCalcedBreak", resourceCulture);
            }
        }
        
        internal static string sStatusCalcedCalculationError {
            get {
                return ResourceManager.GetString("sStatusCalcedCalculationError", resourceCulture);
            }
        }
        
        internal static string sStatusCalcedDisabled {
            get {
                return ResourceManager.GetString("sStatusCalcedDisabled", resourceCulture);
            }
        }
        
        internal static string sStatusCalcedDone {
            get {
                return ResourceManager.GetString("sStatusCalcedDone", resourceCulture);
            }
        }
        
        internal static string sStatusCalcedError {
            get {
                return ResourceManager.GetString("sStatusCalcedError", resourceCulture);
            }
        }
        
        internal static string sStatusCalcedWrong {
            get {
                return ResourceManager.GetString("sStatusCalcedWrong", resourceCulture);
            }
        }
        
        internal static string sStatusCanceled {
            get {
                return ResourceManager.GetString("sStatusCanceled", resourceCulture);
            }
        }
        
        internal static string sStepColumn {
            get {
                return ResourceManager.GetString("sStepColumn", resourceCulture);
            }
        }
        
        internal static string sStopSideUserNpComboBoxText {
            get {
                return ResourceManager.GetString("sStopSideUserNpComboBoxText", resourceCulture);
            }
        }
        
        internal static string sStopSideUserNpHelpDescription {
            get {
                return ResourceManager.GetString("sStopSideUserNpHelpDescription", resourceCulture);
            }
        }
        
        internal static string sStopSideUserNpHelpTitle {
            get {
                return ResourceManager.GetString("sStopSideUserNpHelpTitle", resourceCulture);
            }
        }
        
        internal static string sStrengthFactorColumn {
            get {
                return ResourceManager.GetString("sStrengthFactorColumn", resourceCulture);
            }
        }
        
        internal static string sStrongSideUserNpComboBoxText {
            get {
                return ResourceManager.GetString("sStrongSideUserNpComboBoxText", resourceCulture);
            }
        }
        
        internal static string sStrongSideUserNpHelpDescription {
            get {
                return ResourceManager.GetString("sStrongSideUserNpHelpDescription", resourceCulture);
            }
        }
        
        internal static string sStrongSideUserNpHelpTitle {
            get {
                return ResourceManager.GetString("sStrongSideUserNpHelpTitle", resourceCulture);
            }
        }
        
        internal static string sSummary {
            get {
                return ResourceManager.GetString("sSummary", resourceCulture);
            }
        }
        
        internal static string sSummNPA115 {
            get {
                return ResourceManager.GetString("sSummNPA115", resourceCulture);
            }
        }
        
        internal static string sSummNPA115_upkeep {
            get {
                return ResourceManager.GetString("sSummNPA115_upkeep", resourceCulture);
            }
        }
        
        internal static string sSystemLoadings {
            get {
                return ResourceManager.GetString("sSystemLoadings", resourceCulture);
            }
        }
        
        internal static string sSystemMaterials {
            get {
                return ResourceManager.GetString("sSystemMaterials", resourceCulture);
            }
        }
        
        internal static string sSystemReductionFactors {
            get {
                return ResourceManager.GetString("sSystemReductionFactors", resourceCulture);
            }
        }
        
        internal static string sTemplateAlreadyExistsReplace {
            get {
                return ResourceManager.GetString("sTemplateAlreadyExistsReplace", resourceCulture);
            }
        }
        
        internal static string sTemplateReport {
            get {
                return ResourceManager.GetString("sTemplateReport", resourceCulture);
            }
        }
        
        internal static string sTemporaryMaterials {
            get {
                return ResourceManager.GetString("sTemporaryMaterials", resourceCulture);
            }
        }
        
        internal static string sTensarMarkTX150 {
            get {
                return ResourceManager.GetString("sTensarMarkTX150", resourceCulture);
            }
        }
        
        internal static string sTensarMarkTX160 {
            get {
                return ResourceManager.GetString("sTensarMarkTX160", resourceCulture);
            }
        }
        
        internal static string sTensarMarkTX170 {
            get {
                return ResourceManager.GetString("sTensarMarkTX170", resourceCulture);
            }
        }
        
        internal static string sTensions {
            get {
                return ResourceManager.GetString("sTensions", resourceCulture);
            }
        }
        
        internal static string sToolTipPressF1 {
            get {
                return ResourceManager.GetString("sToolTipPressF1", resourceCulture);
            }
        }
        
        internal static string sTopLayer {
            get {
                return ResourceManager.GetString("sTopLayer", resourceCulture);
            }
        }
        
        internal static string sTotalHeight {
            get {
                return ResourceManager.GetString("sTotalHeight", resourceCulture);
            }
        }
        
        internal static string sTotalHeightColumn {
            get {
                return ResourceManager.GetString("sTotalHeightColumn", resourceCulture);
            }
        }
        
        internal static string sTrafficCalculation {
            get {
                return ResourceManager.GetString("sTrafficCalculation", resourceCulture);
            }
        }
        
        internal static string sTrafficLimitationMenuItem {
            get {
                return ResourceManager.GetString("sTrafficLimitationMenuItem", resourceCulture);
            }
        }
        
        internal static string sTrafficState {
            get {
                return ResourceManager.GetString("sTrafficState", resourceCulture);
            }
        }
        
        internal static string sTrafficStateGost58400_2_2019 {
            get {
                return ResourceManager.GetString("sTrafficStateGost58400_2_2019", resourceCulture);
            }
        }
        
        internal static string sTrafficStateGost58401_1_2019 {
            get {
                return ResourceManager.GetString("sTrafficStateGost58401_1_2019", resourceCulture);
            }
        }
        
        internal static string sTrafficStateGost58401_1_2019Extreme {
            get {
                return ResourceManager.GetString("sTrafficStateGost58401_1_2019Extreme", resourceCulture);
            }
        }
        
        internal static string sTrafficStateGost58401_1_2019Hard {
            get {
                return ResourceManager.GetString("sTrafficStateGost58401_1_2019Hard", resourceCulture);
            }
        }
        
        internal static string sTrafficStateGost58401_1_2019Light {
            get {
                return ResourceManager.GetString("sTrafficStateGost58401_1_2019Light", resourceCulture);
            }
        }
        
        internal static string sTrafficStateGost58401_1_2019Normal {
            get {
                return ResourceManager.GetString("sTrafficStateGost58401_1_2019Normal", resourceCulture);
            }
        }
        
        internal static string sTslAndSafetyFactor {
            get {
                return ResourceManager.GetString("sTslAndSafetyFactor", resourceCulture);
            }
        }
        
        internal static string sUnknowError {
            get {
                return ResourceManager.GetString("sUnknowError", resourceCulture);
            }
        }
        
        internal static string sUnknowLoading {
            get {
                return ResourceManager.GetString("sUnknowLoading", resourceCulture);
            }
        }
        
        internal static string sUnknowLoadingDescription {
            get {
                return ResourceManager.GetString("sUnknowLoadingDescription", resourceCulture);
            }
        }
        
        internal static string sUnknowReductionFactors {
            get {
                return ResourceManager.GetString("sUnknowReductionFactors", resourceCulture);
            }
        }
        
        internal static string sUserLoadings {
            get {
                return ResourceManager.GetString("sUserLoadings", resourceCulture);
            }
        }
        
        internal static string sUserMaterials {
            get {
                return ResourceManager.GetString("sUserMaterials", resourceCulture);
            }
        }
        
        internal static string sUserReductionFactors {
            get {
                return ResourceManager.GetString("sUserReductionFactors", resourceCulture);
            }
        }
        
        internal static string sValid {
            get {
                return ResourceManager.GetString("sValid", resourceCulture);
            }
        }
        
        internal static string sVariant {
            get {
                return ResourceManager.GetString("sVariant", resourceCulture);
            }
        }
        
        internal static string sVariantCalculationErrorContinue {
            get {
                return ResourceManager.GetString("sVariantCalculationErrorContinue", resourceCulture);
            }
        }
    }
}
