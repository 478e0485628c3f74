namespace RoadBed.Calculations.General
{
    // Ключи общих данных расчёта
    public static class GeneralParameter
    {
        public const string CalculationOptions = Calculation.Options;
    }
}
