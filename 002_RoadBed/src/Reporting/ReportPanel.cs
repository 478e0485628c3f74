/*
 * Hosts a road pavement construction editor and a results view under a toolbar that edits, saves
 * and reports on the current calculation session. The editing buttons share one pattern: open a
 * hosted dialog on the session, and only if it returns true, invalidate the session, reactivate
 * the editor and refresh the results view, in that order. Commit, the Modified flag and frame
 * enumeration all pass through the construction editor alongside the base class, so the editor
 * field must be assigned before any of them run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using Documents;
using Calculations.Sessions;
using App.Preferences;
using Forms;
using DrawingPreview;
using Formation.Dialogs;
using GeneralCalculationEditors;
using LoadingEditors;
using RoadBedMenus4;
using RoadBedViews;
using Layers.Editor;
using Messages;
using RoadBed.Dialogs2;
using Dialogs.Templates;
using App.Dialogs4;
using MainShell;
using ReportSections;
using CalculationReports8;
using RoadBed.FoundationClasses;

namespace Reporting {
	partial class ReportPanel : CalculationMenuExtension {
		#region Private members
		/// <summary>
		/// Every override and handler below uses this field without a null check.
		/// </summary>
		ConstructionEditor3 constructionEditor;

		CalculationResultsView resultsView;

		ReportSectionBase reportSection;
		#endregion
		#region Initialization and disposing
		/// <summary>
		/// Designer components are released only on an explicit dispose, and only when some were
		/// created.
		/// </summary>
		protected override void Dispose(Boolean disposing) {
			if ((disposing) && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Overridable functions
		/// <summary>
		/// The result comes from the editor alone, and no base commit is called here.
		/// </summary>
		public override bool CommitStoredFrames() {
			bool res = constructionEditor.Commit();
			return res;
		}

		/// <summary>
		/// Reads true if either the editor or the base is modified; the setter writes the same
		/// value to both, so clearing it clears both flags.
		/// </summary>
		public override Boolean Modified {
			get {
				bool res = constructionEditor.Modified || base.Modified;
				return res;
			}
			set {
				base.Modified = value;
				constructionEditor.Modified = value;
			}
		}

		/// <summary>
		/// Yields lazily, base frames first and then the editor; a null match accepts everything,
		/// so the editor is always last in that case.
		/// </summary>
		public override IEnumerable<ManagedForm> GetStoredFrames(Predicate<ManagedForm> match) {
			foreach (ManagedForm frame in base.GetStoredFrames(match)) {
				yield return frame;
			}
			if ((match == null) || (match(constructionEditor))) {
				yield return constructionEditor;
			}
		}
		#endregion
		#region Windows Form Designer generated code
		void InitializeComponent() {
			toolStrip = new System.Windows.Forms.ToolStrip();
			saveDataButton = new System.Windows.Forms.ToolStripButton();
			saveSeparator = new System.Windows.Forms.ToolStripSeparator();
			commonDataButton = new System.Windows.Forms.ToolStripButton();
			loadButton = new System.Windows.Forms.ToolStripButton();
			demoisturingButton = new System.Windows.Forms.ToolStripButton();
			reportSeparator = new System.Windows.Forms.ToolStripSeparator();
			csvButton = new System.Windows.Forms.ToolStripButton();
			reportButton = new System.Windows.Forms.ToolStripButton();
			bigDrawingReportButton = new System.Windows.Forms.ToolStripButton();
			titleLabel = new System.Windows.Forms.Label();
			splitContainer = new System.Windows.Forms.SplitContainer();
			helpProvider = new HelpTooltips.HelpProvider();
			toolStrip.SuspendLayout();
			splitContainer.SuspendLayout();
			SuspendLayout();
			//
			//stStandard
			//
			helpProvider.SetHelpDescription(toolStrip, "");
helpProvider.SetHelpLink(toolStrip, "");
helpProvider.SetHelpTitle(toolStrip, "");
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
									this.saveDataButton,
									this.saveSeparator,
									this.commonDataButton,
									this.loadButton,
									this.demoisturingButton,
									this.reportSeparator,
									this.csvButton,
									this.reportButton,
									this.bigDrawingReportButton});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "hlx";
			this.toolStrip.ShowItemToolTips = false;
			this.toolStrip.Size = new System.Drawing.Size(449, 43);
			this.toolStrip.TabIndex = 9;
			this.toolStrip.Text = "toolStrip1";
			//
			//toolStripSaveData
			//
			this.saveDataButton.AutoSize = false;
			this.saveDataButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(this.saveDataButton, "СохранитьИсходныеДанныеToolStripButton");
helpProvider.SetHelpLink(this.saveDataButton, "");
helpProvider.SetHelpTitle(this.saveDataButton, "hlt.bmj");
			this.saveDataButton.Image = global::RoadBed.Properties.Resources.save_big;
			this.saveDataButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.saveDataButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.saveDataButton.Name = "hmg";
			this.saveDataButton.Size = new System.Drawing.Size(40, 40);
			this.saveDataButton.Text = "Сохранить исходные данные";
			this.saveDataButton.Click += new System.EventHandler(SaveDataButtonClick);
			//
			//toolStripSeparator7
			//
			helpProvider.SetHelpDescription(this.saveSeparator, "");
helpProvider.SetHelpLink(this.saveSeparator, "");
helpProvider.SetHelpTitle(this.saveSeparator, "");
			this.saveSeparator.Name = "hmh";
			this.saveSeparator.Size = new System.Drawing.Size(6, 43);
			//
			//toor_btn_common_data
			//
			this.commonDataButton.AutoSize = false;
			this.commonDataButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(this.commonDataButton, "toorbtncommondataToolStripButton");
helpProvider.SetHelpLink(this.commonDataButton, "");
helpProvider.SetHelpTitle(this.commonDataButton, "hlu.hre");
			this.commonDataButton.Image = global::RoadBed.Properties.Resources.common_data;
			this.commonDataButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.commonDataButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.commonDataButton.Name = "hma";
			this.commonDataButton.Size = new System.Drawing.Size(40, 40);
			this.commonDataButton.Text = "эскизный/рабочий проект";
			this.commonDataButton.Click += new System.EventHandler(CommonDataButtonClick);
			//
			//toor_btn_load
			//
			this.loadButton.AutoSize = false;
			this.loadButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(this.loadButton, "toorbtnloadToolStripButton");
helpProvider.SetHelpLink(this.loadButton, "");
helpProvider.SetHelpTitle(this.loadButton, "hlu.hre");
			this.loadButton.Image = global::RoadBed.Properties.Resources.load;
			this.loadButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.loadButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.loadButton.Name = "hmb";
			this.loadButton.Size = new System.Drawing.Size(40, 40);
			this.loadButton.Text = "параметры расчетной схемы";
			this.loadButton.Click += new System.EventHandler(LoadButtonClick);
			//
			//toolBtnDemoisturing
			//
			this.demoisturingButton.AutoSize = false;
			this.demoisturingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(this.demoisturingButton, "условия увлажнения");
helpProvider.SetHelpLink(this.demoisturingButton, "");
helpProvider.SetHelpTitle(this.demoisturingButton, "hlu.hre");
			this.demoisturingButton.Image = global::RoadBed.Properties.Resources.demoisturing;
			this.demoisturingButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.demoisturingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.demoisturingButton.Name = "hmc";
			this.demoisturingButton.Size = new System.Drawing.Size(40, 40);
			this.demoisturingButton.Text = "Условия увлажнения";
			this.demoisturingButton.Click += new System.EventHandler(DemoisturingButtonClick);
			//
			//toolStripSeparator5
			//
			helpProvider.SetHelpDescription(this.reportSeparator, "");
helpProvider.SetHelpLink(this.reportSeparator, "");
helpProvider.SetHelpTitle(this.reportSeparator, "");
			this.reportSeparator.Name = "hmd";
			this.reportSeparator.Size = new System.Drawing.Size(6, 43);
			//
			//toor_btn_Csv
			//
			this.csvButton.AutoSize = false;
			this.csvButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(this.csvButton, "toorbtnCsvToolStripButton");
helpProvider.SetHelpLink(this.csvButton, "New Delegate");
helpProvider.SetHelpTitle(this.csvButton, "lt");
			this.csvButton.Image = global::RoadBed.Properties.Resources.simple_report;
			this.csvButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.csvButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.csvButton.Name = "hme";
			this.csvButton.Size = new System.Drawing.Size(40, 40);
			this.csvButton.Text = "сводная ведомость в формате exel";
			this.csvButton.Click += new System.EventHandler(CsvButtonClick);
			//
			//toor_btn_Report
			//
			this.reportButton.AutoSize = false;
			this.reportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(this.reportButton, "toorbtnReportToolStripButton");
helpProvider.SetHelpLink(this.reportButton, "RoadBed.Properties.Resources.sGeneralFrame");
helpProvider.SetHelpTitle(this.reportButton, "Elvora.Planchet.Design.Activator.Design");
			this.reportButton.Image = global::RoadBed.Properties.Resources.template_report;
			this.reportButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.reportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.reportButton.Name = "hmf";
			this.reportButton.Size = new System.Drawing.Size(40, 40);
			this.reportButton.Text = "шаблон отчета предварительного расчета";
			this.reportButton.Click += new System.EventHandler(ReportButtonClick);
			//
			//toolBtnBigDrawingReport
			//
			this.bigDrawingReportButton.AutoSize = false;
			this.bigDrawingReportButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(this.bigDrawingReportButton, "toolBtnBigDrawingReportToolStripButton");
helpProvider.SetHelpLink(this.bigDrawingReportButton, "Elvora.Planchet.Design.TransverseView");
helpProvider.SetHelpTitle(this.bigDrawingReportButton, "TransverseView");
			this.bigDrawingReportButton.Image = global::RoadBed.Properties.Resources.big_drawing_report;
			this.bigDrawingReportButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
			this.bigDrawingReportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.bigDrawingReportButton.Name = "hmj";
			this.bigDrawingReportButton.Size = new System.Drawing.Size(40, 40);
			this.bigDrawingReportButton.Text = "расчетная схема в формате пз";
			this.bigDrawingReportButton.Click += new System.EventHandler(BigDrawingReportButtonClick);
			//
			//label1
			//
			this.titleLabel.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
			this.titleLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.titleLabel.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			helpProvider.SetHelpDescription(this.titleLabel, "label1Label");
helpProvider.SetHelpLink(this.titleLabel, "");
helpProvider.SetHelpTitle(this.titleLabel, "");
			this.titleLabel.Location = new System.Drawing.Point(0, 43);
			this.titleLabel.Name = "hly";
			this.titleLabel.Size = new System.Drawing.Size(449, 28);
			this.titleLabel.TabIndex = 2;
			this.titleLabel.Text = "схема конструкции дорожной одежды";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			//splitContainer1
			//
			this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(this.splitContainer, "splitContainer1SplitContainer");
helpProvider.SetHelpLink(this.splitContainer, "");
helpProvider.SetHelpTitle(this.splitContainer, "");
			this.splitContainer.Location = new System.Drawing.Point(0, 71);
			this.splitContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.splitContainer.Name = "hlz";
			this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
			//
			//splitContainer1.Panel1
			//
			helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
			//
			//splitContainer1.Panel2
			//
			helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
			this.splitContainer.Size = new System.Drawing.Size(449, 343);
			this.splitContainer.SplitterDistance = 187;
			this.splitContainer.SplitterWidth = 5;
			this.splitContainer.TabIndex = 8;
			helpProvider.BasePath = "Elvora.Planchet.Design.TransverseView";
			//
			//FloodingConstruction
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.splitContainer);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("Tahoma", 9.75F);
			helpProvider.SetHelpDescription(this, "TransverseView");
helpProvider.SetHelpLink(this, "RoadBed.Properties.Resources.sGeneralFrame");
helpProvider.SetHelpTitle(this, "calculationManager.Store");
			this.Name = "TransverseView";
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.splitContainer.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		#region Event Handlers
		void EditorActivateHandler(object sender, EventArgs e) {
			constructionEditor.Activate();
		}

		void ResultsRefreshHandler(object sender, EventArgs e) {
			resultsView.RefreshView();
		}

		/// <summary>
		/// Invalidating before activating lets the editor and view read recalculated data; on
		/// cancel, or if the document is not a session, nothing happens.
		/// </summary>
		void CommonDataButtonClick(object sender, EventArgs e) {
			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null) {
				if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sGeneralFrame, new GeneralCalculationEditor(session))) {
					session.Invalidate();
					constructionEditor.Activate();
					resultsView.RefreshView();
				}
			}
		}

		/// <summary>
		/// The editor and the results view are brought up to date each time the panel is activated,
		/// after the base activation.
		/// </summary>
		public override void Activate() {
			base.Activate();
			constructionEditor.Activate();
			resultsView.RefreshView();
		}

		void LoadButtonClick(object sender, EventArgs e) {
			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null) {
				if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sLoadingsFrame, new LoadingPage(session))) {
					session.Invalidate();
					constructionEditor.Activate();
					resultsView.RefreshView();
				}
			}
		}

		void DemoisturingButtonClick(object sender, EventArgs e) {
			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null) {
				if (HostDialog.ShowHostedDialog(RoadBed.Properties.Resources.sDrainageFrame, new DrainageOptionsPage(session))) {
					session.Invalidate();
					constructionEditor.Activate();
					resultsView.RefreshView();
				}
			}
		}

		void CsvButtonClick(object sender, EventArgs e) {
			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null) {
				reportSection.WriteResultSection(session.GetResult(), 65535);
			}
		}

		/// <summary>
		/// The heartbeat is checked before the session is touched; on failure a message is shown
		/// and nothing else runs.
		/// </summary>
		void ReportButtonClick(object sender, EventArgs e) {
            if (!UserPreferences.Instance.TryHeartbeat())
            {
                MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
                return;
            }

			CalculationSession session = GetDocument() as CalculationSession;
			if (session != null) {
				bool embedFiles;
				string templateFile;
				string reportFile;
				// Only when this returns true are the template and report paths used; the report
				// file is opened only when embedFiles is true, and any exception from execution or
				// opening is shown in a message box.
				if (TemplateManagerDialog.RejectInDemoMode(session.GetSolution(), out embedFiles, out templateFile, out reportFile)) {
					CalculationReport report = new CalculationReport(session.GetResult());
					try {
						report.Execute(templateFile, reportFile);
						if (embedFiles) {
							Process.Start(reportFile);
						}
					} catch (Exception ex) {
						MessageBoxes.ShowMessageWithOptions(String.Format(RoadBed.Properties.Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
			}
		}

		/// <summary>
		/// Saving goes through the main form's save menu item and does nothing when the parent form
		/// is not a MainForm.
		/// </summary>
		void SaveDataButtonClick(object sender, EventArgs e) {
			MainForm mainForm = ParentForm as MainForm;
			if (mainForm != null) {
				mainForm.saveMenuItem.PerformClick();
			}
		}

		void BigDrawingReportButtonClick(object sender, EventArgs e) {
			// The result is read before the session cast, and the preview opens only if it has no
			// errors and the document is a session.
			CalculationResult result = GetDocument().GetResult();
			if (!result.HasErrors) {
				CalculationSession session = GetDocument() as CalculationSession;
				if (session != null) {
					DrawingPreviewForm.ShowExportUnavailable(result, session.GetSettings().GetGroup(session.GetRevision()).GetName());
				}
			}
		}

		/// <summary>
		/// A direct cast, so a document that is not a CalculationSession throws
		/// InvalidCastException.
		/// </summary>
		static void EditCalculationOptions(CalculationDocument document) {
			CalculationOptionsDialog.EditCalculation((CalculationSession)document);
		}

		#endregion



		IContainer components;

		ToolStrip toolStrip;
		Label titleLabel;
		SplitContainer splitContainer;
		ToolStripButton commonDataButton;
		ToolStripButton loadButton;
		ToolStripButton demoisturingButton;
		ToolStripSeparator reportSeparator;
		ToolStripButton csvButton;
		ToolStripButton reportButton;
		ToolStripButton saveDataButton;
		ToolStripSeparator saveSeparator;
		HelpTooltips.HelpProvider helpProvider;
		ToolStripButton bigDrawingReportButton;
	}
}
