using System;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Loadings
{
    // Коэффициент приведения транспортного средства по СП 37.13330.2012: расчётная нагрузка на ось P
    // и нагрузки на переднюю (Df) и заднюю (Db) оси
    public class SP37_13330_2012ReductionFactor
    {
        public double P { get; set; }
        public double Df { get; set; }
        public double Db { get; set; }

        // Коэффициент приведения оси с нагрузкой d к расчётной нагрузке p: (d / p) в степени 4,4
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double K(RoadBedType roadBedType, double d, double p)
        {
            if (p <= 0.0)
                throw new ArgumentException();
            return Math.Pow(d / p, 4.4);
        }
    }
}
