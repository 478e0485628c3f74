using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.FoundationClasses;

namespace RoadBed.Calculations.Loadings
{
    // Группа коэффициентов приведения по СП 37.13330.2012: именованные коэффициенты в порядке добавления
    public class SP37_13330_2012ReductionFactors : HandledObject, IEnumerable<KeyValuePair<string, SP37_13330_2012ReductionFactor>>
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(string name, SP37_13330_2012ReductionFactor factor)
        {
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
            m_Names.Remove(name);
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetValue(string name, out SP37_13330_2012ReductionFactor factor)
        {
            return m_Factors.TryGetValue(name, out factor);
        }

        public SP37_13330_2012ReductionFactor this[string name]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_Factors[name];
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Add(name, value);
            }
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return m_Names.Count;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public IEnumerator<KeyValuePair<string, SP37_13330_2012ReductionFactor>> GetEnumerator()
        {
            for (int i = 0; i < m_Names.Count; i++)
                yield return new KeyValuePair<string, SP37_13330_2012ReductionFactor>(m_Names[i], m_Factors[m_Names[i]]);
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
        public SP37_13330_2012ReductionFactors(string handle)
        {
            m_Handle = handle;
            m_Names = new List<string>();
            m_Factors = new Dictionary<string, SP37_13330_2012ReductionFactor>();
            Name = string.Empty;
            Description = string.Empty;
        }

        #endregion

        #region Переменные (Private)

        private string m_Handle;
        private List<string> m_Names;
        private Dictionary<string, SP37_13330_2012ReductionFactor> m_Factors;

        #endregion
    }
}
