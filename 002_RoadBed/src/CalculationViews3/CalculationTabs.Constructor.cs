using System.Windows.Forms;
using App.TabControls;
using RoadBed.Editing;

namespace CalculationViews3
{
	// Constructor the tabs' other half lacks (ComparisonDocument.CreateEditor calls it): the
	// comparison's edit frame on a tab (ReportViews.CalculationReportPanel is left out of the build).
	internal partial class CalculationTabs
	{
		public CalculationTabs(Comparison.ComparisonDocument document)
			: base(document)
		{
			components = null;
			tabHost = new TabPanelHost(this);
			InitializeComponent();
			AddTab(RoadBed.Properties.Resources.sGeneralFrame, new CalculationEditForm(document));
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
