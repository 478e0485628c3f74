/*
 * Holds one calculation document of the road-bed model: a fixed set of calculation groups, the
 * reinforcement state, the selected calculation index and the window layout (view position and
 * maximized flag). The nested DefaultCalculationList builds five groups, each with one or more
 * criteria. It also gives its CalculationCollection base the display order and the always-included
 * entries. Clone builds a new session on the same solution and then copies into it the enabled
 * flags, the general calculation, the state, the current index and the layout. CreateEditor wraps
 * the same document in either a form or a tab page.
 */
using System;
using Documents;
using CalculationModel;
using ReinforcementLists;
using Editors3;
using FrameViews;
using FrameTabs;
using LayerSolver;
using Localization;

namespace CalculationSessions2
{
    partial class CalculationSession : Documents.CalculationDocument
    {
        /// Менеджер расчетов.
        private	RoadBed.FoundationClasses.CalculationManager m_components;

		/// Расчеты.
		private DefaultCalculationList m_calculations;

        /// Состояние документа
        private ReinforcementGroupList state_;

        /// Номер текущего расчета
        private int current_calculation;

        /// Позиция отображения
        private int viewPosition_;

        /// Признак развернутого окна
        private bool maximized_;

        /// Текущий расчет
        public override int CurrentCalculation
        {
            get { return current_calculation; }
            // The value is stored as given; nothing here keeps it within the number of
            // calculations.
            set { current_calculation = value; }
        }

        /// Расчеты.
        public override CalculationCollection Calculations
        {
            get { return m_calculations; }
        }
        
        /// Запросить имена включенных расчетов
        public override string[] GetCalculationNames()
        {
            // Delegates to the collection, so the result reflects the enabled flags at call time,
            // including those that Clone copies.
            return (m_calculations.GetEnabledCalculationNames());
        }

        /// Создать редактор документа
        public override StoredFrameEditor CreateEditor(bool asForm)
        {
            // True yields a standalone FrameDocumentForm and false a FrameTabsPage; both receive
            // this document.
            if (asForm)
                return new FrameDocumentForm(this);
            return new FrameTabsPage(this);
        }
        
        /// Запросить визуальное отображение объекта
        public override RoadBed.FoundationClasses.CalculationManager Manager
        {
            get { return m_components; }
        }

        /// Запросить состояние документа
        public ReinforcementGroupList GetState()
        {
            // Returns the live list, not a copy, so changes made through it alter this document's
            // state.
            return state_;
        }

        // позиция отображения
        public int GetViewPosition()
        {
            return viewPosition_;
        }

        // устанавливаем позицию отображения
        public void SetViewPosition(int position)
        {
            viewPosition_ = position;
        }

        // признак развернутого окна
        public bool GetMaximized()
        {
            return maximized_;
        }

        // устанавливаем признак развернутого окна
        public void SetMaximized(bool maximized)
        {
            maximized_ = maximized;
        }

        /// Копируем документ.
        /// Копия модели.
        public override Documents.CalculationDocument Clone()
        {
            // Starts from a fresh session on the same solution, then overwrites each piece of its
            // data with this document's values.
            CalculationSession model =
				new CalculationSession(this.GetSolution());
			// Enabled flags are copied position by position: the loop runs over the copy's count
			// and reads this document's entry at the same index, so it depends on this document
			// having at least as many calculations as the copy.
			for (int i = 0; i < model.Calculations.GetCount(); ++i)
				model.Calculations.GetCalculation(i).SetEnabled(this.Calculations.GetCalculation(i).IsEnabled());
			// General calculation data is transferred with Assign into the object the copy already
			// has; PavementUtilities fetches that object for each document.
			PavementUtilities.GetGeneralCalculation(model).Assign(PavementUtilities.GetGeneralCalculation(this));
            // The copy's own state list is filled from this one via CopyFrom, and the reference
            // itself is not shared.
            model.GetState().CopyFrom(this.GetState());
            // Selection and layout are plain values, so simple assignment gives the copy the same
            // current calculation, view position and maximized flag.
            model.CurrentCalculation = CurrentCalculation;
            model.SetViewPosition(GetViewPosition());
            model.SetMaximized(GetMaximized());
			return model;
        }

