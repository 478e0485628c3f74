namespace RoadBed.Calculations.General
{
    // Мероприятия по осушению
    public enum ArrangementsType
    {
        /// <summary>
        /// NonActive is 0 and so is the default(ArrangementsType): an unset field reads as
        /// NonActive, not None (3).
        /// </summary>
        NonActive = 0,
        StrengtheningSides = 1,
        MonolithicLayers = 2,
        None = 3,
        MonolithicLayers10 = 4,
        OneSideAuto = 5,
        TwoSideAuto = 6,
        Lifting = 7,
        MonolithicLayers_1_0 = 8,
        Unknown = 9,
        Gravel = 10,
        Sand = 11,
        AircraftDisplay = 12,
        WindProtection = 13,
        TwoSideApproach = 14,
        TwoSideExit = 15,
        /// <summary>
        /// Lower-case names stand as they are, because renaming them changes what Enum.ToString and
        /// Enum.Parse give.
        /// </summary>
        leftSide = 16,
        rightSide = 17,
        topSide = 18,
        bottomSide = 19,
        Small_Wall_01 = 20,
        Small_Wall_02 = 21,
        Small_Wall_03 = 22,
        Small_Wall_04 = 23,
        Right = 24,
        Left = 25,
        GroundGutter = 26,
        GroundDitch = 27,
        SoilHumWetLevel = 28,
        HotClimateB3 = 29,
        LeftUnsigned = 30,
        RightUnsigned = 31,
    }
}
