/*
 * Exchange format tied to the ODN solution factory. It creates CalculationSession documents and
 * routes load and save to the session serializer and import to the legacy importer. Load and save
 * silently do nothing when handed a document of another type, while import casts directly and
 * throws an InvalidCastException instead.
 */
using App.Tree;
using Calculations.Sessions;
using CalculationStorage;
using Documents;
using Exchange;
using Import.Legacy;

namespace Documents2
{
    internal class OdnFileFormat : ExchangeFormat
    {
        public OdnFileFormat() : base(new SolutionTemplates.OdnSolutionFactory())
        {
        }

        #region ExchangeFormat abstract members

        /// <summary>
        /// Reports the canceled-status resource text as this format's state.
        /// </summary>
        public override string State
        {
            get { return RoadBed.Properties.Resources.sStatusCanceled; }
        }

        public override string Name
        {
            get { return RoadBed.Properties.Resources.sOdnFactoryName; }
        }

        #endregion

        #region Document creation

        public override CalculationDocument CreateDocument()
        {
            CalculationDocument result = new CalculationSession(GetSolution());
            return result;
        }

        #endregion


        #region Document data members

        /// <summary>
        /// The as-cast yields null for any other document type, so such a document is left
        /// untouched and no error is raised.
        /// </summary>
        public override void LoadDocument(ConfigNode document, CalculationDocument dataObject)
        {
            CalculationSession calculation = dataObject as CalculationSession;
            if (calculation != null)
            {
                CalculationDocumentSerializer.Instance.LoadFromDocument(document, calculation);
            }
        }

        public override void SaveDocument(ConfigNode document, CalculationDocument dataObject)
        {
            CalculationSession calculation = dataObject as CalculationSession;

            if (calculation != null)
            {
                CalculationDocumentSerializer.Instance.SaveToDocument(document, calculation);
            }
        }

        #endregion

        #region Import members

        public override bool CanImport
        {
            get { return true; }
        }

        public override string ImportFilter
        {
            get { return ""; }
        }

        public override void ImportDocument(string sFileName, CalculationDocument dataObject)
        {
            LegacyCalculationImporter provider = new LegacyCalculationImporter();
            // Unlike load and save, this cast throws when the document is not a
            // CalculationSession.
            provider.Import( sFileName, (CalculationSession)dataObject );
        }

        #endregion

    }
}
