using System;
using System.Windows.Forms;
using CalculationSolutions;
using ConstructionEditors;
using RoadBedViews;

namespace RoadBed.Views
{
	// Constructor the panel's other half lacks (CalculationSolution.CreateEditor calls it): the
	// construction editor fills the upper part of the split, the results view the lower one, both
	// writing through the report writer of the Edit menu (RoadBed.Reporting).
	partial class StoredFramesPanel
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StoredFramesPanel(CalculationSolution solution)
			: base(solution)
		{
			components = null;
			InitializeComponent();
			reportSection = new RoadBed.Reporting.CalculationReportWriter();
			constructionEditor = new ConstructionEditor3(solution, reportSection);
			constructionEditor.Dock = DockStyle.Fill;
			splitContainerForms.Panel1.Controls.Add(constructionEditor);
			resultsView = new CalculationResultsView(solution, reportSection);
			resultsView.Dock = DockStyle.Fill;
			splitContainerForms.Panel2.Controls.Add(resultsView);
			constructionEditor.Changed += new EventHandler(RefreshResultsView);
			resultsView.Changed += new EventHandler(ActivateConstructionEditor);
			// The page loads the document's variants once, when the editor is built.
			constructionEditor.Init();
		}
	}
}
