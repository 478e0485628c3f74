/*
 * Ties the PnstHard solution factory to a document format. It creates CalculationSession documents
 * and passes loading and saving to the shared RoadBedCalculationSerializer instance. Import is
 * switched off.
 */
using System;

using Documents;
using Exchange;
using App.Tree;
using CalculationSessions2;

namespace SolutionDocuments
{
	internal class SolutionDocumentFormat : ExchangeFormat
	{
		public SolutionDocumentFormat() : base(new HardSolutionFactories.HardSolutionFactory())
		{
		}

		public override string State
		{
			get { return (string.Empty); }
		}

		public override string Name
		{
			get { return (RoadBed.Properties.Resources.sPnstHardFactoryName); }
		}

		public override CalculationDocument CreateDocument()
		{
			return (new CalculationSession(GetSolution()));
		}

		public override void LoadDocument(ConfigNode node, CalculationDocument document)
		{
			// A document of any other type is skipped without an error, so nothing is read into
			// it.
			CalculationSession session = document as CalculationSession;
			if (session != null)
			{
				RoadBed.Persistence5.RoadBedCalculationSerializer.Instance.LoadFromDocument(node, session);
			}
		}

		public override void SaveDocument(ConfigNode node, CalculationDocument document)
		{
			// For any other document type nothing is written, and node is left as it was.
			CalculationSession session = document as CalculationSession;
			if (session != null)
			{
				RoadBed.Persistence5.RoadBedCalculationSerializer.Instance.SaveToDocument(node, session);
			}
		}

		/// <summary>
		/// CanImport is false, and ImportFilter and ImportDocument throw NotSupportedException if
		/// they are reached anyway.
		/// </summary>
		public override bool CanImport
		{
			get { return (false); }
		}

		public override string ImportFilter
		{
			get { throw new NotSupportedException(); }
		}

		public override void ImportDocument(string fileName, CalculationDocument document)
		{
			throw new NotSupportedException();
		}
	}
}
