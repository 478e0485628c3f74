/*
 * Registers the solution type Pnst2021Solution and builds its data modules by name, in the same
 * way as HardSolutionFactory but without the UserMaterials alias. The constructor stores two
 * template resources, under sPnstHard and sPnstHardExtended. The reduction factor and loading
 * placeholders load their templates through LookupValue and ignore Refresh, while the materials
 * placeholder loads nothing. Each file store loads through LookupText and, on Refresh, saves its
 * collection under a different template name. CreateModule returns a newly built module for each
 * known name and null otherwise.
 */
using RoadBed.FoundationClasses;
using RoadBed.Calculations;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;

using Solutions3;
using MaterialDocuments;
using LoadingDocuments;
using App.Serialization.ReductionFactorCollections;

namespace SolutionFactories
{
	internal sealed class Pnst2021SolutionFactory: SolutionBase
	{
		public override string Description { get { return RoadBed.Properties.Resources.sPnst2021FactoryDescription; } }
		public override string SolutionId { get { return "Pnst2021Solution"; } }
		public override System.Drawing.Image SolutionNewIcon { get { return (RoadBed.Properties.Resources.new_construction); } }
		public override System.Drawing.Image SolutionLastIcon { get { return (RoadBed.Properties.Resources.last_new_consruction); } }
		public override System.Drawing.Image SolutionMenuIcon { get { return (RoadBed.Properties.Resources.last_new_consruction_16); } }
		#region Factory
		public Pnst2021SolutionFactory()
			:base()
		{
			// The main template key sPnstHard is shared with HardSolutionFactory; the extended
			// template gets its own key.
			SaveSetting(RoadBed.Properties.Resources.sPnst2021FactoryTemplate, "sPnstHard");
			SaveSetting(RoadBed.Properties.Resources.sPnst2021FactoryExtendedTemplate, "sPnstHardExtended");
		}
		#endregion
		public override SolutionModule CreateModule(string name)
		{
			// Only these six names are known; UserMaterials, which the hard factory accepts,
			// returns null here.
			switch (name)
			{
				case "Loadings":
					return (new LoadingsPlaceholder(this));
				case "Materials":
					return (new MaterialsPlaceholder(this));
				case "ReductionFactors":
					return (new ReductionFactorsPlaceholder(this));
				case "LoadingsFile":
					return (new LoadingsFileStore(this));
				case "MaterialsFile":
					return (new MaterialsFileStore(this));
				case "ReductionFactorsFile":
					return (new ReductionFactorsFileStore(this));
				default:
					return (null);
			}
		}
		/// <summary>
		/// Its constructor only passes the solution on, so the materials collection is never
		/// filled and GetObjectCore returns null.
		/// </summary>
		private class MaterialsPlaceholder: SolutionModule
		{
			public MaterialsPlaceholder(SolutionBase solution)
				: base(solution)
			{
			}

			private RoadBedCollection<Material> m_oMaterials;

			protected override object GetObjectCore()
			{
				return (m_oMaterials);
			}
			public override void Refresh()
			{
			}
		}
		private class MaterialsFileStore : SolutionModule
		{
			private RoadBedCollection<Material> m_oMaterials;

			public MaterialsFileStore(SolutionBase solution)
				: base(solution)
			{
				m_oMaterials = new RoadBedCollection<Material>();
				MaterialListSerializer workDocument = new MaterialListSerializer(m_oMaterials, false);
				// Loading happens in the constructor, so the collection is filled before any
				// caller can reach GetObjectCore.
				workDocument.Load(solution.LookupText(System.IO.Path.Combine("Templates", "AllowSlag.mpam")));
			}
			/// <summary>
			/// Saves to AdditionalSlag.mpam while the constructor reads AllowSlag.mpam, so a new
			/// store starts again from AllowSlag.mpam.
			/// </summary>
			public override void Refresh()
			{
				MaterialListSerializer workDocument = new MaterialListSerializer(m_oMaterials, false);
				workDocument.Save(GetSolution().LookupText(System.IO.Path.Combine("Templates", "AdditionalSlag.mpam")));
			}
			protected override object GetObjectCore()
			{
				return (m_oMaterials);
			}
		}

