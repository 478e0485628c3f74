namespace RoadBed.Calculations.Construction
{
    // Номера расчётных параметров материала в MaterialParametersLayer
    public static class MaterialVariableParameters
    {
        public const int LambdaDeform = 29;
    }
}
