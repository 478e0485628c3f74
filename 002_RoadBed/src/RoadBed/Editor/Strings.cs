namespace RoadBed.Editor
{
    /// <summary>
    /// Keys RoadBedReinforcedConcreteDynamicWrapper records in Material.UserChanges when a value is
    /// set and looks up for ShouldSerialize (no file held them): the setter names, the keys the other
    /// dynamic wrappers record through MethodInfo.GetCurrentMethod().Name.
    /// </summary>
    internal static class Strings
    {
        public const string ArmatureDiameter = "set_ArmatureDiameter";
        public const string ArmatureE = "set_ArmatureE";
        public const string ArmatureMu = "set_ArmatureMu";
        public const string ArmatureProtect = "set_ArmatureProtect";
        public const string ArmatureRs = "set_ArmatureRs";
        public const string ArmatureType = "set_ArmatureType";
        public const string Btb = "set_Btb";
        public const string Ebend = "set_Ebend";
        public const string Edispl = "set_Edispl";
        public const string Gamma = "set_Gamma";
    }
}
