using System;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Strength
{
    // Требуемые коэффициенты прочности по нормам, которые зовут страницы нагрузок и общих данных
    // по своим кнопкам (в репозитории их не было). Таблицы норм не сохранились ни в одном файле,
    // поэтому вызов сообщает об этом исключением; страница показывает его как ошибку.
    public static class GostP71404_2024StrengthCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StrengthFactorBendAndDispl(double value, Category category, RoadBedType roadBedType)
        {
            throw new NotSupportedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StrengthFactorDeflect(double value, Category category, RoadBedType roadBedType)
        {
            throw new NotSupportedException();
        }
    }

    public static class PnstStrengthCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StrengthFactorDeflect(double value, RoadBedType roadBedType)
        {
            throw new NotSupportedException();
        }
    }

    public static class Pnst2021StrengthCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StrengthFactorBendAndDispl(double value, RoadBedType roadBedType)
        {
            throw new NotSupportedException();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StrengthFactorDeflect(double value, RoadBedType roadBedType)
        {
            throw new NotSupportedException();
        }
    }

    public static class RoadBedDeflectCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double StrengthFactorDeflect(double value, Category category)
        {
            throw new NotSupportedException();
        }
    }
}
