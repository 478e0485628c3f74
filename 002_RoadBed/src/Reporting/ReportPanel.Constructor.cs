using System;
using System.Windows.Forms;
using Calculations.Sessions;
using Layers.Editor;
using RoadBedViews;

namespace Reporting {
	/// <summary>
	/// The constructor the panel's other half lacks (CalculationSession.CreateEditor calls it): the construction
	/// editor fills the upper part of the split, the results view the lower one, and both write their reports through
	/// the calculation report of the Edit menu (App.Reports3).
	/// </summary>
	partial class ReportPanel {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ReportPanel(CalculationSession session)
			: base(session) {
			components = null;
			InitializeComponent();
			reportSection = new App.Reports3.CalculationReport();
			constructionEditor = new ConstructionEditor3(session);
			constructionEditor.Dock = DockStyle.Fill;
			splitContainer.Panel1.Controls.Add(constructionEditor);
			resultsView = new CalculationResultsView(session, reportSection);
			resultsView.Dock = DockStyle.Fill;
			splitContainer.Panel2.Controls.Add(resultsView);
			// An edit of the construction refreshes the results; applying the checked calculations in the results
			// view brings the editor up to date.
			constructionEditor.Changed += new EventHandler(ResultsRefreshHandler);
			resultsView.Changed += new EventHandler(EditorActivateHandler);
			// The editor loads the session's variants once, when the panel is built.
			constructionEditor.Init();
		}
	}
}
