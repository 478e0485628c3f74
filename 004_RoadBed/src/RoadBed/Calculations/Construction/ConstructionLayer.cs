using System.Runtime.CompilerServices;
using RoadBed.Calculations.Materials;

namespace RoadBed.Calculations.Construction
{
    // Слой конструкции дорожной одежды
    public class ConstructionLayer
    {
        #region Типы (Public)

        // Параметры слоя, которые расчёт выдаёт в MaterialParametersLayer под своими номерами
        public enum ParameterType
        {
            // Модуль упругости на поверхности слоя
            Ep = 16,
            // Общий модуль упругости на поверхности слоя
            Ecom = 17,
            // Толщина слоя
            H = 18,
            // Стоимость слоя
            Price = 14
        }

        #endregion

        #region Свойства (Public)

        public Material Material { get; private set; }
        public LayerType LayerType { get; private set; }
        // Толщина, см
        public double Height { get; private set; }
        // Цена единицы толщины
        public double Price { get; private set; }
        public double AgeFactor { get; private set; }

        // Подпись слоя - имя материала
        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Material != null ? Material.Name : string.Empty;
            }
        }

        // Стоимость слоя на всю толщину
        public double FullPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return Price * Height;
            }
        }

        #endregion

        #region Конструктор (Public)

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ConstructionLayer(Material material, LayerType layerType, double height, double price, double ageFactor)
        {
            Material = material;
            LayerType = layerType;
            Height = height;
            Price = price;
            AgeFactor = ageFactor;
        }

        #endregion
    }
}
