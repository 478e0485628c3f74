namespace RoadBed.Utils
{
    /// <summary>
    /// Key under which RoadBedMenuPlugin stores the layers of the current group on the general
    /// calculation before the modules run (no file held it). It is the plain "Layers" key that
    /// ConstructionEditorForm writes and PavementUtilities and ConstructionCalculation read.
    /// </summary>
    internal static class AssemblyPropertyID
    {
        public const string Constructions = "Layers";
    }
}
