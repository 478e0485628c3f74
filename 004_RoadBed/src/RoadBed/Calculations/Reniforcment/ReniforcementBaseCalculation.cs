using RoadBed.Calculations.Loadings;

namespace RoadBed.Calculations.Reniforcment
{
    // Расчёт нагрузок документа армирования; страница нагрузок зовёт у него GetReductionFactorValue
    // (в репозитории его не было)
    public class ReniforcementBaseCalculation : LoadingCalculation { }
}
