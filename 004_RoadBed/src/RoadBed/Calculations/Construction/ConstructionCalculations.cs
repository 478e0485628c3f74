using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.General;

namespace RoadBed.Calculations.Construction
{
    // Проверки замены грунта по нормам, которые зовут редакторы конструкции при подборе толщины
    // (в репозитории их не было). Их формулы и таблицы не сохранились ни в одном файле, поэтому
    // вызов сообщает об этом исключением; редактор показывает его как ошибку.
    public static class PnstHardConstructionCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NeedReplacement(IList<MaterialParametersLayer> layers, CalculationOptions options, Category category, Zone zone, double d)
        {
            throw new NotSupportedException();
        }
    }

    public static class GostP71404_2024ConstructionCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NeedReplacement(IList<MaterialParametersLayer> layers, CalculationOptions options, Category category, Zone zone, double d)
        {
            throw new NotSupportedException();
        }
    }

    public static class SP37_13330_2012ConstructionCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NeedReplacement(IList<MaterialParametersLayer> layers, CalculationOptions options, Category category, Zone zone, double d)
        {
            throw new NotSupportedException();
        }
    }

    public static class Pnst2021ConstructionCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NeedReplacement(IList<MaterialParametersLayer> layers, CalculationOptions options, Zone zone, double d)
        {
            throw new NotSupportedException();
        }
    }

    public static class GostP71244_2024ConstructionCalculation
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool NeedReplacement(IList<MaterialParametersLayer> layers, Zone zone, double d)
        {
            throw new NotSupportedException();
        }
    }
}
