namespace RoadBed.Calculations.General
{
    // Тип водоотвода
    public enum DrainageType
    {
        /// <summary>
        /// SingleSide is default(DrainageType). None is 3 and Empty is 24.
        /// </summary>
        SingleSide = 0,
        Divide = 1,
        PrimarySide = 2,
        None = 3,
        Drainage = 4,
        /// <summary>
        /// Trench (5) is the only value for which TrenchCalculation.IsNeeded returns true unless
        /// overridden.
        /// </summary>
        Trench = 5,
        Lag = 6,
        Absorption = 7,
        Closed = 8,
        Side = 9,
        Longitudinal = 10,
        Piped = 11,
        Hydromech = 12,
        Ditches = 13,
        Bilge = 14,
        gutter = 15,
        centerRoad = 16,
        roadSides = 17,
        IRRIGATION = 18,
        PRAVOBREG = 19,
        CYCLE = 20,
        Building = 21,
        Cloudburst = 22,
        Road = 23,
        Empty = 24,
        Middle = 25,
        Pipes = 26,
        LongIn = 27,
        RightIn = 28,
        LongOut = 29,
        LeftIn = 30,
    }
}
