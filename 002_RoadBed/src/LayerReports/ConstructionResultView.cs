/*
 * A WinForms page shows the result of a pavement construction calculation for the current
 * document. When activated, it first commits every other stored frame. If a construction editor's
 * floor layers add up to zero height, it asks the user whether to rerun that editor's calculation,
 * and returns to that frame if the user refuses or the run fails. It then shows the document's
 * result as an RTF section or shows its errors, fills two layer lists, and enables the two report
 * buttons only while no placeholder is shown. Toolbar buttons write a report, produce an extended
 * report file, or draw the result into a drawing preview.
 */
using System.Collections.Generic;
using System.Text;

using Elvora.Controls.Rtf;
using Elvora.Dwg;
using Elvora.Planchet;

using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using RoadBed.Properties;

using App.Preferences;
using App.Reports4;
using CalculationReports7;
using ConstructionEditing2;
using Dialogs.Templates;
using DrawingPreview;
using Forms;
using HelpTooltips;
using LayerSolver;
using Localization;
using Messages;
using ReinforcementDocuments;
using jj;

namespace LayerReports
{
	internal class ConstructionResultView : ManagedForm
	{
		/// <summary>
		/// Created in both constructors and shared by ShowReport, which writes the on-screen
		/// section, and btnReport_Click, which writes the result section.
		/// </summary>
		private CalculationReportWriter reportWriter;
		private System.ComponentModel.IContainer components;

		#region Controls

		private System.Windows.Forms.Panel pnePavementInformation;
		private System.Windows.Forms.Label lblVariant;
		private System.Windows.Forms.Label lblPavementInformation;
		private System.Windows.Forms.ToolStrip tlsReportActions;
		private System.Windows.Forms.ToolStripButton btnReport;
		private System.Windows.Forms.ToolStripButton btnExtendedReport;
		private Elvora.Controls.Rtf.RtfDocumentViewer docReport;
		private System.Windows.Forms.Label lblReportPlaceholder;
		private HelpProvider helpProvider;
		private System.Windows.Forms.ToolStripSeparator sepReportActions;
		private System.Windows.Forms.ToolStripButton btnPaste;
		private System.Windows.Forms.GroupBox gbxTopLayers;
		private System.Windows.Forms.ListView lstrMaterials;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.GroupBox gbxBase;
		private System.Windows.Forms.ListView lstrLayers;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.ColumnHeader columnHeader4;

		#endregion

		#region Initialization

		/// <summary>
		/// Must run after ShowReport, which decides the placeholder's visibility. A visible
		/// placeholder means no report is on screen, so both report buttons are disabled; btnPaste
		/// is not touched here.
		/// </summary>
		private void UpdateComponents()
		{

			if (lblReportPlaceholder.Visible)
			{
				btnExtendedReport.Enabled = false;
				btnReport.Enabled = false;
			}
			else
			{
				btnExtendedReport.Enabled = true;
				btnReport.Enabled = true;
			}

		}

		#endregion

		#region Control methods

