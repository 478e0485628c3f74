namespace RoadBed.Properties {
    // The resource strings the documents' calculation lists and the loading pages read that no
    // Resources part held.
    internal partial class Resources {
        
        internal static string D9_BOGostValueName {
            get {
                return ResourceManager.GetString("D9_BOGostValueName", resourceCulture);
            }
        }
        
        internal static string D9_GostValueName {
            get {
                return ResourceManager.GetString("D9_GostValueName", resourceCulture);
            }
        }
        
        internal static string DataLoadNu {
            get {
                return ResourceManager.GetString("DataLoadNu", resourceCulture);
            }
        }
        
        internal static string DataLoadNuRls {
            get {
                return ResourceManager.GetString("DataLoadNuRls", resourceCulture);
            }
        }
        
        internal static string DataLoadP {
            get {
                return ResourceManager.GetString("DataLoadP", resourceCulture);
            }
        }
        
        internal static string DataLoadPRls {
            get {
                return ResourceManager.GetString("DataLoadPRls", resourceCulture);
            }
        }
        
        internal static string DataRoadBedType {
            get {
                return ResourceManager.GetString("DataRoadBedType", resourceCulture);
            }
        }
        
        internal static string LoadingCalcHolderUse {
            get {
                return ResourceManager.GetString("LoadingCalcHolderUse", resourceCulture);
            }
        }
        
        internal static string LoadingDesignCalcHolderSystem {
            get {
                return ResourceManager.GetString("LoadingDesignCalcHolderSystem", resourceCulture);
            }
        }
        
        internal static string LoadingDesignCalcHolderUser {
            get {
                return ResourceManager.GetString("LoadingDesignCalcHolderUser", resourceCulture);
            }
        }
        
        internal static string LoadingReductionFactorCalcCus {
            get {
                return ResourceManager.GetString("LoadingReductionFactorCalcCus", resourceCulture);
            }
        }
        
        internal static string LoadingReductionFactorCalcUnit {
            get {
                return ResourceManager.GetString("LoadingReductionFactorCalcUnit", resourceCulture);
            }
        }
        
        internal static string LoadingWideDesignLoadAsIs {
            get {
                return ResourceManager.GetString("LoadingWideDesignLoadAsIs", resourceCulture);
            }
        }
        
        internal static string LoadingWideDesignLoadDesign {
            get {
                return ResourceManager.GetString("LoadingWideDesignLoadDesign", resourceCulture);
            }
        }
        
        internal static string LoadingWideLiveLoad {
            get {
                return ResourceManager.GetString("LoadingWideLiveLoad", resourceCulture);
            }
        }
        
        internal static string ReductionsSystem {
            get {
                return ResourceManager.GetString("ReductionsSystem", resourceCulture);
            }
        }
        
        internal static string ReductionsUser {
            get {
                return ResourceManager.GetString("ReductionsUser", resourceCulture);
            }
        }
        
        internal static string WideLoadingOption {
            get {
                return ResourceManager.GetString("WideLoadingOption", resourceCulture);
            }
        }
        
        internal static string sBendCloneDatas {
            get {
                return ResourceManager.GetString("sBendCloneDatas", resourceCulture);
            }
        }
        
        internal static string sBendSincotiv {
            get {
                return ResourceManager.GetString("sBendSincotiv", resourceCulture);
            }
        }
        
        internal static string sClassifierParamName {
            get {
                return ResourceManager.GetString("sClassifierParamName", resourceCulture);
            }
        }
        
        internal static string sConstructionVariantCopyPostfix {
            get {
                return ResourceManager.GetString("sConstructionVariantCopyPostfix", resourceCulture);
            }
        }
        
        internal static string sDeflectCloneDatas {
            get {
                return ResourceManager.GetString("sDeflectCloneDatas", resourceCulture);
            }
        }
        
        internal static string sDeflectSincotiv {
            get {
                return ResourceManager.GetString("sDeflectSincotiv", resourceCulture);
            }
        }
        
        internal static string sDisplCloneDatas {
            get {
                return ResourceManager.GetString("sDisplCloneDatas", resourceCulture);
            }
        }
        
        internal static string sDisplSincotiv {
            get {
                return ResourceManager.GetString("sDisplSincotiv", resourceCulture);
            }
        }
        
        internal static string sDraningCloneDatas {
            get {
                return ResourceManager.GetString("sDraningCloneDatas", resourceCulture);
            }
        }
        
        internal static string sDraningSincotiv {
            get {
                return ResourceManager.GetString("sDraningSincotiv", resourceCulture);
            }
        }
        
        internal static string sFrostCloneDatas {
            get {
                return ResourceManager.GetString("sFrostCloneDatas", resourceCulture);
            }
        }
        
        internal static string sFrostSincotiv {
            get {
                return ResourceManager.GetString("sFrostSincotiv", resourceCulture);
            }
        }
        
        internal static string sLeftWindwallCalculation {
            get {
                return ResourceManager.GetString("sLeftWindwallCalculation", resourceCulture);
            }
        }
        
        internal static string sRightWindwallCalculation {
            get {
                return ResourceManager.GetString("sRightWindwallCalculation", resourceCulture);
            }
        }
        
        internal static string sRuleSet {
            get {
                return ResourceManager.GetString("sRuleSet", resourceCulture);
            }
        }
        
        internal static string sStaticCloneDatas {
            get {
                return ResourceManager.GetString("sStaticCloneDatas", resourceCulture);
            }
        }
        
        internal static string sStaticSincotiv {
            get {
                return ResourceManager.GetString("sStaticSincotiv", resourceCulture);
            }
        }
        
        internal static string sWSBendCalculation {
            get {
                return ResourceManager.GetString("sWSBendCalculation", resourceCulture);
            }
        }
        
        internal static string sWSDeflectCalculation {
            get {
                return ResourceManager.GetString("sWSDeflectCalculation", resourceCulture);
            }
        }
        
        internal static string sWSDeflectCloneDatas {
            get {
                return ResourceManager.GetString("sWSDeflectCloneDatas", resourceCulture);
            }
        }
        
        internal static string sWSDeflectSincotiv {
            get {
                return ResourceManager.GetString("sWSDeflectSincotiv", resourceCulture);
            }
        }
        
        internal static string sWSDisplCalculation {
            get {
                return ResourceManager.GetString("sWSDisplCalculation", resourceCulture);
            }
        }
        
        internal static string sWSDisplCloneDatas {
            get {
                return ResourceManager.GetString("sWSDisplCloneDatas", resourceCulture);
            }
        }
        
        internal static string sWSDisplSincotiv {
            get {
                return ResourceManager.GetString("sWSDisplSincotiv", resourceCulture);
            }
        }
        
        internal static string sWSFrostCalculation {
            get {
                return ResourceManager.GetString("sWSFrostCalculation", resourceCulture);
            }
        }
        
        internal static string sWSSCVADeflectCloneDatas {
            get {
                return ResourceManager.GetString("sWSSCVADeflectCloneDatas", resourceCulture);
            }
        }
        
        internal static string sWSSCVADeflectSincotiv {
            get {
                return ResourceManager.GetString("sWSSCVADeflectSincotiv", resourceCulture);
            }
        }
        
        internal static string sWSSCVADisplCloneDatas {
            get {
                return ResourceManager.GetString("sWSSCVADisplCloneDatas", resourceCulture);
            }
        }
        
        internal static string sWSSCVADisplSincotiv {
            get {
                return ResourceManager.GetString("sWSSCVADisplSincotiv", resourceCulture);
            }
        }
        
        internal static string sWSStaticCalculation {
            get {
                return ResourceManager.GetString("sWSStaticCalculation", resourceCulture);
            }
        }
    }
}
