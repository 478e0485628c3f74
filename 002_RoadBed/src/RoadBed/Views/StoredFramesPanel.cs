/*
 * Toolbar panel that hosts a construction editor and a results view, and whose buttons act on the
 * current document when it is a CalculationSolution. The buttons save through the parent shell,
 * open hosted editing dialogs, write a report section, build a report from a template, or show
 * export. After an accepted edit, the solution is invalidated before the editor is reactivated and
 * the view refreshed. The Modified state, Commit and the stored-frame list each combine the base
 * class's state with constructionEditor.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using RoadBed.FoundationClasses;
using RoadBedMenus;
using ConstructionEditors;
using RoadBedViews;
using ReportSections;
using Forms;
using Documents;
using CalculationSolutions;
using App.Dialogs4;
using App.Preferences;
using RoadBedEditors2;
using RoadBed.Ui.Loadings;
using RoadBed.Dialogs;
using Messages;
using Dialogs.Templates;
using CalculationReports2;
using MainShell;
using DrawingPreview;
using global::Options.Dialogs;

namespace RoadBed.Views
{
	partial class StoredFramesPanel : RoadBedMenuExtension
	{
		/// <summary>
		/// Shared by activation, commit, Modified and GetStoredFrames, so it must be set before any
		/// of them run.
		/// </summary>
		ConstructionEditor3 constructionEditor;
		CalculationResultsView resultsView;
		ReportSectionBase reportSection;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStripButtons;
        private System.Windows.Forms.Label labelReportFormulasTitle;
        private System.Windows.Forms.SplitContainer splitContainerForms;
        private ToolStripButton tsbReportTechnologicalData;
        private ToolStripButton tsbEditFoundation;
        private ToolStripButton tsbEditLoadings;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton tsbEditTechForm;
        private ToolStripButton tsbEditDrainage;
        private ToolStripButton tsbShowReport;
        private ToolStripSeparator toolStripSeparator2;
        private HelpTooltips.HelpProvider helpProvider;
        private ToolStripButton tsbExportToExcel;

		private void ActivateConstructionEditor(object sender, EventArgs e)
		{
			constructionEditor.Activate();
		}

		private void RefreshResultsView(object sender, EventArgs e)
		{
			resultsView.RefreshView();
		}

		/// <summary>
		/// Saves by clicking the parent MainForm's save menu item; does nothing when the parent
		/// form is not a MainForm.
		/// </summary>
		private void bReportTechnologicalData_Click(object sender, EventArgs e)
		{
			MainForm Shell;

			Shell=ParentForm as MainForm;
			if (Shell!=null) Shell.saveMenuItem.PerformClick();
		}

		private void bEditFoundation_Click(object sender, EventArgs e)
		{
			CalculationSolution Solution;

			Solution=GetDocument() as CalculationSolution;
			if (Solution!=null)
			{
				// Acts only when the hosted dialog returns true; the loadings and drainage
				// handlers follow the same invalidate, activate, refresh order.
				if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sGeneralFrame,new GeneralCalculationEditor(Solution)))
				{
					Solution.Invalidate();
					constructionEditor.Activate();
					resultsView.RefreshView();
				}
			}
		}

		private void bEditLoadings_Click(object sender, EventArgs e)
		{
			CalculationSolution Solution;

			Solution=GetDocument() as CalculationSolution;
			if (Solution!=null)
			{
				if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sLoadingsFrame,new LoadingsPage(Solution)))
				{
					Solution.Invalidate();
					constructionEditor.Activate();
					resultsView.RefreshView();
				}
			}
		}

		private void bEditDrainage_Click(object sender, EventArgs e)
		{
			CalculationSolution Solution;

			Solution=GetDocument() as CalculationSolution;
			if (Solution!=null)
			{
				if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sDrainageFrame,new DrainageSettingsPage(Solution)))
				{
					Solution.Invalidate();
					constructionEditor.Activate();
					resultsView.RefreshView();
				}
			}
		}

		private void bShowReport_Click(object sender, EventArgs e)
		{
			CalculationSolution Solution;

			Solution=GetDocument() as CalculationSolution;
			if (Solution!=null)
			{
				reportSection.WriteResultSection(Solution.GetResult(),65535);
			}
		}

		private void bEditTechForm_Click(object sender, EventArgs e)
		{
			CalculationSolution Solution;
			bool OpenReport;
			string TemplateFile, ReportFile;
			CalculationReportBuilder Builder;

			// The heartbeat check gates the whole report path; on failure only a message is shown
			// and the document is not read.
			if (!UserPreferences.Instance.TryHeartbeat())
			{
				MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
			}
			else
			{
				Solution=GetDocument() as CalculationSolution;
				if (Solution!=null)
				{
					// Generation proceeds only when this returns true, using the template and
					// report paths and the open flag it outputs.
					if (TemplateManagerDialog.RejectInDemoMode(Solution.GetSolution(),out OpenReport,out TemplateFile,out ReportFile))
					{
						Builder=new CalculationReportBuilder(Solution.GetResult());
						// Exceptions from building the report or from opening it with
						// Process.Start are shown as a message instead of propagating.
						try
						{
							Builder.Execute(TemplateFile,ReportFile);
							if (OpenReport) Process.Start(ReportFile);
						}
						catch (Exception ex)
						{
							MessageBoxes.ShowMessageWithOptions(string.Format(RoadBed.Properties.Resources.sExceptionError,ex.Message),MessageBoxButtons.OK,MessageBoxIcon.Hand);
						}
					}
				}
			}
		}

		public override void Activate()
		{
			base.Activate();

			constructionEditor.Activate();
			resultsView.RefreshView();
		}

		/// <summary>
		/// Committing delegates to the construction editor only; its result is returned as is.
		/// </summary>
		public override bool CommitStoredFrames()
		{
			bool Result = constructionEditor.Commit();
			return Result;
		}

		/// <summary>
		/// Reads true if either the editor or the base is modified; setting writes the same value
		/// to both, so setting false clears both.
		/// </summary>
		public override bool Modified
		{
			get
			{
				bool Result = constructionEditor.Modified || base.Modified;
				return Result;
			}
			set
			{
				base.Modified=value;
				constructionEditor.Modified = value;
			}
		}

		private void bExportToExcel_Click(object sender, EventArgs e)
		{
			CalculationResult Result;
			CalculationSolution Solution;

			// Export is shown only when the result has no errors and the document is a
			// CalculationSolution, labelled with the group name of the selected calculation.
			Result=GetDocument().GetResult();
			if (!Result.HasErrors)
			{
				Solution=GetDocument() as CalculationSolution;
				if (Solution!=null)
				{
					DrawingPreviewForm.ShowExportUnavailable(Result,Solution.GetParameters().GetGroup(Solution.GetSelectedCalculation()).GetName());
				}
			}
		}

		/// <summary>
		/// Lazily yields the base frames first, then constructionEditor last when match is null or
		/// accepts it.
		/// </summary>
		public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match)
		{
			foreach (ManagedForm Frame in base.GetStoredFrames(match)) yield return Frame;
			if ((match==null)||(match(constructionEditor))) yield return constructionEditor;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing&&(components!=null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// A direct cast, so a document that is not a CalculationSolution throws
		/// InvalidCastException.
		/// </summary>
		private static void ShowCalculationOptions(CalculationDocument a)
		{
			CalculationOptionsDialog.EditCalculationOptions((CalculationSolution)a);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Builds the toolbar of fixed 40x40 image buttons, the header label and the split
		/// container, and wires each button's Click handler.
		/// </summary>
		private void InitializeComponent()
		{
            this.toolStripButtons = new System.Windows.Forms.ToolStrip();
            this.tsbReportTechnologicalData = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbEditFoundation = new System.Windows.Forms.ToolStripButton();
            this.tsbEditLoadings = new System.Windows.Forms.ToolStripButton();
            this.tsbEditDrainage = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbShowReport = new System.Windows.Forms.ToolStripButton();
            this.tsbEditTechForm = new System.Windows.Forms.ToolStripButton();
            this.tsbExportToExcel = new System.Windows.Forms.ToolStripButton();
            this.labelReportFormulasTitle = new System.Windows.Forms.Label();
            this.splitContainerForms = new System.Windows.Forms.SplitContainer();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.toolStripButtons.SuspendLayout();
            this.splitContainerForms.SuspendLayout();
            this.SuspendLayout();
            this.helpProvider.SetHelpDescription(this.toolStripButtons, "");
            this.helpProvider.SetHelpLink(this.toolStripButtons, "");
            this.helpProvider.SetHelpTitle(this.toolStripButtons, "");
            this.toolStripButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbReportTechnologicalData,
            this.toolStripSeparator1,
            this.tsbEditFoundation,
            this.tsbEditLoadings,
            this.tsbEditDrainage,
            this.toolStripSeparator2,
            this.tsbShowReport,
            this.tsbEditTechForm,
            this.tsbExportToExcel});
            this.toolStripButtons.Location = new System.Drawing.Point(0, 0);
            this.toolStripButtons.Name = "toolStripButtons";
            this.toolStripButtons.ShowItemToolTips = false;
            this.toolStripButtons.Size = new System.Drawing.Size(449, 43);
            this.toolStripButtons.TabIndex = 9;
            this.toolStripButtons.Text = "toolStrip1";
            this.tsbReportTechnologicalData.AutoSize = false;
            this.tsbReportTechnologicalData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbReportTechnologicalData, "Сохранить технологические данные");
            this.helpProvider.SetHelpLink(this.tsbReportTechnologicalData, "");
            this.helpProvider.SetHelpTitle(this.tsbReportTechnologicalData, "Сохранить технологические данные");
            this.tsbReportTechnologicalData.Image = global::RoadBed.Properties.Resources.save_big;
            this.tsbReportTechnologicalData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbReportTechnologicalData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbReportTechnologicalData.Name = "tsbReportTechnologicalData";
            this.tsbReportTechnologicalData.Size = new System.Drawing.Size(40, 40);
            this.tsbReportTechnologicalData.Text = "Сохранить технологические данные";
            this.tsbReportTechnologicalData.Click += new System.EventHandler(this.bReportTechnologicalData_Click);
            this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 43);
            this.tsbEditFoundation.AutoSize = false;
            this.tsbEditFoundation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbEditFoundation, "Проверка прочности дорожной одежды");
            this.helpProvider.SetHelpLink(this.tsbEditFoundation, "");
            this.helpProvider.SetHelpTitle(this.tsbEditFoundation, "Проверка прочности дорожной одежды");
            this.tsbEditFoundation.Image = global::RoadBed.Properties.Resources.common_data;
            this.tsbEditFoundation.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditFoundation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditFoundation.Name = "tsbEditFoundation";
            this.tsbEditFoundation.Size = new System.Drawing.Size(40, 40);
            this.tsbEditFoundation.Text = "Проверка прочности дорожной одежды";
            this.tsbEditFoundation.Click += new System.EventHandler(this.bEditFoundation_Click);
            this.tsbEditLoadings.AutoSize = false;
            this.tsbEditLoadings.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbEditLoadings, "Нагрузки на верхнюю поверхность основания");
            this.helpProvider.SetHelpLink(this.tsbEditLoadings, "");
            this.helpProvider.SetHelpTitle(this.tsbEditLoadings, "Нагрузки на верхнюю поверхность основания");
            this.tsbEditLoadings.Image = global::RoadBed.Properties.Resources.load;
            this.tsbEditLoadings.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditLoadings.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditLoadings.Name = "tsbEditLoadings";
            this.tsbEditLoadings.Size = new System.Drawing.Size(40, 40);
            this.tsbEditLoadings.Text = "Нагрузки на верхнюю поверхность основания";
            this.tsbEditLoadings.Click += new System.EventHandler(this.bEditLoadings_Click);
            this.tsbEditDrainage.AutoSize = false;
            this.tsbEditDrainage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbEditDrainage, "Водоотведение");
            this.helpProvider.SetHelpLink(this.tsbEditDrainage, "");
            this.helpProvider.SetHelpTitle(this.tsbEditDrainage, "Водоотведение");
            this.tsbEditDrainage.Image = global::RoadBed.Properties.Resources.demoisturing;
            this.tsbEditDrainage.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditDrainage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditDrainage.Name = "tsbEditDrainage";
            this.tsbEditDrainage.Size = new System.Drawing.Size(40, 40);
            this.tsbEditDrainage.Text = "Водоотведение";
            this.tsbEditDrainage.Click += new System.EventHandler(this.bEditDrainage_Click);
            this.helpProvider.SetHelpDescription(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator2, "");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 43);
            this.tsbShowReport.AutoSize = false;
            this.tsbShowReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbShowReport, "краткий отчет Word");
            this.helpProvider.SetHelpLink(this.tsbShowReport, "");
            this.helpProvider.SetHelpTitle(this.tsbShowReport, "краткий отчет Word");
            this.tsbShowReport.Image = global::RoadBed.Properties.Resources.simple_report;
            this.tsbShowReport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbShowReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbShowReport.Name = "tsbShowReport";
            this.tsbShowReport.Size = new System.Drawing.Size(40, 40);
            this.tsbShowReport.Text = "краткий отчет Word";
            this.tsbShowReport.Click += new System.EventHandler(this.bShowReport_Click);
            this.tsbEditTechForm.AutoSize = false;
            this.tsbEditTechForm.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbEditTechForm, "шаблон отчета Word");
            this.helpProvider.SetHelpLink(this.tsbEditTechForm, "");
            this.helpProvider.SetHelpTitle(this.tsbEditTechForm, "шаблон отчета Word");
            this.tsbEditTechForm.Image = global::RoadBed.Properties.Resources.template_report;
            this.tsbEditTechForm.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbEditTechForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEditTechForm.Name = "tsbEditTechForm";
            this.tsbEditTechForm.Size = new System.Drawing.Size(40, 40);
            this.tsbEditTechForm.Text = "шаблон отчета Word";
            this.tsbEditTechForm.Click += new System.EventHandler(this.bEditTechForm_Click);
            this.tsbExportToExcel.AutoSize = false;
            this.tsbExportToExcel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbExportToExcel, "Excel");
            this.helpProvider.SetHelpLink(this.tsbExportToExcel, "");
            this.helpProvider.SetHelpTitle(this.tsbExportToExcel, "Excel");
            this.tsbExportToExcel.Image = global::RoadBed.Properties.Resources.big_drawing_report;
            this.tsbExportToExcel.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tsbExportToExcel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbExportToExcel.Name = "tsbExportToExcel";
            this.tsbExportToExcel.Size = new System.Drawing.Size(40, 40);
            this.tsbExportToExcel.Text = "Excel";
            this.tsbExportToExcel.Click += new System.EventHandler(this.bExportToExcel_Click);
            this.labelReportFormulasTitle.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.labelReportFormulasTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelReportFormulasTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelReportFormulasTitle.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.labelReportFormulasTitle, "ТЕХНОЛОГИЧЕСКИЕ ДАННЫЕ");
            this.helpProvider.SetHelpLink(this.labelReportFormulasTitle, "");
            this.helpProvider.SetHelpTitle(this.labelReportFormulasTitle, "ТЕХНОЛОГИЧЕСКИЕ ДАННЫЕ");
            this.labelReportFormulasTitle.Location = new System.Drawing.Point(0, 43);
            this.labelReportFormulasTitle.Name = "labelReportFormulasTitle";
            this.labelReportFormulasTitle.Size = new System.Drawing.Size(449, 28);
            this.labelReportFormulasTitle.TabIndex = 2;
            this.labelReportFormulasTitle.Text = "ТЕХНОЛОГИЧЕСКИЕ ДАННЫЕ";
            this.labelReportFormulasTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.splitContainerForms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainerForms, "");
            this.helpProvider.SetHelpLink(this.splitContainerForms, "");
            this.helpProvider.SetHelpTitle(this.splitContainerForms, "");
            this.splitContainerForms.Location = new System.Drawing.Point(0, 71);
            this.splitContainerForms.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainerForms.Name = "splitContainerForms";
            this.splitContainerForms.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.helpProvider.SetHelpDescription(this.splitContainerForms.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainerForms.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainerForms.Panel1, "");
            this.helpProvider.SetHelpDescription(this.splitContainerForms.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainerForms.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainerForms.Panel2, "");
            this.splitContainerForms.Size = new System.Drawing.Size(449, 343);
            this.splitContainerForms.SplitterDistance = 187;
            this.splitContainerForms.SplitterWidth = 5;
            this.splitContainerForms.TabIndex = 8;
            this.helpProvider.BasePath = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainerForms);
            this.Controls.Add(this.labelReportFormulasTitle);
            this.Controls.Add(this.toolStripButtons);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "frmTechnologicalDataPart";
            this.toolStripButtons.ResumeLayout(false);
            this.toolStripButtons.PerformLayout();
            this.splitContainerForms.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

		#endregion
	}
}
