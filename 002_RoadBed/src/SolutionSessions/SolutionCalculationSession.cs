/*
 * Holds one calculation document for the solution: seven calculation groups, the reinforcement
 * state, the selected calculation index, the view position and the maximized flag.
 * ExchangeSolutionFactory.CreateDocument builds it from GetSolution(), and CalculationSerializer
 * loads or saves it. Clone builds a fresh session and copies flags and data into it to produce an
 * equivalent document. The nested SolutionCalculationList defines the groups, plus the order and
 * always-included entries that its CalculationCollection base uses. CreateEditor chooses between a
 * WorkspaceFrame and a StoredFrameTabForm.
 */
using System;
using Documents;
using CalculationModel;
using ReinforcementLists;
using Editors3;
using Views3;
using RoadBed.Ui.Tabs;
using LayerSolver;
using Localization;

namespace SolutionSessions
{
    partial class SolutionCalculationSession : Documents.CalculationDocument
    {
        /// Менеджер расчетов.
        private	RoadBed.FoundationClasses.CalculationManager m_components;

		/// Расчеты.
		private SolutionCalculationList m_calculations;

        /// Состояние документа
        private ReinforcementGroupList state_;

        /// Номер текущего расчета
        private int current_calculation;

        /// Позиция отображения
        private int viewPosition_;

        /// Признак развернутого окна
        private bool maximized_;

        /// Текущий расчет.
        public override int CurrentCalculation
        {
            get { return current_calculation; }
            // Stored without any check against the number of calculations.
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
            // Names come from the collection's enabled entries at call time, so calling SetEnabled
            // on a calculation changes the result.
            return (m_calculations.GetEnabledCalculationNames());
        }

        /// Создать редактор документа
        public override StoredFrameEditor CreateEditor(bool asForm)
        {
            // True gives a WorkspaceFrame and false a StoredFrameTabForm; both wrap this document.
            if (asForm)
                return new WorkspaceFrame(this);
            return new StoredFrameTabForm(this);
        }

        /// Запросить визуальное отображение объекта
        public override RoadBed.FoundationClasses.CalculationManager Manager
        {
            get { return m_components; }
        }

        /// Запросить состояние документа
        public ReinforcementGroupList GetState()
        {
            // Returns the live object, not a copy, so changes made through it alter this
            // document's state.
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
            // A plain field write with no bounds check; Clone carries the value over to copies.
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
            // Starts from a new session on the same solution; the steps below overwrite each piece
            // of its data with this document's values.
            SolutionCalculationSession model =
				new SolutionCalculationSession(this.GetSolution());
			// Copies enabled flags index by index: the loop iterates over the copy's count and
			// reads this document at the same index, so it depends on this document having at
			// least as many calculations.
			for (int i = 0; i < model.Calculations.GetCount(); ++i)
				model.Calculations.GetCalculation(i).SetEnabled(this.Calculations.GetCalculation(i).IsEnabled());
			// Transfers the general calculation with Assign into the object the copy already has.
			PavementUtilities.GetGeneralCalculation(model).Assign(PavementUtilities.GetGeneralCalculation(this));
            // Fills the copy's own state list via CopyFrom instead of sharing the reference.
            model.GetState().CopyFrom(this.GetState());
            // The current calculation and the layout are plain values, so simple assignment is
            // enough.
            model.CurrentCalculation = CurrentCalculation;
            model.SetViewPosition(GetViewPosition());
            model.SetMaximized(GetMaximized());
			return model;
        }

        public override bool AllowMaximize
        {
            get
            {
                // Always true, so the editor host may maximize this document.
                return true;
            }
        }

        /// Набор расчетов решения
        private class SolutionCalculationList : CalculationCollection
        {
            /// Количество групп расчетов
            private const int GroupCount = 7;

