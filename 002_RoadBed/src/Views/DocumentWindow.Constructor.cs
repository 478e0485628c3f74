namespace Views
{
    using System;
    using System.Windows.Forms;
    using ConstructionEditor;
    using RoadBedViews;

    // Constructor the window's other half lacks (CalculationSessions.CalculationDocument.CreateEditor
    // calls it): the construction page fills the upper part of the split, the results view the
    // lower one, both writing through the report of the Edit menu (CalculationReports3).
    internal partial class DocumentWindow
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DocumentWindow(CalculationSessions.CalculationDocument document)
            : base(document)
        {
            _components = null;
            InitializeComponent();
            _reportSection = new CalculationReports3.CalculationReport();
            _constructionPage = new ConstructionPage(document, _reportSection);
            _constructionPage.Dock = DockStyle.Fill;
            _splitContainer.Panel1.Controls.Add(_constructionPage);
            _resultsView = new CalculationResultsView(document, _reportSection);
            _resultsView.Dock = DockStyle.Fill;
            _splitContainer.Panel2.Controls.Add(_resultsView);
            _constructionPage.Changed += new EventHandler(RefreshResults);
            _resultsView.Changed += new EventHandler(ActivateConstructionPage);
            // The page loads the document's variants once, when the editor is built.
            _constructionPage.Init();
        }
    }
}
