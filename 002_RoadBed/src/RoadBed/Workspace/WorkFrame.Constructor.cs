namespace RoadBed.Workspace
{
    using System;
    using System.Windows.Forms;
    using CalculationSolutions2;
    using ConstructionEditor2;
    using RoadBedViews;

    // Constructor the frame's other half lacks (CalculationSolutions2.CalculationSolution.CreateEditor
    // calls it): the construction page fills the upper part of the split, the results view the
    // lower one, both writing through the report of the Edit menu (RoadBedReports2).
    internal partial class WorkFrame
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public WorkFrame(CalculationSolution solution)
            : base(solution)
        {
            components = null;
            InitializeComponent();
            _reportSection = new RoadBedReports2.CalculationReport();
            _constructionPage = new ConstructionPage(solution, _reportSection);
            _constructionPage.Dock = DockStyle.Fill;
            _scRadconCalc.Panel1.Controls.Add(_constructionPage);
            _resultsView = new CalculationResultsView(solution, _reportSection);
            _resultsView.Dock = DockStyle.Fill;
            _scRadconCalc.Panel2.Controls.Add(_resultsView);
            _constructionPage.Changed += new EventHandler(RefreshResultsView);
            _resultsView.Changed += new EventHandler(ActivateConstructionPage);
            // The page loads the document's variants once, when the editor is built.
            _constructionPage.Init();
        }
    }
}
