using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Strength
{
    // Проверка слоя на сдвиг: результат по одному слою
    public class DisplCalculationItem
    {
        // Номер слоя
        public int Index { get; private set; }
        // Глубина верха слоя (толщина вышележащих слоёв)
        public double Z { get; private set; }
        // Сцепление слоя
        public double Cn { get; private set; }
        // Средний модуль вышележащих слоёв и модуль на поверхности слоя
        public double E1 { get; private set; }
        public double E2 { get; private set; }
        // Средний удельный вес вышележащих слоёв
        public double Gamma { get; private set; }
        // Удельное активное напряжение сдвига и активное напряжение сдвига
        public double Tau11 { get; private set; }
        public double T { get; private set; }
        public double Kd { get; private set; }
        public double Phi { get; private set; }
        public double PhiSt { get; private set; }
        // Коэффициент прочности и допускаемое напряжение сдвига
        public double Kpr { get; private set; }
        public double Tpr { get; private set; }
        // Прочность обеспечена
        public bool CalcDone { get; private set; }
        // Приведение конструкции к двухслойной
        public List<StrengthCalculationItem> Items { get; private set; }
        // Коэффициент запаса
        public double Kzap { get; set; }
        // Отношения h/D и E1/E2 и напряжение сдвига по номограмме
        public double FracD { get; set; }
        public double FracE { get; set; }
        public double Tau11Nomogramm { get; set; }
        // Учёт армирующей прослойки (если она есть) и напряжение сдвига с ней
        public GeosynteticValues Values { get; set; }
        public double Tau11Arm { get; set; }
        // Суммирование по толщине вышележащих слоёв
        public IList<SummCalculationItem> SummItems { get; set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DisplCalculationItem(int index, double z, double cn, double e1, double e2, double gamma, double tau11, double t, double kd,
            double phi, double phiSt, double kpr, double tpr, bool calcDone, List<StrengthCalculationItem> items)
        {
            Index = index;
            Z = z;
            Cn = cn;
            E1 = e1;
            E2 = e2;
            Gamma = gamma;
            Tau11 = tau11;
            T = t;
            Kd = kd;
            Phi = phi;
            PhiSt = phiSt;
            Kpr = kpr;
            Tpr = tpr;
            CalcDone = calcDone;
            Items = items;
        }
    }
}
