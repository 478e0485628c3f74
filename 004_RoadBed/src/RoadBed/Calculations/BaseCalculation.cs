using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations
{
    /// <summary>
    /// Base of the RoadBed calculations: 005's Calculation under the name the calculations use
    /// (same constructor, same DoCalculation).
    /// </summary>
    public abstract class BaseCalculation : Calculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected BaseCalculation(CalculationManager manager)
            : base(manager)
        {
        }
    }
}
