/*
 * Builds a calculation document that owns a calculation manager, a fixed table of seven
 * calculation groups and a reinforcement group list, and hands them to editors and to the document
 * framework. The constructor gives the manager a general calculation and a drainage calculation,
 * and seeds the group list with one variant under a unique name. The group table itself comes from
 * the nested StandardCalculations class. Clone runs a new document through the same constructor
 * and then copies the enabled flags, the general calculation, the group list, the current index
 * and the two extra values across, so it relies on both documents having the same group layout.
 */
using System;

using RoadBed.FoundationClasses;
using RoadBed.Calculations;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Loadings;

using Documents;
using CalculationModel;
using Editors3;
using ReinforcementLists;
using LayerSolver;

namespace CalculationSolutions2
{
	internal sealed class CalculationSolution: CalculationDocument
	{
		public override int CurrentCalculation
		{
			get { return (m_iCurrentCalculation); }
			// The setter keeps any integer and does not check it against the number of groups in
			// Calculations.
			set { m_iCurrentCalculation = value; }
		}
		public override CalculationCollection Calculations { get { return m_oCalculations; } }

		private StandardCalculations m_oCalculations;
		private RoadBed.FoundationClasses.CalculationManager m_oManager;
		private int m_iCurrentCalculation;

		public CalculationSolution(Solutions3.SolutionBase solution)
			: base(solution)
		{
			// The manager has to exist before the two calculations below, because each one is
			// constructed with it.
			m_oManager = new RoadBed.FoundationClasses.CalculationManager();
			// StandardCalculations has to exist before the drainage registration, which asks it
			// for the name of group 6.
			m_oCalculations = new StandardCalculations();
			m_oProfile = new ReinforcementGroupList();
			// A new document starts with one variant, which the construction editors load first.
			m_oProfile.AddGroup().SetName(LayerSolver.PavementUtilities.GenerateUniqueName(m_oProfile, RoadBed.Properties.Resources.sDefaultVariantName));
			// PavementUtilities.GetGeneralCalculation looks the general calculation up as
			// "GeneralCalculation"; the drainage check of 004 goes under the name the document's own
			// group 6 runs.
			m_oManager.AddCalculation("GeneralCalculation", new RoadBed.Calculations.General.GeneralCalculation(m_oManager));
			m_oManager.AddCalculation(m_oCalculations.GetCalculationName(6), new RoadBed.Calculations.Drainage.Pnst2021TrenchCalculation(m_oManager));
		}

		/// <summary>
		/// NoInlining stops the JIT from inlining this method into its callers; the array from
		/// GetEnabledCalculationNames is returned as it is.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string[] GetCalculationNames() {
			string[] g_connectionData = m_oCalculations.GetEnabledCalculationNames();
			return g_connectionData;
		}


		public override StoredFrameEditor CreateEditor(bool bCommonWork)
		{


			// True gives a WorkFrame and false a StackFrameTabbedDocument; both are bound to this
			// document.
			if (bCommonWork)
			{
				return (new RoadBed.Workspace.WorkFrame(this));
			}
			else
				return (new StackFrameTabs.StackFrameTabbedDocument(this));
		}


		public override RoadBed.FoundationClasses.CalculationManager Manager { get { return (m_oManager); } }

		private ReinforcementGroupList m_oProfile;
		private int m_iRailWaySysyemWidth;
		private bool m_bPromptMode;
		/// <summary>
		/// These three values are reached through plain get/set methods rather than overrides, and
		/// Clone is the place in this class that carries them to another document.
		/// </summary>
		public ReinforcementGroupList GetSettings() { return (m_oProfile); }
		public int GetStatus() { return (m_iRailWaySysyemWidth); }
		public void SetStatus(int value) { m_iRailWaySysyemWidth = value; }
		public bool GetLocked() { return (m_bPromptMode); }
		public void SetLocked(bool value) { m_bPromptMode = value; }

		public override CalculationDocument Clone()
		{
			// The new document leaves its constructor with its own manager, a fresh group table
			// and one default variant, so every step below overwrites or adjusts that fresh state.
			CalculationSolution newProject = new CalculationSolution(GetSolution());
			// Loops over the new document's count and indexes this document with the same i; both
			// tables are StandardCalculations built by the same CreateCalculations, so their
			// lengths match.
			for (int i = 0; i < newProject.Calculations.GetCount(); i++)
			{
				newProject.Calculations.GetCalculation(i).SetEnabled(this.Calculations.GetCalculation(i).IsEnabled());
			}
			// Both lookups go through PavementUtilities.GetGeneralCalculation, so the new document
			// keeps the object registered in its constructor, and Assign fills it from this one.
			PavementUtilities.GetGeneralCalculation(newProject).Assign(PavementUtilities.GetGeneralCalculation(this));
			// CopyFrom runs on a list that already holds the default variant the constructor
			// added.
			newProject.GetSettings().CopyFrom(this.GetSettings());
			newProject.CurrentCalculation = CurrentCalculation;
			newProject.SetStatus(GetStatus());
			newProject.SetLocked(GetLocked());
			return newProject;
		}

