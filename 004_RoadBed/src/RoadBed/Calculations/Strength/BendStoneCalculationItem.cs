using System.Collections.Generic;

namespace RoadBed.Calculations.Strength
{
    // Расчёт каменного слоя на растяжение при изгибе
    public class BendStoneCalculationItem
    {
        /// <summary>
        /// Every member is settable and unset by default: numbers are 0, CalcDone is false, and
        /// Items is null until a calculation fills them.
        /// </summary>
        public int Index { get; set; }
        public double HeightTop { get; set; }
        public double Etop { get; set; }
        public double Ebottom { get; set; }
        public double FracD { get; set; }
        public double FracE1E2 { get; set; }
        public double FracE2E3 { get; set; }
        public double SigmaNomogramm { get; set; }
        public double Sigma { get; set; }
        public double R { get; set; }
        public double Kpr { get; set; }
        public bool CalcDone { get; set; }
        public List<StrengthCalculationItem> Items { get; set; }
    }
}
