namespace RoadBed.Properties {
    internal partial class Resources {
        
        internal static string sKprtrDrawer {
            get {
                return ResourceManager.GetString("sKprtrDrawer", resourceCulture);
            }
        }
        
        internal static string sKzap {
            get {
                return ResourceManager.GetString("sKzap", resourceCulture);
            }
        }
        
        internal static string sLastFiles {
            get {
                return ResourceManager.GetString("sLastFiles", resourceCulture);
            }
        }
        
        internal static string sLayerHeightColumn {
            get {
                return ResourceManager.GetString("sLayerHeightColumn", resourceCulture);
            }
        }
        
        internal static string sLayerMarkGost58401_1_2019 {
            get {
                return ResourceManager.GetString("sLayerMarkGost58401_1_2019", resourceCulture);
            }
        }
        
        internal static string sLayerMarkGost58401_2_2019 {
            get {
                return ResourceManager.GetString("sLayerMarkGost58401_2_2019", resourceCulture);
            }
        }
        
        internal static string sLayerNumber {
            get {
                return ResourceManager.GetString("sLayerNumber", resourceCulture);
            }
        }
        
        internal static string sLayersGost58400_1_2019 {
            get {
                return ResourceManager.GetString("sLayersGost58400_1_2019", resourceCulture);
            }
        }
        
        internal static string sLayersGost58400_2_2019 {
            get {
                return ResourceManager.GetString("sLayersGost58400_2_2019", resourceCulture);
            }
        }
        
        internal static string sLayersGost58400_2_2019Traffic {
            get {
                return ResourceManager.GetString("sLayersGost58400_2_2019Traffic", resourceCulture);
            }
        }
        
        internal static string sLayersGost58401_1_2019Traffic {
            get {
                return ResourceManager.GetString("sLayersGost58401_1_2019Traffic", resourceCulture);
            }
        }
        
        internal static string sLayersGost58406_2_2020Traffic {
            get {
                return ResourceManager.GetString("sLayersGost58406_2_2020Traffic", resourceCulture);
            }
        }
        
        internal static string sLayersGost58829_2020 {
            get {
                return ResourceManager.GetString("sLayersGost58829_2020", resourceCulture);
            }
        }
        
        internal static string sLayersGostMark {
            get {
                return ResourceManager.GetString("sLayersGostMark", resourceCulture);
            }
        }
        
        internal static string sLayersGostXFact {
            get {
                return ResourceManager.GetString("sLayersGostXFact", resourceCulture);
            }
        }
        
        internal static string sLayersGostYFact {
            get {
                return ResourceManager.GetString("sLayersGostYFact", resourceCulture);
            }
        }
        
        internal static string sLayersName {
            get {
                return ResourceManager.GetString("sLayersName", resourceCulture);
            }
        }
        
        internal static string sLayersNumber {
            get {
                return ResourceManager.GetString("sLayersNumber", resourceCulture);
            }
        }
        
        internal static string sLayersReinforcementMenuItem {
            get {
                return ResourceManager.GetString("sLayersReinforcementMenuItem", resourceCulture);
            }
        }
        
        internal static string sLayersType {
            get {
                return ResourceManager.GetString("sLayersType", resourceCulture);
            }
        }
        
        internal static string sLessEDeflect {
            get {
                return ResourceManager.GetString("sLessEDeflect", resourceCulture);
            }
        }
        
        internal static string sLessEDeflectGost71009_part1 {
            get {
                return ResourceManager.GetString("sLessEDeflectGost71009_part1", resourceCulture);
            }
        }
        
        internal static string sLessEDeflectGost71009_part2 {
            get {
                return ResourceManager.GetString("sLessEDeflectGost71009_part2", resourceCulture);
            }
        }
        
        internal static string sLibraryMenu {
            get {
                return ResourceManager.GetString("sLibraryMenu", resourceCulture);
            }
        }
        
        internal static string sLicense {
            get {
                return ResourceManager.GetString("sLicense", resourceCulture);
            }
        }
        
