namespace RoadBed.Calculations.Strength
{
    // Расчёт колейности: накопление по годам
    public class RuttingCalculationItem
    {
        public int Index { get; set; }
        public int T { get; set; }
        public double Hn { get; set; }
        public double Value { get; set; }
    }
}
