namespace db
{
    /// <summary>
    /// The general-data page of the PNST 2021 document that WorkFrame opens from its general
    /// button and LoadingEditor2 looks for among the stored frames (no file held it). Only what
    /// the callers use is here: the frame itself, on the document; its fields are in no file.
    /// </summary>
    internal class GeneralCommand : Forms.ManagedForm
    {
        public GeneralCommand(Documents.CalculationDocument document)
            : base(document)
        {
        }
    }
}
