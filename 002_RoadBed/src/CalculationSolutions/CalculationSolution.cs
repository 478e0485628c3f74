/*
 * Builds a road-bed calculation document. On construction it creates the calculation manager, the
 * standard check list and a parameter list holding one default variant, then registers the general
 * and trench calculations in the manager. The check list drives the names the document reports and
 * also supplies the group name the trench calculation is registered under. Clone rebuilds a
 * document from the same solution through the constructor. It then copies over the check flags,
 * the general calculation's settings, the parameters and the three plain state values.
 */
namespace CalculationSolutions
{
    using CalculationModel;

    internal class CalculationSolution : Documents.CalculationDocument
    {
        /// <summary>
        /// Расчеты
        /// </summary>
        private RoadBed.FoundationClasses.CalculationManager m_Calculations;

        /// <summary>
        /// Of this list, only its groups' enabled flags are carried into a clone.
        /// </summary>
        private StandardCalculationList m_CalculationList;

        private ReinforcementLists.ReinforcementGroupList p_Parameters;

        /// <summary>
        /// Read and written only through GetSelectedCalculation and SetSelectedCalculation, and
        /// kept separate from CurrentCalculation.
        /// </summary>
        private int m_RollingStockIndex;

        /// <summary>
        /// Read and written only through GetDirty and SetDirty.
        /// </summary>
        private bool m_bUserMaterials;

        public CalculationSolution(Solutions3.SolutionBase solution)
            : base(solution)
        {
            this.m_Calculations = new RoadBed.FoundationClasses.CalculationManager();
            this.m_CalculationList = new StandardCalculationList();
            this.p_Parameters = new ReinforcementLists.ReinforcementGroupList();
            // A new document starts with one variant, which the construction editors load first.
            this.p_Parameters.AddGroup().SetName(LayerSolver.PavementUtilities.GenerateUniqueName(this.p_Parameters, RoadBed.Properties.Resources.sDefaultVariantName));
            // PavementUtilities.GetGeneralCalculation looks the general calculation up as
            // "GeneralCalculation"; the drainage check of 004 goes under the name group 2 runs.
            this.m_Calculations.AddCalculation("GeneralCalculation", new RoadBed.Calculations.General.GeneralCalculation(this.m_Calculations));
            // RoadBedMenus.RoadBedMenuExtension runs it from the Edit menu as KeyDrainingInformation.
            RoadBed.Calculations.Drainage.GostP71244_2024TrenchCalculation trench = new RoadBed.Calculations.Drainage.GostP71244_2024TrenchCalculation(this.m_Calculations);
            // One trench instance goes in under two keys, so a lookup by either key reaches the
            // same object and whatever state it holds. GetCalculationName(2) yields the entry for
            // group 2's first criterion, s_CalculationOrder[5].
            this.m_Calculations.AddCalculation(this.m_CalculationList.GetCalculationName(2), trench);
            this.m_Calculations.AddCalculation(RoadBed.Calculations.Constants.Constants.KeyDrainingInformation, trench);
        }

        public override int CurrentCalculation { get; set; }

        public override CalculationCollection Calculations { get { return this.m_CalculationList; } }

        /// <summary>
        /// Возвращает порядок проверок
        /// </summary>
        public override string[] GetCalculationNames()
        {
            // Always-shown names come first, then the criterion names of the enabled groups, then
            // the deferred name. With the defaults this gives eight names, because group 2 starts
            // disabled.
            return this.m_CalculationList.GetEnabledCalculationNames();
        }

        /// <summary>
        /// When single is set, the panel view is returned; otherwise a separate form is built over
        /// the same document.
        /// </summary>
        public override Editors3.StoredFrameEditor CreateEditor(bool single)
        {
            if (single)
            {
                return new RoadBed.Views.StoredFramesPanel(this);
            }

            return new RoadBedTabs.StoredFramesForm(this);
        }

        public override RoadBed.FoundationClasses.CalculationManager Manager
        {
            get
            {
                return this.m_Calculations;
            }
        }
    
        public ReinforcementLists.ReinforcementGroupList GetParameters()
        {
            return this.p_Parameters;
        }

        public int GetSelectedCalculation()
        {
            return this.m_RollingStockIndex;
        }

        public void SetSelectedCalculation(int value)
        {
            this.m_RollingStockIndex = value;
        }

        public bool GetDirty()
        {
            return this.m_bUserMaterials;
        }

        public void SetDirty(bool value)
        {
            this.m_bUserMaterials = value;
        }
 
        public override Documents.CalculationDocument Clone()
        {
            // The constructor already gives the clone fresh calculations, a default variant and
            // default check flags; the steps below overwrite them from this document.
            CalculationSolution clone = new CalculationSolution(this.GetSolution());
            // Flags are copied by position, which lines up because both documents build their
            // lists from the same StandardCalculationList groups.
            for (int i = 0; i < clone.Calculations.GetCount(); i++)
            {
                clone.Calculations.GetCalculation(i).SetEnabled(this.Calculations.GetCalculation(i).IsEnabled());
            }
            // Only the general calculation's settings are carried over. The clone's trench
            // calculation is the new instance its own constructor registered.
            LayerSolver.PavementUtilities.GetGeneralCalculation(clone).Assign(LayerSolver.PavementUtilities.GetGeneralCalculation(this));
            clone.GetParameters().CopyFrom(this.GetParameters());
            clone.CurrentCalculation = this.CurrentCalculation;
            clone.SetSelectedCalculation(this.GetSelectedCalculation());
            clone.SetDirty(this.GetDirty());
            return clone;
        }

