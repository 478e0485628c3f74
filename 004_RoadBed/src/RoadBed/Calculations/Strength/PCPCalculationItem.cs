namespace RoadBed.Calculations.Strength
{
    // Расчёт сборного покрытия: строка по плите
    public class PCPCalculationItem
    {
        /// <summary>
        /// Every value defaults to 0 until the calculation sets it.
        /// </summary>
        public double Height { get; set; }
        public double L { get; set; }
        public double SigmaR { get; set; }
        public double Ecom { get; set; }
        public double Kmz { get; set; }
        public double SigmaPlus { get; set; }
        public double KyPlus { get; set; }
        public double SigmaMinus { get; set; }
        public double KyMinus { get; set; }
    }
}
