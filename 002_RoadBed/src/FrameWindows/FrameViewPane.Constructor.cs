using System.Windows.Forms;
using App.TabControls;
using ConstructionEditor;
using CalculationEditors;
using RoadBed.Loadings.Forms;
using RoadBed.Settings;
using RoadBedViews;

namespace FrameWindows
{
    // Constructor the pane's other half lacks (CalculationSessions.CalculationDocument.CreateEditor
    // calls it): one tab per frame DocumentWindow shows or opens (construction, general, loadings,
    // drainage) and the results view, with the report of the Edit menu (CalculationReports3).
    internal partial class FrameViewPane
    {
        public FrameViewPane(CalculationSessions.CalculationDocument document)
            : base(document)
        {
            components = null;
            tabHost = new TabPanelHost(this);
            InitializeComponent();
            this.Disposed += new System.EventHandler(this.OnPaneDisposed);
            ReportSections.ReportSectionBase reportSection = new CalculationReports3.CalculationReport();
            Forms.ManagedForm construction = new ConstructionPage(document, reportSection);
            AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
            AddTab(RoadBed.Properties.Resources.sGeneralFrame, new GeneralCalculationForm(document));
            AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new ReductionFactorsPage(document));
            AddTab(RoadBed.Properties.Resources.sDrainageFrame, new GeneralCalculationPage(document));
            AddTab(RoadBed.Properties.Resources.sResultFrame, new CalculationResultsView(document, reportSection));
            // The frames of every tab load the document once, when the editor is built.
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
