using System.Windows.Forms;
using App.TabControls;
using dl;
using Editors2;
using cn;
using RoadBed.Editors;
using RoadBedViews;

namespace StackFrameViews
{
    // Constructor the document's other half lacks (CalculationSessionVariant.CreateEditor calls
    // it): one tab per frame FrameManagerForm shows or opens (frame store, general, loadings,
    // drainage) and the results view, with the report writer of the Edit menu (Reporting2).
    internal partial class StackFrameDocument
    {
        public StackFrameDocument(Calculations.Variants.CalculationSessionVariant document)
            : base(document)
        {
            components = null;
            tabPanelHost = new TabPanelHost(this);
            InitializeComponent();
            ReportSections.ReportSectionBase reportSection = new Reporting2.CalculationReportWriter();
            Forms.ManagedForm construction = new FrameStore(document, reportSection);
            AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
            AddTab(RoadBed.Properties.Resources.sGeneralFrame, new CalculationEditorForm(document));
            AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingEditorPage(document));
            AddTab(RoadBed.Properties.Resources.sDrainageFrame, new RoadBedSettingsPage(document));
            AddTab(RoadBed.Properties.Resources.sResultFrame, new CalculationResultsView(document, reportSection));
            // Only the construction frame loads the document when the editor is built: InitStoredFrames
            // would also run the cn.LoadingEditorPage frame's DoInit, which asks the factory for its library modules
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
