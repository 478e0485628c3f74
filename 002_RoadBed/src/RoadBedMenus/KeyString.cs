namespace RoadBedMenus
{
    /// <summary>
    /// Key under which RoadBedMenuExtension stores the layers of the selected variant on the general
    /// calculation before the Edit-menu calculations run (no file held it): the plain "Layers" key
    /// PavementUtilities and ConstructionCalculation read.
    /// </summary>
    internal static class KeyString
    {
        public const string ConstructionOnIndicatorLayersKey = "Layers";
    }
}
