namespace RoadBed.Calculations.Materials
{
    // Вид арматуры
    public enum RoadBedReinforcedConcreteArmatureType
    {
        /// <summary>
        /// Values are explicit, so renumbering changes what any stored integer means.
        /// </summary>
        Periodic = 0,
        Grid = 1,
        rd = 2,
    }
}
