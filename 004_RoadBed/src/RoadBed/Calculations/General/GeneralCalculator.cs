namespace RoadBed.Calculations.General
{
    // Ключи общих данных, которые пишет редактор слоёв
    public static class GeneralCalculator
    {
        /// <summary>
        /// The first four alias Calculation keys, so the layer editor and the calculations use one
        /// key text each.
        /// </summary>
        public const string SYSPARAM_Layers = Calculation.RoadBedConstructions;
        public const string SYSPARAM_Options = Calculation.ConstructionOptions;
        public const string SYSPARAM_CalcOptions = Calculation.Options;
        public const string SYSPARAM_RoadBedType = Calculation.RoadBedType;
        /// <summary>
        /// These three are their own key texts and match no Calculation constant.
        /// </summary>
        public const string SYSPARAM_YoungModulus = "YoungModulus";
        public const string SYSPARAM_ForestSoilYoungModulus = "ForestSoilYoungModulus";
        public const string SYSPARAM_Movement = "Movement";
    }
}
