using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Loadings
{
    // Коэффициент приведения транспортного средства к расчётной нагрузке
    public class ReductionFactor
    {
        // Ось транспортного средства
        public class Item
        {
            // Нагрузка на колесо, кН
            public double Q { get; set; }
            public double DistanceBetweenAxis { get; set; }
            public AxisType Axis { get; set; }
        }

        // Способ расчёта (0 - по наибольшей оси)
        public int Method { get; set; }
        // Коэффициент задан пользователем
        public bool HasUserValue { get; set; }
        public double UserValue { get; set; }
        public List<Item> Items { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReductionFactor()
        {
            Items = new List<Item>();
        }
    }
}
