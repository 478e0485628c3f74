namespace RoadBed.Calculations.Materials
{
    // Вид связного грунта
    public enum LinkedGroundType
    {
        /// <summary>
        /// SiltySand is 0, so an unset field reads as SiltySand. Lower-case sand is 12.
        /// </summary>
        SiltySand = 0,
        LightLoam = 1,
        DustyLoam = 2,
        HeavyDustyLoam = 3,
        LightClayLoam = 4,
        HeavyClayLoam = 5,
        Clay = 6,
        DustyLightClayLoam = 7,
        DustyHeavyClayLoam = 8,
        FakeLinked = 9,
        CoarseGrained_25 = 10,
        CoarseGrained_50 = 11,
        sand = 12,
    }
}
