/*
 * Exchange format backed by a FoundationSolutionFactory that creates, loads and saves
 * CalculationSessions.CalculationDocument instances through the shared CalculationSerializer.
 */
#region

using System;
using RoadBed.Persistence2;
using App.Tree;

#endregion

namespace DocumentFormats
{
    internal class DocumentSolutionFormat : Exchange.ExchangeFormat
    {
        public DocumentSolutionFormat() : base(new Solutions.FoundationSolutionFactory())
        {
        }

        public override string State
        {
            get { return String.Empty; }
        }

        public override string Name
        {
            get { return RoadBed.Properties.Resources.sSP37_13330_2012FactoryName; }
        }

        public override Documents.CalculationDocument CreateDocument()
        {
            return new CalculationSessions.CalculationDocument(GetSolution());
        }

        public override void LoadDocument(ConfigNode node, Documents.CalculationDocument document)
        {
            // A document of any other type is skipped without an error, and nothing is read into
            // it.
            var v = document as CalculationSessions.CalculationDocument;
            if (v != null)
                CalculationSerializer.Instance.LoadFromDocument(node, v);
        }

        public override void SaveDocument(ConfigNode node, Documents.CalculationDocument document)
        {
            // As with loading, a document of another type is left unsaved with no error.
            var v = document as CalculationSessions.CalculationDocument;
            if (v != null)
                CalculationSerializer.Instance.SaveToDocument(node, v);
        }

        /// <summary>
        /// Import is switched off here, and ImportFilter and ImportDocument both throw
        /// NotSupportedException, so callers must test CanImport first.
        /// </summary>
        public override bool CanImport
        {
            get { return false; }
        }

        public override string ImportFilter
        {
            get { throw new NotSupportedException(); }
        }

        public override void ImportDocument(string file, Documents.CalculationDocument doc)
        {
            throw new NotSupportedException();
        }
    }
}