		/// <summary>
		/// Both the placeholder and the viewer start hidden. The placeholder returns on a null
		/// result or a result with errors, and the viewer appears only on success. If the document
		/// is not a ReinforcementDocument, neither is shown.
		/// </summary>
		private void ShowReport()
		{
			lblReportPlaceholder.Visible = false;
			docReport.Visible = false;

			ReinforcementDocument document = GetDocument() as ReinforcementDocument;
			if (document != null)
			{
				// The caption is the name of the group item selected by the document's current
				// level.
				lblVariant.Text = document.GetGroups().GetItem(document.GetLevel()).GetName();
				CalculationResult result = document.GetResult();
				if (result == null)
				{
					lblReportPlaceholder.Visible = true;
					MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				else
				{
					if (result.HasErrors)
					{
						lblReportPlaceholder.Visible = true;
						StringBuilder errors = new StringBuilder();
						// Each error string goes on its own line, so all errors appear in a single
						// message box.
						foreach (string str in result.GetErrors())
						{
							errors.AppendLine(str);
						}
						MessageBoxes.ShowMessageWithOptions(errors.ToString(), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
					}
					else
					{
						RtfDocument report = new RtfDocument();
						// A fresh RtfDocument is built each time and replaces whatever the viewer
						// held before.
						reportWriter.WriteDocumentSection(report, document.GetResult(), 16);
						docReport.Document = report;
						docReport.Visible = true;
					}
				}
			}
		}

		#endregion

		#region Initialization

		[System.Obsolete]
		public ConstructionResultView()
		{
			this.components = null;
			InitializeComponent();
			this.reportWriter = new CalculationReportWriter();
		}

		public ConstructionResultView(ReinforcementDocument document)
			: base(document)
		{
			this.components = null;
			InitializeComponent();
			this.reportWriter = new CalculationReportWriter();
		}

		/// <summary>
		/// The placeholder stays up until DoActivate gets as far as ShowReport.
		/// </summary>
		protected override void DoInit()
		{
			base.DoInit();
			lblReportPlaceholder.Visible = true;
		}

		#endregion

		/// <summary>
		/// Both lists are cleared even when the result is null or a key is absent, so rows from an
		/// earlier result never linger. lstrLayers lists captions and lstrMaterials lists material
		/// names, each paired with its height. EndUpdate sits in finally so the list repaints again
		/// even if filling throws.
		/// </summary>
		private void InitMaterialsGroup(CalculationResult result)
		{
			lstrLayers.BeginUpdate();
			try
			{
				lstrLayers.Items.Clear();

				IList<MaterialParametersLayer> list;
				if (result != null && result.TryGetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(458872), out list))
				{
					for (int i = 0; i < list.Count ; i++)
					{
						MaterialParametersLayer layer = list[i];
						System.Windows.Forms.ListViewItem item = lstrLayers.Items.Add(layer.Caption);
						item.SubItems.Add(ValueConverter.FloatToStr(layer.Height));
					}
				}
			}
			finally
			{
				lstrLayers.EndUpdate();
			}

			lstrMaterials.BeginUpdate();
			try
			{
				lstrMaterials.Items.Clear();

				IList<MaterialParametersLayer> list;
				if (result != null && result.TryGetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(458902), out list))
				{
					for (int i = 0; i < list.Count ; i++)
					{
						MaterialParametersLayer layer = list[i];
						System.Windows.Forms.ListViewItem item = lstrMaterials.Items.Add(layer.Material.Name);
						item.SubItems.Add(ValueConverter.FloatToStr(layer.Height));
					}
				}
			}
			finally
			{
				lstrMaterials.EndUpdate();
			}

		}

		protected override void DoActivate()
		{
			base.DoActivate();
			ReinforcementDocument document = GetDocument() as ReinforcementDocument;
			if (document != null)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
				if (calculation != null)
				{
					// Each other stored frame must commit. The first one that refuses is brought
					// back and activation stops, leaving the shown report as it was.
					foreach (ManagedForm form in EnumerateStoredFrames(null))
					{
						if (form != this)
						{
							if (!form.Commit())
							{
								RestoreStoredFrame(form);
								return;
							}

							ConstructionEditor3 editor = form as ConstructionEditor3;
							if (editor != null)
							{
								IList<ConstructionLayer> floor;
								if (calculation.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(458950), out floor))
								{
									// The floor heights are summed; for example, layers of 0.0 and
									// 0.0 give 0.0 and trigger the question, while a single layer
									// of 0.2 skips it.
									double height = 0.0;
									for (int i = 0; i < floor.Count; i++)
										height += floor[i].Height;
									if (ValueConverter.CompareValue(height, 0.0) == 0)
									{
										// Answering No returns the user to the editor without
										// showing a report.
										if (MessageBoxes.ShowMessageWithOptions(Resources.sQuestionRecurse, System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
										{
											RestoreStoredFrame(editor);
											return;
										}

										// If the rerun fails, the user is returned to the editor
										// and the report is not refreshed.
										if (!editor.RunCalculation())
										{
											RestoreStoredFrame(editor);
											return;
										}
									}
								}
							}
						}
					}

					ShowReport();
					UpdateComponents();
				}

				// This runs even when no general calculation exists, so the lists still reflect
				// the document's current result.
				InitMaterialsGroup(document.GetResult());
			}
		}

