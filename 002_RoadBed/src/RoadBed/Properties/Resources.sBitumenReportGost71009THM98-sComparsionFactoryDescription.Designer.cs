#pragma warning disable 1591

namespace RoadBed.Properties {
    internal partial class Resources {
        
        internal static string sBitumenReportGost71009THM98 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportGost71009THM98", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportGost71009THM98Formula {
            get {
                object obj = ResourceManager.GetString("sBitumenReportGost71009THM98Formula", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportGost71009Title {
            get {
                object obj = ResourceManager.GetString("sBitumenReportGost71009Title", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportGost71009TK98 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportGost71009TK98", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportGost71009TK98Formula {
            get {
                object obj = ResourceManager.GetString("sBitumenReportGost71009TK98Formula", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportGost71009TM98 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportGost71009TM98", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportKLow {
            get {
                object obj = ResourceManager.GetString("sBitumenReportKLow", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportLayer {
            get {
                object obj = ResourceManager.GetString("sBitumenReportLayer", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportLayerResult {
            get {
                object obj = ResourceManager.GetString("sBitumenReportLayerResult", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportLayerResult2 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportLayerResult2", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportLayerResult3 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportLayerResult3", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportLoading {
            get {
                object obj = ResourceManager.GetString("sBitumenReportLoading", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMetheo50 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMetheo50", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMetheo98 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMetheo98", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMetheoColumnLatitude {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMetheoColumnLatitude", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMetheoColumnLongitude {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMetheoColumnLongitude", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMetheoColumnName {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMetheoColumnName", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMetheoColumnVmo {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMetheoColumnVmo", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMore70 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMore70", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMore70to20 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMore70to20", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportMoreLess20 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportMoreLess20", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportQ {
            get {
                object obj = ResourceManager.GetString("sBitumenReportQ", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportRegionName {
            get {
                object obj = ResourceManager.GetString("sBitumenReportRegionName", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSafety {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSafety", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportsafety50 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportsafety50", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportsafety98 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportsafety98", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart1 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart1", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart1_2021 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart1_2021", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart11 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart11", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart1Gost58829_2020 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart1Gost58829_2020", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart2 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart2", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart2_2021 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart2_2021", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart2Gost58829_2020 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart2Gost58829_2020", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSelectPart3Gost58829_2020 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSelectPart3Gost58829_2020", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSpeed70to20 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSpeed70to20", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSpeedLess20 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSpeedLess20", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSpeedMore70 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSpeedMore70", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportStrips {
            get {
                object obj = ResourceManager.GetString("sBitumenReportStrips", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSummNp {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSummNp", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportSummNpUpkeep {
            get {
                object obj = ResourceManager.GetString("sBitumenReportSummNpUpkeep", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportT {
            get {
                object obj = ResourceManager.GetString("sBitumenReportT", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTableA1Pnst3972020 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTableA1Pnst3972020", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTableB1Pnst3972020 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTableB1Pnst3972020", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTB {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTB", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTHigh {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTHigh", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTHLow {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTHLow", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTHLow1 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTHLow1", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTk {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTk", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTkHigh {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTkHigh", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTkLow {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTkLow", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTkLow1 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTkLow1", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTM {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTM", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTmin {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTmin", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTmin1 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTmin1", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTminLow {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTminLow", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTminLow1 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTminLow1", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTrafficSpeed {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTrafficSpeed", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTrafficStateGost58401_1_2019 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTrafficStateGost58401_1_2019", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTrafficStateGost58401_2_2019 {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTrafficStateGost58401_2_2019", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTrafficStateZ {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTrafficStateZ", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTsl {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTsl", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTSourceHigh {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTSourceHigh", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTSourceLow {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTSourceLow", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumenReportTupkeep {
            get {
                object obj = ResourceManager.GetString("sBitumenReportTupkeep", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBitumSelector {
            get {
                object obj = ResourceManager.GetString("sBitumSelector", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBnd100_130 {
            get {
                object obj = ResourceManager.GetString("sBnd100_130", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBnd130_200 {
            get {
                object obj = ResourceManager.GetString("sBnd130_200", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBnd50_70 {
            get {
                object obj = ResourceManager.GetString("sBnd50_70", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBnd70_100 {
            get {
                object obj = ResourceManager.GetString("sBnd70_100", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBooleanTrue {
            get {
                object obj = ResourceManager.GetString("sBooleanTrue", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sBottomLayer {
            get {
                object obj = ResourceManager.GetString("sBottomLayer", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCalcMenu {
            get {
                object obj = ResourceManager.GetString("sCalcMenu", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCalculated {
            get {
                object obj = ResourceManager.GetString("sCalculated", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCalculationErrorMaterialHasZeroW {
            get {
                object obj = ResourceManager.GetString("sCalculationErrorMaterialHasZeroW", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCalculationsDone {
            get {
                object obj = ResourceManager.GetString("sCalculationsDone", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCalculationsWarning {
            get {
                object obj = ResourceManager.GetString("sCalculationsWarning", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCalculationsWrong {
            get {
                object obj = ResourceManager.GetString("sCalculationsWrong", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCategoryNotSet {
            get {
                object obj = ResourceManager.GetString("sCategoryNotSet", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCnValue {
            get {
                object obj = ResourceManager.GetString("sCnValue", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCoefficientOfStrength {
            get {
                object obj = ResourceManager.GetString("sCoefficientOfStrength", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCommaDot {
            get {
                object obj = ResourceManager.GetString("sCommaDot", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariants {
            get {
                object obj = ResourceManager.GetString("sCompareVariants", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportCount {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportCount", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportEffectivity {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportEffectivity", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportHeight {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportHeight", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportKpr {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportKpr", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerCryteria {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerCryteria", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerHeight {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerHeight", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerKpr {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerKpr", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerMinValue {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerMinValue", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerName {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerName", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerNumber {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerNumber", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerPrice {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerPrice", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportLayerRealValue {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportLayerRealValue", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportMinCount {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportMinCount", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportP1 {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportP1", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportP2 {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportP2", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportPrice {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportPrice", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportResult {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportResult", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportSelected {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportSelected", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportSelectedEffectivity {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportSelectedEffectivity", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportSelectedProps {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportSelectedProps", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportTitle {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportTitle", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sCompareVariantsReportVariantNumber {
            get {
                object obj = ResourceManager.GetString("sCompareVariantsReportVariantNumber", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sComparsionCalculationMenuItem {
            get {
                object obj = ResourceManager.GetString("sComparsionCalculationMenuItem", resourceCulture);
                return ((string)(obj));
            }
        }
        
        internal static string sComparsionFactoryDescription {
            get {
                object obj = ResourceManager.GetString("sComparsionFactoryDescription", resourceCulture);
                return ((string)(obj));
            }
        }
    }
}
