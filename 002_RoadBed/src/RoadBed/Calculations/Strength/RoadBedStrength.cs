namespace RoadBed.Calculations.Strength
{
    /// <summary>
    /// Result keys of the strength calculation that PavementUtilities reads (no file held them). RoadBedConsts has no
    /// key under these names, so each value is the member name without its "c" prefix.
    /// </summary>
    static class RoadBedStrength
    {
        public const string cMaxKpr = "MaxKpr";
        public const string cMinKzap = "MinKzap";
        public const string cMinKzapAll = "MinKzapAll";
        public const string cStrengthMaxDispl = "StrengthMaxDispl";
        public const string cStrengthMaxDisplMax = "StrengthMaxDisplMax";
        public const string cStrengthBkprMaxDispl = "StrengthBkprMaxDispl";
    }
}
