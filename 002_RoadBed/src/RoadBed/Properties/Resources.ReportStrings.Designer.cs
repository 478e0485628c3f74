namespace RoadBed.Properties {
    // The report strings RoadBedReports2 and LayerSectionDrawer read that no Resources part held.
    internal partial class Resources {
        
        internal static string sConstructionTableHeightColumnFortifiedData {
            get {
                return ResourceManager.GetString("sConstructionTableHeightColumnFortifiedData", resourceCulture);
            }
        }
        
        internal static string sConstructionTableNumberColumnData {
            get {
                return ResourceManager.GetString("sConstructionTableNumberColumnData", resourceCulture);
            }
        }
        
        internal static string sLayerParametersTableCaption2 {
            get {
                return ResourceManager.GetString("sLayerParametersTableCaption2", resourceCulture);
            }
        }
        
        internal static string sStegeosEffectivePercentage {
            get {
                return ResourceManager.GetString("sStegeosEffectivePercentage", resourceCulture);
            }
        }
    }
}
