using System.Windows.Forms;
using App.TabControls;
using ConstructionEditing2;
using ho;
using RoadBed.Loadings.Editing;
using ConstructionViews;

namespace WorkspaceUi
{
    // Constructor the form's other half lacks (ReinforcementDocument.CreateEditor calls it): one
    // tab per frame FrameDocumentView shows or opens (construction, general, loadings) and the
    // construction chart, with the report writer of the Edit menu (App.Reports4).
    internal partial class WorkspaceForm
    {
        public WorkspaceForm(ReinforcementDocuments.ReinforcementDocument document)
            : base(document)
        {
            components = null;
            tabPanels = new TabPanelHost(this);
            InitializeComponent();
            Forms.ManagedForm construction = new ConstructionEditor3(document, new App.Reports4.CalculationReportWriter());
            AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
            AddTab(RoadBed.Properties.Resources.sGeneralFrame, new GeneralCalculationEditor(document));
            AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingsPage(document));
            ConstructionChartControl chart = new ConstructionChartControl(document);
            AddTab(RoadBed.Properties.Resources.sResultFrame, chart);
            // An edit of the construction redraws the chart, as in FrameDocumentView.
            construction.Changed += delegate { chart.RefreshReport(); };
            // Only the construction frame loads the document when the editor is built: InitStoredFrames
            // would also run the LoadingsPage frame's DoInit, which asks the factory for its library modules
            // under hidden ids, gets null and throws.
            construction.Init();
        }

        private void AddTab(string title, Control frame)
        {
            TabPage page = new TabPage(title);
            frame.Dock = DockStyle.Fill;
            page.Controls.Add(frame);
            tabControl.TabPages.Add(page);
        }
    }
}