        internal static string sLoadingNotSet {
            get {
                return ResourceManager.GetString("sLoadingNotSet", resourceCulture);
            }
        }
        
        internal static string sLoadingPNotSet {
            get {
                return ResourceManager.GetString("sLoadingPNotSet", resourceCulture);
            }
        }
        
        internal static string sLoadingQNotSet {
            get {
                return ResourceManager.GetString("sLoadingQNotSet", resourceCulture);
            }
        }
        
        internal static string sLoadingsCalculation {
            get {
                return ResourceManager.GetString("sLoadingsCalculation", resourceCulture);
            }
        }
        
        internal static string sLoadingsFrame {
            get {
                return ResourceManager.GetString("sLoadingsFrame", resourceCulture);
            }
        }
        
        internal static string sLoadingsLibrary {
            get {
                return ResourceManager.GetString("sLoadingsLibrary", resourceCulture);
            }
        }
        
        internal static string sLoadingsMenuItem {
            get {
                return ResourceManager.GetString("sLoadingsMenuItem", resourceCulture);
            }
        }
        
        internal static string sMainFormEmptyTitle {
            get {
                return ResourceManager.GetString("sMainFormEmptyTitle", resourceCulture);
            }
        }
        
        internal static string sMainFormFileTitle {
            get {
                return ResourceManager.GetString("sMainFormFileTitle", resourceCulture);
            }
        }
        
        internal static string sMaster {
            get {
                return ResourceManager.GetString("sMaster", resourceCulture);
            }
        }
        
        internal static string sMaterial {
            get {
                return ResourceManager.GetString("sMaterial", resourceCulture);
            }
        }
        
        internal static string sMaterialCharacteristics {
            get {
                return ResourceManager.GetString("sMaterialCharacteristics", resourceCulture);
            }
        }
        
        internal static string sMaterialNewDescription {
            get {
                return ResourceManager.GetString("sMaterialNewDescription", resourceCulture);
            }
        }
        
        internal static string sMaterialNewName {
            get {
                return ResourceManager.GetString("sMaterialNewName", resourceCulture);
            }
        }
        
        internal static string sMaterialProperties {
            get {
                return ResourceManager.GetString("sMaterialProperties", resourceCulture);
            }
        }
        
        internal static string sMaterialsLibrary {
            get {
                return ResourceManager.GetString("sMaterialsLibrary", resourceCulture);
            }
        }
        
        internal static string sMaxHeightColumn {
            get {
                return ResourceManager.GetString("sMaxHeightColumn", resourceCulture);
            }
        }
        
        internal static string sMessageDialogCaption {
            get {
                return ResourceManager.GetString("sMessageDialogCaption", resourceCulture);
            }
        }
        
        internal static string sMinHeightColumn {
            get {
                return ResourceManager.GetString("sMinHeightColumn", resourceCulture);
            }
        }
        
        internal static string sModuleOfElasticity {
            get {
                return ResourceManager.GetString("sModuleOfElasticity", resourceCulture);
            }
        }
        
        internal static string sModulesColumns {
            get {
                return ResourceManager.GetString("sModulesColumns", resourceCulture);
            }
        }
        
        internal static string sMP {
            get {
                return ResourceManager.GetString("sMP", resourceCulture);
            }
        }
        
        internal static string sName {
            get {
                return ResourceManager.GetString("sName", resourceCulture);
            }
        }
        
        internal static string sNameColumn {
            get {
                return ResourceManager.GetString("sNameColumn", resourceCulture);
            }
        }
        
        internal static string sNeededValueColumn {
            get {
                return ResourceManager.GetString("sNeededValueColumn", resourceCulture);
            }
        }
        
        internal static string sNetworkMaterials {
            get {
                return ResourceManager.GetString("sNetworkMaterials", resourceCulture);
            }
        }
        
        internal static string sNew {
            get {
                return ResourceManager.GetString("sNew", resourceCulture);
            }
        }
        
        internal static string sNewLayer {
            get {
                return ResourceManager.GetString("sNewLayer", resourceCulture);
            }
        }
        
