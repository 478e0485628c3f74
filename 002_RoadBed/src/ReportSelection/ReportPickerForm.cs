/*
 * Shows a modal list of computed layer variants and returns the one the user confirms.
 * SelectReport creates the dialog, stores three optional report callbacks, installs a price sorter
 * and calls FillList. FillList builds a price column, one column per shown layer, and total height
 * and sKzap columns. It adds one row per result, keeps the result in the row's Tag, and can colour
 * rows by price. Selection changes drive UpdateReportButtons. DoCommit copies the selected row's
 * result into currentVariant, which SelectReport returns on OK, or null otherwise.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RoadBed.Calculations.Construction;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using Ui.BaseDialogs;
using SolutionResult = LayerSolver.PavementUtilities.SolutionResult;

namespace ReportSelection
{
    internal class ReportPickerForm : BaseDialog
    {
        // В каждом конкретном случае оно заменяется на реальный делегат, либо остается пустым
        private Action<SolutionResult> reportDelegate;
        /// <summary>
        /// Called with the selected result by the detail report button; null hides that button.
        /// </summary>
        private Action<SolutionResult> detailReportDelegate;
        /// <summary>
        /// Called by the drawing report button; null also hides the separator in front of it.
        /// </summary>
        private Action<SolutionResult> drawingReportDelegate;

        // результат диалога
        private SolutionResult currentVariant;
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ListView listViewVariants;
        private ToolStripButton toolStripButtonReport;
        private ToolStripButton toolStripButtonDetailReport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonDrawingReport;

        /// <summary>
        /// Rebuilds the list's columns and rows from scratch. With showHighestPossible the last
        /// layer gets no column and its height is not shown. Empty layers leave the list without
        /// columns or rows; null results leave only the columns.
        /// </summary>
        private static void FillList(IList<ConstructionLayer> layers, IList<SolutionResult> results, 
                                     int currentWidth, ListView listView, bool showHighestPossible, bool selectCheapest)
        {
            // BeginUpdate with EndUpdate in finally stops the list repainting for every column and
            // row, even if a step throws.
            listView.BeginUpdate();
            try
            {
                listView.Columns.Clear();
                if (layers.Count > 0)
                {
                    // вычисляем количество видимых колонок
                    int usedWidth = currentWidth;
                    // запилим пору колонок под информацию о слоях, итоговую толщину и КЗАП
                    int layerCount = showHighestPossible ? layers.Count - 1 : layers.Count;

                    // Price, then one column per layer, then total height and sKzap. Example:
                    // width 650 and four layers with showHighestPossible give layerCount 3 and 6
                    // columns of 108 pixels.
                    int columnsCount = layerCount + 3;
                    // их ширина
                    int columnWidth = usedWidth/columnsCount;
                    // заполним колонки списка
                    listView.Columns.Clear();
                    // сразу первая - цена
                    ColumnHeader columnHeader = listView.Columns.Add(Resources.sPrice);
                    
                    columnHeader.Width = columnWidth;
                    // цены слоев - понадобятся для вычисления
                    double[] prices = new double[layerCount];
                    //
                    for (int ii = 0; ii < layerCount; ii++)
                    {
                        ConstructionLayer layer = layers[ii];
                        columnHeader = listView.Columns.Add(layer.Material.Name);
                        columnHeader.Width = columnWidth;
                        prices[ii] = layer.Price;
                    }
                    // столбец с общей высотой
                    columnHeader = listView.Columns.Add(Resources.sTotalHeightColumn);
                    columnHeader.Width = columnWidth;
                    // КЗАП
                    columnHeader = listView.Columns.Add(Resources.sKzap);
                    
                    // The last column takes the division remainder so the widths add up to
                    // currentWidth: 650 - 5*108 = 110 in the example above.
                    columnHeader.Width = usedWidth - (columnsCount - 1)*columnWidth;
                    // теперь запихнем сами результаты расчетов в список
                    listView.Items.Clear();
                    if (results != null)
                    {
                        double minimalPrice = 0;
                        for (int ii = 0; ii < results.Count; ii++)
                        {
                            SolutionResult res = results[ii];
                            // текст ячеек - толщины слоев
                            ListViewItem lvi = listView.Items.Add(string.Empty);
                            // Heights are read by index, so each result's LayerHeights needs at
                            // least layerCount entries; values show with one decimal.
                            for (int kk = 0; kk < layerCount; kk++)
                                lvi.SubItems.Add(ValueConverter.FloatToStr(res.LayerHeights[kk], 1));
                            // общая высота слоев
                            lvi.SubItems.Add(ValueConverter.FloatToStr(res.TotalHeight, 1));
                            // КЗАП
                            lvi.SubItems.Add(ValueConverter.FloatToStr(res.MinReductionCoefficient, 3));
                                       // цену в первую колонку
                            lvi.Text = ValueConverter.FloatToStr(res.TotalPrice, 1);
                            // The Tag carries the result itself; DoCommit and the report buttons
                            // read it back from the selected row.
                            lvi.Tag = res; // сам вариант тоже запомним
                            // The first row is preselected and seeds the running minimum; later
                            // rows can only lower it.
                            if (ii == 0)
                            {
                                lvi.Selected = true;
                                minimalPrice = res.TotalPrice;
                            }
                            else
                                minimalPrice = Math.Min(res.TotalPrice, minimalPrice);
                        }
                        if (selectCheapest)
                        {
                            // Rows within 5% of the cheapest price turn green and the rest dark
                            // red. Example: a minimum of 200 gives a limit of 210, so 209.5 is
                            // green and 212 is dark red. Both sides are rounded to three decimals
                            // before the comparison.
                            minimalPrice = Math.Round(minimalPrice*1.05, 3);
                            // Sort has not run yet, so the items are still in results order and
                            // listView.Items[ii] matches results[ii].
                            for (int ii = 0; ii < listView.Items.Count; ii++)
                            {
                                ListViewItem lvi = listView.Items[ii];
                                double price = results[ii].TotalPrice;
                                if (ValueConverter.CompareValue(Math.Round(price, 3), minimalPrice) <= 0)
                                    lvi.ForeColor = System.Drawing.Color.Green;
                                else
                                    lvi.ForeColor = System.Drawing.Color.DarkRed;
                            }
                        }
                    }
                    // Uses the ListViewItemSorter set by the caller; SelectReport installs a
                    // price-column sorter before calling FillList.
                    listView.Sort();
                }
            }
            finally
            {
                listView.EndUpdate();
            }
        }

        /// <summary>
        /// With no selection every report button and the separator are hidden; with a selection, a
        /// button shows only when its callback is set. OK is enabled only when exactly one row is
        /// selected.
        /// </summary>
        private void UpdateReportButtons()
        {
            // кнопки управляются только тогда когда выделен элемент списка
            if (listViewVariants.SelectedItems.Count > 0)
            {
                toolStripButtonReport.Visible = reportDelegate != null;
                toolStripButtonDetailReport.Visible = detailReportDelegate != null;
                toolStripSeparator1.Visible = drawingReportDelegate != null;
                toolStripButtonDrawingReport.Visible = drawingReportDelegate != null;
            }
            else
            {
                toolStripButtonReport.Visible = false;
                toolStripButtonDetailReport.Visible = false;
                toolStripSeparator1.Visible = false;
                toolStripButtonDrawingReport.Visible = false;
            }
            // кнопка ОК подтверждает выбранный вариант
            okButton.Enabled = listViewVariants.SelectedItems.Count == 1;
        }

        /// <summary>
        /// Starts with no callbacks and a default result; SelectReport assigns the callbacks after
        /// construction.
        /// </summary>
        public ReportPickerForm()
        {
            reportDelegate = null;
            detailReportDelegate = null;
            drawingReportDelegate = null;
            currentVariant = default(SolutionResult);
            InitializeComponent();
        }

        protected override void DoInit()
        {
            base.DoInit();
            // Applies the button rules to whatever selection the list has when the dialog starts.
            UpdateReportButtons();
        }

        /* закончили работу */

        protected override bool DoCommit()
        {
            // Refuses to commit unless exactly one row is selected, and leaves currentVariant
            // unchanged in that case.
            if (listViewVariants.SelectedItems.Count != 1)
                return false;
            // The Tag holds the SolutionResult that FillList stored there.
            currentVariant = (SolutionResult) listViewVariants.SelectedItems[0].Tag;
            return true;
        }

        /* меняется выбранный вариант - проверим работоспособность кнопок */

        private void ListViewVariantsSelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateReportButtons();
        }

        private void ToolStripButtonReportClick(object sender, EventArgs e)
        {
            // сохранение результатов расчета
            if (listViewVariants.SelectedItems.Count > 0 && reportDelegate != null)
                reportDelegate((SolutionResult) listViewVariants.SelectedItems[0].Tag);
        }

        /// <summary>
        /// Setting DialogResult on a modal dialog closes it with OK; a double click with nothing
        /// selected is ignored.
        /// </summary>
        private void ListViewVariantsMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // двойной щелчок на варианте выбирает его
            if (listViewVariants.SelectedItems.Count > 0)
                DialogResult = DialogResult.OK;
        }

        private void listViewVariantsColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking the current sort column flips the direction; clicking another column
            // switches to it and keeps the direction. Example: with price ascending, a click on
            // price gives price descending, and a click on total height then gives total height
            // descending.
            ColumnSorter comparer = listViewVariants.ListViewItemSorter as ColumnSorter;
            if (comparer != null)
            {
                // уже есть сортировка - либо вверх, либо вниз
                if (comparer.GetSortColumn() == e.Column)
                    comparer.SetSortDescending(!comparer.IsSortDescending());
                else
                    comparer.SetSortColumn(e.Column);
            }
            listViewVariants.Sort();
        }

        /// <summary>
        /// Any callback may be null, which hides its button. Returns the committed result on OK and
        /// null for any other dialog result; the using block disposes the form either way.
        /// </summary>
        public static SolutionResult? SelectReport(IList<ConstructionLayer> layers, IList<SolutionResult> variants,
                                   Action<SolutionResult> displayReport, Action<SolutionResult> templatedReport,
                                   Action<SolutionResult> drawingReport, bool showHighestPossible, bool selectCheapest)
        {
            // покажем окно с какими-нибудь результатами работы
            using (ReportPickerForm frm = new ReportPickerForm())
            {
                // не забудем подписаться на события кнопок
                frm.reportDelegate = displayReport;
                frm.detailReportDelegate = templatedReport;
                frm.drawingReportDelegate = drawingReport;
                // сортировка обеспечивается здесь
                frm.listViewVariants.ListViewItemSorter = new ColumnSorter(0);
                // The form's width, not the list's, is split across the columns.
                FillList(layers, variants, frm.Width, frm.listViewVariants, showHighestPossible, selectCheapest);
                // показываем
                if (frm.ShowDialog() == DialogResult.OK)
                    return frm.currentVariant;
            }
            return null;
        }

        #region Designer

        private void ToolStripbuttonDetailReportClick(object sender, EventArgs e)
        {
            // Runs the callback only when a row is selected and a callback is set.
            if (listViewVariants.SelectedItems.Count > 0 && detailReportDelegate != null)
                detailReportDelegate((SolutionResult) listViewVariants.SelectedItems[0].Tag);
        }

        private void ToolStripButtonDrawingReportClick(object sender, EventArgs e)
        {
            // Same guard as the other report buttons: it needs a selected row and a set callback.
            if (listViewVariants.SelectedItems.Count > 0 && drawingReportDelegate != null)
                drawingReportDelegate((SolutionResult) listViewVariants.SelectedItems[0].Tag);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Nested type: ColumnSorter

        /// <summary>
        /// Orders list rows numerically by the text of one column, ascending unless desc is set.
        /// </summary>
        private class ColumnSorter : IComparer
        {
            private int sortingColumn;
            private bool desc;

            public ColumnSorter(int sortingColumn)
            {
                this.sortingColumn = 0;
                desc = false;
                this.sortingColumn = sortingColumn;
            }

            public int GetSortColumn()
            {
                return sortingColumn;
            }

            public void SetSortColumn(int value)
            {
                sortingColumn = value;
            }

            public bool IsSortDescending()
            {
                return desc;
            }

            public void SetSortDescending(bool value)
            {
                desc = value;
            }

            #region IComparer Members

            public int Compare(object x, object y)
            {
                ListViewItem lvi1;
                ListViewItem lvi2;
                double v1;
                double v2;
                lvi1 = x as ListViewItem;
                lvi2 = y as ListViewItem;
                if (lvi1 != null && lvi2 != null)
                {
                    // Compares the parsed display text, so precision is that of the shown rounded
                    // value, and text that doesn't parse counts as 0. SubItems[0] is the item's
                    // own text, the price.
                    v1 = ValueConverter.StrToFloatNullable(lvi1.SubItems[sortingColumn].Text) ?? 0;
                    v2 = ValueConverter.StrToFloatNullable(lvi2.SubItems[sortingColumn].Text) ?? 0;
                    // Negating the comparison reverses the order for descending sorts.
                    return desc ? -ValueConverter.CompareValue(v1, v2) : ValueConverter.CompareValue(v1, v2);
                }
                return -1;
            }

            #endregion
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Инициализация формы
        /// </summary>
        private void InitializeComponent()
        {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDetailReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonDrawingReport = new System.Windows.Forms.ToolStripButton();
            this.listViewVariants = new System.Windows.Forms.ListView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // toolStrip1
            //
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonReport,
            this.toolStripButtonDetailReport,
            this.toolStripSeparator1,
            this.toolStripButtonDrawingReport});
            this.toolStrip1.Location = new System.Drawing.Point(5, 5);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(639, 25);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            //
            // toolStripButtonReport
            //
            this.toolStripButtonReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonReport.Image = Resources.report;
            this.toolStripButtonReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonReport.Name = "toolStripButtonReport";
            this.toolStripButtonReport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonReport.Text = "Сохранить результаты расчета";
            this.toolStripButtonReport.Click += new System.EventHandler(this.ToolStripButtonReportClick);
            //
            // toolStripButtonDetailReport
            //
            this.toolStripButtonDetailReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDetailReport.Image = Resources.extended_report;
            this.toolStripButtonDetailReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDetailReport.Name = "toolStripButtonDetailReport";
            this.toolStripButtonDetailReport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDetailReport.Text = "Построить детальный отчет в Excel";
            this.toolStripButtonDetailReport.Click += new System.EventHandler(this.ToolStripbuttonDetailReportClick);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            //
            // toolStripButtonDrawingReport
            //
            this.toolStripButtonDrawingReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDrawingReport.Image = Resources.drawing_report;
            this.toolStripButtonDrawingReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDrawingReport.Name = "toolStripButtonDrawingReport";
            this.toolStripButtonDrawingReport.Size = new System.Drawing.Size(23, 22);
            this.toolStripButtonDrawingReport.Text = "Построить отчет в АРМ «Топоматик Robur - Трассирование автомобильных дорог»";
            this.toolStripButtonDrawingReport.Click += new System.EventHandler(this.ToolStripButtonDrawingReportClick);
            //
            // listViewVariants
            //
            this.listViewVariants.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewVariants.FullRowSelect = true;
            this.listViewVariants.HideSelection = false;
            this.listViewVariants.Location = new System.Drawing.Point(5, 30);
            this.listViewVariants.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.listViewVariants.MultiSelect = false;
            this.listViewVariants.Name = "listViewVariants";
            this.listViewVariants.ShowItemToolTips = true;
            this.listViewVariants.Size = new System.Drawing.Size(639, 338);
            this.listViewVariants.TabIndex = 5;
            this.listViewVariants.UseCompatibleStateImageBehavior = false;
            this.listViewVariants.View = System.Windows.Forms.View.Details;
            this.listViewVariants.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.listViewVariantsColumnClick);
            this.listViewVariants.SelectedIndexChanged += new System.EventHandler(this.ListViewVariantsSelectedIndexChanged);
            this.listViewVariants.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ListViewVariantsMouseDoubleClick);
            //
            // ReportPickerForm
            //
            this.AutoScaleDimensions  = new System.Drawing.SizeF(7F, 16);
            this.AutoScaleMode        = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize           = new  System.Drawing.Size(649, 418);
            this.Controls.Add(this.listViewVariants);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle      = FormBorderStyle.Sizable;
            this.MinimizeBox          = false;
            this.Name                 = "FormTunedVariants";
            this.Text                 = "Подобранные варианты";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.toolStrip1, 0);
            this.Controls.SetChildIndex(this.listViewVariants, 0);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
