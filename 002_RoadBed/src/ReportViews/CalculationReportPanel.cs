/*
 * Shows a calculation report for a comparison document as rich text, with toolbar buttons for a
 * full report and a template-based export. Activation commits the other stored frames, then
 * rebuilds the view from the document's result. The view is either a centered placeholder label
 * when there is no usable result, or an RTF report. Button enablement follows the placeholder's
 * visibility, so it is updated after each refresh.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;

using Elvora.Controls.Rtf;

using App.Preferences;
using App.Reports.Comparison;
using CalculationReports;
using Comparison;
using Dialogs.Templates;
using Forms;
using Localization;
using Messages;

using RoadBed.FoundationClasses;

namespace ReportViews
{
	internal class CalculationReportPanel : ManagedForm
	{
		private System.ComponentModel.IContainer components;
		private Label emptyLabel;
		private ToolStrip toolStrip;
		private ToolStripButton reportButton;
		private ToolStripButton extendedReportButton;
		private RtfDocumentViewer reportViewer;
		private HelpTooltips.HelpProvider helpProvider;

		private void UpdateButtons()
		{
			if (emptyLabel.Visible)
			{
				extendedReportButton.Enabled = false;
				reportButton.Enabled = false;
			}
			else
			{
				extendedReportButton.Enabled = true;
				reportButton.Enabled = true;
			}
		}

		private void RefreshReport()
		{
			// Both views start hidden and each branch below shows at most one; a non-comparison
			// document leaves both hidden.
			emptyLabel.Visible = false;
			reportViewer.Visible = false;

			ComparisonDocument document = GetDocument() as ComparisonDocument;
			if (document == null)
			{
				return;
			}

			CalculationResult calculationResult = document.GetResult();
			if (calculationResult == null)
			{
				emptyLabel.Visible = true;
				// A null result gets a generic failure message, unlike a result that carries its
				// own error rows.
				MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else if (calculationResult.HasErrors)
			{
				emptyLabel.Visible = true;
				StringBuilder builder = new StringBuilder();
				foreach (string row in calculationResult.GetErrors())
				{
					builder.AppendLine(row);
				}

				MessageBoxes.ShowMessageWithOptions(builder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			else
			{
				RtfDocument rtfDocument = new RtfDocument();
				// The embedded view is written at detail level 2, while the report button opens
				// one at 65535.
				CalculationReportWriter.WriteReport(rtfDocument, document.GetResult(), 2);
				reportViewer.Document = rtfDocument;
				reportViewer.Visible = true;
			}
		}

		[Obsolete]
		public CalculationReportPanel()
		{
			components = null;
			InitializeComponent();
		}

		public CalculationReportPanel(ComparisonDocument document)
			: base(document)
		{
			components = null;
			InitializeComponent();
		}

		protected override void DoInit()
		{
			base.DoInit();
			emptyLabel.Visible = true;
		}

		protected override void DoActivate()
		{
			base.DoActivate();

			// If another frame fails to commit, it is brought back to the front and the report is
			// not rebuilt, so the view is only refreshed once every other frame has committed.
			foreach (ManagedForm frame in EnumerateStoredFrames(null))
			{
				if (frame != this && !frame.Commit())
				{
					RestoreStoredFrame(frame);
					return;
				}
			}

			RefreshReport();
			UpdateButtons();
		}

		protected override bool DoCommit()
		{
			return true;
		}

		private void OnReportClick(object sender, EventArgs e)
		{
			CalculationResult calculationResult = GetDocument().GetResult();
			if (!calculationResult.HasErrors)
			{
				CalculationReportWriter.ShowReport(calculationResult, 65535);
			}
		}

		private void OnExtendedReportClick(object sender, EventArgs e)
		{
			// The heartbeat check comes before any result lookup or dialog.
			if (!UserPreferences.Instance.TryHeartbeat())
			{
				MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
				return;
			}

			CalculationResult calculationResult = GetDocument().GetResult();
			if (calculationResult.HasErrors)
			{
				return;
			}

			bool openReport;
			string templateName;
			string fileName;
			// The dialog supplies the template, the output file and whether to open it; nothing is
			// exported when it returns false.
			if (TemplateManagerDialog.RejectInDemoMode(GetDocument().GetSolution(), out openReport, out templateName, out fileName))
			{
				ComparisonReport report = new ComparisonReport(calculationResult);
				// Failures from either the export or opening the file are shown with the exception
				// message instead of propagating.
				try
				{
					report.Execute(templateName, fileName);
					if (openReport)
					{
						Process.Start(fileName);
					}
				}
				catch (Exception ex)
				{
					MessageBoxes.ShowMessageWithOptions(string.Format(RoadBed.Properties.Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// emptyLabel and reportViewer fill the same area and only one is made visible at a time.
		/// toolStrip is added last, so dock layout gives it the top strip before the fill controls
		/// take the rest.
		/// </summary>
		private void InitializeComponent()
		{
			emptyLabel = new Label();
			toolStrip = new ToolStrip();
			reportButton = new ToolStripButton();
			extendedReportButton = new ToolStripButton();
			reportViewer = new RtfDocumentViewer();
			helpProvider = new HelpTooltips.HelpProvider();
			toolStrip.SuspendLayout();
			this.SuspendLayout();
			//
			// emptyLabel
			//
			emptyLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(emptyLabel, "");
			helpProvider.SetHelpLink(emptyLabel, "");
			helpProvider.SetHelpTitle(emptyLabel, "");
			emptyLabel.Location = new System.Drawing.Point(0, 25);
			emptyLabel.Name = ResourceLookup.lty(393774);
			emptyLabel.Size = new System.Drawing.Size(729, 437);
			emptyLabel.TabIndex = 14;
			emptyLabel.Text = ResourceLookup.lty(393790);
			emptyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// toolStrip
			//
			helpProvider.SetHelpDescription(toolStrip, "");
			helpProvider.SetHelpLink(toolStrip, "");
			helpProvider.SetHelpTitle(toolStrip, "");
			toolStrip.Items.AddRange(new ToolStripItem[] { reportButton, extendedReportButton });
			toolStrip.Location = new System.Drawing.Point(0, 0);
			toolStrip.Name = ResourceLookup.lty(393954);
			toolStrip.ShowItemToolTips = false;
			toolStrip.Size = new System.Drawing.Size(729, 25);
			toolStrip.TabIndex = 16;
			toolStrip.Text = ResourceLookup.lty(393976);
			//
			// reportButton
			//
			reportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(reportButton, ResourceLookup.lty(394000));
			helpProvider.SetHelpLink(reportButton, ResourceLookup.lty(394076));
			helpProvider.SetHelpTitle(reportButton, ResourceLookup.lty(394258));
			reportButton.Image = RoadBed.Properties.Resources.report;
			reportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			reportButton.Name = ResourceLookup.lty(394288);
			reportButton.Size = new System.Drawing.Size(23, 22);
			reportButton.Text = ResourceLookup.lty(394310);
			reportButton.Click += new EventHandler(OnReportClick);
			//
			// extendedReportButton
			//
			extendedReportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(extendedReportButton, ResourceLookup.lty(394340));
			helpProvider.SetHelpLink(extendedReportButton, ResourceLookup.lty(394392));
			helpProvider.SetHelpTitle(extendedReportButton, ResourceLookup.lty(394574));
			extendedReportButton.Image = RoadBed.Properties.Resources.extended_report;
			extendedReportButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			extendedReportButton.Name = ResourceLookup.lty(394610);
			extendedReportButton.Size = new System.Drawing.Size(23, 22);
			extendedReportButton.Text = ResourceLookup.lty(394648);
			extendedReportButton.Click += new EventHandler(OnExtendedReportClick);
			//
			// reportViewer
			//
			reportViewer.AutoScroll = true;
			reportViewer.Dock = DockStyle.Fill;
			reportViewer.Document = null;
			reportViewer.Font = new System.Drawing.Font(ResourceLookup.lty(394684), 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)204);
			helpProvider.SetHelpDescription(reportViewer, "");
			helpProvider.SetHelpLink(reportViewer, "");
			helpProvider.SetHelpTitle(reportViewer, "");
			reportViewer.Location = new System.Drawing.Point(0, 25);
			reportViewer.Margin = new Padding(3, 4, 3, 4);
			reportViewer.Name = ResourceLookup.lty(394700);
			reportViewer.Size = new System.Drawing.Size(729, 437);
			reportViewer.TabIndex = 17;
			reportViewer.Text = ResourceLookup.lty(394722);
			//
			// helpProvider
			//
			helpProvider.BasePath = "";
			//
			// CalculationReportPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(emptyLabel);
			this.Controls.Add(reportViewer);
			this.Controls.Add(toolStrip);
			helpProvider.SetHelpDescription(this, "");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			this.Name = ResourceLookup.lty(394744);
			toolStrip.ResumeLayout(false);
			toolStrip.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
