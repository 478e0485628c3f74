using System;
using System.Windows.Forms;
using CalculationSessions2;
using ConstructionEditing;
using RoadBedViews;

namespace FrameViews
{
	// Constructor the form's other half lacks (CalculationSession.CreateEditor calls it): the
	// construction editor fills the upper part of the split, the results view the lower one, both
	// writing through the report builder of the Edit menu (CalculationReports4).
	internal partial class FrameDocumentForm
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public FrameDocumentForm(CalculationSession session)
			: base(session)
		{
			components = null;
			InitializeComponent();
			_reportSection = new CalculationReports4.CalculationReportBuilder();
			_constructionEditor = new ConstructionEditorForm(session, _reportSection);
			_constructionEditor.Dock = DockStyle.Fill;
			_splitContainer.Panel1.Controls.Add(_constructionEditor);
			_resultsView = new CalculationResultsView(session, _reportSection);
			_resultsView.Dock = DockStyle.Fill;
			_splitContainer.Panel2.Controls.Add(_resultsView);
			// An edit of the construction refreshes the results; the results view brings the
			// editor up to date.
			_constructionEditor.Changed += new EventHandler(RefreshResults);
			_resultsView.Changed += new EventHandler(RefreshEditor);
			// The page loads the document's variants once, when the editor is built.
			_constructionEditor.Init();
		}
	}
}
