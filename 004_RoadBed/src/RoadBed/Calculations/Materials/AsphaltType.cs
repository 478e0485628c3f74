namespace RoadBed.Calculations.Materials
{
    /// <summary>
    /// Categories of asphalt by density,
    /// </summary>
    public enum AsphaltType
    {
        /// <summary>
        /// Members are listed from densest to most porous, with mixture last.
        /// </summary>
        HighDensity,
        DensityMarkI,
        DensityMarkII,
        DensityMarkIII,
        HighlyPorous,
        Porous,
        Mixture
    }
}
