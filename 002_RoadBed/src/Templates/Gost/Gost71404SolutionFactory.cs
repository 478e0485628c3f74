/*
 * Provides the template modules of a solution. CreateModule maps a template path name to a module
 * that loads materials, loadings or reduction factors as soon as it is constructed. Each kind
 * comes as a plain module read through LookupValue, whose Refresh is empty, and as a 2019 module
 * read through LookupText, whose Refresh saves its collection back to the same path. GetObjectCore
 * returns the module's own collection field, so edits made through it are what a later Refresh on
 * a 2019 module writes. The constructor stores two template settings, and the overrides supply the
 * description, identifier and icons.
 */
using System.IO;

using RoadBed.FoundationClasses;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.ApplicationEnvironment.Queries.DocumentTemplates;

using Solutions3;
using MaterialDocuments;
using LoadingDocuments;
using App.Serialization.ReductionFactorCollections;

namespace Templates.Gost
{
	partial class Gost71404SolutionFactory : SolutionBase
	{
		/// <summary>
		/// Returns a new module on every call, so each request reloads from the template, and two
		/// calls for one name give separate collections.
		/// </summary>
		public override SolutionModule CreateModule(string name)
		{
			switch (name)
			{
				// The plain entries load with LookupValue, while the 2019 entries
				// read and write text files through LookupText.
				case DocumentTemplatePath.sMaterials:
					return new MaterialsState(this);

				case DocumentTemplatePath.sMaterials2019:
					return new MaterialsFileState(this);
				
				case DocumentTemplatePath.sLoadings:
					return new LoadingsState(this);

				case DocumentTemplatePath.sLoadings2019:
					return new LoadingsFileState(this);

				case DocumentTemplatePath.sReductionFactors:
                    return new ReductionFactorsState(this);

                case DocumentTemplatePath.sReductionFactors2019:
                    return new ReductionFactorsFileState(this);
            }

			// Any other name, null included, falls through the switch and yields null rather than
			// an exception, so callers must check the result.
			return null;
		}

		public Gost71404SolutionFactory()
		{
			// Runs during construction, so both settings are stored before any module is created,
			// including for the factory Gost71404DocumentFormat passes to its base.
			SaveSetting(RoadBed.Properties.Resources.sGostP71404_2024FactoryTemplate, "Gost71404Template");
			SaveSetting(RoadBed.Properties.Resources.sGostP71404_2024FactoryExtendedTemplate, "Gost71404ExtendedTemplate");
		}

		public override string Description
		{
			get { return RoadBed.Properties.Resources.sGostP71404_2024FactoryDescription; }
		}

		public override string SolutionId
		{
			get { return "Elvora.RoadBedDocType.Calculations.Pnst2021"; }
		}

		public override System.Drawing.Image SolutionNewIcon
		{
			get { return RoadBed.Properties.Resources.new_construction; }
		}

		public override System.Drawing.Image SolutionLastIcon
		{
			get { return RoadBed.Properties.Resources.last_new_consruction; }
		}

		public override System.Drawing.Image SolutionMenuIcon
		{
			get { return RoadBed.Properties.Resources.last_new_consruction_16; }
		}

		#region Classes

		partial class MaterialsState : SolutionModule
		{
			/// <summary>
			/// Loads the read-only materials through LookupValue, as the other plain entries do.
			/// </summary>
			public MaterialsState(SolutionBase solution)
				: base(solution)
			{
				// The collection exists before Load runs, so the serializer fills this same
				// instance.
				_materials = new RoadBedCollection<RoadBed.Calculations.Materials.Material>();

				MaterialListSerializer materialsIO = new MaterialListSerializer(_materials, false);
				// Path.Combine joins folder and file name with the platform separator; for example
				// "Templates" and "m.xml" give "Templates\m.xml" on Windows. LookupValue then
				// resolves that combined path.
				materialsIO.Load(
					solution.LookupValue(Path.Combine(
					FactoryTemplateDocuments.sMaterialFactoryPath,
					FactoryTemplateDocuments.sMaterialFactoryFileName)));
			}

			private RoadBedCollection<RoadBed.Calculations.Materials.Material> _materials;

			/// <summary>
			/// Empty: this module reads only in its constructor and never writes back.
			/// </summary>
			public override void Refresh()
			{
			}

			protected override object GetObjectCore()
			{
				return _materials;
			}
		}

		class MaterialsFileState : SolutionModule
		{
			/// <summary>
			/// Filled in the constructor and written back by Refresh, so edits made through
			/// GetObjectCore reach the template only when Refresh runs.
			/// </summary>
			private RoadBedCollection<RoadBed.Calculations.Materials.Material> _materials2019;

			public MaterialsFileState(SolutionBase template)
				: base(template)
			{
				_materials2019 = new RoadBedCollection<RoadBed.Calculations.Materials.Material>();

				MaterialListSerializer materialsIO = new MaterialListSerializer(_materials2019, false);
				materialsIO.Load(
					template.LookupText(Path.Combine(
					FactoryTemplateDocuments.sMaterial2019FactoryPath,
					FactoryTemplateDocuments.sMaterial2019FactoryFileName)));
			}

