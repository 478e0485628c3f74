/*
 * Shows one calculation session as a page: a checkable list of calculations with a status for
 * each, the construction's layers, a results table grouped by layer, and a warning list. On
 * activation, DoActivate commits the other stored pages, may run the construction editor's
 * calculation when every layer height sums to zero, and copies the enabled flags from the session
 * into the checkboxes. It then calls ApplyEnabledCalculations, RefreshPage and UpdateReportButtons
 * in that order, and the toggle, recalc and options handlers repeat the same sequence. Rows in the
 * calculation list carry their index in dialog.Calculations as Tag, and the handlers use it to
 * write CurrentCalculation and enabled flags back to the session. errorLabel's visibility is the
 * shared signal that decides whether the report buttons are enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;

using Elvora.Cad.Foundation;

using Utils;
using RoadBed.FoundationClasses;
using RoadBed.OptionsDialogs;
using System.Globalization;

using App.Preferences;
using CalculationModel;
using CalculationReports4;
using CalculationSessions2;
using ConstructionEditing;
using Dialogs.Templates;
using DrawingPreview;
using Forms;
using Labels;
using LayerSolver;
using Messages;
using RoadBedCalculationReports;

namespace CalculationViews2
{
	/// <summary>
	/// Page hosted by ManagedForm; the session comes from GetDocument() and is used only when it
	/// casts to CalculationSession, otherwise most handlers do nothing.
	/// </summary>
	internal class CalculationView : ManagedForm
	{
		private fl.ListItemStyler listItemStyler;
		/// <summary>
		/// Set on the first successful DoActivate; until then calculationsList_ItemChecked ignores
		/// check changes, so filling the checkboxes cannot write flags back into the session.
		/// </summary>
		private bool cWasInit;
		private CalculationReportBuilder reportBuilder;
		/// <summary>
		/// Owned container released in Dispose.
		/// </summary>
		private IContainer components;

		#region [ui]

		/// <summary>
		/// Добавляем Caption расчётов в список
		/// </summary>
		void FillCalculationCaptions()
		{
			// A document that is not a CalculationSession leaves the list untouched.
			CalculationSession dialog = GetDocument() as CalculationSession;
			if (dialog != null)
			{
				calculationsList.BeginUpdate();
				try
				{
					calculationsList.Items.Clear();
					for (int calcI = 0; calcI < dialog.Calculations.GetCount(); ++calcI)
					{
						CalculationCollection.CalculationGroup calculationItem = dialog.Calculations.GetCalculation(calcI);
						ListViewItem LVItem = new ListViewItem(calculationItem.GetName());
						// Needed so the status sub-item's own red colour and bold font are drawn
						// instead of the row style.
						LVItem.UseItemStyleForSubItems = false;
						ListViewItem.ListViewSubItem LVSubItem = LVItem.SubItems.Add(RoadBed.Properties.Resources.sStatusCalcedWrong);
						// The status starts as the red "calculated wrong" text until
						// UpdateCalculationStatuses replaces it.
						LVSubItem.Tag = fl.ListItemStyler.DefaultState;
						LVSubItem.ForeColor = Color.Red;
						LVSubItem.Font = new Font(LVItem.Font, FontStyle.Bold);
						LVSubItem.BackColor = LVItem.BackColor;

						// The row keeps its index in dialog.Calculations; every later (int)Tag
						// cast relies on this being an int.
						LVItem.Tag = calcI;
						LVItem.Checked = calculationItem.IsEnabled();

						calculationsList.Items.Add(LVItem);
						// Select current calculation item
						LVItem.Selected = (calcI == Math.Max(dialog.CurrentCalculation, 0)); ;
					}
				}
				finally
				{
					calculationsList.EndUpdate();
				}
			}
		}

		/// <summary>
		/// показываем параметры слоёв конструкции
		/// </summary>
		/// <param name="recordSet"></param>
		void FillLayers(CalculationResult recordSet)
		{
			recordsList.BeginUpdate();
			try
			{
				recordsList.Items.Clear();
				IList<MaterialParametersLayer> layersRecords;
				// A null result or a missing layer list leaves the table empty rather than
				// failing.
				if (recordSet != null && recordSet.TryGetValue(StgCalcDescriptions.MpslLayersListKey, out layersRecords))
				{
					for (int layerI = 0; layerI < layersRecords.Count; ++layerI)
					{
						MaterialParametersLayer layer = layersRecords[layerI];
						ListViewItem LVItem = recordsList.Items.Add(layer.Caption);
						LVItem.SubItems.Add(ValueConverter.FloatToStr(layer.Height));
					}
				}
			}
			finally
			{
				recordsList.EndUpdate();
			}
		}

		/// <summary>
		/// Заполнияем таблицу расчётов
		/// </summary>
		/// <param name="dialog"></param>
		/// <param name="recordSet"></param>
		void FillResults(CalculationSession dialog, CalculationResult recordSet)
		{
			// Callers must pass a non-null recordSet; RefreshPage calls this only when the result
			// exists and has no errors.
			checkedItemsList.BeginUpdate();
			try
			{
				checkedItemsList.Groups.Clear();
				checkedItemsList.Items.Clear();
				IList<MaterialParametersLayer> layersRecords;
				if (recordSet.TryGetValue(StgCalcDescriptions.MpslLayersListKey, out layersRecords))
				{
					for (int layerI = 0; layerI < layersRecords.Count; ++layerI)
					{
						MaterialParametersLayer layer = layersRecords[layerI];
						// Each group is keyed by the layer's index as an invariant string, and
						// result rows find their group with the same key built from LayerIndex.
						checkedItemsList.Groups.Add(layerI.ToString(CultureInfo.InvariantCulture), layer.Caption);
					}

					IList<ResultCalculationItem> resultedList;
					if (recordSet.TryGetValue(StgCalcDescriptions.RcilResultedListKey, out resultedList))
					{
						for (int calcI = 0; calcI < resultedList.Count; ++calcI)
						{
							ResultCalculationItem resItem = resultedList[calcI];
							ListViewItem listItem = checkedItemsList.Items.Add(ReportLabels.ReportSectionName(resItem.Cryteria));
							// The Tag is the calculation's index in the session, which
							// checkedItemsList_SelectedIndexChanged writes into
							// CurrentCalculation.
							listItem.Tag = dialog.Calculations.IndexOfCalculation(resItem.Cryteria);
							listItem.SubItems.Add( resItem.RealValue );
							listItem.SubItems.Add( resItem.MinValue );
							listItem.SubItems.Add( resItem.Kpr );
							listItem.SubItems.Add( resItem.Kprtr );
							listItem.SubItems.Add( resItem.Kzap );
							listItem.Group = checkedItemsList.Groups[resItem.LayerIndex.ToString(CultureInfo.InvariantCulture)];
						}
					}
				}
			}
			finally
			{
				checkedItemsList.EndUpdate();
			}

			// The caption is set in rising severity: done, then orange warning text if the result
			// has warnings, then red "wrong" text if any calculation evaluates as failing, which
			// overrides the orange.
			groupResults.ForeColor = SystemColors.ControlText;
			groupResults.Text =  RoadBed.Properties.Resources.sCalculationsDone ;

			if (dialog.GetResult() != null && dialog.GetResult().HasWarnings)
			{
				groupResults.ForeColor = Color.DarkOrange;
				groupResults.Text = RoadBed.Properties.Resources.sCalculationsWarning;

				warningList.Visible = true;
				warningList.BeginUpdate();
				try
				{
					warningList.Items.Clear();
					foreach (string warning in dialog.GetResult().GetWarnings())
					{
						warningList.Items.Add(new ListViewItem(warning) { ToolTipText = warning });
					}

					// A width of -1 sizes the single column to its longest warning.
					warningList.Columns[0].Width = -1;
				}
				finally
				{
					warningList.EndUpdate();
				}
			}
			else
			{
                warningList.Visible = false;
            }

			for (int calcI = 0; calcI < dialog.Calculations.GetCount(); ++calcI)
			{
				String description = string.Empty;
				// TryEvaluate returning true marks the calculation as failing; the loop stops at
				// the first failure, since one is enough for the red caption.
				if (dialog.Calculations.GetCalculation(calcI).TryEvaluate(recordSet, out description))
				{
					groupResults.Text = RoadBed.Properties.Resources.sCalculationsWrong;
					groupResults.ForeColor = Color.Red;
					break;
				}
			}
		}

		/// <summary>
		/// обновляем значения включённых и выключнных расчётов
		/// </summary>
		/// <param name="dialog"></param>
		/// <param name="calcResult"></param>
		/// <returns>true, если включён хотя бы один расчёт</returns>
		bool UpdateCalculationStatuses(CalculationSession dialog, CalculationResult calcResult)
		{
			// The return value only tells whether any row is checked; it does not depend on
			// whether the evaluations passed.
			calculationsList.BeginUpdate();
			try
			{
				bool result = false;
				// With no result or an errored result, no calculation is evaluated and every row
				// gets the error status text.
				if (calcResult == null || calcResult.HasErrors)
				{
					for (int LVIndex = 0; LVIndex < calculationsList.Items.Count; LVIndex++)
					{
						ListViewItem LVItem = calculationsList.Items[LVIndex];
						if (LVItem != null)
						{
							// Index 1 is the status sub-item added when the row was built.
							ListViewItem.ListViewSubItem lvSubItem = LVItem.SubItems[1];
							fl.ListItemStyler.SetCalculationResultText(LVItem, lvSubItem, RoadBed.Properties.Resources.sStatusCalcedError, true);
							if (LVItem.Checked)
							{
								result = true;
							}
						}
					}
				}
				else
				{
					for (int LVIndex = 0; LVIndex < calculationsList.Items.Count; LVIndex++)
					{
						ListViewItem LVItem = calculationsList.Items[LVIndex];
						if (LVItem != null)
						{
							int calcI = (int)LVItem.Tag;
							ListViewItem.ListViewSubItem lvSubItem = LVItem.SubItems[1];
							string description;
							// A true return means the calculation failed its check; the
							// description becomes the row's status text either way.
							bool isInvalide = dialog.Calculations.GetCalculation(calcI).TryEvaluate(calcResult, out description);
							fl.ListItemStyler.SetCalculationResultText(LVItem, lvSubItem, description, isInvalide);
							if (LVItem.Checked)
							{
								result = true;
							}
						}
					}
				}
				return result;
			}
			finally
			{
				calculationsList.EndUpdate();
			}
		}

		/// <summary>
		/// обработчик страницы - заполняем читаемые значения слоёв конструкции, таблицу расчётов и список активных расчётов
		/// </summary>
		void RefreshPage()
		{
			// Everything that depends on the result is hidden first, so a failed refresh never
			// leaves stale results visible.
			errorLabel.Visible = false;
			groupBox1.Visible = false;
			warningList.Visible = false;
			CalculationSession dialog = GetDocument() as CalculationSession;
			if (dialog != null)
			{
				CalculationResult calcResult = dialog.GetResult();
				textConstructionType.Text = string.Format( RoadBed.Properties.Resources.sConstructionTypeVariant, dialog.GetState().GetVariant(dialog.GetViewPosition()).GetCaption(), RoadBed.Properties.Resources.sPnstHardFactoryDescription);
				// UpdateCalculationStatuses both restyles the rows and reports whether any
				// calculation is checked; with none checked, only the error label is shown.
				if (UpdateCalculationStatuses(dialog, calcResult))
				{
					if (calcResult == null)
					{
						errorLabel.Visible = true;
                        MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
					else if (calcResult.HasErrors)
					{ //результат расчётов содержит ошибки (не только предупреждения)
						errorLabel.Visible = true;
						// All error lines are joined into one message box, one line per error.
						StringBuilder sb = new StringBuilder();
						foreach (string error in calcResult.GetErrors())
						{
							sb.AppendLine(error);
						}
                        MessageBoxes.ShowMessageWithOptions(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						FillResults(dialog, calcResult);
						// errorLabel and groupBox1 both fill the same panel, so exactly one of
						// them is meant to be visible.
						groupBox1.Visible = true;
					}
				}
				else
				{
					errorLabel.Visible = true;
				}

				// The layer table is filled even when the calculation failed; FillLayers copes
				// with a null result.
				FillLayers(calcResult);
			}
		}

		/// <summary>
		/// разрешаем/блокируем доступ к кнопкам отчётов
		/// </summary>
		void UpdateReportButtons()
		{
			// Relies on RefreshPage having already set errorLabel's visibility, so it must be
			// called after RefreshPage; btnDrawingReport is not affected.
			if (errorLabel.Visible)
			{ //надпись об ошибке в расчётах видна
				btnReport.Enabled = false;
				btnDReport.Enabled = false;
			}
			else
			{
				btnReport.Enabled = true;
				btnDReport.Enabled = true;
			}
		}

		#endregion // [ui]

		#region Handlers (override)
		protected override void DoInit()
		{
			base.DoInit();

			// The page starts in its error state until DoActivate refreshes it.
			errorLabel.Visible = true;
		}

		protected override void DoActivate()
		{
			base.DoActivate();

			CalculationSession dialog = GetDocument() as CalculationSession;
			if (dialog != null)
			{
				GeneralCalculation gCalc = PavementUtilities.GetGeneralCalculation(dialog);
				if (gCalc != null)
				{
					// Every other stored page must commit first; the first one that refuses is
					// restored and activation stops without refreshing this page.
					foreach (ManagedForm page in EnumerateStoredFrames(null))
					{
						if (page != this)
						{
							if (!page.Commit())
							{
								RestoreStoredFrame(page);
								return;
							}

							ConstructionEditorForm editorPage = page as ConstructionEditorForm;
							if (editorPage != null)
							{
								IList<ConstructionLayer> layers;
								if (gCalc.TryGetValue(StgCalcDescriptions.ConstructionLayersKey, out layers))
								{
									// Layer heights are summed, so for example heights 0, 0 and 0
									// give 0 and count as an empty construction.
									double heigth = 0;
									for (int layerI = 0; layerI < layers.Count; ++layerI)
										heigth += layers[layerI].Height;

									if (ValueConverter.CompareValue(heigth, 0) == 0)
									{	// конструкция пуста. все слои имеют высоту 0	
										// Answering No returns the user to the editor page;
										// answering Yes runs the editor's calculation, and a
										// failed run also returns to the editor.
										if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sQuestionRecurse, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
										{
											RestoreStoredFrame(editorPage);
											return;
										}

										if (!editorPage.RunCalculation())
										{
											RestoreStoredFrame(editorPage);
											return;
                                        }
									}
								}
							}
						}
					}

					calculationsList.BeginUpdate();
					try
					{
						for (int calcI = 0; calcI < dialog.Calculations.GetCount(); ++calcI)
						{
							// Row i is assumed to be calculation i, as FillCalculationCaptions
							// builds them; checkboxes are synced from the session before cWasInit
							// is set.
							calculationsList.Items[calcI].Checked = dialog.Calculations.GetCalculation(calcI).IsEnabled();
						}
					}
					finally
					{
						calculationsList.EndUpdate();
					}

					// The order matters: flags are written back, the session is invalidated, and
					// only then are statuses and results redrawn and the buttons updated.
					cWasInit = true;
					ApplyEnabledCalculations();
					RefreshPage();
					UpdateReportButtons();
				}
			}
		}

		protected override bool DoCommit()
		{
			// Leaving this page is never blocked.
			return true;
		}

		private void checkedList_CheckedChanged(object sender, EventArgs e)
		{
			UpdateReportButtons();
		}

		void btnDReport_Click(object sender, EventArgs e)
		{
			// The extended report is refused with a message when the heartbeat check fails.
			if (!UserPreferences.Instance.TryHeartbeat())
			{
				MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
				return;
			}
            
			CalculationResult calcResult = this.GetDocument().GetResult();
			if (!calcResult.HasErrors)
			{
				bool bOpenServerForTest;
				string appDir;
				string sPath;
				// The template report runs only when this call returns true; the call also
				// supplies the application directory, the output path and whether to open the
				// output.
				if ( TemplateManagerDialog.RejectInDemoMode( GetDocument().GetSolution(), out bOpenServerForTest, out appDir, out sPath )  )
		        {
					CalculationReport ooda = new CalculationReport(calcResult);
		            try
		            {
						ooda.Execute(appDir, sPath);

						if (bOpenServerForTest)
						{
							// Opens the produced file through the shell.
							Process.Start(sPath);
						}
					}
					catch (Exception ex)
					{
						// Failures from producing or opening the report are shown as an error box
						// instead of propagating.
						MessageBoxes.ShowMessageWithOptions( string.Format(RoadBed.Properties.Resources.sExceptionError, ex.Message) , MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
				}
			}
		}

		void btnReport_Click(object sender, EventArgs e)
		{
			CalculationResult cr = GetDocument().GetResult();
			if (!cr.HasErrors)
			{
				// Unlike the double-click handler, which passes the selected calculation's
				// GetLimit(), this passes a fixed limit.
				reportBuilder.WriteResultSection(cr, 65535);
			}
		}

		void btnDrawingReport_Click(object sender, EventArgs e)
		{
			CalculationResult cr = GetDocument().GetResult();
			if (!cr.HasErrors)
			{
				CalculationSession dialog = GetDocument() as CalculationSession;
				if (dialog != null)
				{
                    string caption = dialog.GetState().GetVariant(dialog.GetViewPosition()).GetCaption();
					DrawingPreviewForm.ShowExportUnavailable(cr, caption);
				}
			}
		}

		void btnRecalc_Click(object sender, EventArgs e)
		{
			CalculationSession dialog = GetDocument() as CalculationSession;
			if (dialog != null)
			{
				// Nothing is reapplied or redrawn when the options dialog returns false.
				if (CalculationOptionsDialog.EditOptions(dialog))
				{
					ApplyEnabledCalculations();
					RefreshPage();
					UpdateReportButtons();
				}
			}
		}

        #endregion
        #region Handlers

		/// <summary>
		/// Copies every row's checkbox into the calculation it tags, then invalidates the session
		/// and raises OnChanged so listeners see the new set.
		/// </summary>
		private void ApplyEnabledCalculations()
		{
			CalculationSession dialog = GetDocument() as CalculationSession;
			if (dialog != null)
			{
				for (int i = 0; i < calculationsList.Items.Count; ++i)
				{
					ListViewItem item = calculationsList.Items[i];
					if (item == null)
						return;
					int calcI = (int)item.Tag;
					CalculationCollection.CalculationGroup realCalc = dialog.Calculations.GetCalculation(calcI);
					realCalc.SetEnabled(item.Checked);
				}

				dialog.Invalidate();
                OnChanged(new EventArgs());
            }
		}

		private void calculationsList_ItemChecked(object sender, ItemCheckedEventArgs e)
		{
			CalculationSession dialog = GetDocument() as CalculationSession;
			if (dialog != null && cWasInit)
			{
				ListViewItem item = e.Item;
				// Only non-negative tags are acted on; the toggled calculation also becomes the
				// current one before the page is redrawn.
				int calcI = (int)item.Tag;
				if (calcI >= 0)
				{
					CalculationCollection.CalculationGroup realCalc = dialog.Calculations.GetCalculation(calcI);
					ApplyEnabledCalculations();
					dialog.CurrentCalculation = calcI;
					RefreshPage();
					UpdateReportButtons();
				}
			}
		}

		private void calculationsList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (calculationsList.SelectedItems.Count > 0)
			{
				CalculationSession dialog = GetDocument() as CalculationSession;
				if (dialog != null)
				{
					ListViewItem item = calculationsList.SelectedItems[0];
					dialog.CurrentCalculation = (int)item.Tag;
				}
			}
		}

		private void checkedItemsList_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (checkedItemsList.SelectedItems.Count > 0)
			{	// при выборе в списке активных расчётов выбираем расчёт в исходном списке
				CalculationSession dialog = GetDocument() as CalculationSession;
				if (dialog != null)
				{
					ListViewItem item = checkedItemsList.SelectedItems[0];
					// The tag comes from IndexOfCalculation, so picking a result row selects its
					// calculation in the session.
					dialog.CurrentCalculation = (int)item.Tag;
				}
			}
		}

		private void checkedItemsList_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (checkedItemsList.SelectedIndices.Count > 0)
			{
				CalculationSession dialog = GetDocument() as CalculationSession;
				// Uses CurrentCalculation, which the selection handler has already set; disabled
				// calculations produce no report section.
				if (dialog != null && dialog.CurrentCalculation >= 0)
				{
					CalculationCollection.CalculationGroup realCalc = dialog.Calculations.GetCalculation(dialog.CurrentCalculation);
					if (realCalc.IsEnabled())
					{
                        reportBuilder.WriteResultSection(dialog.GetResult(), realCalc.GetLimit());
					}
				}
			}
		}

		private void ShowItemResult(ListViewItem item, ListViewItem.ListViewSubItem subItem)
		{
			CalculationSession dialog = GetDocument() as CalculationSession;
			if (dialog != null)
			{
				// Same as the double-click path, but the calculation comes from the given row's
				// Tag rather than CurrentCalculation.
				reportBuilder.WriteResultSection(dialog.GetResult(), dialog.Calculations.GetCalculation((int)item.Tag).GetLimit());
			}
		}
		#endregion

		protected override void Dispose(bool disposing)
		{
			// components is released only on an explicit dispose, and only when it exists.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            this.checkedListToolStrip = new System.Windows.Forms.ToolStrip();
            this.btnReport = new System.Windows.Forms.ToolStripButton();
            this.btnDReport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.btnDrawingReport = new System.Windows.Forms.ToolStripButton();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.calculationsList = new fk.CheckableListView();
            this.calculationSelectedColumn = new System.Windows.Forms.ColumnHeader();
            this.calculationCaptionColumn = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkedItemsList = new fk.CheckableListView();
            this.calcCaptionColumn = new System.Windows.Forms.ColumnHeader();
            this.calcValueColumn = new System.Windows.Forms.ColumnHeader();
            this.calcMinValueColumn = new System.Windows.Forms.ColumnHeader();
            this.calcKsigmaPrColumn = new System.Windows.Forms.ColumnHeader();
            this.calcKsigmaTrColumn = new System.Windows.Forms.ColumnHeader();
            this.calcKzapColumn = new System.Windows.Forms.ColumnHeader();
            this.groupResults = new System.Windows.Forms.Label();
            this.warningList = new System.Windows.Forms.ListView();
            this.messageColumn = new System.Windows.Forms.ColumnHeader();
            this.errorLabel = new System.Windows.Forms.Label();
            this.textConstructionType = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.labelConstructionType = new System.Windows.Forms.Label();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.recordsList = new System.Windows.Forms.ListView();
            this.layeresColumn = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkedListToolStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkedListToolStrip
            // 
            this.helpProvider.SetHelpDescription(this.checkedListToolStrip, "");
            this.helpProvider.SetHelpLink(this.checkedListToolStrip, "");
            this.helpProvider.SetHelpTitle(this.checkedListToolStrip, "");
            this.checkedListToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnReport,
            this.btnDReport,
            this.toolStripSeparator1,
            this.btnDrawingReport});
            this.checkedListToolStrip.Location = new System.Drawing.Point(0, 0);
            this.checkedListToolStrip.Name = "checkedListToolStrip";
            this.checkedListToolStrip.ShowItemToolTips = false;
            this.checkedListToolStrip.Size = new System.Drawing.Size(729, 25);
            this.checkedListToolStrip.TabIndex = 10;
            this.checkedListToolStrip.Text = "toolStrip1";
            // 
            // btnReport
            // 
            this.btnReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.btnReport, "Формирование отчёта по результатам расчёта");
            this.helpProvider.SetHelpLink(this.btnReport, "calculations.htm");
            this.helpProvider.SetHelpTitle(this.btnReport, "Отчёт");
            this.btnReport.Image = RoadBed.Properties.Resources.report;
            this.btnReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnReport.Name = "btnReport";
            this.btnReport.Size = new System.Drawing.Size(23, 22);
            this.btnReport.Text = "toolStripButton1";
            this.btnReport.Click += new System.EventHandler(this.btnReport_Click);
            // 
            // btnDReport
            // 
            this.btnDReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.btnDReport, "Формирование расширенного отчёта по шаблону");
            this.helpProvider.SetHelpLink(this.btnDReport, "calculations.htm");
            this.helpProvider.SetHelpTitle(this.btnDReport, "Расширенный отчёт");
            this.btnDReport.Image = RoadBed.Properties.Resources.extended_report;
            this.btnDReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDReport.Name = "btnDReport";
            this.btnDReport.Size = new System.Drawing.Size(23, 22);
            this.btnDReport.Text = "toolStripButton2";
            this.btnDReport.Click += new System.EventHandler(this.btnDReport_Click);
            // 
            // toolStripSeparator1
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // btnDrawingReport
            // 
            this.btnDrawingReport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.btnDrawingReport, "Формирование чертежа по результатам расчёта");
            this.helpProvider.SetHelpLink(this.btnDrawingReport, "calculations.htm");
            this.helpProvider.SetHelpTitle(this.btnDrawingReport, "Чертёж");
            this.btnDrawingReport.Image = RoadBed.Properties.Resources.drawing_report;
            this.btnDrawingReport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDrawingReport.Name = "btnDrawingReport";
            this.btnDrawingReport.Size = new System.Drawing.Size(23, 22);
            this.btnDrawingReport.Text = "toolStripButton3";
            this.btnDrawingReport.Click += new System.EventHandler(this.btnDrawingReport_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1, "");
            this.splitContainer1.Location = new System.Drawing.Point(0, 235);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel1, "");
            this.splitContainer1.Panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer1.Panel2.Controls.Add(this.errorLabel);
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel2, "");
            this.splitContainer1.Panel2.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.splitContainer1.Size = new System.Drawing.Size(729, 251);
            this.splitContainer1.SplitterDistance = 297;
            this.splitContainer1.TabIndex = 11;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.calculationsList);
            this.groupBox3.Controls.Add(this.panel1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.groupBox3, "Список расчётов, выполняемых для конструкции, и их статус");
            this.helpProvider.SetHelpLink(this.groupBox3, "");
            this.helpProvider.SetHelpTitle(this.groupBox3, "Список расчётов");
            this.groupBox3.Location = new System.Drawing.Point(0, 5);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(297, 246);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Список расчётов типа конструкции";
            // 
            // calculationsList
            // 
            this.calculationsList.CheckBoxes = true;
            this.calculationsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.calculationSelectedColumn,
            this.calculationCaptionColumn});
            this.calculationsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calculationsList.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.calculationsList, "");
            this.helpProvider.SetHelpLink(this.calculationsList, "");
            this.helpProvider.SetHelpTitle(this.calculationsList, "");
            this.calculationsList.HideSelection = false;
            this.calculationsList.Location = new System.Drawing.Point(3, 19);
            this.calculationsList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.calculationsList.MultiSelect = false;
            this.calculationsList.Name = "calculationsList";
            this.calculationsList.ShowItemToolTips = true;
            this.calculationsList.Size = new System.Drawing.Size(291, 185);
            this.calculationsList.TabIndex = 6;
            this.calculationsList.UseCompatibleStateImageBehavior = false;
            this.calculationsList.View = System.Windows.Forms.View.Details;
            // 
            // calculationSelectedColumn
            // 
            this.calculationSelectedColumn.Text = "Перечень расчетов";
            this.calculationSelectedColumn.Width = 150;
            // 
            // calculationCaptionColumn
            // 
            this.calculationCaptionColumn.Text = "Статус";
            this.calculationCaptionColumn.Width = 150;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.panel1, "");
            this.helpProvider.SetHelpLink(this.panel1, "");
            this.helpProvider.SetHelpTitle(this.panel1, "");
            this.panel1.Location = new System.Drawing.Point(3, 204);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(291, 39);
            this.panel1.TabIndex = 7;
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.button1, "");
            this.helpProvider.SetHelpLink(this.button1, "");
            this.helpProvider.SetHelpTitle(this.button1, "");
            this.button1.Location = new System.Drawing.Point(180, 7);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "Обновить";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnRecalc_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkedItemsList);
            this.groupBox1.Controls.Add(this.groupResults);
            this.groupBox1.Controls.Add(this.warningList);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.groupBox1, "Результаты расчётов по слоям конструкции");
            this.helpProvider.SetHelpLink(this.groupBox1, "");
            this.helpProvider.SetHelpTitle(this.groupBox1, "Результаты");
            this.groupBox1.Location = new System.Drawing.Point(0, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(428, 246);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Расчетные алгоритмы";
            // 
            // checkedItemsList
            // 
            this.checkedItemsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.calcCaptionColumn,
            this.calcValueColumn,
            this.calcMinValueColumn,
            this.calcKsigmaPrColumn,
            this.calcKsigmaTrColumn,
            this.calcKzapColumn});
            this.checkedItemsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedItemsList.FullRowSelect = true;
            this.helpProvider.SetHelpDescription(this.checkedItemsList, "");
            this.helpProvider.SetHelpLink(this.checkedItemsList, "");
            this.helpProvider.SetHelpTitle(this.checkedItemsList, "");
            this.checkedItemsList.HideSelection = false;
            this.checkedItemsList.Location = new System.Drawing.Point(3, 19);
            this.checkedItemsList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.checkedItemsList.Name = "checkedItemsList";
            this.checkedItemsList.ShowItemToolTips = true;
            this.checkedItemsList.Size = new System.Drawing.Size(422, 106);
            this.checkedItemsList.TabIndex = 0;
            this.checkedItemsList.UseCompatibleStateImageBehavior = false;
            this.checkedItemsList.View = System.Windows.Forms.View.Details;
            this.checkedItemsList.SelectedIndexChanged += new System.EventHandler(this.checkedItemsList_SelectedIndexChanged);
            this.checkedItemsList.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.checkedItemsList_MouseDoubleClick);
            // 
            // calcCaptionColumn
            // 
            this.calcCaptionColumn.Text = "Расчет";
            this.calcCaptionColumn.Width = 110;
            // 
            // calcValueColumn
            // 
            this.calcValueColumn.Text = "Значение";
            this.calcValueColumn.Width = 90;
            // 
            // calcMinValueColumn
            // 
            this.calcMinValueColumn.Text = "Допустимо";
            this.calcMinValueColumn.Width = 90;
            // 
            // calcKsigmaPrColumn
            // 
            this.calcKsigmaPrColumn.Text = "Kпр";
            this.calcKsigmaPrColumn.Width = 55;
            // 
            // calcKsigmaTrColumn
            // 
            this.calcKsigmaTrColumn.Text = "Kтр";
            this.calcKsigmaTrColumn.Width = 55;
            // 
            // calcKzapColumn
            // 
            this.calcKzapColumn.Text = "Kзап";
            this.calcKzapColumn.Width = 55;
            // 
            // groupResults
            // 
            this.groupResults.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.helpProvider.SetHelpDescription(this.groupResults, "Итог выполнения расчётов");
            this.helpProvider.SetHelpLink(this.groupResults, "");
            this.helpProvider.SetHelpTitle(this.groupResults, "Итог");
            this.groupResults.Location = new System.Drawing.Point(3, 125);
            this.groupResults.Name = "groupResults";
            this.groupResults.Padding = new System.Windows.Forms.Padding(5, 10, 5, 5);
            this.groupResults.Size = new System.Drawing.Size(422, 39);
            this.groupResults.TabIndex = 1;
            this.groupResults.Text = "Расчет окончен";
            // 
            // warningList
            // 
            this.warningList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.messageColumn});
            this.warningList.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.warningList, "");
            this.helpProvider.SetHelpLink(this.warningList, "");
            this.helpProvider.SetHelpTitle(this.warningList, "");
            this.warningList.HideSelection = false;
            this.warningList.Location = new System.Drawing.Point(3, 164);
            this.warningList.MultiSelect = false;
            this.warningList.Name = "warningList";
            this.warningList.Size = new System.Drawing.Size(422, 79);
            this.warningList.TabIndex = 2;
            this.warningList.UseCompatibleStateImageBehavior = false;
            this.warningList.View = System.Windows.Forms.View.Details;
            // 
            // messageColumn
            // 
            this.messageColumn.Text = "Сообщение";
            this.messageColumn.Width = 389;
            // 
            // errorLabel
            // 
            this.errorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.errorLabel, "");
            this.helpProvider.SetHelpLink(this.errorLabel, "");
            this.helpProvider.SetHelpTitle(this.errorLabel, "");
            this.errorLabel.Location = new System.Drawing.Point(0, 5);
            this.errorLabel.Name = "errorLabel";
            this.errorLabel.Size = new System.Drawing.Size(428, 246);
            this.errorLabel.TabIndex = 9;
            this.errorLabel.Text = "НЕОПРЕДЕЛЕННОЕ СОСТОЯНИЕ ОЧЕРЕДНОЙ КОНСТРУКЦИИ";
            this.errorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textConstructionType
            // 
            this.textConstructionType.AutoSize = true;
            this.textConstructionType.BackColor = System.Drawing.SystemColors.Control;
            this.textConstructionType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textConstructionType.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textConstructionType.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.helpProvider.SetHelpDescription(this.textConstructionType, "");
            this.helpProvider.SetHelpLink(this.textConstructionType, "");
            this.helpProvider.SetHelpTitle(this.textConstructionType, "");
            this.textConstructionType.Location = new System.Drawing.Point(147, 0);
            this.textConstructionType.Margin = new System.Windows.Forms.Padding(0, 0, 3, 5);
            this.textConstructionType.Name = "textConstructionType";
            this.textConstructionType.Padding = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.textConstructionType.Size = new System.Drawing.Size(122, 22);
            this.textConstructionType.TabIndex = 10;
            this.textConstructionType.Text = "Значение_2";
            this.textConstructionType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel2
            // 
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.textConstructionType);
            this.panel2.Controls.Add(this.labelConstructionType);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.panel2, "");
            this.helpProvider.SetHelpLink(this.panel2, "");
            this.helpProvider.SetHelpTitle(this.panel2, "");
            this.panel2.Location = new System.Drawing.Point(0, 25);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(729, 22);
            this.panel2.TabIndex = 1;
            // 
            // labelConstructionType
            // 
            this.labelConstructionType.AutoSize = true;
            this.labelConstructionType.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.labelConstructionType, "");
            this.helpProvider.SetHelpLink(this.labelConstructionType, "");
            this.helpProvider.SetHelpTitle(this.labelConstructionType, "");
            this.labelConstructionType.Location = new System.Drawing.Point(0, 0);
            this.labelConstructionType.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.labelConstructionType.Name = "labelConstructionType";
            this.labelConstructionType.Padding = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.labelConstructionType.Size = new System.Drawing.Size(147, 22);
            this.labelConstructionType.TabIndex = 11;
            this.labelConstructionType.Text = "Тип дорожной конструкции";
            this.labelConstructionType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // recordsList
            // 
            this.recordsList.BackColor = System.Drawing.SystemColors.Control;
            this.recordsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.layeresColumn,
            this.columnHeader2});
            this.recordsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.recordsList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.helpProvider.SetHelpDescription(this.recordsList, "");
            this.helpProvider.SetHelpLink(this.recordsList, "");
            this.helpProvider.SetHelpTitle(this.recordsList, "");
            this.recordsList.HideSelection = false;
            this.recordsList.Location = new System.Drawing.Point(3, 19);
            this.recordsList.Name = "recordsList";
            this.recordsList.Size = new System.Drawing.Size(723, 166);
            this.recordsList.TabIndex = 12;
            this.recordsList.UseCompatibleStateImageBehavior = false;
            this.recordsList.View = System.Windows.Forms.View.Details;
            // 
            // layeresColumn
            // 
            this.layeresColumn.Text = "Материал";
            this.layeresColumn.Width = 600;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Высота";
            this.columnHeader2.Width = 100;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.recordsList);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.groupBox2, "");
            this.helpProvider.SetHelpLink(this.groupBox2, "");
            this.helpProvider.SetHelpTitle(this.groupBox2, "");
            this.groupBox2.Location = new System.Drawing.Point(0, 47);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(729, 188);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Параметры слоёв расчета";
            // 
            // TabCalculations
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.checkedListToolStrip);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "TabCalculations";
            this.Size = new System.Drawing.Size(729, 486);
            this.checkedListToolStrip.ResumeLayout(false);
            this.checkedListToolStrip.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code

        private ToolStrip checkedListToolStrip;

        private ToolStripButton btnReport;
        private ToolStripButton btnDReport;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton btnDrawingReport;

        private SplitContainer splitContainer1;
        private GroupBox groupBox3;
        /// <summary>
        /// Checkable list whose rows hold calculation indices in Tag and whose status text is set
        /// in column 1.
        /// </summary>
        private fk.CheckableListView calculationsList;
        private ColumnHeader calculationSelectedColumn;
        private ColumnHeader calculationCaptionColumn;

        private Panel panel1;

        private Button button1;

        private GroupBox groupBox1;
        /// <summary>
        /// Results table; rows are grouped per construction layer and tagged with the calculation
        /// index.
        /// </summary>
        private fk.CheckableListView checkedItemsList;
        private ColumnHeader calcCaptionColumn;
        private ColumnHeader calcValueColumn;
        private ColumnHeader calcMinValueColumn;
        private ColumnHeader calcKsigmaPrColumn;
        private ColumnHeader calcKsigmaTrColumn;
        private ColumnHeader calcKzapColumn;
        private Label groupResults;
        /// <summary>
        /// Shown only when the result carries warnings.
        /// </summary>
        private ListView warningList;
        private ColumnHeader messageColumn;
        /// <summary>
        /// Besides showing the error text, its visibility decides whether the report buttons are
        /// enabled.
        /// </summary>
        private Label errorLabel;

        private Label textConstructionType;
        private Panel panel2;

        private Label labelConstructionType;
        private HelpTooltips.HelpProvider helpProvider;
        private GroupBox groupBox2;

        private ListView recordsList;

        private ColumnHeader layeresColumn;

        private ColumnHeader columnHeader2;
    }
}
