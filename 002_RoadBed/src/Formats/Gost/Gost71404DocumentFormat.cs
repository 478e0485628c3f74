/*
 * Connects the Gost71404 solution factory to the exchange framework. New documents are
 * CalculationSessionVariant instances, loading and saving go through the shared serializer
 * instance, and import is turned off.
 */
using System;

using Documents;
using Exchange;
using App.Tree;
using Calculations.Variants;
using RoadBed.Persistence3;

namespace Formats.Gost
{
	class Gost71404DocumentFormat : ExchangeFormat
	{
		public Gost71404DocumentFormat() : base(new Templates.Gost.Gost71404SolutionFactory())
		{
		}

		public override string State
		{
			get { return string.Empty; }
		}

		public override string Name
		{
			get { return RoadBed.Properties.Resources.sGostP71404_2024FactoryName; }
		}

		public override CalculationDocument CreateDocument()
		{
			// Each call makes a fresh variant from this format's GetSolution() result.
			CalculationDocument doc = new CalculationSessionVariant(GetSolution());
			return doc;
		}

		public override void LoadDocument(ConfigNode sourceDoc, CalculationDocument doc)
		{
			// The as-cast yields null for any other document type, so such a document is skipped
			// without an exception.
			CalculationSessionVariant pnstDoc = doc as CalculationSessionVariant;
			if (pnstDoc != null)
			{
				CalculationSerializer.Instance.LoadFromDocument(sourceDoc, pnstDoc);
			}
		}

		public override void SaveDocument(ConfigNode destDoc, CalculationDocument doc)
		{
			CalculationSessionVariant pnstDoc = doc as CalculationSessionVariant;
			if (pnstDoc != null)
			{
				CalculationSerializer.Instance.SaveToDocument(destDoc, pnstDoc);
			}
		}

		public override bool CanImport
		{
			// Returns false; ImportFilter and ImportDocument both throw NotSupportedException, so
			// callers need to check this first.
			get { return false; }
		}

		public override string ImportFilter
		{
			get { throw new NotSupportedException(); }
		}

		public override void ImportDocument(
			string fileName,
			CalculationDocument doc)
		{
			throw new NotSupportedException();
		}
	}
}
