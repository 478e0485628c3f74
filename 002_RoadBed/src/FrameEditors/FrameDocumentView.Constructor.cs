namespace FrameEditors
{
    using System;
    using System.Windows.Forms;
    using ConstructionEditing2;
    using ConstructionViews;
    using ReinforcementDocuments;

    // Constructor the view's other half lacks (ReinforcementDocument.CreateEditor calls it): the
    // construction editor fills the upper part of the split, the construction chart the lower one;
    // reports go through the report writer of the Edit menu (App.Reports4).
    internal partial class FrameDocumentView
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameDocumentView(ReinforcementDocument document)
            : base(document)
        {
            InitializeComponent();
            this.reportSection = new App.Reports4.CalculationReportWriter();
            this.sAnalysisType = new ConstructionEditor3(document, this.reportSection);
            this.sAnalysisType.Dock = DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Add(this.sAnalysisType);
            this.projectMode = new ConstructionChartControl(document);
            this.projectMode.Dock = DockStyle.Fill;
            this.splitContainer1.Panel2.Controls.Add(this.projectMode);
            // An edit of the construction redraws the chart.
            this.sAnalysisType.Changed += new EventHandler(RefreshChart);
            // The page loads the document's variants once, when the editor is built.
            this.sAnalysisType.Init();
        }
    }
}
