/*
 * Builds the ODN solution and hands out its data modules by name. CreateModule maps each of seven
 * looked-up module names to a nested SolutionModule. File sources load a collection once in their
 * constructor and ignore Refresh, while template sources also load on construction and write their
 * collection back on Refresh. The blank materials and lookup-table sources return their field
 * without filling it. Every module name, directory and file segment comes from ResourceLookup.lty,
 * so names and paths can change only through that lookup.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using App.Serialization.ReductionFactorCollections;
using Localization;
using LoadingDocuments;
using MaterialDocuments;
using Solutions3;

namespace SolutionTemplates
{
    internal partial class OdnSolutionFactory : SolutionBase
    {
        public const string OldAliasesKey = "OLD_ALIACES";

        /// <summary>
        /// Registers the standard and extended template settings, each paired with a value taken
        /// from the lookup.
        /// </summary>
        public OdnSolutionFactory()
        {
            SaveSetting(Resources.sOdnFactoryTemplate, ResourceLookup.lty(16316));
            SaveSetting(Resources.sOdnFactoryExtendedTemplate, ResourceLookup.lty(16382));
        }

        /// <summary>
        /// Returns null for a null name and for any name that matches none of the seven lookups.
        /// The == comparison is ordinal string equality, so a difference in case or spacing also
        /// falls through to null. The first matching branch wins.
        /// </summary>
        public override SolutionBase.SolutionModule CreateModule(string sModuleName)
        {
            if (sModuleName == null)
            {
                return null;
            }
            if (sModuleName == ResourceLookup.lty(16126))
            {
                return new BlankMaterialsSource(this);
            }
            if (sModuleName == ResourceLookup.lty(16148))
            {
                return new LoadingsFileSource(this);
            }
            if (sModuleName == ResourceLookup.lty(16168))
            {
                return new ReductionFactorsFileSource(this);
            }
            if (sModuleName == ResourceLookup.lty(16200))
            {
                return new MaterialsTemplateSource(this);
            }
            if (sModuleName == ResourceLookup.lty(16232))
            {
                return new LoadingsTemplateSource(this);
            }
            if (sModuleName == ResourceLookup.lty(16262))
            {
                return new ReductionFactorsTemplateSource(this);
            }
            if (sModuleName == ResourceLookup.lty(16290))
            {
                return new LookupTablesSource(this);
            }
            return null;
        }

        public override string Description
        {
            get
            {
                return Resources.sOdnFactoryDescription;
            }
        }

        public override string SolutionId
        {
            get
            {
                return ResourceLookup.lty(16464);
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

        private partial class BlankMaterialsSource : SolutionModule
        {
            public BlankMaterialsSource(SolutionBase solution)
                : base(solution)
            {
            }

            /// <summary>
            /// Never assigned here, so GetObjectCore returns null for the blank materials source.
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

        private class LoadingsFileSource : SolutionModule
        {
            private RoadBedCollection<Loading> m_loadings;

            /// <summary>
            /// Loads the loadings once at construction, from a path resolved through LookupValue.
            /// Refresh below is empty, so this source never writes edits back.
            /// </summary>
            public LoadingsFileSource(SolutionBase solution) : base(solution)
            {
                m_loadings = new RoadBedCollection<Loading>();
                LoadingListSerializer loadingProvider = new LoadingListSerializer(m_loadings);
                loadingProvider.Load(solution.LookupValue(Path.Combine(ResourceLookup.lty(16602), ResourceLookup.lty(16616))));
            }

            public override void Refresh()
            {
            }

            protected override object GetObjectCore()
            {
                return m_loadings;
            }
        }

        private class ReductionFactorsFileSource : SolutionModule
        {
            private RoadBedCollection<ReductionFactors> m_reductionFactors;

            /// <summary>
            /// Same pattern for reduction factors: filled once through LookupValue and never saved.
            /// </summary>
            public ReductionFactorsFileSource(SolutionBase solution) : base(solution)
            {
                m_reductionFactors = new RoadBedCollection<ReductionFactors>();
                ReductionFactorsCollectionSerializer reductionFactorsProvider =
                    new ReductionFactorsCollectionSerializer(m_reductionFactors);
                reductionFactorsProvider.Load(solution.LookupValue(Path.Combine(ResourceLookup.lty(16650), ResourceLookup.lty(16664))));
            }

            public override void Refresh()
            {
            }

            protected override object GetObjectCore()
            {
                return m_reductionFactors;
            }
        }

        private partial class LookupTablesSource : SolutionModule
        {
            public LookupTablesSource(SolutionBase solution)
                : base(solution)
            {
            }

            /// <summary>
            /// Array of integer-keyed string tables that GetObjectCore returns as it stands; the
            /// constructor does not fill it.
            /// </summary>
            private Dictionary<int, string>[] m_tables;

            public override void Refresh()
            {
            }

            protected override object GetObjectCore()
            {
                return m_tables;
            }
        }

        private class MaterialsTemplateSource : SolutionModule
        {
            private RoadBedCollection<Material> m_materials;

            /// <summary>
            /// Template sources resolve their paths with LookupText rather than LookupValue. They
            /// load through a serializer that writes straight into the collection handed to it.
            /// </summary>
            public MaterialsTemplateSource(SolutionBase solution) : base(solution)
            {
                m_materials = new RoadBedCollection<Material>();
                MaterialListSerializer materialProvider = new MaterialListSerializer(m_materials, false);
                materialProvider.Load(solution.LookupText(Path.Combine(ResourceLookup.lty(16760), ResourceLookup.lty(16774))));
            }

            /// <summary>
            /// Writes the current collection to a path built from a separate pair of lookup ids
            /// rather than the constructor's pair, so the load and save locations are set
            /// independently. Each call wraps the same collection in a fresh serializer.
            /// </summary>
            public override void Refresh()
            {
                MaterialListSerializer materialProvider = new MaterialListSerializer(m_materials, false);
                materialProvider.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(16812), ResourceLookup.lty(16826))));
            }

            protected override object GetObjectCore()
            {
                return m_materials;
            }
        }

        private class LoadingsTemplateSource : SolutionModule
        {
            private RoadBedCollection<Loading> m_loadings;

            /// <summary>
            /// Fills the loadings template at construction through LookupText; Refresh below saves
            /// it back.
            /// </summary>
            public LoadingsTemplateSource(SolutionBase solution) : base(solution)
            {
                m_loadings = new RoadBedCollection<Loading>();
                LoadingListSerializer loadingProvider = new LoadingListSerializer(m_loadings);
                loadingProvider.Load(solution.LookupText(Path.Combine(ResourceLookup.lty(16864), ResourceLookup.lty(16878))));
            }

            /// <summary>
            /// Saves with a new serializer bound to m_loadings, to the path built from its own pair
            /// of lookup ids.
            /// </summary>
            public override void Refresh()
            {
                LoadingListSerializer loadingProvider = new LoadingListSerializer(m_loadings);
                loadingProvider.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(16914), ResourceLookup.lty(16928))));
            }

            protected override object GetObjectCore()
            {
                return m_loadings;
            }
        }

        private class ReductionFactorsTemplateSource : SolutionModule
        {
            private RoadBedCollection<ReductionFactors> m_reductionFactors;

            /// <summary>
            /// Same cycle for reduction factors: load on construction, save on Refresh.
            /// </summary>
            public ReductionFactorsTemplateSource(SolutionBase solution) : base(solution)
            {
                m_reductionFactors = new RoadBedCollection<ReductionFactors>();
                ReductionFactorsCollectionSerializer reductionFactorsProvider =
                    new ReductionFactorsCollectionSerializer(m_reductionFactors);
                reductionFactorsProvider.Load(solution.LookupText(Path.Combine(ResourceLookup.lty(16964), ResourceLookup.lty(16978))));
            }

            /// <summary>
            /// The save path comes from lookup ids distinct from those used when loading in the
            /// constructor.
            /// </summary>
            public override void Refresh()
            {
                ReductionFactorsCollectionSerializer reductionFactorsProvider =
                    new ReductionFactorsCollectionSerializer(m_reductionFactors);
                reductionFactorsProvider.Save(GetSolution().LookupText(Path.Combine(ResourceLookup.lty(17030), ResourceLookup.lty(17044))));
            }

            protected override object GetObjectCore()
            {
                return m_reductionFactors;
            }
        }
    }
}
