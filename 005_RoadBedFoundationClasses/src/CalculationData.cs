/*
 * Keeps named calculation values of any type in one dictionary keyed by name, boxed as object and
 * cast back by the typed getters. Writers replace an existing entry of the same name, and CopyTo
 * pushes every entry into another instance the same way.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    // Данные расчета
    public class CalculationData
    {
        #region Управление (Public)

        // Очистить
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Clear()
        {
            // Empties the whole value store; because Clear is virtual, derived classes can extend
            // it.
            m_Values.Clear();
        }

        #endregion

        #region Значения (Public)

        // Попытаться получить значение
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetValue<T>(string name, out T value)
        {
            object valueT;
            // A value stored under the name but of another type counts as a miss, just like an
            // absent name; for example, a boxed double requested as int gives false.
            if (m_Values.TryGetValue(name, out valueT) && (valueT is T))
            {
                value = (T)valueT;
                return true;
            }

            // The out parameter must be assigned on every path, so a miss yields default(T), such
            // as 0 or null.
            value = default(T);
            return false;
        }

        // Получить значение
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetValue<T>(string name, T defaultValue)
        {
            // Falls back to defaultValue both for a missing name and for a type mismatch, unlike
            // the one-argument overload.
            T value;
            if (!TryGetValue(name, out value))
                return defaultValue;

            return value;
        }

        // Получить значение
        [MethodImpl(MethodImplOptions.NoInlining)]
        public T GetValue<T>(string name)
        {
            // Strict form: a missing name throws KeyNotFoundException, and a stored object of
            // another type throws InvalidCastException.
            return (T)m_Values[name];
        }

        // Содержит значение
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasValue(string name)
        {
            // Only checks the name, so it is true even for a stored null, for which TryGetValue<T>
            // returns false.
            return m_Values.ContainsKey(name);
        }

        // Добавить значение
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendValue(string name, object value)
        {
            // Indexer assignment adds or overwrites, so appending an existing name silently
            // replaces its value.
            m_Values[name] = value;
        }

        // Удалить значение
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool RemoveValue(string name)
        {
            // Returns false when the name was not present.
            return m_Values.Remove(name);
        }

        // Скопировать все значения в другие данные (одноимённые там заменяются)
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CopyTo(CalculationData target)
        {
            // Entries already in the target under other names are kept.
            foreach (KeyValuePair<string, object> pair in m_Values)
                target.AppendValue(pair.Key, pair.Value);
        }

        #endregion

        #region Конструктор (Public)

        // Конструктор
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationData()
        {
            m_Values = new Dictionary<string, object>();
        }

        #endregion

        #region Переменные (Private)

        /// <summary>
        /// Uses the default string comparer, so names are matched ordinally and case-sensitively.
        /// </summary>
        private Dictionary<string, object> m_Values;

        #endregion
    }
}
