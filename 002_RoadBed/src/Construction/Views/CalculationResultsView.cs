/*
 * Shows the outcome of the document's calculations. On activation it commits every other stored
 * frame, may rerun the construction editor's calculation when the construction layers have zero
 * total height, then copies the enabled flags into the checkboxes and redraws the status, result,
 * warning and material lists. UpdateCalculationParams writes the checkboxes back to the
 * calculations and invalidates the document. UpdateResults2 then reads the document result and
 * picks which panel is visible, and UpdateButtons derives the report buttons from that visibility,
 * so it must run after UpdateResults2. Row Tags carry calculation indices that tie list rows to
 * the document's CurrentCalculation.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Text;
using System.Drawing;

using fl;
using ConstructionEditors;
using Forms;

using DrawingPreview;
using RoadBed.FoundationClasses;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using CalculationSolutions;
using App.Preferences;
using CalculationReports2;
using Messages;
using Dialogs.Templates;
using Ui.CalculationOptions;
using RoadBed.Reporting;
using Labels;
using LayerSolver;

namespace Construction.Views {
    /// <summary>
    /// Панель с результатами расчетов
    /// </summary>
    internal partial class CalculationResultsView : ManagedForm {
        private ListItemStyler itemStyler;
        /// <summary>
        /// Stays false until the end of the first DoActivate; while it is false,
        /// OnCalculationItemChecked ignores check changes, so checks set while filling or syncing
        /// the list are not written back.
        /// </summary>
        private bool activated;

        /// <summary>
        /// Shared by the report button, the results double-click and OnResultItemActivated to write
        /// one result section.
        /// </summary>
        private CalculationReportWriter reportWriter;

        public CalculationResultsView()
            : base() {
            InitializeComponent();
        }

        /// <summary>
        /// Builds one row per calculation in document order. The status cell starts with the
        /// error-status text in bold red until UpdateResults restyles it. The row is checked from
        /// IsEnabled and selected when its index equals CurrentCalculation, or row 0 when
        /// CurrentCalculation is negative: -1 gives Math.Max(-1, 0) = 0.
        /// </summary>
        private void FillCalculations() {
            var document = this.GetDocument() as CalculationSolution;
            if (document != null) {
                calculationsListView.BeginUpdate();
                try {
                    calculationsListView.Items.Clear();
                    for (int i = 0; i < document.Calculations.GetCount(); i++) {
                        var calculation = document.Calculations.GetCalculation(i);
                        var item = new ListViewItem(calculation.GetName());
                        // Without this, the item's own style overrides the subitem's colour and
                        // font, so the red bold status would not show.
                        item.UseItemStyleForSubItems = false;
                        var subItem = item.SubItems.Add(RoadBed.Properties.Resources.sStatusCalcedWrong);
                        subItem.Tag = ListItemStyler.gof;
                        subItem.ForeColor = Color.Red;
                        subItem.Font = new Font(item.Font, FontStyle.Bold);
                        subItem.BackColor = item.BackColor;
                        // The index is read back by UpdateCalculationParams, UpdateResults and the
                        // selection handler, so rows must stay in calculation order.
                        item.Tag = i;
                        item.Checked = calculation.IsEnabled();
                        calculationsListView.Items.Add(item);
                        item.Selected = i == Math.Max(document.CurrentCalculation, 0);
                    }
                }
                finally {
                    // In finally so the list resumes drawing even if reading a calculation throws.
                    calculationsListView.EndUpdate();
                }
            }
        }

        protected override void DoInit() {
            base.DoInit();

            // The no-results label stays up until activation has computed and shown results.
            noResultsLabel.Visible = true;
        }

        /// <summary>
        /// Runs only when the document is a CalculationSolution with a general calculation block;
        /// any failed step restores the offending frame and returns before the results are touched.
        /// </summary>
        protected override void DoActivate() {
            base.DoActivate();

            var document = this.GetDocument() as CalculationSolution;
            if (document != null) {
                var generalCalcBlock = PavementUtilities.GetGeneralCalculation(document);
                if (generalCalcBlock != null) {

                    // Every other stored frame is committed first, so results are never computed
                    // from uncommitted edits; the first frame that refuses to commit is brought
                    // back and activation stops.
                    foreach(var c in EnumerateStoredFrames(null)) {
                        if(c != this) {
                            if (!c.Commit()) {
                                RestoreStoredFrame(c);
                                return;
                            }
                            // For a construction editor whose general block holds
                            // "ConstructionLayers" with a total height of zero, the user is asked
                            // to recalculate. Answering No, or a failed RunCalculation, returns to
                            // the editor.
                            var editor = c as ConstructionEditor3;
                            if (editor != null) {
                                IList<ConstructionLayer> layers;
                                if (generalCalcBlock.TryGetValue<IList<ConstructionLayer>>("ConstructionLayers", out layers)) {
                                    // Example: heights 0.0 and 0.0 sum to 0, so CompareValue
                                    // returns 0 and the question is shown; heights 0.1 and 0.2
                                    // skip it.
                                    var height = 0.0d;
                                    for(var i = 0; i < layers.Count; i++) {
                                        height += layers[i].Height;
                                    }
                                    if (ValueConverter.CompareValue(height, 0) == 0) {
                                        if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sQuestionRecurse, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
                                            RestoreStoredFrame(editor);
                                            return;
                                        }
                                        if (!editor.RunCalculation()) {
                                            RestoreStoredFrame(editor);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // Assumes row i is calculation i, as FillCalculations builds it; if the list
                    // has fewer rows than calculations, Items[i] throws.
                    this.calculationsListView.BeginUpdate();
                    try {
                        for(var i = 0; i < document.Calculations.GetCount(); i++) {
                            this.calculationsListView.Items[i].Checked = document.Calculations.GetCalculation(i).IsEnabled();
                        }
                    }
                    finally {
                        this.calculationsListView.EndUpdate();
                    }

                    // Order matters. The flag is set before the params are written back.
                    // UpdateResults2 then reads the invalidated result and sets noResultsLabel,
                    // which UpdateButtons reads.
                    this.activated = true;
                    UpdateCalculationParams();

                    UpdateResults2();

                    UpdateButtons();
                }
            }
        }

        /// <summary>
        /// There is nothing to save here, so leaving this view never blocks.
        /// </summary>
        protected override bool DoCommit() {
            var result = true;

            return result;
        }

        /// <summary>
        /// Writes the result section only when a result exists and has no errors. The fixed limit
        /// 65535 differs from the per-calculation limit used by the double-click.
        /// </summary>
        private void OnReportButtonClick(object sender, EventArgs e) {
            var v = this.GetDocument().GetResult();
            if (v != null && !v.HasErrors)
                this.reportWriter.WriteResultSection(v, 65535);
        }

        /// <summary>
        /// If TryHeartbeat fails, only a message is shown. Otherwise, with an error-free result and
        /// RejectInDemoMode returning true, the report is built with q and s, and s is opened with
        /// Process.Start when c is true. Any exception from either call is shown in an error box
        /// with its message.
        /// </summary>
        private void OnExtendedReportButtonClick(object sender, EventArgs e) {
            if (!UserPreferences.Instance.TryHeartbeat())
                MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
            else {
                var v = this.GetDocument().GetResult();
                if (v != null && !v.HasErrors) {
                    var q = "";
                    var s = "";
                    if (TemplateManagerDialog.RejectInDemoMode(this.GetDocument().GetSolution(), out bool c, out q, out s)) {
                        CalculationReportBuilder extendedReport = new CalculationReportBuilder(v);
                        try {
                            extendedReport.Execute(q, s);
                            if (c)
                                Process.Start(s);
                        }
                        catch (Exception exc) {
                            MessageBoxes.ShowMessageWithOptions(string.Format(RoadBed.Properties.Resources.sExceptionError, exc.Message), MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Acts only for an error-free result in a CalculationSolution, passing the result and a
        /// value taken from the parameters of the selected calculation.
        /// </summary>
        private void OnDrawingButtonClick(object sender, EventArgs e) {
            CalculationResult result = this.GetDocument().GetResult();
            if (result != null && !result.HasErrors) {
                if (this.GetDocument() is CalculationSolution o) {
                    DrawingPreviewForm.ShowExportUnavailable(result, o.GetParameters().bcp(o.GetSelectedCalculation()).bci());
                }
            }
        }

        /// <summary>
        /// Copies each row's checkbox into SetEnabled of the calculation at the row's Tag index. It
        /// then invalidates the document so its result is recomputed and raises OnChanged. A null
        /// row returns early, before the invalidation.
        /// </summary>
        private void UpdateCalculationParams() {
            var document = this.GetDocument() as CalculationSolution;
            if (document != null) {
                for (int i = 0; i < calculationsListView.Items.Count; i++) {
                    var item = calculationsListView.Items[i];
                    if (item == null) {
                        return;
                    }
                    var idx = (int)item.Tag;
                    var calculation = document.Calculations.GetCalculation(idx);
                    calculation.SetEnabled(item.Checked);
                }

                document.Invalidate();

                OnChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Hides all three result areas, then shows exactly one outcome. If no row is checked, the
        /// no-results label appears. If the result is null or has errors, the label appears with an
        /// error box. Otherwise the results group is filled and shown. The materials list is
        /// refreshed in every case.
        /// </summary>
        private void UpdateResults2() {
            this.noResultsLabel.Visible = false;
            this.resultsGroupBox.Visible = false;
            this.warningsListView.Visible = false;
            if (this.GetDocument() is CalculationSolution o) {
                var calculationResult = o.GetResult();

                // The header shows a variant taken from the selected calculation's parameters
                // together with a fixed standard designation from resources.
                this.constructionTypeLabel.Text = string.Format(RoadBed.Properties.Resources.sConstructionTypeVariant, o.GetParameters().bcp(o.GetSelectedCalculation()).bci(), RoadBed.Properties.Resources.sGOSTP712442024);
                if (UpdateResults(o, calculationResult)) {
                    if(calculationResult == null) {
                        this.noResultsLabel.Visible = true;
                        MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (calculationResult.HasErrors) {
                        var sb = new StringBuilder();
                        // Each error goes on its own line so the box lists them all.
                        foreach(var err in  calculationResult.GetErrors()) {
                            sb.AppendLine(err);
                        }
                        this.noResultsLabel.Visible = true;
                        MessageBoxes.ShowMessageWithOptions(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else { 
                        UpdateResultsInfo(o, calculationResult);
                        this.resultsGroupBox.Visible = true;
                    }
                }
                else {
                    this.noResultsLabel.Visible = true;
                }
                // Runs even when the result is null, so the materials list is cleared rather than
                // left showing stale layers.
                UpdateMaterialParameters(calculationResult);
            }
        }


        /// <summary>
        /// Clears the list and, when the result holds a layer table under FoundationData.KeyTable,
        /// adds one row per layer with its caption and height formatted by FloatToStr. A null
        /// result or a missing table leaves the list empty.
        /// </summary>
        private void UpdateMaterialParameters(CalculationResult result) { 
            materialsListView.BeginUpdate();
            try {
                materialsListView.Items.Clear();
                if(result != null && result.TryGetValue<IList<MaterialParametersLayer>>(FoundationData.KeyTable, out var ml)) {
                    for(var i = 0; i < ml.Count; ++i) {
                        var layer = ml[i];
                        var item = materialsListView.Items.Add(layer.Caption);
                        item.SubItems.Add(ValueConverter.FloatToStr(layer.Height));
                    }
                }
            }
            finally {
                materialsListView.EndUpdate();
            }
        }

        /// <summary>
        /// Creates one group per material layer, keyed by its index as text, then one row per
        /// result item placed in the group matching its LayerIndex. With three layers the keys are
        /// "0", "1" and "2", and LayerIndex 1 goes to group "1". No rows are added if
        /// "MaterialParameterLayers" is missing.
        /// </summary>
        private void UpdateResultsInfo(CalculationSolution document, CalculationResult result) {
            resultsListView.BeginUpdate();
            try {
                resultsListView.Groups.Clear();
                resultsListView.Items.Clear();
                if (result.TryGetValue<IList<MaterialParametersLayer>>("MaterialParameterLayers", out var lm)) {
                    for (int i = 0; i < lm.Count; i++) {
                        var layer = lm[i];
                        resultsListView.Groups.Add(i.ToString(), layer.Caption);
                    }

                    if (result.TryGetValue<IList<ResultCalculationItem>>("ResultCalculationItems", out var rcis)) {
                        for (int i = 0; i < rcis.Count; i++) {
                            var rci = rcis[i];
                            var item = resultsListView.Items.Add(ReportLabels.ReportSectionName(rci.Cryteria));
                            // The calculation index of the row's criterion, which
                            // OnResultsSelectedIndexChanged makes the current calculation.
                            item.Tag = document.Calculations.IndexOfCalculation(rci.Cryteria);
                            item.SubItems.Add(rci.RealValue);
                            item.SubItems.Add(rci.MinValue);
                            item.SubItems.Add(rci.Kpr);
                            item.SubItems.Add(rci.Kprtr);
                            item.SubItems.Add(rci.Kzap);
                            item.Group = resultsListView.Groups[rci.LayerIndex.ToString()];
                        }
                    }
                }
            }
            finally {
                resultsListView.EndUpdate();
            }



            // The summary starts as done, switches to warning with the warnings list when warnings
            // exist, and is finally overridden by the wrong text in red if any calculation fails
            // to evaluate.
            this.summaryLabel.ForeColor = SystemColors.ControlText;
            this.summaryLabel.Text = RoadBed.Properties.Resources.sCalculationsDone;
            if (document.GetResult() != null && document.GetResult().HasWarnings) {
                this.summaryLabel.ForeColor = Color.DarkOrange;
                this.summaryLabel.Text = RoadBed.Properties.Resources.sCalculationsWarning;
                this.warningsListView.Visible = true;
                this.warningsListView.BeginUpdate();
                try {
                    this.warningsListView.Items.Clear();
                    foreach (var warn in document.GetResult().GetWarnings()) {
                        this.warningsListView.Items.Add(new ListViewItem(warn) { ToolTipText = warn });
                    }
                    // A width of -1 makes WinForms size the column to its longest warning text.
                    this.warningsListView.Columns[0].Width = - 1;
                }
                finally {
                    this.warningsListView.EndUpdate();
                }
            }
            else {
                this.warningsListView.Visible = false;
            }
            // Every calculation is checked, enabled or not, and the first failure ends the loop.
            for (var i = 0; i < document.Calculations.GetCount(); i++) {

                if (!document.Calculations.GetCalculation(i).TryEvaluate(result, out var q)) {
                    this.summaryLabel.Text = RoadBed.Properties.Resources.sCalculationsWrong;
                    this.summaryLabel.ForeColor = Color.Red;
                    break;
                }
            }
        }

        /// <summary>
        /// When the result is null or has errors, every row gets the error status. Otherwise each
        /// row's status text and state come from TryEvaluate of the calculation at its Tag. The
        /// return value is true when at least one row is checked, whatever the statuses: three rows
        /// with none checked give false.
        /// </summary>
        private bool UpdateResults(CalculationSolution document, CalculationResult result) {
            this.calculationsListView.BeginUpdate();
            bool flag;
            try {
                flag = false;
                if (result == null || result.HasErrors) {
                    for (var i = 0; i < this.calculationsListView.Items.Count; i++) {
                        var item = this.calculationsListView.Items[i];
                        if (item != null) {
                            var subItem = item.SubItems[1];
                            ListItemStyler.gog(item, subItem, RoadBed.Properties.Resources.sStatusCalcedError, true);
                            if (item.Checked) {
                                flag = true;
                            }
                        }
                    }
                }
                else {
                    for (var i = 0; i < this.calculationsListView.Items.Count; i++) {
                        var item = this.calculationsListView.Items[i];
                        if (item != null) {
                            var num = (int)item.Tag;
                            var subItem = item.SubItems[1];
                            var calc = document.Calculations.GetCalculation(num);
                            var flag2 = calc.TryEvaluate(result, out var q);
                            ListItemStyler.gog(item, subItem, q, flag2);
                            if (item.Checked) {
                                flag = true;
                            }
                        }
                    }
                }
            }
            finally {
                this.calculationsListView.EndUpdate();
            }
            return flag;
        }


        /// <summary>
        /// Only the two report buttons follow the no-results label; the drawing button's state is
        /// not changed here.
        /// </summary>
        private void UpdateButtons() {
            if(noResultsLabel.Visible) {
                extendedReportButton.Enabled = false;
                reportButton.Enabled = false;
            }
            else {
                extendedReportButton.Enabled = true;
                reportButton.Enabled = true;
            }
        }
        private void OnButtonsStateChanged(object sender, EventArgs e) {
            this.UpdateButtons();
        }

        /// <summary>
        /// Ignored before the first activation and for negative Tags. Otherwise it writes all
        /// checks back, makes the toggled calculation current and recomputes the results.
        /// </summary>
        private void OnCalculationItemChecked(object sender, ItemCheckedEventArgs e) {
            CalculationSolution document = this.GetDocument() as CalculationSolution;
            if (document != null && this.activated) {
                ListViewItem item = e.Item;
                int idx = (int)item.Tag;
                if (idx >= 0) {
                    var calc = document.Calculations.GetCalculation(idx);
                    this.UpdateCalculationParams();
                    document.CurrentCalculation = idx;
                    this.UpdateResults2();
                }
            }
        }

        /// <summary>
        /// An empty selection, as while the selection changes, leaves CurrentCalculation as it was.
        /// </summary>
        private void OnCalculationsSelectedIndexChanged(object sender, EventArgs e) {
            if(calculationsListView.SelectedItems.Count > 0) {
                var document = this.GetDocument() as CalculationSolution;
                if (document != null) {
                    var item = calculationsListView.SelectedItems[0];
                    document.CurrentCalculation = (int)item.Tag;
                }
            }
        }

        /// <summary>
        /// Selecting a result row makes its criterion's calculation current, which the double-click
        /// handler then relies on.
        /// </summary>
        private void OnResultsSelectedIndexChanged(object sender, EventArgs e) {
            if (resultsListView.SelectedItems.Count > 0) {
                var document = this.GetDocument() as CalculationSolution;
                if (document != null) {
                    var item = resultsListView.SelectedItems[0];
                    document.CurrentCalculation = (int)item.Tag;
                }
            }
        }


        /// <summary>
        /// Uses the calculation made current by the selection handler and writes its section with
        /// that calculation's own limit, but only when a row is selected, the index is non-negative
        /// and the calculation is enabled.
        /// </summary>
        private void OnResultsMouseDoubleClick(object sender, MouseEventArgs e) {
            if (this.resultsListView.SelectedIndices.Count > 0) {
                var document = this.GetDocument() as CalculationSolution;
                if (document != null && document.CurrentCalculation >= 0) {
                    var calc = document.Calculations.GetCalculation(document.CurrentCalculation);
                    if(calc.IsEnabled()) {
                        this.reportWriter.WriteResultSection(document.GetResult(), calc.GetLimit());
                    }
                }
            }
        }

        /// <summary>
        /// Only when the dialog returns true are the checkboxes written back and the results
        /// recomputed; the buttons are not updated here.
        /// </summary>
        private void OnOptionsButtonClick(object sender, EventArgs e) {
            var document = this.GetDocument() as CalculationSolution;
            if (document != null) {
                if (CalculationOptionsDialog.ShowFor(document)) {
                    this.UpdateCalculationParams();
                    this.UpdateResults2();
                }
            }
        }

        /// <summary>
        /// Releases the designer's component container before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (this.components != null)
                    this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Writes the section for the calculation stored in the activated row's Tag, using that
        /// calculation's limit.
        /// </summary>
        private void OnResultItemActivated(System.Windows.Forms.ListViewItem a, System.Windows.Forms.ListViewItem.ListViewSubItem b) {
            CalculationSolution document = this.GetDocument() as CalculationSolution;
            if (document != null)
                this.reportWriter.WriteResultSection(document.GetResult(), document.Calculations.GetCalculation((int)a.Tag).GetLimit());
        }
    }
}
