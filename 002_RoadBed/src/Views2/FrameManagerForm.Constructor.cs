using System;
using System.Windows.Forms;
using Calculations.Variants;
using RoadBedViews;
using dl;

namespace Views2
{
    // Constructor the form's other half lacks (CalculationSessionVariant.CreateEditor calls it): the
    // frame store fills the upper part of the split, the results view the lower one, both writing
    // through the report writer of the Edit menu (Reporting2).
    internal partial class FrameManagerForm
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public FrameManagerForm(CalculationSessionVariant session)
            : base(session)
        {
            components = null;
            InitializeComponent();
            reportSection = new Reporting2.CalculationReportWriter();
            frameStore = new FrameStore(session, reportSection);
            frameStore.Dock = DockStyle.Fill;
            splitContainer1.Panel1.Controls.Add(frameStore);
            resultsView = new CalculationResultsView(session, reportSection);
            resultsView.Dock = DockStyle.Fill;
            splitContainer1.Panel2.Controls.Add(resultsView);
            frameStore.Changed += new EventHandler(RefreshResults);
            resultsView.Changed += new EventHandler(ActivateFrameStore);
            // The page loads the document's variants once, when the editor is built.
            frameStore.Init();
        }
    }
}
