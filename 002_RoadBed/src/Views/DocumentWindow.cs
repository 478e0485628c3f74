/*
 * A calculation document window built on RoadBedMenu, with a toolstrip above a label and a
 * horizontal split container. Most toolstrip handlers first get the current document and do
 * nothing unless it is a CalculationSessions.CalculationDocument. The general data, loadings and
 * drainage buttons open a hosted dialog, and when it returns true they invalidate the document,
 * reactivate _constructionPage and refresh _resultsView. The report, template report and drawing
 * buttons turn the document's result into output. The Modified flag and the list of stored frames
 * combine the base class state with _constructionPage.
 */
namespace Views
{
    using RoadBed.Properties;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using Forms;
    using RoadBedMenus2;
    using ConstructionEditor;
    using RoadBedViews;
    using ReportSections;
    using CalculationEditors;
    using RoadBed.Loadings.Forms;
    using RoadBed.Settings;
    using global::Options.Dialogs;
    using App.Dialogs4;
    using App.Preferences;
    using DrawingPreview;
    using MainShell;
    using RoadBedReports;
    using System.Runtime.CompilerServices;
    using RoadBed.FoundationClasses;
    using Messages;
    using Dialogs.Templates;

    /// <summary>
    /// Окно документа расчета
    /// </summary>
    internal partial class DocumentWindow : RoadBedMenu
    {
        /// <summary>
        /// Страница конструкции
        /// </summary>
        private ConstructionPage _constructionPage;
        /// <summary>
        /// Представление результатов расчета
        /// </summary>
        private CalculationResultsView _resultsView;
        /// <summary>
        /// Раздел отчета с результатами
        /// </summary>
        private ReportSectionBase _reportSection;
        /// <summary>
        /// Контейнер формы
        /// </summary>
        private IContainer _components;
        /// <summary>
        /// Главная панель
        /// </summary>
        private ToolStrip ЗастройкаИнструментов;
        /// <summary>
        /// Информационная надпись
        /// </summary>
        private Label _labelReadOnly;
        /// <summary>
        /// Панель расщепления
        /// </summary>
        private SplitContainer _splitContainer;
        /// <summary>
        /// Кнопка "Общие данные"
        /// </summary>
        private ToolStripButton _buttonGeneralData;
        /// <summary>
        /// Кнопка "Нагрузки"
        /// </summary>
        private ToolStripButton _buttonLoadings;
        /// <summary>
        /// Кнопка "Осушение"
        /// </summary>
        private ToolStripButton _buttonDrainage;
        /// <summary>
        /// Разделитель на панели инструментов
        /// </summary>
        private ToolStripSeparator _toolStripSeparator1;
        /// <summary>
        /// Кнопка "Сформировать отчет"
        /// </summary>
        private ToolStripButton _buttonGenerateReport;
        /// <summary>
        /// Кнопка "Отчет по шаблону"
        /// </summary>
        private ToolStripButton _buttonTemplateReport;
        /// <summary>
        /// Кнопка "Сохранить"
        /// </summary>
        private ToolStripButton кнопкаСохранитьДокумент;
        /// <summary>
        /// Разделитель на панели инструментов
        /// </summary>
        private ToolStripSeparator _toolStripSeparator2;
        /// <summary>
        /// Подсказки
        /// </summary>
        private HelpTooltips.HelpProvider _helpProvider;
        /// <summary>
        /// Кнопка "Формирование чертежа"
        /// </summary>
        private ToolStripButton _buttonGenerateDrawing;

        /// <summary>
        /// Активировать страницу конструкции
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ActivateConstructionPage(object sender, EventArgs e)
        {
            // Has the EventHandler signature so it can be attached to any such event; sender and
            // arguments are ignored.
            _constructionPage.Activate();
        }

        /// <summary>
        /// Обновить результаты
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshResults(object sender, EventArgs e)
        {
            // Ignores both arguments and only asks the results view to refresh itself.
            _resultsView.RefreshView();
        }

