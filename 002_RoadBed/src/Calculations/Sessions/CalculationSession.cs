/*
 * Holds one calculation document: a manager, a fixed set of calculation groups, reinforcement
 * settings, the selected calculation index, a revision number and a locked flag. The nested set
 * defines six groups. Each group names a calculation and lists criteria by index. The set also
 * supplies a display order and the indexes that are always included. The document exposes the set
 * through Calculations and reports only the enabled names. CreateEditor picks one of two editors
 * by the multiCalculations flag. Clone builds a new session from this session's solution and
 * copies into it the enable flags, the general calculation, the settings and the scalar state, in
 * that order.
 */
using System;

using RoadBed.FoundationClasses;

using Documents;
using CalculationModel;
using ReinforcementLists;
using Editors3;
using Reporting;
using Workbench;
using LayerSolver;

namespace Calculations.Sessions
{
    internal partial class CalculationSession : CalculationDocument
    {
        private CalculationManager _manager;
        /// <summary>
        /// Typed as the nested set so the session can call GetEnabledCalculationNames on it, while
        /// the Calculations property hands it out only as the base collection.
        /// </summary>
        private StandardCalculationSet _calculations;
        private ReinforcementGroupList _settings;
        /// <summary>
        /// Index into the calculation list; it starts at 0, and the setter stores any value without
        /// a range check, so callers must keep it valid.
        /// </summary>
        private int _currentCalculation = 0;
        private int _revision;
        private bool _locked;

        public override string[] GetCalculationNames()
        {
            // Delegates to the set, so the result follows each calculation's enabled flag and
            // leaves disabled ones out.
            return _calculations.GetEnabledCalculationNames();
        }

        public override int CurrentCalculation
        {
            get { return _currentCalculation; }
            set { _currentCalculation = value; }
        }

        public override CalculationCollection Calculations
        {
            get { return _calculations; }
        }

        public override StoredFrameEditor CreateEditor(bool multiCalculations)
        {
            // True selects the report panel and false the workbench form; both receive this
            // session itself, not a clone.
            if (multiCalculations)
            {
                return new ReportPanel(this);
            }
            
            return new WorkbenchForm(this);
        }

        public override CalculationManager Manager
        {
            get { return _manager; }
        }

        public ReinforcementGroupList GetSettings()
        {
            return _settings;
        }

        public int GetRevision()
        {
            return _revision;
        }

        public void SetRevision(int value)
        {
            _revision = value;
        }

        public bool GetLocked()
        {
            return _locked;
        }

        public void SetLocked(bool value)
        {
            _locked = value;
        }

        public override CalculationDocument Clone()
        {
            // The clone is built from this session's GetSolution() result and so gets the same
            // nested set type and layout.
            CalculationSession mng = new CalculationSession(GetSolution());
            // Enable flags are copied position by position. The loop bound is the clone's count,
            // and both sides are StandardCalculationSet, so index i names the same calculation in
            // each.
            for (int i = 0; i < mng.Calculations.GetCount(); i++)
               mng.Calculations.GetCalculation(i).SetEnabled(Calculations.GetCalculation(i).IsEnabled());

            // PavementUtilities finds the general calculation of each document, and Assign gives
            // the clone's one this session's values.
            PavementUtilities.GetGeneralCalculation(mng).Assign(PavementUtilities.GetGeneralCalculation(this));

            // Settings are copied into the list the clone already holds, through CopyFrom, instead
            // of the clone being handed this list.
            mng.GetSettings().CopyFrom(GetSettings());

            // The selected index is copied as a plain number; it keeps its meaning because the
            // clone's calculation layout matches this one's.
            mng.CurrentCalculation = CurrentCalculation;
            mng.SetRevision(GetRevision());
            // The clone starts with the same revision number and locked state as the source.
            mng.SetLocked(GetLocked());
            return mng;
        }

        /// <summary>
        /// Fixed catalogue of calculation groups for this session type, handed to the base
        /// collection through three overrides.
        /// </summary>
        private class StandardCalculationSet : CalculationCollection
        {
            /// <summary>
            /// Must equal the number of groups built in CreateCalculations: C# rejects an array
            /// initializer whose element count differs from the stated size, so adding a group
            /// means raising this too.
            /// </summary>
            private const int CalculationCount = 6;

            /// <summary>
            /// Thirteen names; the six group names used in CreateCalculations are its first six, in
            /// the same order.
            /// </summary>
            private static readonly string[] s_CalculationOrder = new string[]
                {
                    RoadBed.Properties.Resources.sDeflectCalculation,
                    RoadBed.Properties.Resources.sDisplCalculation,
                    RoadBed.Properties.Resources.sBendCalculation,
                    RoadBed.Properties.Resources.sStaticCalculation,
                    RoadBed.Properties.Resources.sFrostCalculation,
                    RoadBed.Properties.Resources.sDraningCalculation,
                    RoadBed.Properties.Resources.sWSDeflectCalculation,
                    RoadBed.Properties.Resources.sWSDisplCalculation,
                    RoadBed.Properties.Resources.sWSBendCalculation,
                    RoadBed.Properties.Resources.sWSStaticCalculation,
                    RoadBed.Properties.Resources.sWSFrostCalculation,
                    RoadBed.Properties.Resources.sLeftWindwallCalculation,
                    RoadBed.Properties.Resources.sRightWindwallCalculation
                };

