/*
 * Supplies template modules for a solution: CreateModule maps a module name to one of six nested
 * SolutionModule classes, and the constructor records two template file settings. Each module owns
 * one RoadBedCollection of materials, reduction factors or loadings, and GetObjectCore hands out
 * that collection. All modules except EmptyMaterialsTemplate load their collection in the
 * constructor from a path resolved by the solution. Refresh writes the collection back only in
 * MaterialsTemplate and the two extended modules; in the others it does nothing.
 * ExchangeSolutionFactory passes a new instance of this factory to its base.
 */
using System.IO;
using Solutions3;

using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;

using LoadingDocuments;
using MaterialDocuments;
using App.Serialization.ReductionFactorCollections;
using Localization;

namespace SolutionFactories2
{
	partial class TemplateSolutionFactory : Solutions3.SolutionBase
	{
		/// Create module by its name.
		public override SolutionBase.SolutionModule CreateModule(string name)
		{
			// Names are compared in sequence and the first match wins; an unknown name gives null,
			// so callers must handle a missing module. Module constructors read their data, so
			// each call loads it again and any load exception surfaces from this method.
			if (name == ResourceLookup.GetString(28680))
				return new LoadingsTemplate(this);
			if (name == ResourceLookup.GetString(28700))
				return new EmptyMaterialsTemplate(this);
			if (name == ResourceLookup.GetString(28722))
				return new ReductionFactorsTemplate(this);
			if (name == ResourceLookup.GetString(28754))
				return new ExtendedLoadingsTemplate(this);
			if (name == ResourceLookup.GetString(28784))
				return new MaterialsTemplate(this);
			if (name == ResourceLookup.GetString(28816))
				return new ExtendedReductionFactorsTemplate(this);
			return null;
		}

		public TemplateSolutionFactory()
        {
			// Saves two template file paths, both containing a $(pnst_defaults) placeholder: one
			// for the plain template and one for the extended template.
			SaveSetting(RoadBed.Properties.Resources.sPnstFactoryTemplate,
				"$(pnst_defaults)/templates/pnst.dat");
			SaveSetting(RoadBed.Properties.Resources.sPnstFactoryExtendedTemplate,
				"$(pnst_defaults)/templates/pnst_ext.dat");
        }

		/// Description of factory.
		public override string Description
		{
			get { return RoadBed.Properties.Resources.sPnstFactoryDescription; }
		}
		
		/// Id of the solution.
		public override string SolutionId
		{
			get { return "RoadBed.Solution.App.Pnst"; }
		}

		/// Image associated with the new calculation solution
		public override System.Drawing.Image SolutionNewIcon
		{
			get { return RoadBed.Properties.Resources.new_construction; }
		}

		/// Image associated with the last saved calculation
		public override System.Drawing.Image SolutionLastIcon
		{
			get { return RoadBed.Properties.Resources.last_new_consruction; }
		}

        /// Image associated with the solution in menu
        public override System.Drawing.Image SolutionMenuIcon
        {
            get { return RoadBed.Properties.Resources.last_new_consruction_16; }
        }

        /// Пустой набор материалов для слоев
		private partial class EmptyMaterialsTemplate : SolutionBase.SolutionModule
		{
            /// <summary>
            /// Only passes the solution to the base; no data is loaded, unlike the other modules.
            /// </summary>
            public EmptyMaterialsTemplate(SolutionBase solution)
                : base(solution)
            {
            }

            RoadBedCollection<Material> materials;

			/// <summary>
			/// This template has nothing to save, so Refresh does nothing. Its collection is never
			/// assigned here, so GetObjectCore returns null.
			/// </summary>
			public override void Refresh()
			{
			}

			/// Получить элементы вектора.
			protected override object GetObjectCore()
			{
				return materials;
			}
		}

        /// Дефолтные материалы для слоев
		private class MaterialsTemplate : SolutionBase.SolutionModule
		{
            RoadBedCollection<Material> materials;

            /// <summary>
            /// Loading happens at construction, so the collection is filled as soon as CreateModule
            /// returns this module.
            /// </summary>
            public MaterialsTemplate(SolutionBase solution) : base(solution)
			{
				materials = new RoadBedCollection<Material>();
                MaterialListSerializer tml = new MaterialListSerializer(materials, false);
                // The path is built by joining two resource parts with Path.Combine and is then
                // resolved through LookupText.
                tml.Load(solution.LookupText(Path.Combine(ResourceLookup.GetString(29122), ResourceLookup.GetString(29136))));
            }

