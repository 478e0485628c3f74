/*
 * Defines the calculation document. It exposes a fixed catalog of five calculation groups and
 * creates editors bound to itself. It also carries per-document state: the current calculation
 * index, a revision number, a lock flag and a reinforcement group list. Clone builds a fresh
 * document from the same solution and then copies each piece of state across, so anything a copy
 * should keep must be added there explicitly. The nested catalog supplies the group definitions,
 * plus a display order and a list of always-included entries for the CalculationCollection base.
 */
using System;

using RoadBed.FoundationClasses;
using RoadBed.Properties;
using CalculationModel;
using Editors3;
using FrameWindows;
using LayerSolver;
using ReinforcementLists;
using Views;

namespace CalculationSessions
{
    internal partial class CalculationDocument : Documents.CalculationDocument
    {
        /// <summary>
        /// Returns only the names the catalog reports as enabled, so disabling a group in
        /// Calculations also removes its name from this list.
        /// </summary>
        public override string[] GetCalculationNames()
        {
            return m_calculations.GetEnabledCalculationNames();
        }

        public override CalculationCollection Calculations
        {
            get
            {
                return m_calculations;
            }
        }

        /// <summary>
        /// The flag picks the host. True gives a full DocumentWindow and false gives a
        /// FrameViewPane; in both cases the editor is handed this document.
        /// </summary>
        public override StoredFrameEditor CreateEditor(bool bDocumentWindow)
        {
            if (bDocumentWindow)
            {
                return new DocumentWindow(this);
            }
            else
            {
                return new FrameViewPane(this);
            }
        }

        /// <summary>
        /// Plain stored index with no range check; callers must keep it valid for the entries in
        /// Calculations.
        /// </summary>
        public override int CurrentCalculation
        {
            get { return m_iCurrentCalculation; }
            set { m_iCurrentCalculation = value; }
        }

        public override CalculationManager Manager
        {
            get { return m_manager; }
        }

        public ReinforcementGroupList GetState()
        {
            return m_state;
        }

        public int GetRevision()
        {
            return m_iRevision;
        }

        public void SetRevision(int value)
        {
            m_iRevision = value;
        }

        public bool GetIsLocked()
        {
            return m_bIsLocked;
        }

        public void SetIsLocked(bool value)
        {
            m_bIsLocked = value;
        }

        public override Documents.CalculationDocument Clone()
        {
            // The copy is built from the same solution, so it starts with its own catalog and
            // state objects, which the steps below overwrite rather than share.
            CalculationDocument result = new CalculationDocument(GetSolution());
            // The loop bound comes from the new document, while each enabled flag is read from
            // this one at the same index, so this document must hold at least as many calculations
            // as the copy.
            for (int i = 0; i < result.Calculations.GetCount(); ++i)
            {
                result.Calculations.GetCalculation(i).SetEnabled(Calculations.GetCalculation(i).IsEnabled());
            }
            // The copy keeps its own general calculation object and takes this document's values
            // through Assign, rather than being given the same object.
            PavementUtilities.GetGeneralCalculation(result).Assign( PavementUtilities.GetGeneralCalculation(this) );
            // As above, the copy keeps its own state list and fills it from this one through
            // CopyFrom.
            result.GetState().CopyFrom(GetState());
            result.CurrentCalculation = CurrentCalculation;
            result.SetRevision(GetRevision());
            result.SetIsLocked(GetIsLocked());

            return result;
        }

        public override bool AllowMaximize
        {
            get { return true; }
        }

        private CalculationManager m_manager;
        private CalculationCatalog m_calculations;
        private ReinforcementGroupList m_state;
        private int m_iCurrentCalculation;
        private int m_iRevision;
        private bool m_bIsLocked;

        #region calculations
        private class CalculationCatalog : CalculationCollection
        {
            #region Calculations names
            /// <summary>
            /// Must match the number of slots filled in CreateCalculations. s_Order below lists
            /// twelve names, so the order array and the group array differ in length.
            /// </summary>
            const int Count = 5;

            static readonly string[] s_Order = 
            { 
                "DEFLECTION_CALCULATION", 
                "DISPLACEMENT_CALCULATION", 
                "BEND_CALCULATION", 
                "FROST_CALCULATION", 
                "DRANING_CALCULATION",
                "GEOMETRY_CALCULATION",
                "TRANSVERSE_CALCULATION",
                "PITJOINT_CALCULATION",
                "LONGITUDINAL_CALCULATION",
                "NOISE_CALCULATION", 
                "BEARINGCAPACITY_CALCULATION", 
                "DAY_CALCULATION" 
            };

            /// <summary>
            /// Handed to the base as AlwaysIncludedCalculation; the entries are used as written,
            /// including the negative one.
            /// </summary>
            static readonly int[] s_Order_Mandatory = 
            { 
                0,
                1,
                2,
                -11
            };

            /// <summary>
            /// Builds the groups at indexes 0 to 4. Each gets a resource display name, a flag that
            /// is true for the first four and false for draining, and a distinct single-bit number
            /// (8, 16, 32, 128, 256). Their criteria carry Index values that run from 3 through 10
            /// across the groups without gaps.
            /// </summary>
            protected override CalculationGroup[] CreateCalculations()
            {
                CalculationGroup[] calculations = new CalculationGroup[Count];

                calculations[0] = new CalculationGroup(Resources.sDeflectCalculation, true, 8, new CalculationCriterion[] { new CalculationCriterion() { Index = 3, EnabledKey = "LOADS", ValueKey = "LOADS" } });
                calculations[1] = new CalculationGroup(Resources.sDisplCalculation, true, 16, new CalculationCriterion[] { new CalculationCriterion() { Index = 4, EnabledKey = "DEFLECTION", ValueKey = "DEFLECTION" } });
                calculations[2] = new CalculationGroup(Resources.sBendCalculation, true, 32, new CalculationCriterion[] { new CalculationCriterion() { Index = 5, EnabledKey = "DEFLECTION", ValueKey = "DEFLECTION" } });
                calculations[3] = new CalculationGroup(Resources.sFrostCalculation, true, 128, new CalculationCriterion[] { new CalculationCriterion() { Index = 6, EnabledKey = "BASE_AND_RHODUTVERD_CORES", ValueKey = "RHODUTVERD_CORE" } });
                // Draining is the only group with several criteria. Its last two share EnabledKey
                // SB_THICKNESS and ValueKey MKP and differ only by Index, 9 and 10.
                calculations[4] = new CalculationGroup(Resources.sDraningCalculation, false, 256, 
                    new CalculationCriterion[] 
                    { 
                        new CalculationCriterion() { Index = 7, EnabledKey = "SBH_MOISTURE_DRANING", ValueKey = "UVV" }, 
                        new CalculationCriterion() { Index = 8, EnabledKey = "VEROGIDNEV_DESTRUCTION_CALCULATION", ValueKey = "ROAD_MKP" }, 
                        new CalculationCriterion() { Index = 9, EnabledKey = "SB_THICKNESS", ValueKey = "MKP" }, 
                        new CalculationCriterion() { Index = 10, EnabledKey = "SB_THICKNESS", ValueKey = "MKP" }
                    } );

                return calculations;
            }

            protected override string[] CalculationOrder
            {
                get 
                {
                    return s_Order;
                }
            }

            protected override int[] AlwaysIncludedCalculation
            {
                get
                {
                    return s_Order_Mandatory;
                }
            }
            #endregion
        }
        #endregion
    }

}
