namespace RoadBed.Properties {
    // The resource strings the property-grid converters read that no Resources part held.
    internal partial class Resources {
        
        internal static string sHatchFilename {
            get {
                return ResourceManager.GetString("sHatchFilename", resourceCulture);
            }
        }
    }
}
