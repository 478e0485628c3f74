/*
 * Shows the outcome of a pavement construction calculation. It has a checkable list of calculation
 * groups with a status for each, a results table grouped by layer, a warnings list and the list of
 * layers. Activation first commits the other stored frames and may rerun the construction
 * calculation. It then copies each group's enabled flag into the checkboxes, writes the checks
 * back to the document, rebuilds the result panes and updates the toolbar. State is shared through
 * the document's CurrentCalculation and the groups' enabled flags. The activated flag tells
 * programmatic checkbox updates apart from user clicks.
 */
namespace ConstructionViews2
{
    using App.Dialogs;
    using App.Preferences;
    using CalculationModel;
    using CalculationReports3;
    using CalculationSessions;
    using CheckableLists;
    using ConstructionEditor;
    using Dialogs.Templates;
    using DrawingPreview;
    using Forms;
    using Labels;
    using LayerSolver;
    using ListStyling;
    using Localization;
    using Messages;
    using RoadBed.Calculations;
    using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.General;
    using RoadBed.FoundationClasses;
    using RoadBed.Properties;
    using RoadBedReports;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// A page hosted by ManagedForm. DoInit, DoActivate and DoCommit are the lifecycle hooks; the
    /// event handlers below react to the toolbar, the lists and the options button.
    /// </summary>
    internal class CalculationResultView : ManagedForm
    {
        private ListItemStyler itemStyler;
        /// <summary>
        /// Stays false while DoActivate sets checkboxes from the document, so
        /// calculationsListView_ItemChecked does not treat those changes as user clicks and refresh
        /// once per row.
        /// </summary>
        private bool activated;
        /// <summary>
        /// Target of every WriteResultSection call here: the report button, a double-click on a
        /// result row, and a click on a status sub-item.
        /// </summary>
        private CalculationReport calculationReport;
        private IContainer components;
        private ToolStrip toolStrip;
        private ToolStripButton extendedReportButton;
        private ToolStripButton reportButton;
        private SplitContainer splitContainer;
        private CheckableListView calculationsListView;
        private ColumnHeader calculationNameColumn;
        private ColumnHeader calculationStatusColumn;
        private CheckableListView resultsListView;
        private ColumnHeader criterionColumn;
        private ColumnHeader realValueColumn;
        private ColumnHeader minValueColumn;
        private ColumnHeader kprColumn;
        private ColumnHeader kprtrColumn;
        private Label constructionTypeLabel;
        private GroupBox calculationsGroupBox;
        private GroupBox resultsGroupBox;
        private Label notCalculatedLabel;
        private Panel headerPanel;
        private Label constructionCaptionLabel;
        private Label summaryLabel;
        private HelpTooltips.HelpProvider helpProvider;
        private ToolStripButton drawingButton;
        private ToolStripSeparator toolStripSeparator;
        private ListView layersListView;
        private ColumnHeader layerCaptionColumn;
        private ColumnHeader layerHeightColumn;
        private GroupBox layersGroupBox;
        private Panel calculationsButtonPanel;
        private Button optionsButton;
        private ListView warningsListView;
        private ColumnHeader warningColumn;
        private ColumnHeader kzapColumn;

