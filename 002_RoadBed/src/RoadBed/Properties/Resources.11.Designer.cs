namespace RoadBed.Properties {
    // The resource strings the property-grid converters read that no Resources part held (u002).
    internal partial class Resources {
        
        internal static string sHatchFilename {
            get {
                return ResourceManager.GetString("sHatchFilename", resourceCulture);
            }
        }
    }
}
