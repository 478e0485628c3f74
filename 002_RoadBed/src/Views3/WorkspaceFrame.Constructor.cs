using System;
using System.Windows.Forms;
using Layers.Editing;
using RoadBedViews;
using SolutionSessions;

namespace Views3
{
    // Constructor the frame's other halves lack (SolutionCalculationSession.CreateEditor calls it):
    // the layers editor fills the upper part of the split, the results view the lower one, both
    // writing through the report writer of the Edit menu (RoadBedReporting).
    partial class WorkspaceFrame
    {
        public WorkspaceFrame(SolutionCalculationSession session)
            : base(session)
        {
            InitializeComponent();
            reportSection = new RoadBedReporting.ReportWriter();
            ctlGeneralFrame = new ConstructionLayersEditor(session, reportSection);
            ctlGeneralFrame.Dock = DockStyle.Fill;
            splitContainerEditMain.Panel1.Controls.Add(ctlGeneralFrame);
            resultsView = new CalculationResultsView(session, reportSection);
            resultsView.Dock = DockStyle.Fill;
            splitContainerEditMain.Panel2.Controls.Add(resultsView);
            ctlGeneralFrame.Changed += new EventHandler(RefreshResultsView);
            resultsView.Changed += new EventHandler(RefreshLayersEditor);
            // The editor loads the document's variants once, when the frame is built.
            ctlGeneralFrame.Init();
        }
    }
}
