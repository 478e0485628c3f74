using System.Runtime.CompilerServices;

namespace RoadBed.Calculations
{
    // Строка сводки проверок: слой, критерий, требуемое и полученное значения, коэффициенты прочности
    public class ResultCalculationItem
    {
        public int LayerIndex { get; private set; }
        public string Cryteria { get; private set; }
        public string MinValue { get; private set; }
        public string RealValue { get; private set; }
        public string Kpr { get; private set; }
        public string Kprtr { get; private set; }
        // Коэффициент запаса (задаёт расчёт, где он есть)
        public string Kzap { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ResultCalculationItem(int layerIndex, string cryteria, string minValue, string realValue, string kpr, string kprtr)
        {
            LayerIndex = layerIndex;
            Cryteria = cryteria;
            MinValue = minValue;
            RealValue = realValue;
            Kpr = kpr;
            Kprtr = kprtr;
            // Kzap starts as an empty string, not null. Unlike the other columns, it is the only
            // one settable after construction.
            Kzap = string.Empty;
        }
    }
}
