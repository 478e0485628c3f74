namespace RoadBed.Calculations.Strength
{
    // Расчёт жёсткой одежды на растяжение при изгибе: строка по слою
    public class RigidCalculationItem
    {
        public double Height { get; set; }
        public double L { get; set; }
        public double Dt { get; set; }
        public double SigmaR { get; set; }
        public double SigmaT { get; set; }
        public double Sigma { get; set; }
        public double Ky { get; set; }
    }
}