		public override bool AllowMaximize
		{
			get { return true; }
		}

		/// <summary>
		/// Supplies the base CalculationCollection with the seven groups, a list of order names and
		/// an index list, through three overrides.
		/// </summary>
		private class StandardCalculations : CalculationCollection
		{
			private const int CalculationCount = 7;
			/// <summary>
			/// Holds fourteen order names, twice CalculationCount.
			/// </summary>
			private static readonly string[] s_CalculationOrder = new string[]
			{
				"CalculationOrder01", "CalculationOrder02", "CalculationOrder03", "CalculationOrder04",
				"CalculationOrder05", "CalculationOrder06", "CalculationOrder07", "CalculationOrder08",
				"CalculationOrder09", "CalculationOrder10", "CalculationOrder11", "CalculationOrder12",
				"CalculationOrder13", "CalculationOrder14"
			};
			private static readonly int[] s_AlwaysIncluded = new int[] { 0, 1, 2, -13 };

			protected override CalculationGroup[] CreateCalculations()
			{
				// Each slot from 0 to 6 is filled below, so no element of the returned array stays
				// null.
				CalculationGroup[] groups = new CalculationGroup[CalculationCount];
				// Each group gets a resource name, a flag, a number and its criteria. Criterion
				// indices run from 3 to 12 with no gaps across the groups, and each key pair is
				// built from its index; for example, Index 5 uses Criterion5Enabled and
				// Criterion5Value.
				groups[0] = new CalculationGroup(RoadBed.Properties.Resources.sDeflectCalculation, true, 8, new CalculationCriterion[]
				{
					new CalculationCriterion() { Index = 3, EnabledKey = "Criterion3Enabled", ValueKey = "Criterion3Value" }
				});
				groups[1] = new CalculationGroup(RoadBed.Properties.Resources.sDisplCalculation, true, 16, new CalculationCriterion[]
				{
					new CalculationCriterion() { Index = 4, EnabledKey = "Criterion4Enabled", ValueKey = "Criterion4Value" }
				});
				groups[2] = new CalculationGroup(RoadBed.Properties.Resources.sBendCalculation, true, 32, new CalculationCriterion[]
				{
					new CalculationCriterion() { Index = 5, EnabledKey = "Criterion5Enabled", ValueKey = "Criterion5Value" }
				});
				// Group 3 takes 512, so the numbers do not rise with the group index: 8, 16, 32,
				// 512, 64, 128, 256.
				groups[3] = new CalculationGroup(RoadBed.Properties.Resources.sBendStoneCalculation, true, 512, new CalculationCriterion[]
				{
					new CalculationCriterion() { Index = 6, EnabledKey = "Criterion6Enabled", ValueKey = "Criterion6Value" }
				});
				groups[4] = new CalculationGroup(RoadBed.Properties.Resources.sStaticCalculation, true, 64, new CalculationCriterion[]
				{
					new CalculationCriterion() { Index = 7, EnabledKey = "Criterion7Enabled", ValueKey = "Criterion7Value" }
				});
				groups[5] = new CalculationGroup(RoadBed.Properties.Resources.sFrostCalculation, true, 128, new CalculationCriterion[]
				{
					new CalculationCriterion() { Index = 8, EnabledKey = "Criterion8Enabled", ValueKey = "Criterion8Value" }
				});
				// The drainage group is the only one created with false as its second argument and
				// the only one with more than one criterion (indices 9 to 12). Its index 6 is the
				// one the constructor uses to name the drainage calculation.
				groups[6] = new CalculationGroup(RoadBed.Properties.Resources.sDraningCalculation, false, 256, new CalculationCriterion[]
				{
					new CalculationCriterion() { Index = 9, EnabledKey = "Criterion9Enabled", ValueKey = "Criterion9Value" },
					new CalculationCriterion() { Index = 10, EnabledKey = "Criterion10Enabled", ValueKey = "Criterion10Value" },
					new CalculationCriterion() { Index = 11, EnabledKey = "Criterion11Enabled", ValueKey = "Criterion11Value" },
					new CalculationCriterion() { Index = 12, EnabledKey = "Criterion12Enabled", ValueKey = "Criterion12Value" }
				});
				return groups;
			}

			protected override string[] CalculationOrder
			{
				get { return (s_CalculationOrder); }
			}

			protected override int[] AlwaysIncludedCalculation
			{
				get { return (s_AlwaysIncluded); }
			}
		}
	}
}
