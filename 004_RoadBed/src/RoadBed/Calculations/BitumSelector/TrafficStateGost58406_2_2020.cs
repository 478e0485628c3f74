namespace RoadBed.Calculations.BitumSelector
{
    // Условия движения (ГОСТ Р 58406.2-2020)
    public enum TrafficStateGost58406_2_2020
    {
        Light = 0,
        Normal = 1,
        Hard = 2,
    }
}
