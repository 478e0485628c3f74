using System.Runtime.CompilerServices;

namespace RoadBed.Calculations.Loadings
{
    // Группа коэффициентов приведения: именованные коэффициенты в порядке добавления
    public class ReductionFactors : ReductionFactorGroup<ReductionFactor>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ReductionFactors(string handle) : base(handle)
        {
        }
    }
}
