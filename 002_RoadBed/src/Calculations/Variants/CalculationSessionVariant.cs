/*
 * Defines the calculation document that Gost71404DocumentFormat creates. It keeps a manager,
 * settings, a selected index, a revision and a locked state, with its own nested calculation set
 * and its own pair of editors. CreateEditor returns a frame manager form for several calculations
 * and a stacked frame document otherwise. AllowMaximize is always true. Clone makes a new variant
 * from this document's solution and copies enable flags, the general calculation, settings and
 * scalar state, in that order.
 */
using System;

using RoadBed.FoundationClasses;

using Documents;
using CalculationModel;
using ReinforcementLists;
using Editors3;
using Views2;
using StackFrameViews;
using LayerSolver;

namespace Calculations.Variants
{
	internal partial class CalculationSessionVariant : CalculationDocument
	{
		private CalculationManager _manager;
		/// <summary>
		/// Typed as the nested set so GetEnabledCalculationNames is reachable, while Calculations
		/// hands it out as the base collection.
		/// </summary>
		private VariantCalculationSet _calculations;
		private ReinforcementGroupList _settings;
		/// <summary>
		/// No initializer, so it starts at the int default of 0; the setter stores any value
		/// unchecked.
		/// </summary>
		private int _currentCalculation;
		private int _revision;
		private bool _locked;

		public override int CurrentCalculation
		{
			get { return _currentCalculation; }
			set { _currentCalculation = value; }
		}

		public override CalculationCollection Calculations
		{
			get { return _calculations; }
		}

		public override string[] GetCalculationNames()
		{
			// Lists only the enabled calculations, so the result changes whenever a flag changes.
			return _calculations.GetEnabledCalculationNames();
		}

		public override StoredFrameEditor CreateEditor(bool multiCalculations)
		{
			// True opens the frame manager form and false the stacked frame document; both get
			// this variant itself.
			if (multiCalculations)
			{
				return new FrameManagerForm(this);
			}

			return new StackFrameDocument(this);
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
			// Built from this variant's GetSolution() result, so the clone is the same variant
			// type with a VariantCalculationSet of identical layout.
			CalculationSessionVariant mng = new CalculationSessionVariant(GetSolution());
			// Flags are copied pairwise by index; both sets are VariantCalculationSet, so index i
			// is the same calculation on each side.
			for (int i = 0; i < mng.Calculations.GetCount(); i++)
				mng.Calculations.GetCalculation(i).SetEnabled(Calculations.GetCalculation(i).IsEnabled());

			// The clone's general calculation takes this document's values through Assign, and the
			// settings are then copied into the list the clone already holds.
			PavementUtilities.GetGeneralCalculation(mng).Assign(PavementUtilities.GetGeneralCalculation(this));

			mng.GetSettings().CopyFrom(GetSettings());

			// Copied after the flags as a plain index, which keeps its meaning because both
			// layouts match.
			mng.CurrentCalculation = CurrentCalculation;
			mng.SetRevision(GetRevision());
			mng.SetLocked(GetLocked());
			return mng;
		}

		public override bool AllowMaximize
		{
			get { return true; }
		}

		/// <summary>
		/// Calculation catalogue for the variant document, supplied to the base collection through
		/// CreateCalculations, CalculationOrder and AlwaysIncludedCalculation.
		/// </summary>
		private class VariantCalculationSet : CalculationCollection
		{
			/// <summary>
			/// Must match the six initializers in CreateCalculations, or the sized array creation
			/// does not compile.
			/// </summary>
			private const int CalculationCount = 6;

			/// <summary>
			/// Same thirteen names in the same order as the standard session; the six group names
			/// are its first six.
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
			/// Differs from the standard session's list by the extra -12 entry, which the base
			/// collection receives as written.
			/// </summary>
			private static readonly int[] s_AlwaysIncludedCalculation =
				new int[] { 0, 1, 2, -12 };

			protected override CalculationCollection.CalculationGroup[] CreateCalculations()
			{
				// Same six groups, flags and powers of two as the standard session, except that
				// the last group holds four criteria, indexes 8 to 11, instead of five.
				CalculationCollection.CalculationGroup[] headers =
					new CalculationCollection.CalculationGroup[CalculationCount]
				{
					new CalculationCollection.CalculationGroup(
					RoadBed.Properties.Resources.sDeflectCalculation, true, 8,
					new CalculationCollection.CalculationCriterion[]{
					new CalculationCollection.CalculationCriterion() { Index = 3, EnabledKey = RoadBed.Properties.Resources.sDeflectSincotiv, ValueKey = RoadBed.Properties.Resources.sDeflectCloneDatas }
				}),
					new CalculationCollection.CalculationGroup(
					RoadBed.Properties.Resources.sDisplCalculation, true, 16,
					new CalculationCollection.CalculationCriterion[]{
					new CalculationCollection.CalculationCriterion() { Index = 4, EnabledKey = RoadBed.Properties.Resources.sDisplSincotiv, ValueKey = RoadBed.Properties.Resources.sDisplCloneDatas }
				}),
					new CalculationCollection.CalculationGroup(
					RoadBed.Properties.Resources.sBendCalculation, true, 32,
					new CalculationCollection.CalculationCriterion[]{
					new CalculationCollection.CalculationCriterion() { Index = 5, EnabledKey = RoadBed.Properties.Resources.sBendSincotiv, ValueKey = RoadBed.Properties.Resources.sBendCloneDatas }
				}),
					
					new CalculationCollection.CalculationGroup(
					RoadBed.Properties.Resources.sStaticCalculation, true, 64,
					new CalculationCollection.CalculationCriterion[]{
					new CalculationCollection.CalculationCriterion() { Index = 6, EnabledKey = RoadBed.Properties.Resources.sStaticSincotiv, ValueKey = RoadBed.Properties.Resources.sStaticCloneDatas }
				}),
					new CalculationCollection.CalculationGroup(
					RoadBed.Properties.Resources.sFrostCalculation, true, 128,
					new CalculationCollection.CalculationCriterion[]{
					new CalculationCollection.CalculationCriterion() { Index = 7, EnabledKey = RoadBed.Properties.Resources.sFrostSincotiv, ValueKey = RoadBed.Properties.Resources.sFrostCloneDatas }
				}),

					new CalculationCollection.CalculationGroup(
					RoadBed.Properties.Resources.sDraningCalculation, false, 256,
					new CalculationCollection.CalculationCriterion[]{
					new CalculationCollection.CalculationCriterion() { Index = 8, EnabledKey = RoadBed.Properties.Resources.sDraningSincotiv, ValueKey = RoadBed.Properties.Resources.sDraningCloneDatas },
					new CalculationCollection.CalculationCriterion() { Index = 9, EnabledKey = RoadBed.Properties.Resources.sWSDeflectSincotiv, ValueKey = RoadBed.Properties.Resources.sWSDeflectCloneDatas },
					new CalculationCollection.CalculationCriterion() { Index = 10, EnabledKey = RoadBed.Properties.Resources.sWSSCVADeflectSincotiv, ValueKey = RoadBed.Properties.Resources.sWSSCVADeflectCloneDatas },
					new CalculationCollection.CalculationCriterion() { Index = 11, EnabledKey = RoadBed.Properties.Resources.sWSDisplSincotiv, ValueKey = RoadBed.Properties.Resources.sWSDisplCloneDatas }
				})
				};
				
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
