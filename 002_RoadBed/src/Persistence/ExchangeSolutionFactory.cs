using System;
using Documents;
using App.Tree;
using SolutionSessions;

namespace Persistence
{
	class ExchangeSolutionFactory : Exchange.ExchangeFormat
	{
		public ExchangeSolutionFactory() : base(new SolutionFactories2.TemplateSolutionFactory())
		{
		}

		/// State of factory.
		public override string State
		{
			get { return RoadBed.Properties.Resources.sStatusCanceled; }
		}

		/// Name of factory.
		public override string Name
		{
			get { return RoadBed.Properties.Resources.sPnstFactoryName; }
		}

		/// Create new model.
		/// Project model.
		public override CalculationDocument CreateDocument()
		{
			return	new SolutionCalculationSession(GetSolution());
		}

		/// Load model from document.
		/// Document root.
		/// Project model.
		public override void LoadDocument(ConfigNode document,
			CalculationDocument model)
		{
			// A model that is not a SolutionCalculationSession is skipped, so loading it leaves it
			// unchanged without raising an error.
			SolutionCalculationSession project_model = model as SolutionCalculationSession;
			if (project_model != null)
				RoadBed.Persistence6.CalculationSerializer.Instance.LoadFromDocument(document, project_model);
		}

		/// Save model to the document.
		/// Document root.
		/// Project model.
		public override void SaveDocument(ConfigNode document,
			CalculationDocument model)
		{
			// As in loading, any other document type is skipped, so nothing is written for it.
			SolutionCalculationSession project_model = model as SolutionCalculationSession;
			if (project_model != null)
				RoadBed.Persistence6.CalculationSerializer.Instance.SaveToDocument(document, project_model);
		}

		/// Import is not available
		public override bool CanImport { get { return false; } }

		/// Import is not available
		public override string ImportFilter { get { throw (new NotSupportedException()); } }

		/// Import is not available
		public override void ImportDocument(string file, CalculationDocument model) { throw (new NotSupportedException()); }
	}
}
