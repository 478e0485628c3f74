/*
 * Registers calculations under names and runs a caller-chosen list of them against one shared
 * CalculationResult. A list holds the calculations, and a name-to-index dictionary points into it,
 * so the two must always be updated together. Execute runs every listed calculation it can find
 * and reports whether all of them succeeded.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    // Диспетчер расчетов
    public class CalculationManager
    {
        #region Управление (Public)

        // Добавить расчет
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddCalculation(string name, Calculation calculation)
        {
            int index;
            // Registering an existing name replaces the calculation in place, so it keeps its
            // original position in the list.
            if (m_Name2Index.TryGetValue(name, out index))
            {
                m_Calculations[index] = calculation;
                return;
            }

            // The index is taken before the add, so it equals the new element's position; with two
            // calculations already registered, the new name maps to 2.
            m_Name2Index.Add(name, m_Calculations.Count);
            m_Calculations.Add(calculation);
        }

        // Получить расчет
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Calculation GetCalculation(string name)
        {
            int index;
            if (m_Name2Index.TryGetValue(name, out index))
                return m_Calculations[index];

            // An unknown name gives null rather than throwing.
            return null;
        }

        // Произвести расчет
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Execute(CalculationResult results, string[] calculations)
        {
            bool ret = true;

            // Runs in the order of the caller's array, not registration order; a name listed twice
            // runs twice.
            for (int i = 0; i < calculations.Length; i++)
            {
                int index;
                // Unknown names are skipped and do not make the result false.
                if (!m_Name2Index.TryGetValue(calculations[i], out index))
                    continue;

                // A failure does not stop the loop: later calculations still run against the same
                // results. An empty array returns true.
                if (!m_Calculations[index].Calculate(results))
                {
                    ret = false;
                }
            }

            return ret;
        }

        #endregion

        #region Конструктор (Public)

        // Конструктор
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationManager()
        {
            m_Calculations = new List<Calculation>();
            m_Name2Index = new Dictionary<string, int>();
        }

        #endregion

        #region Переменные (Private)

        // Расчеты
        private List<Calculation> m_Calculations;

        // Индексы
        private Dictionary<string, int> m_Name2Index;

        #endregion
    }
}
