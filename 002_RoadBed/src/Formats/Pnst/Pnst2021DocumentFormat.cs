/*
 * Ties the Pnst2021 solution factory to the exchange framework. Documents are CalculationSolution
 * instances, loading and saving pass through the serializer, and import is turned off.
 */
using System;

using Documents;
using Exchange;
using App.Tree;
using CalculationSolutions2;
using RoadBed.Persistence4;

namespace Formats.Pnst
{
    class Pnst2021DocumentFormat : ExchangeFormat
	{
		public Pnst2021DocumentFormat() : base(new SolutionFactories.Pnst2021SolutionFactory())
		{
		}

		public override string State
		{
			// Unlike the Gost71404 format, which returns an empty string, this reports the
			// canceled status text from resources.
			get { return RoadBed.Properties.Resources.sStatusCanceled; }
		}

		public override string Name
		{
			get { return RoadBed.Properties.Resources.sPnst2021FactoryName; }
		}

		public override CalculationDocument CreateDocument()
		{
			CalculationDocument doc = new CalculationSolution(GetSolution());
			return doc;
		}

		public override void LoadDocument(ConfigNode sourceDoc, CalculationDocument doc)
		{
			// Any document that is not a CalculationSolution makes the as-cast give null and is
			// skipped silently.
			CalculationSolution pnstDoc = doc as CalculationSolution;
			if (pnstDoc != null)
			{
				CalculationSerializer.Instance.LoadFromDocument(sourceDoc, pnstDoc);
			}
		}

		public override void SaveDocument(ConfigNode destDoc, CalculationDocument doc)
		{
			CalculationSolution pnstDoc = doc as CalculationSolution;
			if (pnstDoc != null)
			{
				CalculationSerializer.Instance.SaveToDocument(destDoc, pnstDoc);
			}
		}

		public override bool CanImport
		{
			// Import is off; the filter getter and ImportDocument both throw
			// NotSupportedException.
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
