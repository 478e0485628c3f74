/*
 * Presents a RoadBedStone in a property grid tied to a calculation document and tracks which
 * parameters the user has set by hand. Each setter writes the value to the stone, then adds its
 * own method name to the material's UserChanges. Each ShouldSerializeX method, which a property
 * grid looks up to decide whether a value counts as changed from its default, passes its own name
 * to the base IsChanged. The editable properties carry RefreshProperties.All, so the grid re-reads
 * everything after an edit; this keeps DisplayFortifiedByOrganic, which combines the constructor
 * flag with Fortified, current. UpdateCachedValues is overridden to do nothing, so no calculation
 * results are cached here.
 */
using System.ComponentModel;
using System.Reflection;
using Attributes;
using Attributes2;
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
    /// Обертка для редактирования параметров каменного материала с учетом изменений, внесенных пользователем.
    /// </summary>
    [
        Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = true)
    ]
    internal sealed class RoadBedStoneDynamicWrapper: MaterialDynamicWrapper
    {
        #region Данные.

        /// <summary>
        /// Режим отображения для флага "Укрепленный органическим вяжущим".
        /// </summary>
        private readonly bool m_DisplayFortifiedByOrganic;

        #endregion

        #region Конструктор.

        /// <summary>
        /// Конструктор, инициализация данных.
        /// </summary>
        public RoadBedStoneDynamicWrapper(CalculationDocument solution, RoadBedStone stone, bool displayFortifiedByOrganic):
            base(solution, stone)
        {
            // This flag is fixed for the wrapper's lifetime. It only allows the organic-binder
            // flag to appear; DisplayFortifiedByOrganic also needs Fortified to be true.
            this.m_DisplayFortifiedByOrganic = displayFortifiedByOrganic;
        }

        #endregion

        #region Функции.

        /// <summary>
        /// Обновление внутренних значений.
        /// </summary>
        protected internal override void UpdateCachedValues(CalculationResult result, MaterialParametersLayer layer)
        { }

        #endregion

        #region Свойства.

        /// <summary>
        /// Каменный материал.
        /// </summary>
        [Browsable(false)]
        public RoadBedStone Stone => this.Material as RoadBedStone;

        /// <summary>
        /// Плотность.
        /// </summary>
        [
            LocalizedDisplayName("nGamma"),
            LocalizedDescription("descrGammaDynamic"),
            LocalizedCategory("nGeneral"),
            Order(5),
            RefreshProperties(RefreshProperties.All)
        ]
        [StringValue("Gamma"), Obfuscation(Exclude = true)]
        public double Gamma
        {
            // Stone casts the base Material with as, so it yields null rather than throwing when
            // Material is not a RoadBedStone.
            get => Stone.Gamma;
            set
            {
                // The value is written before the change is recorded.
                Stone.Gamma = value;
                // The recorded name is that of the setter method, set_Gamma, not the property
                // name.
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра Gamma.
        /// </summary>
        public bool ShouldSerializeGamma() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Укрепленный.
        /// </summary>
        [
            LocalizedDisplayName("nFortified"),
            LocalizedDescription("descrFortified"),
            LocalizedCategory("nGeneral"),
            Order(3),
            TypeConverter(typeof(BooleanYesNoConverter)),
            RefreshProperties(RefreshProperties.All),
            StringValue("Fortified"), Obfuscation(Exclude = true)
        ]
        public bool Fortified
        {
            // Bit test on Options: the result is true only when the Fortified bit is set.
            get => (Stone.Options & RoadBedStone.Option.Fortified) == RoadBedStone.Option.Fortified;
            set
            {
                // Sets or clears just the Fortified bit. Clearing it makes
                // DisplayFortifiedByOrganic false, and RefreshProperties.All makes the grid
                // re-read that state after the edit.
                Stone.Options = value ? Stone.Options | RoadBedStone.Option.Fortified : Stone.Options & ~RoadBedStone.Option.Fortified;
                // Recorded under the setter name set_Fortified.
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Признак доступности флага "Укрепленный органическим вяжущим".
        /// </summary>
        [Browsable(false), Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false)]
        public bool DisplayFortifiedByOrganic => this.m_DisplayFortifiedByOrganic && this.Fortified;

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
            ResourceFilter(nameof(DisplayFortifiedByOrganic), "sBooleanTrue"),
            StringValue("FortifyByOrganicBinder"), Obfuscation(Exclude = true)
        ]
        public bool FortifiedByOrganic
        {
            // Through ResourceFilter, this property is tied to DisplayFortifiedByOrganic. The
            // stored value is not reset when Fortified is cleared, because the Fortified setter
            // never touches FortifyByOrganicBinder.
            get => Stone.FortifyByOrganicBinder;
            set
            {
                Stone.FortifyByOrganicBinder = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка признака Fortified.
        /// </summary>
        public bool ShouldSerializeFortified() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);


        /// <summary>
        /// Модуль изгиба.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrEbendDynamic"),
            LocalizedCategory("nBend"),
            Order(1),
            RefreshProperties(RefreshProperties.All),
            StringValue("EBend"), Obfuscation(Exclude = true)
        ]
        public double Ebend
        {
            // Ebend, R0, Edeflect, Edispl and Estatic follow one pattern: read from the stone,
            // write to the stone, then record the setter's name.
            get => Stone.Ebend;
            set
            {
                Stone.Ebend = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра R0.
        /// </summary>
        public bool ShouldSerializeR0() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Предел прочности при изгибе.
        /// </summary>
        [
            LocalizedDisplayName("nR0"),
            LocalizedDescription("descrR0Dynamic"),
            LocalizedCategory("nBend"),
            Order(3),
            RefreshProperties(RefreshProperties.All),
            StringValue("R0"), Obfuscation(Exclude = true)
        ]
        public double R0
        {
            // Order 3 places R0 after the modulus, which is Order 1, in the bend category.
            get => Stone.R0;
            set
            {
                Stone.R0 = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра EBend.
        /// </summary>
        public bool ShouldSerializeEbend() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Модуль упругости при изгибе.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrEdeflectDynamic"),
            LocalizedCategory("nDeflect"),
            Order(1),
            RefreshProperties(RefreshProperties.All),
            StringValue("EDeflect"), Obfuscation(Exclude = true)
        ]
        public double Edeflect
        {
            // Reads the stone's current value directly. The category, not the shared nE display
            // name, separates this modulus from the others.
            get => Stone.Edeflect;
            set
            {
                Stone.Edeflect = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра EDeflect.
        /// </summary>
        public bool ShouldSerializeEdeflect() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Модуль упругости при растяжении.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrEdisplDynamic"),
            LocalizedCategory("nDispl"),
            Order(1),
            RefreshProperties(RefreshProperties.All),
            StringValue("EDispl"), Obfuscation(Exclude = true)
        ]
        public double Edispl
        {
            get => Stone.Edispl;
            set
            {
                // As with the other moduli, there is no range check here. Whatever value the grid
                // parses is stored on the stone.
                Stone.Edispl = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра EDispl.
        /// </summary>
        public bool ShouldSerializeEdispl() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        /// <summary>
        /// Модуль упругости при сжатии.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrEstaticDynamic"),
            LocalizedCategory("nStatic"),
            Order(1),
            RefreshProperties(RefreshProperties.All),
            StringValue("EStatic"), Obfuscation(Exclude = true)
        ]
        public double Estatic
        {
            // The getter always reads live from the stone. Because UpdateCachedValues stores
            // nothing, no calculated value ever replaces what is shown.
            get => Stone.Estatic;
            set
            {
                Stone.Estatic = value;
                Material.UserChanges.Add(MethodInfo.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Установка параметра EStatic.
        /// </summary>
        public bool ShouldSerializeEstatic() => this.IsChanged(MethodInfo.GetCurrentMethod().Name);

        #endregion
    }
}
