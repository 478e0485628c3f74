namespace RoadBed.Calculations.Strength
{
    // Расчёт железобетонного покрытия: строка по слою
    public class ReinforcedCalculationItem
    {
        public double Height { get; set; }
        public double L { get; set; }
        public double X { get; set; }
        public double M { get; set; }
        public double Mn { get; set; }
        public double Sigma { get; set; }
        public double Ky { get; set; }
    }
}
