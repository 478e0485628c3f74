using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.General
{
    // Общие данные расчёта. Диспетчер хранит его под именем "GeneralCalculation"; при выполнении
    // он передаёт все свои значения в результат, откуда их читают следующие расчёты.
    public class GeneralCalculation : FoundationClasses.Calculation
    {
        #region Управление (Public)

        // Принять значения другого расчёта (свои значения удаляются)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Assign(GeneralCalculation calculation)
        {
            // Cleared first so that keys missing from the source don't survive. A null source
            // leaves this empty.
            m_Data.Clear();
            if (calculation != null)
                calculation.m_Data.CopyTo(m_Data);
        }

        /// <summary>
        /// After this, DoCalculation still succeeds but passes nothing to the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            m_Data.Clear();
        }

        #endregion

        #region Значения (Public)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetValue<T>(string name, out T value)
        {
            return m_Data.TryGetValue(name, out value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetValue<T>(string name, T defaultValue)
        {
            return m_Data.GetValue(name, defaultValue);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetValue<T>(string name)
        {
            return m_Data.GetValue<T>(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasValue(string name)
        {
            return m_Data.HasValue(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendValue(string name, object value)
        {
            m_Data.AppendValue(name, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveValue(string name)
        {
            return m_Data.RemoveValue(name);
        }

        #endregion

        #region Расчёт (Protected)

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCalculation(CalculationResult result)
        {
            // Always returns true, even when nothing is stored.
            m_Data.CopyTo(result);
            return true;
        }

        #endregion

        #region Конструктор (Public)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GeneralCalculation(CalculationManager manager)
            : base(manager)
        {
            // Created only here and never replaced, so m_Data is never null.
            m_Data = new CalculationData();
        }

        #endregion

        #region Переменные (Private)

        /// <summary>
        /// Owned by this object. Assign fills it from the source instead of taking the source's
        /// instance.
        /// </summary>
        private CalculationData m_Data;

        #endregion
    }
}
