using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Loadings
{
    // Группа коэффициентов приведения: именованные коэффициенты в порядке добавления (общая часть
    // ReductionFactors и SP37_13330_2012ReductionFactors)
    public abstract class ReductionFactorGroup<TFactor> : HandledObject, IEnumerable<KeyValuePair<string, TFactor>>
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

        /// <summary>
        /// A null name throws from the dictionary before either collection changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(string name, TFactor factor)
        {
            // Re-adding a name replaces its factor but keeps its first position in the order.
            if (!m_Factors.ContainsKey(name))
                m_Names.Add(name);
            m_Factors[name] = factor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ContainsKey(string name)
        {
            return m_Factors.ContainsKey(name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(string name)
        {
            if (!m_Factors.Remove(name))
                return false;
            // Removed from the order only after the dictionary confirms the name existed, so both
            // collections stay in step.
            m_Names.Remove(name);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetValue(string name, out TFactor factor)
        {
            return m_Factors.TryGetValue(name, out factor);
        }

        public TFactor this[string name]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An unknown name throws KeyNotFoundException. Use TryGetValue to avoid this.
                return m_Factors[name];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Setting goes through Add so the order list stays in step.
                Add(name, value);
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Equals the dictionary count, since Add and Remove change both collections
                // together.
                return m_Names.Count;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<KeyValuePair<string, TFactor>> GetEnumerator()
        {
            // Yields in insertion order, not dictionary order.
            for (int i = 0; i < m_Names.Count; i++)
                yield return new KeyValuePair<string, TFactor>(m_Names[i], m_Factors[m_Names[i]]);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region Свойства (Public)

        public string Name { get; set; }
        public string Description { get; set; }

        #endregion

        #region Конструктор (Public)

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected ReductionFactorGroup(string handle)
        {
            m_Handle = handle;
            m_Names = new List<string>();
            m_Factors = new Dictionary<string, TFactor>();
            Name = string.Empty;
            Description = string.Empty;
        }

        #endregion

        #region Переменные (Private)

        private string m_Handle;
        private List<string> m_Names;
        private Dictionary<string, TFactor> m_Factors;

        #endregion
    }
}
