namespace RoadBed.Properties {
    internal partial class Resources {
        
        internal static string nUseSimpleKd {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581568), resourceCulture);
                return ret;
            }
        }
        
        internal static string nUseSimpleKnp {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581596), resourceCulture);
                return ret;
            }
        }
        
        internal static string nUseSimplePhi {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581626), resourceCulture);
                return ret;
            }
        }
        
        internal static string nUseSimpleValue {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581656), resourceCulture);
                return ret;
            }
        }
        
        internal static string nUseSimpleW {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581690), resourceCulture);
                return ret;
            }
        }
        
        internal static string nW {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581716), resourceCulture);
                return ret;
            }
        }
        
        internal static string nWorkingLayer {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581724), resourceCulture);
                return ret;
            }
        }
        
        internal static string nWtab {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581754), resourceCulture);
                return ret;
            }
        }
        
        internal static string nWTable {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581768), resourceCulture);
                return ret;
            }
        }
        
        internal static string nZoneII {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581786), resourceCulture);
                return ret;
            }
        }
        
        internal static string nZoneIII {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581804), resourceCulture);
                return ret;
            }
        }
        
        internal static string nZoneIV {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581824), resourceCulture);
                return ret;
            }
        }
        
        internal static string nZoneV {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(581842), resourceCulture);
                return ret;
            }
        }
        
        internal static System.Drawing.Bitmap recurse_mode {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(581858), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recurse_mode_off {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(581886), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap recurse_mode_on {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(581922), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove_coefficient {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(581956), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove_coefficient_group {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(581996), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove_layer {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582048), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove_layer_32 {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582076), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove_load_group {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582110), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove_material {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582148), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap remove_material_group {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582182), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap replace_ground_32 {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582228), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap report {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582266), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap roadbed_demo_header {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582282), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap roadbed_header {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582324), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string sActiveLicence {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582356), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAdditionalCalculationSettings {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582388), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAdmissible {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582452), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAppendFactors {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582478), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAppendLoading {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582510), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAppendMaterial {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582542), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAsphaltReinforceAlways {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582576), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAsphaltReinforceAlwaysValue {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582626), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAsphaltReinforceNone {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582686), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAsphaltReinforceYes {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582732), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAsphaltReinforceYesValue {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582776), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAuto1 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582830), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAuto2 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582846), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAuto3 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582862), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAuto4 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582878), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAuto5 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582894), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAuto6 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582910), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAutoFill {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582926), resourceCulture);
                return ret;
            }
        }
        
        internal static System.Drawing.Bitmap save {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582948), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap save_big {
            get {
                object obj = ResourceManager.GetObject(Localization.ResourceLookup.Get(582960), resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static string sAxisOne {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(582980), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAxisThree {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583000), resourceCulture);
                return ret;
            }
        }
        
        internal static string sAxisTwo {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583024), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBend {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583044), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBendCalculation {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583058), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBendMenuItem {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583094), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBendStoneCalculation {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583124), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBendStoneMenuItem {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583170), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBiteumReportObjectName {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583210), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBiteumReportRoadbedType {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583260), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportGost58829Mark {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583312), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportMarkFact {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583388), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportMarkGOST4001Part1 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583454), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportMarkGOST4001Part2 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583538), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportMarkMinimum {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583622), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportMarkMinimum2 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583694), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportNSP {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583768), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportNSPAndVSOHeight {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583824), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportSafety {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583904), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportVSO {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(583966), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportVSP {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584022), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportVSPMark {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584078), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenGost71009ReportVSPThick {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584142), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenMark {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584208), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportCategory {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584236), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportConstructionLayer {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584284), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportConstructionLayers {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584350), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportFLow {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584418), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGeneralData {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584458), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost58400_1_2019 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584512), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost58400_1_2019k {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584576), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost58400_2_2019 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584642), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost58829_2020 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584706), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009ConstructionLayers {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584766), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Exploitation {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584852), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009F {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584926), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Gost584001_1Part1 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(584978), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Gost584001_1Part2 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585062), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Gost584001_2Part1 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585146), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Gost584001_2Part2 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585230), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Gost584001Value {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585314), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Kbig {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585394), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009ksmall {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585452), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009MetheoCoordinates {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585514), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Result {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585598), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Resume {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585660), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009ResumeValues {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585722), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Round {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585796), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009Safety {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585856), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009T98 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585918), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009TH98 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(585974), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009TH98Formula {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(586032), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009THK98 {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(586104), resourceCulture);
                return ret;
            }
        }
        
        internal static string sBitumenReportGost71009THK98Formula {
            get {
                string ret = ResourceManager.GetString(Localization.ResourceLookup.Get(586164), resourceCulture);
                return ret;
            }
        }
    }
}