			/// Сохранить в файл.
			public override void Refresh()
			{
				// Writes the collection to a path built from its own pair of resource keys, also
				// resolved through LookupText, so edits made through the object from GetObjectCore
				// are saved.
				MaterialListSerializer mc =
                    new MaterialListSerializer(materials, false);
                mc.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.GetString(29174), ResourceLookup.GetString(29188))));
			}

			/// Получить элементы вектора.
			protected override object GetObjectCore()
			{
				return materials;
			}
        }

        /// Дефолтные коэффициенты снижения нагрузок
        private class ReductionFactorsTemplate : SolutionBase.SolutionModule
		{
            RoadBedCollection<ReductionFactors> reductionFactors;

            public ReductionFactorsTemplate(SolutionBase solution) : base(solution)
            {
                reductionFactors = new RoadBedCollection<ReductionFactors>();
                ReductionFactorsCollectionSerializer loud = new ReductionFactorsCollectionSerializer(reductionFactors);
                // Unlike the extended variant, this path is resolved through LookupValue rather
                // than LookupText.
                loud.Load(solution.LookupValue(Path.Combine(ResourceLookup.GetString(29226), ResourceLookup.GetString(29240))));
            }

			/// <summary>
			/// Empty, so changes to these reduction factors are never written back.
			/// </summary>
			public override void Refresh()
			{
			}

			/// Получить элементы вектора.
			protected override object GetObjectCore()
			{
				return reductionFactors;
			}
		}

        /// Дефолтные коэффициенты снижения нагрузок (расширенный шаблон)
        private class ExtendedReductionFactorsTemplate : SolutionBase.SolutionModule
		{
            RoadBedCollection<ReductionFactors> reductionFactors;

            public ExtendedReductionFactorsTemplate(SolutionBase solution) : base(solution)
            {
                reductionFactors = new RoadBedCollection<ReductionFactors>();
                ReductionFactorsCollectionSerializer loud = new ReductionFactorsCollectionSerializer(reductionFactors);
                // Resolved through LookupText, like the other modules that save in Refresh.
                loud.Load(solution.LookupText(Path.Combine(ResourceLookup.GetString(29292), ResourceLookup.GetString(29306))));
            }

			/// Сохранить в файл.
			public override void Refresh()
			{
                // Creates a new serializer over the same collection on each call, so repeated
                // calls save the current contents again.
                ReductionFactorsCollectionSerializer mc = new ReductionFactorsCollectionSerializer(reductionFactors);
                mc.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.GetString(29358), ResourceLookup.GetString(29372))));
			}

			/// Получить элементы вектора.
			protected override object GetObjectCore()
			{
				return reductionFactors;
			}
		}

        /// Дефолтные нагрузки
        private class LoadingsTemplate : SolutionBase.SolutionModule
        {
            RoadBedCollection<Loading> loadings;

            public LoadingsTemplate(SolutionBase solution) : base(solution)
            {
                loadings = new RoadBedCollection<Loading>();
                LoadingListSerializer l3v = new LoadingListSerializer(loadings);
                // Resolved through LookupValue, as in the plain reduction factors module.
                l3v.Load(solution.LookupValue(Path.Combine(ResourceLookup.GetString(29424), ResourceLookup.GetString(29438))));
            }

	        /// <summary>
	        /// Nothing is saved, so edits to these loadings stay in memory.
	        /// </summary>
	        public override void Refresh()
            {
			}

            /// Получить элементы вектора.
            protected override object GetObjectCore()
            {
                return loadings;
            }
        }

        /// Дефолтные нагрузки (расширенный шаблон)
		private class ExtendedLoadingsTemplate : SolutionBase.SolutionModule
		{
            RoadBedCollection<Loading> loadings;

            public ExtendedLoadingsTemplate(SolutionBase solution) : base(solution)
            {
                loadings = new RoadBedCollection<Loading>();
                LoadingListSerializer l3v = new LoadingListSerializer(loadings);
                l3v.Load(solution.LookupText(Path.Combine(ResourceLookup.GetString(29474), ResourceLookup.GetString(29488))));
            }

			/// Сохранить в файл.
			public override void Refresh()
			{
                LoadingListSerializer mc =
				new LoadingListSerializer(loadings);
				// Saves to the path built from its own resource pair, mirroring the load in the
				// constructor.
				mc.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.GetString(29524), ResourceLookup.GetString(29538))));
			}

			/// Получить элементы вектора.
			protected override object GetObjectCore()
			{
				return loadings;
			}
        }
	}
}
