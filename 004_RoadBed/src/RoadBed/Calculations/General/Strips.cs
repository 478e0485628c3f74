namespace RoadBed.Calculations.General
{
    // Число полос
    public enum Strips
    {
        /// <summary>
        /// Empty is 0, the default. The counts in names are not the values: One is 9 and Strip1 is
        /// 19.
        /// </summary>
        Empty = 0,
        Less100 = 1,
        RE100_1000 = 2,
        More1000 = 3,
        Beton = 4,
        Grunt = 5,
        Gravel = 6,
        Grunt_Beton = 7,
        Types_Of_Soil = 8,
        One = 9,
        Two = 10,
        Three = 11,
        Four = 12,
        Five = 13,
        Six = 14,
        CrossingMoreThanThree = 15,
        CrossingOne = 16,
        CrossingTwo = 17,
        Unknown = 18,
        Strip1 = 19,
        Strip2 = 20,
        Strip4 = 21,
        Strip6 = 22,
        Strip8 = 23,
        Strip10 = 24,
        Strip12 = 25,
        sOneStrip = 26,
        sTwoStrips = 27,
    }
}
