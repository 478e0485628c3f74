namespace RoadBed.Calculations.Loadings
{
    // Коэффициенты приведения передней и задней осей и приведённые интенсивности
    public class SP37_13330_2012ReductionFactorValue
    {
        public double ForwardKoeff { get; set; }
        public double BackwardKoeff { get; set; }
        public double ForwardResult { get; set; }
        public double BackwardResult { get; set; }
    }
}
