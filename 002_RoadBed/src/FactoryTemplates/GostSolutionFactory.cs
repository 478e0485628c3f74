/*
 * Solution template that hands out data modules by name: three read-only lists and three editable
 * stores, covering materials, reduction factors and loadings. Each pair loads from the same file
 * under "Folder copies\Материалы". The read-only module finds the file through LookupValue and has
 * an empty Refresh. The store finds it through LookupText and writes its list back there on
 * Refresh. Every module loads its list in its constructor, and GetObjectCore hands out that live
 * collection.
 */
namespace FactoryTemplates
{
    using System.Drawing;
    using System.IO;

    internal class GostSolutionFactory : Solutions3.SolutionBase
    {
        /// <summary>
        /// Each call builds a new module that reads its file again, so two calls with the same path
        /// give two separate collections.
        /// </summary>
        public override Solutions3.SolutionBase.SolutionModule CreateModule(string path)
        {
            Solutions3.SolutionBase.SolutionModule module;
            // Paths are matched exactly and case-sensitively. Any other path yields null, so
            // callers must handle a missing module.
            switch (path)
            {
                // The module names the document's menu (RoadBedMenus.RoadBedMenuExtension) and its loadings
                // page (RoadBed.Ui.Loadings.LoadingsPage, RoadData) ask for: the library lists and the user's lists.
                case "LadingsLibrary": module = new LoadingsPlaceholder(this); break;
                case "LibraryMaterials": module = new MaterialsPlaceholder(this); break;
                case "WinterReductions": module = new ReductionFactorsPlaceholder(this); break;
                case "RoadBedLadingsLibrary": module = new LoadingsStore(this); break;
                case "RoadBedMaterialsLibrary": module = new MaterialsStore(this); break;
                case "RoadBedReductionFactorsLibrary": module = new ReductionFactorsStore(this); break;
                default: module = null; break;
            }
            return module;
        }

        /// <summary>
        /// Stores a fixed setting value under the template resource key each time the factory is
        /// constructed.
        /// </summary>
        public GostSolutionFactory()
        {
            SaveSetting(RoadBed.Properties.Resources.sGostP71244_2024FactoryTemplate, @"5.5.2016.27");
        }

        public override string Description
        {
            get { return RoadBed.Properties.Resources.sGostP71244_2024FactoryDescription; }
        }

        /// <summary>
        /// A constant identifier string, returned unchanged on every call.
        /// </summary>
        public override string SolutionId
        {
            get { return @"{5A44B214-1AC8-4593-AE16-E9D0C46D7653}"; }
        }

        public override Image SolutionNewIcon
        {
            get { return RoadBed.Properties.Resources.new_construction; }
        }

        public override Image SolutionLastIcon
        {
            get { return RoadBed.Properties.Resources.last_new_consruction; }
        }

        public override Image SolutionMenuIcon
        {
            get { return RoadBed.Properties.Resources.last_new_consruction_16; }
        }

        /// <summary>
        /// Refresh does nothing, so changes to this list are never written back. Like the other
        /// read-only modules it loads its list once, through LookupValue, from the file MaterialsStore uses.
        /// </summary>
        private class MaterialsPlaceholder : Solutions3.SolutionBase.SolutionModule
        {
            public MaterialsPlaceholder(Solutions3.SolutionBase solution)
                : base(solution)
            {
                this.materials = new RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material>();
                MaterialDocuments.MaterialListSerializer s_Load = new MaterialDocuments.MaterialListSerializer(this.materials, false);
                s_Load.Load(solution.LookupValue(Path.Combine(@"Folder copies\Материалы", @"колёсные_пары_обточенные.xml")));
            }

            /// <summary>
            /// Список материлов
            /// </summary>
            private RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material> materials;

            /// <summary>
            /// Returns the collection itself, so callers see the list loaded in the constructor and
            /// any changes made to it.
            /// </summary>
            protected override object GetObjectCore()
            {
                return this.materials;
            }

            public override void Refresh()
            {
            }
        }

        /// <summary>
        /// Editable counterpart of MaterialsPlaceholder. It reaches the same material file through
        /// LookupText for both loading and saving.
        /// </summary>
        private class MaterialsStore : Solutions3.SolutionBase.SolutionModule
        {
            /// <summary>
            /// Список материлов
            /// </summary>
            private RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material> materials;

            public MaterialsStore(Solutions3.SolutionBase f) : base(f)
            {
                this.materials = new RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Materials.Material>();
                MaterialDocuments.MaterialListSerializer s_Load = new MaterialDocuments.MaterialListSerializer(this.materials, false);
                // Loading happens here, so any exception from the lookup or the serializer
                // propagates out of CreateModule.
                s_Load.Load(f.LookupText(Path.Combine(@"Folder copies\Материалы", @"колёсные_пары_обточенные.xml")));
            }

            /// <summary>
            /// A fresh serializer over the live collection writes the current list back to the path
            /// it was loaded from, with the same false argument used for loading.
            /// </summary>
            public override void Refresh()
            {
                MaterialDocuments.MaterialListSerializer s_Save = new MaterialDocuments.MaterialListSerializer(this.materials, false);
                // Сериализует материалы в стандартные x-файлы
                s_Save.Save(this.GetSolution().LookupText(Path.Combine(@"Folder copies\Материалы", @"колёсные_пары_обточенные.xml")));

            }

