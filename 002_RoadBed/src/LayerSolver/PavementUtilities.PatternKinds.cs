namespace LayerSolver
{
    // Second half of PavementUtilities: the pattern kinds DrawLayerPattern paints and the result
    // views and the construction chart pick per layer (no file held them).
    internal static partial class PavementUtilities
    {
        public enum LayerPattern
        {
            Asphalt,
            Asphalt_solid,
            Asphalt_clamp,
            Stone,
            Sand,
            Soil,
            Ground,
            Geometric,
            Geosynthetics,
            Geotextile,
            Leveling
        }
    }
}