        /// <summary>
        /// Builds one checkable row for each calculation group, in document order. The row's Tag
        /// holds the group's index, which every other handler uses to map a row back to its group.
        /// The status cell starts as a red bold placeholder tagged StatusTag;
        /// UpdateCalculationStatuses later restyles it through ListItemStyler.ApplyStatus.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillCalculations()
        {
            CalculationDocument document = this.GetDocument() as CalculationDocument;
            if (document != null)
            {
                this.calculationsListView.BeginUpdate();
                try
                {
                    this.calculationsListView.Items.Clear();
                    for (int i = 0; i < document.Calculations.GetCount(); i++)
                    {
                        CalculationCollection.CalculationGroup calculation = document.Calculations.GetCalculation(i);
                        ListViewItem li = new ListViewItem(calculation.GetName());
                        // Without this, the sub-item's own ForeColor and Font would be ignored and
                        // the row style used instead.
                        li.UseItemStyleForSubItems = false;
                        ListViewItem.ListViewSubItem lvi = li.SubItems.Add(Resources.sStatusCalcedWrong);
                        lvi.Tag = ListItemStyler.StatusTag;
                        lvi.ForeColor = Color.Red;
                        lvi.Font = new Font(li.Font, FontStyle.Bold);
                        lvi.BackColor = li.BackColor;
                        li.Tag = i;
                        li.Checked = calculation.IsEnabled();
                        this.calculationsListView.Items.Add(li);
                        // A CurrentCalculation of -1 maps to 0 through Math.Max, so the first row
                        // is selected when nothing is current.
                        li.Selected = i == Math.Max(document.CurrentCalculation, 0);
                    }
                }
                finally
                {
                    this.calculationsListView.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Rebuilds the layers list from the result, one row per layer with caption and formatted
        /// height. A null result, or one without the layer entry, leaves the list empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillLayers(CalculationResult result)
        {
            this.layersListView.BeginUpdate();
            try
            {
                this.layersListView.Items.Clear();
                IList<MaterialParametersLayer> layers;
                if (result != null && result.TryGetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(124994), out layers))
                {
                    for (int i = 0; i < layers.Count; i++)
                    {
                        MaterialParametersLayer layer = layers[i];
                        ListViewItem li = this.layersListView.Items.Add(layer.Caption);
                        li.SubItems.Add(ValueConverter.FloatToStr(layer.Height));
                    }
                }
            }
            finally
            {
                this.layersListView.EndUpdate();
            }
        }

        /// <summary>
        /// Rebuilds the results table: one group per layer, then one row per criterion placed in
        /// its layer's group. After that it sets the summary line and the warnings list. The caller
        /// passes a non-null result that has no errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillResults(CalculationDocument document, CalculationResult result)
        {
            this.resultsListView.BeginUpdate();
            try
            {
                this.resultsListView.Groups.Clear();
                this.resultsListView.Items.Clear();
                IList<MaterialParametersLayer> layers;
                // Rows are added only when the layer entry exists, because each row is placed in a
                // group keyed by its layer index.
                if (result.TryGetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(125024), out layers))
                {
                    for (int index = 0; index < layers.Count; index++)
                    {
                        // Group keys are layer indices as text ("0", "1", …).
                        // Item.LayerIndex.ToString() below must produce the same key for a row to
                        // land in its layer's group.
                        this.resultsListView.Groups.Add(index.ToString(), layers[index].Caption);
                    }
                    IList<ResultCalculationItem> items;
                    if (result.TryGetValue<IList<ResultCalculationItem>>(ResourceLookup.GetString(125054), out items))
                    {
                        for (int index = 0; index < items.Count; index++)
                        {
                            ResultCalculationItem item = items[index];
                            ListViewItem li = this.resultsListView.Items.Add(ReportLabels.ReportSectionName(item.Cryteria));
                            // Links the result row to its calculation group.
                            // resultsListView_SelectedIndexChanged copies this into
                            // CurrentCalculation.
                            li.Tag = document.Calculations.IndexOfCalculation(item.Cryteria);
                            li.SubItems.Add(item.RealValue);
                            li.SubItems.Add(item.MinValue);
                            li.SubItems.Add(item.Kpr);
                            li.SubItems.Add(item.Kprtr);
                            li.SubItems.Add(item.Kzap);
                            li.Group = this.resultsListView.Groups[item.LayerIndex.ToString()];
                        }
                    }
                }
            }
            finally
            {
                this.resultsListView.EndUpdate();
            }
            this.summaryLabel.ForeColor = SystemColors.ControlText;
            this.summaryLabel.Text = Resources.sCalculationsDone;
            // Warnings turn the summary orange and fill the warnings list. The failure check
            // further down runs afterwards, so red overrides orange while the warnings stay
            // listed.
            if (document.GetResult() != null && document.GetResult().HasWarnings)
            {
                this.summaryLabel.ForeColor = Color.DarkOrange;
                this.summaryLabel.Text = Resources.sCalculationsWarning;
                this.warningsListView.Visible = true;
                this.warningsListView.BeginUpdate();
                try
                {
                    this.warningsListView.Items.Clear();
                    foreach (string text in document.GetResult().GetWarnings())
                    {
                        ListViewItem li = new ListViewItem(text);
                        li.ToolTipText = text;
                        this.warningsListView.Items.Add(li);
                    }
                    // A width of -1 sizes the column to its longest entry.
                    this.warningsListView.Columns[0].Width = -1;
                }
                finally
                {
                    this.warningsListView.EndUpdate();
                }
            }
            else
            {
                this.warningsListView.Visible = false;
            }
            // TryEvaluate returning true marks a failed group, as UpdateCalculationStatuses also
            // reads it. The first failure sets the red summary and stops the loop.
            for (int index = 0; index < document.Calculations.GetCount(); index++)
            {
                string message;
                if (document.Calculations.GetCalculation(index).TryEvaluate(result, out message))
                {
                    this.summaryLabel.Text = Resources.sCalculationsWrong;
                    this.summaryLabel.ForeColor = Color.Red;
                    break;
                }
            }
        }

        /// <summary>
        /// Restyles every row's status cell and returns whether any row is checked. RefreshResults
        /// uses a false return to show the not-calculated label instead of results.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool UpdateCalculationStatuses(CalculationDocument document, CalculationResult result)
        {
            this.calculationsListView.BeginUpdate();
            try
            {
                bool anyChecked = false;
                // With no result or an errored result, every row gets the error status and no
                // group is evaluated.
                if (result == null || result.HasErrors)
                {
                    for (int i = 0; i < this.calculationsListView.Items.Count; i++)
                    {
                        ListViewItem li = this.calculationsListView.Items[i];
                        if (li != null)
                        {
                            ListViewItem.ListViewSubItem lvi = li.SubItems[1];
                            ListItemStyler.ApplyStatus(li, lvi, Resources.sStatusCalcedError, true);
                            if (li.Checked)
                            {
                                anyChecked = true;
                            }
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < this.calculationsListView.Items.Count; i++)
                    {
                        ListViewItem li = this.calculationsListView.Items[i];
                        if (li != null)
                        {
                            // The Tag set by FillCalculations selects the group to evaluate; its
                            // message becomes the status text, with failed styling when
                            // TryEvaluate returns true.
                            int index = (int)li.Tag;
                            ListViewItem.ListViewSubItem lvi = li.SubItems[1];
                            string message;
                            bool failed = document.Calculations.GetCalculation(index).TryEvaluate(result, out message);
                            ListItemStyler.ApplyStatus(li, lvi, message, failed);
                            if (li.Checked)
                            {
                                anyChecked = true;
                            }
                        }
                    }
                }
                return anyChecked;
            }
            finally
            {
                this.calculationsListView.EndUpdate();
            }
        }

        /// <summary>
        /// Hides the results, the warnings and the not-calculated label, then shows exactly one
        /// outcome. It also sets the construction header from the current variant's name. The
        /// not-calculated label it leaves visible or hidden is what UpdateToolbar reads, so it must
        /// run first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshResults()
        {
            this.notCalculatedLabel.Visible = false;
            this.resultsGroupBox.Visible = false;
            this.warningsListView.Visible = false;
            CalculationDocument document = this.GetDocument() as CalculationDocument;
            if (document != null)
            {
                CalculationResult result = document.GetResult();
                this.constructionTypeLabel.Text = string.Format(Resources.sConstructionTypeVariant, document.GetState().GetVariant(document.GetRevision()).GetName(), Resources.sSP37_13330_2012FactoryDescription);
                // With nothing checked, the label is shown and no message box appears, whatever
                // the result holds.
                if (this.UpdateCalculationStatuses(document, result))
                {
                    if (result == null)
                    {
                        this.notCalculatedLabel.Visible = true;
                        // These message boxes appear on every refresh while the result is missing
                        // or errored and at least one group is checked.
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (result.HasErrors)
                    {
                        this.notCalculatedLabel.Visible = true;
                        // All error lines are joined, one per line, into a single message box.
                        StringBuilder builder = new StringBuilder();
                        foreach (string str in result.GetErrors())
                        {
                            builder.AppendLine(str);
                        }
                        MessageBoxes.ShowMessageWithOptions(builder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        this.FillResults(document, result);
                        this.resultsGroupBox.Visible = true;
                    }
                }
                else
                {
                    this.notCalculatedLabel.Visible = true;
                }
                // Runs on every path, so the layers pane is refreshed even when the results are
                // hidden.
                this.FillLayers(result);
            }
        }

        /// <summary>
        /// Both report buttons are enabled exactly when the not-calculated label is hidden. The
        /// drawing button is not changed here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateToolbar()
        {
            if (this.notCalculatedLabel.Visible)
            {
                this.extendedReportButton.Enabled = false;
                this.reportButton.Enabled = false;
            }
            else
            {
                this.extendedReportButton.Enabled = true;
                this.reportButton.Enabled = true;
            }
        }

        /// <summary>
        /// Starting with the label visible keeps the report buttons disabled until the first
        /// activation refresh.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            base.DoInit();
            this.notCalculatedLabel.Visible = true;
        }

        /// <summary>
        /// The page shows nothing until a general calculation exists. Every other stored frame must
        /// commit; the first failure returns to that frame and stops activation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoActivate()
        {
            base.DoActivate();
            CalculationDocument document = this.GetDocument() as CalculationDocument;
            if (document == null)
            {
                return;
            }
            GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(document);
            if (calc == null)
            {
                return;
            }
            foreach (ManagedForm frame in this.EnumerateStoredFrames(null))
            {
                if (frame == this)
                {
                    continue;
                }
                if (!frame.Commit())
                {
                    this.RestoreStoredFrame(frame);
                    return;
                }
                ConstructionPage page = frame as ConstructionPage;
                if (page != null)
                {
                    IList<ConstructionLayer> layers;
                    if (calc.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(125096), out layers))
                    {
                        // Sums the layer heights of the general calculation. For example, heights
                        // 0.2 and 0.3 give 0.5 and skip the prompt, while all-zero heights give 0
                        // and lead to the question.
                        double depth = 0.0;
                        for (int i = 0; i < layers.Count; i++)
                        {
                            depth += layers[i].Height;
                        }
                        if (ValueConverter.CompareValue(depth, 0.0) == 0)
                        {
                            // Answering No, or a construction calculation that fails, returns to
                            // the construction page and stops activation before anything here is
                            // refreshed.
                            if (MessageBoxes.ShowMessageWithOptions(Resources.sQuestionRecurse, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            {
                                this.RestoreStoredFrame(page);
                                return;
                            }
                            if (!page.RunConstructionCalculation())
                            {
                                this.RestoreStoredFrame(page);
                                return;
                            }
                        }
                    }
                }
            }
            // The loop indexes rows by group index, so the list must already hold one row per
            // group in document order, as FillCalculations builds it.
            this.activated = false;
            this.calculationsListView.BeginUpdate();
            try
            {
                for (int i = 0; i < document.Calculations.GetCount(); i++)
                {
                    this.calculationsListView.Items[i].Checked = document.Calculations.GetCalculation(i).IsEnabled();
                }
            }
            finally
            {
                this.calculationsListView.EndUpdate();
            }
            this.activated = true;
            // Writes the checks back to the groups, invalidates the document and raises OnChanged.
            // Then the results are rebuilt, and the toolbar follows the new label visibility.
            this.ApplyCalculationSelection();
            this.RefreshResults();
            this.UpdateToolbar();
        }

        /// <summary>
        /// Leaving this page never blocks navigation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnToolbarStateChanged(object sender, EventArgs e)
        {
            this.UpdateToolbar();
        }

        /// <summary>
        /// Builds the extended report from a template chosen in a dialog. Nothing happens when the
        /// preference heartbeat fails, the result has errors, or RejectInDemoMode returns false.
        /// Any exception from building the report or opening the file is shown in a message box,
        /// not thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void extendedReportButton_Click(object sender, EventArgs e)
        {
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(Resources.sHaspNotFound);
                return;
            }
            CalculationResult result = this.GetDocument().GetResult();
            // The result is used without a null check. The button is enabled only after a refresh
            // that found a result with no errors.
            if (!result.HasErrors)
            {
                bool openAfterExport;
                string template;
                string file;
                if (TemplateManagerDialog.RejectInDemoMode(this.GetDocument().GetSolution(), out openAfterExport, out template, out file))
                {
                    PavementReport report = new PavementReport(result);
                    try
                    {
                        report.Execute(template, file);
                        if (openAfterExport)
                        {
                            // The exported file is started through the shell, which opens it with
                            // its associated program.
                            Process.Start(file);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the result section with the fixed limit 65535, not a group's own limit as the
        /// double-click and status-click paths use.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void reportButton_Click(object sender, EventArgs e)
        {
            CalculationResult result = this.GetDocument().GetResult();
            if (!result.HasErrors)
            {
                this.calculationReport.WriteResultSection(result, 65535);
            }
        }

        /// <summary>
        /// Copies each row's check into its group's enabled flag. The first null row ends the
        /// method before the document is invalidated and OnChanged is raised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyCalculationSelection()
        {
            CalculationDocument document = this.GetDocument() as CalculationDocument;
            if (document != null)
            {
                for (int i = 0; i < this.calculationsListView.Items.Count; i++)
                {
                    ListViewItem li = this.calculationsListView.Items[i];
                    if (li == null)
                    {
                        return;
                    }
                    int index = (int)li.Tag;
                    CalculationCollection.CalculationGroup calculation = document.Calculations.GetCalculation(index);
                    calculation.SetEnabled(li.Checked);
                }
                document.Invalidate();
                this.OnChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Runs only after activation has finished. Enabled flags are written before
        /// CurrentCalculation is set and the results are rebuilt, so the refresh sees the new
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculationsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            CalculationDocument document = this.GetDocument() as CalculationDocument;
            if (document != null && this.activated)
            {
                ListViewItem item = e.Item;
                int index = (int)item.Tag;
                if (index >= 0)
                {
                    this.ApplyCalculationSelection();
                    document.CurrentCalculation = index;
                    this.RefreshResults();
                }
            }
        }

        /// <summary>
        /// Only moves CurrentCalculation; the panes are not rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void calculationsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.calculationsListView.SelectedItems.Count > 0)
            {
                CalculationDocument document = this.GetDocument() as CalculationDocument;
                if (document != null)
                {
                    ListViewItem li = this.calculationsListView.SelectedItems[0];
                    document.CurrentCalculation = (int)li.Tag;
                }
            }
        }

        /// <summary>
        /// Sets CurrentCalculation from the calculation index stored in the row's Tag by
        /// FillResults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resultsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.resultsListView.SelectedItems.Count > 0)
            {
                CalculationDocument document = this.GetDocument() as CalculationDocument;
                if (document != null)
                {
                    ListViewItem li = this.resultsListView.SelectedItems[0];
                    document.CurrentCalculation = (int)li.Tag;
                }
            }
        }

        /// <summary>
        /// Relies on CurrentCalculation already pointing at the clicked row's group, which the
        /// selection handler sets. The section is written with that group's limit, and only while
        /// the group is enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void resultsListView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (this.resultsListView.SelectedIndices.Count > 0)
            {
                CalculationDocument document = this.GetDocument() as CalculationDocument;
                if (document != null && document.CurrentCalculation >= 0)
                {
                    CalculationCollection.CalculationGroup calculation = document.Calculations.GetCalculation(document.CurrentCalculation);
                    if (calculation.IsEnabled())
                    {
                        this.calculationReport.WriteResultSection(document.GetResult(), calculation.GetLimit());
                    }
                }
            }
        }

        /// <summary>
        /// Opens the drawing preview with the variant name, only for a result that exists and has
        /// no errors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void drawingButton_Click(object sender, EventArgs e)
        {
            CalculationResult result = this.GetDocument().GetResult();
            if (result != null && !result.HasErrors)
            {
                CalculationDocument document = this.GetDocument() as CalculationDocument;
                if (document != null)
                {
                    DrawingPreviewForm.ShowExportUnavailable(result, document.GetState().GetVariant(document.GetRevision()).GetName());
                }
            }
        }

        /// <summary>
        /// When the dialog returns true, the options may have changed the groups, so the selection
        /// is reapplied and the results are rebuilt.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void optionsButton_Click(object sender, EventArgs e)
        {
            CalculationDocument document = this.GetDocument() as CalculationDocument;
            if (document != null)
            {
                if (CalculationOptionsDialog.ShowFor(document))
                {
                    this.ApplyCalculationSelection();
                    this.RefreshResults();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. The last control added docks first: the toolstrip, then the
        /// header, then the layers box along the top, and the split container fills the rest. In
        /// the right panel, the results box and the not-calculated label both fill the same space;
        /// RefreshResults shows only one of them. This wires the three toolbar buttons, the options
        /// button, and the results list's selection and double-click events.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.toolStrip = new ToolStrip();
            this.reportButton = new ToolStripButton();
            this.extendedReportButton = new ToolStripButton();
            this.toolStripSeparator = new ToolStripSeparator();
            this.drawingButton = new ToolStripButton();
            this.splitContainer = new SplitContainer();
            this.calculationsGroupBox = new GroupBox();
            this.calculationsListView = new CheckableListView();
            this.calculationNameColumn = new ColumnHeader();
            this.calculationStatusColumn = new ColumnHeader();
            this.calculationsButtonPanel = new Panel();
            this.optionsButton = new Button();
            this.resultsGroupBox = new GroupBox();
            this.resultsListView = new CheckableListView();
            this.criterionColumn = new ColumnHeader();
            this.realValueColumn = new ColumnHeader();
            this.minValueColumn = new ColumnHeader();
            this.kprColumn = new ColumnHeader();
            this.kprtrColumn = new ColumnHeader();
            this.kzapColumn = new ColumnHeader();
            this.summaryLabel = new Label();
            this.warningsListView = new ListView();
            this.warningColumn = new ColumnHeader();
            this.notCalculatedLabel = new Label();
            this.constructionTypeLabel = new Label();
            this.headerPanel = new Panel();
            this.constructionCaptionLabel = new Label();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.layersListView = new ListView();
            this.layerCaptionColumn = new ColumnHeader();
            this.layerHeightColumn = new ColumnHeader();
            this.layersGroupBox = new GroupBox();
            this.toolStrip.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.calculationsGroupBox.SuspendLayout();
            this.calculationsButtonPanel.SuspendLayout();
            this.resultsGroupBox.SuspendLayout();
            this.headerPanel.SuspendLayout();
            this.layersGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.helpProvider.SetHelpDescription(this.toolStrip, "");
            this.helpProvider.SetHelpLink(this.toolStrip, "");
            this.helpProvider.SetHelpTitle(this.toolStrip, "");
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.reportButton, this.extendedReportButton, this.toolStripSeparator, this.drawingButton });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = ResourceLookup.GetString(125138);
            this.toolStrip.ShowItemToolTips = false;
            this.toolStrip.Size = new Size(729, 25);
            this.toolStrip.TabIndex = 10;
            this.toolStrip.Text = ResourceLookup.GetString(125160);
            // 
            // reportButton
            // 
            this.reportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.reportButton, ResourceLookup.GetString(125184));
            this.helpProvider.SetHelpLink(this.reportButton, ResourceLookup.GetString(125260));
            this.helpProvider.SetHelpTitle(this.reportButton, ResourceLookup.GetString(125338));
            this.reportButton.Image = Resources.report;
            this.reportButton.ImageTransparentColor = Color.Magenta;
            this.reportButton.Name = ResourceLookup.GetString(125368);
            this.reportButton.Size = new Size(23, 22);
            this.reportButton.Text = ResourceLookup.GetString(125390);
            this.reportButton.Click += new EventHandler(this.reportButton_Click);
            // 
            // extendedReportButton
            // 
            this.extendedReportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.extendedReportButton, ResourceLookup.GetString(125420));
            this.helpProvider.SetHelpLink(this.extendedReportButton, ResourceLookup.GetString(125472));
            this.helpProvider.SetHelpTitle(this.extendedReportButton, ResourceLookup.GetString(125550));
            this.extendedReportButton.Image = Resources.extended_report;
            this.extendedReportButton.ImageTransparentColor = Color.Magenta;
            this.extendedReportButton.Name = ResourceLookup.GetString(125586);
            this.extendedReportButton.Size = new Size(23, 22);
            this.extendedReportButton.Text = ResourceLookup.GetString(125624);
            this.extendedReportButton.Click += new EventHandler(this.extendedReportButton_Click);
            // 
            // toolStripSeparator
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator, "");
            this.toolStripSeparator.Name = ResourceLookup.GetString(125660);
            this.toolStripSeparator.Size = new Size(6, 25);
            // 
            // drawingButton
            // 
            this.drawingButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.drawingButton, ResourceLookup.GetString(125702));
            this.helpProvider.SetHelpLink(this.drawingButton, ResourceLookup.GetString(125734));
            this.helpProvider.SetHelpTitle(this.drawingButton, ResourceLookup.GetString(125812));
            this.drawingButton.Image = Resources.drawing_report;
            this.drawingButton.ImageTransparentColor = Color.Magenta;
            this.drawingButton.Name = ResourceLookup.GetString(125828);
            this.drawingButton.Size = new Size(23, 22);
            this.drawingButton.Text = ResourceLookup.GetString(125852);
            this.drawingButton.Click += new EventHandler(this.drawingButton_Click);
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer, "");
            this.helpProvider.SetHelpLink(this.splitContainer, "");
            this.helpProvider.SetHelpTitle(this.splitContainer, "");
            this.splitContainer.Location = new Point(0, 235);
            this.splitContainer.Name = ResourceLookup.GetString(125884);
            this.splitContainer.Panel1.Controls.Add(this.calculationsGroupBox);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
            this.splitContainer.Panel1.Padding = new Padding(0, 5, 0, 0);
            this.splitContainer.Panel2.Controls.Add(this.resultsGroupBox);
            this.splitContainer.Panel2.Controls.Add(this.notCalculatedLabel);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
            this.splitContainer.Panel2.Padding = new Padding(0, 5, 0, 0);
            this.splitContainer.Size = new Size(729, 251);
            this.splitContainer.SplitterDistance = 297;
            this.splitContainer.TabIndex = 11;
            // 
            // calculationsGroupBox
            // 
            this.calculationsGroupBox.Controls.Add(this.calculationsListView);
            this.calculationsGroupBox.Controls.Add(this.calculationsButtonPanel);
            this.calculationsGroupBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.calculationsGroupBox, ResourceLookup.GetString(125904));
            this.helpProvider.SetHelpLink(this.calculationsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.calculationsGroupBox, ResourceLookup.GetString(126144));
            this.calculationsGroupBox.Location = new Point(0, 5);
            this.calculationsGroupBox.Name = ResourceLookup.GetString(126180);
            this.calculationsGroupBox.Size = new Size(297, 246);
            this.calculationsGroupBox.TabIndex = 11;
            this.calculationsGroupBox.TabStop = false;
            this.calculationsGroupBox.Text = ResourceLookup.GetString(126214);
            // 
            // calculationsListView
            // 
            this.calculationsListView.CheckBoxes = true;
            this.calculationsListView.Columns.AddRange(new ColumnHeader[] { this.calculationNameColumn, this.calculationStatusColumn });
            this.calculationsListView.Dock = DockStyle.Fill;
            this.calculationsListView.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.calculationsListView, "");
            this.helpProvider.SetHelpLink(this.calculationsListView, "");
            this.helpProvider.SetHelpTitle(this.calculationsListView, "");
            this.calculationsListView.HideSelection = false;
            this.calculationsListView.Location = new Point(3, 19);
            this.calculationsListView.Margin = new Padding(3, 4, 3, 4);
            this.calculationsListView.MultiSelect = false;
            this.calculationsListView.Name = ResourceLookup.GetString(126234);
            this.calculationsListView.ShowItemToolTips = true;
            this.calculationsListView.Size = new Size(291, 185);
            this.calculationsListView.TabIndex = 6;
            this.calculationsListView.UseCompatibleStateImageBehavior = false;
            this.calculationsListView.View = View.Details;
            // 
            // calculationNameColumn
            // 
            this.calculationNameColumn.Text = ResourceLookup.GetString(126266);
            this.calculationNameColumn.Width = 150;
            // 
            // calculationStatusColumn
            // 
            this.calculationStatusColumn.Text = ResourceLookup.GetString(126294);
            this.calculationStatusColumn.Width = 150;
            // 
            // calculationsButtonPanel
            // 
            this.calculationsButtonPanel.Controls.Add(this.optionsButton);
            this.calculationsButtonPanel.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.calculationsButtonPanel, "");
            this.helpProvider.SetHelpLink(this.calculationsButtonPanel, "");
            this.helpProvider.SetHelpTitle(this.calculationsButtonPanel, "");
            this.calculationsButtonPanel.Location = new Point(3, 204);
            this.calculationsButtonPanel.Name = ResourceLookup.GetString(126316);
            this.calculationsButtonPanel.Size = new Size(291, 39);
            this.calculationsButtonPanel.TabIndex = 7;
            // 
            // optionsButton
            // 
            this.optionsButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.optionsButton, "");
            this.helpProvider.SetHelpLink(this.optionsButton, "");
            this.helpProvider.SetHelpTitle(this.optionsButton, "");
            this.optionsButton.Location = new Point(180, 7);
            this.optionsButton.Name = ResourceLookup.GetString(126332);
            this.optionsButton.Size = new Size(108, 23);
            this.optionsButton.TabIndex = 0;
            this.optionsButton.Text = ResourceLookup.GetString(126358);
            this.optionsButton.UseVisualStyleBackColor = true;
            this.optionsButton.Click += new EventHandler(this.optionsButton_Click);
            // 
            // resultsGroupBox
            // 
            this.resultsGroupBox.Controls.Add(this.resultsListView);
            this.resultsGroupBox.Controls.Add(this.summaryLabel);
            this.resultsGroupBox.Controls.Add(this.warningsListView);
            this.resultsGroupBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.resultsGroupBox, ResourceLookup.GetString(126386));
            this.helpProvider.SetHelpLink(this.resultsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.resultsGroupBox, ResourceLookup.GetString(126550));
            this.resultsGroupBox.Location = new Point(0, 5);
            this.resultsGroupBox.Name = ResourceLookup.GetString(126572);
            this.resultsGroupBox.Size = new Size(428, 246);
            this.resultsGroupBox.TabIndex = 10;
            this.resultsGroupBox.TabStop = false;
            this.resultsGroupBox.Text = ResourceLookup.GetString(126592);
            // 
            // resultsListView
            // 
            this.resultsListView.Columns.AddRange(new ColumnHeader[] { this.criterionColumn, this.realValueColumn, this.minValueColumn, this.kprColumn, this.kprtrColumn, this.kzapColumn });
            this.resultsListView.Dock = DockStyle.Fill;
            this.resultsListView.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.resultsListView, "");
            this.helpProvider.SetHelpLink(this.resultsListView, "");
            this.helpProvider.SetHelpTitle(this.resultsListView, "");
            this.resultsListView.HideSelection = false;
            this.resultsListView.Location = new Point(3, 19);
            this.resultsListView.Margin = new Padding(3, 4, 3, 4);
            this.resultsListView.Name = ResourceLookup.GetString(126614);
            this.resultsListView.ShowItemToolTips = true;
            this.resultsListView.Size = new Size(422, 106);
            this.resultsListView.TabIndex = 0;
            this.resultsListView.UseCompatibleStateImageBehavior = false;
            this.resultsListView.View = View.Details;
            this.resultsListView.SelectedIndexChanged += new EventHandler(this.resultsListView_SelectedIndexChanged);
            this.resultsListView.MouseDoubleClick += new MouseEventHandler(this.resultsListView_MouseDoubleClick);
            // 
            // criterionColumn
            // 
            this.criterionColumn.Text = ResourceLookup.GetString(126634);
            this.criterionColumn.Width = 110;
            // 
            // realValueColumn
            // 
            this.realValueColumn.Text = ResourceLookup.GetString(126654);
            this.realValueColumn.Width = 90;
            // 
            // minValueColumn
            // 
            this.minValueColumn.Text = ResourceLookup.GetString(126680);
            this.minValueColumn.Width = 90;
            // 
            // kprColumn
            // 
            this.kprColumn.Text = ResourceLookup.GetString(126706);
            this.kprColumn.Width = 55;
            // 
            // kprtrColumn
            // 
            this.kprtrColumn.Text = ResourceLookup.GetString(126716);
            this.kprtrColumn.Width = 55;
            // 
            // kzapColumn
            // 
            this.kzapColumn.Text = ResourceLookup.GetString(126726);
            this.kzapColumn.Width = 55;
            // 
            // summaryLabel
            // 
            this.summaryLabel.Dock = DockStyle.Bottom;
            this.summaryLabel.Font = new Font(ResourceLookup.GetString(126738), 9.75f, FontStyle.Bold);
            this.helpProvider.SetHelpDescription(this.summaryLabel, ResourceLookup.GetString(126754));
            this.helpProvider.SetHelpLink(this.summaryLabel, "");
            this.helpProvider.SetHelpTitle(this.summaryLabel, ResourceLookup.GetString(126918));
            this.summaryLabel.Location = new Point(3, 125);
            this.summaryLabel.Name = ResourceLookup.GetString(126940);
            this.summaryLabel.Padding = new Padding(5, 10, 5, 5);
            this.summaryLabel.Size = new Size(422, 39);
            this.summaryLabel.TabIndex = 1;
            this.summaryLabel.Text = ResourceLookup.GetString(126960);
            // 
            // warningsListView
            // 
            this.warningsListView.Columns.AddRange(new ColumnHeader[] { this.warningColumn });
            this.warningsListView.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.warningsListView, "");
            this.helpProvider.SetHelpLink(this.warningsListView, "");
            this.helpProvider.SetHelpTitle(this.warningsListView, "");
            this.warningsListView.HideSelection = false;
            this.warningsListView.Location = new Point(3, 164);
            this.warningsListView.MultiSelect = false;
            this.warningsListView.Name = ResourceLookup.GetString(126976);
            this.warningsListView.Size = new Size(422, 79);
            this.warningsListView.TabIndex = 2;
            this.warningsListView.UseCompatibleStateImageBehavior = false;
            this.warningsListView.View = View.Details;
            // 
            // warningColumn
            // 
            this.warningColumn.Text = ResourceLookup.GetString(127000);
            this.warningColumn.Width = 389;
            // 
            // notCalculatedLabel
            // 
            this.notCalculatedLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.notCalculatedLabel, "");
            this.helpProvider.SetHelpLink(this.notCalculatedLabel, "");
            this.helpProvider.SetHelpTitle(this.notCalculatedLabel, "");
            this.notCalculatedLabel.Location = new Point(0, 5);
            this.notCalculatedLabel.Name = ResourceLookup.GetString(127048);
            this.notCalculatedLabel.Size = new Size(428, 246);
            this.notCalculatedLabel.TabIndex = 9;
            this.notCalculatedLabel.Text = ResourceLookup.GetString(127064);
            this.notCalculatedLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // constructionTypeLabel
            // 
            this.constructionTypeLabel.AutoSize = true;
            this.constructionTypeLabel.BackColor = SystemColors.Control;
            this.constructionTypeLabel.Dock = DockStyle.Fill;
            this.constructionTypeLabel.Font = new Font(ResourceLookup.GetString(127330), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this.constructionTypeLabel.ForeColor = SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.constructionTypeLabel, "");
            this.helpProvider.SetHelpLink(this.constructionTypeLabel, "");
            this.helpProvider.SetHelpTitle(this.constructionTypeLabel, "");
            this.constructionTypeLabel.Location = new Point(147, 0);
            this.constructionTypeLabel.Margin = new Padding(0, 0, 3, 5);
            this.constructionTypeLabel.Name = ResourceLookup.GetString(127346);
            this.constructionTypeLabel.Padding = new Padding(0, 3, 3, 3);
            this.constructionTypeLabel.Size = new Size(122, 22);
            this.constructionTypeLabel.TabIndex = 10;
            this.constructionTypeLabel.Text = ResourceLookup.GetString(127376);
            this.constructionTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // headerPanel
            // 
            this.headerPanel.AutoSize = true;
            this.headerPanel.Controls.Add(this.constructionTypeLabel);
            this.headerPanel.Controls.Add(this.constructionCaptionLabel);
            this.headerPanel.Dock = DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.headerPanel, "");
            this.helpProvider.SetHelpLink(this.headerPanel, "");
            this.helpProvider.SetHelpTitle(this.headerPanel, "");
            this.headerPanel.Location = new Point(0, 25);
            this.headerPanel.Name = ResourceLookup.GetString(127410);
            this.headerPanel.Size = new Size(729, 22);
            this.headerPanel.TabIndex = 1;
            // 
            // constructionCaptionLabel
            // 
            this.constructionCaptionLabel.AutoSize = true;
            this.constructionCaptionLabel.Dock = DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.constructionCaptionLabel, "");
            this.helpProvider.SetHelpLink(this.constructionCaptionLabel, "");
            this.helpProvider.SetHelpTitle(this.constructionCaptionLabel, "");
            this.constructionCaptionLabel.Location = new Point(0, 0);
            this.constructionCaptionLabel.Margin = new Padding(3, 0, 0, 0);
            this.constructionCaptionLabel.Name = ResourceLookup.GetString(127426);
            this.constructionCaptionLabel.Padding = new Padding(3, 3, 0, 3);
            this.constructionCaptionLabel.Size = new Size(147, 22);
            this.constructionCaptionLabel.TabIndex = 11;
            this.constructionCaptionLabel.Text = ResourceLookup.GetString(127442);
            this.constructionCaptionLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // layersListView
            // 
            this.layersListView.BackColor = SystemColors.Control;
            this.layersListView.Columns.AddRange(new ColumnHeader[] { this.layerCaptionColumn, this.layerHeightColumn });
            this.layersListView.Dock = DockStyle.Fill;
            this.layersListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.helpProvider.SetHelpDescription(this.layersListView, "");
            this.helpProvider.SetHelpLink(this.layersListView, "");
            this.helpProvider.SetHelpTitle(this.layersListView, "");
            this.layersListView.HideSelection = false;
            this.layersListView.Location = new Point(3, 19);
            this.layersListView.Name = ResourceLookup.GetString(127490);
            this.layersListView.Size = new Size(723, 166);
            this.layersListView.TabIndex = 12;
            this.layersListView.UseCompatibleStateImageBehavior = false;
            this.layersListView.View = View.Details;
            // 
            // layerCaptionColumn
            // 
            this.layerCaptionColumn.Text = ResourceLookup.GetString(127522);
            this.layerCaptionColumn.Width = 600;
            // 
            // layerHeightColumn
            // 
            this.layerHeightColumn.Text = ResourceLookup.GetString(127550);
            this.layerHeightColumn.Width = 100;
            // 
            // layersGroupBox
            // 
            this.layersGroupBox.Controls.Add(this.layersListView);
            this.layersGroupBox.Dock = DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.layersGroupBox, "");
            this.helpProvider.SetHelpLink(this.layersGroupBox, "");
            this.helpProvider.SetHelpTitle(this.layersGroupBox, "");
            this.layersGroupBox.Location = new Point(0, 47);
            this.layersGroupBox.Name = ResourceLookup.GetString(127576);
            this.layersGroupBox.Size = new Size(729, 188);
            this.layersGroupBox.TabIndex = 7;
            this.layersGroupBox.TabStop = false;
            this.layersGroupBox.Text = ResourceLookup.GetString(127598);
            // 
            // CalculationResultView
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.layersGroupBox);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.toolStrip);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = ResourceLookup.GetString(127644);
            this.Size = new Size(729, 486);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.calculationsGroupBox.ResumeLayout(false);
            this.calculationsButtonPanel.ResumeLayout(false);
            this.resultsGroupBox.ResumeLayout(false);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            this.layersGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Writes the result section for the clicked row's group, using that group's limit. The
        /// group comes from the row's Tag. Unlike the double-click path, it does not check whether
        /// the group is enabled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnStatusSubItemClick(ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            CalculationDocument document = this.GetDocument() as CalculationDocument;
            if (document != null)
            {
                this.calculationReport.WriteResultSection(document.GetResult(), document.Calculations.GetCalculation((int)item.Tag).GetLimit());
            }
        }
    }
}
