using System.ComponentModel;
using System.Reflection;
using Attributes;
using CategoryAttributes;
using Converters;
using DescriptionAttributes;
using DisplayNameAttributes;
using Documents;
using OrderAttributes;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;

namespace RoadBed.Wrappers
{
    /// <summary>
    /// Обертка для динамического обновления модуля деформации после изменения параметров.
    /// </summary>
    [
        Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = true)
    ]
    internal sealed class RoadBedStoneGost71244_2024DynamicWrapper: MaterialDynamicWrapper
    {
        #region Данные.

        /// <summary>
        /// Лямбда, рассчитанная по результатам последнего расчета.
        /// </summary>
        private double m_CachedLambda;

        #endregion

        #region Конструктор.

        /// <summary>
        /// Конструктор, инициализация данных.
        /// </summary>
        public RoadBedStoneGost71244_2024DynamicWrapper(CalculationDocument solution, RoadBedStone stone):
            base(solution, stone)
        {
            // Lambda stays 0 until the first call to UpdateCachedValues provides a calculation
            // result.
            this.m_CachedLambda = default;
        }

        #endregion

        #region Функции.

        /// <summary>
        /// Обновление внутренних значений.
        /// </summary>
        protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
        {
            // When the layer has no LambdaDeform value, TryGetValue may still have written to the
            // field, so it is reset to 0 so that a stale result is not shown.
            if (!layer.TryGetValue(MaterialVariableParameters.LambdaDeform, out this.m_CachedLambda))
            {
                this.m_CachedLambda = default;
            }
        }

        #endregion

        #region Свойства.

        /// <summary>
        /// Материал слоя покрытия.
        /// </summary>
        [Browsable(false)]
        public RoadBedStone Stone => this.Material as RoadBedStone;

        /// <summary>
        /// Установка параметра FortifiedByOrganic.
        /// </summary>
        public bool ShouldSerializeFortifiedByOrganic() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Укрепленный органическим вяжущим.
        /// </summary>
        [
            LocalizedDisplayName("nFortifiedByOrgaincBinder"),
            LocalizedDescription("descrFortifiedByOrgaincBinder"),
            LocalizedCategory("nGeneral"),
            Order(3),
            TypeConverter(typeof(BooleanYesNoConverter)),
            StringValue("FortifyByOrganicBinder"), Obfuscation(Exclude = true)
        ]
        public bool FortifiedByOrganic
        {
            get => Stone.FortifyByOrganicBinder;
            set
            {
                Stone.FortifyByOrganicBinder = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка признака укрепленности конструктивного слоя.
        /// </summary>
        public bool ShouldSerializeFortified() => IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Модуль деформации.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrEdeformDynamic"),
            LocalizedCategory("nDeform"),
            Order(1),
            RefreshProperties(RefreshProperties.All),
            StringValue("EDeform"), Obfuscation(Exclude = true)
        ]
        public double Edeform
        {
            get => Stone.Edeform;
            set
            {
                Stone.Edeform = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра Edeform.
        /// </summary>
        /// <returns>
        /// Значение true, если параметр нужно сохранять, иначе false.
        /// </returns>
        public bool ShouldSerializeEdeform() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Лямбда, характеризующая условия изменения модуля деформации слоя покрытия,
        /// по результатам последнего расчета. Заданное значение сохраняется как пользовательская лямбда.
        /// </summary>
        [
            LocalizedDisplayName("nLambdaDeform"),
            LocalizedDescription("descrLambdaDeformDynamic"),
            LocalizedCategory("nDeform"),
            Order(3),
            RefreshProperties(RefreshProperties.All),
            StringValue("LambdaDeform"), Obfuscation(Exclude = true)
        ]
        public double LambdaDeform
        {
            // The getter returns the cached calculated lambda, not the value the user entered;
            // after a set, the shown value changes only after the next recalculation.
            get => this.m_CachedLambda;
            set
            {
                // Setting any lambda also turns on CustomLambdaDeform, so the value entered is
                // then used as the user's lambda instead of the calculated one.
                Stone.Options = Stone.Options | RoadBedStone.Option.CustomLambdaDeform;
                // The user lambda is stored in SimpleLambda, the same field that
                // CustomLambdaDeform reads in RoadBedStoneWrapper.
                Stone.SimpleLambda = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра LambdaDeform.
        /// </summary>
        /// <returns>
        /// Значение true, если параметр нужно сохранять, иначе false.
        /// </returns>
        public bool ShouldSerializeLambdaDeform() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        #endregion
    }
}
