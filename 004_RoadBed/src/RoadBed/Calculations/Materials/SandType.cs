namespace RoadBed.Calculations.Materials
{
    /// <summary>
    /// The sand category by size.
    /// </summary>
    public enum SandType
    {
        /// <summary>
        /// Members are listed from coarsest to finest.
        /// </summary>
        LargeSand,
        AverageSand,
        MinorSand
    }
}