        /// <summary>
        /// Общие данные
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonGeneralData_Click(object sender, EventArgs e)
        {
            // The as-cast gives null both when GetDocument returns null and when it returns
            // another document type, and either way the handler returns without opening the
            // dialog.
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null)
            {
                return;
            }
            // Only a true return from ShowHostedDialog leads to invalidation and refresh; a false
            // return leaves the document and both views untouched.
            if (HostDialog.ShowHostedDialog(Resources.sGeneralFrame, new GeneralCalculationForm(document)))
            {
                // Invalidate is called before the page and the results view are refreshed, so both
                // are brought up to date after the document is marked changed.
                document.Invalidate();
                _constructionPage.Activate();
                _resultsView.RefreshView();
            }
        }

        /// <summary>
        /// Активировать
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Activate()
        {
            // Base activation runs first; then the construction page and results view are
            // refreshed on every activation, not only after dialog edits.
            base.Activate();
            _constructionPage.Activate();
            _resultsView.RefreshView();
        }

        /// <summary>
        /// Нагрузки
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonLoadings_Click(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null)
            {
                return;
            }
            // Same confirm-then-refresh pattern as the general data button, hosting a
            // ReductionFactorsPage under the sLoadingsFrame title.
            if (HostDialog.ShowHostedDialog(Resources.sLoadingsFrame, new ReductionFactorsPage(document)))
            {
                document.Invalidate();
                _constructionPage.Activate();
                _resultsView.RefreshView();
            }
        }

        /// <summary>
        /// Осушение
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonDrainage_Click(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null)
            {
                return;
            }
            // Same pattern again, hosting a GeneralCalculationPage under the sDrainageFrame title.
            if (HostDialog.ShowHostedDialog(Resources.sDrainageFrame, new GeneralCalculationPage(document)))
            {
                document.Invalidate();
                _constructionPage.Activate();
                _resultsView.RefreshView();
            }
        }

        /// <summary>
        /// Сформировать отчет
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonGenerateReport_Click(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document != null)
            {
                // Passes the document's current result to _reportSection with the constant 65535
                // as the second argument; no dialog and no refresh follow.
                _reportSection.WriteResultSection(document.GetResult(), 65535);
            }
        }

        /// <summary>
        /// Отчет по шаблону
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonTemplateReport_Click(object sender, EventArgs e)
        {
            // TryHeartbeat must succeed before any template work; when it fails, the sHaspNotFound
            // message is shown and the handler stops.
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(Resources.sHaspNotFound);
                return;
            }
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null)
            {
                return;
            }
            bool openAfter;
            string templateFile;
            string outputFile;
            // A false return stops the handler; on true the out values give the template path, the
            // output path and whether to open the output once it is written.
            if (!TemplateManagerDialog.RejectInDemoMode(document.GetSolution(), out openAfter, out templateFile, out outputFile))
            {
                return;
            }
            // The report is built outside the try block, so an exception from the PavementReport
            // constructor is not caught here.
            PavementReport report = new PavementReport(document.GetResult());
            try
            {
                // Exceptions from Execute or from Process.Start are caught, and their message is
                // shown through the sExceptionError format; nothing is rethrown.
                report.Execute(templateFile, outputFile);
                if (openAfter)
                {
                    // Runs only after Execute returns without an exception, so a failed report
                    // never gets opened.
                    Process.Start(outputFile);
                }
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Сохранить
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            // Saving is sent through the main form's save menu item, so it follows the same path
            // as the menu command; if the parent form is not a MainForm, the click does nothing.
            MainForm mainForm = ParentForm as MainForm;
            if (mainForm != null)
            {
                mainForm.saveMenuItem.PerformClick();
            }
        }

        /// <summary>
        /// Сохранить изменения форм
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool CommitStoredFrames()
        {
            // Only the construction page is committed, and its boolean result is returned
            // unchanged.
            return _constructionPage.Commit();
        }

        /// <summary>
        /// Была ли модификация после сохранения
        /// </summary>
        public override bool Modified
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The window counts as modified when either the construction page or the base
                // state is modified.
                return _constructionPage.Modified || base.Modified;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The setter writes the same value to both flags, so setting false after a save
                // clears both sources the getter reads.
                base.Modified = value;
                _constructionPage.Modified = value;
            }
        }

        /// <summary>
        /// Формирование чертежа
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ButtonGenerateDrawing_Click(object sender, EventArgs e)
        {
            // The result is checked before the type check; if HasErrors is true, the handler
            // returns without showing anything.
            CalculationResult result = GetDocument().GetResult();
            if (result.HasErrors)
            {
                return;
            }
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document != null)
            {
                // The name passed with the result is that of the group the document's state
                // returns for the document's current revision.
                DrawingPreviewForm.ShowExportUnavailable(result, document.GetState().GetGroup(document.GetRevision()).GetName());
            }
        }

        /// <summary>
        /// Сохраняемые формы
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
        {
            // Base frames come first and the construction page comes last; a null predicate
            // disables filtering. Because this is an iterator, nothing runs until the sequence is
            // enumerated.
            foreach (ManagedForm frame in base.GetStoredFrames(match))
            {
                yield return frame;
            }
            if (match == null || match(_constructionPage))
            {
                yield return _constructionPage;
            }
        }

        /// <summary>
        /// Освобождение ресурсов
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container is released only on explicit disposal (disposing true) and
            // only if it exists; base disposal always runs.
            if (disposing && (this._components != null))
            {
                this._components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree with layout suspended, so that everything is laid out once at
        /// the end. Each toolstrip button is a fixed 40 by 40 image-only button wired to its click
        /// handler, with its name, text and help strings looked up by number from localization
        /// resources. The controls are added as split container, label, toolstrip; WinForms docks
        /// the last-added controls first, so the toolstrip (docked Top by default) sits on top, the
        /// label goes beneath it and the split container fills the rest.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.ЗастройкаИнструментов = new ToolStrip();
            this.кнопкаСохранитьДокумент = new ToolStripButton();
            this._toolStripSeparator2 = new ToolStripSeparator();
            this._buttonGeneralData = new ToolStripButton();
            this._buttonLoadings = new ToolStripButton();
            this._buttonDrainage = new ToolStripButton();
            this._toolStripSeparator1 = new ToolStripSeparator();
            this._buttonGenerateReport = new ToolStripButton();
            this._buttonTemplateReport = new ToolStripButton();
            this._buttonGenerateDrawing = new ToolStripButton();
            this._labelReadOnly = new Label();
            this._splitContainer = new SplitContainer();
            this._helpProvider = new HelpTooltips.HelpProvider();
            this.ЗастройкаИнструментов.SuspendLayout();
            this._splitContainer.SuspendLayout();
            this.SuspendLayout();
            // 
            // ЗастройкаИнструментов
            // 
            this._helpProvider.SetHelpDescription(this.ЗастройкаИнструментов, "");
            this._helpProvider.SetHelpLink(this.ЗастройкаИнструментов, "");
            this._helpProvider.SetHelpTitle(this.ЗастройкаИнструментов, "");
            this.ЗастройкаИнструментов.Items.AddRange(new ToolStripItem[] {
                this.кнопкаСохранитьДокумент,
                this._toolStripSeparator2,
                this._buttonGeneralData,
                this._buttonLoadings,
                this._buttonDrainage,
                this._toolStripSeparator1,
                this._buttonGenerateReport,
                this._buttonTemplateReport,
                this._buttonGenerateDrawing});
            this.ЗастройкаИнструментов.Location = new Point(0, 0);
            this.ЗастройкаИнструментов.Name = Localization.ResourceLookup.GetString(123506);
            this.ЗастройкаИнструментов.ShowItemToolTips = false;
            this.ЗастройкаИнструментов.Size = new Size(449, 43);
            this.ЗастройкаИнструментов.TabIndex = 9;
            this.ЗастройкаИнструментов.Text = Localization.ResourceLookup.GetString(123528);
            // 
            // кнопкаСохранитьДокумент
            // 
            this.кнопкаСохранитьДокумент.AutoSize = false;
            this.кнопкаСохранитьДокумент.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this.кнопкаСохранитьДокумент, Localization.ResourceLookup.GetString(123552));
            this._helpProvider.SetHelpLink(this.кнопкаСохранитьДокумент, "");
            this._helpProvider.SetHelpTitle(this.кнопкаСохранитьДокумент, Localization.ResourceLookup.GetString(123620));
            this.кнопкаСохранитьДокумент.Image = Resources.save_big;
            this.кнопкаСохранитьДокумент.ImageScaling = ToolStripItemImageScaling.None;
            this.кнопкаСохранитьДокумент.ImageTransparentColor = Color.Magenta;
            this.кнопкаСохранитьДокумент.Name = Localization.ResourceLookup.GetString(123642);
            this.кнопкаСохранитьДокумент.Size = new Size(40, 40);
            this.кнопкаСохранитьДокумент.Text = Localization.ResourceLookup.GetString(123660);
            this.кнопкаСохранитьДокумент.Click += new EventHandler(this.ButtonSave_Click);
            // 
            // _toolStripSeparator2
            // 
            this._helpProvider.SetHelpDescription(this._toolStripSeparator2, "");
            this._helpProvider.SetHelpLink(this._toolStripSeparator2, "");
            this._helpProvider.SetHelpTitle(this._toolStripSeparator2, "");
            this._toolStripSeparator2.Name = Localization.ResourceLookup.GetString(123688);
            this._toolStripSeparator2.Size = new Size(6, 43);
            // 
            // _buttonGeneralData
            // 
            this._buttonGeneralData.AutoSize = false;
            this._buttonGeneralData.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._buttonGeneralData, Localization.ResourceLookup.GetString(123730));
            this._helpProvider.SetHelpLink(this._buttonGeneralData, "");
            this._helpProvider.SetHelpTitle(this._buttonGeneralData, Localization.ResourceLookup.GetString(123776));
            this._buttonGeneralData.Image = Resources.common_data;
            this._buttonGeneralData.ImageScaling = ToolStripItemImageScaling.None;
            this._buttonGeneralData.ImageTransparentColor = Color.Magenta;
            this._buttonGeneralData.Name = Localization.ResourceLookup.GetString(123804);
            this._buttonGeneralData.Size = new Size(40, 40);
            this._buttonGeneralData.Text = Localization.ResourceLookup.GetString(123836);
            this._buttonGeneralData.Click += new EventHandler(this.ButtonGeneralData_Click);
            // 
            // _buttonLoadings
            // 
            this._buttonLoadings.AutoSize = false;
            this._buttonLoadings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._buttonLoadings, Localization.ResourceLookup.GetString(123870));
            this._helpProvider.SetHelpLink(this._buttonLoadings, "");
            this._helpProvider.SetHelpTitle(this._buttonLoadings, Localization.ResourceLookup.GetString(123928));
            this._buttonLoadings.Image = Resources.load;
            this._buttonLoadings.ImageScaling = ToolStripItemImageScaling.None;
            this._buttonLoadings.ImageTransparentColor = Color.Magenta;
            this._buttonLoadings.Name = Localization.ResourceLookup.GetString(123948);
            this._buttonLoadings.Size = new Size(40, 40);
            this._buttonLoadings.Text = Localization.ResourceLookup.GetString(123980);
            this._buttonLoadings.Click += new EventHandler(this.ButtonLoadings_Click);
            // 
            // _buttonDrainage
            // 
            this._buttonDrainage.AutoSize = false;
            this._buttonDrainage.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._buttonDrainage, Localization.ResourceLookup.GetString(124006));
            this._helpProvider.SetHelpLink(this._buttonDrainage, "");
            this._helpProvider.SetHelpTitle(this._buttonDrainage, Localization.ResourceLookup.GetString(124064));
            this._buttonDrainage.Image = Resources.demoisturing;
            this._buttonDrainage.ImageScaling = ToolStripItemImageScaling.None;
            this._buttonDrainage.ImageTransparentColor = Color.Magenta;
            this._buttonDrainage.Name = Localization.ResourceLookup.GetString(124084);
            this._buttonDrainage.Size = new Size(40, 40);
            this._buttonDrainage.Text = Localization.ResourceLookup.GetString(124116);
            this._buttonDrainage.Click += new EventHandler(this.ButtonDrainage_Click);
            // 
            // _toolStripSeparator1
            // 
            this._helpProvider.SetHelpDescription(this._toolStripSeparator1, "");
            this._helpProvider.SetHelpLink(this._toolStripSeparator1, "");
            this._helpProvider.SetHelpTitle(this._toolStripSeparator1, "");
            this._toolStripSeparator1.Name = Localization.ResourceLookup.GetString(124142);
            this._toolStripSeparator1.Size = new Size(6, 43);
            // 
            // _buttonGenerateReport
            // 
            this._buttonGenerateReport.AutoSize = false;
            this._buttonGenerateReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._buttonGenerateReport, Localization.ResourceLookup.GetString(124184));
            this._helpProvider.SetHelpLink(this._buttonGenerateReport, "");
            this._helpProvider.SetHelpTitle(this._buttonGenerateReport, Localization.ResourceLookup.GetString(124260));
            this._buttonGenerateReport.Image = Resources.simple_report;
            this._buttonGenerateReport.ImageScaling = ToolStripItemImageScaling.None;
            this._buttonGenerateReport.ImageTransparentColor = Color.Magenta;
            this._buttonGenerateReport.Name = Localization.ResourceLookup.GetString(124276);
            this._buttonGenerateReport.Size = new Size(40, 40);
            this._buttonGenerateReport.Text = Localization.ResourceLookup.GetString(124310);
            this._buttonGenerateReport.Click += new EventHandler(this.ButtonGenerateReport_Click);
            // 
            // _buttonTemplateReport
            // 
            this._buttonTemplateReport.AutoSize = false;
            this._buttonTemplateReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._buttonTemplateReport, Localization.ResourceLookup.GetString(124346));
            this._helpProvider.SetHelpLink(this._buttonTemplateReport, "");
            this._helpProvider.SetHelpTitle(this._buttonTemplateReport, Localization.ResourceLookup.GetString(124398));
            this._buttonTemplateReport.Image = Resources.template_report;
            this._buttonTemplateReport.ImageScaling = ToolStripItemImageScaling.None;
            this._buttonTemplateReport.ImageTransparentColor = Color.Magenta;
            this._buttonTemplateReport.Name = Localization.ResourceLookup.GetString(124414);
            this._buttonTemplateReport.Size = new Size(40, 40);
            this._buttonTemplateReport.Text = Localization.ResourceLookup.GetString(124452);
            this._buttonTemplateReport.Click += new EventHandler(this.ButtonTemplateReport_Click);
            // 
            // _buttonGenerateDrawing
            // 
            this._buttonGenerateDrawing.AutoSize = false;
            this._buttonGenerateDrawing.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this._helpProvider.SetHelpDescription(this._buttonGenerateDrawing, Localization.ResourceLookup.GetString(124494));
            this._helpProvider.SetHelpLink(this._buttonGenerateDrawing, "");
            this._helpProvider.SetHelpTitle(this._buttonGenerateDrawing, Localization.ResourceLookup.GetString(124526));
            this._buttonGenerateDrawing.Image = Resources.big_drawing_report;
            this._buttonGenerateDrawing.ImageScaling = ToolStripItemImageScaling.None;
            this._buttonGenerateDrawing.ImageTransparentColor = Color.Magenta;
            this._buttonGenerateDrawing.Name = Localization.ResourceLookup.GetString(124542);
            this._buttonGenerateDrawing.Size = new Size(40, 40);
            this._buttonGenerateDrawing.Text = Localization.ResourceLookup.GetString(124578);
            this._buttonGenerateDrawing.Click += new EventHandler(this.ButtonGenerateDrawing_Click);
            // 
            // _labelReadOnly
            // 
            this._labelReadOnly.BackColor = SystemColors.GradientInactiveCaption;
            this._labelReadOnly.Dock = DockStyle.Top;
            this._labelReadOnly.Font = new Font(Localization.ResourceLookup.GetString(124614), 9.75f, FontStyle.Bold, GraphicsUnit.Point, 204);
            this._labelReadOnly.ForeColor = SystemColors.InactiveCaptionText;
            this._helpProvider.SetHelpDescription(this._labelReadOnly, Localization.ResourceLookup.GetString(124630));
            this._helpProvider.SetHelpLink(this._labelReadOnly, "");
            this._helpProvider.SetHelpTitle(this._labelReadOnly, Localization.ResourceLookup.GetString(124716));
            this._labelReadOnly.Location = new Point(0, 43);
            this._labelReadOnly.Name = Localization.ResourceLookup.GetString(124742);
            this._labelReadOnly.Size = new Size(449, 28);
            this._labelReadOnly.TabIndex = 2;
            this._labelReadOnly.Text = Localization.ResourceLookup.GetString(124758);
            this._labelReadOnly.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // _splitContainer
            // 
            this._splitContainer.Dock = DockStyle.Fill;
            this._helpProvider.SetHelpDescription(this._splitContainer, "");
            this._helpProvider.SetHelpLink(this._splitContainer, "");
            this._helpProvider.SetHelpTitle(this._splitContainer, "");
            this._splitContainer.Location = new Point(0, 71);
            this._splitContainer.Margin = new Padding(3, 4, 3, 4);
            this._splitContainer.Name = Localization.ResourceLookup.GetString(124816);
            this._splitContainer.Orientation = Orientation.Horizontal;
            this._helpProvider.SetHelpDescription(this._splitContainer.Panel1, "");
            this._helpProvider.SetHelpLink(this._splitContainer.Panel1, "");
            this._helpProvider.SetHelpTitle(this._splitContainer.Panel1, "");
            this._helpProvider.SetHelpDescription(this._splitContainer.Panel2, "");
            this._helpProvider.SetHelpLink(this._splitContainer.Panel2, "");
            this._helpProvider.SetHelpTitle(this._splitContainer.Panel2, "");
            this._splitContainer.Size = new Size(449, 343);
            this._splitContainer.SplitterDistance = 187;
            this._splitContainer.SplitterWidth = 5;
            this._splitContainer.TabIndex = 8;
            // 
            // _helpProvider
            // 
            this._helpProvider.BasePath = "";
            // 
            // DocumentWindow
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this._splitContainer);
            this.Controls.Add(this._labelReadOnly);
            this.Controls.Add(this.ЗастройкаИнструментов);
            this.Font = new Font(Localization.ResourceLookup.GetString(124850), 9.75f);
            this._helpProvider.SetHelpDescription(this, "");
            this._helpProvider.SetHelpLink(this, "");
            this._helpProvider.SetHelpTitle(this, "");
            this.Name = Localization.ResourceLookup.GetString(124866);
            this.ЗастройкаИнструментов.ResumeLayout(false);
            this.ЗастройкаИнструментов.PerformLayout();
            this._splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Показать параметры расчета
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ShowCalculationOptions(Documents.CalculationDocument document)
        {
            // The cast throws InvalidCastException for any non-null Documents.CalculationDocument
            // that is not a CalculationSessions.CalculationDocument; a null argument passes
            // through the cast unchanged.
            CalculationOptionsDialog.EditCalculationOptions((CalculationSessions.CalculationDocument)document);
        }
    }
}