            protected override object GetObjectCore()
            {
                return this.materials;
            }
        }

        /// <summary>
        /// Read-only reduction-factor list, loaded once through LookupValue from the file
        /// ReductionFactorsStore also uses. Its Refresh does nothing, so edits are never saved.
        /// </summary>
        private class ReductionFactorsPlaceholder : Solutions3.SolutionBase.SolutionModule
        {
            /// <summary>
            /// Список факторов снижения непогашенных ускорений
            /// </summary>
            private RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors> reductionFactors;

            public ReductionFactorsPlaceholder(Solutions3.SolutionBase f) : base(f)
            {
                reductionFactors = new RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors>();
                App.Serialization.ReductionFactorCollections.ReductionFactorsCollectionSerializer s_Load = new App.Serialization.ReductionFactorCollections.ReductionFactorsCollectionSerializer(reductionFactors);
                // Loading in the constructor means a missing or unreadable file surfaces as an
                // exception when the module is created, not on first use.
                s_Load.Load(f.LookupValue(Path.Combine(@"Folder copies\Материалы", @"колёсные_пары_проектируемые.xml")));
            }

            public override void Refresh()
            {
            }

            protected override object GetObjectCore()
            {
                return reductionFactors;
            }
        }

        /// <summary>
        /// Editable reduction-factor list, loaded and saved through LookupText on the same file
        /// name. Refresh therefore persists edits made to the collection GetObjectCore returns.
        /// </summary>
        private class ReductionFactorsStore : Solutions3.SolutionBase.SolutionModule
        {
            /// <summary>
            /// Список факторов снижения непогашенных ускорений
            /// </summary>
            private RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors> reductionFactors;

            public ReductionFactorsStore(Solutions3.SolutionBase f) : base(f)
            {
                this.reductionFactors = new RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.ReductionFactors>();
                App.Serialization.ReductionFactorCollections.ReductionFactorsCollectionSerializer s_Load = new App.Serialization.ReductionFactorCollections.ReductionFactorsCollectionSerializer(this.reductionFactors);
                s_Load.Load(f.LookupText(Path.Combine(@"Folder copies\Материалы", @"колёсные_пары_проектируемые.xml")));
            }

            public override void Refresh()
            {
                // Saves to the path LookupText gives at call time, built from the same expression
                // the constructor loaded from.
                App.Serialization.ReductionFactorCollections.ReductionFactorsCollectionSerializer s_Save = new App.Serialization.ReductionFactorCollections.ReductionFactorsCollectionSerializer(this.reductionFactors);
                s_Save.Save(this.GetSolution().LookupText(Path.Combine(@"Folder copies\Материалы", @"колёсные_пары_проектируемые.xml")));
            }

            protected override object GetObjectCore()
            {
                return this.reductionFactors;
            }
        }

        /// <summary>
        /// Read-only loading list, filled once through LookupValue from the file LoadingsStore also
        /// uses. Its Refresh does nothing, so edits are never saved.
        /// </summary>
        private class LoadingsPlaceholder : Solutions3.SolutionBase.SolutionModule
        {
            private RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading> loadingsList;

            public LoadingsPlaceholder(Solutions3.SolutionBase f) : base(f)
            {
                this.loadingsList = new RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading>();
                LoadingDocuments.LoadingListSerializer s_Load = new LoadingDocuments.LoadingListSerializer(this.loadingsList);
                // Десериализует расчётные усилия из стандартных файлов
                s_Load.Load(f.LookupValue(Path.Combine(@"Folder copies\Материалы", @"Усилия.xml")));
            }

            public override void Refresh()
            {
            }

            protected override object GetObjectCore()
            {
                return this.loadingsList;
            }
        }

        /// <summary>
        /// Editable loading list: Refresh writes the collection back through LookupText to the file
        /// it was read from.
        /// </summary>
        private class LoadingsStore : Solutions3.SolutionBase.SolutionModule
        {
            private RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading> loadingsList;

            public LoadingsStore(Solutions3.SolutionBase f) : base(f)
            {
                this.loadingsList = new RoadBed.FoundationClasses.RoadBedCollection<RoadBed.Calculations.Loadings.Loading>();
                LoadingDocuments.LoadingListSerializer s_Load = new LoadingDocuments.LoadingListSerializer(this.loadingsList);
                // Loading happens here, so any exception from the lookup or the serializer
                // propagates out of CreateModule.
                s_Load.Load(f.LookupText(Path.Combine(@"Folder copies\Материалы", @"Усилия.xml")));
            }

            public override void Refresh()
            {
                LoadingDocuments.LoadingListSerializer s_Save = new LoadingDocuments.LoadingListSerializer(loadingsList);
                // Сериализует "Усилия" в стандартные x-файлы
                s_Save.Save(this.GetSolution().LookupText(Path.Combine(@"Folder copies\Материалы", @"Усилия.xml")));
            }

            protected override object GetObjectCore()
            {
                return this.loadingsList;
            }
        }
    }
}
