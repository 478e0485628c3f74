/*
 * Edits the construction variants of a calculation session, where each variant is one
 * reinforcement group in the session state and appears as one page of the paging bar. For the
 * shown variant, LoadLayers fills LayerTable from the group. The grid, property grid and toolbar
 * edit that table. After each edit the usual sequence runs in a fixed order: StoreLayers writes
 * the table back into the group, UpdateCalculationLayers copies the group into the general
 * calculation's "Layers" value, RefreshMaterialsGrid repaints the name and marker cells, and
 * UpdateControls re-enables buttons and cell styles. The _isUpdating flag is raised while code
 * fills the table or grid, so the change handlers do not write half-loaded data back.
 * RunCalculation searches layer thicknesses and OnReplaceUnderground inserts a replacement-soil
 * layer; both run the session's calculations on temporary layer lists and copy the chosen result
 * into the table.
 */
namespace ConstructionEditing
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
	using RoadBed.Calculations.Construction;
    using RoadBed.Calculations.Loadings;
    using RoadBed.Calculations.General;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using RoadBed.Properties;
    using RoadBed.Wrappers;
    using RoadBed.OptionsDialogs;
    using App.Dialogs3;
    using App.Materials2;
    using App.Optimization;
    using App.Preferences;
    using CalculationModel;
    using CalculationSessions2;
    using Dialogs.Templates;
    using Documents;
    using DrawingPreview;
    using Forms;
    using Grids;
    using Labels;
    using LayerSolver;
    using MaterialPicker;
    using Messages;
    using ReinforcementGroups;
    using ReinforcementItems;
    using ReportSelection;
    using RoadBedCalculationReports;
    using Solutions3;
    using StrengthReports;

	/// <summary>
	/// Интерфейс для работы с вариантами конструкций дорожной одежды
	/// </summary>
	internal partial class ConstructionEditorForm : ManagedForm
    {
		#region Private methods

        /// <summary>
        /// Обновляет материалы
        /// </summary>
        private void RefreshMaterialsGrid()
        {
            // Raised so that the grid events set off by the cell writes below are ignored by the
            // handlers that test _isUpdating.
            _isUpdating = true;
            try
            {
                // Grid rows and table rows are matched by index, so the cells are refreshed only
                // when both hold the same number of rows; during a pending add or remove nothing
                // is written.
                if (LayerTable.Rows.Count == dataGridViewMaterialLayers.Rows.Count)
                {
                    for (int i = 0; i < LayerTable.Rows.Count; ++i)
                    {
						MaterialDynamicWrapper wrapper = LayerTable.Rows[i]["Material"] as MaterialDynamicWrapper;
						if (wrapper != null)
						{
                            dataGridViewMaterialLayers.Rows[i].Cells["materialNameColumn"].Value = wrapper.Name;
                            // A material that carries user changes is marked with "*" in the
                            // narrow first column; a material without any changes gets an empty
                            // marker.
                            if (wrapper.Material.UserChanges.Count == 0)
                            {
                                dataGridViewMaterialLayers.Rows[i].Cells["materialHintColumn"].Value = "";
                            }
                            else
                            {
                                dataGridViewMaterialLayers.Rows[i].Cells["materialHintColumn"].Value = "*";
                            }
						}
                    }
                }
            }
            finally
            {
				_isUpdating = false;
            }
        }

        /// <summary>
        /// Builds the calculation's "Layers" list from the group stored for variantIndex, not from
        /// the table, so StoreLayers has to run first when table edits are to be included. It then
        /// invalidates the session, raises Changed and recomputes the parameters panel. It returns
        /// quietly when the document is not a session or has no general calculation.
        /// </summary>
        private void UpdateCalculationLayers(int variantIndex)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null)
                return;
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
            if (calculation == null)
                return;
            ReinforcementGroup group = session.GetState().GetGroup(variantIndex);
            List<ConstructionLayer> layers = new List<ConstructionLayer>(group.GetCount());
            for (int i = 0; i < group.GetCount(); i++)
            {
                ReinforcementItem item = group.GetItem(i);
                // The item's Length (the table's Price column) fills the fourth constructor
                // argument, and the fifth argument is fixed at 0 here.
                layers.Add(new ConstructionLayer(item.Material, item.LayerType, item.Thickness, item.Length, 0d));
            }
            calculation.AppendValue("Layers", layers);
            session.Invalidate();
            OnChanged(new EventArgs());
            RefreshLayerParameters();
        }

        /// <summary>
        /// Encodes the check boxes and radio buttons as ConstructionOptions flags and stores them,
        /// without invalidating the session, so RunCalculation and OnReplaceUnderground can apply
        /// the current UI state before they calculate. It returns false only when the session has
        /// no general calculation.
        /// </summary>
        private bool ApplyCalculationOptions(CalculationSession session)
        {
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
            if (calculation == null)
                return false;
            // Starts from no flags; for example, with the dynamic check box ticked and the
            // Foundation radio button chosen, the result is DynamicCoefficientAsOne | Foundation.
            ConstructionOptions options = 0;
            if (useDynamicModuleCheck.Checked)
                options |= ConstructionOptions.DynamicCoefficientAsOne;
            if (alwaysIntersectionCheck.Checked)
                options |= ConstructionOptions.TwoLaneSection;
            if (radioButtonSubgrade.Checked)
                options |= ConstructionOptions.Subgrade;
            if (radioButtonFoundation.Checked)
                options |= ConstructionOptions.Foundation;
            // The replacement depth is written only while the Pavement option is chosen; with the
            // other options no depth value is written. Text that does not parse goes through the
            // converter's nullable result.
            if (radioButtonPavement.Checked)
                calculation.AppendValue("ReplacementDepth", ValueConverter.StrToFloatNullable(depthTextBox.Text));
            calculation.AppendValue("ConstructionOptions", options);
            return true;
        }

        /// <summary>
        /// Applies the options and, only when that succeeded, invalidates the session and raises
        /// Changed.
        /// </summary>
        private void StoreCalculationOptions()
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null)
                return;
            if (ApplyCalculationOptions(session))
            {
                session.Invalidate();
                OnChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Rebuilds the variant's group from LayerTable. The group is cleared first and refilled in
        /// table order, so the row order becomes the layer order.
        /// </summary>
        private void StoreLayers(int variantIndex)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null)
                return;
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
            if (calculation == null)
                return;
            ReinforcementGroup group = session.GetState().GetGroup(variantIndex);
            group.Clear();
            for (int i = 0; i < LayerTable.Rows.Count; i++)
            {
                DataRow row = LayerTable.Rows[i];
                // Rows that are deleted or detached are skipped so that removed layers do not come
                // back into the group.
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted || (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                    continue;
                // The direct cast expects every live row to hold a MaterialDynamicWrapper in its
                // Material cell.
                MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row["Material"];
                // Column mapping (undone by LoadLayers): Height to Thickness, Price to Length,
                // MaxHeight to Weight, MinHeight to Pitch, Step to Offset, and column 6
                // (LayerType) to LayerType.
                group.Add(new ReinforcementItem()
                {
                    Material = wrapper.Material,
                    LayerType = (LayerType)PavementUtilities.GetValueOrDefault<int>(row[6]),
                    Thickness = PavementUtilities.GetValueOrDefault<double>(row["Height"]),
                    Length = PavementUtilities.GetValueOrDefault<double>(row["Price"]),
                    Weight = PavementUtilities.GetValueOrDefault<double>(row["MaxHeight"]),
                    Pitch = PavementUtilities.GetValueOrDefault<double>(row["MinHeight"]),
                    Offset = PavementUtilities.GetValueOrDefault<double>(row["Step"])
                });
            }
        }

        /// <summary>
        /// Fills LayerTable and the option controls from the variant's group and the calculation
        /// values. BeginLoadData/EndLoadData bracket the row changes. The property grid ends up
        /// showing the wrapper of the remembered layer, or of the first layer if the remembered
        /// index no longer fits.
        /// </summary>
        private void LoadLayers(int variantIndex)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null)
                return;
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
            if (calculation == null)
                return;
            // Keeps the checked-changed and selection handlers from storing options or layers
            // while the controls are being set from stored values.
            _isUpdating = true;
            try
            {
                ReinforcementGroup group = session.GetState().GetGroup(variantIndex);
                parametersPropertyGrid.SelectedObject = null;
                LayerTable.BeginLoadData();
                try
                {
                    LayerTable.Rows.Clear();
                    // A remembered index outside the new group, for example 4 when the group has 3
                    // layers, falls back to 0 so that the first layer is shown.
                    if (!(_selectedLayerIndex >= 0 && _selectedLayerIndex < group.GetCount()))
                        _selectedLayerIndex = 0;
                    for (int i = 0; i < group.GetCount(); i++)
                    {
                        ReinforcementItem item = group.GetItem(i);
                        MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), item.Material, true, true);
                        if (_selectedLayerIndex == i)
                            parametersPropertyGrid.SelectedObject = wrapper;
                        // Values follow the table's column order (Height, Price, MaxHeight,
                        // MinHeight, Step, Material, LayerType), which is why a positional array
                        // is used here.
                        LayerTable.Rows.Add(new object[] { item.Thickness, item.Length, item.Weight, item.Pitch, item.Offset, wrapper, (int)item.LayerType });
                    }
                }
                finally
                {
                    LayerTable.EndLoadData();
                }
                ConstructionOptions options;
                // Subgrade takes precedence over Foundation; when neither flag is set, the
                // Pavement option is chosen.
                if (calculation.TryGetValue<ConstructionOptions>("ConstructionOptions", out options))
                {
                    if ((options & ConstructionOptions.Subgrade) == ConstructionOptions.Subgrade)
                        radioButtonSubgrade.Checked = true;
                    else if ((options & ConstructionOptions.Foundation) == ConstructionOptions.Foundation)
                        radioButtonFoundation.Checked = true;
                    else
                        radioButtonPavement.Checked = true;
                    useDynamicModuleCheck.Checked = (options & ConstructionOptions.DynamicCoefficientAsOne) == ConstructionOptions.DynamicCoefficientAsOne;
                    alwaysIntersectionCheck.Checked = (options & ConstructionOptions.TwoLaneSection) == ConstructionOptions.TwoLaneSection;
                }
                else
                {
                    // With no stored options, both check boxes are cleared and Subgrade is chosen.
                    useDynamicModuleCheck.Checked = false;
                    alwaysIntersectionCheck.Checked = false;
                    radioButtonSubgrade.Checked = true;
                }
                // A missing depth leaves the text box empty rather than showing a zero.
                double depth;
                if (calculation.TryGetValue<double>("ReplacementDepth", out depth))
                    depthTextBox.Text = ValueConverter.FloatToStr(depth);
                else
                    depthTextBox.Text = string.Empty;
            }
            finally
            {
                _isUpdating = false;
            }
        }

        /// <summary>
        /// Runs the general, construction and material-parameter calculations into a fresh result
        /// and pushes each layer's computed parameters into its row wrapper. If the calculation
        /// fails, the parameters panel is replaced by the "no parameters" label and both option
        /// check boxes are disabled.
        /// </summary>
        private void RefreshLayerParameters()
        {
            CalculationResult result = new CalculationResult();
            PavementUtilities.ExecuteCalculations(GetDocument(), new string[] { "GeneralCalculation", "ConstructionCalculation", "MaterialParametersCalculation" }, result);
            IList<MaterialParametersLayer> parameters = result.GetValue<IList<MaterialParametersLayer>>("MaterialParameters", null);
            if (result.HasErrors || parameters == null)
            {
                noParametersLabel.Visible = true;
                parametersPanel.Visible = false;
                useDynamicModuleCheck.Enabled = false;
                alwaysIntersectionCheck.Enabled = false;
                return;
            }
            DataTable table = LayerTable;
            int parameterIndex = 0;
            // Live rows with a wrapper are paired in order with the parameter list. FakeMaterial
            // entries in that list are skipped, so the parameter index can run ahead of the row
            // index.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = LayerTable.Rows[i];
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted || (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                    continue;
                MaterialDynamicWrapper wrapper = row["Material"] as MaterialDynamicWrapper;
                if (wrapper == null)
                    continue;
                MaterialParametersLayer layer;
                do
                {
                    layer = parameters[parameterIndex++];
                }
                while (layer.Material is FakeMaterial);
                wrapper.UpdateCachedValues(result, layer);
            }
            ConstructionType constructionType;
            if (result.TryGetValue<ConstructionType>("ConstructionType", out constructionType))
            {
                // The dynamic-coefficient option is offered unless the construction is Rigid, and
                // the two-lane option only for type 0 or Lightweight. When no construction type is
                // returned, both are disabled.
                useDynamicModuleCheck.Enabled = constructionType != ConstructionType.Rigid;
                alwaysIntersectionCheck.Enabled = constructionType == 0 || constructionType == ConstructionType.Lightweight;
            }
            else
            {
                useDynamicModuleCheck.Enabled = false;
                alwaysIntersectionCheck.Enabled = false;
            }
            noParametersLabel.Visible = false;
            parametersPanel.Visible = true;
            parametersPanel.Invalidate();
        }

        /// <summary>
        /// Shows one variant. A negative index, as when no page is selected, does nothing.
        /// </summary>
        private void ShowVariant(int variantIndex)
        {
            if (variantIndex < 0)
                return;
            dataGridViewMaterialLayers.Focus();
            LoadLayers(variantIndex);
            // Calculation layers are rebuilt from the paging bar's selected index; the callers
            // pass that same index as variantIndex.
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            RefreshMaterialsGrid();
            UpdateControls();
            dataGridViewMaterialLayers.ClearSelection();
            // The row remembered in _selectedLayerIndex is reselected only when it exists in the
            // grid.
            if (!(dataGridViewMaterialLayers.Rows.Count <= _selectedLayerIndex || _selectedLayerIndex < 0))
                dataGridViewMaterialLayers.Rows[_selectedLayerIndex].Selected = true;
        }

		#endregion

        /// <summary>
        /// Before it shows data, each other stored frame is committed. When one refuses, that frame
        /// is restored and activation stops there, so this editor does not load a session that
        /// still holds uncommitted edits.
        /// </summary>
        protected override void DoActivate()
        {
            _isUpdating = false;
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
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                // The session's stored view position selects the page, so the same variant is
                // shown again on later activations.
                variantsPagingBar.SetSelectedIndex(session.GetViewPosition());
                if (variantsPagingBar.GetSelectedIndex() >= 0)
                {
                    ShowVariant(variantsPagingBar.GetSelectedIndex());
                    RefreshMaterialsGrid();
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// Builds one page per group of the session state, selects the first page and loads its
        /// layers.
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null)
                return;
            variantsPagingBar.ClearPages();
            for (int i = 0; i < session.GetState().GetGroupCount(); i++)
            {
                ReinforcementGroup group = session.GetState().GetGroup(i);
                variantsPagingBar.AddPage(group.GetName());
            }
            variantsPagingBar.SetSelectedIndex(0);
            LoadLayers(0);
            // Setting the combo box raises SelectedIndexChanged. The _isInitializing flag keeps
            // that handler from writing the mode back into the session. A maximized session maps
            // to index 0 (Thickness), otherwise to index 1 (Range).
            _isInitializing = true;
            try
            {
                calculationModeComboBox.SelectedIndex = session.GetMaximized() ? 0 : 1;
            }
            finally
            {
                _isInitializing = false;
            }
        }

        /// <summary>
        /// Stores the shown variant's table, its calculation layers and its options. It returns
        /// true on every path, including when no page is selected.
        /// </summary>
        protected override bool DoCommit()
        {
            if (variantsPagingBar.GetSelectedIndex() >= 0)
            {
                StoreLayers(variantsPagingBar.GetSelectedIndex());
                UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                StoreCalculationOptions();
            }
            return true;
        }

        protected override bool DoGetModified()
        {
            return _isModified;
        }

        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            _isModified = value;
        }

        /// <summary>
        /// A right click over a page remembers that page in _currentVariantIndex for the Copy,
        /// Rename and Remove menu items and opens the variant menu. Removal is offered only while
        /// more than one page exists. A click outside every page leaves the index null.
        /// </summary>
        private void OnPagingBarMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            _currentVariantIndex = null;
            Point location = e.Location;
            for (int i = 0; i < variantsPagingBar.GetPageCount(); i++)
            {
                Rectangle bounds = variantsPagingBar.GetPageBounds(i);
                if (bounds.Contains(location))
                {
                    _currentVariantIndex = i;
                    removeVariantToolStripMenuItem.Enabled = variantsPagingBar.GetPageCount() > 1;
                    dataGridViewContextMenuStrip.Show(variantsPagingBar, e.Location);
                }
            }
        }

        /// <summary>
        /// Adds a new group with a unique default name, appends its page and selects it. Selecting
        /// the page goes through OnVariantSelectedIndexChanged, which shows the new variant.
        /// </summary>
        private void OnAddClick(object sender, EventArgs e)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                ReinforcementGroup group = session.GetState().AddGroup();
                group.SetName(PavementUtilities.GenerateUniqueName(session.GetState(), Resources.sDefaultVariantName));
                session.Invalidate();
                variantsPagingBar.AddPage(group.GetName());
                variantsPagingBar.SetSelectedIndex(session.GetState().GetGroupCount() - 1);
                variantsPagingBar.Refresh();
                OnChanged(new EventArgs());
            }
            _currentVariantIndex = null;
        }

        /// <summary>
        /// Copies the right-clicked variant into a new group whose name gets " (copy)" plus
        /// whatever GenerateUniqueName does to keep it unique. The new page is then selected.
        /// </summary>
        private void OnCopyClick(object sender, EventArgs e)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null && _currentVariantIndex.HasValue)
            {
                ReinforcementGroup source = session.GetState().GetGroup(_currentVariantIndex.Value);
                ReinforcementGroup copy = session.GetState().AddGroup();
                copy.SetName(PavementUtilities.GenerateUniqueName(session.GetState(), source.GetName() + " (copy)"));
                // The name is set before CopyTo runs; what CopyTo does with the name is decided by
                // the group type.
                source.CopyTo(copy);
                session.Invalidate();
                variantsPagingBar.AddPage(copy.GetName());
                variantsPagingBar.SetSelectedIndex(session.GetState().GetGroupCount() - 1);
                variantsPagingBar.Refresh();
                OnChanged(new EventArgs());
            }
            _currentVariantIndex = null;
        }

        /// <summary>
        /// After the user confirms, the page and then the group at the same index are removed,
        /// keeping paging bar and state aligned.
        /// </summary>
        private void OnRemoveClick(object sender, EventArgs e)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null || !_currentVariantIndex.HasValue)
                return;
            if (MessageBoxes.ShowMessageWithOptions(Resources.sRemoveConstructionTab, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                variantsPagingBar.RemovePageAt(_currentVariantIndex.Value);
                session.GetState().RemoveGroupAt(_currentVariantIndex.Value);
                session.Invalidate();
                // The previous variant is selected: removing index 3 selects 2, and removing index
                // 0 stays at 0.
                int index = Math.Max(_currentVariantIndex.Value - 1, 0);
                variantsPagingBar.SetSelectedIndex(index);
                UpdateCalculationLayers(index);
                RefreshMaterialsGrid();
                variantsPagingBar.Refresh();
            }
        }

        /// <summary>
        /// Places the hidden multiline text box over the right-clicked page (offset by 2 pixels),
        /// fills it with the page title and focuses it; Enter or leaving the box commits the name.
        /// </summary>
        private void OnRenameClick(object sender, EventArgs e)
        {
            if (!_currentVariantIndex.HasValue)
                return;
            Rectangle bounds = variantsPagingBar.GetPageBounds(_currentVariantIndex.Value);
            textBoxVariantName.Location = new Point(variantsPagingBar.Location.X + bounds.X + 2, variantsPagingBar.Location.Y + bounds.Y + 2);
            textBoxVariantName.Size = new Size(bounds.Size.Width - 2, bounds.Height + 2);
            textBoxVariantName.Text = variantsPagingBar.GetPage(_currentVariantIndex.Value);
            textBoxVariantName.Show();
            textBoxVariantName.BringToFront();
            textBoxVariantName.Focus();
            textBoxVariantName.SelectAll();
        }

        /// <summary>
        /// Renames the right-clicked group and its page. Returns false without a change when there
        /// is no session, no remembered page, or the name is empty.
        /// </summary>
        private bool RenameVariant(string name)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null || !_currentVariantIndex.HasValue || !(name.Length > 0))
                return false;
            ReinforcementGroup group = session.GetState().GetGroup(_currentVariantIndex.Value);
            group.SetName(name);
            variantsPagingBar.SetPage(_currentVariantIndex.Value, name);
            variantsPagingBar.Refresh();
            return true;
        }

        /// <summary>
        /// Enter commits the name and is marked handled so that the multiline box does not insert a
        /// line break.
        /// </summary>
        private void OnRenameTextBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                RenameVariant(textBoxVariantName.Text);
                textBoxVariantName.Hide();
                // Once the index is cleared, any later RenameVariant call returns false, so a
                // Leave raised afterwards changes nothing.
                _currentVariantIndex = null;
            }
        }

        private void OnRenameTextBoxLeave(object sender, EventArgs e)
        {
            RenameVariant(textBoxVariantName.Text);
            textBoxVariantName.Hide();
            _currentVariantIndex = null;
        }

        /// <summary>
        /// Saves the new page as the session's view position so DoActivate can restore it, then
        /// shows that variant.
        /// </summary>
        private void OnVariantSelectedIndexChanged(object sender, EventArgs e)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                session.SetViewPosition(variantsPagingBar.GetSelectedIndex());
                ShowVariant(variantsPagingBar.GetSelectedIndex());
            }
        }

        /// <summary>
        /// Same steps as OnAddClick, but only while a page is selected and without an explicit
        /// paging bar refresh.
        /// </summary>
        private void OnAddVariantRequested(object sender, EventArgs e)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null && variantsPagingBar.GetSelectedIndex() >= 0)
            {
                ReinforcementGroup group = session.GetState().AddGroup();
                group.SetName(PavementUtilities.GenerateUniqueName(session.GetState(), Resources.sDefaultVariantName));
                session.Invalidate();
                variantsPagingBar.AddPage(group.GetName());
                variantsPagingBar.SetSelectedIndex(session.GetState().GetGroupCount() - 1);
                OnChanged(new EventArgs());
            }
            _currentVariantIndex = null;
        }

        /// <summary>
        /// Lets the user pick a material from the library and user modules. It appends a layer row
        /// at the bottom, selects its Height cell and runs the store/update/refresh sequence.
        /// Cancelling the picker, or a missing module, leaves the table unchanged.
        /// </summary>
        private void OnAddLayer(object sender, EventArgs e)
        {
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule materials = document.GetSolution().CreateModule("Materials");
            SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule("UserMaterials");
            if (materials == null || userMaterials == null)
                return;
            Material material = null;
            // EndEdit runs only after the picker returns, so a cancelled pick leaves any open cell
            // edit in place.
            if (!MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), userMaterials.GetObject<RoadBedCollection<Material>>(), null, ref material))
                return;
            dataGridViewMaterialLayers.EndEdit();
            DataTable table = LayerTable;
            if (table == null)
                return;
            double height = 0d;
            table.BeginLoadData();
            try
            {
                // A material with a fixed height fills Height, MaxHeight and MinHeight with that
                // value. Any other material starts at 0 in all three, with Price 0, Step 1 and
                // LayerType 0.
                if (!Material.HasFixedHeight(material, ref height))
                    height = 0d;
                table.Rows.Add(new object[] { height, 0d, height, height, 1d, PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, true), 0 });
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow row = dataGridViewMaterialLayers.Rows[dataGridViewMaterialLayers.Rows.Count - 1];
            // Mono keeps the previous selection when a cell is selected by code (.NET drops it,
            // MultiSelect being off), so Delete would remove another layer.
            dataGridViewMaterialLayers.ClearSelection();
            row.Cells[2].Selected = true;
            StoreLayers(variantsPagingBar.GetSelectedIndex());
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            RefreshMaterialsGrid();
            UpdateControls();
            _isModified = true;
        }

        /// <summary>
        /// Replaces the material of the row that holds the first selected cell. The layer's current
        /// height is read before the picker opens so that it can be kept. Cancelling the picker
        /// leaves the row unchanged.
        /// </summary>
        private void OnEditLayer(object sender, EventArgs e)
        {
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule materials = document.GetSolution().CreateModule("Materials");
            SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule("UserMaterials");
            if (materials == null || userMaterials == null)
                return;
            if (dataGridViewMaterialLayers.SelectedCells.Count <= 0)
                return;
            dataGridViewMaterialLayers.EndEdit();
            DataTable table = LayerTable;
            if (table == null)
                return;
            DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[0];
            int rowIndex = cell.RowIndex;
            DataRow row = table.Rows[rowIndex];
            MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row["Material"];
            Material material = wrapper.Material;
            double height = PavementUtilities.GetValueOrDefault<double>(row["Height"]);
            if (!MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), userMaterials.GetObject<RoadBedCollection<Material>>(), null, ref material))
                return;
            double fixedHeight = 0d;
            table.BeginLoadData();
            try
            {
                row["Material"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, true);
                // A material with a fixed height overwrites Height, MaxHeight and MinHeight; for
                // example, a fixed height of 5 gives 5/5/5. Otherwise only Height is written back
                // with the earlier value, and the range stays as it was.
                if (Material.HasFixedHeight(material, ref fixedHeight))
                {
                    row["Height"] = fixedHeight;
                    row["MaxHeight"] = fixedHeight;
                    row["MinHeight"] = fixedHeight;
                }
                else
                {
                    row["Height"] = height;
                }
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow gridRow = dataGridViewMaterialLayers.Rows[rowIndex];
            gridRow.Cells[2].Selected = true;
            StoreLayers(variantsPagingBar.GetSelectedIndex());
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            RefreshMaterialsGrid();
            UpdateControls();
            _isModified = true;
        }

        /// <summary>
        /// Removes the row of each selected cell. MultiSelect is off in the designer, so in
        /// practice this is the one current row. The remaining rows are then stored into the group.
        /// </summary>
        private void OnRemoveLayer(object sender, EventArgs e)
        {
            dataGridViewMaterialLayers.EndEdit();
            DataTable table = LayerTable;
            if (table == null)
                return;
            table.BeginLoadData();
            try
            {
                for (int i = 0; i < dataGridViewMaterialLayers.SelectedCells.Count; i++)
                {
                    DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[i];
                    table.Rows.RemoveAt(cell.RowIndex);
                }
            }
            finally
            {
                table.EndLoadData();
            }
            StoreLayers(variantsPagingBar.GetSelectedIndex());
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            RefreshMaterialsGrid();
            UpdateControls();
            _isModified = true;
        }

        /// <summary>
        /// Swaps the selected row with the one below by exchanging their ItemArrays, which also
        /// moves the Material wrapper. The grid keeps the selection on the moved layer.
        /// UpdateControls enables this action only when the row is not the last one.
        /// </summary>
        private void OnMoveLayerDown(object sender, EventArgs e)
        {
            if (dataGridViewMaterialLayers.SelectedCells.Count <= 0)
                return;
            dataGridViewMaterialLayers.EndEdit();
            DataTable table = LayerTable;
            if (table == null)
                return;
            DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[0];
            int rowIndex = cell.RowIndex;
            int columnIndex = cell.ColumnIndex;
            table.BeginLoadData();
            try
            {
                object[] current = table.Rows[rowIndex].ItemArray;
                object[] next = table.Rows[rowIndex + 1].ItemArray;
                table.Rows[rowIndex].ItemArray = next;
                table.Rows[rowIndex + 1].ItemArray = current;
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow row = dataGridViewMaterialLayers.Rows[rowIndex + 1];
            row.Cells[columnIndex].Selected = true;
            row.Selected = true;
            StoreLayers(variantsPagingBar.GetSelectedIndex());
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            RefreshMaterialsGrid();
            UpdateControls();
            _isModified = true;
        }

        /// <summary>
        /// Mirror of OnMoveLayerDown. UpdateControls enables it only when the row index is above 0.
        /// </summary>
        private void OnMoveLayerUp(object sender, EventArgs e)
        {
            if (dataGridViewMaterialLayers.SelectedCells.Count <= 0)
                return;
            dataGridViewMaterialLayers.EndEdit();
            DataTable table = LayerTable;
            if (table == null)
                return;
            DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[0];
            int columnIndex = cell.ColumnIndex;
            int rowIndex = cell.RowIndex;
            table.BeginLoadData();
            try
            {
                object[] current = table.Rows[rowIndex].ItemArray;
                object[] previous = table.Rows[rowIndex - 1].ItemArray;
                table.Rows[rowIndex].ItemArray = previous;
                table.Rows[rowIndex - 1].ItemArray = current;
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow row = dataGridViewMaterialLayers.Rows[rowIndex - 1];
            row.Cells[columnIndex].Selected = true;
            row.Selected = true;
            StoreLayers(variantsPagingBar.GetSelectedIndex());
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            RefreshMaterialsGrid();
            UpdateControls();
            _isModified = true;
        }

        /// <summary>
        /// Points the property grid at the selected row's wrapper and remembers the row index; with
        /// no selection the grid is cleared and the index becomes -1.
        /// </summary>
        private void OnMaterialLayersSelectionChanged(object sender, EventArgs e)
        {
            // During programmatic updates the selection is not recorded, but the buttons are still
            // refreshed below.
            if (!_isUpdating)
            {
                if (dataGridViewMaterialLayers.SelectedCells.Count > 0)
                {
                    DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[0];
                    DataRowView rowView = cell.OwningRow.DataBoundItem as DataRowView;
                    if (rowView != null)
                    {
                        parametersPropertyGrid.SelectedObject = rowView.Row["Material"];
                        _selectedLayerIndex = cell.RowIndex;
                    }
                }
                else
                {
                    parametersPropertyGrid.SelectedObject = null;
                    _selectedLayerIndex = -1;
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// Sets each grid row's editable and read-only cells for the mode. Grid columns 2 to 6 are
        /// Height, Min, Max, Step and Price. In Thickness mode (maximized) only Height can be
        /// edited, and not even Height when the material has a fixed height. In Range mode Height
        /// is read-only, Min, Max and Step can be edited unless the height is fixed, and Price can
        /// be edited.
        /// </summary>
        private void UpdateCellStyles(bool maximized)
        {
            for (int i = 0; i < dataGridViewMaterialLayers.RowCount; i++)
            {
                bool hasFixedHeight = false;
                double fixedHeight = 0d;
                // Mono raises SelectionChanged while the grid still lists a row the table has just
                // dropped or reset (.NET raises it after): such rows are styled on the next update.
                DataRowView rowView = dataGridViewMaterialLayers.Rows[i].DataBoundItem as DataRowView;
                if (rowView == null) continue;
                MaterialDynamicWrapper wrapper = rowView.Row["Material"] as MaterialDynamicWrapper;
                if (wrapper != null)
                    hasFixedHeight = Material.HasFixedHeight(wrapper.Material, ref fixedHeight);
                if (!maximized)
                {
                    dataGridViewMaterialLayers[2, i].Style = _readOnlyCellNameStyle;
                    dataGridViewMaterialLayers[2, i].ReadOnly = true;
                    if (hasFixedHeight)
                    {
                        dataGridViewMaterialLayers[3, i].Style = _readOnlyCellNameStyle;
                        dataGridViewMaterialLayers[3, i].ReadOnly = true;
                        dataGridViewMaterialLayers[4, i].Style = _readOnlyCellNameStyle;
                        dataGridViewMaterialLayers[4, i].ReadOnly = true;
                        dataGridViewMaterialLayers[5, i].Style = _readOnlyCellNameStyle;
                        dataGridViewMaterialLayers[5, i].ReadOnly = true;
                    }
                    else
                    {
                        dataGridViewMaterialLayers[3, i].Style = _editableCellNameStyle;
                        dataGridViewMaterialLayers[3, i].ReadOnly = false;
                        dataGridViewMaterialLayers[4, i].Style = _editableCellNameStyle;
                        dataGridViewMaterialLayers[4, i].ReadOnly = false;
                        dataGridViewMaterialLayers[5, i].Style = _editableCellNameStyle;
                        dataGridViewMaterialLayers[5, i].ReadOnly = false;
                    }
                    dataGridViewMaterialLayers[6, i].Style = _editableCellNameStyle;
                    dataGridViewMaterialLayers[6, i].ReadOnly = false;
                }
                else
                {
                    if (hasFixedHeight)
                    {
                        dataGridViewMaterialLayers[2, i].Style = _readOnlyCellNameStyle;
                        dataGridViewMaterialLayers[2, i].ReadOnly = true;
                    }
                    else
                    {
                        dataGridViewMaterialLayers[2, i].Style = _editableCellNameStyle;
                        dataGridViewMaterialLayers[2, i].ReadOnly = false;
                    }
                    dataGridViewMaterialLayers[3, i].Style = _readOnlyCellNameStyle;
                    dataGridViewMaterialLayers[3, i].ReadOnly = true;
                    dataGridViewMaterialLayers[4, i].Style = _readOnlyCellNameStyle;
                    dataGridViewMaterialLayers[4, i].ReadOnly = true;
                    dataGridViewMaterialLayers[5, i].Style = _readOnlyCellNameStyle;
                    dataGridViewMaterialLayers[5, i].ReadOnly = true;
                    dataGridViewMaterialLayers[6, i].Style = _readOnlyCellNameStyle;
                    dataGridViewMaterialLayers[6, i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Re-derives button states, the depth box's read-only state, the cell styles and the
        /// grid's active column from the current selection and mode. It is called after almost
        /// every change.
        /// </summary>
        private void UpdateControls()
        {
            // Optimization is offered only in Range mode (combo index 1), the mode in which Min,
            // Max and Step can be edited.
            optimizeLayersToolStripButton.Enabled = calculationModeComboBox.SelectedIndex > 0;
            if (dataGridViewMaterialLayers.SelectedCells.Count > 0)
            {
                editMaterialToolStripButton.Enabled = false;
                DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[0];
                int rowIndex = cell.RowIndex;
                DataRowView rowView = cell.OwningRow.DataBoundItem as DataRowView;
                if (rowView != null)
                {
                    MaterialDynamicWrapper wrapper = rowView.Row["Material"] as MaterialDynamicWrapper;
                    if (wrapper != null)
                        editMaterialToolStripButton.Enabled = wrapper.Material.UserChanges.Count > 0;
                }
                editLayerButton.Enabled = true;
                // With the third of five rows selected (index 2), both move buttons are enabled;
                // at index 0 only "down" is enabled, and at index 4 only "up".
                moveLayerDownToolStripButton.Enabled = rowIndex < dataGridViewMaterialLayers.Rows.Count - 1;
                moveLayerUpToolStripButton.Enabled = rowIndex > 0;
                deleteLayerToolStripButton.Enabled = true;
                saveToLibraryToolStripButton.Enabled = true;
                editLayerToolStripMenuItem.Enabled = true;
                removeVariantToolStripMenuItem.Enabled = true;
            }
            else
            {
                editLayerButton.Enabled = false;
                editMaterialToolStripButton.Enabled = false;
                moveLayerDownToolStripButton.Enabled = false;
                moveLayerUpToolStripButton.Enabled = false;
                deleteLayerToolStripButton.Enabled = false;
                saveToLibraryToolStripButton.Enabled = false;
                editLayerToolStripMenuItem.Enabled = false;
                removeVariantToolStripMenuItem.Enabled = false;
            }
            // The replacement depth can be typed only while the Pavement option is chosen,
            // matching ApplyCalculationOptions, which stores the depth only in that case.
            depthTextBox.ReadOnly = !radioButtonPavement.Checked;
            int activeColumn;
            // The active column marks the column that the mode edits: Height (2) in Thickness mode
            // and Min (3) in Range mode.
            if (calculationModeComboBox.SelectedIndex == 0)
            {
                UpdateCellStyles(true);
                activeColumn = 2;
            }
            else
            {
                UpdateCellStyles(false);
                activeColumn = 3;
            }
            if (dataGridViewMaterialLayers.ActiveColumn != activeColumn)
                dataGridViewMaterialLayers.ActiveColumn = activeColumn;
            dataGridViewMaterialLayers.Invalidate();
        }

        /// <summary>
        /// An edit in the property grid changes the wrapper's material directly, so the table is
        /// stored again and the calculation is refreshed before the grid redraws.
        /// </summary>
        private void OnParametersPropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            StoreLayers(variantsPagingBar.GetSelectedIndex());
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            RefreshMaterialsGrid();
            parametersPropertyGrid.Refresh();
            UpdateControls();
            _isModified = true;
        }

        private void OnEditLayerMenuClick(object sender, EventArgs e)
        {
            OnEditLayer(sender, e);
        }

        private void OnRemoveLayerMenuClick(object sender, EventArgs e)
        {
            OnRemoveLayer(sender, e);
        }

        /// <summary>
        /// Runs the thickness search for the shown variant. It asks which calculations to run,
        /// checks the size of the search, runs a base calculation, searches solutions, lets the
        /// user pick one in a compare or report form, and writes the chosen heights into Height. It
        /// returns true only when a solution was applied, and false on cancel, on any failure, or
        /// when nothing was found.
        /// </summary>
        internal bool RunCalculation()
        {
            CalculationSession solution = GetDocument() as CalculationSession;
            if (solution == null)
                return false;
            // Options are applied first so the search uses the current check boxes and radio
            // buttons, even though the session is not invalidated here.
            ApplyCalculationOptions(solution);
            if (LayerTable.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Parallel arrays give the dialog one name, enabled flag and availability flag per
            // calculation group. The dialog edits the enabled array, and the flags are written
            // back only when the dialog is confirmed.
            string[] calculations = new string[solution.Calculations.GetCount()];
            bool[] enabled = new bool[solution.Calculations.GetCount()];
            bool[] available = new bool[solution.Calculations.GetCount()];
            for (int i = 0; i < solution.Calculations.GetCount(); i++)
            {
                CalculationCollection.CalculationGroup calculationGroup = solution.Calculations.GetCalculation(i);
                calculations[i] = calculationGroup.GetName();
                enabled[i] = calculationGroup.IsEnabled();
                available[i] = true;
            }
            if (!OptionsDialog.PromptOptions(calculations, enabled, available, () => CalculationOptionsDialog.EditOptions(solution)))
                return false;
            for (int i = 0; i < solution.Calculations.GetCount(); i++)
                solution.Calculations.GetCalculation(i).SetEnabled(enabled[i]);
            // Stores the table and rebuilds "Layers" before the values below are read, so the
            // search works on the table as it is now.
            StoreLayers(variantsPagingBar.GetSelectedIndex());
            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
            if (calculation == null)
                return false;
            IList<ConstructionLayer> layers;
            double requiredValue;
            RoadBedType roadBedType;
            CalculationOptions options;
            // All four values are required; if any is missing, the method returns false without a
            // message.
            if (!(calculation.TryGetValue<IList<ConstructionLayer>>("Layers", out layers)
                && calculation.TryGetValue<double>("RequiredModulus", out requiredValue)
                && calculation.TryGetValue<RoadBedType>("RoadBedType", out roadBedType)
                && calculation.TryGetValue<CalculationOptions>("CalculationOptions", out options)))
                return false;
            ReinforcementGroup group = solution.GetState().GetGroup(variantsPagingBar.GetSelectedIndex());
            double[] maxHeights = new double[group.GetCount()];
            double[] minHeights = new double[maxHeights.Length];
            double[] steps = new double[maxHeights.Length];
            for (int i = 0; i < group.GetCount(); i++)
            {
                ReinforcementItem item = group.GetItem(i);
                // Layers of type 0 are searched over their Min..Max range (Pitch..Weight). Any
                // other type is pinned to its Thickness. For example, a type-0 layer with Min 10
                // and Max 20, followed by a pinned layer 30 thick, gives min {10, 30} and max {20,
                // 30}, and each layer's Step becomes its step.
                if (item.LayerType == 0)
                {
                    maxHeights[i] = item.Weight;
                    minHeights[i] = item.Pitch;
                }
                else
                {
                    maxHeights[i] = item.Thickness;
                    minHeights[i] = item.Thickness;
                }
                steps[i] = item.Offset;
            }
            int combinations = PavementUtilities.CountStepCombinations(minHeights, maxHeights, steps);
            // The count of thickness combinations is compared with a user-preference value, and
            // the search stops with a message that shows the count when the count is larger.
            if (combinations > UserPreferences.DefaultTimeoutMs)
            {
                MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sRecurseTooMany, combinations), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // From here on only the calculations left enabled by the dialog are run.
            calculations = solution.Calculations.GetEnabledCalculationNames();
            // The base calculation uses every layer at its minimum height. This list is shared by
            // the action lambdas below, and each of them overwrites the heights in place before
            // calculating.
            List<ConstructionLayer> tempLayers = new List<ConstructionLayer>(layers.Count);
            for (int i = 0; i < layers.Count; i++)
            {
                ConstructionLayer layer = layers[i];
                tempLayers.Add(new ConstructionLayer(layer.Material, layer.LayerType, minHeights[i], layer.Price, layer.AgeFactor));
            }
            CalculationResult result;
            PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out result);
            if (result == null)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (result.HasErrors)
            {
                StringBuilder errors = new StringBuilder();
                foreach (string error in result.GetErrors())
                    errors.AppendLine(error);
                MessageBoxes.ShowMessageWithOptions(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // The search receives the same max, min and step arrays. Each solution's LayerHeights
            // is indexed like the layers and the table rows.
            IList<PavementUtilities.SolutionResult> solutions = PavementUtilities.SearchSolutions(solution, calculations, maxHeights, minHeights, steps);
            if (solutions.Count == 0)
            {
                // With no solution the user can still have the base result written to the report
                // section; in both cases the method returns false.
                if (MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationNoVariants, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    if (result != null)
                    {
                        _reportSection.WriteResultSection(result, 65535);
                        return false;
                    }
                }
            }
            else
            {
                // Applies a solution's heights to the shared temporary layers and writes its
                // result to the report section only when the calculation has no errors.
                Action<PavementUtilities.SolutionResult> applyLayerThicknesses = variant =>
                {
                    for (int i = 0; i < tempLayers.Count; i++)
                    {
                        ConstructionLayer layer = tempLayers[i];
                        tempLayers[i] = new ConstructionLayer(layer.Material, layer.LayerType, variant.LayerHeights[i], layer.Price, layer.AgeFactor);
                    }
                    CalculationResult variantResult;
                    PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out variantResult);
                    if (!variantResult.HasErrors)
                        _reportSection.WriteResultSection(variantResult, 65535);
                };
                // Checked by TryHeartbeat first. It recalculates with the solution's heights, and
                // when RejectInDemoMode returns true it runs a CalculationReport from the template
                // to the output path and opens the output when asked. Errors from the report are
                // shown as a message.
                Action<PavementUtilities.SolutionResult> openInCalculator = variant =>
                {
                    if (!UserPreferences.Instance.TryHeartbeat())
                    {
                        MessageBoxes.ShowMessage(Resources.sHaspNotFound);
                        return;
                    }
                    for (int i = 0; i < tempLayers.Count; i++)
                    {
                        ConstructionLayer layer = tempLayers[i];
                        tempLayers[i] = new ConstructionLayer(layer.Material, layer.LayerType, variant.LayerHeights[i], layer.Price, layer.AgeFactor);
                    }
                    CalculationResult variantResult;
                    PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out variantResult);
                    bool openReport;
                    string templatePath;
                    string outputPath;
                    if (TemplateManagerDialog.RejectInDemoMode(solution.GetSolution(), out openReport, out templatePath, out outputPath))
                    {
                        CalculationReport report = new CalculationReport(variantResult);
                        try
                        {
                            report.Execute(templatePath, outputPath);
                            if (openReport)
                                Process.Start(outputPath);
                        }
                        catch (Exception ex)
                        {
                            MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                };
                // Recalculates with the solution's heights and passes the result and the shown
                // variant's name to ShowExportUnavailable when there are no errors.
                Action<PavementUtilities.SolutionResult> saveToReport = variant =>
                {
                    for (int i = 0; i < tempLayers.Count; i++)
                    {
                        ConstructionLayer layer = tempLayers[i];
                        tempLayers[i] = new ConstructionLayer(layer.Material, layer.LayerType, variant.LayerHeights[i], layer.Price, layer.AgeFactor);
                    }
                    CalculationResult variantResult;
                    PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out variantResult);
                    if (!variantResult.HasErrors)
                        DrawingPreviewForm.ShowExportUnavailable(variantResult, solution.GetState().GetGroup(solution.GetViewPosition()).GetName());
                };
                // Builds the table rows that compare variants. It calculates with the stored
                // layers set to the variant's thicknesses. Criteria not in
                // ConditionKeys still get a row showing only the layer number, name and height.
                Func<PavementUtilities.SolutionResult, IList<string[]>> buildLayerReport = variant =>
                {
                    CalculationResult variantResult;
                    // Each call builds its own copy of the stored layers with the variant's heights.
                    List<ConstructionLayer> variantLayers = new List<ConstructionLayer>(layers.Count);
                    for (int j = 0; j < layers.Count; j++)
                    {
                        ConstructionLayer source = layers[j];
                        variantLayers.Add(new ConstructionLayer(source.Material, source.LayerType, variant.LayerHeights[j], source.Price, source.AgeFactor));
                    }
                    PavementUtilities.ExecuteWithLayers(solution, calculations, variantLayers, out variantResult);
                    if (variantResult.HasErrors)
                        return null;
                    IList<RoadBed.Calculations.ResultCalculationItem> items = variantResult.GetValue<IList<RoadBed.Calculations.ResultCalculationItem>>("ResultItems", null);
                    IList<MaterialParametersLayer> parameters = variantResult.GetValue<IList<MaterialParametersLayer>>("MaterialParameters", null);
                    if (items == null || parameters == null)
                        return null;
                    List<string[]> rows = new List<string[]>();
                    for (int i = 0; i < items.Count; i++)
                    {
                        RoadBed.Calculations.ResultCalculationItem item = items[i];
                        // LayerIndex selects the parameter layer and is shown 1-based, so index 0
                        // is shown as layer "1".
                        MaterialParametersLayer layer = parameters[item.LayerIndex];
                        if (ReportValueHelpers.ConditionKeys.Contains(item.Cryteria))
                        {
                            rows.Add(new string[]
                            {
                                (item.LayerIndex + 1).ToString(),
                                layer.Caption,
                                ValueConverter.FloatToStr(layer.Height, 0),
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
                                layer.Caption,
                                ValueConverter.FloatToStr(layer.Height, 0),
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
                PavementUtilities.SolutionResult? selected;
                // With CompareVariants set, the compare form also gets the variant name, the
                // required modulus and an effectivity class. Otherwise the plain report picker is
                // used. Both return the chosen solution or null.
                if ((options & CalculationOptions.CompareVariants) == CalculationOptions.CompareVariants)
                {
                    selected = VariantCompareForm.ShowVariantPicker(
                        new KeyValuePair<string, IList<ConstructionLayer>>[] { new KeyValuePair<string, IList<ConstructionLayer>>(group.GetName(), layers) },
                        solutions, applyLayerThicknesses, openInCalculator, saveToReport, buildLayerReport, requiredValue,
                        VariantCompareForm.GetEffectivityClass(layers, roadBedType, requiredValue), true, true);
                }
                else
                {
                    selected = ReportPickerForm.SelectReport(layers, solutions, applyLayerThicknesses, openInCalculator, saveToReport, true, true);
                }
                if (selected.HasValue)
                {
                    LayerTable.BeginLoadData();
                    try
                    {
                        // The chosen heights go into Height row by row, so row i takes
                        // LayerHeights[i]; the table and the layer list are expected to have the
                        // same order and length.
                        for (int i = 0; i < LayerTable.Rows.Count; i++)
                        {
                            DataRow row = LayerTable.Rows[i];
                            row["Height"] = selected.Value.LayerHeights[i];
                        }
                    }
                    finally
                    {
                        LayerTable.EndLoadData();
                    }
                    StoreLayers(variantsPagingBar.GetSelectedIndex());
                    UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                    RefreshMaterialsGrid();
                    this.Invalidate();
                    _isModified = true;
                    return true;
                }
            }
            return false;
        }

        private void OnOptimizeLayersClick(object sender, EventArgs e)
        {
            RunCalculation();
        }

        /// <summary>
        /// Restores the layer's material from the library: it looks up the material by Handle,
        /// first in the library module and then in the user module, and replaces the row's wrapper
        /// with a fresh wrapper around the library material. The button is enabled only when the
        /// material carries user changes.
        /// </summary>
        private void editMaterialToolStripButton_Click(object sender, EventArgs e)
        {
            if (!(dataGridViewMaterialLayers.SelectedCells.Count <= 0 || _isUpdating))
            {
                CalculationDocument document = GetDocument();
                DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[0];
                DataRowView rowView = cell.OwningRow.DataBoundItem as DataRowView;
                if (rowView != null)
                {
                    SolutionBase.SolutionModule materials = document.GetSolution().CreateModule("Materials");
                    SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule("UserMaterials");
                    MaterialDynamicWrapper wrapper = rowView.Row["Material"] as MaterialDynamicWrapper;
                    if (materials != null && userMaterials != null && wrapper != null)
                    {
                        string handle = wrapper.Material.Handle;
                        RoadBedCollection<Material> collection = materials.GetObject<RoadBedCollection<Material>>();
                        Material material = collection[handle];
                        if (material == null)
                        {
                            collection = userMaterials.GetObject<RoadBedCollection<Material>>();
                            material = collection[handle];
                        }
                        if (material != null)
                        {
                            // BeginEdit/EndEdit on the row view push the new wrapper through the
                            // binding in one change.
                            rowView.BeginEdit();
                            try
                            {
                                rowView.Row["Material"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, true);
                            }
                            finally
                            {
                                rowView.EndEdit();
                            }
                            parametersPropertyGrid.SelectedObject = rowView.Row["Material"];
                            StoreLayers(variantsPagingBar.GetSelectedIndex());
                            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                            RefreshMaterialsGrid();
                            _isModified = true;
                        }
                    }
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// A double click on the material name column (grid column 1) opens the material picker as
        /// the Edit button does.
        /// </summary>
        private void OnLayerCellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
                OnEditLayer(sender, e);
        }

        /// <summary>
        /// Saves the selected layer's material to the user library. CloneMaterial produces a copy;
        /// on a null result nothing changes. The row is switched to a wrapper around the copy, and
        /// the copy is added to the user module's collection.
        /// </summary>
        private void OnSaveMaterialClick(object sender, EventArgs e)
        {
            if (dataGridViewMaterialLayers.SelectedCells.Count <= 0)
                return;
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule("UserMaterials");
            if (userMaterials == null)
                return;
            dataGridViewMaterialLayers.EndEdit();
            DataTable table = LayerTable;
            if (table == null)
                return;
            DataGridViewCell cell = dataGridViewMaterialLayers.SelectedCells[0];
            int columnIndex = cell.ColumnIndex;
            int rowIndex = cell.RowIndex;
            DataRow row = table.Rows[rowIndex];
            MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row["Material"];
            Material material = MaterialLibraryDialog.CloneMaterial(wrapper.Material);
            if (material == null)
                return;
            table.BeginLoadData();
            try
            {
                row["Material"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, true);
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow gridRow = dataGridViewMaterialLayers.Rows[rowIndex];
            gridRow.Cells[columnIndex].Selected = true;
            gridRow.Selected = true;
            RoadBedCollection<Material> collection = userMaterials.GetObject<RoadBedCollection<Material>>();
            collection.Add(material);
            userMaterials.Refresh();
        }

        /// <summary>
        /// A right click selects the clicked cell first, so the layer menu acts on that row, then
        /// opens the menu at the click point translated from cell to grid coordinates.
        /// </summary>
        private void OnLayerCellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            dataGridViewMaterialLayers.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            Rectangle bounds = dataGridViewMaterialLayers.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            layersContextMenuStrip.Show(dataGridViewMaterialLayers, bounds.X + e.X, bounds.Y + e.Y);
        }

        /// <summary>
        /// Parse and format errors in the grid are dropped instead of being thrown, so invalid
        /// typed values do not raise an exception dialog.
        /// </summary>
        private void OnLayerDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Clicking the Height column header (2) switches to Thickness mode; clicking any other
        /// column header switches to Range mode.
        /// </summary>
        private void OnLayerColumnClicked(object sender, GroupedDataGridView.ColumnClickEventArgs2 e)
        {
            calculationModeComboBox.SelectedIndex = e.ColumnIndex() == 2 ? 0 : 1;
        }

        /// <summary>
        /// Saves the mode into the session (index 0 means maximized) and restyles the grid.
        /// </summary>
        private void OnCalculationModeSelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isInitializing)
                return;
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
                session.SetMaximized(calculationModeComboBox.SelectedIndex == 0);
            UpdateControls();
        }

        private void OnHelpLabelClick(object sender, EventArgs e)
        {
            helpProvider.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// The tooltip is cleared first, so header cells and rows without a wrapper show no text.
        /// </summary>
        private void OnLayerCellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = string.Empty;
            if (e.RowIndex < 0)
                return;
            DataGridViewCell cell = dataGridViewMaterialLayers[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;
            DataRowView rowView = cell.OwningRow.DataBoundItem as DataRowView;
            if (rowView == null)
                return;
            MaterialDynamicWrapper wrapper = rowView.Row["Material"] as MaterialDynamicWrapper;
            if (wrapper != null)
                e.ToolTipText = wrapper.Description;
        }

        /// <summary>
        /// Only the material name column (1) shows the help tooltip with the material description,
        /// with its markup removed.
        /// </summary>
        private void OnLayerCellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
                return;
            DataGridViewCell cell = dataGridViewMaterialLayers[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;
            DataRowView rowView = cell.OwningRow.DataBoundItem as DataRowView;
            if (rowView == null)
                return;
            MaterialDynamicWrapper wrapper = rowView.Row["Material"] as MaterialDynamicWrapper;
            if (wrapper != null)
                helpProvider.ShowTooltip(Resources.sMaterial, PavementUtilities.StripMarkup(wrapper.Description));
        }

        private void OnLayerCellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            helpProvider.HideTooltip();
        }

        /// <summary>
        /// Each option handler below stores the options and marks the form modified unless the
        /// change came from LoadLayers. The calculation-type handler also refreshes the depth box's
        /// read-only state.
        /// </summary>
        private void OnCalculationTypeCheckedChanged(object sender, EventArgs e)
        {
            if (!_isUpdating)
            {
                StoreCalculationOptions();
                UpdateControls();
                _isModified = true;
            }
        }

        private void OnDynamicCoefficientCheckedChanged(object sender, EventArgs e)
        {
            if (!_isUpdating)
            {
                StoreCalculationOptions();
                _isModified = true;
            }
        }

        private void OnTwoLaneSectionCheckedChanged(object sender, EventArgs e)
        {
            if (!_isUpdating)
            {
                StoreCalculationOptions();
                _isModified = true;
            }
        }

        private void OnReplacementCheckedChanged(object sender, EventArgs e)
        {
            if (!_isUpdating)
            {
                StoreCalculationOptions();
                UpdateControls();
                _isModified = true;
            }
        }

        /// <summary>
        /// Every keystroke stores the options, so the calculation sees partially typed depths as
        /// they are parsed.
        /// </summary>
        private void OnReplacementDepthTextChanged(object sender, EventArgs e)
        {
            if (!_isUpdating)
            {
                StoreCalculationOptions();
                _isModified = true;
            }
        }

        private void OnReplacementDepthLeave(object sender, EventArgs e)
        {
            if (!_isUpdating)
            {
                StoreCalculationOptions();
                _isModified = true;
            }
        }

        /// <summary>
        /// Finds how thick a replacement-soil layer above the last layer has to be. It first runs a
        /// check calculation; the user then picks a ground material, and the height is increased 1
        /// at a time until NeedReplacement reports false. The new layer is then inserted into the
        /// table above the last row.
        /// </summary>
        private void OnReplaceUnderground(object sender, EventArgs e)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session == null)
                return;
            ApplyCalculationOptions(session);
            if (LayerTable.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Every calculation group is disabled for the duration of this method. The previous
            // flags are kept in enabled and restored in the finally block on every exit path.
            bool[] enabled = new bool[session.Calculations.GetCount()];
            for (int i = 0; i < session.Calculations.GetCount(); i++)
            {
                enabled[i] = session.Calculations.GetCalculation(i).IsEnabled();
                session.Calculations.GetCalculation(i).SetEnabled(false);
            }
            try
            {
                StoreLayers(variantsPagingBar.GetSelectedIndex());
                UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
                if (calculation == null)
                    return;
                IList<ConstructionLayer> layers;
                if (!calculation.TryGetValue<IList<ConstructionLayer>>("Layers", out layers))
                    return;
                string[] calculations = session.Calculations.GetEnabledCalculationNames();
                List<ConstructionLayer> tempLayers = new List<ConstructionLayer>(layers.Count);
                for (int i = 0; i < layers.Count; i++)
                {
                    ConstructionLayer layer = layers[i];
                    // A layer of type Fixed stops the whole operation with the failure message.
                    if (layer.LayerType == LayerType.Fixed)
                    {
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    tempLayers.Add(new ConstructionLayer(layer.Material, layer.LayerType, layer.Height, layer.Price, layer.AgeFactor));
                }
                CalculationResult result;
                PavementUtilities.ExecuteWithLayers(session, calculations, tempLayers, out result);
                if (result == null)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (result.HasErrors)
                {
                    StringBuilder errors = new StringBuilder();
                    foreach (string error in result.GetErrors())
                        errors.AppendLine(error);
                    MessageBoxes.ShowMessageWithOptions(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                // A result without "RequiredReplacement" means no replacement is needed; the user
                // may still continue.
                double requiredReplacement;
                if (!result.TryGetValue<double>("RequiredReplacement", out requiredReplacement))
                {
                    if (MessageBoxes.ShowMessageWithOptions(Resources.sReplacementNotNeededContinue, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }
                SolutionBase.SolutionModule materials = session.GetSolution().CreateModule("Materials");
                SolutionBase.SolutionModule userMaterials = session.GetSolution().CreateModule("UserMaterials");
                if (materials == null || userMaterials == null)
                    return;
                // The picker starts at the last layer's material when it is a RoadBedLinkedGround,
                // otherwise at null. Only RoadBedNotLinkedGround materials are offered.
                Material ground = tempLayers[tempLayers.Count - 1].Material as RoadBedLinkedGround;
                if (!MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), userMaterials.GetObject<RoadBedCollection<Material>>(), material => material is RoadBedNotLinkedGround, ref ground))
                    return;
                double depth = result.GetValue<double>("SubgradeDepth", 0d);
                CalculationOptions options = result.GetValue<CalculationOptions>("CalculationOptions", 0);
                // The starting height is 150 minus the subgrade depth but at least 1, and the
                // upper limit is ten times that. For example, a depth of 40 gives a start of 110
                // and a limit of 1100, and a depth of 160 gives a start of 1 and a limit of 10.
                double height = Math.Max(1d, 150d - depth);
                double maxHeight = height * 10d;
                // With PartialReplacement set, weakened is false and the search starts from 1
                // while keeping the limit computed above; without it the search starts from the
                // computed height.
                bool weakened = (options & CalculationOptions.PartialReplacement) != CalculationOptions.PartialReplacement;
                if (!weakened)
                    height = 1d;
                // The new layer goes just before the last layer, and the loop keeps replacing that
                // second-to-last slot with the next candidate height.
                tempLayers.Insert(tempLayers.Count - 1, new ConstructionLayer(ground, 0, height, 0d, 1d));
                while (true)
                {
                    tempLayers[tempLayers.Count - 2] = new ConstructionLayer(ground, 0, height, 0d, 1d);
                    PavementUtilities.ExecuteWithLayers(session, calculations, tempLayers, out result);
                    IList<MaterialParametersLayer> parameters = result.GetValue<IList<MaterialParametersLayer>>("MaterialParameters", null);
                    if (parameters == null)
                    {
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    Loading loading = result.GetValue<Loading>("Loading", null);
                    // Stops at the first height at which no further replacement is needed; that
                    // height is the one written to the table.
                    if (!PnstHardConstructionCalculation.NeedReplacement(parameters, options, result.GetValue<Category>("Category"), result.GetValue<Zone>("Zone"), loading.Ddynamic))
                    {
                        dataGridViewMaterialLayers.EndEdit();
                        DataTable table = LayerTable;
                        if (table != null)
                        {
                            int lastIndex = table.Rows.Count - 1;
                            table.BeginLoadData();
                            try
                            {
                                MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), ground, true, true);
                                wrapper.Name = Material.WeakName(wrapper.Name, weakened);
                                // The row is added at the end and then swapped with the former
                                // last row, so the new ground layer ends up directly above the
                                // last layer, as in the temporary list. Its name comes from
                                // WeakName with the weakened flag.
                                table.Rows.Add(new object[] { height, 0d, 0d, 0d, 1d, wrapper, 0 });
                                object[] last = table.Rows[lastIndex].ItemArray;
                                object[] added = table.Rows[lastIndex + 1].ItemArray;
                                table.Rows[lastIndex].ItemArray = added;
                                table.Rows[lastIndex + 1].ItemArray = last;
                            }
                            finally
                            {
                                table.EndLoadData();
                            }
                            // After the swap, the new layer is the second-to-last grid row, and
                            // its Height cell is selected.
                            DataGridViewRow row = dataGridViewMaterialLayers.Rows[dataGridViewMaterialLayers.Rows.Count - 2];
                            row.Cells[2].Selected = true;
                            StoreLayers(variantsPagingBar.GetSelectedIndex());
                            UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                            RefreshMaterialsGrid();
                            UpdateControls();
                            _isModified = true;
                        }
                        return;
                    }
                    // Reaching the limit without a passing height ends with the failure message;
                    // otherwise the height grows by 1 per round.
                    if (ValueConverter.CompareValue(height, maxHeight) >= 0)
                    {
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    height++;
                }
            }
            finally
            {
                for (int i = 0; i < session.Calculations.GetCount(); i++)
                    session.Calculations.GetCalculation(i).SetEnabled(enabled[i]);
            }
        }

        /// <summary>
        /// Commits the pending edit as soon as the cell becomes dirty, so the value reaches the
        /// table and CellValueChanged fires without the user leaving the cell.
        /// </summary>
        private void OnLayerCurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (dataGridViewMaterialLayers.IsCurrentCellDirty)
                dataGridViewMaterialLayers.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        /// <summary>
        /// The three grid handlers below keep the group and calculation in step with user edits.
        /// They are skipped during programmatic loads, which run their own store/update sequence.
        /// </summary>
        private void OnLayerRowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!_isUpdating)
            {
                StoreLayers(variantsPagingBar.GetSelectedIndex());
                UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                RefreshMaterialsGrid();
                _isModified = true;
            }
        }

        private void OnLayerCellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!_isUpdating)
            {
                StoreLayers(variantsPagingBar.GetSelectedIndex());
                UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                RefreshMaterialsGrid();
                UpdateControls();
                _isModified = true;
            }
        }

        private void OnLayerRowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!_isUpdating)
            {
                StoreLayers(variantsPagingBar.GetSelectedIndex());
                UpdateCalculationLayers(variantsPagingBar.GetSelectedIndex());
                RefreshMaterialsGrid();
                UpdateControls();
                _isModified = true;
            }
        }
    }
}