        internal static string sNewLine {
            get {
                return ResourceManager.GetString("sNewLine", resourceCulture);
            }
        }
        
        internal static string sNo {
            get {
                return ResourceManager.GetString("sNo", resourceCulture);
            }
        }
        
        internal static string sNone {
            get {
                return ResourceManager.GetString("sNone", resourceCulture);
            }
        }
        
        internal static string sNoRecommendations {
            get {
                return ResourceManager.GetString("sNoRecommendations", resourceCulture);
            }
        }
        
        internal static string sNormative {
            get {
                return ResourceManager.GetString("sNormative", resourceCulture);
            }
        }
        
        internal static string sNumber {
            get {
                return ResourceManager.GetString("sNumber", resourceCulture);
            }
        }
        
        internal static string sNumberLayer {
            get {
                return ResourceManager.GetString("sNumberLayer", resourceCulture);
            }
        }
        
        internal static string sNumberVariant {
            get {
                return ResourceManager.GetString("sNumberVariant", resourceCulture);
            }
        }
        
        internal static string sODN {
            get {
                return ResourceManager.GetString("sODN", resourceCulture);
            }
        }
        
        internal static string sOdnFactoryDescription {
            get {
                return ResourceManager.GetString("sOdnFactoryDescription", resourceCulture);
            }
        }
        
        internal static string sOdnFactoryExtendedTemplate {
            get {
                return ResourceManager.GetString("sOdnFactoryExtendedTemplate", resourceCulture);
            }
        }
        
        internal static string sOdnFactoryName {
            get {
                return ResourceManager.GetString("sOdnFactoryName", resourceCulture);
            }
        }
        
