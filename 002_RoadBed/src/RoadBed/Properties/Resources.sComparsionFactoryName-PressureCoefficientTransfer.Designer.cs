namespace RoadBed.Properties {
    internal partial class Resources {
        
        internal static string sComparsionFactoryName {
            get {
                return ResourceManager.GetString("sComparsionFactoryName", resourceCulture);
            }
        }
        
        internal static string sComparsionFactoryTemplate {
            get {
                return ResourceManager.GetString("sComparsionFactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sConstruction {
            get {
                return ResourceManager.GetString("sConstruction", resourceCulture);
            }
        }
        
        internal static string sConstructionCalculation {
            get {
                return ResourceManager.GetString("sConstructionCalculation", resourceCulture);
            }
        }
        
        internal static string sConstructionCalculationFailed {
            get {
                return ResourceManager.GetString("sConstructionCalculationFailed", resourceCulture);
            }
        }
        
        internal static string sConstructionCalculationNoVariants {
            get {
                return ResourceManager.GetString("sConstructionCalculationNoVariants", resourceCulture);
            }
        }
        
        internal static string sConstructionColumn {
            get {
                return ResourceManager.GetString("sConstructionColumn", resourceCulture);
            }
        }
        
        internal static string sConstructionFrame {
            get {
                return ResourceManager.GetString("sConstructionFrame", resourceCulture);
            }
        }
        
        internal static string sConstructionMenuItem {
            get {
                return ResourceManager.GetString("sConstructionMenuItem", resourceCulture);
            }
        }
        
        internal static string sConstructionNotExist {
            get {
                return ResourceManager.GetString("sConstructionNotExist", resourceCulture);
            }
        }
        
        internal static string sConstructionTypeVariant {
            get {
                return ResourceManager.GetString("sConstructionTypeVariant", resourceCulture);
            }
        }
        
        internal static string sConstructionVariantNotCalculated {
            get {
                return ResourceManager.GetString("sConstructionVariantNotCalculated", resourceCulture);
            }
        }
        
        internal static string sCopy {
            get {
                return ResourceManager.GetString("sCopy", resourceCulture);
            }
        }
        
        internal static string sCountSet {
            get {
                return ResourceManager.GetString("sCountSet", resourceCulture);
            }
        }
        
        internal static string sCryteria {
            get {
                return ResourceManager.GetString("sCryteria", resourceCulture);
            }
        }
        
        internal static string sCryteriaColumn {
            get {
                return ResourceManager.GetString("sCryteriaColumn", resourceCulture);
            }
        }
        
        internal static string sCryteriesColumn {
            get {
                return ResourceManager.GetString("sCryteriesColumn", resourceCulture);
            }
        }
        
        internal static string sCustomMaterials {
            get {
                return ResourceManager.GetString("sCustomMaterials", resourceCulture);
            }
        }
        
        internal static string sDataMenu {
            get {
                return ResourceManager.GetString("sDataMenu", resourceCulture);
            }
        }
        
        internal static string sDays {
            get {
                return ResourceManager.GetString("sDays", resourceCulture);
            }
        }
        
        internal static string sDefaultDescription {
            get {
                return ResourceManager.GetString("sDefaultDescription", resourceCulture);
            }
        }
        
        internal static string sDefaultFileName {
            get {
                return ResourceManager.GetString("sDefaultFileName", resourceCulture);
            }
        }
        
        internal static string sDefaultMaterialName {
            get {
                return ResourceManager.GetString("sDefaultMaterialName", resourceCulture);
            }
        }
        
        internal static string sDefaultNewGroupName {
            get {
                return ResourceManager.GetString("sDefaultNewGroupName", resourceCulture);
            }
        }
        
        internal static string sDefaultNewLoadingName {
            get {
                return ResourceManager.GetString("sDefaultNewLoadingName", resourceCulture);
            }
        }
        
        internal static string sDefaultNewReductionFactorName {
            get {
                return ResourceManager.GetString("sDefaultNewReductionFactorName", resourceCulture);
            }
        }
        
        internal static string sDefaultODNReductionFactorsDescription {
            get {
                return ResourceManager.GetString("sDefaultODNReductionFactorsDescription", resourceCulture);
            }
        }
        
        internal static string sDefaultODNReductionFactorsName {
            get {
                return ResourceManager.GetString("sDefaultODNReductionFactorsName", resourceCulture);
            }
        }
        
        internal static string sDefaultReductionFactorsName {
            get {
                return ResourceManager.GetString("sDefaultReductionFactorsName", resourceCulture);
            }
        }
        
        internal static string sDefaultReportName {
            get {
                return ResourceManager.GetString("sDefaultReportName", resourceCulture);
            }
        }
        
        internal static string sDefaultVariantName {
            get {
                return ResourceManager.GetString("sDefaultVariantName", resourceCulture);
            }
        }
        
        internal static string sDeflectCalculation {
            get {
                return ResourceManager.GetString("sDeflectCalculation", resourceCulture);
            }
        }
        
        internal static string sDeflectMenuItem {
            get {
                return ResourceManager.GetString("sDeflectMenuItem", resourceCulture);
            }
        }
        
        internal static string sDeformCalculation {
            get {
                return ResourceManager.GetString("sDeformCalculation", resourceCulture);
            }
        }
        
        internal static string sDeformMenuItem {
            get {
                return ResourceManager.GetString("sDeformMenuItem", resourceCulture);
            }
        }
        
        internal static string sDeleteGroupQuestion {
            get {
                return ResourceManager.GetString("sDeleteGroupQuestion", resourceCulture);
            }
        }
        
        internal static string sDeleteLoading {
            get {
                return ResourceManager.GetString("sDeleteLoading", resourceCulture);
            }
        }
        
        internal static string sDeleteMaterialQuestion {
            get {
                return ResourceManager.GetString("sDeleteMaterialQuestion", resourceCulture);
            }
        }
        
        internal static string sDeleteReductionFactor {
            get {
                return ResourceManager.GetString("sDeleteReductionFactor", resourceCulture);
            }
        }
        
        internal static string sDeleteReductionFactorGroup {
            get {
                return ResourceManager.GetString("sDeleteReductionFactorGroup", resourceCulture);
            }
        }
        
        internal static string sDemoVersionNotAllowed {
            get {
                return ResourceManager.GetString("sDemoVersionNotAllowed", resourceCulture);
            }
        }
        
        internal static string sDemoWarning {
            get {
                return ResourceManager.GetString("sDemoWarning", resourceCulture);
            }
        }
        
        internal static string sDemoWarningSave {
            get {
                return ResourceManager.GetString("sDemoWarningSave", resourceCulture);
            }
        }
        
        internal static string sDesignScheme {
            get {
                return ResourceManager.GetString("sDesignScheme", resourceCulture);
            }
        }
        
        internal static string sDifferent {
            get {
                return ResourceManager.GetString("sDifferent", resourceCulture);
            }
        }
        
        internal static string sDisplCalculation {
            get {
                return ResourceManager.GetString("sDisplCalculation", resourceCulture);
            }
        }
        
        internal static string sDisplMenuItem {
            get {
                return ResourceManager.GetString("sDisplMenuItem", resourceCulture);
            }
        }
        
        internal static string sDocumentation {
            get {
                return ResourceManager.GetString("sDocumentation", resourceCulture);
            }
        }
        
        internal static string sDocumentationNotImplemented {
            get {
                return ResourceManager.GetString("sDocumentationNotImplemented", resourceCulture);
            }
        }
        
        internal static string sDot {
            get {
                return ResourceManager.GetString("sDot", resourceCulture);
            }
        }
        
        internal static string sDrainageFrame {
            get {
                return ResourceManager.GetString("sDrainageFrame", resourceCulture);
            }
        }
        
        internal static string sDraningCalculation {
            get {
                return ResourceManager.GetString("sDraningCalculation", resourceCulture);
            }
        }
        
        internal static string sDraningMenuItem {
            get {
                return ResourceManager.GetString("sDraningMenuItem", resourceCulture);
            }
        }
        
        internal static string sDrawingWearLayer {
            get {
                return ResourceManager.GetString("sDrawingWearLayer", resourceCulture);
            }
        }
        
        internal static string sDxfFileFilter {
            get {
                return ResourceManager.GetString("sDxfFileFilter", resourceCulture);
            }
        }
        
        internal static string ElasticModulus {
            get {
                return ResourceManager.GetString("sE", resourceCulture);
            }
        }
        
        internal static string sE1Column {
            get {
                return ResourceManager.GetString("sE1Column", resourceCulture);
            }
        }
        
        internal static string sE2Column {
            get {
                return ResourceManager.GetString("sE2Column", resourceCulture);
            }
        }
        
        internal static string sE3Column {
            get {
                return ResourceManager.GetString("sE3Column", resourceCulture);
            }
        }
        
        internal static string DrainedModulus {
            get {
                return ResourceManager.GetString("sEDr", resourceCulture);
            }
        }
        
        internal static string DrainedTransferModulus {
            get {
                return ResourceManager.GetString("sEDtr", resourceCulture);
            }
        }
        
        internal static string sEfact {
            get {
                return ResourceManager.GetString("sEfact", resourceCulture);
            }
        }
        
        internal static string sEfrez {
            get {
                return ResourceManager.GetString("sEfrez", resourceCulture);
            }
        }
        
        internal static string sElasticDeflection {
            get {
                return ResourceManager.GetString("sElasticDeflection", resourceCulture);
            }
        }
        
        internal static string sEmptyFactor {
            get {
                return ResourceManager.GetString("sEmptyFactor", resourceCulture);
            }
        }
        
        internal static string sErrorEmptyName {
            get {
                return ResourceManager.GetString("sErrorEmptyName", resourceCulture);
            }
        }
        
        internal static string sErrorNameExist {
            get {
                return ResourceManager.GetString("sErrorNameExist", resourceCulture);
            }
        }
        
        internal static string sErrorRoadBedTypeCategory {
            get {
                return ResourceManager.GetString("sErrorRoadBedTypeCategory", resourceCulture);
            }
        }
        
        internal static string sErrorRoadBedTypeNotSet {
            get {
                return ResourceManager.GetString("sErrorRoadBedTypeNotSet", resourceCulture);
            }
        }
        
        internal static string sErrorSendOk {
            get {
                return ResourceManager.GetString("sErrorSendOk", resourceCulture);
            }
        }
        
        internal static string sErrorWrongData {
            get {
                return ResourceManager.GetString("sErrorWrongData", resourceCulture);
            }
        }
        
        internal static string TransferModulus {
            get {
                return ResourceManager.GetString("sEtr", resourceCulture);
            }
        }
        
        internal static string sEValue {
            get {
                return ResourceManager.GetString("sEValue", resourceCulture);
            }
        }
        
        internal static string sExceptionError {
            get {
                return ResourceManager.GetString("sExceptionError", resourceCulture);
            }
        }
        
        internal static string sExistingLayer {
            get {
                return ResourceManager.GetString("sExistingLayer", resourceCulture);
            }
        }
        
        internal static string sExistingSolutions {
            get {
                return ResourceManager.GetString("sExistingSolutions", resourceCulture);
            }
        }
        
        internal static string sFileLoadError {
            get {
                return ResourceManager.GetString("sFileLoadError", resourceCulture);
            }
        }
        
        internal static string sFileVersionError {
            get {
                return ResourceManager.GetString("sFileVersionError", resourceCulture);
            }
        }
        
        internal static string sFileVersionErrorContinue {
            get {
                return ResourceManager.GetString("sFileVersionErrorContinue", resourceCulture);
            }
        }
        
        internal static string sFortified {
            get {
                return ResourceManager.GetString("sFortified", resourceCulture);
            }
        }
        
        internal static string sFrostCalculation {
            get {
                return ResourceManager.GetString("sFrostCalculation", resourceCulture);
            }
        }
        
        internal static string sFrostMenuItem {
            get {
                return ResourceManager.GetString("sFrostMenuItem", resourceCulture);
            }
        }
        
        internal static string sGeneralFrame {
            get {
                return ResourceManager.GetString("sGeneralFrame", resourceCulture);
            }
        }
        
        internal static string sGeosyntheticsMaterials {
            get {
                return ResourceManager.GetString("sGeosyntheticsMaterials", resourceCulture);
            }
        }
        
        internal static string sGeosyntheticType1 {
            get {
                return ResourceManager.GetString("sGeosyntheticType1", resourceCulture);
            }
        }
        
        internal static string sGeosyntheticType2 {
            get {
                return ResourceManager.GetString("sGeosyntheticType2", resourceCulture);
            }
        }
        
        internal static string sGeosyntheticType3 {
            get {
                return ResourceManager.GetString("sGeosyntheticType3", resourceCulture);
            }
        }
        
        internal static string sGostLoadingWarning {
            get {
                return ResourceManager.GetString("sGostLoadingWarning", resourceCulture);
            }
        }
        
        internal static string sGostP71244_2024FactoryDescription {
            get {
                return ResourceManager.GetString("sGostP71244_2024FactoryDescription", resourceCulture);
            }
        }
        
        internal static string sGostP71244_2024FactoryExtendedTemplate {
            get {
                return ResourceManager.GetString("sGostP71244_2024FactoryExtendedTemplate", resourceCulture);
            }
        }
        
        internal static string sGostP71244_2024FactoryName {
            get {
                return ResourceManager.GetString("sGostP71244_2024FactoryName", resourceCulture);
            }
        }
        
        internal static string sGostP71244_2024FactoryTemplate {
            get {
                return ResourceManager.GetString("sGostP71244_2024FactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sGOSTP712442024 {
            get {
                return ResourceManager.GetString("sGOSTP712442024", resourceCulture);
            }
        }
        
        internal static string sGostP71404_2024FactoryDescription {
            get {
                return ResourceManager.GetString("sGostP71404_2024FactoryDescription", resourceCulture);
            }
        }
        
        internal static string sGostP71404_2024FactoryExtendedTemplate {
            get {
                return ResourceManager.GetString("sGostP71404_2024FactoryExtendedTemplate", resourceCulture);
            }
        }
        
        internal static string sGostP71404_2024FactoryName {
            get {
                return ResourceManager.GetString("sGostP71404_2024FactoryName", resourceCulture);
            }
        }
        
        internal static string sGostP71404_2024FactoryTemplate {
            get {
                return ResourceManager.GetString("sGostP71404_2024FactoryTemplate", resourceCulture);
            }
        }
        
        internal static string sGOSTP714042024 {
            get {
                return ResourceManager.GetString("sGOSTP714042024", resourceCulture);
            }
        }
        
        internal static string sGroupCalc {
            get {
                return ResourceManager.GetString("sGroupCalc", resourceCulture);
            }
        }
        
        internal static string sHaspNotFound {
            get {
                return ResourceManager.GetString("sHaspNotFound", resourceCulture);
            }
        }
        
        internal static string sHeight {
            get {
                return ResourceManager.GetString("sHeight", resourceCulture);
            }
        }
        
        internal static string sHelpNotImplemented {
            get {
                return ResourceManager.GetString("sHelpNotImplemented", resourceCulture);
            }
        }
        
        internal static string sImageColumn {
            get {
                return ResourceManager.GetString("sImageColumn", resourceCulture);
            }
        }
        internal static System.Drawing.Bitmap simple_report {
            get {
                object obj = ResourceManager.GetObject("simple_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string sInactiveLicence {
            get {
                return ResourceManager.GetString("sInactiveLicence", resourceCulture);
            }
        }
        
        internal static string sIndexColumn {
            get {
                return ResourceManager.GetString("sIndexColumn", resourceCulture);
            }
        }
        
        internal static string HorizontalSubgradeModulus {
            get {
                return ResourceManager.GetString("sKH", resourceCulture);
            }
        }
        
        internal static string PressureCoefficient {
            get {
                return ResourceManager.GetString("sKpr", resourceCulture);
            }
        }
        
        internal static string PressureCoefficientTransfer {
            get {
                return ResourceManager.GetString("sKprtr", resourceCulture);
            }
        }
    }
}
