using System.Windows.Forms;
using App.TabControls;
using ConstructionEditor2;
using LoadingsEditors;
using GeneralCalculationPages;
using RoadBedViews;

namespace StackFrameTabs
{
    // Constructor the document's other half lacks
    // (CalculationSolutions2.CalculationSolution.CreateEditor calls it): one tab per frame
    // WorkFrame shows or opens (construction, general, loadings, drainage) and the results view,
    // with the report of the Edit menu (RoadBedReports2).
    internal partial class StackFrameTabbedDocument
    {
        public StackFrameTabbedDocument(CalculationSolutions2.CalculationSolution document)
            : base(document)
        {
            components = null;
            tabPanelHost = new TabPanelHost(this);
            InitializeComponent();
            ReportSections.ReportSectionBase reportSection = new RoadBedReports2.CalculationReport();
            Forms.ManagedForm construction = new ConstructionPage(document, reportSection);
            AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
            AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingEditor2(document));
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