        internal static string sOdnFactoryTemplate {
            get {
                return ResourceManager.GetString("sOdnFactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sOdtFilter {
            get {
                return ResourceManager.GetString("sOdtFilter", resourceCulture);
            }
        }
        
        internal static string sOldGostLoadingReplace {
            get {
                return ResourceManager.GetString("sOldGostLoadingReplace", resourceCulture);
            }
        }
        
        internal static string sOtherFactors {
            get {
                return ResourceManager.GetString("sOtherFactors", resourceCulture);
            }
        }
        
        internal static string sOtherLoading {
            get {
                return ResourceManager.GetString("sOtherLoading", resourceCulture);
            }
        }
        
        internal static string sPhiValue {
            get {
                return ResourceManager.GetString("sPhiValue", resourceCulture);
            }
        }
        
        internal static string sPNST {
            get {
                return ResourceManager.GetString("sPNST", resourceCulture);
            }
        }
        
        internal static string sPnst2021FactoryDescription {
            get {
                return ResourceManager.GetString("sPnst2021FactoryDescription", resourceCulture);
            }
        }
        
        internal static string sPnst2021FactoryExtendedTemplate {
            get {
                return ResourceManager.GetString("sPnst2021FactoryExtendedTemplate", resourceCulture);
            }
        }
        
        internal static string sPnst2021FactoryName {
            get {
                return ResourceManager.GetString("sPnst2021FactoryName", resourceCulture);
            }
        }
        
        internal static string sPnst2021FactoryTemplate {
            get {
                return ResourceManager.GetString("sPnst2021FactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sPnstAuto1 {
            get {
                return ResourceManager.GetString("sPnstAuto1", resourceCulture);
            }
        }
        
        internal static string sPnstAuto10 {
            get {
                return ResourceManager.GetString("sPnstAuto10", resourceCulture);
            }
        }
        
        internal static string sPnstAuto11 {
            get {
                return ResourceManager.GetString("sPnstAuto11", resourceCulture);
            }
        }
        
        internal static string sPnstAuto12 {
            get {
                return ResourceManager.GetString("sPnstAuto12", resourceCulture);
            }
        }
        
        internal static string sPnstAuto13 {
            get {
                return ResourceManager.GetString("sPnstAuto13", resourceCulture);
            }
        }
        
        internal static string sPnstAuto2 {
            get {
                return ResourceManager.GetString("sPnstAuto2", resourceCulture);
            }
        }
        
        internal static string sPnstAuto3 {
            get {
                return ResourceManager.GetString("sPnstAuto3", resourceCulture);
            }
        }
        
        internal static string sPnstAuto4 {
            get {
                return ResourceManager.GetString("sPnstAuto4", resourceCulture);
            }
        }
        
        internal static string sPnstAuto5 {
            get {
                return ResourceManager.GetString("sPnstAuto5", resourceCulture);
            }
        }
        
        internal static string sPnstAuto6 {
            get {
                return ResourceManager.GetString("sPnstAuto6", resourceCulture);
            }
        }
        
        internal static string sPnstAuto7 {
            get {
                return ResourceManager.GetString("sPnstAuto7", resourceCulture);
            }
        }
        
        internal static string sPnstAuto8 {
            get {
                return ResourceManager.GetString("sPnstAuto8", resourceCulture);
            }
        }
        
        internal static string sPnstAuto9 {
            get {
                return ResourceManager.GetString("sPnstAuto9", resourceCulture);
            }
        }
        
        internal static string sPnstFactoryDescription {
            get {
                return ResourceManager.GetString("sPnstFactoryDescription", resourceCulture);
            }
        }
        
        internal static string sPnstFactoryExtendedTemplate {
            get {
                return ResourceManager.GetString("sPnstFactoryExtendedTemplate", resourceCulture);
            }
        }
        
        internal static string sPnstFactoryName {
            get {
                return ResourceManager.GetString("sPnstFactoryName", resourceCulture);
            }
        }
        
        internal static string sPnstFactoryTemplate {
            get {
                return ResourceManager.GetString("sPnstFactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sPnstHardFactoryDescription {
            get {
                return ResourceManager.GetString("sPnstHardFactoryDescription", resourceCulture);
            }
        }
        
        internal static string sPnstHardFactoryName {
            get {
                return ResourceManager.GetString("sPnstHardFactoryName", resourceCulture);
            }
        }
        
        internal static string sPnstHardFactoryTemplate {
            get {
                return ResourceManager.GetString("sPnstHardFactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sPrice {
            get {
                return ResourceManager.GetString("sPrice", resourceCulture);
            }
        }
        
        internal static string sPriceDrawer {
            get {
                return ResourceManager.GetString("sPriceDrawer", resourceCulture);
            }
        }
        
        internal static string sPriceNotSet {
            get {
                return ResourceManager.GetString("sPriceNotSet", resourceCulture);
            }
        }
        
        internal static string sQAxis {
            get {
                return ResourceManager.GetString("sQAxis", resourceCulture);
            }
        }
        
        internal static string sQuestionCreateNewVariant {
            get {
                return ResourceManager.GetString("sQuestionCreateNewVariant", resourceCulture);
            }
        }
        
        internal static string sQuestionDataSave {
            get {
                return ResourceManager.GetString("sQuestionDataSave", resourceCulture);
            }
        }
        
        internal static string sQuestionDeleteItems {
            get {
                return ResourceManager.GetString("sQuestionDeleteItems", resourceCulture);
            }
        }
        
        internal static string sQuestionRecurse {
            get {
                return ResourceManager.GetString("sQuestionRecurse", resourceCulture);
            }
        }
        
        internal static string sQuestionReductionFactorsChangedReplace {
            get {
                return ResourceManager.GetString("sQuestionReductionFactorsChangedReplace", resourceCulture);
            }
        }
        
        internal static string sQWheel {
            get {
                return ResourceManager.GetString("sQWheel", resourceCulture);
            }
        }
        
        internal static string sReal {
            get {
                return ResourceManager.GetString("sReal", resourceCulture);
            }
        }
        
        internal static string sRealValueColumn {
            get {
                return ResourceManager.GetString("sRealValueColumn", resourceCulture);
            }
        }
        
        internal static string sRecomendationStr {
            get {
                return ResourceManager.GetString("sRecomendationStr", resourceCulture);
            }
        }
    }
}
