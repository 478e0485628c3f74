/*
 * Shows a calculation session's outcome and lets the user choose which checks are enabled. When
 * the view is activated, the other stored frames are committed, the list check boxes are synced
 * from the session and the checks are written back. Then Calculate reads the session result and
 * decides whether the message panel or the results table is shown. Rows in both lists keep a
 * calculation-group index in Tag, and the selection handlers copy it into CurrentCalculation,
 * which double-click reporting reads later. The BLOCKED flag stops check events while the view
 * sets check boxes itself.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Forms;

using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Errors;
using RoadBed.Calculations.Construction.Culvert;
using RoadBed.Calculations.Specification;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;

using RoadBed.Calculations;

using App.Preferences;
using CalculationModel;
using Calculations.Sessions;
using Dialogs.Templates;
using DrawingPreview;
using Labels;
using LayerSolver;
using Layers.Editor;
using Messages;
using RoadBed.Dialogs2;
using fl;

namespace RoadBed.Views2
{
    internal partial class CalculationsView : ManagedForm
    {
        /// <summary>
        /// While false, onCalculationItemCheck ignores check events. It starts false, so checks are
        /// ignored until DoActivate has synced the list once.
        /// </summary>
        private bool BLOCKED;
        /// <summary>
        /// Receives result sections from the short-report button, a double-click on a result row,
        /// and showCalculationReport.
        /// </summary>
        private App.Reports3.CalculationReport calculationReport;

        #region Private Methods

        /// <summary>
        /// Rebuilds one row per calculation group, holding the group's name and a status cell.
        /// Every status starts in the red "wrong" style until updateCalculationStatuses restyles
        /// it.
        /// </summary>
        private void fillVersionCalculationsList()
        {
            CalculationSession calcItem = GetDocument() as CalculationSession;

            if (calcItem == null)
                return;

            listViewCalculations.BeginUpdate();
            try
            {
                listViewCalculations.Items.Clear();

                for (int i = 0; i < calcItem.Calculations.GetCount(); ++i)
                {
                    CalculationCollection.CalculationGroup calc = calcItem.Calculations.GetCalculation(i);

                    ListViewItem item = new ListViewItem(calc.GetName());
                    // Needed so the red bold style set below applies to the status cell alone and
                    // not to the whole row.
                    item.UseItemStyleForSubItems = false;

                    ListViewItem.ListViewSubItem subItem = item.SubItems.Add(Properties.Resources.sStatusCalcedWrong);
                    subItem.Tag = ListItemStyler.Red;
                    subItem.ForeColor = Color.Red;
                    subItem.Font = new Font(item.Font, FontStyle.Bold);
                    subItem.BackColor = item.BackColor;

                    // The group index goes in Tag; applyCalculationChecks,
                    // updateCalculationStatuses and the selection handler cast it back to int.
                    item.Tag = i;
                    item.Checked = calc.IsEnabled();

                    listViewCalculations.Items.Add(item);

                    // A CurrentCalculation of -1 is clamped to 0, so the first row is selected;
                    // with 2 that row is selected instead.
                    item.Selected = i == Math.Max(calcItem.CurrentCalculation, 0);
                }
            }
            finally
            {
                listViewCalculations.EndUpdate();
            }
        }

        /// <summary>
        /// Lists each input layer's caption and height. A null result or one without construction
        /// input leaves the list empty.
        /// </summary>
        private void fillConstructionLayersList(CalculationResult calcResult)
        {
            listViewParameters.BeginUpdate();
            try
            {
                listViewParameters.Items.Clear();

                IList<MaterialParametersLayer> constructionInput;
                if (calcResult != null && calcResult.TryGetValue(CalculationResultKeys.CONSTRUCTION_INPUT_RESULT_KEY, out constructionInput))
                {
                    for (int i = 0; i < constructionInput.Count; ++i)
                    {
                        MaterialParametersLayer layer = constructionInput[i];

                        ListViewItem item = listViewParameters.Items.Add(layer.Caption);
                        item.SubItems.Add(ValueConverter.FloatToStr(layer.Height));
                    }
                 }
             }
             finally
             {
                listViewParameters.EndUpdate();
             }
        }

        /// <summary>
        /// Fills the results table grouped by layer and sets the summary line below it. Callers
        /// pass a non-null result, because calcResult is dereferenced without a check.
        /// </summary>
        private void fillCalculationResult(CalculationSession construction, CalculationResult calcResult)
        {
            treeListViewResult.BeginUpdate();
            try
            {
                treeListViewResult.Groups.Clear();
                treeListViewResult.Items.Clear();

                IList<MaterialParametersLayer> constructionInput;
                if (calcResult.TryGetValue(CalculationResultKeys.CONSTRUCTION_INPUT_RESULT_KEY, out constructionInput))
                {
                    for (int i = 0; i < constructionInput.Count; ++i)
                    {
                        MaterialParametersLayer layer = constructionInput[i];
                        
                        // Each group's key is the layer's position as a string ("0", "1", ...),
                        // which the LayerIndex lookup below depends on.
                        treeListViewResult.Groups.Add(i.ToString(), layer.Caption);
                    }

                    IList<ResultCalculationItem> constructionResult;
                    if (calcResult.TryGetValue(CalculationResultKeys.CALCULATION_RESULT_KEY, out constructionResult))
                    {
                        for (int i = 0; i < constructionResult.Count; ++i)
                        {
                            ResultCalculationItem calcItem = constructionResult[i];

                            ListViewItem item = treeListViewResult.Items.Add(ReportLabels.ReportSectionName(calcItem.Cryteria));

                            // Tag gets the index of the group that owns this criterion, so
                            // selecting the row makes that group current.
                            item.Tag = construction.Calculations.IndexOfCalculation(calcItem.Cryteria);

                            item.SubItems.Add(calcItem.RealValue);
                            item.SubItems.Add(calcItem.MinValue);
                            item.SubItems.Add(calcItem.Kpr);
                            item.SubItems.Add(calcItem.Kprtr);
                            // A LayerIndex with no matching layer key finds no group, and the row
                            // is left ungrouped.
                            item.Group = treeListViewResult.Groups[calcItem.LayerIndex.ToString()];
                        }
                    }
                }
            }
            finally
            {
                treeListViewResult.EndUpdate();
            }

            textBoxMessage.ForeColor = SystemColors.ControlText;
            textBoxMessage.Text = Properties.Resources.sCalculationsDone;

            // Starts with the "done" message and switches to red "wrong" at the first group whose
            // check fails. Every group is evaluated, whether checked or not.
            for (int i = 0; i < construction.Calculations.GetCount(); ++i)
            {
                string msg;

                if (!construction.Calculations.GetCalculation(i).TryEvaluate(calcResult, out msg))
                {
                    textBoxMessage.Text = Properties.Resources.sCalculationsWrong;
                    textBoxMessage.ForeColor = Color.Red;
                    break;
                }
            }
        }

        /// <summary>
        /// Restyles each row's status cell and returns true if any checked row failed. The caller
        /// uses this to choose between the message panel and the results.
        /// </summary>
        private bool updateCalculationStatuses(CalculationSession calcItem, CalculationResult calcResult)
        {
            listViewCalculations.BeginUpdate();
            try
            {
                bool activeCalcWrong = false;

                // With no result or an errored one, every row is marked as an error. Any checked
                // row then makes the return true.
                if (calcResult == null || calcResult.HasErrors)
                {
                    for (int i = 0; i < listViewCalculations.Items.Count; ++i)
                    {
                        ListViewItem item = listViewCalculations.Items[i];
                        if (item == null)
                            continue;

                        // Index 1 is the status cell added in fillVersionCalculationsList, so the
                        // list must have been built by that method.
                        ListViewItem.ListViewSubItem subItem = item.SubItems[1];

                        ListItemStyler.SetViewShadow(item, subItem, Properties.Resources.sStatusCalcedError, true);

                        if (item.Checked)
                            activeCalcWrong = true;
                    }
                }
                else
                {
                    for (int i = 0; i < listViewCalculations.Items.Count; ++i)
                    {
                        ListViewItem item = listViewCalculations.Items[i];
                        if (item == null)
                            continue;

                        int index = (int)item.Tag;

                        ListViewItem.ListViewSubItem subItem = item.SubItems[1];

                        string msg;
                        // Each row is evaluated against the group named by its Tag, not by its
                        // position in the list.
                        bool okCridet = calcItem.Calculations.GetCalculation(index).TryEvaluate(calcResult, out msg);

                        ListItemStyler.SetViewShadow(item, subItem, msg, okCridet);

                        if (item.Checked && !okCridet)
                            activeCalcWrong = true;
                    }
                }

                return activeCalcWrong;
            }
            finally
            {
                listViewCalculations.EndUpdate();
            }
        }

        /// <summary>
        /// Both panels are hidden first; exactly one of them is shown again below, except when the
        /// result is null or has errors and no checked row exists to fail.
        /// </summary>
        private void Calculate()
        {
            GroupBoxMessage.Visible = false;
            groupBoxResult.Visible = false;

            CalculationSession calcItem = GetDocument() as CalculationSession;

            if (calcItem != null)
            {
                // Получаем результат расчета
                CalculationResult calcResult = calcItem.GetResult();

                ConstructionType constructionType;
                CalculationType calculationType;
                if (calcResult != null && calcResult.TryGetValue(CalculationResultKeys.CONSTRUCTION_TYPE_RESULT_KEY, out constructionType) &&
                    calcResult.TryGetValue(CalculationResultKeys.CALCULATION_TYPE_RESULT_KEY, out calculationType))
                {
                    // The label suffix depends on the calculation type. V_0_ODN with a Simple
                    // construction gets sODN, V_0_ODN with any other construction gets sMP, and
                    // any other calculation type gets sSideODN. Without both keys, only the
                    // construction caption is shown.
                    if (calculationType == CalculationType.V_0_ODN)
                    {
                        if (constructionType == ConstructionType.Simple)
                            labelConstructionType.Text = string.Format(Properties.Resources.sConstructionTypeVariant, calcItem.GetSettings().GetConstructionType(calcItem.GetRevision()).GetCaption(), Properties.Resources.sODN);
                        else
                            labelConstructionType.Text = string.Format(Properties.Resources.sConstructionTypeVariant, calcItem.GetSettings().GetConstructionType(calcItem.GetRevision()).GetCaption(), Properties.Resources.sMP);
                    }
                    else
                        labelConstructionType.Text = string.Format(Properties.Resources.sConstructionTypeVariant, calcItem.GetSettings().GetConstructionType(calcItem.GetRevision()).GetCaption(), Properties.Resources.sSideODN);
                }
                else
                {
                    labelConstructionType.Text = calcItem.GetSettings().GetConstructionType(calcItem.GetRevision()).GetCaption();
                }

                // Обновляем статусы расчетов
                if (!updateCalculationStatuses(calcItem, calcResult))
                {
                    if (calcResult == null)
                    {
                        GroupBoxMessage.Visible = true;

                        MessageBoxes.ShowMessageWithOptions(Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else if (calcResult.HasErrors)
                    {
                        GroupBoxMessage.Visible = true;

                        StringBuilder sb = new StringBuilder();
                        // All error messages go into one dialog, one per line.
                        foreach (string msg in calcResult.GetErrors())
                            sb.AppendLine(msg);

                        MessageBoxes.ShowMessageWithOptions(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        fillCalculationResult(calcItem, calcResult);

                        groupBoxResult.Visible = true;
                    }
                }
                else
                {
                    // A checked check failed, so the message panel replaces the results without a
                    // dialog.
                    GroupBoxMessage.Visible = true;
                }

                // The parameters list is refreshed on every path, including null and errored
                // results.
                fillConstructionLayersList(calcResult);
            }
        }

        /// <summary>
        /// The visible message panel stands for "no usable results": both report buttons follow it.
        /// The drawing button is not changed here.
        /// </summary>
        private void updateReportButtons()
        {
            if (GroupBoxMessage.Visible)
            {
                toolBtnReport.Enabled = false;
                toolBtnExtendedReport.Enabled = false;
            }
            else
            {
                toolBtnReport.Enabled = true;
                toolBtnExtendedReport.Enabled = true;
            }
        }

        /// <summary>
        /// Copies each row's check state to the calculation group in its Tag. Then it invalidates
        /// the session and raises the changed event.
        /// </summary>
        private void applyCalculationChecks()
        {
            CalculationSession calcItem = GetDocument() as CalculationSession;

            if (calcItem == null)
                return;

            for (int i = 0; i < listViewCalculations.Items.Count; ++i)
            {
                ListViewItem item = listViewCalculations.Items[i];
                // A null row ends the method early, so Invalidate and OnChanged are skipped.
                if (item == null)
                    return;

                int index = (int)item.Tag;
                CalculationCollection.CalculationGroup calc = calcItem.Calculations.GetCalculation(index);
                calc.SetEnabled(item.Checked);
            }

            calcItem.Invalidate();
            OnChanged(new EventArgs());
        }

        /// <summary>
        /// Writes the report section for the row's group, using that group's own limit.
        /// </summary>
        private void showCalculationReport(ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            CalculationSession calcItem = GetDocument() as CalculationSession;

            if (calcItem != null)
                calculationReport.WriteResultSection(calcItem.GetResult(), calcItem.Calculations.GetCalculation((int)item.Tag).GetLimit());
        }

        #endregion

        #region Protected Methods

        protected override void DoInit()
        {
            base.DoInit();

            // Starting with the message panel visible keeps the report buttons disabled until a
            // Calculate shows results.
            GroupBoxMessage.Visible = true;
        }

        /// <summary>
        /// Before refreshing, each other stored frame is committed. The first failure brings that
        /// frame back and stops activation.
        /// </summary>
        protected override void DoActivate()
        {
            base.DoActivate();

            CalculationSession calcItem = GetDocument() as CalculationSession;

            if (calcItem != null)
            {
                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(calcItem);
                // Without a general calculation, activation does nothing more; the lists and
                // results keep their previous state.
                if (generalCalculation == null)
                    return;

                foreach (ManagedForm frame in EnumerateStoredFrames(null))
                {
                    if (frame == this)
                        continue;

                    if (!frame.Commit())
                    {
                        RestoreStoredFrame(frame);
                        return;
                    }

                    ConstructionEditor3 solutionBuildingTab = frame as ConstructionEditor3;
                    if (solutionBuildingTab != null)
                    {
                        IList<ConstructionLayer> constructionLayers;
                        if (generalCalculation.TryGetValue(CalculationParameterKeys.CONSTRUCTION_BUILDING_RESULT_KEY, out constructionLayers))
                        {
                            // A total layer height of zero means the construction has not been
                            // built. The user is asked whether to run the construction editor's
                            // calculation. Answering No, or a failed run, brings the editor frame
                            // back.
                            double totalHeight = 0d;
                            for (int i = 0; i < constructionLayers.Count; ++i)
                                totalHeight += constructionLayers[i].Height;

                            if (ValueConverter.CompareValue(totalHeight, 0d) == 0)
                            {
                                if (MessageBoxes.ShowMessageWithOptions(Properties.Resources.sQuestionRecurse, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                {
                                    RestoreStoredFrame(solutionBuildingTab);
                                    return;
                                }
                                else
                                {
                                    if (!solutionBuildingTab.RunCalculation())
                                    {
                                        RestoreStoredFrame(solutionBuildingTab);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }

                // Check boxes are set with BLOCKED false so the check handler does not recalculate
                // for each row. This loop expects the list to have at least as many rows as there
                // are groups.
                BLOCKED = false;
                listViewCalculations.BeginUpdate();
                try
                {
                    for (int i = 0; i < calcItem.Calculations.GetCount(); ++i)
                        listViewCalculations.Items[i].Checked = calcItem.Calculations.GetCalculation(i).IsEnabled();
                }
                finally
                {
                    listViewCalculations.EndUpdate();
                }

                // Order matters: the checks are written back to the session, results are
                // recomputed, and only then the report buttons follow the new panel visibility.
                BLOCKED = true;
                applyCalculationChecks();
                Calculate();
                updateReportButtons();
            }
        }

        /// <summary>
        /// Nothing needs saving, so committing always succeeds.
        /// </summary>
        protected override bool DoCommit()
        {
            bool ok = true;

            return ok;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Event Handers

        /// <summary>
        /// Refreshes the report buttons' enabled state from the message panel's visibility.
        /// </summary>
        private void onToolBtnReportDropDownOpening(object sender, EventArgs e)
        {
            updateReportButtons();
        }

        private void onToolBtnExtendedReportClick(object sender, EventArgs e)
        {
            // The heartbeat check runs before anything else; if it fails, the user gets a message
            // and no report is made.
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(Properties.Resources.sHaspNotFound);
                return;
            }

            CalculationResult calcResult = GetDocument().GetResult();
            if (calcResult == null || calcResult.HasErrors)
                return;

            bool openReport;
            string templateFileName;
            string reportFileName;
            // If this returns false the report is not built. Otherwise it supplies the template
            // and output paths and whether to open the file afterwards.
            if (!TemplateManagerDialog.RejectInDemoMode(GetDocument().GetSolution(), out openReport, out templateFileName, out reportFileName))
                return;

            CalculationReports8.CalculationReport report = new CalculationReports8.CalculationReport(calcResult);
            try
            {
                report.Execute(templateFileName, reportFileName);

                if (openReport)
                    Process.Start(reportFileName);
            }
            catch (Exception ex)
            {
                // Any failure while building or opening the report is shown as a dialog with the
                // exception's message rather than passed up.
                MessageBoxes.ShowMessageWithOptions(string.Format(Properties.Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void onToolBtnReportClick(object sender, EventArgs e)
        {
            CalculationResult calcResult = GetDocument().GetResult();

            if (calcResult != null && !calcResult.HasErrors)
                calculationReport.WriteResultSection(calcResult, 65535);
        }

        private void onCalculationItemCheck(object sender, ItemCheckedEventArgs e)
        {
            CalculationSession calcItem = GetDocument() as CalculationSession;

            // Events are dropped when there is no session or while DoActivate is syncing check
            // boxes.
            if (calcItem == null || !BLOCKED)
                return;

            ListViewItem item = e.Item;
            int index = (int)item.Tag;
            if (index < 0)
                return;

            // The toggled group becomes current before recalculating. The report buttons are not
            // refreshed here.
            applyCalculationChecks();
            calcItem.CurrentCalculation = index;
            Calculate();
        }

        private void onListViewCalculationsSelectedIndexChanged(object sender, EventArgs e)
        {
            if (listViewCalculations.SelectedItems.Count <= 0)
                return;

            CalculationSession calcItem = GetDocument() as CalculationSession;
            if (calcItem == null)
                return;

            ListViewItem item = listViewCalculations.SelectedItems[0];
            // The row's Tag holds the group's position in the session, which CurrentCalculation
            // stores.
            calcItem.CurrentCalculation = (int)item.Tag;
        }

        private void onTreeListViewResultSelectedIndexChanged(object sender, EventArgs e)
        {
            if (treeListViewResult.SelectedItems.Count <= 0)
                return;

            CalculationSession calcItem = GetDocument() as CalculationSession;
            if (calcItem == null)
                return;

            ListViewItem item = treeListViewResult.SelectedItems[0];
            // The Tag here comes from IndexOfCalculation in fillCalculationResult.
            calcItem.CurrentCalculation = (int)item.Tag;
        }

        /// <summary>
        /// Relies on the selection handler having already set CurrentCalculation. The report is
        /// written only if that group is enabled and the index is not negative.
        /// </summary>
        private void onTreeListViewResultMouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (treeListViewResult.SelectedIndices.Count <= 0)
                return;

            CalculationSession calcItem = GetDocument() as CalculationSession;
            if (calcItem == null || calcItem.CurrentCalculation < 0)
                return;

            CalculationCollection.CalculationGroup calc = calcItem.Calculations.GetCalculation(calcItem.CurrentCalculation);
            if (calc.IsEnabled())
                calculationReport.WriteResultSection(calcItem.GetResult(), calc.GetLimit());
        }

        private void onToolBtnDrawingReportClick(object sender, EventArgs e)
        {
            // Stops when there is no result or the result has errors. Otherwise the result and the
            // construction caption go to the drawing preview.
            CalculationResult calcResult = GetDocument().GetResult();
            if (calcResult == null || calcResult.HasErrors)
                return;

            CalculationSession calcItem = GetDocument() as CalculationSession;
            if (calcItem == null)
                return;

            DrawingPreviewForm.ShowExportUnavailable(calcResult, calcItem.GetSettings().GetConstructionType(calcItem.GetRevision()).GetCaption());
        }

        /// <summary>
        /// Opens the options dialog for the session. No recalculation is done here.
        /// </summary>
        private void onBtnChangingClick(object sender, EventArgs e)
        {
            CalculationSession calcItem = GetDocument() as CalculationSession;

            if (calcItem != null)
                CalculationOptionsDialog.EditCalculation(calcItem);
        }

        #endregion
    }
}
