using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using Elvora.FoundationClasses;

namespace RoadBed.Wrappers
{
    /// <summary>
    /// Обертка для редактирования имени и комментария таблицы снижающих коэффициентов.
    /// </summary>
    [Obfuscation(Exclude = true, StripAfterObfuscation = false, ApplyToMembers = true)]
    internal sealed class SP37_13330_2012ReductionFactorsWrapper: INamedObject
    {
        #region Данные.

        /// <summary>
        /// Таблица снижающих коэффициентов.
        /// </summary>
        private readonly SP37_13330_2012ReductionFactors m_Factors;

        /// <summary>
        /// Объект отвечающий за уникальность имени среди объектов заданного типа.
        /// </summary>
        private readonly HashSet<string> m_Validator;

        #endregion

        #region Конструктор.

        /// <summary>
        /// Конструктор, инициализация данных.
        /// </summary>
        public SP37_13330_2012ReductionFactorsWrapper(SP37_13330_2012ReductionFactors factors, HashSet<string> validator)
        {
            // The wrapper keeps a reference to the table and edits it in place, so changes made
            // through the grid reach the caller's object directly.
            this.m_Factors = factors;
            // The set is shared with the code that created the wrapper and holds the names already
            // taken; Name keeps it in step with this table's name.
            this.m_Validator = validator;
        }

        #endregion

        #region Свойства.

        /// <summary>
        /// Объект снижающих коэффициентов.
        /// </summary>
        [Browsable(false)]
        [Obfuscation(Exclude = true)]
        public SP37_13330_2012ReductionFactors Factors => this.m_Factors;

        /// <summary>
        /// Имя объекта (например, материал или конструкция), уникальное среди объектов данного типа.
        /// </summary>
        [
            LocalizedDisplayName("nName"),
            LocalizedDescription("descrName"),
            LocalizedCategory("nGeneral"),
            Obfuscation(Exclude = true)
        ]
        public string Name
        {
            get => this.m_Factors.Name;
            set
            {
                // A rename is ignored silently when the new name equals the current one or is
                // already in the set, so two tables never share a name; a null value throws here.
                if (!value.Equals(this.m_Factors.Name) && !this.m_Validator.Contains(value))
                {
                    // The old name is released before the new one is added, so the set holds
                    // exactly one entry for this table after a rename.
                    this.m_Validator.Remove(this.m_Factors.Name);
                    this.m_Factors.Name = value;
                    this.m_Validator.Add(this.m_Factors.Name);
                }
            }
        }

        /// <summary>
        /// Произвольный комментарий к объекту (например, материалу или конструкции).
        /// </summary>
        [
            LocalizedDisplayName("nDescription"),
            LocalizedDescription("descrDescription"),
            LocalizedCategory("nGeneral"),
            Editor(typeof(System.ComponentModel.Design.MultilineStringEditor), typeof(UITypeEditor)),
            Obfuscation(Exclude = true)
        ]
        public string Description
        {
            get => this.m_Factors.Description;
            // The description has no uniqueness rule and is written straight through, including
            // null or empty text.
            set => this.m_Factors.Description = value;
        }

        #endregion
    }
}
