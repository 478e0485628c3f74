using System.ComponentModel;
using CategoryAttributes;
using DescriptionAttributes;
using DisplayNameAttributes;
using RoadBed.Calculations.Loadings;

namespace RoadBed.FactorViews
{
    /// <summary>
    /// Свойства снижающих коэффициентов.
    /// </summary>
    internal sealed class ReductionFactorsView
    {
        #region Данные.

        /// <summary>
        /// Снижающие коэффициенты.
        /// </summary>
        private readonly SP37_13330_2012ReductionFactors m_Factors;

        #endregion

        #region Конструктор.

        /// <summary>
        /// Конструктор, инициализация данных.
        /// </summary>
        /// <param name="factors">
        /// Снижающие коэффициенты.
        /// </param>
        public ReductionFactorsView(SP37_13330_2012ReductionFactors factors)
        {
            // The view is read-only: Name and Description have only getters, so the grid shows
            // them without letting them be edited.
            this.m_Factors = factors;
        }

        #endregion

        #region Свойства.

        /// <summary>
        /// Снижающие коэффициенты.
        /// </summary>
        [Browsable(false)]
        public SP37_13330_2012ReductionFactors Factors => this.m_Factors;

        /// <summary>
        /// Имя снижающих коэффициентов.
        /// </summary>
        [
            LocalizedDisplayName("nName"),
            LocalizedDescription("descrName"),
            LocalizedCategory("nGeneral")
        ]
        public string Name => this.m_Factors.Name;

        /// <summary>
        /// Произвольный комментарий.
        /// </summary>
        [
            LocalizedDisplayName("nDescription"),
            LocalizedDescription("descrDescription"),
            LocalizedCategory("nGeneral")
        ]
        public string Description => this.m_Factors.Description;

        #endregion
    }
}
