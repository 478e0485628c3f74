namespace RoadBed.Calculations.Materials
{
    // Марка плиты сборного покрытия
    public enum RoadbedPCPType
    {
        PAG14 = 0,
        PAG18 = 1,
        PAG20 = 2,
        _1PDN14 = 3,
        _1PDN18 = 4,
    }
}
