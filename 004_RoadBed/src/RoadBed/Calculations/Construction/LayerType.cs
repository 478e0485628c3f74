namespace RoadBed.Calculations.Construction
{
    // Вид слоя конструкции
    public enum LayerType
    {
        /// <summary>
        /// The values are explicit, so members added at the end leave the existing numbers
        /// unchanged.
        /// </summary>
        Variable = 0,
        Fixed = 1,
        RoadBedLayer = 2,
        EarthBedLayer = 3,
        Upper = 4,
        Soil = 5,
        Natural = 6,
        MainBase = 7,
        AsphaltConcreteLayer = 8,
        Permeable = 9,
        Automatic = 10,
        Pavement = 11,
        Ground = 12,
    }
}
