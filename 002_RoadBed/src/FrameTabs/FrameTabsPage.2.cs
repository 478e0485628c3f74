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
            AddTab(RoadBed.Properties.Resources.sConstructionFrame, new ConstructionEditorForm(session, reportSection));
            AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingsEditor(session));
            AddTab(RoadBed.Properties.Resources.sDrainageFrame, new GeneralParametersPanel(session));
            AddTab(RoadBed.Properties.Resources.sResultFrame, new CalculationResultsView(session, reportSection));
            // The frames load the document once, when the editor is built.
            InitStoredFrames();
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
