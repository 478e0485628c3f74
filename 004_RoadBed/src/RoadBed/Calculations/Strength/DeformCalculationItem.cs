namespace RoadBed.Calculations.Strength
{
    // Расчёт по допускаемой деформации: шаг по слою
    public class DeformCalculationItem
    {
        public int Index { get; set; }
        public int Number { get; set; }
        public double Ecom { get; set; }
        /// <summary>
        /// E0 is nullable, unlike the other moduli, so it can be left without a value; null means
        /// it was never assigned.
        /// </summary>
        public double? E0 { get; set; }
        public double E1 { get; set; }
        public double N { get; set; }
        public double H { get; set; }
    }
}
