/*
 * Exchange format for comparison projects: it owns a new ComparisonSolution, creates
 * ComparisonDocument instances for it and persists them through the general calculation
 * serializer. Load and save act only on ComparisonDocument instances and skip any other document
 * type without error. Import is supported and hands the file to a ComparisonFileImporter. Name and
 * State are plain resource strings.
 */
using App.Tree;

namespace Formats
{
    using System;


    internal partial class ComparisonFormat : Exchange.ExchangeFormat
    {
        /// <summary>
        /// Each format instance builds its own ComparisonSolution, whose constructor writes a
        /// setting into user preferences.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ComparisonFormat() : base(new Catalog.ComparisonSolution())
        {
        }


        public override string State
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            string stateTopic =
                            RoadBed.Properties.Resources.sStatusCanceled;

            return stateTopic;
        }
        }

        public override string Name
        {
        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
            string name
                        = RoadBed.Properties.Resources.sComparsionFactoryName;

            return name;
        }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Documents.CalculationDocument CreateDocument()
        {
            // The new document shares this format's solution object, so it reports the same
            // solution identifier.
            Documents.CalculationDocument rv = new Comparison.ComparisonDocument(this.GetSolution());
            return rv;
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void LoadDocument(ConfigNode doc, Documents.CalculationDocument calcDoc)
        {
            // The as cast yields null for other document types, which makes this call a no-op for
            // them rather than an error.
            Comparison.ComparisonDocument calcDocument = calcDoc as Comparison.ComparisonDocument;

            if (calcDocument != null)
            {
                RoadBed.Persistence.GeneralCalculationSerializer.Instance.LoadFromDocument(doc, calcDocument);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void SaveDocument(ConfigNode doc, Documents.CalculationDocument calcDoc)
        {
            Comparison.ComparisonDocument calcDocument = calcDoc as Comparison.ComparisonDocument;

            if (calcDocument != null)
            {
                RoadBed.Persistence.GeneralCalculationSerializer.Instance.SaveToDocument(doc, calcDocument);
            }
        }

        public override bool CanImport
        {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                bool rv = true;
                return rv;
            }
        }

        public override string ImportFilter
        {
            [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The filter text is returned as is for callers that check CanImport, which is
                // true here.
                string rv = Localization.ResourceLookup.lty( 9980);
                return rv;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void ImportDocument(string fileName, Documents.CalculationDocument arrangeDoc)
        {
            // A new importer is made for each call. Unlike LoadDocument, the direct cast throws
            // InvalidCastException when the document is not a ComparisonDocument.
            Import.ComparisonFileImporter imp = new Import.ComparisonFileImporter();

            imp.ImportFile(fileName, (Comparison.ComparisonDocument)arrangeDoc);
        }
    }
}