		/// <summary>
		/// Loads ReductionFactors.mpam once in the constructor, and Refresh keeps the loaded
		/// collection untouched.
		/// </summary>
		private class ReductionFactorsPlaceholder : SolutionModule
		{
			private RoadBedCollection<ReductionFactors> m_oReductionFactors;

			public ReductionFactorsPlaceholder(SolutionBase solution)
				: base(solution)
			{
				m_oReductionFactors = new RoadBedCollection<ReductionFactors>();
				ReductionFactorsCollectionSerializer workDocument = new ReductionFactorsCollectionSerializer(m_oReductionFactors);
				workDocument.Load(solution.LookupValue(System.IO.Path.Combine("Templates", "ReductionFactors.mpam")));
			}
			public override void Refresh()
			{
			}
			protected override object GetObjectCore()
			{
				return (m_oReductionFactors);
			}
		}

		private class ReductionFactorsFileStore : SolutionModule
		{
			private RoadBedCollection<ReductionFactors> m_oReductionFactors;

			public ReductionFactorsFileStore(SolutionBase solution)
				: base(solution)
			{
				m_oReductionFactors = new RoadBedCollection<ReductionFactors>();
				ReductionFactorsCollectionSerializer workDocument = new ReductionFactorsCollectionSerializer(m_oReductionFactors);
				workDocument.Load(solution.LookupText(System.IO.Path.Combine("Templates", "PassPortReductionFactors.mpam")));
			}
			/// <summary>
			/// Writes the current collection, including changes made through the object from
			/// GetObjectCore, to AdditionalPassPortReductionFactors.mpam rather than to the file it
			/// was loaded from.
			/// </summary>
			public override void Refresh()
			{
				ReductionFactorsCollectionSerializer workDocument = new ReductionFactorsCollectionSerializer(m_oReductionFactors);
				workDocument.Save(GetSolution().LookupText(System.IO.Path.Combine("Templates", "AdditionalPassPortReductionFactors.mpam")));
			}
			protected override object GetObjectCore()
			{
				return (m_oReductionFactors);
			}
		}

		/// <summary>
		/// Reads PnstLoading1.mpam through LookupValue; LoadingsFileStore.Refresh saves under that
		/// name through LookupText.
		/// </summary>
		private class LoadingsPlaceholder : SolutionModule
		{
			private RoadBedCollection<Loading> m_oLoadings;

			public LoadingsPlaceholder(SolutionBase solution)
				: base(solution)
			{
				m_oLoadings = new RoadBedCollection<Loading>();
				LoadingListSerializer workDocument = new LoadingListSerializer(m_oLoadings);
				workDocument.Load(solution.LookupValue(System.IO.Path.Combine("Templates", "PnstLoading1.mpam")));
			}

			public override void Refresh()
			{

			}
			protected override object GetObjectCore()
			{
				return (m_oLoadings);
			}
		}
		private class LoadingsFileStore : SolutionModule
		{
			private RoadBedCollection<Loading> m_oLoadings;

			public LoadingsFileStore(SolutionBase solution)
				: base(solution)
			{
				m_oLoadings = new RoadBedCollection<Loading>();
				LoadingListSerializer workDocument = new LoadingListSerializer(m_oLoadings);
				workDocument.Load(solution.LookupText(System.IO.Path.Combine("Templates", "loadings-template.mpam")));
			}
			protected override object GetObjectCore()
			{
				return (m_oLoadings);
			}
			/// <summary>
			/// Saving goes to PnstLoading1.mpam, not to loadings-template.mpam, which every new
			/// store loads from.
			/// </summary>
			public override void Refresh()
			{
				LoadingListSerializer workDocument = new LoadingListSerializer(m_oLoadings);
				workDocument.Save(GetSolution().LookupText(System.IO.Path.Combine("Templates", "PnstLoading1.mpam")));
			}
		}
	}
}
