/*
 * Registers a solution type with id PnstHardSolution and builds its data modules by name.
 * CreateModule maps six names, plus UserMaterials as a second name for the materials file store,
 * to freshly constructed modules, and returns null for any other name. Each placeholder loads a
 * template through LookupValue in its constructor and does nothing on Refresh. Each file store
 * loads through LookupText and, on Refresh, writes the same collection to a different template
 * name. Every call creates a new module, so each module reads its template again and holds its own
 * collection.
 */
using RoadBed.FoundationClasses;
using RoadBed.Calculations;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;

using Solutions3;
using MaterialDocuments;
using LoadingDocuments;
using App.Serialization.ReductionFactorCollections;

namespace HardSolutionFactories
{
    internal sealed class HardSolutionFactory : SolutionBase
    {
        public override string Description { get { return RoadBed.Properties.Resources.sPnstHardFactoryDescription; } }
        public override string SolutionId { get { return "PnstHardSolution"; } }
        public override System.Drawing.Image SolutionNewIcon { get { return (RoadBed.Properties.Resources.new_construction); } }
        public override System.Drawing.Image SolutionLastIcon { get { return (RoadBed.Properties.Resources.last_new_consruction); } }
        public override System.Drawing.Image SolutionMenuIcon { get { return (RoadBed.Properties.Resources.last_new_consruction_16); } }
        #region Factory
        public HardSolutionFactory()
            : base()
        {
            // The template resource is stored under the key sPnstHard, the same key
            // Pnst2021SolutionFactory uses for its main template.
            SaveSetting(RoadBed.Properties.Resources.sPnstHardFactoryTemplate, "sPnstHard");
        }
        #endregion
        public override SolutionModule CreateModule(string name)
        {
            // The string switch matches names case-sensitively; MaterialsFile and UserMaterials
            // fall through to the same case.
            switch (name)
            {
                case "Loadings":
                    return (new HardLoadingsPlaceholder(this));
                case "Materials":
                    return (new HardMaterialsPlaceholder(this));
                case "ReductionFactors":
                    return (new HardReductionFactorsPlaceholder(this));
                case "LoadingsFile":
                    return (new HardLoadingsFileStore(this));
                case "MaterialsFile":
                case "UserMaterials": // the name ConstructionEditorForm asks for
                    return (new HardMaterialsFileStore(this));
                case "ReductionFactorsFile":
                    return (new HardReductionFactorsFileStore(this));
                // Unknown names give null, so callers have to check the result before using it.
                default:
                    return (null);
            }
        }
        /// <summary>
        /// Materials read through LookupValue, like the other placeholders, from the file
        /// HardMaterialsFileStore starts from; nothing is written back.
        /// </summary>
        private class HardMaterialsPlaceholder : SolutionModule
        {
            public HardMaterialsPlaceholder(SolutionBase solution)
                : base(solution)
            {
                m_oMaterials = new RoadBedCollection<Material>();
                MaterialListSerializer workDocument = new MaterialListSerializer(m_oMaterials, false);
                workDocument.Load(solution.LookupValue(System.IO.Path.Combine("Templates", "AllowSlag.mpam")));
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
        /// <summary>
        /// Loads from AllowSlag.mpam and saves to AdditionalSlag.mpam, so a store created later
        /// still starts from AllowSlag.mpam.
        /// </summary>
        private class HardMaterialsFileStore : SolutionModule
        {
            private RoadBedCollection<Material> m_oMaterials;

            public HardMaterialsFileStore(SolutionBase solution)
                : base(solution)
            {
                m_oMaterials = new RoadBedCollection<Material>();
                MaterialListSerializer workDocument = new MaterialListSerializer(m_oMaterials, false);
                workDocument.Load(solution.LookupText(System.IO.Path.Combine("Templates", "AllowSlag.mpam")));
            }
            public override void Refresh()
            {
                // Each Refresh wraps the same collection in a new serializer, so any changes
                // callers made to the object from GetObjectCore are what gets written.
                MaterialListSerializer workDocument = new MaterialListSerializer(m_oMaterials, false);
                workDocument.Save(GetSolution().LookupText(System.IO.Path.Combine("Templates", "AdditionalSlag.mpam")));
            }
            protected override object GetObjectCore()
            {
                return (m_oMaterials);
            }
        }

        /// <summary>
        /// Reads ReductionFactors.mpam once in the constructor, and Refresh leaves the collection
        /// as it was loaded.
        /// </summary>
        private class HardReductionFactorsPlaceholder : SolutionModule
        {
            private RoadBedCollection<ReductionFactors> m_oReductionFactors;

            public HardReductionFactorsPlaceholder(SolutionBase solution)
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

        /// <summary>
        /// Loads PassPortReductionFactors.mpam and, on Refresh, writes the current collection to
        /// AdditionalPassPortReductionFactors.mpam instead.
        /// </summary>
        private class HardReductionFactorsFileStore : SolutionModule
        {
            private RoadBedCollection<ReductionFactors> m_oReductionFactors;

            public HardReductionFactorsFileStore(SolutionBase solution)
                : base(solution)
            {
                m_oReductionFactors = new RoadBedCollection<ReductionFactors>();
                ReductionFactorsCollectionSerializer workDocument = new ReductionFactorsCollectionSerializer(m_oReductionFactors);
                workDocument.Load(solution.LookupText(System.IO.Path.Combine("Templates", "PassPortReductionFactors.mpam")));
            }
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
        /// Reads PnstLoading1.mpam through LookupValue; HardLoadingsFileStore.Refresh saves under
        /// that same name through LookupText.
        /// </summary>
        private class HardLoadingsPlaceholder : SolutionModule
        {
            private RoadBedCollection<Loading> m_oLoadings;

            public HardLoadingsPlaceholder(SolutionBase solution)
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
        private class HardLoadingsFileStore : SolutionModule
        {
            private RoadBedCollection<Loading> m_oLoadings;

            public HardLoadingsFileStore(SolutionBase solution)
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
            public override void Refresh()
            {
                LoadingListSerializer workDocument = new LoadingListSerializer(m_oLoadings);
                // Saving goes to PnstLoading1.mpam, not to loadings-template.mpam, which every new
                // store loads from.
                workDocument.Save(GetSolution().LookupText(System.IO.Path.Combine("Templates", "PnstLoading1.mpam")));
            }
        }
    }
}
