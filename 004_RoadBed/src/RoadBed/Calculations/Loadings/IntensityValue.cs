using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Loadings
{
    // Интенсивность движения транспортного средства данного вида
    public class IntensityValue
    {
        // Имя расчётной точки по умолчанию
        public const string sReferencePointName = "sReferencePointName";
        // Имена узла коэффициента и атрибута интенсивности в файле расчёта
        public const string elReductionFactor = "ReductionFactor";
        public const string attIntensity = "Intensity";

        public string Name { get; private set; }
        public ReductionFactor Factor { get; private set; }
        public double Value { get; private set; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntensityValue(string name, ReductionFactor factor, double value)
        {
            Name = name;
            Factor = factor;
            Value = value;
        }

        // Коэффициент приведения задан числом
        [MethodImpl(MethodImplOptions.NoInlining)]
        public IntensityValue(string name, double factor, double value)
            : this(name, new ReductionFactor() { HasUserValue = true, UserValue = factor }, value)
        {
        }
    }
}
