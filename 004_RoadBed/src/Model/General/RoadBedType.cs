namespace RoadBed.Calculations.General
{
    // Тип дорожной одежды
    public enum RoadBedType
    {
        Capital = 0,
        Lightweight = 1,
        Transitional = 2,
        FlexiblePavement = 3,
        RigidPavement = 4,
        RigidBrokenPavement = 5,
        Unreinforced = 6,
        Bottom = 7,
        Ordinary = 8,
        Nrs = 9,
        Nrp = 10,
    }
}