			/// <summary>
			/// Builds a fresh serializer over the same collection and saves through the same path
			/// pair the constructor read, so load and save stay paired; changing one path without
			/// the other would split them.
			/// </summary>
			public override void Refresh()
			{
				MaterialListSerializer materialsIO = new MaterialListSerializer(_materials2019, false);
				materialsIO.Save(
					GetSolution().LookupText(Path.Combine(
					FactoryTemplateDocuments.sMaterial2019FactoryPath,
					FactoryTemplateDocuments.sMaterial2019FactoryFileName)));
			}

			protected override object GetObjectCore()
			{
				return _materials2019;
			}
		}

		class ReductionFactorsState : SolutionModule
		{
			RoadBedCollection<ReductionFactors> _reductionFactors;

			public ReductionFactorsState(SolutionBase template)
				: base(template)
			{
				_reductionFactors = new RoadBedCollection<ReductionFactors>();

				ReductionFactorsCollectionSerializer reductionFactorsIO = new ReductionFactorsCollectionSerializer(_reductionFactors);
				// Read once through LookupValue; the empty Refresh leaves the template untouched.
				reductionFactorsIO.Load(
					template.LookupValue(Path.Combine(
					FactoryTemplateDocuments.sReductionFactorsFactoryPath,
					FactoryTemplateDocuments.sReductionFactorsFactoryFileName)));
			}

			public override void Refresh()
			{
			}

			protected override object GetObjectCore()
			{
				return _reductionFactors;
			}
		}

		class ReductionFactorsFileState : SolutionModule
		{
			RoadBedCollection<ReductionFactors> _reductionFactors2019;

			public ReductionFactorsFileState(SolutionBase template)
				: base(template)
			{
				_reductionFactors2019 = new RoadBedCollection<ReductionFactors>();

				ReductionFactorsCollectionSerializer reductionFactorsIO = new ReductionFactorsCollectionSerializer(_reductionFactors2019);
				reductionFactorsIO.Load(
					template.LookupText(Path.Combine(
					FactoryTemplateDocuments.sReductionFactors2019FactoryPath,
					FactoryTemplateDocuments.sReductionFactors2019FactoryFileName)));
			}

			public override void Refresh()
			{
				// Saves through GetSolution() rather than the template argument the constructor
				// used, with the same path and file constants as the load.
				ReductionFactorsCollectionSerializer reductionFactorsIO = new ReductionFactorsCollectionSerializer(_reductionFactors2019);
				reductionFactorsIO.Save(
					GetSolution().LookupText(
					Path.Combine(FactoryTemplateDocuments.sReductionFactors2019FactoryPath,
					FactoryTemplateDocuments.sReductionFactors2019FactoryFileName)));
			}

			protected override object GetObjectCore()
			{
				return _reductionFactors2019;
			}
		}

		class LoadingsState : SolutionModule
		{
			private RoadBedCollection<RoadBed.Calculations.Loadings.Loading> _loadings;

			public LoadingsState(SolutionBase template)
				: base(template)
			{
				_loadings = new RoadBedCollection<RoadBed.Calculations.Loadings.Loading>();

				LoadingListSerializer loadingsIO = new LoadingListSerializer(_loadings);
				// Uses sLoadingsFactoryPath with sLoadingFileName, while the 2019 module uses its
				// own path and file constants.
				loadingsIO.Load(
					template.LookupValue(Path.Combine(
					FactoryTemplateDocuments.sLoadingsFactoryPath,
					FactoryTemplateDocuments.sLoadingFileName)));
			}

			public override void Refresh()
			{
			}

			protected override object GetObjectCore()
			{
				return _loadings;
			}
		}

		class LoadingsFileState : SolutionModule
		{
			private RoadBedCollection<RoadBed.Calculations.Loadings.Loading> _loadings2019;

			public LoadingsFileState(SolutionBase template)
				: base(template)
			{
				_loadings2019 = new RoadBedCollection<RoadBed.Calculations.Loadings.Loading>();

				LoadingListSerializer loadingsIO = new LoadingListSerializer(_loadings2019);
				loadingsIO.Load(
					template.LookupText(Path.Combine(
					FactoryTemplateDocuments.sLoadings2019FactoryPath,
					FactoryTemplateDocuments.sLoading2019FactoryFileName)));
			}

			public override void Refresh()
			{
				// Saves to the same sLoadings2019FactoryPath and sLoading2019FactoryFileName pair
				// the constructor read from.
				LoadingListSerializer loadingsIO = new LoadingListSerializer(_loadings2019);
				loadingsIO.Save(
					GetSolution().LookupText(Path.Combine(
					FactoryTemplateDocuments.sLoadings2019FactoryPath,
					FactoryTemplateDocuments.sLoading2019FactoryFileName)));
			}

			protected override object GetObjectCore()
			{
				return _loadings2019;
			}
		}

		#endregion
	}
}