            /// Порядок расчетов
            private static readonly string[] calculationOrder = new string[]
            {
                ResourceLookup.GetString(31308), ResourceLookup.GetString(31350), ResourceLookup.GetString(31392),
                ResourceLookup.GetString(31444), ResourceLookup.GetString(31486), ResourceLookup.GetString(31524),
                ResourceLookup.GetString(31560), ResourceLookup.GetString(31608), ResourceLookup.GetString(31648),
                ResourceLookup.GetString(31686), ResourceLookup.GetString(31734), ResourceLookup.GetString(31778),
                ResourceLookup.GetString(31818), ResourceLookup.GetString(31870)
            };

            /// Расчеты, включаемые всегда
            private static readonly int[] alwaysIncluded = new int[] { 0, 1, 2, -13 };

            /// <summary>
            /// Builds seven groups. Unlike DefaultCalculationList, it includes groups titled
            /// sDeflectCalculation and sBendStoneCalculation and places the bend group third, so
            /// criterion indices run 3 through 12. Each group's third argument is a distinct power
            /// of two; in array order they are 8, 16, 32, 512, 64, 128, 256.
            /// </summary>
            protected override CalculationGroup[] CreateCalculations()
            {
                // The array is sized by GroupCount, which is 7, so adding a group without raising
                // the constant makes its assignment throw IndexOutOfRangeException.
                CalculationGroup[] groups = new CalculationGroup[GroupCount];
                groups[0] = new CalculationGroup(RoadBed.Properties.Resources.sDeflectCalculation, true, 8,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 3, EnabledKey = ResourceLookup.GetString(30336), ValueKey = ResourceLookup.GetString(30388) }
                    });
                groups[1] = new CalculationGroup(RoadBed.Properties.Resources.sDisplCalculation, true, 16,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 4, EnabledKey = ResourceLookup.GetString(30432), ValueKey = ResourceLookup.GetString(30480) }
                    });
                groups[2] = new CalculationGroup(RoadBed.Properties.Resources.sBendCalculation, true, 32,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 5, EnabledKey = ResourceLookup.GetString(30520), ValueKey = ResourceLookup.GetString(30566) }
                    });
                groups[3] = new CalculationGroup(RoadBed.Properties.Resources.sBendStoneCalculation, true, 512,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 6, EnabledKey = ResourceLookup.GetString(30604), ValueKey = ResourceLookup.GetString(30662) }
                    });
                groups[4] = new CalculationGroup(RoadBed.Properties.Resources.sStaticCalculation, true, 64,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 7, EnabledKey = ResourceLookup.GetString(30712), ValueKey = ResourceLookup.GetString(30762) }
                    });
                groups[5] = new CalculationGroup(RoadBed.Properties.Resources.sFrostCalculation, true, 128,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 8, EnabledKey = ResourceLookup.GetString(30804), ValueKey = ResourceLookup.GetString(30852) }
                    });
                // The only group built with false as its second argument; it owns four criteria,
                // Index 9 to 12, which are the highest indices used.
                groups[6] = new CalculationGroup(RoadBed.Properties.Resources.sDraningCalculation, false, 256,
                    new CalculationCriterion[]
                    {
                        new CalculationCriterion() { Index = 9, EnabledKey = ResourceLookup.GetString(30892), ValueKey = ResourceLookup.GetString(30950) },
                        new CalculationCriterion() { Index = 10, EnabledKey = ResourceLookup.GetString(31000), ValueKey = ResourceLookup.GetString(31054) },
                        new CalculationCriterion() { Index = 11, EnabledKey = ResourceLookup.GetString(31100), ValueKey = ResourceLookup.GetString(31150) },
                        new CalculationCriterion() { Index = 12, EnabledKey = ResourceLookup.GetString(31192), ValueKey = ResourceLookup.GetString(31254) }
                    });
                return groups;
            }

            protected override string[] CalculationOrder
            {
                // A static array of fourteen names, built once, so every list returns the same
                // instance.
                get { return calculationOrder; }
            }

            protected override int[] AlwaysIncludedCalculation
            {
                // A shared static array holding 0, 1 and 2, which are not used as criterion
                // indices in CreateCalculations, plus -13.
                get { return alwaysIncluded; }
            }
        }
    }
}
