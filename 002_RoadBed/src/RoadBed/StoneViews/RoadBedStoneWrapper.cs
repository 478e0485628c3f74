/*
 * Exposes a RoadBedStone's parameters to a property grid. Each browsable property reads from and
 * writes to the stone held in m_Stone, and the localized display-name, description, category and
 * order attributes decide how it is shown. Flag properties map single bits of the stone's Options
 * to booleans, so toggling one leaves every other bit as it was. Of the setters here, only
 * FortifiedByOrganic also records the edit in the stone's UserChanges. The LambdaDeform array is
 * shown for reading only, while UseCustomLambdaDeform and CustomLambdaDeform let the user switch
 * on and supply a single value of their own.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using Attributes2;
using CategoryAttributes;
using Converters;
using DescriptionAttributes;
using DisplayNameAttributes;
using Editors.Difference;
using OrderAttributes;
using RoadBed.Calculations.Materials;
using RoadBed.Wrappers;
using StoneTypeConverters;

namespace RoadBed.StoneViews
{
    /// <summary>
    /// Обертка для редактирования параметров каменного материала.
    /// </summary>
    internal sealed class RoadBedStoneWrapper: MaterialWrapper
    {
        #region Данные.

        /// <summary>
        /// Каменный материал.
        /// </summary>
        private readonly RoadBedStone m_Stone;

        #endregion

        #region Конструктор.

        /// <summary>
        /// Конструктор, инициализация данных.
        /// </summary>
        public RoadBedStoneWrapper(RoadBedStone stone, HashSet<string> validator) : base(stone, validator)
        {
            // The stone goes to the base together with the name validator. It is also kept here
            // under its own type, so the properties below reach RoadBedStone members without a
            // cast.
            this.m_Stone = stone;
        }

        #endregion

        #region Свойства.

        /// <summary>
        /// Материал.
        /// </summary>
        [Browsable(false)]
        public RoadBedStone Stone => this.m_Stone;

        /// <summary>
        /// Плотность.
        /// </summary>
        [
            LocalizedDisplayName("nGamma"),
            LocalizedDescription("descrGamma"),
            LocalizedCategory("nGeneral"),
            Order(5)
        ]
        public double Gamma
        {
            // Pass-through property: the grid shows what the stone holds and writes edits back,
            // with no range check in this class.
            get => this.m_Stone.Gamma;
            set => this.m_Stone.Gamma = value;
        }

        /// <summary>
        /// Укрепленный.
        /// </summary>
        [
            LocalizedDisplayName("nFortified"),
            LocalizedDescription("descrFortified"),
            LocalizedCategory("nGeneral"),
            Order(3),
            TypeConverter(typeof(BooleanYesNoConverter))
        ]
        public bool Fortified
        {
            // Masks Options with the Fortified bit. The result is true only when that bit is set,
            // whatever other flags are present.
            get => (this.m_Stone.Options & RoadBedStone.Option.Fortified) == RoadBedStone.Option.Fortified;
            // Setting true ORs the bit in, and setting false ANDs with its complement. For
            // example, Options = Fortified | CustomLambdaDeform set to false leaves
            // CustomLambdaDeform set. No UserChanges entry is added here.
            set => this.m_Stone.Options = value ? this.m_Stone.Options | RoadBedStone.Option.Fortified : this.m_Stone.Options & ~RoadBedStone.Option.Fortified;
        }

        /// <summary>
        /// Укрепленный органическим вяжущим.
        /// </summary>
        [
            LocalizedDisplayName("nFortifiedByOrgaincBinder"),
            LocalizedDescription("descrFortifiedByOrgaincBinder"),
            LocalizedCategory("nGeneral"),
            Order(3),
            TypeConverter(typeof(BooleanYesNoConverter))
        ]
        public bool FortifiedByOrganic
        {
            // Reads through the Stone property, which returns the same object as m_Stone.
            get => this.Stone.FortifyByOrganicBinder;
            set
            {
                this.Stone.FortifyByOrganicBinder = value;
                // The value is changed first and then the edit is recorded. The name recorded is
                // the setter's own method name, which for a property setter is
                // set_FortifiedByOrganic.
                this.Stone.UserChanges.Add(MethodBase.GetCurrentMethod().Name);
            }
        }

        /// <summary>
        /// Тип материала.
        /// </summary>
        [
            LocalizedDisplayName("nStoneType"),
            LocalizedDescription("descrStoneType"),
            LocalizedCategory("nGeneral"),
            Order(4),
            TypeConverter(typeof(StoneTypeConverter))
        ]
        public StoneType StoneType
        {
            // StoneTypeConverter controls how the value is shown and parsed in the grid. The
            // getter and setter only pass it through.
            get => this.m_Stone.StoneType;
            set => this.m_Stone.StoneType = value;
        }

        /// <summary>
        /// Статический начальный модуль изгиба.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrGeneralEbend"),
            LocalizedCategory("nBend"),
            Order(1)
        ]
        public double Ebend
        {
            // Ebend, Edeflect, Edispl, Estatic and Edeform all use the display-name key nE. They
            // are told apart by category, and each is Order 1 within its group.
            get => this.m_Stone.Ebend;
            set => this.m_Stone.Ebend = value;
        }

        /// <summary>
        /// Расчетное сопротивление изгибу.
        /// </summary>
        [
            LocalizedDisplayName("nR0"),
            LocalizedDescription("descrR0"),
            LocalizedCategory("nBend"),
            Order(4)
        ]
        public double R0
        {
            // Order 4 places R0 after Ebend within the bend category.
            get => this.m_Stone.R0;
            set => this.m_Stone.R0 = value;
        }

        /// <summary>
        /// Статический начальный модуль упругости.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrGeneralEdeflect"),
            LocalizedCategory("nDeflect"),
            Order(1)
        ]
        public double Edeflect
        {
            get => this.m_Stone.Edeflect;
            set => this.m_Stone.Edeflect = value;
        }

        /// <summary>
        /// Статический начальный модуль упругости при сжатии.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrGeneralEdispl"),
            LocalizedCategory("nDispl"),
            Order(1)
        ]
        public double Edispl
        {
            get => this.m_Stone.Edispl;
            set => this.m_Stone.Edispl = value;
        }

        /// <summary>
        /// Статический начальный модуль упругости при сжатии.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrGeneralEstatic"),
            LocalizedCategory("nStatic"),
            Order(1)
        ]
        public double Estatic
        {
            get => this.m_Stone.Estatic;
            set => this.m_Stone.Estatic = value;
        }

        /// <summary>
        /// Модуль деформации.
        /// </summary>
        [
            LocalizedDisplayName("nE"),
            LocalizedDescription("descrEDeform"),
            LocalizedCategory("nDeform"),
            Order(1)
        ]
        public double Edeform
        {
            get => this.m_Stone.Edeform;
            set => this.m_Stone.Edeform = value;
        }

        /// <summary>
        /// Значения лямбды, характеризующей условия изменения модуля деформации слоя покрытия.
        /// </summary>
        [
            LocalizedDisplayName("nLambdaDeform"),
            LocalizedDescription("descrLambdaDeform"),
            LocalizedCategory("nDeform"),
            Order(3),
            TypeConverter(typeof(bx.DoubleArrayConverter)),
            ReadOnly(true),
            Editor(typeof(NoEditorTypeEditor), typeof(UITypeEditor))
        ]
        public double[] LambdaDeform
        {
            // The property is marked read-only and uses NoEditorTypeEditor, and the array
            // converter formats the values for display.
            get => this.m_Stone.LambdaDeform;
            // The empty setter discards any assignment, so the grid cannot replace the array
            // through this property.
            set { }
        }


        #region Wrappers

        /// <summary>
        /// Признак использования заданной пользователем лямбды при расчете модуля деформации покрытия.
        /// </summary>
        [
            LocalizedDisplayName("nUseCustomLambdadeform"),
            LocalizedDescription("descrUseCustomLambdadeform"),
            LocalizedCategory("nDeform"),
            Order(2),
            TypeConverter(typeof(BooleanYesNoConverter)),
            Obfuscation(ApplyToMembers = false, Exclude = true, StripAfterObfuscation = false),
        ]
        public bool UseCustomLambdaDeform
        {
            // Same bit test as Fortified, applied to the CustomLambdaDeform flag.
            // CustomLambdaDeform names this property in its ResourceFilter.
            get => (this.m_Stone.Options & RoadBedStone.Option.CustomLambdaDeform) == RoadBedStone.Option.CustomLambdaDeform;
            // Toggles only the CustomLambdaDeform bit and leaves Fortified and any other flags as
            // they were.
            set => this.m_Stone.Options = value ? 
                this.m_Stone.Options | RoadBedStone.Option.CustomLambdaDeform :
                this.m_Stone.Options & ~RoadBedStone.Option.CustomLambdaDeform;
        }

        /// <summary>
        /// Лямбду, характеризующую условия изменения модуля деформации слоя покрытия.
        /// </summary>
        [
            LocalizedDisplayName("nCustomLambdadeform"),
            LocalizedDescription("descrCustomLambdadeform"),
            LocalizedCategory("nDeform"),
            Order(3),
            ResourceFilter(nameof(UseCustomLambdaDeform), "sBooleanTrue")
        ]
        public double CustomLambdaDeform
        {
            // Maps to the stone's SimpleLambda. The value is kept while UseCustomLambdaDeform is
            // false, because clearing that flag does not touch SimpleLambda.
            get => this.m_Stone.SimpleLambda;
            set => this.m_Stone.SimpleLambda = value;
        }

        #endregion

        #endregion
    }
}
