using System.Windows.Forms;
using App.TabControls;
using Layers.Editing;
using LoadingEditor;
using RoadBed.Editors2;
using RoadBed.Editors3;
using RoadBedViews;
using SolutionSessions;

namespace RoadBed.Ui.Tabs
{
	// Constructor the form's other half lacks (SolutionCalculationSession.CreateEditor calls it):
	// one tab per frame WorkspaceFrame shows or opens (construction, general, loadings, drainage)
	// and the results view, with the report writer of the Edit menu (RoadBedReporting).
	internal partial class StoredFrameTabForm
	{
		public StoredFrameTabForm(SolutionCalculationSession session)
			: base(session)
		{
			_loadingsPage = new TabPanelHost(this);
			InitializeComponent();
			ReportSections.ReportSectionBase reportSection = new RoadBedReporting.ReportWriter();
			Forms.ManagedForm construction = new ConstructionLayersEditor(session, reportSection);
			AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
			AddTab(RoadBed.Properties.Resources.sGeneralFrame, new RoadBedEditor(session));
			AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingEditorControl(session));
			AddTab(RoadBed.Properties.Resources.sDrainageFrame, new DrainageArrangementsPage(session));
			AddTab(RoadBed.Properties.Resources.sResultFrame, new CalculationResultsView(session, reportSection));
			// Only the construction frame loads the document when the editor is built: InitStoredFrames
			// would also run the LoadingEditorControl frame's DoInit, which asks the factory for its library modules
			// under hidden ids, gets null and throws.
			construction.Init();
		}

		private void AddTab(string title, Control frame)
		{
			TabPage page = new TabPage(title);
			frame.Dock = DockStyle.Fill;
			page.Controls.Add(frame);
			_tabControl.TabPages.Add(page);
		}
	}
}