        public override bool AllowMaximize
        {
            get
            {
                // Always true, so hosts may maximize this document's editor.
                return true;
            }
        }

        /// Набор расчетов по умолчанию
        private class DefaultCalculationList : CalculationCollection
        {
            /// Количество групп расчетов
            private const int GroupCount = 5;

            /// Порядок расчетов
            private static readonly string[] calculationOrder = new string[]
            {
                ResourceLookup.GetString(28166), ResourceLookup.GetString(28208), ResourceLookup.GetString(28250),
                ResourceLookup.GetString(28302), ResourceLookup.GetString(28338), ResourceLookup.GetString(28376),
                ResourceLookup.GetString(28416), ResourceLookup.GetString(28454), ResourceLookup.GetString(28502),
                ResourceLookup.GetString(28546), ResourceLookup.GetString(28586), ResourceLookup.GetString(28638)
            };

            /// Расчеты, включаемые всегда
            private static readonly int[] alwaysIncluded = new int[] { 0, 1, 2, -11 };

            /// <summary>
            /// Builds the five groups in a fixed order. Each CalculationGroup gets a title
            /// resource, a flag, a distinct power-of-two number and its criteria. The flag is true
            /// for the first four groups and false for the last. Criterion Index values run 3
            /// through 10: one per group, except the last group, which holds four (7 to 10).
            /// Indices 0, 1 and 2, which are not assigned here, are the entries listed in
            /// alwaysIncluded.
            /// </summary>
            protected override CalculationGroup[] CreateCalculations()
            {
                // The array size comes from GroupCount, so adding a group without raising the
                // constant makes its assignment throw IndexOutOfRangeException.
                CalculationGroup[] groups = new CalculationGroup[GroupCount];
                groups[0] = new CalculationGroup(RoadBed.Properties.Resources.sBendCalculation, true, 32,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 3, EnabledKey = ResourceLookup.GetString(27398), ValueKey = ResourceLookup.GetString(27444) }
                    });
                groups[1] = new CalculationGroup(RoadBed.Properties.Resources.sDisplCalculation, true, 16,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 4, EnabledKey = ResourceLookup.GetString(27482), ValueKey = ResourceLookup.GetString(27530) }
                    });
                groups[2] = new CalculationGroup(RoadBed.Properties.Resources.sStaticCalculation, true, 64,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 5, EnabledKey = ResourceLookup.GetString(27570), ValueKey = ResourceLookup.GetString(27620) }
                    });
                groups[3] = new CalculationGroup(RoadBed.Properties.Resources.sFrostCalculation, true, 128,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 6, EnabledKey = ResourceLookup.GetString(27662), ValueKey = ResourceLookup.GetString(27710) }
                    });
                // The only group built with false as its second argument, and the only one with
                // more than one criterion.
                groups[4] = new CalculationGroup(RoadBed.Properties.Resources.sDraningCalculation, false, 256,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 7, EnabledKey = ResourceLookup.GetString(27750), ValueKey = ResourceLookup.GetString(27808) },
                        new CalculationCriterion() { Index = 8, EnabledKey = ResourceLookup.GetString(27858), ValueKey = ResourceLookup.GetString(27912) },
                        new CalculationCriterion() { Index = 9, EnabledKey = ResourceLookup.GetString(27958), ValueKey = ResourceLookup.GetString(28008) },
                        new CalculationCriterion() { Index = 10, EnabledKey = ResourceLookup.GetString(28050), ValueKey = ResourceLookup.GetString(28112) }
                    });
                return groups;
            }

            protected override string[] CalculationOrder
            {
                // A static array of twelve names, built once, so every list returns the same
                // instance.
                get { return calculationOrder; }
            }

            protected override int[] AlwaysIncludedCalculation
            {
                // A shared static array holding 0, 1 and 2, which are not used as criterion
                // indices in CreateCalculations, plus -11.
                get { return alwaysIncluded; }
            }
        }
    }

}