		/// <summary>
		/// Always reports success, so this view never blocks leaving it.
		/// </summary>
		protected override bool DoCommit()
		{
			bool result = true;
			return result;
		}

		#region Event handlers

		private void btnReport_Click(object sender, System.EventArgs e)
		{
			CalculationResult result = GetDocument().GetResult();
			// Acts only on a non-null result without errors; otherwise the click does nothing.
			if (result != null && !result.HasErrors)
			{
				reportWriter.WriteResultSection(result, 65535);
			}
		}

		private void btnExtendedReport_Click(object sender, System.EventArgs e)
		{
			// The extended report requires a successful heartbeat; otherwise the user only gets a
			// message.
			if (!UserPreferences.Instance.TryHeartbeat())
			{
				MessageBoxes.ShowMessage(Resources.sHaspNotFound);
			}
			else
			{
				CalculationResult result = GetDocument().GetResult();
				if (!result.HasErrors)
				{
					bool import;
					string path;
					string filename;
					// Proceeds only when this call returns true; it supplies the output path, the
					// file name, and whether to open the file afterwards.
					if (TemplateManagerDialog.RejectInDemoMode(GetDocument().GetSolution(), out import, out path, out filename))
					{
						CalculationReport document = new CalculationReport(result);
						try
						{
							document.Execute(path, filename);
							if (import)
							{
								System.Diagnostics.Process.Start(filename);
							}
						}
						catch (System.Exception ex)
						{
							MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, ex.Message), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
						}
					}
				}
			}
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			CalculationResult result = GetDocument().GetResult();
			if (result != null && !result.HasErrors)
			{
				ReinforcementDocument document = GetDocument() as ReinforcementDocument;
				if (document != null)
				{
					// A new, empty drawing is filled with the result under the current group's
					// name and handed to the preview form.
					Elvora.Dwg.Drawing drawing = new Elvora.Dwg.Drawing();

					DrawingExporter.DrawReport(drawing, document.GetGroups().GetItem(document.GetLevel()).GetName(), result);
					DrawingPreviewForm.ShowUnavailableNotice(drawing);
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

		#endregion

		#region Control initializing stuff

		/// <summary>
		/// Controls added later are docked first, so the toolbar, information panel, top-layers box
		/// and base box stack from the top down. docReport and lblReportPlaceholder both fill the
		/// remaining area, and only visibility decides which one is shown.
		/// </summary>
		private void InitializeComponent()
		{
			this.pnePavementInformation = new System.Windows.Forms.Panel();
			this.lblVariant = new System.Windows.Forms.Label();
			this.lblPavementInformation = new System.Windows.Forms.Label();
			this.tlsReportActions = new System.Windows.Forms.ToolStrip();
			this.btnReport = new System.Windows.Forms.ToolStripButton();
			this.btnExtendedReport = new System.Windows.Forms.ToolStripButton();
			this.sepReportActions = new System.Windows.Forms.ToolStripSeparator();
			this.btnPaste = new System.Windows.Forms.ToolStripButton();
			this.docReport = new Elvora.Controls.Rtf.RtfDocumentViewer();
			this.lblReportPlaceholder = new System.Windows.Forms.Label();
			this.helpProvider = new HelpProvider();
			this.gbxTopLayers = new System.Windows.Forms.GroupBox();
			this.lstrMaterials = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
			this.gbxBase = new System.Windows.Forms.GroupBox();
			this.lstrLayers = new System.Windows.Forms.ListView();
			this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
			this.pnePavementInformation.SuspendLayout();
			this.tlsReportActions.SuspendLayout();
			this.gbxTopLayers.SuspendLayout();
			this.gbxBase.SuspendLayout();
			this.SuspendLayout();
			// 
			// pnePavementInformation
			// 
			this.pnePavementInformation.AutoSize = true;
			this.pnePavementInformation.Controls.Add(this.lblVariant);
			this.pnePavementInformation.Controls.Add(this.lblPavementInformation);
			this.pnePavementInformation.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.pnePavementInformation, "");
			this.helpProvider.SetHelpLink(this.pnePavementInformation, "");
			this.helpProvider.SetHelpTitle(this.pnePavementInformation, "");
			this.pnePavementInformation.Location = new System.Drawing.Point(0, 25);
			this.pnePavementInformation.Name = @"pnlPavementInformation";
			this.pnePavementInformation.Size = new System.Drawing.Size(729, 22);
			this.pnePavementInformation.TabIndex = 11;
			// 
			// lblVariant
			// 
			this.lblVariant.AutoSize = true;
			this.lblVariant.BackColor = System.Drawing.SystemColors.Control;
			this.lblVariant.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblVariant.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.lblVariant.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.helpProvider.SetHelpDescription(this.lblVariant, "");
			this.helpProvider.SetHelpLink(this.lblVariant, "");
			this.helpProvider.SetHelpTitle(this.lblVariant, "");
			this.lblVariant.Location = new System.Drawing.Point(147, 0);
			this.lblVariant.Margin = new System.Windows.Forms.Padding(0, 0, 3, 5);
			this.lblVariant.Name = "lblTemplateName";
			this.lblVariant.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
			this.lblVariant.Size = new System.Drawing.Size(122, 22);
			this.lblVariant.TabIndex = 10;
			this.lblVariant.Text = "Variant name";
			this.lblVariant.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPavementInformation
			// 
			this.lblPavementInformation.AutoSize = true;
			this.lblPavementInformation.Dock = System.Windows.Forms.DockStyle.Left;
			this.helpProvider.SetHelpDescription(this.lblPavementInformation, "");
			this.helpProvider.SetHelpLink(this.lblPavementInformation, "");
			this.helpProvider.SetHelpTitle(this.lblPavementInformation, "");
			this.lblPavementInformation.Location = new System.Drawing.Point(0, 0);
			this.lblPavementInformation.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.lblPavementInformation.Name = "lblPavementInformation";
			this.lblPavementInformation.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
			this.lblPavementInformation.Size = new System.Drawing.Size(147, 22);
			this.lblPavementInformation.TabIndex = 11;
			this.lblPavementInformation.Text = "Pavement information:";
			this.lblPavementInformation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// tlsReportActions
			// 
			this.helpProvider.SetHelpDescription(this.tlsReportActions, "");
			this.helpProvider.SetHelpLink(this.tlsReportActions, "");
			this.helpProvider.SetHelpTitle(this.tlsReportActions, "");
			this.tlsReportActions.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReport,
            this.btnExtendedReport,
            this.sepReportActions,
            this.btnPaste});
			this.tlsReportActions.Location = new System.Drawing.Point(0, 0);
			this.tlsReportActions.Name = "tlsReportActions";
			this.tlsReportActions.ShowItemToolTips = false;
			this.tlsReportActions.Size = new System.Drawing.Size(729, 25);
			this.tlsReportActions.TabIndex = 12;
			this.tlsReportActions.Text = "cttsReportActions";
			// 
			// btnReport
			// 
			this.btnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpProvider.SetHelpDescription(this.btnReport, "");
			this.helpProvider.SetHelpLink(this.btnReport, "");
			this.helpProvider.SetHelpTitle(this.btnReport, "Весь отчет по расчету в Word");
			this.btnReport.Image = ((System.Drawing.Image)(global::RoadBed.Properties.Resources.report));
			this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnReport.Name = "btnReport";
			this.btnReport.Size = new System.Drawing.Size(23, 22);
			this.btnReport.Text = "Create report";
			this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
			// 
			// btnExtendedReport
			// 
			this.btnExtendedReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpProvider.SetHelpDescription(this.btnExtendedReport, "");
			this.helpProvider.SetHelpLink(this.btnExtendedReport, "");
			this.helpProvider.SetHelpTitle(this.btnExtendedReport, "Отчет по данным расчета в чертеже");
			this.btnExtendedReport.Image = ((System.Drawing.Image)(global::RoadBed.Properties.Resources.extended_report));
			this.btnExtendedReport.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnExtendedReport.Name = "btnExtendedReport";
			this.btnExtendedReport.Size = new System.Drawing.Size(23, 22);
			this.btnExtendedReport.Text = "Create extended report";
			this.btnExtendedReport.Click += new System.EventHandler(this.btnExtendedReport_Click);
			// 
			// sepReportActions
			// 
			this.helpProvider.SetHelpDescription(this.sepReportActions, "");
			this.helpProvider.SetHelpLink(this.sepReportActions, "");
			this.helpProvider.SetHelpTitle(this.sepReportActions, "");
			this.sepReportActions.Name = "sep490450c82c23121c57eb199f";
			this.sepReportActions.Size = new System.Drawing.Size(6, 25);
			// 
			// btnPaste
			// 
			this.btnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.helpProvider.SetHelpDescription(this.btnPaste, "");
			this.helpProvider.SetHelpLink(this.btnPaste, "");
			this.helpProvider.SetHelpTitle(this.btnPaste, "Отчет в чертеж");
			this.btnPaste.Image = ((System.Drawing.Image)(global::RoadBed.Properties.Resources.drawing_report));
			this.btnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(23, 22);
			this.btnPaste.Text = "Paste to drawing";
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// docReport
			// 
			this.docReport.AutoScroll = true;
			this.docReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.docReport.Document = null;
			this.docReport.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.helpProvider.SetHelpDescription(this.docReport, "");
			this.helpProvider.SetHelpLink(this.docReport, "");
			this.helpProvider.SetHelpTitle(this.docReport, "");
			this.docReport.Location = new System.Drawing.Point(0, 268);
			this.docReport.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.docReport.Name = "docReport";
			this.docReport.Size = new System.Drawing.Size(729, 194);
			this.docReport.TabIndex = 13;
			this.docReport.Text = "Report";
			// 
			// lblReportPlaceholder
			// 
			this.lblReportPlaceholder.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.lblReportPlaceholder, "");
			this.helpProvider.SetHelpLink(this.lblReportPlaceholder, "");
			this.helpProvider.SetHelpTitle(this.lblReportPlaceholder, "");
			this.lblReportPlaceholder.Location = new System.Drawing.Point(0, 268);
			this.lblReportPlaceholder.Name = "lblReportPlaceholder";
			this.lblReportPlaceholder.Size = new System.Drawing.Size(729, 194);
			this.lblReportPlaceholder.TabIndex = 3;
			this.lblReportPlaceholder.Text = "        Отчет будет показан после расчета.";
			this.lblReportPlaceholder.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// helpProvider
			// 
			this.helpProvider.BasePath = "";
			// 
			// gbxTopLayers
			// 
			this.gbxTopLayers.Controls.Add(this.lstrMaterials);
			this.gbxTopLayers.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.gbxTopLayers, "");
			this.helpProvider.SetHelpLink(this.gbxTopLayers, "");
			this.helpProvider.SetHelpTitle(this.gbxTopLayers, "");
			this.gbxTopLayers.Location = new System.Drawing.Point(0, 47);
			this.gbxTopLayers.Name = "gbxTopLayers";
			this.gbxTopLayers.Size = new System.Drawing.Size(729, 112);
			this.gbxTopLayers.TabIndex = 14;
			this.gbxTopLayers.TabStop = false;
			this.gbxTopLayers.Text = "Покрытие";
			// 
			// lstrMaterials
			// 
			this.lstrMaterials.BackColor = System.Drawing.SystemColors.Control;
			this.lstrMaterials.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
			this.lstrMaterials.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstrMaterials.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.helpProvider.SetHelpDescription(this.lstrMaterials, "");
			this.helpProvider.SetHelpLink(this.lstrMaterials, "");
			this.helpProvider.SetHelpTitle(this.lstrMaterials, "");
			this.lstrMaterials.HideSelection = false;
			this.lstrMaterials.Location = new System.Drawing.Point(3, 19);
			this.lstrMaterials.Name = "lstrMaterials";
			this.lstrMaterials.Size = new System.Drawing.Size(723, 90);
			this.lstrMaterials.TabIndex = 12;
			this.lstrMaterials.UseCompatibleStateImageBehavior = false;
			this.lstrMaterials.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "Материал";
			this.columnHeader1.Width = 600;
			// 
			// columnHeader2
			// 
			this.columnHeader2.Text = "Высота";
			this.columnHeader2.Width = 100;
			// 
			// gbxBase
			// 
			this.gbxBase.Controls.Add(this.lstrLayers);
			this.gbxBase.Dock = System.Windows.Forms.DockStyle.Top;
			this.helpProvider.SetHelpDescription(this.gbxBase, "");
			this.helpProvider.SetHelpLink(this.gbxBase, "");
			this.helpProvider.SetHelpTitle(this.gbxBase, "");
			this.gbxBase.Location = new System.Drawing.Point(0, 159);
			this.gbxBase.Name = "gbxBase";
			this.gbxBase.Size = new System.Drawing.Size(729, 109);
			this.gbxBase.TabIndex = 15;
			this.gbxBase.TabStop = false;
			this.gbxBase.Text = "Основание";
			// 
			// lstrLayers
			// 
			this.lstrLayers.BackColor = System.Drawing.SystemColors.Control;
			this.lstrLayers.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
			this.lstrLayers.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lstrLayers.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
			this.helpProvider.SetHelpDescription(this.lstrLayers, "");
			this.helpProvider.SetHelpLink(this.lstrLayers, "");
			this.helpProvider.SetHelpTitle(this.lstrLayers, "");
			this.lstrLayers.HideSelection = false;
			this.lstrLayers.Location = new System.Drawing.Point(3, 19);
			this.lstrLayers.Name = "lstrLayers";
			this.lstrLayers.Size = new System.Drawing.Size(723, 87);
			this.lstrLayers.TabIndex = 12;
			this.lstrLayers.UseCompatibleStateImageBehavior = false;
			this.lstrLayers.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader3
			// 
			this.columnHeader3.Text = "Материал";
			this.columnHeader3.Width = 600;
			// 
			// columnHeader4
			// 
			this.columnHeader4.Text = "Высота";
			this.columnHeader4.Width = 100;
			// 
			// ConstructionResultView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblReportPlaceholder);
			this.Controls.Add(this.docReport);
			this.Controls.Add(this.gbxBase);
			this.Controls.Add(this.gbxTopLayers);
			this.Controls.Add(this.pnePavementInformation);
			this.Controls.Add(this.tlsReportActions);
			this.helpProvider.SetHelpDescription(this, "");
			this.helpProvider.SetHelpLink(this, "");
			this.helpProvider.SetHelpTitle(this, "");
			this.Name = "RoadsPavementPageControl";
			this.pnePavementInformation.ResumeLayout(false);
			this.pnePavementInformation.PerformLayout();
			this.tlsReportActions.ResumeLayout(false);
			this.tlsReportActions.PerformLayout();
			this.gbxTopLayers.ResumeLayout(false);
			this.gbxBase.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

	}

}
