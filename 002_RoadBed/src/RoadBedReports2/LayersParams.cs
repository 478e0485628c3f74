namespace RoadBedReports2
{
    /// <summary>
    /// Indexes of the extra layer parameters the RoadBedReports2 report reads from a MaterialParametersLayer (no file
    /// held them). No calculation in the repo writes these parameters; the indexes follow the ones
    /// MaterialParametersCalculation and ConstructionLayer.ParameterType use (0-18, 26), so they never collide.
    /// </summary>
    static class LayersParams
    {
        public const int E_OSN = 19;
        public const int MODULE_PROTIV = 20;
        public const int ELAST_MODULUS = 21;
        public const int IS_STABILIZED = 22;
    }
}
