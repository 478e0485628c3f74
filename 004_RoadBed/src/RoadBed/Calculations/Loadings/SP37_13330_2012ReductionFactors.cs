using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Loadings
{
    // Группа коэффициентов приведения по СП 37.13330.2012: именованные коэффициенты в порядке добавления
    public class SP37_13330_2012ReductionFactors : ReductionFactorGroup<SP37_13330_2012ReductionFactor>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SP37_13330_2012ReductionFactors(string handle) : base(handle)
        {
        }
    }
}
