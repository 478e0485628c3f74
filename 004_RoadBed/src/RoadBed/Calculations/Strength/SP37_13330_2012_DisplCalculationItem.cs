using System.Collections.Generic;

namespace RoadBed.Calculations.Strength
{
    // Проверка слоя на сдвиг по СП 37.13330.2012
    public class SP37_13330_2012_DisplCalculationItem
    {
        public int Index { get; set; }
        public double Height { get; set; }
        public double En { get; set; }
        public double Ev { get; set; }
        public double Cn { get; set; }
        public double Gamma { get; set; }
        public double Phi { get; set; }
        public double Kd { get; set; }
        public double Tactive { get; set; }
        public double Tpr { get; set; }
        public double Kpr { get; set; }
        public double Kzap { get; set; }
        public bool CalcDone { get; set; }
        public IList<SummCalculationItem> EvItems { get; set; }
        public IList<SummCalculationItem> EmiddleItems { get; set; }
    }
}
