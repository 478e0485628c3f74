namespace RoadBed.Calculations.General
{
    // Число расчётных дней в году
    public enum RegionDaysNumber
    {
        /// <summary>
        /// Values don't follow the numbers in the names: Fifteen (6) and Twenty (8) come after
        /// Forty and Sixty.
        /// </summary>
        Zero = 0,
        Five = 1,
        Ten = 2,
        Twenty_five = 3,
        Thirty = 4,
        Forty = 5,
        Fifteen = 6,
        Sixty = 7,
        Twenty = 8,
        DaysNumberLess200 = 9,
        DaysNumber200_500 = 10,
        DaysNumber500_1200 = 11,
        DaysNumber1200_2500 = 12,
        DaysNumber2500_5000 = 13,
        DaysNumber5000_10000 = 14,
        DaysNumberHigher10000 = 15,
        DaysNumberHigher12000 = 16,
        DaysNumberHigher16000 = 17,
        /// <summary>
        /// Unknown (18) and UnKnown (19) differ only in case. They are separate values and not
        /// interchangeable.
        /// </summary>
        Unknown = 18,
        UnKnown = 19,
        StrongFrostyLess90 = 20,
        StrongFrostyAbove90 = 21,
        WeakFrostyLess20 = 22,
        WeakFrostyAbove20 = 23,
        AbsentFrostyLess20 = 24,
        BetweenWeakAndStrongFrostyLess20 = 25,
        BetweenWeakAndStrongFrostyAbove20 = 26,
        AbsentFrostyAbove20 = 27,
    }
}
