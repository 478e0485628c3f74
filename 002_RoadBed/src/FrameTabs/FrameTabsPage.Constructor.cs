using System.Windows.Forms;
using App.TabControls;
using CalculationSessions2;
using ConstructionEditing;
using LoadingEditors2;
using RoadBed.Panels;
using RoadBedViews;

namespace FrameTabs
{
    // Constructor the page's other half lacks (CalculationSession.CreateEditor calls it): one tab
    // per frame FrameDocumentForm shows or opens (construction, loadings, drainage) and the
    // results view, with the report builder of the Edit menu (CalculationReports4).
    partial class FrameTabsPage
    {
        public FrameTabsPage(CalculationSession session)
            : base(session)
        {
            components = null;
            tabHost = new TabPanelHost(this);
            InitializeComponent();
            ReportSections.ReportSectionBase reportSection = new CalculationReports4.CalculationReportBuilder();
            Forms.ManagedForm construction = new ConstructionEditorForm(session, reportSection);
            AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
            AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingsEditor(session));
            AddTab(RoadBed.Properties.Resources.sDrainageFrame, new GeneralParametersPanel(session));
            AddTab(RoadBed.Properties.Resources.sResultFrame, new CalculationResultsView(session, reportSection));
            // Only the construction frame loads the document when the editor is built: InitStoredFrames
            // would also run the LoadingsEditor frame's DoInit, which asks the factory for its library modules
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
