using System.Windows.Forms;
using App.TabControls;
using Layers.Editor;
using GeneralCalculationEditors;
using LoadingEditors;
using Formation.Dialogs;
using RoadBedViews;

namespace Workbench
{
	// Constructor the form's other half lacks
	// (Calculations.Sessions.CalculationSession.CreateEditor calls it): one tab per frame
	// ReportPanel shows or opens (construction, general, loadings, drainage) and the results view,
	// with the calculation report of the Edit menu (App.Reports3).
	internal partial class WorkbenchForm
	{
		public WorkbenchForm(Calculations.Sessions.CalculationSession document)
			: base(document)
		{
			components = null;
			_loadingsEditControl = new TabPanelHost(this);
			InitializeComponent();
			ReportSections.ReportSectionBase reportSection = new App.Reports3.CalculationReport();
			Forms.ManagedForm construction = new ConstructionEditor3(document);
			AddTab(RoadBed.Properties.Resources.sConstructionFrame, construction);
			AddTab(RoadBed.Properties.Resources.sGeneralFrame, new GeneralCalculationEditor(document));
			AddTab(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingPage(document));
			AddTab(RoadBed.Properties.Resources.sDrainageFrame, new DrainageOptionsPage(document));
			AddTab(RoadBed.Properties.Resources.sResultFrame, new CalculationResultsView(document, reportSection));
			// Only the construction frame loads the document when the editor is built: InitStoredFrames
			// would also run the LoadingPage frame's DoInit, which asks the factory for its library modules
			// under hidden ids, gets null and throws.
			construction.Init();
		}

		private void AddTab(string title, Control frame)
		{
			TabPage page = new TabPage(title);
			frame.Dock = DockStyle.Fill;
			page.Controls.Add(frame);
			_loadingsTabControl.TabPages.Add(page);
		}
	}
}
