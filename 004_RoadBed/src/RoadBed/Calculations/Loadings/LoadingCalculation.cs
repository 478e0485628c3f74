using System.Runtime.CompilerServices;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Loadings
{
    // Приведение транспортного средства к расчётной нагрузке, как его показывают страницы нагрузок
    // (в репозитории его не было). Заданное пользователем значение берётся как есть; иначе способ 0
    // берёт наибольшую ось, остальные способы - сумму по осям коэффициентов
    // SP37_13330_2012ReductionFactor.K(нагрузка оси, расчётная нагрузка).
    public class LoadingCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetReductionFactorValue(ReductionFactor factor, RoadBedType roadBedType, double q)
        {
            if (factor.HasUserValue)
                return factor.UserValue;
            double result = 0.0;
            for (int i = 0; i < factor.Items.Count; i++)
            {
                double k = SP37_13330_2012ReductionFactor.K(roadBedType, factor.Items[i].Q, q);
                if (factor.Method == 0)
                {
                    if (k > result)
                        result = k;
                }
                else
                    result += k;
            }
            return result;
        }
    }

    // Расчёты нагрузок по нормам; страницы нагрузок зовут у них GetReductionFactorValue
    public class RoadBedLoadingCalculation : LoadingCalculation { }
    public class PnstLoadingCalculation : LoadingCalculation { }
    public class PnstHardLoadingCalculation : LoadingCalculation { }
    public class Pnst2021LoadingCalculation : LoadingCalculation { }
    public class GostP71404_2024LoadingCalculation : LoadingCalculation { }

    public class GostP71244_2024LoadingCalculation : LoadingCalculation
    {
        // Страница нагрузок ГОСТ Р 71244 не знает типа дорожной одежды
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetReductionFactorValue(ReductionFactor factor, double q)
        {
            return GetReductionFactorValue(factor, default(RoadBedType), q);
        }
    }
}
