/*
 * Edits the layer stack of a pavement construction held in a CalculationSolution, with one stack
 * per variant tab, and drives the search for layer heights that satisfy the enabled calculations.
 * Layers live in a DataTable bound to the grid. SaveLayers copies the table into the selected
 * ReinforcementGroup, StoreLayersInCalculation copies that group into the general calculation as
 * ConstructionLayer values, and UpdateMaterialParameters then reruns three calculations to refresh
 * each row's cached parameters, so most edit handlers call SaveLayers, StoreLayersInCalculation
 * and RefreshMaterialNames in that order. Pager tabs and the solution's groups share one index,
 * and the solution's status holds the selected tab. RecalculateLayers and
 * ReplaceGroundButton_Click run trial calculations over candidate heights and write the chosen
 * heights back into the table.
 */
namespace ConstructionEditor2
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Data;
	using System.Diagnostics;
	using System.Drawing;
	using System.Linq;
	using System.Text;
	using System.Windows.Forms;

	using RoadBed.Calculations;
	using RoadBed.Calculations.Construction;
	using RoadBed.Calculations.General;
	using RoadBed.Calculations.Loadings;
	using RoadBed.Calculations.Materials;
	using global::Options.Dialogs;
	using RoadBed.FoundationClasses;
	using RoadBed.Wrappers;

	using App.Dialogs3;
	using App.Materials2;
	using App.Optimization;
	using App.Preferences;
	using BorderedPanels;
	using CalculationModel;
	using CalculationReports5;
	using CalculationSolutions2;
	using Dialogs.Templates;
	using Documents;
	using DrawingPreview;
	using Forms;
	using fq;
	using Grids;
	using Labels;
	using LayerSolver;
	using Localization;
	using MaterialPicker;
	using Messages;
	using Metadata;
	using Paging;
	using ReinforcementGroups;
	using ReinforcementItems;
	using ReportSections;
	using ReportSelection;
	using Solutions3;
	using StrengthReports;

	internal class ConstructionPage : ManagedForm
	{
		private const int _nEDIT_MATERIAL = 1;
		private const int _nREMOVE_MATERIAL = 2;
		private const int _nMOVE_MATERIAL_UP = 3;
		private const int _nMOVE_MATERIAL_DOWN = 4;
		private const int _nADD_LAYER = 5;
		private const int _nREMOVE_LAYER = 6;
		private const int _nEDIT_LAYER = 7;

		/// <summary>
		/// Page-level dirty flag returned by DoGetModified; edit handlers set it directly, and
		/// DoSetModified also forwards it to the base.
		/// </summary>
		private bool modified;
		/// <summary>
		/// Set only while DoInit fills the mode combo from the solution, so
		/// ModeComboBox_SelectedIndexChanged does not write the same lock state back.
		/// </summary>
		private bool suppressModeChange;
		/// <summary>
		/// True while rows or option controls are filled from code. The grid selection, option and
		/// row handlers return early while it is set, so a load does not save half-filled data.
		/// </summary>
		private bool updating;
		/// <summary>
		/// Row index of the layer shown in the property grid. LoadLayers resets it to 0 when it
		/// falls outside the group, and LayersGrid_SelectionChanged sets -1 when nothing is
		/// selected.
		/// </summary>
		private int selectedLayerIndex;
		/// <summary>
		/// Target of WriteResultSection when a searched variant, or the result with no variants, is
		/// sent to the report.
		/// </summary>
		private ReportSectionBase reportSection;
		/// <summary>
		/// Styles that UpdateCellStyles swaps onto grid cells; the constructor gives the read-only
		/// one the Control back colour.
		/// </summary>
		private DataGridViewCellStyle editableCellStyle;
		private DataGridViewCellStyle readOnlyCellStyle;
		/// <summary>
		/// Index of the tab under the last right-click, or null. The variant menu handlers and the
		/// rename box act on it and clear it when done.
		/// </summary>
		private int? contextTabIndex;
		private IContainer components;
		private ContextMenuStrip tabContextMenu;
		private ToolStripMenuItem addVariantMenuItem;
		private ToolStripMenuItem copyVariantMenuItem;
		private ToolStripMenuItem renameVariantMenuItem;
		private ToolStripSeparator variantMenuSeparator;
		private ToolStripMenuItem removeVariantMenuItem;
		private TextBox renameTextBox;
		private ImageList imageList;
		private PagingBar variantPager;
		private BorderedPanel borderedPanel;
		private SplitContainer splitContainer;
		private GroupedDataGridView layersGrid;
		private ContextMenuStrip layerContextMenu;
		private ToolStripMenuItem editLayerMenuItem;
		private ToolStripSeparator layerMenuSeparator;
		private ToolStripMenuItem removeLayerMenuItem;
		private DataSet dataSet;
		/// <summary>
		/// Rows are added by position in the column order thickness, length, weight, pitch, offset,
		/// material wrapper, layer type, so every Rows.Add call must follow the order set in
		/// InitializeComponent.
		/// </summary>
		public DataTable layersTable;
		private DataColumn thicknessColumn;
		private DataColumn lengthColumn;
		private DataColumn weightColumn;
		private DataColumn pitchColumn;
		private DataColumn offsetColumn;
		private DataColumn materialColumn;
		private GroupBox parametersGroupBox;
		private Label noParametersLabel;
		private PropertyGrid propertyGrid;
		private ToolStrip layersToolStrip;
		private ToolStripButton addLayerButton;
		private ToolStripButton editLayerButton;
		private ToolStripButton removeLayerButton;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripButton moveUpButton;
		private ToolStripButton moveDownButton;
		private ToolStripSeparator toolStripSeparator3;
		private BindingSource bindingSource;
		private Panel parametersPanel;
		private ToolStrip materialToolStrip;
		private ToolStripButton resetMaterialButton;
		private HelpTooltips.HelpProvider helpProvider;
		private ToolStripButton saveToLibraryButton;
		private ToolStripButton findConstructionButton;
		private Panel topPanel;
		private Label modeLabel;
		private Panel modePanel;
		private ComboBox modeComboBox;
		private TableLayoutPanel optionsLayoutPanel;
		private CheckBox useControlCheckBox;
		private TextBox controlValueTextBox;
		private ClickableLabel controlHelpLabel;
		private DataColumn layerTypeColumn;
		private DataTable layerTypesTable;
		private DataColumn layerTypeNameColumn;
		private DataColumn layerTypeValueColumn;
		private DataGridViewTextBoxColumn numberGridColumn;
		private DataGridViewTextBoxColumn materialGridColumn;
		private DataGridViewComboBoxColumn layerTypeGridColumn;
		private DataGridViewTextBoxColumn thicknessGridColumn;
		private DataGridViewTextBoxColumn variableGridColumn1;
		private DataGridViewTextBoxColumn variableGridColumn2;
		private DataGridViewTextBoxColumn variableGridColumn3;
		private DataGridViewTextBoxColumn variableGridColumn4;
		private ClickableLabel replacementHelpLabel;
		private TextBox replacementValueTextBox;
		private GroupBox replacementGroupBox;
		private RadioButton secondModeRadioButton;
		private RadioButton customValueRadioButton;
		private RadioButton firstModeRadioButton;
		private ToolStripButton replaceGroundButton;
		private ToolStripSeparator toolStripSeparator2;

		/// <summary>
		/// Copies each wrapper's Name into the grid and sets or clears a marker cell depending on
		/// whether the material has user changes. It runs only when the table and the grid have the
		/// same row count, because the two are matched by index. The updating flag is held so the
		/// cell writes are not taken as user edits.
		/// </summary>
		private void RefreshMaterialNames()
		{
			updating = true;

			try
			{
				int i;
				MaterialDynamicWrapper wrap;

				if (layersTable.Rows.Count == layersGrid.Rows.Count)
				{
					for (i = 0; i < layersTable.Rows.Count; i++)
					{
						wrap = layersTable.Rows[i][ResourceLookup.lty(210276)] as MaterialDynamicWrapper;

						if (wrap != null)
						{
							layersGrid.Rows[i].Cells[ResourceLookup.lty(210304)].Value = wrap.Name;

							// A material with no user changes gets an empty marker; a change count
							// above zero shows the marker text.
							if (wrap.Material.UserChanges.Count == 0)
								layersGrid.Rows[i].Cells[ResourceLookup.lty(210324)].Value = "";

							else
								layersGrid.Rows[i].Cells[ResourceLookup.lty(210344)].
									Value = ResourceLookup.lty(210364);
						}
					}
				}
			}
			finally
			{
				// Reset in finally so an exception in the loop cannot leave the handlers muted.
				updating = false;
			}
		}

		/// <summary>
		/// Publishes group m to the general calculation as a fresh ConstructionLayer list built
		/// from the group, not from the table, so SaveLayers must run first for table edits to
		/// reach it. Each item's Length goes into the constructor slot that RecalculateLayers later
		/// reads back as Price, and the last slot is 0. Nothing happens if the document is not a
		/// CalculationSolution or has no general calculation.
		/// </summary>
		private void StoreLayersInCalculation(int m)
		{
			CalculationSolution sln;
			GeneralCalculation gc;
			ReinforcementGroup cons;
			List<ConstructionLayer> li;
			int i;
			ReinforcementItem layer;

			sln = GetDocument() as CalculationSolution;

			if (sln != null)
			{
				gc = PavementUtilities.GetGeneralCalculation(sln);

				if (gc != null)
				{
					cons = sln.GetSettings().GetGroup(m);
					li = new List<ConstructionLayer>(cons.GetCount());

					for (i = 0; i < cons.GetCount(); i++)
					{
						layer = cons.GetItem(i);

						li.Add(new ConstructionLayer(layer.Material,
							layer.LayerType, layer.Thickness, layer.Length, 0d));
					}

					gc.AppendValue(ResourceLookup.lty(210370), li);

					// After the value is replaced, the solution is invalidated, listeners are told
					// of the change, and the material parameters are recomputed for the new stack.
					sln.Invalidate();
					OnChanged(new EventArgs());
					UpdateMaterialParameters();
				}
			}
		}

		/// <summary>
		/// Writes the option controls into the general calculation. The control value is written
		/// only when its checkbox is on, the custom replacement value only when that radio button
		/// is checked, and the combined ConstructionOptions flags every time. Returns false,
		/// writing nothing, when the solution has no general calculation.
		/// </summary>
		private bool ApplyOptions(CalculationSolution solution)
		{
			GeneralCalculation gc;
			// Flags start empty and collect one bit per active control. For example, control
			// checked plus the first mode gives UseControl | DefaultReplacement, while the custom
			// mode adds no bit.
			ConstructionOptions conopt = 0;

			gc = PavementUtilities.GetGeneralCalculation(solution);

			if (gc == null)
				return false;

			if (useControlCheckBox.Checked)
			{
				conopt = conopt | ConstructionOptions.UseControl;

				gc.AppendValue(ResourceLookup.lty(210412),
					ValueConverter.StrToFloatNullable(controlValueTextBox.Text));
			}

			if (firstModeRadioButton.Checked)
				conopt = conopt | ConstructionOptions.DefaultReplacement;

			if (secondModeRadioButton.Checked)
				conopt = conopt | ConstructionOptions.AlternativeReplacement;

			if (customValueRadioButton.Checked)
				gc.AppendValue(ResourceLookup.lty(210470),
					ValueConverter.StrToFloatNullable(replacementValueTextBox.Text));

			gc.AppendValue(ResourceLookup.lty(210494), conopt);

			return true;
		}

		/// <summary>
		/// Applies the options and, only if they were written, invalidates the solution and raises
		/// Changed; the option handlers call this on every change.
		/// </summary>
		private void CommitOptions()
		{
			CalculationSolution sln = GetDocument() as CalculationSolution;

			if (sln != null && ApplyOptions(sln))
			{
				sln.Invalidate();
				OnChanged(new EventArgs());
			}
		}

		/// <summary>
		/// Rebuilds group m from the table. The group is cleared first, then each row that is
		/// neither deleted nor detached becomes one ReinforcementItem, in table order. Empty
		/// numeric cells fall back through GetValueOrDefault, but the material column is cast
		/// directly, so every live row needs a wrapper there.
		/// </summary>
		private void SaveLayers(int m)
		{
			CalculationSolution sln = GetDocument() as CalculationSolution;

			if (sln == null)
				return;

			GeneralCalculation gc = PavementUtilities.GetGeneralCalculation(sln);

			if (gc == null)
				return;

			ReinforcementGroup group = sln.GetSettings().GetGroup(m);
			// Clearing before the loop makes the group an exact copy of the table; a table with no
			// live rows leaves the group empty.
			group.Clear();

			int i;
			DataRow row;

			for (i = 0; i < layersTable.Rows.Count; i++)
			{
				row = layersTable.Rows[i];

				if (
					(row.RowState & DataRowState.Deleted) != DataRowState.Deleted &&
					(row.RowState & DataRowState.Detached) != DataRowState.Detached)
				{
					MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)
						row[ResourceLookup.lty(210538)];

					group.Add(new ReinforcementItem
					{
						Material = wrapper.Material,
						LayerType = (LayerType)PavementUtilities.GetValueOrDefault<int>(row[ResourceLookup.lty(210566)]),
						Thickness = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.lty(210596)]),
						Length = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.lty(210620)]),
						Weight = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.lty(210642)]),
						Pitch = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.lty(210660)]),
						Offset = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.lty(210678)])
					});
				}
			}
		}

		/// <summary>
		/// Fills the table and the option controls from group m and the general calculation. All of
		/// it runs under the updating flag, so control events raised here do not commit back. The
		/// property grid is cleared first and then shows the wrapper of the row at
		/// selectedLayerIndex.
		/// </summary>
		private void LoadLayers(int m)
		{
			CalculationSolution solution;
			GeneralCalculation gc;

			solution = GetDocument() as CalculationSolution;
			if (solution == null)
				return;

			gc = PavementUtilities.GetGeneralCalculation(solution);
			if (gc == null)
				return;

			updating = true;

			try
			{
				ReinforcementGroup cons;
				int i;
				ReinforcementItem cw;
				MaterialDynamicWrapper w;

				cons = solution.GetSettings().GetGroup(m);
				propertyGrid.SelectedObject = null;

				// BeginLoadData suspends notifications and constraints while the table is rebuilt;
				// EndLoadData in finally restores them even if a row fails.
				layersTable.BeginLoadData();
				try
				{
					layersTable.Rows.Clear();

					// With three layers, a remembered index of 5 or -1 becomes 0, so the first
					// layer is shown.
					if (selectedLayerIndex < 0 || selectedLayerIndex >= cons.GetCount())
						selectedLayerIndex = 0;

					for (i = 0; i < cons.GetCount(); i++)
					{
						cw = cons.GetItem(i);

						w = PavementUtilities.CreateDynamicWrapper(GetDocument(), cw.Material, true, false);

						if (selectedLayerIndex == i)
							propertyGrid.SelectedObject = w;

						// Values follow the table's column order; the layer type is stored as int
						// because that column is typed int.
						layersTable.Rows.Add(
							cw.Thickness,
							cw.Length,
							cw.Weight,
							cw.Pitch,
							cw.Offset,
							w,
							(int)cw.LayerType);
					}
				}
				finally
				{
					layersTable.EndLoadData();
				}

				ConstructionOptions conopt;

				// With no stored options, the defaults are control off and the first replacement
				// mode. With options, DefaultReplacement wins over AlternativeReplacement, and if
				// neither bit is set the custom value mode is chosen.
				if (gc.TryGetValue(ResourceLookup.lty(210698), out conopt))
				{
					useControlCheckBox.Checked = (conopt & ConstructionOptions.UseControl) ==
						ConstructionOptions.UseControl;

					if ((conopt & ConstructionOptions.DefaultReplacement) ==
						ConstructionOptions.DefaultReplacement)
						firstModeRadioButton.Checked = true;

					else if ((conopt & ConstructionOptions.AlternativeReplacement) ==
						ConstructionOptions.AlternativeReplacement)
						secondModeRadioButton.Checked = true;

					else
						customValueRadioButton.Checked = true;
				}
				else
				{
					useControlCheckBox.Checked = false;
					firstModeRadioButton.Checked = true;
				}

				double value;

				// A missing control or replacement value shows as empty text.
				if (gc.TryGetValue(ResourceLookup.lty(210742), out value))
					controlValueTextBox.Text = ValueConverter.FloatToStr(value);

				else
					controlValueTextBox.Text = String.Empty;

				if (gc.TryGetValue(ResourceLookup.lty(210800), out value))
					replacementValueTextBox.Text = ValueConverter.FloatToStr(value);

				else
					replacementValueTextBox.Text = String.Empty;
			}
			finally
			{
				updating = false;
			}
		}

		/// <summary>
		/// Runs three named calculations into a fresh result and reads the per-layer parameter list
		/// from it. On errors or a missing list, the panel is swapped for the no-parameters label.
		/// Otherwise the list is used in order, one entry per live row that holds a wrapper: entry
		/// 0 goes to the first such row, entry 1 to the next, and so on.
		/// </summary>
		private void UpdateMaterialParameters()
		{
			CalculationResult cr;
			IList<MaterialParametersLayer> lt;

			cr = new CalculationResult();

			PavementUtilities.ExecuteCalculations(GetDocument(), new string[]{
				ResourceLookup.lty(210824),
				ResourceLookup.lty(210866),
				ResourceLookup.lty(210908)}, cr);

			lt = cr.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(210960), null);

			DataTable tb;
			int j, i;
			DataRow row;
			MaterialDynamicWrapper wrap;

			if (cr.HasErrors || lt == null)
			{
				noParametersLabel.Visible = true;
				parametersPanel.Visible = false;
				return;
			}

			tb = layersTable;
			j = 0;

			for (i = 0; i < tb.Rows.Count; i++)
			{
				row = layersTable.Rows[i];

				if ((row.RowState & DataRowState.Deleted) !=
						DataRowState.Deleted &&

						(row.RowState & DataRowState.Detached) !=
						DataRowState.Detached)
				{
					wrap = row[ResourceLookup.lty(210990)] as MaterialDynamicWrapper;

					if (wrap != null)
						wrap.UpdateCachedValues(cr, lt[j++]);
				}
			}

			noParametersLabel.Visible = false;
			parametersPanel.Visible = true;
			// Repaints the panel so the refreshed cached values appear.
			parametersPanel.Invalidate();
		}

		/// <summary>
		/// Loads variant m into the table, republishes it, refreshes names and buttons, then
		/// reselects the remembered layer row if it still exists. A negative m, meaning no tab,
		/// does nothing. StoreLayersInCalculation reads the pager's selected index, so the pager
		/// must already point at m.
		/// </summary>
		private void SelectVariant(int m)
		{
			if (m >= 0)
			{
				layersGrid.Focus();
				LoadLayers(m);
				StoreLayersInCalculation(variantPager.GetSelectedIndex());
				RefreshMaterialNames();
				UpdateControls();
				layersGrid.ClearSelection();

				if (layersGrid.Rows.Count > selectedLayerIndex &&
					selectedLayerIndex >= 0)
				{
					layersGrid.Rows[selectedLayerIndex].Selected = true;
				}
			}
		}

		/// <summary>
		/// On activation, the other stored frames are committed first. If one refuses, that frame
		/// is restored and this page stops before loading anything. Otherwise the tab stored as the
		/// solution's status is selected and loaded.
		/// </summary>
		protected override void DoActivate()
		{
			updating = false;

			base.DoActivate();

			foreach (ManagedForm form in EnumerateStoredFrames(null))
			{
				if (form == this)
					continue;

				if (!form.Commit())
				{
					RestoreStoredFrame(form);
					return;
				}
			}

			CalculationSolution sln;

			sln = GetDocument() as CalculationSolution;

			if (sln != null)
			{
				// The solution's status holds the selected tab index;
				// VariantPager_SelectedIndexChanged writes it.
				variantPager.SetSelectedIndex(sln.GetStatus());

				if (variantPager.GetSelectedIndex() >= 0)
				{
					SelectVariant(variantPager.GetSelectedIndex());
					RefreshMaterialNames();
				}
			}

			UpdateControls();
		}

		/// <summary>
		/// Builds one tab per group in settings order, so tab i and group i always refer to the
		/// same variant, then loads the first group. The mode combo shows index 0 when the solution
		/// is locked and 1 otherwise.
		/// </summary>
		protected override void DoInit()
		{
			base.DoInit();

			CalculationSolution solution = GetDocument() as CalculationSolution;

			if (solution != null)
			{
				variantPager.ClearPages();

				for (int i = 0; i < solution.GetSettings().GetCount(); i++)
				{
					ReinforcementGroup group = solution.GetSettings().GetGroup(i);
					variantPager.AddPage(group.GetName());
				}

				variantPager.SetSelectedIndex(0);
				LoadLayers(0);

				// Guarded so that setting the combo from the solution does not call SetLocked
				// back.
				suppressModeChange = true;
				try
				{
					modeComboBox.SelectedIndex = solution.GetLocked() ? 0 : 1;
				}
				finally
				{
					suppressModeChange = false;
				}
			}
		}

		/// <summary>
		/// The commit order matters: table into group, group into calculation, then options.
		/// Nothing is saved when no tab is selected, and the method always reports success.
		/// </summary>
		protected override bool DoCommit()
		{
			if (variantPager.GetSelectedIndex() >= 0)
			{
				SaveLayers(variantPager.GetSelectedIndex());
				StoreLayersInCalculation(variantPager.GetSelectedIndex());
				CommitOptions();
			}

			return true;
		}

		protected override bool DoGetModified()
		{
			return modified;
		}

		/// <summary>
		/// Mirrors the flag locally so that DoGetModified answers from this page.
		/// </summary>
		protected override void DoSetModified(bool s)
		{
			base.DoSetModified(s);

			modified = s;
		}

		/// <summary>
		/// Hit-tests a right-click against each tab's bounds. The tab under the pointer becomes
		/// contextTabIndex and the variant menu opens there. Removal is offered only when more than
		/// one tab exists, so the last variant cannot be removed from the menu. A click outside
		/// every tab leaves contextTabIndex null and shows no menu.
		/// </summary>
		private void VariantPager_MouseUp(object obj, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				contextTabIndex = null;

				Rectangle rect;
				Point point;

				point = e.Location;

				for (int i = 0; i < variantPager.GetPageCount(); i++)
				{
					rect = variantPager.GetPageBounds(i);

					if (rect.Contains(point))
					{
						contextTabIndex = i;
						removeVariantMenuItem.Enabled = variantPager.GetPageCount() > 1;
						tabContextMenu.Show(variantPager, e.Location);
					}
				}
			}
		}

		/// <summary>
		/// Appends a group with a unique default name, adds its tab at the end and selects it. The
		/// new tab's index is the group count minus one, because groups and tabs are always
		/// appended together.
		/// </summary>
		private void AddVariantMenuItem_Click(object obj, EventArgs e)
		{
			CalculationSolution solution;

			solution = GetDocument() as CalculationSolution;

			if (solution != null)
			{
				ReinforcementGroup group = solution.GetSettings().
					AddGroup();

				group.SetName(PavementUtilities.GenerateUniqueName(
					solution.GetSettings(),
					RoadBed.Properties.Resources.sDefaultVariantName));

				solution.Invalidate();

				variantPager.AddPage(group.GetName());
				variantPager.SetSelectedIndex(solution.GetSettings().GetCount() - 1);
				variantPager.Refresh();
				OnChanged(new EventArgs());
			}

			contextTabIndex = null;
		}

		/// <summary>
		/// Adds a group named after the right-clicked one plus a suffix, made unique, and copies
		/// the source's content into it with CopyTo. Does nothing when no tab was right-clicked.
		/// </summary>
		private void CopyVariantMenuItem_Click(object obj, EventArgs e)
		{
			CalculationSolution solution;

			solution = GetDocument() as CalculationSolution;

			if (solution != null && contextTabIndex.HasValue)
			{
				ReinforcementGroup source = solution.GetSettings().
					GetGroup(contextTabIndex.Value);

				ReinforcementGroup copy = solution.GetSettings().
					AddGroup();

				copy.SetName(PavementUtilities.GenerateUniqueName(
					solution.GetSettings(),
					source.GetName() + ResourceLookup.lty(211018)));

				source.CopyTo(copy);

				solution.Invalidate();

				variantPager.AddPage(copy.GetName());
				variantPager.SetSelectedIndex(solution.GetSettings().GetCount() - 1);
				variantPager.Refresh();
				OnChanged(new EventArgs());
			}

			contextTabIndex = null;
		}

		/// <summary>
		/// After confirmation, the tab and the group at the same index are removed together so the
		/// indices stay aligned. The previous tab is then selected: removing tab 3 selects 2, and
		/// removing tab 0 selects the new tab 0.
		/// </summary>
		private void RemoveVariantMenuItem_Click(object obj, EventArgs e)
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;

			if (solution != null && contextTabIndex.HasValue)
			{
				if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sRemoveConstructionTab,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) !=
					DialogResult.Yes)
				{
					// Answering No leaves everything unchanged.
					return;
				}

				variantPager.RemovePageAt(contextTabIndex.Value);
				solution.GetSettings().RemoveAt(contextTabIndex.Value);

				solution.Invalidate();

				int th;

				th = Math.Max(contextTabIndex.Value - 1, 0);

				variantPager.SetSelectedIndex(th);

				StoreLayersInCalculation(th);
				RefreshMaterialNames();

				variantPager.Refresh();
			}
		}

		/// <summary>
		/// Shows the hidden multiline text box over the right-clicked tab, 2 pixels inside its
		/// bounds, prefilled with the tab text and fully selected. Pressing Enter or leaving the
		/// box commits through RenameVariant.
		/// </summary>
		private void RenameVariantMenuItem_Click(object obj, EventArgs e)
		{
			Rectangle rect;

			if (!contextTabIndex.HasValue)
				return;

			rect = variantPager.GetPageBounds(contextTabIndex.Value);

			renameTextBox.Location =
				new Point(
				variantPager.Location.X + rect.X + 2,
				variantPager.Location.Y + rect.Y + 2);
			renameTextBox.Size = new Size(rect.Size.Width - 2, rect.Height + 2);
			renameTextBox.Text = variantPager.GetPage(contextTabIndex.Value);

			renameTextBox.Show();
			renameTextBox.BringToFront();
			renameTextBox.Focus();

			renameTextBox.SelectAll();
		}

		/// <summary>
		/// Renames the group and the tab at contextTabIndex. Empty text, a missing tab index or a
		/// non-solution document change nothing and return false.
		/// </summary>
		private bool RenameVariant(string text)
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;

			if (solution == null || !contextTabIndex.HasValue ||
				text.Length <= 0)
				return false;

			ReinforcementGroup group = solution.GetSettings().GetGroup(contextTabIndex.Value);

			group.SetName(text);

			variantPager.SetPage(contextTabIndex.Value, text);
			variantPager.Refresh();

			return true;
		}

		/// <summary>
		/// Enter is marked handled so the multiline box does not insert a line break.
		/// </summary>
		private void RenameTextBox_KeyDown(object obj, KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Return)
			{
				e.Handled = true;
				RenameVariant(renameTextBox.Text);
				renameTextBox.Hide();
				contextTabIndex = null;
			}
		}

		/// <summary>
		/// Leaving the box also commits, so clicking elsewhere keeps the typed name.
		/// </summary>
		private void RenameTextBox_Leave(object obj, EventArgs e)
		{
			RenameVariant(renameTextBox.Text);
			renameTextBox.Hide();
			contextTabIndex = null;
		}

		/// <summary>
		/// Records the new tab as the solution's status and loads its layers.
		/// </summary>
		private void VariantPager_SelectedIndexChanged(object obj, EventArgs e)
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;

			if (solution != null)
			{
				solution.SetStatus(variantPager.GetSelectedIndex());
				SelectVariant(variantPager.GetSelectedIndex());
			}
		}

		/// <summary>
		/// The pager's own add request creates a variant like the menu item does, but only while
		/// some tab is selected.
		/// </summary>
		private void VariantPager_AddRequested(object obj, EventArgs e)
		{
			CalculationSolution solution;
			ReinforcementGroup group;

			solution = GetDocument() as CalculationSolution;

			if (solution != null && variantPager.GetSelectedIndex() >= 0)
			{
				group = solution.GetSettings().
					AddGroup();

				group.SetName(PavementUtilities.GenerateUniqueName(
					solution.GetSettings(),
					RoadBed.Properties.Resources.sDefaultVariantName));

				solution.Invalidate();

				variantPager.AddPage(group.GetName());
				variantPager.SetSelectedIndex(solution.GetSettings().GetCount() - 1);

				OnChanged(new EventArgs());
			}

			contextTabIndex = null;
		}

		/// <summary>
		/// Asks the picker for a material from the two material modules, with nothing preselected.
		/// It then appends a row with zero thickness, length, weight and pitch, offset 1 and layer
		/// type 0. The new row's layer type cell is selected, and the stack is saved, published and
		/// redrawn. A cancelled picker or a missing module adds nothing.
		/// </summary>
		private void AddLayerButton_Click(object obj, EventArgs e)
		{
			CalculationDocument document = GetDocument();
			SolutionBase.SolutionModule materials = document.GetSolution().CreateModule(ResourceLookup.lty(211034));
			SolutionBase.SolutionModule forcedMaterials = document.GetSolution().CreateModule(ResourceLookup.lty(211056));

			if (materials == null || forcedMaterials == null)
				return;

			Material material = null;

			if (!MaterialPickerDialog.SelectMaterial(
				materials.GetObject<RoadBedCollection<Material>>(),
				forcedMaterials.GetObject<RoadBedCollection<Material>>(),
				null, ref material))
				return;

			// Ending any pending cell edit first stops a half-typed value from being lost or
			// applied after the rows change.
			layersGrid.EndEdit();

			DataTable table = layersTable;

			if (table == null)
				return;

			table.BeginLoadData();
			try
			{
				table.Rows.Add(
					0d, 0d, 0d, 0d, 1d,
					PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, false), 0);
			}
			finally
			{
				table.EndLoadData();
			}

			// The added row is last in the grid because rows are only appended here.
			DataGridViewRow row = layersGrid.Rows[layersGrid.Rows.Count - 1];

			row.Cells[2].Selected = true;

			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());
			RefreshMaterialNames();
			UpdateControls();

			modified = true;
		}

		/// <summary>
		/// Replaces the material of the selected row with one chosen in the picker, starting from
		/// the current material. The value in one column is read before and written again after the
		/// new wrapper is stored, so the row keeps it. With no selection, or on cancel, the row is
		/// unchanged.
		/// </summary>
		private void EditLayerButton_Click(object obj, EventArgs e)
		{
			CalculationDocument document = GetDocument();
			SolutionBase.SolutionModule materials = document.GetSolution().CreateModule(ResourceLookup.lty(211088));
			SolutionBase.SolutionModule forcedMaterials = document.GetSolution().CreateModule(ResourceLookup.lty(211110));

			if (materials == null || forcedMaterials == null)
				return;

			if (layersGrid.SelectedCells.Count <= 0)
				return;

			layersGrid.EndEdit();

			DataTable table = layersTable;

			if (table == null)
				return;

			DataGridViewCell cell = layersGrid.SelectedCells[0];
			int rowIndex = cell.RowIndex;
			// The grid row index is used directly as the table row index, which relies on the grid
			// showing the table in the same order.
			DataRow dataRow = table.Rows[rowIndex];

			MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)dataRow[ResourceLookup.lty(211142)];
			Material material = wrapper.Material;
			double value = PavementUtilities.GetValueOrDefault<double>(dataRow[ResourceLookup.lty(211170)]);

			if (!MaterialPickerDialog.SelectMaterial(
				materials.GetObject<RoadBedCollection<Material>>(),
				forcedMaterials.GetObject<RoadBedCollection<Material>>(),
				null, ref material))
				return;

			table.BeginLoadData();
			try
			{
				dataRow[ResourceLookup.lty(211194)] =
					PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, false);
				dataRow[ResourceLookup.lty(211222)] = value;
			}
			finally
			{
				table.EndLoadData();
			}

			DataGridViewRow row = layersGrid.Rows[rowIndex];
			row.Cells[2].Selected = true;

			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());
			RefreshMaterialNames();
			UpdateControls();

			modified = true;
		}

		/// <summary>
		/// Removes the table row under each selected cell, then saves, republishes and refreshes
		/// the stack.
		/// </summary>
		private void RemoveLayerButton_Click(object obj, EventArgs e)
		{
			layersGrid.EndEdit();

			DataTable table;
			DataGridViewCell cell;
			int i;

			table = layersTable;

			if (table != null)
			{
				table.BeginLoadData();

				try
				{
					for (i = 0; i < layersGrid.SelectedCells.Count; i++)
					{
						cell = layersGrid.SelectedCells[i];
						table.Rows.RemoveAt(cell.RowIndex);
					}
				}
				finally
				{
					table.EndLoadData();
				}

				SaveLayers(variantPager.GetSelectedIndex());
				StoreLayersInCalculation(variantPager.GetSelectedIndex());
				RefreshMaterialNames();
				UpdateControls();

				modified = true;
			}
		}

		/// <summary>
		/// Swaps the selected row with the one below by exchanging whole ItemArrays, so every
		/// column, including the material wrapper, moves. The same column stays selected on the
		/// moved row. UpdateControls disables the button on the last row, where row index plus one
		/// would be past the end.
		/// </summary>
		private void MoveDownButton_Click(object obj, EventArgs e)
		{
			DataTable table;
			DataGridViewCell cell;
			int rwindex, clindex;
			object[] a, t;
			DataGridViewRow row;

			if (layersGrid.SelectedCells.Count > 0)
			{
				layersGrid.EndEdit();

				if ((table = layersTable) != null)
				{
					cell = layersGrid.SelectedCells[0];

					rwindex = cell.RowIndex;
					clindex = cell.ColumnIndex;

					table.BeginLoadData();
					try
					{
						a = table.Rows[rwindex].ItemArray;
						t = table.Rows[rwindex + 1].ItemArray;
						table.Rows[rwindex].ItemArray = t;
						table.Rows[rwindex + 1].ItemArray = a;
					}
					finally
					{
						table.EndLoadData();
					}

					row = layersGrid.Rows[rwindex + 1];
					row.Cells[clindex].Selected = true;
					row.Selected = true;

					SaveLayers(variantPager.GetSelectedIndex());
					StoreLayersInCalculation(variantPager.GetSelectedIndex());
					RefreshMaterialNames();
					UpdateControls();

					modified = true;
				}
			}
		}

		/// <summary>
		/// Mirrors the move-down handler, but the row swaps with the one above, and the button is
		/// disabled on row 0. Here rwindex holds the column index and clindex the row index.
		/// </summary>
		private void MoveUpButton_Click(object obj, EventArgs e)
		{
			DataTable table;
			DataGridViewCell cell;
			int rwindex, clindex;
			object[] a, t;
			DataGridViewRow row;

			if (layersGrid.SelectedCells.Count > 0)
			{
				layersGrid.EndEdit();

				if ((table = layersTable) != null)
				{
					cell = layersGrid.SelectedCells[0];

					rwindex = cell.ColumnIndex;
					clindex = cell.RowIndex;

					table.BeginLoadData();
					try
					{
						a = table.Rows[clindex].ItemArray;
						t = table.Rows[clindex - 1].ItemArray;
						table.Rows[clindex].ItemArray = t;
						table.Rows[clindex - 1].ItemArray = a;
					}
					finally
					{
						table.EndLoadData();
					}

					row = layersGrid.Rows[clindex - 1];
					row.Cells[rwindex].Selected = true;
					row.Selected = true;

					SaveLayers(variantPager.GetSelectedIndex());
					StoreLayersInCalculation(variantPager.GetSelectedIndex());
					RefreshMaterialNames();
					UpdateControls();

					modified = true;
				}
			}
		}

		/// <summary>
		/// Follows the grid selection while no load is running. The property grid shows the
		/// material wrapper of the first selected cell's row, and that row becomes
		/// selectedLayerIndex. With no selection, both are cleared to null and -1. Buttons are
		/// refreshed in every case.
		/// </summary>
		private void LayersGrid_SelectionChanged(object obj, EventArgs e)
		{
			DataGridViewCell cell;
			DataRowView view;

			if (!updating)
			{
				if (layersGrid.SelectedCells.Count > 0)
				{
					cell = layersGrid.SelectedCells[0];
					view = cell.OwningRow.DataBoundItem as DataRowView;

					if (view != null)
					{
						propertyGrid.SelectedObject = view.Row[ResourceLookup.lty(211246)];
						selectedLayerIndex = cell.RowIndex;
					}
				}
				else
				{
					propertyGrid.SelectedObject = null;
					selectedLayerIndex = -1;
				}
			}

			UpdateControls();
		}

		/// <summary>
		/// Sets which cells accept input in each row, based on its layer type in column 2. A
		/// Variable layer in the variable mode gets a read-only thickness in column 3 and editable
		/// columns 4 to 7; every other row, and every row in fixed mode, gets the opposite. For
		/// example, in mode 1 a Variable row edits columns 4 to 7 while a Fixed row edits only
		/// column 3.
		/// </summary>
		private void UpdateCellStyles(bool fixedThickness)
		{
			for (int row = 0; row < layersGrid.RowCount; row++)
			{
				// Column 2 is bound to the int layer type, which is cast here to the enum.
				LayerType type = (LayerType)layersGrid[2, row].Value;
				bool variable = type == LayerType.Variable && !fixedThickness;

				layersGrid[3, row].Style = variable ? readOnlyCellStyle : editableCellStyle;
				layersGrid[3, row].ReadOnly = variable;

				for (int column = 4; column <= 7; column++)
				{
					layersGrid[column, row].Style = variable ? editableCellStyle : readOnlyCellStyle;
					layersGrid[column, row].ReadOnly = !variable;
				}
			}
		}

		/// <summary>
		/// Enables the layer and material commands from the current selection and sets the
		/// read-only state of the option text boxes. It also applies the cell styles and the
		/// highlighted column for the current mode: mode 0 highlights column 3, mode 1 column 4.
		/// </summary>
		private void UpdateControls()
		{
			// The construction search is offered only in mode 1.
			findConstructionButton.Enabled = modeComboBox.SelectedIndex > 0;

			if (layersGrid.SelectedCells.Count > 0)
			{
				resetMaterialButton.Enabled = false;
				DataGridViewCell cell;
				int rowIndex;
				DataRowView view;

				cell = layersGrid.SelectedCells[0];
				rowIndex = cell.RowIndex;
				view = cell.OwningRow.DataBoundItem as DataRowView;

				if (view != null)
				{
					MaterialDynamicWrapper wrapper = view.Row
						[ResourceLookup.lty(211274)] as MaterialDynamicWrapper;

					if (wrapper != null)
					{
						// Reset is offered only when the selected material carries user changes.
						resetMaterialButton.Enabled = wrapper.Material.UserChanges.Count > 0;
					}
				}

				editLayerButton.Enabled = true;
				// With rows 0 to 4, row 4 cannot move down and row 0 cannot move up.
				moveDownButton.Enabled = rowIndex < layersGrid.Rows.Count - 1;
				moveUpButton.Enabled = rowIndex > 0;
				removeLayerButton.Enabled = true;
				saveToLibraryButton.Enabled = true;
				editLayerMenuItem.Enabled = true;
				removeVariantMenuItem.Enabled = true;
			}
			else
			{
				editLayerButton.Enabled = false;
				resetMaterialButton.Enabled = false;
				moveDownButton.Enabled = false;
				moveUpButton.Enabled = false;
				removeLayerButton.Enabled = false;
				saveToLibraryButton.Enabled = false;
				editLayerMenuItem.Enabled = false;
				removeVariantMenuItem.Enabled = false;
			}

			controlValueTextBox.ReadOnly = !useControlCheckBox.Checked;

			replacementValueTextBox.ReadOnly = !customValueRadioButton.Checked;

			int activeColumn;

			if (modeComboBox.SelectedIndex == 0)
			{
				UpdateCellStyles(true);
				activeColumn = 3;
			}
			else
			{
				UpdateCellStyles(false);
				activeColumn = 4;
			}

			// Assigned only when different, so the grid is not updated needlessly.
			if (layersGrid.ActiveColumn != activeColumn)
				layersGrid.ActiveColumn = activeColumn;

			layersGrid.Invalidate();
		}

		/// <summary>
		/// Any property edit on the selected material is saved and republished at once. The
		/// property grid is then refreshed so it shows the values recomputed by
		/// UpdateMaterialParameters.
		/// </summary>
		private void PropertyGrid_PropertyValueChanged(object obj, PropertyValueChangedEventArgs e)
		{
			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());
			RefreshMaterialNames();
			propertyGrid.Refresh();
			UpdateControls();
			modified = true;
		}

		private void EditLayerMenuItem_Click(object obj, EventArgs e)
		{
			EditLayerButton_Click(obj, e);
		}

		private void RemoveLayerMenuItem_Click(object obj, EventArgs e)
		{
			RemoveLayerButton_Click(obj, e);
		}

		/// <summary>
		/// Searches for layer heights in the selected variant. It applies the options, lets the
		/// user choose the calculations, saves and publishes the stack, and reads the layers,
		/// design value, road bed type and calculation options back from the general calculation.
		/// It then checks the stack at its maximum heights. If that passes, SearchSolutions lists
		/// candidate height sets, a picker shows them, and the chosen set is written into the
		/// table. Returns true only when a set was applied.
		/// </summary>
		internal bool RecalculateLayers()
		{
			CalculationSolution solution;

			solution = GetDocument() as CalculationSolution;

			if (solution == null)
				return false;

			ApplyOptions(solution);

			if (layersTable.Rows.Count == 0)
			{
				MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionNotExist,
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			// The three arrays are indexed like solution.Calculations. Every calculation is
			// offered as selectable, and the dialog edits calcstatus in place.
			string[] calculations =
				new string[solution.Calculations.GetCount()];

			int i;
			bool[] calcstatus =
				new bool[solution.Calculations.GetCount()];

			bool[] selectable =
				new bool[solution.Calculations.GetCount()];

			for (i = 0; i < solution.Calculations.GetCount(); i++)
			{
				CalculationCollection.CalculationGroup group = solution.Calculations.GetCalculation(i);

				calculations[i] = group.GetName();
				calcstatus[i] = group.IsEnabled();

				selectable[i] = true;
			}

			if (!OptionsDialog.PromptOptions(calculations,
				calcstatus, selectable, () => CalculationOptionsDialog.EditCalculationOptions(solution)))
				return false;

			// The user's choices are written back before the search, so the enabled-calculation
			// list below reflects them.
			for (i = 0; i < solution.Calculations.GetCount(); i++)
			{
				solution.Calculations.GetCalculation(i).SetEnabled(calcstatus[i]);
			}

			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());

			GeneralCalculation gc;

			gc = PavementUtilities.GetGeneralCalculation(solution);

			if (gc == null)
				return false;

			IList<ConstructionLayer> layers;
			double designValue;
			RoadBedType rbt;
			CalculationOptions co;

			// All four values must be present in the general calculation; if any is missing, the
			// search stops with false and no message.
			if (!gc.TryGetValue(ResourceLookup.lty(211302), out layers) ||
				!gc.TryGetValue(ResourceLookup.lty(211344), out designValue) ||
				!gc.TryGetValue(ResourceLookup.lty(211374), out rbt) ||
				!gc.TryGetValue(ResourceLookup.lty(211402), out co))
				return false;

			ReinforcementGroup cons = solution.GetSettings().GetGroup(variantPager.GetSelectedIndex());

			double[] hgts = new double[cons.GetCount()];
			double[] hgtsmax = new double[hgts.Length];
			double[] steps = new double[hgts.Length];
			double[] prices = new double[hgts.Length];
			ReinforcementItem layer;

			// A Variable layer ranges from Weight to Pitch, while a fixed layer is pinned at
			// Thickness; Offset is the step and Length the price. For example, a Variable layer
			// with Weight 20, Pitch 40 and Offset 5 gives hgts 20, hgtsmax 40 and steps 5, while a
			// Fixed layer 30 thick gives 30 and 30.
			for (i = 0; i < cons.GetCount(); i++)
			{
				layer = cons.GetItem(i);

				if (layer.LayerType == LayerType.Variable)
				{
					hgts[i] = layer.Weight;
					hgtsmax[i] = layer.Pitch;
				}
				else
				{
					hgts[i] = layer.Thickness;
					hgtsmax[i] = layer.Thickness;
				}

				steps[i] = layer.Offset;
				prices[i] = layer.Length;
			}

			// The number of step combinations is compared with UserPreferences.DefaultTimeoutMs.
			// Above it, the user gets a message with the count and the search does not run.
			int recurse = PavementUtilities.CountStepCombinations(hgtsmax, hgts, steps);

			if (recurse > UserPreferences.DefaultTimeoutMs)
			{
				MessageBoxes.ShowMessageWithOptions(string.Format(
					RoadBed.Properties.Resources.sRecurseTooMany,
					recurse),
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);

				return false;
			}

			calculations = solution.Calculations.GetEnabledCalculationNames();
			// The trial stack takes material, type, price and age factor from the stored layers
			// but each height from hgtsmax, so this first run checks the stack at its thickest.
			var temp_layers = new List<ConstructionLayer>(layers.Count);

			for (i = 0; i < layers.Count; i++)
			{
				ConstructionLayer lyr = layers[i];

				temp_layers.Add(new ConstructionLayer
				(
					lyr.Material,
					lyr.LayerType,
					hgtsmax[i],
					lyr.Price,
					lyr.AgeFactor
				));
			}

			CalculationResult cr;

			PavementUtilities.ExecuteWithLayers(solution, calculations,
				temp_layers, out cr);

			// A null result means the run itself failed; errors in a result are listed one per
			// line in a single message.
			if (cr == null)
			{
				MessageBoxes.ShowMessageWithOptions(
					RoadBed.Properties.Resources.sConstructionCalculationFailed,
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);

				return false;
			}

			if (cr.HasErrors)
			{
				var sb = new StringBuilder();

				foreach (string err in cr.GetErrors())
					sb.AppendLine(err);

				MessageBoxes.ShowMessageWithOptions(sb.ToString(),
					MessageBoxButtons.OK,
					MessageBoxIcon.Hand);

				return false;
			}

			IList<PavementUtilities.SolutionResult> variants =
				PavementUtilities.SearchSolutions(solution, calculations, hgts, hgtsmax, steps);

			// With no candidates, the user may still send the maximum-height result to the report
			// before the method returns false.
			if (variants.Count == 0)
			{
				if (MessageBoxes.ShowMessageWithOptions(
					RoadBed.Properties.Resources.sConstructionCalculationNoVariants,
					MessageBoxButtons.YesNo,
					MessageBoxIcon.Question) == DialogResult.Yes && cr != null)
				{
					reportSection.WriteResultSection(cr, 65535);
				}

				return false;
			}

			// Shared by all picker callbacks. It overwrites temp_layers in place with the
			// variant's heights, position for position, and reruns the enabled calculations, so
			// each call replaces the heights left by the previous one.
			Func<PavementUtilities.SolutionResult, CalculationResult> calculateVariant = variant =>
			{
				for (int n = 0; n < temp_layers.Count; n++)
				{
					ConstructionLayer item = temp_layers[n];
					temp_layers[n] = new ConstructionLayer(item.Material, item.LayerType,
						variant.LayerHeights[n], item.Price, item.AgeFactor);
				}

				CalculationResult variantResult;
				PavementUtilities.ExecuteWithLayers(solution, calculations, temp_layers, out variantResult);
				return variantResult;
			};

			// Writes the variant's result to the report section only when its calculation has no
			// errors.
			Action<PavementUtilities.SolutionResult> applyLayerValues = variant =>
			{
				CalculationResult variantResult = calculateVariant(variant);

				if (!variantResult.HasErrors)
					reportSection.WriteResultSection(variantResult, 65535);
			};

			// Requires a successful heartbeat from UserPreferences; otherwise a message is shown
			// and nothing is calculated. When RejectInDemoMode returns true, it also supplies the
			// template and output paths. The report is then built from the variant's result and
			// opened if requested, and any exception is shown as a message.
			Action<PavementUtilities.SolutionResult> openResultDocument = variant =>
			{
				if (!UserPreferences.Instance.TryHeartbeat())
				{
					MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
					return;
				}

				CalculationResult variantResult = calculateVariant(variant);

				bool openDocument;
				string templatePath, outputPath;

				if (TemplateManagerDialog.RejectInDemoMode(solution.GetSolution(),
					out openDocument, out templatePath, out outputPath))
				{
					CalculationResultReport report = new CalculationResultReport(variantResult);

					try
					{
						report.Execute(templatePath, outputPath);

						if (openDocument)
							Process.Start(outputPath);
					}
					catch (Exception ex)
					{
						MessageBoxes.ShowMessageWithOptions(
							string.Format(RoadBed.Properties.Resources.sExceptionError, ex.Message),
							MessageBoxButtons.OK,
							MessageBoxIcon.Hand);
					}
				}
			};

			// Shows the export preview for an error-free variant, titled with the name of the
			// group stored as the solution's status.
			Action<PavementUtilities.SolutionResult> publishResult = variant =>
			{
				CalculationResult variantResult = calculateVariant(variant);

				if (!variantResult.HasErrors)
					DrawingPreviewForm.ShowExportUnavailable(variantResult,
						solution.GetSettings().GetGroup(solution.GetStatus()).GetName());
			};

			// Builds eight-column rows for the picker's report view, one per result item. Each row
			// holds the layer number counted from 1, the caption and the height with no decimals,
			// then the criterion name and four values when the criterion is in ConditionKeys, or
			// five empty strings otherwise. An erroneous result, or a missing item or parameter
			// list, gives null.
			Func<PavementUtilities.SolutionResult, IList<string[]>> buildReportRows = variant =>
			{
				CalculationResult variantResult = calculateVariant(variant);

				if (variantResult.HasErrors)
					return null;

				IList<ResultCalculationItem> items = variantResult.GetValue<IList<ResultCalculationItem>>(
					ResourceLookup.lty(897990), null);
				IList<MaterialParametersLayer> parameters = variantResult.GetValue<IList<MaterialParametersLayer>>(
					ResourceLookup.lty(898032), null);

				if (items == null || parameters == null)
					return null;

				var rows = new List<string[]>();

				for (int n = 0; n < items.Count; n++)
				{
					ResultCalculationItem item = items[n];
					// item.LayerIndex is a zero-based index into the parameter list, so layer
					// index 0 is shown as 1.
					MaterialParametersLayer parameter = parameters[item.LayerIndex];

					if (ReportValueHelpers.ConditionKeys.Contains(item.Cryteria))
					{
						rows.Add(new string[]
						{
							(item.LayerIndex + 1).ToString(),
							parameter.Caption,
							ValueConverter.FloatToStr(parameter.Height, 0),
							ReportLabels.ReportSectionName(item.Cryteria),
							item.MinValue,
							item.RealValue,
							item.Kpr,
							item.Kprtr
						});
					}
					else
					{
						rows.Add(new string[]
						{
							(item.LayerIndex + 1).ToString(),
							parameter.Caption,
							ValueConverter.FloatToStr(parameter.Height, 0),
							string.Empty,
							string.Empty,
							string.Empty,
							string.Empty,
							string.Empty
						});
					}
				}

				rows.Sort(ReportValueHelpers.SortOrderComparer.Ascending);

				return rows;
			};

			PavementUtilities.SolutionResult? r;

			// With UseEffectivityClass set, the comparison form is used and also gets the variant
			// name, the design value, and an effectivity class computed from the layers, road bed
			// type and design value. Otherwise the simpler report picker is used. Both are told
			// whether control is off.
			if ((co & CalculationOptions.UseEffectivityClass) == CalculationOptions.UseEffectivityClass)
			{
				r = VariantCompareForm.ShowVariantPicker(new[]
					{
						new KeyValuePair<string, IList<ConstructionLayer>>(cons.GetName(), layers)
					},
					variants,
					applyLayerValues,
					openResultDocument,
					publishResult,
					buildReportRows,
					designValue,
					VariantCompareForm.GetEffectivityClass(layers, rbt, designValue),
					!useControlCheckBox.Checked,
					true);
			}
			else
			{
				r = ReportPickerForm.SelectReport(layers,
					variants,
					applyLayerValues,
					openResultDocument,
					publishResult,
					!useControlCheckBox.Checked,
					true);
			}

			// No choice means nothing is written and the table keeps its heights.
			if (!r.HasValue)
				return false;

			layersTable.BeginLoadData();
			try
			{
				// Height i of the chosen set goes to table row i, so the set must hold one height
				// per row in table order. The stack is then saved, published and shown.
				for (i = 0; i < layersTable.Rows.Count; i++)
				{
					DataRow row = layersTable.Rows[i];
					row[ResourceLookup.lty(211444)] = r.Value.LayerHeights[i];
				}
			}
			finally
			{
				layersTable.EndLoadData();
			}

			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());
			RefreshMaterialNames();

			Invalidate();
			modified = true;

			return true;
		}

		/// <summary>
		/// The button is enabled only in mode 1; see UpdateControls.
		/// </summary>
		private void FindConstructionButton_Click(object obj, EventArgs e)
		{
			RecalculateLayers();
		}

		/// <summary>
		/// Restores the selected row's material from the library. The material's Handle is looked
		/// up in the first material module and, if absent, in the second. When found, a new wrapper
		/// for the library material replaces the row's wrapper and is shown in the property grid;
		/// when not found, nothing changes. Ignored while loading.
		/// </summary>
		private void ResetMaterialButton_Click(object obj, EventArgs e)
		{
			if (layersGrid.SelectedCells.Count > 0 && !updating)
			{
				CalculationDocument document = GetDocument();
				DataGridViewCell cell = layersGrid.SelectedCells[0];
				DataRowView view = cell.OwningRow.DataBoundItem as DataRowView;

				if (view != null)
				{
					SolutionBase.SolutionModule materials = document.GetSolution().CreateModule(ResourceLookup.lty(211468));
					SolutionBase.SolutionModule forcedMaterials = document.GetSolution().CreateModule(ResourceLookup.lty(211490));
					MaterialDynamicWrapper wrapper = view.Row[ResourceLookup.lty(211522)] as MaterialDynamicWrapper;

					if (materials != null && forcedMaterials != null && wrapper != null)
					{
						string handle = wrapper.Material.Handle;
						RoadBedCollection<Material> collection = materials.GetObject<RoadBedCollection<Material>>();
						Material original = collection[handle];

						if (original == null)
						{
							collection = forcedMaterials.GetObject<RoadBedCollection<Material>>();
							original = collection[handle];
						}

						if (original != null)
						{
							view.BeginEdit();
							try
							{
								view.Row[ResourceLookup.lty(211550)] =
									PavementUtilities.CreateDynamicWrapper(GetDocument(), original, true, false);
							}
							finally
							{
								view.EndEdit();
							}

							propertyGrid.SelectedObject = view.Row[ResourceLookup.lty(211578)];

							SaveLayers(variantPager.GetSelectedIndex());
							StoreLayersInCalculation(variantPager.GetSelectedIndex());
							RefreshMaterialNames();

							modified = true;
						}
					}
				}
			}

			UpdateControls();
		}

		/// <summary>
		/// A double-click on column 1, the material name, opens the same material picker as the
		/// edit button.
		/// </summary>
		private void LayersGrid_CellMouseDoubleClick(object obj, DataGridViewCellMouseEventArgs e)
		{
			if (e.ColumnIndex == 1)
				EditLayerButton_Click(obj, e);
		}

		/// <summary>
		/// Turns the selected row's material into a library material. CloneMaterial returns the
		/// copy, or null when cancelled. The copy replaces the row's wrapper, so the row now refers
		/// to the new material, and it is added to the module's collection, which is then
		/// refreshed. Here rwindex holds the column index and clindex the row index.
		/// </summary>
		private void SaveToLibraryButton_Click(object obj, EventArgs e)
		{
			CalculationDocument document;
			SolutionBase.SolutionModule module;

			DataTable table;
			int rwindex, clindex;
			DataRow row;
			RoadBedCollection<Material> materials;
			MaterialDynamicWrapper wrap;
			DataGridViewRow gridRow;
			Material material;

			if (layersGrid.SelectedCells.Count > 0)
			{
				document = GetDocument();
				module = document.GetSolution().CreateModule(ResourceLookup.lty(211606));

				if (module != null)
				{
					layersGrid.EndEdit();

					if ((table = layersTable) != null)
					{
						rwindex = layersGrid.SelectedCells[0].ColumnIndex;
						clindex = layersGrid.SelectedCells[0].RowIndex;

						row = table.Rows[clindex];

						wrap = (MaterialDynamicWrapper)row[ResourceLookup.lty(211638)];

						material = MaterialLibraryDialog.CloneMaterial(wrap.Material);

						if (material != null)
						{
							table.BeginLoadData();

							try
							{
								row[ResourceLookup.lty(211666)] =
									PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, false);
							}
							finally
							{
								table.EndLoadData();
							}

							gridRow = layersGrid.Rows[clindex];
							gridRow.Cells[rwindex].Selected = true;
							gridRow.Selected = true;

							materials = module.GetObject<RoadBedCollection<Material>>();

							materials.Add(material);
							module.Refresh();
						}
					}
				}
			}
		}

		/// <summary>
		/// On right-click, the cell is selected first so the menu commands act on it. e.X and e.Y
		/// are relative to the cell, so the origin of the cell's display rectangle is added to
		/// place the menu in grid coordinates.
		/// </summary>
		private void LayersGrid_CellMouseDown(object obj, DataGridViewCellMouseEventArgs e)
		{
			Rectangle rect;

			if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
			{
				layersGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;

				rect = layersGrid.GetCellDisplayRectangle(
					e.ColumnIndex, e.RowIndex, false);

				layerContextMenu.Show(layersGrid, rect.X + e.X, rect.Y + e.Y);
			}
		}

		/// <summary>
		/// Data errors raised by the grid are not rethrown.
		/// </summary>
		private void LayersGrid_DataError(object obj, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}

		/// <summary>
		/// Clicking the header of the thickness column, index 3, switches to mode 0; any other
		/// header switches to mode 1. The combo handler then updates the solution's lock state.
		/// </summary>
		private void LayersGrid_ColumnClicked(object obj, GroupedDataGridView.ColumnClickEventArgs2 e)
		{
			modeComboBox.SelectedIndex = e.ColumnIndex() == 3 ? 0 : 1;
		}

		/// <summary>
		/// Mode 0 locks the solution and mode 1 unlocks it; skipped while DoInit sets the combo.
		/// </summary>
		private void ModeComboBox_SelectedIndexChanged(object obj, EventArgs e)
		{
			if (suppressModeChange)
				return;

			CalculationSolution solution = GetDocument() as CalculationSolution;

			if (solution != null)
				solution.SetLocked(modeComboBox.SelectedIndex == 0);

			UpdateControls();
		}

		/// <summary>
		/// Both help labels share this handler, and the sender itself is passed to the help
		/// provider.
		/// </summary>
		private void HelpLabel_Click(object obj, EventArgs e)
		{
			helpProvider.OpenHelpLink((Component)obj);
		}

		/// <summary>
		/// Every cell of a row shows its material's description as its tip; header cells, which
		/// have a negative row index, get an empty tip.
		/// </summary>
		private void LayersGrid_CellToolTipTextNeeded(object obj, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			e.ToolTipText = string.Empty;

			if (e.RowIndex < 0)
				return;

			DataRowView view;
			MaterialDynamicWrapper wrapper;
			DataGridViewCell cell;

			cell = layersGrid[e.ColumnIndex, e.RowIndex];

			if (cell == null)
				return;

			view = cell.OwningRow.DataBoundItem as DataRowView;

			if (view != null)
			{
				wrapper = view.Row[ResourceLookup.lty(211694)]
					as MaterialDynamicWrapper;

				if (wrapper != null)
				{
					e.ToolTipText = wrapper.Description;
				}
			}
		}

		/// <summary>
		/// Only the material column, index 1, shows the help tooltip, with markup stripped from the
		/// description.
		/// </summary>
		private void LayersGrid_CellMouseEnter(object obj, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex < 0)
				return;

			if (e.ColumnIndex != 1)
				return;

			DataRowView view;
			MaterialDynamicWrapper wrapper;
			DataGridViewCell cell;

			cell = layersGrid[e.ColumnIndex, e.RowIndex];

			if (cell == null)
				return;

			view = cell.OwningRow.DataBoundItem as DataRowView;

			if (view != null)
			{
				wrapper = view.Row[ResourceLookup.lty(211722)]
					as MaterialDynamicWrapper;

				if (wrapper != null)
				{
					helpProvider.ShowTooltip(RoadBed.Properties.Resources.sMaterial,
						PavementUtilities.StripMarkup(wrapper.Description));
				}
			}
		}

		private void LayersGrid_CellMouseLeave(object obj, DataGridViewCellEventArgs e)
		{
			helpProvider.HideTooltip();
		}

		/// <summary>
		/// User option changes are committed immediately and ignored while LoadLayers fills the
		/// controls. This handler also refreshes the controls, because the checkbox toggles the
		/// value box's read-only state.
		/// </summary>
		private void UseControlCheckBox_CheckedChanged(object obj, EventArgs e)
		{
			if (updating)
				return;

			CommitOptions();
			UpdateControls();
			modified = true;
		}

		/// <summary>
		/// Validated and TextChanged both commit, so the value reaches the calculation while it is
		/// typed and again when focus leaves.
		/// </summary>
		private void ControlValueTextBox_Validated(object obj, EventArgs e)
		{
			if (updating)
				return;

			CommitOptions();
			modified = true;
		}

		private void ControlValueTextBox_TextChanged(object obj, EventArgs e)
		{
			if (updating)
				return;

			CommitOptions();
			modified = true;
		}

		/// <summary>
		/// All three radio buttons share this handler; it fires for the button being cleared as
		/// well as the one being checked.
		/// </summary>
		private void ModeRadioButton_CheckedChanged(object obj, EventArgs e)
		{
			if (updating)
				return;

			CommitOptions();
			UpdateControls();
			modified = true;
		}

		private void ReplacementValueTextBox_TextChanged(object obj, EventArgs e)
		{
			if (updating)
				return;

			CommitOptions();
			modified = true;
		}

		private void ReplacementValueTextBox_Validated(object obj, EventArgs e)
		{
			if (updating)
				return;

			CommitOptions();
			modified = true;
		}

		/// <summary>
		/// Adds a replacement ground layer above the bottom layer when the calculation calls for
		/// one. All calculations are disabled for the duration, and their flags are restored in
		/// finally. Every layer must be non-Fixed; the stack is run once, and a missing result
		/// value means no replacement is needed. The user then picks an unlinked ground material.
		/// Its height starts at max(1, 150 − depth) and grows by one unit per rerun until
		/// NeedReplacement reports false, or fails when the height reaches ten times the start.
		/// </summary>
		private void ReplaceGroundButton_Click(object obj, EventArgs e)
		{
			CalculationSolution solution = GetDocument() as CalculationSolution;

			if (solution == null)
				return;

			ApplyOptions(solution);

			if (layersTable.Rows.Count == 0)
			{
				MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionNotExist,
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			int i;
			// calcstatus saves each flag before it is cleared.
			bool[] calcstatus = new bool[solution.Calculations.GetCount()];

			for (i = 0; i < solution.Calculations.GetCount(); i++)
			{
				calcstatus[i] = solution.Calculations.GetCalculation(i).IsEnabled();
				solution.Calculations.GetCalculation(i).SetEnabled(false);
			}

			try
			{
				SaveLayers(variantPager.GetSelectedIndex());
				StoreLayersInCalculation(variantPager.GetSelectedIndex());

				GeneralCalculation gc = PavementUtilities.GetGeneralCalculation(solution);

				if (gc == null)
					return;

				IList<ConstructionLayer> layers;

				if (!gc.TryGetValue(ResourceLookup.lty(211750), out layers))
					return;

				string[] calculations = solution.Calculations.GetEnabledCalculationNames();
				var temp_layers = new List<ConstructionLayer>(layers.Count);

				for (i = 0; i < layers.Count; i++)
				{
					ConstructionLayer lyr = layers[i];

					// A Fixed layer anywhere in the stack stops the method with the failure
					// message.
					if (lyr.LayerType == LayerType.Fixed)
					{
						MessageBoxes.ShowMessageWithOptions(
							RoadBed.Properties.Resources.sConstructionCalculationFailed,
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}

					temp_layers.Add(new ConstructionLayer(lyr.Material, lyr.LayerType,
						lyr.Height, lyr.Price, lyr.AgeFactor));
				}

				CalculationResult cr;

				PavementUtilities.ExecuteWithLayers(solution, calculations, temp_layers, out cr);

				if (cr == null)
				{
					MessageBoxes.ShowMessageWithOptions(
						RoadBed.Properties.Resources.sConstructionCalculationFailed,
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}

				if (cr.HasErrors)
				{
					var sb = new StringBuilder();

					foreach (string err in cr.GetErrors())
						sb.AppendLine(err);

					MessageBoxes.ShowMessageWithOptions(sb.ToString(),
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}

				double fc;

				if (!cr.TryGetValue<double>(ResourceLookup.lty(211792), out fc))
				{
					MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.
						sReplacementNotNeeded,
						MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}

				SolutionBase.SolutionModule materials = solution.GetSolution().CreateModule(ResourceLookup.lty(211830));
				SolutionBase.SolutionModule forcedMaterials = solution.GetSolution().CreateModule(ResourceLookup.lty(211852));

				if (materials == null || forcedMaterials == null)
					return;

				// The bottom layer's material is preselected only when it is a linked ground;
				// otherwise the picker starts empty. Either way, it offers only materials that are
				// RoadBedNotLinkedGround.
				Material ground = temp_layers[temp_layers.Count - 1].Material as RoadBedLinkedGround;

				if (!MaterialPickerDialog.SelectMaterial(
					materials.GetObject<RoadBedCollection<Material>>(),
					forcedMaterials.GetObject<RoadBedCollection<Material>>(),
					material => material is RoadBedNotLinkedGround,
					ref ground))
					return;

				// For example, depth 120 gives a start height of 30 and a limit of 300, while
				// depth 200 gives max(1, −50) = 1 and a limit of 10.
				double depth = cr.GetValue<double>(ResourceLookup.lty(211884), 0d);
				double height = Math.Max(1d, 150d - depth);
				double maxHeight = height * 10d;

				// The trial ground layer goes just above the last layer and is overwritten at
				// Count − 2 on each pass.
				temp_layers.Insert(temp_layers.Count - 1,
					new ConstructionLayer(ground, LayerType.Variable, height, 0d, 1d));

				while (true)
				{
					temp_layers[temp_layers.Count - 2] =
						new ConstructionLayer(ground, LayerType.Variable, height, 0d, 1d);

					PavementUtilities.ExecuteWithLayers(solution, calculations, temp_layers, out cr);

					IList<MaterialParametersLayer> parameters = cr.GetValue<IList<MaterialParametersLayer>>(
						ResourceLookup.lty(211912), null);

					if (parameters == null)
					{
						MessageBoxes.ShowMessageWithOptions(
							RoadBed.Properties.Resources.sConstructionCalculationFailed,
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}

					Loading loading = cr.GetValue<Loading>(ResourceLookup.lty(211942), null);

					// NeedReplacement is asked with the result's parameters, calculation options,
					// zone and the loading's dynamic value; false means the current height is
					// enough.
					if (!Pnst2021ConstructionCalculation.NeedReplacement(parameters,
						cr.GetValue<CalculationOptions>(ResourceLookup.lty(211960), default(CalculationOptions)),
						cr.GetValue<Zone>(ResourceLookup.lty(212002)),
						loading.Ddynamic))
					{
						layersGrid.EndEdit();

						DataTable table = layersTable;

						if (table != null)
						{
							int last = table.Rows.Count - 1;

							table.BeginLoadData();
							try
							{
								MaterialDynamicWrapper wrapper =
									PavementUtilities.CreateDynamicWrapper(GetDocument(), ground, true, false);
								wrapper.Name = Material.WeakName(wrapper.Name, true);

								// The new row is appended and then swapped with the former last
								// row, so the ground sits above the bottom layer in the table, as
								// in the trial stack. Its wrapper name has first passed through
								// Material.WeakName.
								table.Rows.Add(height, 0d, 0d, 0d, 1d, wrapper, 0);

								object[] a = table.Rows[last].ItemArray;
								object[] t = table.Rows[last + 1].ItemArray;
								table.Rows[last].ItemArray = t;
								table.Rows[last + 1].ItemArray = a;
							}
							finally
							{
								table.EndLoadData();
							}

							// The inserted row is now second to last, and its layer type cell is
							// selected.
							DataGridViewRow row = layersGrid.Rows[layersGrid.Rows.Count - 2];
							row.Cells[2].Selected = true;

							SaveLayers(variantPager.GetSelectedIndex());
							StoreLayersInCalculation(variantPager.GetSelectedIndex());
							RefreshMaterialNames();
							UpdateControls();

							modified = true;
						}

						return;
					}

					// The height reached the limit without passing, so the search fails.
					if (ValueConverter.CompareValue(height, maxHeight) >= 0)
					{
						MessageBoxes.ShowMessageWithOptions(
							RoadBed.Properties.Resources.sConstructionCalculationFailed,
							MessageBoxButtons.OK, MessageBoxIcon.Hand);
						return;
					}

					height++;
				}
			}
			finally
			{
				// Restores every flag saved in calcstatus, including after the early returns
				// above.
				for (i = 0; i < solution.Calculations.GetCount(); i++)
					solution.Calculations.GetCalculation(i).SetEnabled(calcstatus[i]);
			}
		}

		/// <summary>
		/// Disposes the components container created by InitializeComponent.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		// Constructor the editors call (no file held it).
		public ConstructionPage(Documents.CalculationDocument document, ReportSections.ReportSectionBase reportSection)
			: base(document)
		{
			// Both cell styles must exist before InitializeComponent and before any
			// UpdateCellStyles call; the read-only style differs only by its Control back colour.
			components = null;
			this.reportSection = reportSection;
			editableCellStyle = new DataGridViewCellStyle();
			readOnlyCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.SystemColors.Control };
			InitializeComponent();
		}

		/// <summary>
		/// Builds the layout. The binding source binds the grid to the layers table inside the data
		/// set. Grid columns are fixed by index: 0 number, 1 material, 2 layer type, 3 thickness
		/// and 4 to 7 the variable columns, which the handlers address by index. The layer type
		/// combo column draws its items from the same data set, and the mode combo holds two
		/// entries, where index 0 is the locked mode.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ConstructionPage));
			DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
			DataGridViewCellStyle numberCellStyle = new DataGridViewCellStyle();
			tabContextMenu = new ContextMenuStrip(components);
			addVariantMenuItem = new ToolStripMenuItem();
			copyVariantMenuItem = new ToolStripMenuItem();
			renameVariantMenuItem = new ToolStripMenuItem();
			variantMenuSeparator = new ToolStripSeparator();
			removeVariantMenuItem = new ToolStripMenuItem();
			imageList = new ImageList(components);
			layerContextMenu = new ContextMenuStrip(components);
			editLayerMenuItem = new ToolStripMenuItem();
			layerMenuSeparator = new ToolStripSeparator();
			removeLayerMenuItem = new ToolStripMenuItem();
			bindingSource = new BindingSource(components);
			dataSet = new DataSet();
			layersTable = new DataTable();
			thicknessColumn = new DataColumn();
			lengthColumn = new DataColumn();
			weightColumn = new DataColumn();
			pitchColumn = new DataColumn();
			offsetColumn = new DataColumn();
			materialColumn = new DataColumn();
			layerTypeColumn = new DataColumn();
			layerTypesTable = new DataTable();
			layerTypeNameColumn = new DataColumn();
			layerTypeValueColumn = new DataColumn();
			renameTextBox = new TextBox();
			borderedPanel = new BorderedPanel();
			splitContainer = new SplitContainer();
			layersGrid = new GroupedDataGridView();
			numberGridColumn = new DataGridViewTextBoxColumn();
			materialGridColumn = new DataGridViewTextBoxColumn();
			layerTypeGridColumn = new DataGridViewComboBoxColumn();
			thicknessGridColumn = new DataGridViewTextBoxColumn();
			variableGridColumn1 = new DataGridViewTextBoxColumn();
			variableGridColumn2 = new DataGridViewTextBoxColumn();
			variableGridColumn3 = new DataGridViewTextBoxColumn();
			variableGridColumn4 = new DataGridViewTextBoxColumn();
			optionsLayoutPanel = new TableLayoutPanel();
			useControlCheckBox = new CheckBox();
			controlHelpLabel = new ClickableLabel();
			controlValueTextBox = new TextBox();
			replacementGroupBox = new GroupBox();
			secondModeRadioButton = new RadioButton();
			customValueRadioButton = new RadioButton();
			firstModeRadioButton = new RadioButton();
			replacementHelpLabel = new ClickableLabel();
			replacementValueTextBox = new TextBox();
			parametersGroupBox = new GroupBox();
			parametersPanel = new Panel();
			propertyGrid = new PropertyGrid();
			materialToolStrip = new ToolStrip();
			resetMaterialButton = new ToolStripButton();
			saveToLibraryButton = new ToolStripButton();
			noParametersLabel = new Label();
			layersToolStrip = new ToolStrip();
			addLayerButton = new ToolStripButton();
			editLayerButton = new ToolStripButton();
			removeLayerButton = new ToolStripButton();
			toolStripSeparator1 = new ToolStripSeparator();
			moveUpButton = new ToolStripButton();
			moveDownButton = new ToolStripButton();
			toolStripSeparator2 = new ToolStripSeparator();
			replaceGroundButton = new ToolStripButton();
			toolStripSeparator3 = new ToolStripSeparator();
			findConstructionButton = new ToolStripButton();
			variantPager = new PagingBar();
			helpProvider = new HelpTooltips.HelpProvider();
			topPanel = new Panel();
			modePanel = new Panel();
			modeComboBox = new ComboBox();
			modeLabel = new Label();
			tabContextMenu.SuspendLayout();
			layerContextMenu.SuspendLayout();
			((ISupportInitialize)bindingSource).BeginInit();
			((ISupportInitialize)dataSet).BeginInit();
			((ISupportInitialize)layersTable).BeginInit();
			((ISupportInitialize)layerTypesTable).BeginInit();
			borderedPanel.SuspendLayout();
			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			((ISupportInitialize)layersGrid).BeginInit();
			optionsLayoutPanel.SuspendLayout();
			replacementGroupBox.SuspendLayout();
			parametersGroupBox.SuspendLayout();
			parametersPanel.SuspendLayout();
			materialToolStrip.SuspendLayout();
			layersToolStrip.SuspendLayout();
			topPanel.SuspendLayout();
			modePanel.SuspendLayout();
			SuspendLayout();
			//
			// tabContextMenu
			//
			helpProvider.SetHelpDescription(tabContextMenu, "");
			helpProvider.SetHelpLink(tabContextMenu, "");
			helpProvider.SetHelpTitle(tabContextMenu, "");
			tabContextMenu.Items.AddRange(new ToolStripItem[] {
				addVariantMenuItem,
				copyVariantMenuItem,
				renameVariantMenuItem,
				variantMenuSeparator,
				removeVariantMenuItem});
			tabContextMenu.Name = ResourceLookup.lty(212014);
			tabContextMenu.Size = new Size(162, 98);
			//
			// addVariantMenuItem
			//
			helpProvider.SetHelpDescription(addVariantMenuItem, "");
			helpProvider.SetHelpLink(addVariantMenuItem, "");
			helpProvider.SetHelpTitle(addVariantMenuItem, "");
			addVariantMenuItem.Name = ResourceLookup.lty(212048);
			addVariantMenuItem.Size = new Size(161, 22);
			addVariantMenuItem.Text = ResourceLookup.lty(212064);
			addVariantMenuItem.Click += new EventHandler(AddVariantMenuItem_Click);
			//
			// copyVariantMenuItem
			//
			helpProvider.SetHelpDescription(copyVariantMenuItem, "");
			helpProvider.SetHelpLink(copyVariantMenuItem, "");
			helpProvider.SetHelpTitle(copyVariantMenuItem, "");
			copyVariantMenuItem.Name = ResourceLookup.lty(212078);
			copyVariantMenuItem.Size = new Size(161, 22);
			copyVariantMenuItem.Text = ResourceLookup.lty(212096);
			copyVariantMenuItem.Click += new EventHandler(CopyVariantMenuItem_Click);
			//
			// renameVariantMenuItem
			//
			helpProvider.SetHelpDescription(renameVariantMenuItem, "");
			helpProvider.SetHelpLink(renameVariantMenuItem, "");
			helpProvider.SetHelpTitle(renameVariantMenuItem, "");
			renameVariantMenuItem.Name = ResourceLookup.lty(212120);
			renameVariantMenuItem.Size = new Size(161, 22);
			renameVariantMenuItem.Text = ResourceLookup.lty(212142);
			renameVariantMenuItem.Click += new EventHandler(RenameVariantMenuItem_Click);
			//
			// variantMenuSeparator
			//
			helpProvider.SetHelpDescription(variantMenuSeparator, "");
			helpProvider.SetHelpLink(variantMenuSeparator, "");
			helpProvider.SetHelpTitle(variantMenuSeparator, "");
			variantMenuSeparator.Name = ResourceLookup.lty(212172);
			variantMenuSeparator.Size = new Size(158, 6);
			//
			// removeVariantMenuItem
			//
			helpProvider.SetHelpDescription(removeVariantMenuItem, "");
			helpProvider.SetHelpLink(removeVariantMenuItem, "");
			helpProvider.SetHelpTitle(removeVariantMenuItem, "");
			removeVariantMenuItem.Name = ResourceLookup.lty(212214);
			removeVariantMenuItem.Size = new Size(161, 22);
			removeVariantMenuItem.Text = ResourceLookup.lty(212236);
			removeVariantMenuItem.Click += new EventHandler(RemoveVariantMenuItem_Click);
			//
			// imageList
			//
			imageList.ImageStream = (ImageListStreamer)resources.GetObject(ResourceLookup.lty(212254));
			imageList.TransparentColor = Color.Transparent;
			imageList.Images.SetKeyName(0, ResourceLookup.lty(212294));
			//
			// layerContextMenu
			//
			helpProvider.SetHelpDescription(layerContextMenu, "");
			helpProvider.SetHelpLink(layerContextMenu, "");
			helpProvider.SetHelpTitle(layerContextMenu, "");
			layerContextMenu.Items.AddRange(new ToolStripItem[] {
				editLayerMenuItem,
				layerMenuSeparator,
				removeLayerMenuItem});
			layerContextMenu.Name = ResourceLookup.lty(212342);
			layerContextMenu.Size = new Size(138, 54);
			//
			// editLayerMenuItem
			//
			helpProvider.SetHelpDescription(editLayerMenuItem, "");
			helpProvider.SetHelpLink(editLayerMenuItem, "");
			helpProvider.SetHelpTitle(editLayerMenuItem, "");
			editLayerMenuItem.Name = ResourceLookup.lty(212380);
			editLayerMenuItem.Size = new Size(137, 22);
			editLayerMenuItem.Text = ResourceLookup.lty(212418);
			editLayerMenuItem.Click += new EventHandler(EditLayerMenuItem_Click);
			//
			// layerMenuSeparator
			//
			helpProvider.SetHelpDescription(layerMenuSeparator, "");
			helpProvider.SetHelpLink(layerMenuSeparator, "");
			helpProvider.SetHelpTitle(layerMenuSeparator, "");
			layerMenuSeparator.Name = ResourceLookup.lty(212444);
			layerMenuSeparator.Size = new Size(134, 6);
			//
			// removeLayerMenuItem
			//
			helpProvider.SetHelpDescription(removeLayerMenuItem, "");
			helpProvider.SetHelpLink(removeLayerMenuItem, "");
			helpProvider.SetHelpTitle(removeLayerMenuItem, "");
			removeLayerMenuItem.Name = ResourceLookup.lty(212486);
			removeLayerMenuItem.Size = new Size(137, 22);
			removeLayerMenuItem.Text = ResourceLookup.lty(212524);
			removeLayerMenuItem.Click += new EventHandler(RemoveLayerMenuItem_Click);
			//
			// bindingSource
			//
			bindingSource.DataSource = dataSet;
			// The member is the layers table, named under its own id below.
			bindingSource.DataMember = ResourceLookup.lty(212604);
			//
			// dataSet
			//
			dataSet.DataSetName = ResourceLookup.lty(212576);
			dataSet.Tables.AddRange(new DataTable[] {
				layersTable,
				layerTypesTable});
			//
			// layersTable
			//
			layersTable.Columns.AddRange(new DataColumn[] {
				thicknessColumn,
				lengthColumn,
				weightColumn,
				pitchColumn,
				offsetColumn,
				materialColumn,
				layerTypeColumn});
			layersTable.TableName = ResourceLookup.lty(212604);
			//
			// thicknessColumn
			//
			thicknessColumn.AllowDBNull = false;
			thicknessColumn.Caption = ResourceLookup.lty(212638);
			thicknessColumn.ColumnName = ResourceLookup.lty(212664);
			thicknessColumn.DataType = typeof(double);
			thicknessColumn.DefaultValue = 0d;
			//
			// lengthColumn
			//
			lengthColumn.AllowDBNull = false;
			lengthColumn.Caption = ResourceLookup.lty(212688);
			lengthColumn.ColumnName = ResourceLookup.lty(212722);
			lengthColumn.DataType = typeof(double);
			lengthColumn.DefaultValue = 0d;
			//
			// weightColumn
			//
			weightColumn.AllowDBNull = false;
			weightColumn.ColumnName = ResourceLookup.lty(212744);
			weightColumn.DataType = typeof(double);
			weightColumn.DefaultValue = 0d;
			//
			// pitchColumn
			//
			pitchColumn.AllowDBNull = false;
			pitchColumn.ColumnName = ResourceLookup.lty(212762);
			pitchColumn.DataType = typeof(double);
			pitchColumn.DefaultValue = 0d;
			//
			// offsetColumn
			//
			offsetColumn.AllowDBNull = false;
			offsetColumn.ColumnName = ResourceLookup.lty(212780);
			offsetColumn.DataType = typeof(double);
			offsetColumn.DefaultValue = 0d;
			//
			// materialColumn
			//
			materialColumn.ColumnName = ResourceLookup.lty(212800);
			materialColumn.DataType = Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777242));
			//
			// layerTypeColumn
			//
			layerTypeColumn.AllowDBNull = false;
			layerTypeColumn.ColumnName = ResourceLookup.lty(212828);
			layerTypeColumn.DataType = typeof(int);
			layerTypeColumn.DefaultValue = 0;
			//
			// layerTypesTable
			//
			layerTypesTable.Columns.AddRange(new DataColumn[] {
				layerTypeNameColumn,
				layerTypeValueColumn});
			layerTypesTable.TableName = ResourceLookup.lty(212858);
			//
			// layerTypeNameColumn
			//
			layerTypeNameColumn.AllowDBNull = false;
			layerTypeNameColumn.Caption = ResourceLookup.lty(212884);
			layerTypeNameColumn.ColumnName = ResourceLookup.lty(212922);
			//
			// layerTypeValueColumn
			//
			layerTypeValueColumn.Caption = ResourceLookup.lty(212960);
			layerTypeValueColumn.ColumnName = ResourceLookup.lty(213000);
			layerTypeValueColumn.DataType = typeof(int);
			//
			// renameTextBox
			//
			helpProvider.SetHelpDescription(renameTextBox, "");
			helpProvider.SetHelpLink(renameTextBox, "");
			helpProvider.SetHelpTitle(renameTextBox, "");
			renameTextBox.Location = new Point(363, 451);
			renameTextBox.Multiline = true;
			renameTextBox.Name = ResourceLookup.lty(213040);
			renameTextBox.Size = new Size(100, 23);
			renameTextBox.TabIndex = 0;
			renameTextBox.Visible = false;
			renameTextBox.KeyDown += new KeyEventHandler(RenameTextBox_KeyDown);
			renameTextBox.Leave += new EventHandler(RenameTextBox_Leave);
			//
			// borderedPanel
			//
			borderedPanel.Controls.Add(splitContainer);
			borderedPanel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(borderedPanel, "");
			helpProvider.SetHelpLink(borderedPanel, "");
			helpProvider.SetHelpTitle(borderedPanel, "");
			borderedPanel.Location = new Point(0, 43);
			borderedPanel.Margin = new Padding(5);
			borderedPanel.Name = ResourceLookup.lty(213060);
			borderedPanel.Padding = new Padding(5);
			borderedPanel.Size = new Size(729, 398);
			borderedPanel.TabIndex = 2;
			//
			// splitContainer
			//
			splitContainer.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(splitContainer, "");
			helpProvider.SetHelpLink(splitContainer, "");
			helpProvider.SetHelpTitle(splitContainer, "");
			splitContainer.Location = new Point(5, 5);
			splitContainer.Margin = new Padding(3, 4, 3, 4);
			splitContainer.Name = ResourceLookup.lty(213082);
			//
			// splitContainer.Panel1
			//
			splitContainer.Panel1.Controls.Add(layersGrid);
			splitContainer.Panel1.Controls.Add(optionsLayoutPanel);
			helpProvider.SetHelpDescription(splitContainer.Panel1, "");
			helpProvider.SetHelpLink(splitContainer.Panel1, "");
			helpProvider.SetHelpTitle(splitContainer.Panel1, "");
			//
			// splitContainer.Panel2
			//
			splitContainer.Panel2.Controls.Add(parametersGroupBox);
			helpProvider.SetHelpDescription(splitContainer.Panel2, "");
			helpProvider.SetHelpLink(splitContainer.Panel2, "");
			helpProvider.SetHelpTitle(splitContainer.Panel2, "");
			splitContainer.Size = new Size(719, 388);
			splitContainer.SplitterDistance = 494;
			splitContainer.SplitterWidth = 5;
			splitContainer.TabIndex = 4;
			//
			// layersGrid
			//
			layersGrid.AllowUserToAddRows = false;
			layersGrid.AllowUserToDeleteRows = false;
			layersGrid.AllowUserToResizeRows = false;
			layersGrid.AutoGenerateColumns = false;
			layersGrid.BackgroundColor = SystemColors.Window;
			layersGrid.ActiveColumn = -1;
			headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			headerCellStyle.BackColor = SystemColors.Control;
			headerCellStyle.Font = new Font(ResourceLookup.lty(213116), 9.75f);
			headerCellStyle.ForeColor = SystemColors.WindowText;
			headerCellStyle.Padding = new Padding(0, 15, 0, 15);
			headerCellStyle.SelectionBackColor = SystemColors.Highlight;
			headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
			headerCellStyle.WrapMode = DataGridViewTriState.True;
			layersGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
			layersGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			layersGrid.Columns.AddRange(new DataGridViewColumn[] {
				numberGridColumn,
				materialGridColumn,
				layerTypeGridColumn,
				thicknessGridColumn,
				variableGridColumn1,
				variableGridColumn2,
				variableGridColumn3,
				variableGridColumn4});
			layersGrid.DataSource = bindingSource;
			layersGrid.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(layersGrid, "");
			helpProvider.SetHelpLink(layersGrid, "");
			helpProvider.SetHelpTitle(layersGrid, "");
			layersGrid.Location = new Point(0, 0);
			layersGrid.Margin = new Padding(3, 4, 3, 4);
			layersGrid.MultiSelect = false;
			layersGrid.Name = ResourceLookup.lty(213132);
			layersGrid.RowHeadersVisible = false;
			layersGrid.ShowCellToolTips = false;
			layersGrid.Size = new Size(494, 227);
			layersGrid.TabIndex = 0;
			layersGrid.ColumnClicked += new EventHandler<GroupedDataGridView.ColumnClickEventArgs2>(LayersGrid_ColumnClicked);
			layersGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(LayersGrid_CellMouseDoubleClick);
			layersGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(LayersGrid_CellMouseDown);
			layersGrid.CellMouseEnter += new DataGridViewCellEventHandler(LayersGrid_CellMouseEnter);
			layersGrid.CellMouseLeave += new DataGridViewCellEventHandler(LayersGrid_CellMouseLeave);
			layersGrid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(LayersGrid_CellToolTipTextNeeded);
			layersGrid.DataError += new DataGridViewDataErrorEventHandler(LayersGrid_DataError);
			layersGrid.SelectionChanged += new EventHandler(LayersGrid_SelectionChanged);
			//
			// numberGridColumn
			//
			numberCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			numberGridColumn.DefaultCellStyle = numberCellStyle;
			numberGridColumn.FillWeight = 20f;
			numberGridColumn.HeaderText = "";
			numberGridColumn.MinimumWidth = 20;
			numberGridColumn.Name = ResourceLookup.lty(213166);
			numberGridColumn.ReadOnly = true;
			numberGridColumn.Resizable = DataGridViewTriState.False;
			numberGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			numberGridColumn.Width = 20;
			//
			// materialGridColumn
			//
			materialGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			materialGridColumn.FillWeight = 200f;
			materialGridColumn.HeaderText = ResourceLookup.lty(213186);
			materialGridColumn.MinimumWidth = 20;
			materialGridColumn.Name = ResourceLookup.lty(213214);
			materialGridColumn.ReadOnly = true;
			materialGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// layerTypeGridColumn
			//
			layerTypeGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			layerTypeGridColumn.DataPropertyName = ResourceLookup.lty(213234);
			layerTypeGridColumn.DataSource = dataSet;
			layerTypeGridColumn.DisplayMember = ResourceLookup.lty(213264);
			layerTypeGridColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
			layerTypeGridColumn.HeaderText = ResourceLookup.lty(213326);
			layerTypeGridColumn.Name = ResourceLookup.lty(213346);
			layerTypeGridColumn.ValueMember = ResourceLookup.lty(213376);
			//
			// thicknessGridColumn
			//
			thicknessGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			thicknessGridColumn.DataPropertyName = ResourceLookup.lty(213440);
			thicknessGridColumn.FillWeight = 50f;
			thicknessGridColumn.HeaderText = ResourceLookup.lty(213464);
			thicknessGridColumn.Name = ResourceLookup.lty(213510);
			thicknessGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// variableGridColumn1
			//
			variableGridColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			variableGridColumn1.DataPropertyName = ResourceLookup.lty(213534);
			variableGridColumn1.FillWeight = 105f;
			variableGridColumn1.HeaderText = ResourceLookup.lty(213552);
			variableGridColumn1.Name = ResourceLookup.lty(213578);
			variableGridColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// variableGridColumn2
			//
			variableGridColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			variableGridColumn2.DataPropertyName = ResourceLookup.lty(213596);
			variableGridColumn2.FillWeight = 105f;
			variableGridColumn2.HeaderText = ResourceLookup.lty(213614);
			variableGridColumn2.Name = ResourceLookup.lty(213642);
			variableGridColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// variableGridColumn3
			//
			variableGridColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			variableGridColumn3.DataPropertyName = ResourceLookup.lty(213660);
			variableGridColumn3.FillWeight = 60f;
			variableGridColumn3.HeaderText = ResourceLookup.lty(213680);
			variableGridColumn3.Name = ResourceLookup.lty(213698);
			variableGridColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// variableGridColumn4
			//
			variableGridColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			variableGridColumn4.DataPropertyName = ResourceLookup.lty(213718);
			variableGridColumn4.FillWeight = 110f;
			variableGridColumn4.HeaderText = ResourceLookup.lty(213740);
			variableGridColumn4.Name = ResourceLookup.lty(213762);
			variableGridColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// optionsLayoutPanel
			//
			optionsLayoutPanel.ColumnCount = 3;
			optionsLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			optionsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			optionsLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			optionsLayoutPanel.Controls.Add(useControlCheckBox, 0, 0);
			optionsLayoutPanel.Controls.Add(controlHelpLabel, 2, 0);
			optionsLayoutPanel.Controls.Add(controlValueTextBox, 1, 0);
			optionsLayoutPanel.Controls.Add(replacementGroupBox, 0, 1);
			optionsLayoutPanel.Dock = DockStyle.Bottom;
			helpProvider.SetHelpDescription(optionsLayoutPanel, "");
			helpProvider.SetHelpLink(optionsLayoutPanel, "");
			helpProvider.SetHelpTitle(optionsLayoutPanel, "");
			optionsLayoutPanel.Location = new Point(0, 227);
			optionsLayoutPanel.Name = ResourceLookup.lty(213784);
			optionsLayoutPanel.RowCount = 2;
			optionsLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			optionsLayoutPanel.RowStyles.Add(new RowStyle());
			optionsLayoutPanel.Size = new Size(494, 161);
			optionsLayoutPanel.TabIndex = 0;
			//
			// useControlCheckBox
			//
			useControlCheckBox.AutoSize = true;
			useControlCheckBox.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(useControlCheckBox, "");
			helpProvider.SetHelpLink(useControlCheckBox, ResourceLookup.lty(213822));
			helpProvider.SetHelpTitle(useControlCheckBox, ResourceLookup.lty(214076));
			useControlCheckBox.Location = new Point(3, 3);
			useControlCheckBox.Name = ResourceLookup.lty(214166);
			useControlCheckBox.Size = new Size(393, 49);
			useControlCheckBox.TabIndex = 0;
			useControlCheckBox.Text = ResourceLookup.lty(214218);
			useControlCheckBox.UseVisualStyleBackColor = true;
			useControlCheckBox.CheckedChanged += new EventHandler(UseControlCheckBox_CheckedChanged);
			//
			// controlHelpLabel
			//
			controlHelpLabel.AutoSize = true;
			controlHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(controlHelpLabel, "");
			helpProvider.SetHelpLink(controlHelpLabel, ResourceLookup.lty(214400));
			helpProvider.SetHelpTitle(controlHelpLabel, ResourceLookup.lty(214654));
			controlHelpLabel.Location = new Point(468, 0);
			controlHelpLabel.Name = ResourceLookup.lty(214744);
			controlHelpLabel.Size = new Size(23, 55);
			controlHelpLabel.TabIndex = 2;
			controlHelpLabel.Text = ResourceLookup.lty(214798);
			controlHelpLabel.TextAlign = ContentAlignment.MiddleCenter;
			controlHelpLabel.Click += new EventHandler(HelpLabel_Click);
			//
			// controlValueTextBox
			//
			controlValueTextBox.Anchor = AnchorStyles.None;
			helpProvider.SetHelpDescription(controlValueTextBox, "");
			helpProvider.SetHelpLink(controlValueTextBox, "");
			helpProvider.SetHelpTitle(controlValueTextBox, "");
			controlValueTextBox.Location = new Point(402, 16);
			controlValueTextBox.MinimumSize = new Size(60, 20);
			controlValueTextBox.Name = ResourceLookup.lty(214808);
			controlValueTextBox.Size = new Size(60, 23);
			controlValueTextBox.TabIndex = 1;
			controlValueTextBox.TextChanged += new EventHandler(ControlValueTextBox_TextChanged);
			controlValueTextBox.Validated += new EventHandler(ControlValueTextBox_Validated);
			//
			// replacementGroupBox
			//
			optionsLayoutPanel.SetColumnSpan(replacementGroupBox, 3);
			replacementGroupBox.Controls.Add(secondModeRadioButton);
			replacementGroupBox.Controls.Add(customValueRadioButton);
			replacementGroupBox.Controls.Add(firstModeRadioButton);
			replacementGroupBox.Controls.Add(replacementHelpLabel);
			replacementGroupBox.Controls.Add(replacementValueTextBox);
			replacementGroupBox.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(replacementGroupBox, "");
			helpProvider.SetHelpLink(replacementGroupBox, "");
			helpProvider.SetHelpTitle(replacementGroupBox, "");
			replacementGroupBox.Location = new Point(3, 58);
			replacementGroupBox.MinimumSize = new Size(488, 80);
			replacementGroupBox.Name = ResourceLookup.lty(214860);
			replacementGroupBox.Size = new Size(488, 100);
			replacementGroupBox.TabIndex = 3;
			replacementGroupBox.TabStop = false;
			replacementGroupBox.Text = ResourceLookup.lty(214882);
			//
			// secondModeRadioButton
			//
			secondModeRadioButton.AutoSize = true;
			helpProvider.SetHelpDescription(secondModeRadioButton, "");
			helpProvider.SetHelpLink(secondModeRadioButton, "");
			helpProvider.SetHelpTitle(secondModeRadioButton, ResourceLookup.lty(214956));
			secondModeRadioButton.Location = new Point(6, 48);
			secondModeRadioButton.Name = ResourceLookup.lty(215030);
			secondModeRadioButton.Size = new Size(308, 20);
			secondModeRadioButton.TabIndex = 7;
			secondModeRadioButton.TabStop = true;
			secondModeRadioButton.Text = ResourceLookup.lty(215060);
			secondModeRadioButton.UseVisualStyleBackColor = true;
			secondModeRadioButton.CheckedChanged += new EventHandler(ModeRadioButton_CheckedChanged);
			//
			// customValueRadioButton
			//
			customValueRadioButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
			customValueRadioButton.AutoSize = true;
			helpProvider.SetHelpDescription(customValueRadioButton, "");
			helpProvider.SetHelpLink(customValueRadioButton, ResourceLookup.lty(215150));
			helpProvider.SetHelpTitle(customValueRadioButton, ResourceLookup.lty(215386));
			customValueRadioButton.Location = new Point(6, 74);
			customValueRadioButton.Name = ResourceLookup.lty(215460);
			customValueRadioButton.Size = new Size(356, 20);
			customValueRadioButton.TabIndex = 6;
			customValueRadioButton.TabStop = true;
			customValueRadioButton.Text = ResourceLookup.lty(215492);
			customValueRadioButton.UseVisualStyleBackColor = true;
			customValueRadioButton.CheckedChanged += new EventHandler(ModeRadioButton_CheckedChanged);
			//
			// firstModeRadioButton
			//
			firstModeRadioButton.AutoSize = true;
			helpProvider.SetHelpDescription(firstModeRadioButton, "");
			helpProvider.SetHelpLink(firstModeRadioButton, "");
			helpProvider.SetHelpTitle(firstModeRadioButton, ResourceLookup.lty(215600));
			firstModeRadioButton.Location = new Point(6, 22);
			firstModeRadioButton.Name = ResourceLookup.lty(215674);
			firstModeRadioButton.Size = new Size(343, 20);
			firstModeRadioButton.TabIndex = 5;
			firstModeRadioButton.TabStop = true;
			firstModeRadioButton.Text = ResourceLookup.lty(215706);
			firstModeRadioButton.UseVisualStyleBackColor = true;
			firstModeRadioButton.CheckedChanged += new EventHandler(ModeRadioButton_CheckedChanged);
			//
			// replacementHelpLabel
			//
			replacementHelpLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			replacementHelpLabel.AutoSize = true;
			helpProvider.SetHelpDescription(replacementHelpLabel, "");
			helpProvider.SetHelpLink(replacementHelpLabel, ResourceLookup.lty(215806));
			helpProvider.SetHelpTitle(replacementHelpLabel, ResourceLookup.lty(216042));
			replacementHelpLabel.Location = new Point(460, 73);
			replacementHelpLabel.Name = ResourceLookup.lty(216084);
			replacementHelpLabel.Size = new Size(23, 16);
			replacementHelpLabel.TabIndex = 4;
			replacementHelpLabel.Text = ResourceLookup.lty(216118);
			replacementHelpLabel.TextAlign = ContentAlignment.MiddleCenter;
			replacementHelpLabel.Click += new EventHandler(HelpLabel_Click);
			//
			// replacementValueTextBox
			//
			replacementValueTextBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			helpProvider.SetHelpDescription(replacementValueTextBox, "");
			helpProvider.SetHelpLink(replacementValueTextBox, "");
			helpProvider.SetHelpTitle(replacementValueTextBox, "");
			replacementValueTextBox.Location = new Point(398, 70);
			replacementValueTextBox.MinimumSize = new Size(60, 20);
			replacementValueTextBox.Name = ResourceLookup.lty(216128);
			replacementValueTextBox.Size = new Size(60, 23);
			replacementValueTextBox.TabIndex = 3;
			replacementValueTextBox.TextChanged += new EventHandler(ReplacementValueTextBox_TextChanged);
			replacementValueTextBox.Validated += new EventHandler(ReplacementValueTextBox_Validated);
			//
			// parametersGroupBox
			//
			parametersGroupBox.Controls.Add(parametersPanel);
			parametersGroupBox.Controls.Add(noParametersLabel);
			parametersGroupBox.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(parametersGroupBox, ResourceLookup.lty(216154));
			helpProvider.SetHelpLink(parametersGroupBox, "");
			helpProvider.SetHelpTitle(parametersGroupBox, ResourceLookup.lty(216262));
			parametersGroupBox.Location = new Point(0, 0);
			parametersGroupBox.Margin = new Padding(3, 4, 3, 4);
			parametersGroupBox.Name = ResourceLookup.lty(216302);
			parametersGroupBox.Padding = new Padding(3, 4, 3, 4);
			parametersGroupBox.Size = new Size(220, 388);
			parametersGroupBox.TabIndex = 1;
			parametersGroupBox.TabStop = false;
			parametersGroupBox.Text = ResourceLookup.lty(216324);
			//
			// parametersPanel
			//
			parametersPanel.BackColor = SystemColors.Control;
			parametersPanel.Controls.Add(propertyGrid);
			parametersPanel.Controls.Add(materialToolStrip);
			parametersPanel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(parametersPanel, "");
			helpProvider.SetHelpLink(parametersPanel, "");
			helpProvider.SetHelpTitle(parametersPanel, "");
			parametersPanel.Location = new Point(3, 20);
			parametersPanel.Name = ResourceLookup.lty(216364);
			parametersPanel.Padding = new Padding(6);
			parametersPanel.Size = new Size(214, 364);
			parametersPanel.TabIndex = 2;
			//
			// propertyGrid
			//
			propertyGrid.CommandsVisibleIfAvailable = false;
			propertyGrid.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(propertyGrid, "");
			helpProvider.SetHelpLink(propertyGrid, "");
			helpProvider.SetHelpTitle(propertyGrid, ResourceLookup.lty(216394));
			propertyGrid.HelpVisible = false;
			propertyGrid.Location = new Point(6, 29);
			propertyGrid.Margin = new Padding(3, 4, 3, 4);
			propertyGrid.Name = ResourceLookup.lty(216434);
			propertyGrid.Size = new Size(202, 329);
			propertyGrid.TabIndex = 0;
			propertyGrid.ToolbarVisible = false;
			propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyGrid_PropertyValueChanged);
			//
			// materialToolStrip
			//
			helpProvider.SetHelpDescription(materialToolStrip, "");
			helpProvider.SetHelpLink(materialToolStrip, "");
			helpProvider.SetHelpTitle(materialToolStrip, "");
			materialToolStrip.Items.AddRange(new ToolStripItem[] {
				resetMaterialButton,
				saveToLibraryButton});
			materialToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			materialToolStrip.Location = new Point(6, 6);
			materialToolStrip.Name = ResourceLookup.lty(216460);
			materialToolStrip.ShowItemToolTips = false;
			materialToolStrip.Size = new Size(202, 23);
			materialToolStrip.TabIndex = 1;
			materialToolStrip.Text = ResourceLookup.lty(216484);
			//
			// resetMaterialButton
			//
			resetMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(resetMaterialButton, ResourceLookup.lty(216508));
			helpProvider.SetHelpLink(resetMaterialButton, "");
			helpProvider.SetHelpTitle(resetMaterialButton, ResourceLookup.lty(216618));
			resetMaterialButton.Image = RoadBed.Properties.Resources.default_material;
			resetMaterialButton.ImageTransparentColor = Color.Magenta;
			resetMaterialButton.Name = ResourceLookup.lty(216646);
			resetMaterialButton.Size = new Size(23, 20);
			resetMaterialButton.Text = ResourceLookup.lty(216686);
			resetMaterialButton.Click += new EventHandler(ResetMaterialButton_Click);
			//
			// saveToLibraryButton
			//
			saveToLibraryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(saveToLibraryButton, ResourceLookup.lty(216758));
			helpProvider.SetHelpLink(saveToLibraryButton, "");
			helpProvider.SetHelpTitle(saveToLibraryButton, ResourceLookup.lty(216844));
			saveToLibraryButton.Image = RoadBed.Properties.Resources.material_to_library;
			saveToLibraryButton.ImageTransparentColor = Color.Magenta;
			saveToLibraryButton.Name = ResourceLookup.lty(216890);
			saveToLibraryButton.Size = new Size(23, 20);
			saveToLibraryButton.Text = ResourceLookup.lty(216930);
			saveToLibraryButton.Click += new EventHandler(SaveToLibraryButton_Click);
			//
			// noParametersLabel
			//
			noParametersLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(noParametersLabel, "");
			helpProvider.SetHelpLink(noParametersLabel, "");
			helpProvider.SetHelpTitle(noParametersLabel, "");
			noParametersLabel.Location = new Point(3, 20);
			noParametersLabel.Name = ResourceLookup.lty(216976);
			noParametersLabel.Size = new Size(214, 364);
			noParametersLabel.TabIndex = 1;
			noParametersLabel.Text = ResourceLookup.lty(217014);
			noParametersLabel.TextAlign = ContentAlignment.MiddleCenter;
			noParametersLabel.Visible = false;
			//
			// layersToolStrip
			//
			layersToolStrip.Dock = DockStyle.Left;
			helpProvider.SetHelpDescription(layersToolStrip, "");
			helpProvider.SetHelpLink(layersToolStrip, "");
			helpProvider.SetHelpTitle(layersToolStrip, "");
			layersToolStrip.Items.AddRange(new ToolStripItem[] {
				addLayerButton,
				editLayerButton,
				removeLayerButton,
				toolStripSeparator1,
				moveUpButton,
				moveDownButton,
				toolStripSeparator2,
				replaceGroundButton,
				toolStripSeparator3,
				findConstructionButton});
			layersToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
			layersToolStrip.Location = new Point(0, 0);
			layersToolStrip.Name = ResourceLookup.lty(217182);
			layersToolStrip.ShowItemToolTips = false;
			layersToolStrip.Size = new Size(330, 43);
			layersToolStrip.Stretch = true;
			layersToolStrip.TabIndex = 5;
			//
			// addLayerButton
			//
			addLayerButton.AutoSize = false;
			addLayerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(addLayerButton, ResourceLookup.lty(217214));
			helpProvider.SetHelpLink(addLayerButton, ResourceLookup.lty(217280));
			helpProvider.SetHelpTitle(addLayerButton, ResourceLookup.lty(217544));
			addLayerButton.Image = RoadBed.Properties.Resources.add_layer_32;
			addLayerButton.ImageScaling = ToolStripItemImageScaling.None;
			addLayerButton.ImageTransparentColor = Color.Magenta;
			addLayerButton.Name = ResourceLookup.lty(217574);
			addLayerButton.Size = new Size(40, 40);
			addLayerButton.Text = ResourceLookup.lty(217606);
			addLayerButton.Click += new EventHandler(AddLayerButton_Click);
			//
			// editLayerButton
			//
			editLayerButton.AutoSize = false;
			editLayerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(editLayerButton, ResourceLookup.lty(217636));
			helpProvider.SetHelpLink(editLayerButton, ResourceLookup.lty(217710));
			helpProvider.SetHelpTitle(editLayerButton, ResourceLookup.lty(217972));
			editLayerButton.Image = RoadBed.Properties.Resources.edit_layer_32;
			editLayerButton.ImageScaling = ToolStripItemImageScaling.None;
			editLayerButton.ImageTransparentColor = Color.Magenta;
			editLayerButton.Name = ResourceLookup.lty(218002);
			editLayerButton.Size = new Size(40, 40);
			editLayerButton.Text = ResourceLookup.lty(218040);
			editLayerButton.Click += new EventHandler(EditLayerButton_Click);
			//
			// removeLayerButton
			//
			removeLayerButton.AutoSize = false;
			removeLayerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(removeLayerButton, ResourceLookup.lty(218080));
			helpProvider.SetHelpLink(removeLayerButton, ResourceLookup.lty(218152));
			helpProvider.SetHelpTitle(removeLayerButton, ResourceLookup.lty(218412));
			removeLayerButton.Image = RoadBed.Properties.Resources.remove_layer_32;
			removeLayerButton.ImageScaling = ToolStripItemImageScaling.None;
			removeLayerButton.ImageTransparentColor = Color.Magenta;
			removeLayerButton.Name = ResourceLookup.lty(218440);
			removeLayerButton.Size = new Size(40, 40);
			removeLayerButton.Text = ResourceLookup.lty(218478);
			removeLayerButton.Click += new EventHandler(RemoveLayerButton_Click);
			//
			// toolStripSeparator1
			//
			toolStripSeparator1.AutoSize = false;
			helpProvider.SetHelpDescription(toolStripSeparator1, "");
			helpProvider.SetHelpLink(toolStripSeparator1, "");
			helpProvider.SetHelpTitle(toolStripSeparator1, "");
			toolStripSeparator1.Name = ResourceLookup.lty(218504);
			toolStripSeparator1.Size = new Size(6, 40);
			//
			// moveUpButton
			//
			moveUpButton.AutoSize = false;
			moveUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(moveUpButton, ResourceLookup.lty(218546));
			helpProvider.SetHelpLink(moveUpButton, ResourceLookup.lty(218670));
			helpProvider.SetHelpTitle(moveUpButton, ResourceLookup.lty(218942));
			moveUpButton.Image = RoadBed.Properties.Resources.move_layer_up_32;
			moveUpButton.ImageScaling = ToolStripItemImageScaling.None;
			moveUpButton.ImageTransparentColor = Color.Magenta;
			moveUpButton.Name = ResourceLookup.lty(218980);
			moveUpButton.Size = new Size(40, 40);
			moveUpButton.Text = ResourceLookup.lty(219018);
			moveUpButton.Click += new EventHandler(MoveUpButton_Click);
			//
			// moveDownButton
			//
			moveDownButton.AutoSize = false;
			moveDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(moveDownButton, ResourceLookup.lty(219082));
			helpProvider.SetHelpLink(moveDownButton, ResourceLookup.lty(219204));
			helpProvider.SetHelpTitle(moveDownButton, ResourceLookup.lty(219476));
			moveDownButton.Image = RoadBed.Properties.Resources.move_layer_down_32;
			moveDownButton.ImageScaling = ToolStripItemImageScaling.None;
			moveDownButton.ImageTransparentColor = Color.Magenta;
			moveDownButton.Name = ResourceLookup.lty(219512);
			moveDownButton.Size = new Size(40, 40);
			moveDownButton.Text = ResourceLookup.lty(219554);
			moveDownButton.Click += new EventHandler(MoveDownButton_Click);
			//
			// toolStripSeparator2
			//
			toolStripSeparator2.AutoSize = false;
			helpProvider.SetHelpDescription(toolStripSeparator2, "");
			helpProvider.SetHelpLink(toolStripSeparator2, "");
			helpProvider.SetHelpTitle(toolStripSeparator2, "");
			toolStripSeparator2.Name = ResourceLookup.lty(219618);
			toolStripSeparator2.Size = new Size(6, 40);
			//
			// replaceGroundButton
			//
			replaceGroundButton.AutoSize = false;
			replaceGroundButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(replaceGroundButton, "");
			helpProvider.SetHelpLink(replaceGroundButton, ResourceLookup.lty(219660));
			helpProvider.SetHelpTitle(replaceGroundButton, "");
			replaceGroundButton.Image = RoadBed.Properties.Resources.replace_ground_32;
			replaceGroundButton.ImageScaling = ToolStripItemImageScaling.None;
			replaceGroundButton.ImageTransparentColor = Color.Magenta;
			replaceGroundButton.Name = ResourceLookup.lty(219902);
			replaceGroundButton.Size = new Size(40, 40);
			replaceGroundButton.Text = ResourceLookup.lty(219926);
			replaceGroundButton.Click += new EventHandler(ReplaceGroundButton_Click);
			//
			// toolStripSeparator3
			//
			toolStripSeparator3.AutoSize = false;
			helpProvider.SetHelpDescription(toolStripSeparator3, "");
			helpProvider.SetHelpLink(toolStripSeparator3, "");
			helpProvider.SetHelpTitle(toolStripSeparator3, "");
			toolStripSeparator3.Name = ResourceLookup.lty(219956);
			toolStripSeparator3.Size = new Size(6, 40);
			//
			// findConstructionButton
			//
			findConstructionButton.AutoSize = false;
			findConstructionButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
			helpProvider.SetHelpDescription(findConstructionButton, ResourceLookup.lty(219998));
			helpProvider.SetHelpLink(findConstructionButton, ResourceLookup.lty(220104));
			helpProvider.SetHelpTitle(findConstructionButton, ResourceLookup.lty(220348));
			findConstructionButton.Image = RoadBed.Properties.Resources.find_out_construction_32;
			findConstructionButton.ImageScaling = ToolStripItemImageScaling.None;
			findConstructionButton.ImageTransparentColor = Color.Magenta;
			findConstructionButton.Name = ResourceLookup.lty(220364);
			findConstructionButton.Size = new Size(40, 40);
			findConstructionButton.Text = ResourceLookup.lty(220388);
			findConstructionButton.Click += new EventHandler(FindConstructionButton_Click);
			//
			// variantPager
			//
			variantPager.Dock = DockStyle.Bottom;
			helpProvider.SetHelpDescription(variantPager, ResourceLookup.lty(220428));
			helpProvider.SetHelpLink(variantPager, "");
			helpProvider.SetHelpTitle(variantPager, ResourceLookup.lty(220546));
			variantPager.Location = new Point(0, 441);
			variantPager.Name = ResourceLookup.lty(220590);
			variantPager.SetSelectedIndex(0);
			variantPager.Size = new Size(729, 36);
			variantPager.TabIndex = 1;
			variantPager.Text = ResourceLookup.lty(220612);
			variantPager.SelectedIndexChanged += new EventHandler(VariantPager_SelectedIndexChanged);
			variantPager.AddRequested += new EventHandler(VariantPager_AddRequested);
			variantPager.MouseUp += new MouseEventHandler(VariantPager_MouseUp);
			//
			// helpProvider
			//
			helpProvider.BasePath = "";
			//
			// topPanel
			//
			topPanel.Controls.Add(modePanel);
			topPanel.Controls.Add(modeLabel);
			topPanel.Controls.Add(layersToolStrip);
			topPanel.Dock = DockStyle.Top;
			helpProvider.SetHelpDescription(topPanel, "");
			helpProvider.SetHelpLink(topPanel, "");
			helpProvider.SetHelpTitle(topPanel, "");
			topPanel.Location = new Point(0, 0);
			topPanel.Name = ResourceLookup.lty(220648);
			topPanel.Size = new Size(729, 43);
			topPanel.TabIndex = 6;
			//
			// modePanel
			//
			modePanel.Controls.Add(modeComboBox);
			modePanel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(modePanel, "");
			helpProvider.SetHelpLink(modePanel, "");
			helpProvider.SetHelpTitle(modePanel, "");
			modePanel.Location = new Point(440, 0);
			modePanel.Name = ResourceLookup.lty(220664);
			modePanel.Size = new Size(289, 43);
			modePanel.TabIndex = 7;
			//
			// modeComboBox
			//
			modeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
			modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			modeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(modeComboBox, "");
			helpProvider.SetHelpLink(modeComboBox, ResourceLookup.lty(220680));
			helpProvider.SetHelpTitle(modeComboBox, "");
			modeComboBox.Items.AddRange(new object[] {
				ResourceLookup.lty(220924),
				ResourceLookup.lty(220944)});
			modeComboBox.Location = new Point(6, 10);
			modeComboBox.Name = ResourceLookup.lty(220960);
			modeComboBox.Size = new Size(130, 24);
			modeComboBox.TabIndex = 0;
			modeComboBox.SelectedIndexChanged += new EventHandler(ModeComboBox_SelectedIndexChanged);
			//
			// modeLabel
			//
			modeLabel.Dock = DockStyle.Left;
			helpProvider.SetHelpDescription(modeLabel, "");
			helpProvider.SetHelpLink(modeLabel, "");
			helpProvider.SetHelpTitle(modeLabel, "");
			modeLabel.Location = new Point(330, 0);
			modeLabel.Name = ResourceLookup.lty(221002);
			modeLabel.Size = new Size(110, 43);
			modeLabel.TabIndex = 6;
			modeLabel.Text = ResourceLookup.lty(221018);
			modeLabel.TextAlign = ContentAlignment.MiddleCenter;
			//
			// ConstructionPage
			//
			AutoScaleDimensions = new SizeF(7f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(renameTextBox);
			Controls.Add(borderedPanel);
			Controls.Add(topPanel);
			Controls.Add(variantPager);
			helpProvider.SetHelpDescription(this, "");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			Name = ResourceLookup.lty(221048);
			Size = new Size(729, 477);
			tabContextMenu.ResumeLayout(false);
			layerContextMenu.ResumeLayout(false);
			((ISupportInitialize)bindingSource).EndInit();
			((ISupportInitialize)dataSet).EndInit();
			((ISupportInitialize)layersTable).EndInit();
			((ISupportInitialize)layerTypesTable).EndInit();
			borderedPanel.ResumeLayout(false);
			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel2.ResumeLayout(false);
			splitContainer.ResumeLayout(false);
			((ISupportInitialize)layersGrid).EndInit();
			optionsLayoutPanel.ResumeLayout(false);
			optionsLayoutPanel.PerformLayout();
			replacementGroupBox.ResumeLayout(false);
			replacementGroupBox.PerformLayout();
			parametersGroupBox.ResumeLayout(false);
			parametersPanel.ResumeLayout(false);
			parametersPanel.PerformLayout();
			materialToolStrip.ResumeLayout(false);
			materialToolStrip.PerformLayout();
			layersToolStrip.ResumeLayout(false);
			layersToolStrip.PerformLayout();
			topPanel.ResumeLayout(false);
			topPanel.PerformLayout();
			modePanel.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// Commits a dirty cell at once, so a combo choice such as the layer type raises a value
		/// change without leaving the cell.
		/// </summary>
		private void LayersGrid_CurrentCellDirtyStateChanged(object obj, EventArgs e)
		{
			if (layersGrid.IsCurrentCellDirty)
				layersGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>
		/// User row removals are saved and republished immediately; during loads the updating flag
		/// skips them.
		/// </summary>
		private void LayersGrid_RowsRemoved(object obj, DataGridViewRowsRemovedEventArgs e)
		{
			if (updating)
				return;

			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());
			RefreshMaterialNames();
			modified = true;
		}

		/// <summary>
		/// Each committed cell edit is copied into the group and the calculation, and the cell
		/// styles are refreshed, because a layer type change alters which columns are editable.
		/// </summary>
		private void LayersGrid_CellValueChanged(object obj, DataGridViewCellEventArgs e)
		{
			if (updating)
				return;

			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());
			RefreshMaterialNames();
			UpdateControls();
			modified = true;
		}

		/// <summary>
		/// Added rows are saved like edits, except while a load runs under the updating flag.
		/// </summary>
		private void LayersGrid_RowsAdded(object obj, DataGridViewRowsAddedEventArgs e)
		{
			if (updating)
				return;

			SaveLayers(variantPager.GetSelectedIndex());
			StoreLayersInCalculation(variantPager.GetSelectedIndex());
			RefreshMaterialNames();
			UpdateControls();

			modified = true;
		}
	}
}
