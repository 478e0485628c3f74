namespace RoadBed.Calculations.Strength
{
    // Слой в суммировании по толщине (средний модуль вышележащих слоёв)
    public class SummCalculationItem
    {
        public int Number { get; set; }
        public double Height { get; set; }
        public double E { get; set; }
        public double Value { get; set; }
        public double Ecom { get; set; }
        public double Alpha { get; set; }
    }
}
