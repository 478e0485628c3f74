/*
 * Shows the outcome of the road-bed calculations held by the current CalculationSolution document.
 * It holds a checkable list of calculations with a status per row, the layers of the construction,
 * per-layer criteria results with warnings, and toolbar commands for reports and a drawing. On
 * activation the view commits every other stored frame and may ask to recalculate layers whose
 * total height is zero. It then copies each calculation's enabled flag into the check boxes,
 * writes the check states back to the document and rebuilds the results from drawing.GetResult().
 * Row Tags carry calculation indices into drawing.Calculations, and selecting a row sets
 * drawing.CurrentCalculation, which the double-click report reads. Report tools are enabled only
 * while the placeholder label is hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Properties;
using RoadBed.CalculationOptionsUi;

using App.Preferences;
using CalculationModel;
using CalculationReports5;
using CalculationSolutions2;
using CheckableListViews;
using ConstructionEditor2;
using Dialogs.Templates;
using DrawingPreview;
using Forms;
using Labels;
using LayerSolver;
using ListItemStyling;
using Messages;
using RoadBedReports2;

namespace CalculationViews
{
	/// <summary>
	/// Вкладка результатов расчетов
	/// </summary>
	internal class CalculationView : ManagedForm
	{
        // Оформление элементов списка расчетов
        private ListItemStyler _itemStyler;
        // Флаг разрешения обработки события перевыбора строки расчета 
        // Выставляется в Да в DoActivate после заполнения отметок в списке расчетов,
        // до этого обработчик CalculatorsListView_ItemChecked ничего не делает
        private bool _suppressItemCheckedEvents = false;
        // Отчет по результатам расчетов
        private CalculationReport _calcMethodReport;

        /// <summary>
        /// Container for designer-created components; Dispose releases it when the view is disposed
        /// with disposing true.
        /// </summary>
        private IContainer components;
        private ToolStrip ToolStripMain;
        private ToolStripButton CreateReportTool;
        private ToolStripButton CreateExtendedReportTool;
        private SplitContainer MainSplitContainer;
        /// <summary>
        /// Left-hand list of calculations. Column 0 holds the name and column 1 the status sub-item
        /// that MustCalculationsIsCorrect restyles. The check box mirrors the calculation's enabled
        /// flag, and the Tag holds its index in drawing.Calculations.
        /// </summary>
        private CheckableListView CalculatorsListView;
        private ColumnHeader CalculationNameColumnHeader;
        private ColumnHeader CalculationStatusColumnHeader;
        /// <summary>
        /// Per-layer results grid: one group per conjugation layer, keyed by the layer's position
        /// as a string, and one row per result item whose Tag is the index of the calculation for
        /// its criterion.
        /// </summary>
        private CheckableListView ConjugationLayersGridView;
        private ColumnHeader CryteriaNameColumnHeader;
        private ColumnHeader CalculatedValueColumnHeader;
        private ColumnHeader NormalValueColumnHeader;
        private ColumnHeader CoefficientOfSufficiencyColumnHeader;
        private ColumnHeader CorfficientOfStrengthColumnHeader;
        private Label ConstructionTypeLabel;
        private GroupBox CalculationsGroupBox;
        private GroupBox ResultsGroupBox;
        /// <summary>
        /// Placeholder label that fills the same panel as ResultsGroupBox, so whichever of the two
        /// is visible is what the user sees. Its visibility also decides whether the report tools
        /// are enabled.
        /// </summary>
        private Label DrawingOptionsPage;
        private Panel ConstructionTypePanel;
        private Label ConstructionTypeText;
        private Label CalculationSuccessLabel;
        private HelpTooltips.HelpProvider helpProvider;
        private ToolStripButton ReportTool;
        private ToolStripSeparator ToolStripSeparator1;
        private ListView ConstructionListView;
        private ColumnHeader ConstructionLayerColumnHeader;
        private ColumnHeader ConstructionHeightColumnHeader;
        private GroupBox ConstructionGroupBox;
        private Panel CalculateButtonPanel;
        private Button CalculateButton;
        /// <summary>
        /// Warnings list, shown only when the current result has warnings and hidden again at the
        /// start of every refresh.
        /// </summary>
        private ListView CalculationWarningsListView;
        private ColumnHeader WarningColumnHeader;

        /// <summary>
        /// Rebuilds the calculation list from the document, one row per calculation in collection
        /// order, so row i carries Tag i. Code that indexes Items by calculation index, as
        /// DoActivate does, depends on this order and count. Every status starts as the red bold
        /// not-calculated text until MustCalculationsIsCorrect restyles it.
        /// </summary>
        private void FillCalculationListView()
        {
            CalculationSolution drawing = GetDocument() as CalculationSolution;
            if (drawing == null)
                return;
 
            try
            {
                CalculatorsListView.BeginUpdate();
                CalculatorsListView.Items.Clear();

                for (int index = 0; index < drawing.Calculations.GetCount(); ++index)
                {
                    CalculationCollection.CalculationGroup method = drawing.Calculations.GetCalculation(index);
                    ListViewItem listItem = new ListViewItem(method.GetName());
                    // Without this the sub-item colour and font set below would be ignored and the
                    // row style used instead.
                    listItem.UseItemStyleForSubItems = false;
                    
                    ListViewItem.ListViewSubItem sub = listItem.SubItems.Add(Resources.sStatusCalcedWrong);
                    sub.Tag = ListItemStyler.NotCalced;
                    sub.ForeColor = Color.Red;
                    sub.Font = new Font(listItem.Font, FontStyle.Bold);
                    sub.BackColor = listItem.BackColor;

                    listItem.Tag = index;
                    listItem.Checked = method.IsEnabled();
                    CalculatorsListView.Items.Add(listItem);
                    // Selects the current calculation's row; when CurrentCalculation is negative,
                    // for example -1, Math.Max turns it into 0 and the first row is selected.
                    listItem.Selected = (index == Math.Max(drawing.CurrentCalculation, 0));
                }

            }
            finally
            {
                CalculatorsListView.EndUpdate();
            }
        }

        /// <summary>
        /// Lists each conjugation layer of the result with its caption and its height formatted by
        /// ValueConverter.FloatToStr. A null result, or one without the layer list, leaves the view
        /// empty, which is why ViewulateCalculation can call this whatever the outcome.
        /// </summary>
        private void FillConstructionView(CalculationResult result)
        {
            ConstructionListView.BeginUpdate();
            try
            {
                ConstructionListView.Items.Clear();

                IList<MaterialParametersLayer> conjugationLayers;
                if (result != null && result.TryGetValue<IList<MaterialParametersLayer>>(CalculationResult.ListOfConjugationLayers, out conjugationLayers))
                {
                    for (int index = 0; index < conjugationLayers.Count; index++)
                    {
                        MaterialParametersLayer layer = conjugationLayers[index];
                        ListViewItem item = ConstructionListView.Items.Add(layer.Caption);
                        item.SubItems.Add(ValueConverter.FloatToStr(layer.Height));
                    }
                }
            }
            finally
            {
                ConstructionListView.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the results panel for a result without errors. Unlike FillConstructionView it does
        /// not check result for null, so the caller must pass a non-null result. Groups are created
        /// first because each result row looks up its group by LayerIndex.ToString(), which matches
        /// the key i.ToString() given to the layer at position i. For example, a result with
        /// LayerIndex 2 lands under the third layer's caption.
        /// </summary>
        private void FillConjugationView(CalculationSolution drawing, CalculationResult result)
        {
            ConjugationLayersGridView.BeginUpdate();
            
            try
            {
                ConjugationLayersGridView.Groups.Clear();
                ConjugationLayersGridView.Items.Clear();
                                                
                IList<MaterialParametersLayer> conjugationLayers;
                if (result.TryGetValue<IList<MaterialParametersLayer>>(CalculationResult.ListOfConjugationLayers, out conjugationLayers))
                {
                    for (int i = 0; i < conjugationLayers.Count; i++)
                    {
                        MaterialParametersLayer layer = conjugationLayers[i];
                        ConjugationLayersGridView.Groups.Add(i.ToString(), layer.Caption);
                    }
                    
                    //результаты
                    IList<ResultCalculationItem> Results;
                    if (result.TryGetValue<IList<ResultCalculationItem>>(CalculationResult.ListOfResults, out Results))
                    {
                        for (int index = 0; index < Results.Count; index++)
                        {
                            ResultCalculationItem calculationItem = Results[index];
                            //задаем все атттрибуты
                            ListViewItem item = ConjugationLayersGridView.Items.Add(ReportLabels.ReportSectionName(calculationItem.Cryteria));
                            // The Tag is the calculation index for this criterion, which
                            // ConjugationLayersGridView_SelectedIndexChanged copies into
                            // drawing.CurrentCalculation.
                            item.Tag = drawing.Calculations.IndexOfCalculation(calculationItem.Cryteria);
                            item.SubItems.Add(calculationItem.RealValue);
                            item.SubItems.Add(calculationItem.MinValue);
                            item.SubItems.Add(calculationItem.Kpr);
                            item.SubItems.Add(calculationItem.Kprtr);
                            item.Group = ConjugationLayersGridView.Groups[calculationItem.LayerIndex.ToString()];
                        }
                    }
                }

            }
            finally
            {
                ConjugationLayersGridView.EndUpdate();
            }

            //предупреждения - могут присутствовать и при успешном расчете
            CalculationSuccessLabel.ForeColor = SystemColors.ControlText;
            // Together with the line above, resets the label to the plain success state so that a
            // warning or failure colour from the previous result does not remain.
            CalculationSuccessLabel.Text = Resources.sCalculationsDone;
            
            if (result != null && result.HasWarnings)
            {
                CalculationSuccessLabel.ForeColor = Color.DarkOrange;
                CalculationSuccessLabel.Text = Resources.sCalculationsWarning;

                // The list is shown only here; ViewulateCalculation hides it before each refresh.
                CalculationWarningsListView.Visible = true;
                CalculationWarningsListView.BeginUpdate();

                try
                {
                    CalculationWarningsListView.Items.Clear();

                    foreach (string warning in result.GetWarnings())
                    {
                        CalculationWarningsListView.Items.Add(new ListViewItem(warning) { ToolTipText = warning });
                    }

                    // Ширина первой колонки по самому длинному элементу
                    CalculationWarningsListView.Columns[0].Width = -1;
                }
                finally
                {
                    CalculationWarningsListView.EndUpdate();
                }
            }
            else
            {
                CalculationWarningsListView.Visible = false;
            }

            //если хотя бы один расчет не пройден
            for (int index = 0; index < drawing.Calculations.GetCount(); index++)
            {
                string error;
                // TryEvaluate returns true when the calculation fails, the same meaning
                // MustCalculationsIsCorrect gives it as hasError. The loop runs over every
                // calculation in the collection, checked or not. The first failure overrides both
                // the success and the warning text, so the label reports failure even while
                // warnings are listed.
                if (drawing.Calculations.GetCalculation(index).TryEvaluate(result, out error ))
                {
                    CalculationSuccessLabel.Text = Resources.sCalculationsWrong;
                    CalculationSuccessLabel.ForeColor = Color.Red;
                    break;
                }
            }

        }

        // Обновление статусов расчетов в списке
        // Возвращает Да, если в списке есть отмеченные расчеты
        private bool MustCalculationsIsCorrect(CalculationSolution drawing, CalculationResult result)
        {
            // Both branches read SubItems[1], the status sub-item that FillCalculationListView
            // adds to every row, and hand it to ListItemStyler.SetItemTagRole with a message and
            // an error flag. The return value only counts check boxes, not passing calculations:
            // with three rows where only the second is checked and failing, the method still
            // returns true.
            CalculatorsListView.BeginUpdate();

            try
            {
                bool hasCheckedCalculations = false;

                // В случае, если результат пуст, или имеет признак ошибки - все расчеты считаются ошибочными
                if (result == null || result.HasErrors == true)
                {
                    for (int i = 0; i < CalculatorsListView.Items.Count; ++i)
                    {
                        ListViewItem listItem = CalculatorsListView.Items[i];

                        if (listItem != null)
                        {
                            ListViewItem.ListViewSubItem sub = listItem.SubItems[1];
                            // Without a usable result every row gets the same error status,
                            // whatever its check state.
                            ListItemStyler.SetItemTagRole(listItem, sub, Resources.sStatusCalcedError, true);

                            if (listItem.Checked)
                                hasCheckedCalculations = true;
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < CalculatorsListView.Items.Count; ++i)
                    {
                        ListViewItem listItem = CalculatorsListView.Items[i];

                        if (listItem != null)
                        {
                            // The row's Tag, set by FillCalculationListView, picks the calculation
                            // to evaluate, rather than the row position.
                            int index = (int)listItem.Tag;
                            ListViewItem.ListViewSubItem sub = listItem.SubItems[1];

                            string message;
                            // TryEvaluate returns true for a failed check, and its message becomes
                            // the status text.
                            bool hasError = drawing.Calculations.GetCalculation(index).TryEvaluate(result, out message);
                            ListItemStyler.SetItemTagRole(listItem, sub, message, hasError);

                            if (listItem.Checked)
                                hasCheckedCalculations = true;
                        }
                    }
                }

                return hasCheckedCalculations;

            }
            finally
            {
                CalculatorsListView.EndUpdate();
            }
        }
 
        /// <summary>
        /// Refreshes the whole view from drawing.GetResult(). It first hides the placeholder,
        /// results and warnings, then shows exactly one of the placeholder or the results panel.
        /// The choice depends on whether any calculation is checked and whether the result exists
        /// and is free of errors. Errors are also reported in a message box alongside the
        /// placeholder. The construction list is refreshed last in every case, including a null
        /// result.
        /// </summary>
        private void ViewulateCalculation()
        {
            DrawingOptionsPage.Visible = false;
            ResultsGroupBox.Visible = false;
            CalculationWarningsListView.Visible = false;

            CalculationSolution drawing = GetDocument() as CalculationSolution;
            if (drawing != null)
            {
                CalculationResult result = drawing.GetResult();

                ConstructionType type;
                CalculationType calculationType;

                // Both the road type and the calculation type must be present in the result for
                // the variant format with Resources.sPNST to be used. The caption itself always
                // comes from the document's settings for its current status, not from the values
                // read here.
                if (result != null && result.TryGetValue<ConstructionType>(CalculationResult.RoadTypeParam, out type) && result.TryGetValue<CalculationType>(CalculationResult.CalculationType, out calculationType))
                {
                    ConstructionTypeLabel.Text = String.Format(Resources.sConstructionTypeVariant, drawing.GetSettings().GetConstructionType(drawing.GetStatus()).GetCaption(), Resources.sPNST);
                }
                else
                {
                    ConstructionTypeLabel.Text = drawing.GetSettings().GetConstructionType(drawing.GetStatus()).GetCaption();
                }

                // The call also restyles every status sub-item, so statuses are updated even when
                // nothing is checked and the placeholder stays up.
                if (MustCalculationsIsCorrect(drawing, result))
                {
                    if (result == null)
                    {
                        DrawingOptionsPage.Visible = true;
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else if (result.HasErrors)
                    {
                        DrawingOptionsPage.Visible = true;

                        // Each error goes on its own line; for errors A and B the message reads A,
                        // newline, B, newline.
                        StringBuilder sb = new StringBuilder();
                        
                        foreach (string error in result.GetErrors())
                        {
                            sb.AppendLine(error);
                        }
                        
                        MessageBoxes.ShowMessageWithOptions(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        // Only this branch has a non-null, error-free result, which
                        // FillConjugationView requires.
                        FillConjugationView(drawing, result);
                        ResultsGroupBox.Visible = true;
                    }
                }
                else
                {
                    DrawingOptionsPage.Visible = true;
                }

                FillConstructionView(result);
            }
        }

        // Отчеты доступны только при наличии результатов расчета
        private void UpdateReportTools()
        {
            // Keys off the placeholder rather than the result itself, so ViewulateCalculation must
            // have run first for the state to be current. The drawing tool is not touched here.
            if (DrawingOptionsPage.Visible)
            {
                CreateReportTool.Enabled = false;
                CreateExtendedReportTool.Enabled = false;
            }
            else
            {
                CreateReportTool.Enabled = true;
                CreateExtendedReportTool.Enabled = true;
            }
        }

        /// <summary>
        /// Shows the placeholder from the start, so the report tools count as unavailable until the
        /// first activation refresh.
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();
            DrawingOptionsPage.Visible = true;
        }

        /// <summary>
        /// Runs each time the tab is activated. Every other stored frame is committed first; the
        /// first frame that refuses is restored and activation stops, leaving this view unchanged.
        /// For a construction page, the construction layers from the general calculation are
        /// summed, and a total equal to zero under ValueConverter.CompareValue triggers a question.
        /// Answering No, or a failed RecalculateLayers, returns the user to that page. Layers of
        /// 0.05 and 0.10 sum to 0.15 and pass without a question.
        /// </summary>
        protected override void DoActivate()
        {
            base.DoActivate();

            CalculationSolution drawing = GetDocument() as CalculationSolution;
            if (drawing == null)
                return;

            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(drawing);
            if (general == null)
                return;

            // Сохранение остальных вкладок и проверка наличия слоев конструкции
            foreach (ManagedForm form in EnumerateStoredFrames(null))
            {
                if (form == this)
                    continue;

                if (!form.Commit())
                {
                    RestoreStoredFrame(form);
                    return;
                }

                ConstructionPage page = form as ConstructionPage;
                if (page == null)
                    continue;

                IList<ConstructionLayer> layers;
                // When the general calculation has no layer list, the height check is skipped for
                // this page.
                if (!general.TryGetValue<IList<ConstructionLayer>>(CalculationResult.ListOfConstructionLayers, out layers))
                    continue;

                double height = 0d;
                for (int i = 0; i < layers.Count; i++)
                {
                    height += layers[i].Height;
                }

                if (ValueConverter.CompareValue(height, 0d) == 0)
                {
                    if (MessageBoxes.ShowMessageWithOptions(Resources.sQuestionRecurse, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        RestoreStoredFrame(page);
                        return;
                    }

                    if (!page.RecalculateLayers())
                    {
                        RestoreStoredFrame(page);
                        return;
                    }
                }
            }

            CalculatorsListView.BeginUpdate();
            try
            {
                for (int i = 0; i < drawing.Calculations.GetCount(); i++)
                {
                    // Assumes the list rows were built in calculation order with the same count,
                    // so row i belongs to calculation i.
                    CalculatorsListView.Items[i].Checked = drawing.Calculations.GetCalculation(i).IsEnabled();
                }
            }
            finally
            {
                CalculatorsListView.EndUpdate();
            }

            _suppressItemCheckedEvents = true;
            // The order of these three calls matters. Check states are written to the document and
            // it is invalidated, then the view is rebuilt from the result, and then the report
            // tools follow the placeholder state that the rebuild left.
            SaveCalcMethodCondition();
            ViewulateCalculation();
            UpdateReportTools();
        }

        /// <summary>
        /// Nothing to save here, because check box changes are written to the document as they
        /// happen; returning true never blocks leaving the tab.
        /// </summary>
        protected override bool DoCommit()
        {
            return true;
        }

        void DrawingOptionsPage_VisibleChanged(object sender, EventArgs e)
        {
            // Keeps the report tools in step whenever the placeholder is shown or hidden.
            UpdateReportTools();
        }

        /// <summary>
        /// Builds a template report from the current result. It stops with a message when
        /// UserPreferences.Instance.TryHeartbeat fails and does nothing when the result has errors.
        /// It proceeds only when TemplateManagerDialog.RejectInDemoMode returns true and supplies
        /// the template path, the output path and whether to open the file.
        /// </summary>
        void CreateReportTool_Click(object sender, EventArgs e)
        {
            //если не подключен ключ - отчет не сделаем
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(Resources.sHaspNotFound);
                return;
            }
            
            CalculationResult result = GetDocument().GetResult();
            // Relies on GetResult returning a result, since HasErrors is read directly.
            if (result.HasErrors == false)
            {
                bool openReport;
                string templatePath;
                string outputPath;
                if (TemplateManagerDialog.RejectInDemoMode(GetDocument().GetSolution(), out openReport, out templatePath, out outputPath))
                {
                    CalculationResultReport _builder = new CalculationResultReport(result);
                    try
                    {
                        _builder.Execute(templatePath, outputPath);

                        // Открытие файла
                        if (openReport)
                        {
                            Process.Start(outputPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from building or opening the report is shown as an error
                        // message instead of propagating.
                        MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        void CreateExtendedReportTool_Click(object sender, EventArgs e)
        {
            // Writes the result section of the extended report for the whole result with the fixed
            // limit 65535. The double-click and ShowCalculationReport paths pass the selected
            // calculation's GetLimit() instead.
            CalculationResult result = GetDocument().GetResult();
            if (result.HasErrors == false)
            {
                _calcMethodReport.WriteResultSection(result, 65535);
            }
        }

        // Сохранение признаков "использовать для расчета" для каждого расчета в рисунке
        private void SaveCalcMethodCondition()
        {
            // Copies every row's check state to the calculation named by its Tag, then invalidates
            // the document and raises Changed so listeners see the new flags.
            CalculationSolution drawing = GetDocument() as CalculationSolution;
            if (drawing == null)
                return;

            for (int i = 0; i < CalculatorsListView.Items.Count; ++i)
            {
                ListViewItem item = CalculatorsListView.Items[i];

                // A null row ends the method at once, without invalidating the document or raising
                // Changed.
                if (item == null)
                    return;

                int itemInDrawingIndex = (int) item.Tag;
                CalculationCollection.CalculationGroup method = drawing.Calculations.GetCalculation(itemInDrawingIndex);

                method.SetEnabled(item.Checked);
            }

            drawing.Invalidate();

            OnChanged(EventArgs.Empty);
        }

        // Событие "Изменение признака 'использовать расчет'"
        void CalculatorsListView_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Although only one row changed, all check states are saved again; then the changed
            // calculation becomes current and the view is rebuilt.
            CalculationSolution drawing = GetDocument() as CalculationSolution;
            if (drawing == null || ! _suppressItemCheckedEvents)
                return;

            ListViewItem item = e.Item;
            int itemInDrawingIndex = (int) item.Tag;
            // Rows with a negative Tag are ignored.
            if (itemInDrawingIndex < 0)
                return;

            CalculationCollection.CalculationGroup method = drawing.Calculations.GetCalculation(itemInDrawingIndex);

            SaveCalcMethodCondition();
            
            // Выбранный расчет становится текущим
            drawing.CurrentCalculation = itemInDrawingIndex;

            // Обновление результатов расчетов
            ViewulateCalculation();
        }

        // Событие выбора другого расчета в списке
        void CalculatorsListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // With MultiSelect off there is at most one selected row; when the selection is
            // cleared, the current calculation is left as it was.
            if (CalculatorsListView.SelectedItems.Count > 0)
            {
                CalculationSolution drawing = GetDocument() as CalculationSolution;
                if (drawing != null)
                {
                    ListViewItem selItem = CalculatorsListView.SelectedItems[0];
                    drawing.CurrentCalculation = (int) selItem.Tag;
                }
            }
        }
         
        // Событие выбора другого расчета в списке результатов
        void ConjugationLayersGridView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selecting a result row makes the calculation behind its criterion current, which the
            // double-click handler then reports on.
            if (ConjugationLayersGridView.SelectedItems.Count > 0)
            {
                CalculationSolution drawing = GetDocument() as CalculationSolution;
                if (drawing != null)
                {
                    ListViewItem selItem = ConjugationLayersGridView.SelectedItems[0];
                    drawing.CurrentCalculation =  (int) selItem.Tag;
                }
            }
        }

        void ConjugationLayersGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Double-click reports on drawing.CurrentCalculation, set by the selection handler,
            // rather than on the clicked row directly. It does so only for a non-negative index
            // and an enabled calculation.
            if (ConjugationLayersGridView.SelectedIndices.Count > 0)
            {
                CalculationSolution drawing = GetDocument() as CalculationSolution;
                if (drawing != null && drawing.CurrentCalculation >= 0)
                {
                    CalculationCollection.CalculationGroup method = drawing.Calculations.GetCalculation(drawing.CurrentCalculation);
                    //если выбранный расчет отмечен - можем запустить
                    if (method.IsEnabled() == true)
                    {
                        _calcMethodReport.WriteResultSection(drawing.GetResult(), method.GetLimit());
                    }
                }
                
            }
        }

        void ReportTool_Click(object sender, EventArgs e)
        {
            CalculationResult result = GetDocument().GetResult();

            // Opens the drawing preview for an error-free result, passing the construction type
            // caption from the document's settings.
            if (result.HasErrors == false)
            {
                CalculationSolution drawing = GetDocument() as CalculationSolution;
                if (drawing != null)
                {
                    DrawingPreviewForm.ShowExportUnavailable(result, drawing.GetSettings().GetConstructionType(drawing.GetStatus()).GetCaption());
                }
            }
        }

        void CalculateButton_Click(object sender, EventArgs e)
        {
            // Rebuilds the view only when CalculationOptionsDialog.ShowEditor returns true. The
            // check states are written back first, so the refreshed statuses reflect them.
            CalculationSolution drawing = GetDocument() as CalculationSolution;
            if (drawing != null)
            {
                if (CalculationOptionsDialog.ShowEditor(drawing))
                {
                    SaveCalcMethodCondition();
                    ViewulateCalculation();
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only when disposing is true, and the base form is
            // disposed in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and lays out the controls. Docking is resolved in reverse order of Controls.Add,
        /// so the tool strip, added last, takes the top edge first, followed by the construction
        /// type panel and the construction group box below it. The split container, added first,
        /// fills the rest, and the Location values 0, 25, 47 and 235 follow that order. In the
        /// results group, the warnings list is added last and docks at the very bottom, the label
        /// sits above it, and the grid fills what remains.
        /// </summary>
        private void InitializeComponent()
        {
            this.ToolStripMain = new ToolStrip();
            this.CreateExtendedReportTool = new ToolStripButton();
            this.CreateReportTool = new ToolStripButton();
            this.ToolStripSeparator1 = new ToolStripSeparator();
            this.ReportTool = new ToolStripButton();
            this.MainSplitContainer = new SplitContainer();
            this.CalculationsGroupBox = new GroupBox();
            this.CalculatorsListView = new CheckableListView();
            this.CalculationNameColumnHeader = new ColumnHeader();
            this.CalculationStatusColumnHeader = new ColumnHeader();
            this.CalculateButtonPanel = new Panel();
            this.CalculateButton = new Button();
            this.ResultsGroupBox = new GroupBox();
            this.ConjugationLayersGridView = new CheckableListView();
            this.CryteriaNameColumnHeader = new ColumnHeader();
            this.CalculatedValueColumnHeader = new ColumnHeader();
            this.NormalValueColumnHeader = new ColumnHeader();
            this.CoefficientOfSufficiencyColumnHeader = new ColumnHeader();
            this.CorfficientOfStrengthColumnHeader = new ColumnHeader();
            this.CalculationSuccessLabel = new Label();
            this.CalculationWarningsListView = new ListView();
            this.WarningColumnHeader = new ColumnHeader();
            this.DrawingOptionsPage = new Label();
            this.ConstructionTypeLabel = new Label();
            this.ConstructionTypePanel = new Panel();
            this.ConstructionTypeText = new Label();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.ConstructionListView = new ListView();
            this.ConstructionLayerColumnHeader = new ColumnHeader();
            this.ConstructionHeightColumnHeader = new ColumnHeader();
            this.ConstructionGroupBox = new GroupBox();
            this.ToolStripMain.SuspendLayout();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            this.CalculationsGroupBox.SuspendLayout();
            this.CalculateButtonPanel.SuspendLayout();
            this.ResultsGroupBox.SuspendLayout();
            this.ConstructionTypePanel.SuspendLayout();
            this.ConstructionGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ToolStripMain
            // 
            this.helpProvider.SetHelpDescription(this.ToolStripMain, "");
            this.helpProvider.SetHelpLink(this.ToolStripMain, "");
            this.helpProvider.SetHelpTitle(this.ToolStripMain, "");
            this.ToolStripMain.Items.AddRange(new ToolStripItem[] {
                this.CreateExtendedReportTool,
                this.CreateReportTool,
                this.ToolStripSeparator1,
                this.ReportTool});
            this.ToolStripMain.Location = new Point(0, 0);
            this.ToolStripMain.Name = "ToolStripMain";
            this.ToolStripMain.ShowItemToolTips = false;
            this.ToolStripMain.Size = new Size(729, 25);
            this.ToolStripMain.TabIndex = 10;
            this.ToolStripMain.Text = "ToolStripMain";
            // 
            // CreateExtendedReportTool
            // 
            this.CreateExtendedReportTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.CreateExtendedReportTool, "Отчет по результатам расчета конструкции");
            this.helpProvider.SetHelpLink(this.CreateExtendedReportTool, "report");
            this.helpProvider.SetHelpTitle(this.CreateExtendedReportTool, "Отчет");
            this.CreateExtendedReportTool.Image = Resources.report;
            this.CreateExtendedReportTool.ImageTransparentColor = Color.Magenta;
            this.CreateExtendedReportTool.Name = "CreateExtendedReportTool";
            this.CreateExtendedReportTool.Size = new Size(23, 22);
            this.CreateExtendedReportTool.Text = "Отчет";
            this.CreateExtendedReportTool.Click += new EventHandler(this.CreateExtendedReportTool_Click);
            // 
            // CreateReportTool
            // 
            this.CreateReportTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.CreateReportTool, "Создание отчета по шаблону");
            this.helpProvider.SetHelpLink(this.CreateReportTool, "template_report");
            this.helpProvider.SetHelpTitle(this.CreateReportTool, "Отчет по шаблону");
            this.CreateReportTool.Image = Resources.extended_report;
            this.CreateReportTool.ImageTransparentColor = Color.Magenta;
            this.CreateReportTool.Name = "CreateReportTool";
            this.CreateReportTool.Size = new Size(23, 22);
            this.CreateReportTool.Text = "Отчет по шаблону";
            this.CreateReportTool.Click += new EventHandler(this.CreateReportTool_Click);
            // 
            // ToolStripSeparator1
            // 
            this.helpProvider.SetHelpDescription(this.ToolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.ToolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.ToolStripSeparator1, "");
            this.ToolStripSeparator1.Name = "ToolStripSeparator1";
            this.ToolStripSeparator1.Size = new Size(6, 25);
            // 
            // ReportTool
            // 
            this.ReportTool.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.ReportTool, "Чертеж конструкции");
            this.helpProvider.SetHelpLink(this.ReportTool, "drawing_report");
            this.helpProvider.SetHelpTitle(this.ReportTool, "Чертеж");
            this.ReportTool.Image = Resources.drawing_report;
            this.ReportTool.ImageTransparentColor = Color.Magenta;
            this.ReportTool.Name = "ReportTool";
            this.ReportTool.Size = new Size(23, 22);
            this.ReportTool.Text = "Чертеж";
            this.ReportTool.Click += new EventHandler(this.ReportTool_Click);
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.MainSplitContainer, "");
            this.helpProvider.SetHelpLink(this.MainSplitContainer, "");
            this.helpProvider.SetHelpTitle(this.MainSplitContainer, "");
            this.MainSplitContainer.Location = new Point(0, 235);
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            this.MainSplitContainer.Panel1.Controls.Add(this.CalculationsGroupBox);
            this.helpProvider.SetHelpDescription(this.MainSplitContainer.Panel1, "");
            this.helpProvider.SetHelpLink(this.MainSplitContainer.Panel1, "");
            this.helpProvider.SetHelpTitle(this.MainSplitContainer.Panel1, "");
            this.MainSplitContainer.Panel1.Padding = new Padding(0, 5, 0, 0);
            // 
            // MainSplitContainer.Panel2
            // 
            this.MainSplitContainer.Panel2.Controls.Add(this.ResultsGroupBox);
            this.MainSplitContainer.Panel2.Controls.Add(this.DrawingOptionsPage);
            this.helpProvider.SetHelpDescription(this.MainSplitContainer.Panel2, "");
            this.helpProvider.SetHelpLink(this.MainSplitContainer.Panel2, "");
            this.helpProvider.SetHelpTitle(this.MainSplitContainer.Panel2, "");
            this.MainSplitContainer.Panel2.Padding = new Padding(0, 5, 0, 0);
            this.MainSplitContainer.Size = new Size(729, 251);
            this.MainSplitContainer.SplitterDistance = 297;
            this.MainSplitContainer.TabIndex = 11;
            // 
            // CalculationsGroupBox
            // 
            this.CalculationsGroupBox.Controls.Add(this.CalculatorsListView);
            this.CalculationsGroupBox.Controls.Add(this.CalculateButtonPanel);
            this.CalculationsGroupBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CalculationsGroupBox, "Список расчетов, выполняемых для конструкции");
            this.helpProvider.SetHelpLink(this.CalculationsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.CalculationsGroupBox, "Расчеты");
            this.CalculationsGroupBox.Location = new Point(0, 5);
            this.CalculationsGroupBox.Name = "CalculationsGroupBox";
            this.CalculationsGroupBox.Size = new Size(297, 246);
            this.CalculationsGroupBox.TabIndex = 11;
            this.CalculationsGroupBox.TabStop = false;
            this.CalculationsGroupBox.Text = "Расчеты";
            // 
            // CalculatorsListView
            // 
            this.CalculatorsListView.CheckBoxes = true;
            this.CalculatorsListView.Columns.AddRange(new ColumnHeader[] {
                this.CalculationNameColumnHeader,
                this.CalculationStatusColumnHeader});
            this.CalculatorsListView.Dock = DockStyle.Fill;
            this.CalculatorsListView.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.CalculatorsListView, "");
            this.helpProvider.SetHelpLink(this.CalculatorsListView, "");
            this.helpProvider.SetHelpTitle(this.CalculatorsListView, "");
            this.CalculatorsListView.HideSelection = false;
            this.CalculatorsListView.Location = new Point(3, 19);
            this.CalculatorsListView.Margin = new Padding(3, 4, 3, 4);
            this.CalculatorsListView.MultiSelect = false;
            this.CalculatorsListView.Name = "CalculatorsListView";
            this.CalculatorsListView.ShowItemToolTips = true;
            this.CalculatorsListView.Size = new Size(291, 185);
            this.CalculatorsListView.TabIndex = 6;
            this.CalculatorsListView.UseCompatibleStateImageBehavior = false;
            this.CalculatorsListView.View = View.Details;
            // 
            // CalculationNameColumnHeader
            // 
            this.CalculationNameColumnHeader.Text = "Расчет";
            this.CalculationNameColumnHeader.Width = 150;
            // 
            // CalculationStatusColumnHeader
            // 
            this.CalculationStatusColumnHeader.Text = "Статус";
            this.CalculationStatusColumnHeader.Width = 150;
            // 
            // CalculateButtonPanel
            // 
            this.CalculateButtonPanel.Controls.Add(this.CalculateButton);
            this.CalculateButtonPanel.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.CalculateButtonPanel, "");
            this.helpProvider.SetHelpLink(this.CalculateButtonPanel, "");
            this.helpProvider.SetHelpTitle(this.CalculateButtonPanel, "");
            this.CalculateButtonPanel.Location = new Point(3, 204);
            this.CalculateButtonPanel.Name = "CalculateButtonPanel";
            this.CalculateButtonPanel.Size = new Size(291, 39);
            this.CalculateButtonPanel.TabIndex = 7;
            // 
            // CalculateButton
            // 
            this.CalculateButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.CalculateButton, "");
            this.helpProvider.SetHelpLink(this.CalculateButton, "");
            this.helpProvider.SetHelpTitle(this.CalculateButton, "");
            this.CalculateButton.Location = new Point(180, 7);
            this.CalculateButton.Name = "CalculateButton";
            this.CalculateButton.Size = new Size(108, 23);
            this.CalculateButton.TabIndex = 0;
            this.CalculateButton.Text = "Параметры...";
            this.CalculateButton.UseVisualStyleBackColor = true;
            this.CalculateButton.Click += new EventHandler(this.CalculateButton_Click);
            // 
            // ResultsGroupBox
            // 
            this.ResultsGroupBox.Controls.Add(this.ConjugationLayersGridView);
            this.ResultsGroupBox.Controls.Add(this.CalculationSuccessLabel);
            this.ResultsGroupBox.Controls.Add(this.CalculationWarningsListView);
            this.ResultsGroupBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.ResultsGroupBox, "Результаты расчета по критериям для каждого слоя конструкции");
            this.helpProvider.SetHelpLink(this.ResultsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.ResultsGroupBox, "Результаты");
            this.ResultsGroupBox.Location = new Point(0, 5);
            this.ResultsGroupBox.Name = "ResultsGroupBox";
            this.ResultsGroupBox.Size = new Size(428, 246);
            this.ResultsGroupBox.TabIndex = 10;
            this.ResultsGroupBox.TabStop = false;
            this.ResultsGroupBox.Text = "Результаты расчета";
            // 
            // ConjugationLayersGridView
            // 
            this.ConjugationLayersGridView.Columns.AddRange(new ColumnHeader[] {
                this.CryteriaNameColumnHeader,
                this.CalculatedValueColumnHeader,
                this.NormalValueColumnHeader,
                this.CoefficientOfSufficiencyColumnHeader,
                this.CorfficientOfStrengthColumnHeader});
            this.ConjugationLayersGridView.Dock = DockStyle.Fill;
            this.ConjugationLayersGridView.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.ConjugationLayersGridView, "");
            this.helpProvider.SetHelpLink(this.ConjugationLayersGridView, "");
            this.helpProvider.SetHelpTitle(this.ConjugationLayersGridView, "");
            this.ConjugationLayersGridView.HideSelection = false;
            this.ConjugationLayersGridView.Location = new Point(3, 19);
            this.ConjugationLayersGridView.Margin = new Padding(3, 4, 3, 4);
            this.ConjugationLayersGridView.Name = "ConjugationLayersGridView";
            this.ConjugationLayersGridView.ShowItemToolTips = true;
            this.ConjugationLayersGridView.Size = new Size(422, 106);
            this.ConjugationLayersGridView.TabIndex = 0;
            this.ConjugationLayersGridView.UseCompatibleStateImageBehavior = false;
            this.ConjugationLayersGridView.View = View.Details;
            this.ConjugationLayersGridView.SelectedIndexChanged += new EventHandler(this.ConjugationLayersGridView_SelectedIndexChanged);
            this.ConjugationLayersGridView.MouseDoubleClick += new MouseEventHandler(this.ConjugationLayersGridView_MouseDoubleClick);
            // 
            // CryteriaNameColumnHeader
            // 
            this.CryteriaNameColumnHeader.Text = "Критерий";
            this.CryteriaNameColumnHeader.Width = 140;
            // 
            // CalculatedValueColumnHeader
            // 
            this.CalculatedValueColumnHeader.Text = "Расчетное";
            this.CalculatedValueColumnHeader.Width = 90;
            // 
            // NormalValueColumnHeader
            // 
            this.NormalValueColumnHeader.Text = "Требуемое";
            this.NormalValueColumnHeader.Width = 90;
            // 
            // CoefficientOfSufficiencyColumnHeader
            // 
            this.CoefficientOfSufficiencyColumnHeader.Text = "Кпр";
            this.CoefficientOfSufficiencyColumnHeader.Width = 55;
            // 
            // CorfficientOfStrengthColumnHeader
            // 
            this.CorfficientOfStrengthColumnHeader.Text = "Кпр.тр";
            this.CorfficientOfStrengthColumnHeader.Width = 55;
            // 
            // CalculationSuccessLabel
            // 
            this.CalculationSuccessLabel.Dock = DockStyle.Bottom;
            this.CalculationSuccessLabel.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold);
            this.helpProvider.SetHelpDescription(this.CalculationSuccessLabel, "Итог проверки конструкции по выбранным расчетам");
            this.helpProvider.SetHelpLink(this.CalculationSuccessLabel, "");
            this.helpProvider.SetHelpTitle(this.CalculationSuccessLabel, "Итог расчета");
            this.CalculationSuccessLabel.Location = new Point(3, 125);
            this.CalculationSuccessLabel.Name = "CalculationSuccessLabel";
            this.CalculationSuccessLabel.Padding = new Padding(5, 10, 5, 5);
            this.CalculationSuccessLabel.Size = new Size(422, 39);
            this.CalculationSuccessLabel.TabIndex = 1;
            this.CalculationSuccessLabel.Text = "Расчет выполнен";
            // 
            // CalculationWarningsListView
            // 
            this.CalculationWarningsListView.Columns.AddRange(new ColumnHeader[] {
                this.WarningColumnHeader});
            this.CalculationWarningsListView.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.CalculationWarningsListView, "");
            this.helpProvider.SetHelpLink(this.CalculationWarningsListView, "");
            this.helpProvider.SetHelpTitle(this.CalculationWarningsListView, "");
            this.CalculationWarningsListView.HideSelection = false;
            this.CalculationWarningsListView.Location = new Point(3, 164);
            this.CalculationWarningsListView.MultiSelect = false;
            this.CalculationWarningsListView.Name = "CalculationWarningsListView";
            this.CalculationWarningsListView.Size = new Size(422, 79);
            this.CalculationWarningsListView.TabIndex = 2;
            this.CalculationWarningsListView.UseCompatibleStateImageBehavior = false;
            this.CalculationWarningsListView.View = View.Details;
            // 
            // WarningColumnHeader
            // 
            this.WarningColumnHeader.Text = "Предупреждения";
            this.WarningColumnHeader.Width = 389;
            // 
            // DrawingOptionsPage
            // 
            this.DrawingOptionsPage.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.DrawingOptionsPage, "");
            this.helpProvider.SetHelpLink(this.DrawingOptionsPage, "");
            this.helpProvider.SetHelpTitle(this.DrawingOptionsPage, "");
            this.DrawingOptionsPage.Location = new Point(0, 5);
            this.DrawingOptionsPage.Name = "DrawingOptionsPage";
            this.DrawingOptionsPage.Size = new Size(428, 246);
            this.DrawingOptionsPage.TabIndex = 9;
            this.DrawingOptionsPage.Text = "Расчет не выполнен";
            this.DrawingOptionsPage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ConstructionTypeLabel
            // 
            this.ConstructionTypeLabel.AutoSize = true;
            this.ConstructionTypeLabel.BackColor = SystemColors.Control;
            this.ConstructionTypeLabel.Dock = DockStyle.Fill;
            this.ConstructionTypeLabel.Font = new Font("Segoe UI", 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)204);
            this.ConstructionTypeLabel.ForeColor = SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.ConstructionTypeLabel, "");
            this.helpProvider.SetHelpLink(this.ConstructionTypeLabel, "");
            this.helpProvider.SetHelpTitle(this.ConstructionTypeLabel, "");
            this.ConstructionTypeLabel.Location = new Point(147, 0);
            this.ConstructionTypeLabel.Margin = new Padding(0, 0, 3, 5);
            this.ConstructionTypeLabel.Name = "ConstructionTypeLabel";
            this.ConstructionTypeLabel.Padding = new Padding(0, 3, 3, 3);
            this.ConstructionTypeLabel.Size = new Size(122, 22);
            this.ConstructionTypeLabel.TabIndex = 10;
            this.ConstructionTypeLabel.Text = "-";
            this.ConstructionTypeLabel.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // ConstructionTypePanel
            // 
            this.ConstructionTypePanel.AutoSize = true;
            this.ConstructionTypePanel.Controls.Add(this.ConstructionTypeLabel);
            this.ConstructionTypePanel.Controls.Add(this.ConstructionTypeText);
            this.ConstructionTypePanel.Dock = DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.ConstructionTypePanel, "");
            this.helpProvider.SetHelpLink(this.ConstructionTypePanel, "");
            this.helpProvider.SetHelpTitle(this.ConstructionTypePanel, "");
            this.ConstructionTypePanel.Location = new Point(0, 25);
            this.ConstructionTypePanel.Name = "ConstructionTypePanel";
            this.ConstructionTypePanel.Size = new Size(729, 22);
            this.ConstructionTypePanel.TabIndex = 1;
            // 
            // ConstructionTypeText
            // 
            this.ConstructionTypeText.AutoSize = true;
            this.ConstructionTypeText.Dock = DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.ConstructionTypeText, "");
            this.helpProvider.SetHelpLink(this.ConstructionTypeText, "");
            this.helpProvider.SetHelpTitle(this.ConstructionTypeText, "");
            this.ConstructionTypeText.Location = new Point(0, 0);
            this.ConstructionTypeText.Margin = new Padding(3, 0, 0, 0);
            this.ConstructionTypeText.Name = "ConstructionTypeText";
            this.ConstructionTypeText.Padding = new Padding(3, 3, 0, 3);
            this.ConstructionTypeText.Size = new Size(147, 22);
            this.ConstructionTypeText.TabIndex = 11;
            this.ConstructionTypeText.Text = "Тип конструкции:";
            this.ConstructionTypeText.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // ConstructionListView
            // 
            this.ConstructionListView.BackColor = SystemColors.Control;
            this.ConstructionListView.Columns.AddRange(new ColumnHeader[] {
                this.ConstructionLayerColumnHeader,
                this.ConstructionHeightColumnHeader});
            this.ConstructionListView.Dock = DockStyle.Fill;
            this.ConstructionListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.helpProvider.SetHelpDescription(this.ConstructionListView, "");
            this.helpProvider.SetHelpLink(this.ConstructionListView, "");
            this.helpProvider.SetHelpTitle(this.ConstructionListView, "");
            this.ConstructionListView.HideSelection = false;
            this.ConstructionListView.Location = new Point(3, 19);
            this.ConstructionListView.Name = "ConstructionListView";
            this.ConstructionListView.Size = new Size(723, 166);
            this.ConstructionListView.TabIndex = 12;
            this.ConstructionListView.UseCompatibleStateImageBehavior = false;
            this.ConstructionListView.View = View.Details;
            // 
            // ConstructionLayerColumnHeader
            // 
            this.ConstructionLayerColumnHeader.Text = "Слой";
            this.ConstructionLayerColumnHeader.Width = 600;
            // 
            // ConstructionHeightColumnHeader
            // 
            this.ConstructionHeightColumnHeader.Text = "Толщина";
            this.ConstructionHeightColumnHeader.Width = 100;
            // 
            // ConstructionGroupBox
            // 
            this.ConstructionGroupBox.Controls.Add(this.ConstructionListView);
            this.ConstructionGroupBox.Dock = DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.ConstructionGroupBox, "");
            this.helpProvider.SetHelpLink(this.ConstructionGroupBox, "");
            this.helpProvider.SetHelpTitle(this.ConstructionGroupBox, "");
            this.ConstructionGroupBox.Location = new Point(0, 47);
            this.ConstructionGroupBox.Name = "ConstructionGroupBox";
            this.ConstructionGroupBox.Size = new Size(729, 188);
            this.ConstructionGroupBox.TabIndex = 7;
            this.ConstructionGroupBox.TabStop = false;
            this.ConstructionGroupBox.Text = "Конструкция";
            // 
            // CalculationView
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.MainSplitContainer);
            this.Controls.Add(this.ConstructionGroupBox);
            this.Controls.Add(this.ConstructionTypePanel);
            this.Controls.Add(this.ToolStripMain);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "CalculationView";
            this.Size = new Size(729, 486);
            this.ToolStripMain.ResumeLayout(false);
            this.ToolStripMain.PerformLayout();
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
            this.CalculationsGroupBox.ResumeLayout(false);
            this.CalculateButtonPanel.ResumeLayout(false);
            this.ResultsGroupBox.ResumeLayout(false);
            this.ConstructionTypePanel.ResumeLayout(false);
            this.ConstructionTypePanel.PerformLayout();
            this.ConstructionGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        // Отчет по расчету, выбранному в списке расчетов
        private void ShowCalculationReport(ListViewItem item, ListViewItem.ListViewSubItem subItem)
        {
            // Writes the extended report section for the calculation whose index is in the row's
            // Tag, using that calculation's limit; nothing happens when the document is not a
            // CalculationSolution.
            CalculationSolution drawing = GetDocument() as CalculationSolution;
            if (drawing != null)
            {
                _calcMethodReport.WriteResultSection(drawing.GetResult(), drawing.Calculations.GetCalculation((int)item.Tag).GetLimit());
            }
        }
    }
}
