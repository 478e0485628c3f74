namespace dp
{
    /// <summary>
    /// The general-data page of the PNST hard-surface document that FrameDocumentForm opens from
    /// its general button (no file held it). Only what the caller uses is here: the frame itself,
    /// on the document; its fields are in no file.
    /// </summary>
    internal class LoadingsPage : Forms.ManagedForm
    {
        public LoadingsPage(Documents.CalculationDocument document)
            : base(document)
        {
        }
    }
}
