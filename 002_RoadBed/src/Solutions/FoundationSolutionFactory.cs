/*
 * Builds the SP37 13330 2012 foundation solution and serves its four library modules by fixed
 * name. Material libraries come either from a source that does not fill its collection or from one
 * that loads and saves RoadBedMaterials.mtl. Both loading library names yield reduction-factor
 * sources: one reads a defaults file once, and the other loads its file and saves it on Refresh.
 * Directories come from ResourceLookup.lty, while file names are literal strings.
 */
using System.Drawing;
using System.IO;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using App.Serialization.SP37ReductionFactorCollections;
using Localization;
using MaterialDocuments;
using Solutions3;

namespace Solutions
{
    internal partial class FoundationSolutionFactory : SolutionBase
    {
        public FoundationSolutionFactory()
        {
            // Registers the template setting with the literal value "default".
            SaveSetting(Resources.sSP37_13330_2012FactoryTemplate, "default");
        }

        /// <summary>
        /// A switch on a null string goes to the default case, so a null name and any unknown name
        /// both return null. LOADING_LIBRARY and EXTENDED_LOADING_LIBRARY produce reduction-factor
        /// sources, not loading sources.
        /// </summary>
        public override SolutionBase.SolutionModule CreateModule(string sModuleName)
        {
            switch (sModuleName)
            {
                case "MATERIAL_LIBRARY":
                {
                    return new EmptyMaterialsSource(this);
                }
                case "EXTENDED_MATERIAL_LIBRARY":
                {
                    return new MaterialsFileSource(this);
                }
                case "LOADING_LIBRARY":
                {
                    return new EmptyReductionFactorsSource(this);
                }
                case "EXTENDED_LOADING_LIBRARY":
                {
                    return new ReductionFactorsFileSource(this);
                }
                default:
                {
                    return null;
                }
            }
        }

        public override string Description
        {
            get { return Resources.sSP37_13330_2012FactoryDescription; }
        }


        public override string SolutionId
        {
            get
            {
                // Literal identifier, unlike the ODN factory, which takes its identifier from the
                // lookup.
                return "SP37_13330_2012_Factory";
            }
        }

        public override Image SolutionNewIcon
        {
            get
            {
                return Resources.new_construction;
            }
        }

        public override Image SolutionLastIcon
        {
            get
            {
                return Resources.last_new_consruction;
            }
        }

        public override Image SolutionMenuIcon
        {
            get
            {
                return Resources.last_new_consruction_16;
            }
        }

        private partial class EmptyMaterialsSource : SolutionModule
        {
            public EmptyMaterialsSource(SolutionBase solution)
                : base(solution)
            {
            }

            /// <summary>
            /// The constructor does not set this field, so GetObjectCore returns whatever it holds.
            /// </summary>
            private RoadBedCollection<Material> m_materials;

            public override void Refresh()
            {
            }

            protected override object GetObjectCore()
            {
                return m_materials;
            }
        }

        private class MaterialsFileSource : SolutionModule
        {
            private RoadBedCollection<Material> m_materials;

            /// <summary>
            /// Reads RoadBedMaterials.mtl through LookupText at construction. Refresh uses the same
            /// file name, but its directory comes from a different lookup id.
            /// </summary>
            public MaterialsFileSource(SolutionBase solution) : base(solution)
            {
                m_materials = new RoadBedCollection<Material>();
                MaterialListSerializer materialProvider = new MaterialListSerializer(m_materials, false);
                materialProvider.Load(solution.LookupText(Path.Combine(ResourceLookup.lty(13712), "RoadBedMaterials.mtl")));
            }

            public override void Refresh()
            {
                MaterialListSerializer materialProvider = new MaterialListSerializer(m_materials, false);
                materialProvider.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(13764), "RoadBedMaterials.mtl")));
            }

            protected override object GetObjectCore()
            {
                return m_materials;
            }
        }

        private class EmptyReductionFactorsSource : SolutionModule
        {
            private RoadBedCollection<SP37_13330_2012ReductionFactors> m_reductionFactors;

            /// <summary>
            /// Although Refresh does nothing, this source does load data: it reads a defaults file
            /// through LookupValue once at construction. Its file name literal differs from the one
            /// used in ReductionFactorsFileSource.
            /// </summary>
            public EmptyReductionFactorsSource(SolutionBase solution) : base(solution)
            {
                m_reductionFactors = new RoadBedCollection<SP37_13330_2012ReductionFactors>();
                SP37ReductionFactorsCollectionSerializer reductionFactorsProvider =
                    new SP37ReductionFactorsCollectionSerializer(m_reductionFactors);
                reductionFactorsProvider.Load(solution.LookupValue(Path.Combine(ResourceLookup.lty(13816),
                    "RoadBedSP37_13330_2012_DefaultReductoinFactors.rbrfs")));
            }

            /// <summary>
            /// Empty, so this module never persists changes made to its collection.
            /// </summary>
            public override void Refresh()
            {
            }

            protected override object GetObjectCore()
            {
                return m_reductionFactors;
            }
        }

        private class ReductionFactorsFileSource : SolutionModule
        {
            private RoadBedCollection<SP37_13330_2012ReductionFactors> m_reductionFactors;

            /// <summary>
            /// Loads through LookupText. Refresh writes the same file name under a directory taken
            /// from another lookup id.
            /// </summary>
            public ReductionFactorsFileSource(SolutionBase solution) : base(solution)
            {
                m_reductionFactors = new RoadBedCollection<SP37_13330_2012ReductionFactors>();
                SP37ReductionFactorsCollectionSerializer reductionFactorsProvider =
                    new SP37ReductionFactorsCollectionSerializer(m_reductionFactors);
                reductionFactorsProvider.Load(solution.LookupText(Path.Combine(ResourceLookup.lty(13904),
                    "RoadBedSP37_13330_2012_DefaultReductionFactors.rbrfs")));
            }

            /// <summary>
            /// Each save wraps the current collection in a new serializer, so nothing is cached
            /// between Refresh calls.
            /// </summary>
            public override void Refresh()
            {
                SP37ReductionFactorsCollectionSerializer reductionFactorsProvider =
                    new SP37ReductionFactorsCollectionSerializer(m_reductionFactors);
                reductionFactorsProvider.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(14000),
                    "RoadBedSP37_13330_2012_DefaultReductionFactors.rbrfs")));
            }

            protected override object GetObjectCore()
            {
                return m_reductionFactors;
            }
        }
    }
}
