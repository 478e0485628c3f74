using System;
using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Comparsion
{
    // Расчёт сравнения вариантов, который регистрирует документ сравнения (в репозитории его не
    // было). Его алгоритм не сохранился ни в одном файле: расчёт сообщает об этом, и
    // CalculationManager записывает сообщение в ошибки результата.
    public class ComparsionCalculation : Calculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComparsionCalculation(CalculationManager manager)
            : base(manager)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCalculation(CalculationResult result)
        {
            throw new NotSupportedException();
        }
    }
}
