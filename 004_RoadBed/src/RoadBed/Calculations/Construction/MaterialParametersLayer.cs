using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RoadBed.Calculations.Materials;

namespace RoadBed.Calculations.Construction
{
    // Слой конструкции с расчётными параметрами материала.
    // Номера параметров: 0 Edeflect, 1 Ebend, 2 Edispl, 3 Estatic, 4 Gamma, 5 Phi, 6 Cn, 7 Phi static,
    // 8 Cn static, 9 W, 10 M, 11 Alpha, 12 R0, 13 Btb, 14 стоимость, 15 AgeFactor / слой дренирует,
    // 16-18 ConstructionLayer.ParameterType, 26 Edeform, 27-28 MaterialParameters, 29 MaterialVariableParameters.
    public class MaterialParametersLayer : ConstructionLayer
    {
        #region Константы (Public)

        // Номера параметров в порядке колонок отчётов: Edeflect, Edispl, Ebend, Estatic, Phi, Phi static,
        // Cn, Cn static, W, Gamma, M, Alpha, R0, Btb, стоимость
        public static readonly int[] INDEXES = new int[] { 0, 2, 1, 3, 5, 7, 6, 8, 9, 4, 10, 11, 12, 13, 14 };

        #endregion

        #region Свойства (Public)

        // Слой восстанавливается (не новый)
        public bool Renew { get; set; }

        #endregion

        #region Значения (Public)

        // Попытаться получить параметр
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetValue(int key, out double value)
        {
            return m_Values.TryGetValue(key, out value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetValue(ParameterType key, out double value)
        {
            return TryGetValue((int)key, out value);
        }

        // Задать параметр
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AppendValue(int key, double value)
        {
            m_Values[key] = value;
        }

        // Содержит параметр
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(int key)
        {
            return m_Values.ContainsKey(key);
        }

        // Слой из данного материала
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(Material material)
        {
            return Material == material;
        }

        // Слой из материала данного вида
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Contains(InflowMaterialType type)
        {
            switch (type)
            {
                case InflowMaterialType.Ground:
                    return Material is RoadBedLinkedGround || Material is RoadBedNotLinkedGround;
            }

            return false;
        }

        #endregion

        #region Конструктор (Public)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialParametersLayer(ConstructionLayer layer)
            : base(layer.Material, layer.LayerType, layer.Height, layer.Price, layer.AgeFactor)
        {
            m_Values = new Dictionary<int, double>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public MaterialParametersLayer(Material material, LayerType layerType, double height, double price, double ageFactor)
            : base(material, layerType, height, price, ageFactor)
        {
            m_Values = new Dictionary<int, double>();
        }

        #endregion

        #region Переменные (Private)

        private Dictionary<int, double> m_Values;

        #endregion
    }
}