            /// <summary>
            /// Holds 0, 1 and 2; the criterion indexes in CreateCalculations start at 3 and run
            /// without gaps up to 12.
            /// </summary>
            private static readonly int[] s_AlwaysIncludedCalculation =
                new int[] { 0, 1, 2 };

            protected override CalculationCollection.CalculationGroup[] CreateCalculations()
            {
                // Each group passes a name, a flag, a distinct power of two that doubles from 8 up
                // to 256, and its criteria. Each criterion pairs an index with an enabled key and
                // a value key. Only the last group passes false for the flag and holds more than
                // one criterion: five, with indexes 8 to 12.
                CalculationCollection.CalculationGroup[] headers =
                    new CalculationCollection.CalculationGroup[CalculationCount]
                {
                    new CalculationCollection.CalculationGroup(
                    RoadBed.Properties.Resources.sDeflectCalculation, true, 8,
                    new CalculationCollection.CalculationCriterion[] {
                        new CalculationCollection.CalculationCriterion() { Index = 3, EnabledKey = RoadBed.Properties.Resources.sDeflectSincotiv, ValueKey = RoadBed.Properties.Resources.sDeflectCloneDatas }
                    }),

                    new CalculationCollection.CalculationGroup(
                    RoadBed.Properties.Resources.sDisplCalculation, true, 16,
                    new CalculationCollection.CalculationCriterion[] {
                        new CalculationCollection.CalculationCriterion() { Index = 4, EnabledKey = RoadBed.Properties.Resources.sDisplSincotiv, ValueKey = RoadBed.Properties.Resources.sDisplCloneDatas }
                    }),

                    new CalculationCollection.CalculationGroup(
                    RoadBed.Properties.Resources.sBendCalculation, true, 32,
                    new CalculationCollection.CalculationCriterion[] {
                        new CalculationCollection.CalculationCriterion() { Index = 5, EnabledKey = RoadBed.Properties.Resources.sBendSincotiv, ValueKey = RoadBed.Properties.Resources.sBendCloneDatas }
                    }),

                    new CalculationCollection.CalculationGroup(
                    RoadBed.Properties.Resources.sStaticCalculation, true, 64,
                    new CalculationCollection.CalculationCriterion[] {
                        new CalculationCollection.CalculationCriterion() { Index = 6, EnabledKey = RoadBed.Properties.Resources.sStaticSincotiv, ValueKey = RoadBed.Properties.Resources.sStaticCloneDatas }
                    }),

                    new CalculationCollection.CalculationGroup(
                    RoadBed.Properties.Resources.sFrostCalculation, true, 128,
                    new CalculationCollection.CalculationCriterion[] {
                        new CalculationCollection.CalculationCriterion() { Index = 7, EnabledKey = RoadBed.Properties.Resources.sFrostSincotiv, ValueKey = RoadBed.Properties.Resources.sFrostCloneDatas }
                    }),

                    new CalculationCollection.CalculationGroup(
                    RoadBed.Properties.Resources.sDraningCalculation, false, 256,
                    new CalculationCollection.CalculationCriterion[] {
                        new CalculationCollection.CalculationCriterion() { Index = 8, EnabledKey = RoadBed.Properties.Resources.sDraningSincotiv, ValueKey = RoadBed.Properties.Resources.sDraningCloneDatas },
                        new CalculationCollection.CalculationCriterion() { Index = 9, EnabledKey = RoadBed.Properties.Resources.sWSDeflectSincotiv, ValueKey = RoadBed.Properties.Resources.sWSDeflectCloneDatas },
                        new CalculationCollection.CalculationCriterion() { Index = 10, EnabledKey = RoadBed.Properties.Resources.sWSSCVADeflectSincotiv, ValueKey = RoadBed.Properties.Resources.sWSSCVADeflectCloneDatas },
                        new CalculationCollection.CalculationCriterion() { Index = 11, EnabledKey = RoadBed.Properties.Resources.sWSDisplSincotiv, ValueKey = RoadBed.Properties.Resources.sWSDisplCloneDatas },
                        new CalculationCollection.CalculationCriterion() { Index = 12, EnabledKey = RoadBed.Properties.Resources.sWSSCVADisplSincotiv, ValueKey = RoadBed.Properties.Resources.sWSSCVADisplCloneDatas }
                    })
                };

                // A new array and new group objects are built on each call.
                return headers;
            }

            protected override string[] CalculationOrder
            {
                get { return s_CalculationOrder; }
            }

            protected override int[] AlwaysIncludedCalculation
            {
                get { return s_AlwaysIncludedCalculation; }
            }
        }
    }
}
