namespace RoadBed.Calculations.Construction
{
    // Номера параметров геосинтетики в MaterialParametersLayer
    public static class MaterialParameters
    {
        public const int Ka = 27;
        public const int Knp = 28;
    }
}
