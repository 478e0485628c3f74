namespace RoadBed.Properties {
    using global::System;

    internal partial class Resources {

        internal static string descrPhiTable {
            get {
                return ResourceManager.GetString("descrPhiTable", resourceCulture);
            }
        }

        internal static string descrPins {
            get {
                return ResourceManager.GetString("descrPins", resourceCulture);
            }
        }

        internal static string descrQ {
            get {
                return ResourceManager.GetString("descrQ", resourceCulture);
            }
        }

        internal static string descrR0 {
            get {
                return ResourceManager.GetString("descrR0", resourceCulture);
            }
        }

        internal static string descrR0Dynamic {
            get {
                return ResourceManager.GetString("descrR0Dynamic", resourceCulture);
            }
        }

        internal static string descrReductionFactorQ {
            get {
                return ResourceManager.GetString("descrReductionFactorQ", resourceCulture);
            }
        }

        internal static string descrSandType {
            get {
                return ResourceManager.GetString("descrSandType", resourceCulture);
            }
        }

        internal static string descrSandTypeDynamic {
            get {
                return ResourceManager.GetString("descrSandTypeDynamic", resourceCulture);
            }
        }

        internal static string descrSimpleC {
            get {
                return ResourceManager.GetString("descrSimpleC", resourceCulture);
            }
        }

        internal static string descrSimpleEdeflect {
            get {
                return ResourceManager.GetString("descrSimpleEdeflect", resourceCulture);
            }
        }

        internal static string descrSimpleEstatic {
            get {
                return ResourceManager.GetString("descrSimpleEstatic", resourceCulture);
            }
        }

        internal static string descrSimpleEw {
            get {
                return ResourceManager.GetString("descrSimpleEw", resourceCulture);
            }
        }

        internal static string descrSimpleKa {
            get {
                return ResourceManager.GetString("descrSimpleKa", resourceCulture);
            }
        }

        internal static string descrSimpleKd {
            get {
                return ResourceManager.GetString("descrSimpleKd", resourceCulture);
            }
        }

        internal static string descrSimpleKnp {
            get {
                return ResourceManager.GetString("descrSimpleKnp", resourceCulture);
            }
        }

        internal static string descrSimplePhi {
            get {
                return ResourceManager.GetString("descrSimplePhi", resourceCulture);
            }
        }

        internal static string descrSimpleValue {
            get {
                return ResourceManager.GetString("descrSimpleValue", resourceCulture);
            }
        }

        internal static string descrSimpleW {
            get {
                return ResourceManager.GetString("descrSimpleW", resourceCulture);
            }
        }

        internal static string descrStoneType {
            get {
                return ResourceManager.GetString("descrStoneType", resourceCulture);
            }
        }

        internal static string descrStrengthReductionFactor {
            get {
                return ResourceManager.GetString("descrStrengthReductionFactor", resourceCulture);
            }
        }

        internal static string descrSystemMaterials {
            get {
                return ResourceManager.GetString("descrSystemMaterials", resourceCulture);
            }
        }

        internal static string descrTemporaryMaterials {
            get {
                return ResourceManager.GetString("descrTemporaryMaterials", resourceCulture);
            }
        }

        internal static string descrTensarMark {
            get {
                return ResourceManager.GetString("descrTensarMark", resourceCulture);
            }
        }

        internal static string descrUseAsphaltReinforce {
            get {
                return ResourceManager.GetString("descrUseAsphaltReinforce", resourceCulture);
            }
        }

        internal static string descrUseCustomAdeform {
            get {
                return ResourceManager.GetString("descrUseCustomAdeform", resourceCulture);
            }
        }

        internal static string descrUseCustomBdeform {
            get {
                return ResourceManager.GetString("descrUseCustomBdeform", resourceCulture);
            }
        }

        internal static string descrUseCustomCstatic {
            get {
                return ResourceManager.GetString("descrUseCustomCstatic", resourceCulture);
            }
        }

        internal static string descrUseCustomEdeflect {
            get {
                return ResourceManager.GetString("descrUseCustomEdeflect", resourceCulture);
            }
        }

        internal static string descrUseCustomEdeform {
            get {
                return ResourceManager.GetString("descrUseCustomEdeform", resourceCulture);
            }
        }

        internal static string descrUseCustomEdispl {
            get {
                return ResourceManager.GetString("descrUseCustomEdispl", resourceCulture);
            }
        }

        internal static string descrUseCustomEstatic {
            get {
                return ResourceManager.GetString("descrUseCustomEstatic", resourceCulture);
            }
        }

        internal static string descrUseCustomLambdadeform {
            get {
                return ResourceManager.GetString("descrUseCustomLambdadeform", resourceCulture);
            }
        }

        internal static string descrUseCustomPhiStatic {
            get {
                return ResourceManager.GetString("descrUseCustomPhiStatic", resourceCulture);
            }
        }

        internal static string descrUseEr {
            get {
                return ResourceManager.GetString("descrUseEr", resourceCulture);
            }
        }

        internal static string descrUseSimpleC {
            get {
                return ResourceManager.GetString("descrUseSimpleC", resourceCulture);
            }
        }

        internal static string descrUseSimpleEdeflect {
            get {
                return ResourceManager.GetString("descrUseSimpleEdeflect", resourceCulture);
            }
        }

        internal static string descrUseSimpleEstatic {
            get {
                return ResourceManager.GetString("descrUseSimpleEstatic", resourceCulture);
            }
        }

        internal static string descrUseSimpleEw {
            get {
                return ResourceManager.GetString("descrUseSimpleEw", resourceCulture);
            }
        }

        internal static string descrUseSimpleKa {
            get {
                return ResourceManager.GetString("descrUseSimpleKa", resourceCulture);
            }
        }

        internal static string descrUseSimpleKd {
            get {
                return ResourceManager.GetString("descrUseSimpleKd", resourceCulture);
            }
        }

        internal static string descrUseSimpleKnp {
            get {
                return ResourceManager.GetString("descrUseSimpleKnp", resourceCulture);
            }
        }

        internal static string descrUseSimplePhi {
            get {
                return ResourceManager.GetString("descrUseSimplePhi", resourceCulture);
            }
        }

        internal static string descrUseSimpleValue {
            get {
                return ResourceManager.GetString("descrUseSimpleValue", resourceCulture);
            }
        }

        internal static string descrUseSimpleW {
            get {
                return ResourceManager.GetString("descrUseSimpleW", resourceCulture);
            }
        }

        internal static string descrW {
            get {
                return ResourceManager.GetString("descrW", resourceCulture);
            }
        }

        internal static string descrWDynamic {
            get {
                return ResourceManager.GetString("descrWDynamic", resourceCulture);
            }
        }

        internal static string descrWorkingLayer {
            get {
                return ResourceManager.GetString("descrWorkingLayer", resourceCulture);
            }
        }

        internal static string descrWTable {
            get {
                return ResourceManager.GetString("descrWTable", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap drawing_report {
            get {
                object obj = ResourceManager.GetObject("drawing_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit_layer {
            get {
                object obj = ResourceManager.GetObject("edit_layer", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap edit_layer_32 {
            get {
                object obj = ResourceManager.GetObject("edit_layer_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap enable_recurse {
            get {
                object obj = ResourceManager.GetObject("enable_recurse", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap enable_recurse_32 {
            get {
                object obj = ResourceManager.GetObject("enable_recurse_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap extended_report {
            get {
                object obj = ResourceManager.GetObject("extended_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap find_out_construction {
            get {
                object obj = ResourceManager.GetObject("find_out_construction", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap find_out_construction_32 {
            get {
                object obj = ResourceManager.GetObject("find_out_construction_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAboutBottomDemo {
            get {
                object obj = ResourceManager.GetObject("iAboutBottomDemo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAboutBottomRoadbed {
            get {
                object obj = ResourceManager.GetObject("iAboutBottomRoadbed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAboutTopDemo {
            get {
                object obj = ResourceManager.GetObject("iAboutTopDemo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAboutTopRoadbed {
            get {
                object obj = ResourceManager.GetObject("iAboutTopRoadbed", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAboutTopTitle {
            get {
                object obj = ResourceManager.GetObject("iAboutTopTitle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAddGroup {
            get {
                object obj = ResourceManager.GetObject("iAddGroup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAddLoading {
            get {
                object obj = ResourceManager.GetObject("iAddLoading", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAddMaterial {
            get {
                object obj = ResourceManager.GetObject("iAddMaterial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAddReductionFactor {
            get {
                object obj = ResourceManager.GetObject("iAddReductionFactor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAddVariant {
            get {
                object obj = ResourceManager.GetObject("iAddVariant", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAsphaltBrush {
            get {
                object obj = ResourceManager.GetObject("iAsphaltBrush", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAsphaltBrush2 {
            get {
                object obj = ResourceManager.GetObject("iAsphaltBrush2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto1 {
            get {
                object obj = ResourceManager.GetObject("iAuto1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto10 {
            get {
                object obj = ResourceManager.GetObject("iAuto10", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto11 {
            get {
                object obj = ResourceManager.GetObject("iAuto11", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto12 {
            get {
                object obj = ResourceManager.GetObject("iAuto12", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto13 {
            get {
                object obj = ResourceManager.GetObject("iAuto13", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto2 {
            get {
                object obj = ResourceManager.GetObject("iAuto2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto3 {
            get {
                object obj = ResourceManager.GetObject("iAuto3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto4 {
            get {
                object obj = ResourceManager.GetObject("iAuto4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto5 {
            get {
                object obj = ResourceManager.GetObject("iAuto5", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto6 {
            get {
                object obj = ResourceManager.GetObject("iAuto6", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto7 {
            get {
                object obj = ResourceManager.GetObject("iAuto7", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto8 {
            get {
                object obj = ResourceManager.GetObject("iAuto8", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iAuto9 {
            get {
                object obj = ResourceManager.GetObject("iAuto9", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iBack {
            get {
                object obj = ResourceManager.GetObject("iBack", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iDetailedReport {
            get {
                object obj = ResourceManager.GetObject("iDetailedReport", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iDetailedReport1 {
            get {
                object obj = ResourceManager.GetObject("iDetailedReport1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iDraningData {
            get {
                object obj = ResourceManager.GetObject("iDraningData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iEditMaterial {
            get {
                object obj = ResourceManager.GetObject("iEditMaterial", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iForcesData {
            get {
                object obj = ResourceManager.GetObject("iForcesData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iGeneralData {
            get {
                object obj = ResourceManager.GetObject("iGeneralData", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iMaterialDown {
            get {
                object obj = ResourceManager.GetObject("iMaterialDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iMaterialTranslate {
            get {
                object obj = ResourceManager.GetObject("iMaterialTranslate", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iMaterialUp {
            get {
                object obj = ResourceManager.GetObject("iMaterialUp", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iNew {
            get {
                object obj = ResourceManager.GetObject("iNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap iOpen {
            get {
                object obj = ResourceManager.GetObject("iOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