        public override bool AllowMaximize
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Fixes the standard name table, the always-shown names and five check groups. Criterion
        /// indices 3 to 10 each appear once across the groups. Names 0, 1, 2 and 11 reach the
        /// output only through s_AlwaysIncludedCalculation.
        /// </summary>
        private class StandardCalculationList : CalculationCollection
        {
            private const int GroupCount = 5;

            /// <summary>
            /// A name's position in this array is what criterion indices and the always-included
            /// list refer to. Reordering or inserting entries changes which names every group
            /// reports.
            /// </summary>
            private static readonly string[] s_CalculationOrder = new string[]
            {
                @"Max possible axial power force",
                @"Initial data",
                @"General roadbed condition",
                @"Deformation calculation",
                @"Stability of earth work under possibles temperature changing",
                @"Frost protection calculation",
                @"Layer by layer calculation",
                @"Draning calculation",
                @"Max permitted density calculation",
                @"Clogging calculation",
                @"Wear calculation",
                @"Summary wear calculation",
            };

            /// <summary>
            /// Non-negative values are listed before the group names and negatives after them, once
            /// negated, so -11 appends s_CalculationOrder[11] at the end.
            /// </summary>
            private static readonly int[] s_AlwaysIncludedCalculation = new int[]
            {
                0,
                1,
                2,
                -11
            };

            /// <summary>
            /// Runs from the base constructor. The third group, with four criteria, is the only one
            /// created disabled. The last two groups fall back to the applied status instead of the
            /// done status.
            /// </summary>
            protected override CalculationGroup[] CreateCalculations()
            {
                return new CalculationGroup[]
                {
                    new CalculationGroup(
                        RoadBed.Properties.Resources.sDeformCalculation,
                        true,
                        8,
                        new CalculationCriterion()
                        {
                            Index = 3,
                            EnabledKey = @"Based on deformation of screpley in largest sleepers gone",
                            ValueKey = @"Screpley in largest sleepers"
                        }),
                    new CalculationGroup(
                        RoadBed.Properties.Resources.sFrostCalculation,
                        true,
                        128,
                        new CalculationCriterion()
                        {
                            Index = 4,
                            EnabledKey = @"Make free of frost features",
                            ValueKey = @"Frost protection"
                        }),
                    new CalculationGroup(
                        RoadBed.Properties.Resources.sDraningCalculation,
                        false,
                        256,
                        new CalculationCriterion()
                            {
                                Index = 5,
                                EnabledKey = @"Thickness of suitable layer in assumed roadbed profile equal or more designed",
                                ValueKey = @"Thickness of suitable layer in assumed roadbed profile"
                            },
                        new CalculationCriterion()
                            {
                                Index = 6,
                                EnabledKey = @"Thickness of permitted layer in assumed roadbed profile equal or more designed",
                                ValueKey = @"Thickness of permitted layer in assumed roadbed profile"
                            },
                        new CalculationCriterion()
                            {
                                Index = 7,
                                EnabledKey = @"Designed thickness of crushed stone layer under both roadbed surfaces is equal",
                                ValueKey = @"Designed thickness of crushed stone layer under both roadbed surfaces"
                            },
                        new CalculationCriterion()
                            {
                                Index = 8,
                                EnabledKey = @"Thickness of liquefied structured sand layer is very",
                                ValueKey = @"Thickness of liquefied structured sand layer"
                            }),
                    new CalculationGroup(
                        RoadBed.Properties.Resources.sWearCalculation,
                        true,
                        32,
                        RoadBed.Properties.Resources.sStatusApplied,
                        new CalculationCriterion()
                        {
                            Index = 9,
                            EnabledKey = @"Operating life of gravel protective layer equal or more designed",
                            ValueKey = @"Operating life of gravel protective layer"
                        }),
                    new CalculationGroup(
                        RoadBed.Properties.Resources.sRuttingCalculation,
                        true,
                        16,
                        RoadBed.Properties.Resources.sStatusApplied,
                        new CalculationCriterion()
                        {
                            Index = 10,
                            EnabledKey = @"Operating condition of permanent roadway equal or more designed",
                            ValueKey = @"Operating condition of permanent roadway"
                        })
                };
            }

            /// <summary>
            /// Returns the shared static array itself, not a copy; the base class only reads it.
            /// </summary>
            protected override string[] CalculationOrder
            {
                get
                {
                    return s_CalculationOrder;
                }
            }

            protected override int[] AlwaysIncludedCalculation
            {
                get
                {
                    return s_AlwaysIncludedCalculation;
                }
            }

            public StandardCalculationList()
            {
            }
        }
    }
}
