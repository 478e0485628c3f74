namespace Views3
{
    partial class WorkspaceFrame
    {
        /// <summary>
        /// The components.
        /// </summary>
        private global::System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The ts main.
        /// </summary>
        private global::System.Windows.Forms.ToolStrip tsMain;
        /// <summary>
        /// The label title.
        /// </summary>
        private global::System.Windows.Forms.Label labelTitle;
        /// <summary>
        /// The split container edit main.
        /// </summary>
        private global::System.Windows.Forms.SplitContainer splitContainerEditMain;
        /// <summary>
        /// The toolstrip button add.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton toolStripButtonAdd;
        /// <summary>
        /// The toolstrip button delete.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        /// <summary>
        /// The toolstrip button calculate.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton toolStripButtonCalculate;
        /// <summary>
        /// The toolstrip separator 1.
        /// </summary>
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The toolstrip button show report.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton toolStripButtonShowReport;
        /// <summary>
        /// The toolstrip button print report.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton toolStripButtonPrintReport;
        /// <summary>
        /// The toolstrip button create report.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton toolStripButtonCreateReport;
        /// <summary>
        /// The toolstrip separator 2.
        /// </summary>
        private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        /// <summary>
        /// The ctl general frame.
        /// </summary>
        private global::Layers.Editing.ConstructionLayersEditor ctlGeneralFrame;
        /// <summary>
        /// The toolstrip button save.
        /// </summary>
        private global::System.Windows.Forms.ToolStripButton toolStripButtonSave;
        /// <summary>
        /// The results view.
        /// </summary>
        private global::RoadBedViews.CalculationResultsView resultsView;
        /// <summary>
        /// The report section.
        /// </summary>
        private global::ReportSections.ReportSectionBase reportSection;
        /// <summary>
        /// The help provider.
        /// </summary>
        private global::HelpTooltips.HelpProvider helpProvider;
    }
}
