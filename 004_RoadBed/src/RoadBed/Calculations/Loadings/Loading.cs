using System;
using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Loadings
{
    // Расчётная нагрузка
    public class Loading : HandledObject
    {
        #region Управление (Public)

        public override string Handle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_Handle;
            }
        }

        // Параметр C по нагрузке на колесо Q, кН: 3,55 при 50; 3,25 при 55; 3,05 при 65 (между ними - по прямой)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalcC(double q)
        {
            LinearExtrapolation get = new LinearExtrapolation();
            get.Add(50.0, 3.55);
            get.Add(55.0, 3.25);
            get.Add(65.0, 3.05);
            double c;
            if (get.Get(q, out c))
                return c;
            throw new ArgumentException();
        }

        // Диаметр отпечатка колеса при статической нагрузке, см: корень из 40·Q / (π·P), округлённый
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalcDstatic(double q, double p)
        {
            return Math.Round(Math.Pow(40.0 * q / (Math.PI * p), 0.5));
        }

        // Диаметр отпечатка при динамической нагрузке, см: 1,14 статического, округлённый
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double CalcDdynamic(double q, double p)
        {
            return Math.Round(1.14 * CalcDstatic(q, p));
        }

        #endregion

        #region Свойства (Public)

        public string Name { get; set; }
        public string Description { get; set; }
        // Давление в шине, МПа
        public double P { get; set; }
        // Нагрузка на колесо, кН
        public double Q { get; set; }
        public double C { get; set; }
        // Диаметры отпечатка, см
        public double Dstatic { get; set; }
        public double Ddynamic { get; set; }

        #endregion

        #region Конструктор (Public)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Loading(string handle)
        {
            m_Handle = handle;
            Name = string.Empty;
            Description = string.Empty;
        }

        #endregion

        #region Переменные (Private)

        private string m_Handle;

        #endregion
    }
}
