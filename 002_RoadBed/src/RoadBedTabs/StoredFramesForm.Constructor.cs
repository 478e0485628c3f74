using System.Windows.Forms;
using App.TabControls;
using CalculationSolutions;
using ConstructionEditors;
using RoadBed.Dialogs;
using RoadBed.Ui.Loadings;
using RoadBedEditors2;
using RoadBedViews;

namespace RoadBedTabs
{
	// Constructor the form's other half lacks (CalculationSolution.CreateEditor calls it): one tab
	// per frame StoredFramesPanel shows or opens (construction, general, loadings, drainage) and
	// the results view, with the report writer of the Edit menu (RoadBed.Reporting).
	partial class StoredFramesForm
	{
		public StoredFramesForm(CalculationSolution solution)
			: base(solution)
		{
			components = null;
			constructionView = new TabPanelHost(this);
			InitializeComponent();
			ReportSections.ReportSectionBase reportSection = new RoadBed.Reporting.CalculationReportWriter();
			Forms.ManagedForm construction = new ConstructionEditor3(solution, reportSection);
			AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
			AddTab(RoadBed.Properties.Resources.sGeneralFrame, new GeneralCalculationEditor(solution));
			AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingsPage(solution));
			AddTab(RoadBed.Properties.Resources.sDrainageFrame, new DrainageSettingsPage(solution));
			AddTab(RoadBed.Properties.Resources.sResultFrame, new CalculationResultsView(solution, reportSection));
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
