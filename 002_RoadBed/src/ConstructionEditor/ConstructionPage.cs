/*
 * Edits pavement construction variants: each variant is a group of layer items in the document
 * state, shown as one page of the paging bar, and the selected group is copied into the bound
 * LayersTable that feeds the layer grid. Almost every edit runs the same chain:
 * SaveLayersToVariant writes the table back into the group, UpdateStrengthValues turns the group
 * into ConstructionLayer values on the general calculation and recalculates, and
 * UpdateConstructionIndicators pushes the per-layer results into the material wrappers shown in
 * the property grid. The loading flag is shared state that mutes grid and checkbox handlers while
 * the table or captions are filled by code. The variantIndex field keeps the selected layer row
 * across reloads. Two commands search for layer heights, RunConstructionCalculation over per-layer
 * ranges and replaceGround_Click by adding a ground layer, and both end on the same save and
 * recalculate path.
 */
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
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Wrappers;

using global::Options.Dialogs;
using App.Dialogs3;
using App.Materials2;
using App.Optimization;
using App.Preferences;
using BorderedPanels;
using CalculationModel;
using Dialogs.Templates;
using DrawingPreview;
using Forms;
using Grids;
using Labels;
using LayerSolver;
using Localization;
using MaterialPicker;
using Messages;
using Paging;
using ReinforcementGroups;
using ReinforcementItems;
using ReportSections;
using ReportSelection;
using RoadBedReports;
using Solutions3;
using static Solutions3.SolutionBase;
using StrengthReports;

namespace ConstructionEditor
{
    /// <summary>
    /// Overrides the ManagedForm hooks DoInit, DoActivate, DoCommit, DoGetModified and
    /// DoSetModified. The page's own state is the layers table, the selected variant page, the
    /// selected layer row and the modified flag.
    /// </summary>
    internal class ConstructionPage : ManagedForm
    {
        #region Member variables
        const int IndexThickness = 1;
        const int IndexStrength = 2;
        const int IndexModuli = 3;
        const int IndexResistances = 4;
        const int IndexResistancesD = 5;
        const int IndexCrackResistances = 6;

        /// <summary>
        /// Returned by DoGetModified and overwritten by DoSetModified; the layer, option and
        /// property edit handlers set it to true after they save and recalculate.
        /// </summary>
        private bool modified = false;
        /// <summary>
        /// Set while the work mode combobox is filled from the document.
        /// </summary>
        private bool changingMode = false;
        /// <summary>
        /// True while LoadVariant fills the table and while UpdateLayerCaptions writes cells.
        /// SelectionChanged, resetMaterial_Click, the checkbox handlers and the row and cell
        /// handlers skip their work while it is set, so filling by code does not save half-loaded
        /// rows back into the variant. DoActivate clears it before anything else.
        /// </summary>
        private bool loading = false;
        /// <summary>
        /// Index of the selected layer row.
        /// </summary>
        private int variantIndex = 0;
        /// <summary>
        /// Receives result sections: the minimal-height result when the search finds no solution,
        /// and each solution previewed from the picker forms. It is set once by the constructor.
        /// </summary>
        private ReportSectionBase reportSection;
        /// <summary>
        /// Both styles are built in the constructor. SetEditMode assigns the same two instances to
        /// the editable and locked cells, so locked cells get the Control background color.
        /// </summary>
        private DataGridViewCellStyle DefaultCellStyle, ReadOnlyCellStyle;
        /// <summary>
        /// Index of the variant page used by the header context menu.
        /// </summary>
        private int? editPageIndex;

        private IContainer components;
        private ContextMenuStrip contextMenuStripHeader;
        private ToolStripMenuItem addVariantMenuItem;
        private ToolStripMenuItem insertVariantMenuItem;
        private ToolStripMenuItem renameVariantMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem removeVariantMenuItem;
        private TextBox textBoxVariantName;
        private ImageList imageList;
        private PagingBar pagingBarVariants;
        private BorderedPanel borderedPanel;
        private SplitContainer splitContainer;
        private GroupedDataGridView dataGridViewLayers;
        private ContextMenuStrip contextMenuStripLayers;
        private ToolStripMenuItem editLayerMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem removeLayerMenuItem;
        private DataSet dataSetLayers;
        /// <summary>
        /// Columns in order: thickness, length, weight, pitch, offset, material wrapper, layer
        /// type. The object arrays added in LoadVariant, addMaterial_Click and replaceGround_Click
        /// depend on this exact order, and the move handlers swap whole ItemArrays in the same
        /// layout.
        /// </summary>
        public DataTable LayersTable;
        private DataColumn thicknessColumn;
        private DataColumn lengthColumn;
        /// <summary>
        /// For Pavement layers, RunConstructionCalculation reads the Weight field as the upper
        /// height bound, Pitch as the lower bound and Offset as the step. Other layer types are
        /// searched only at their fixed thickness.
        /// </summary>
        private DataColumn weightColumn;
        private DataColumn pitchColumn;
        private DataColumn offsetColumn;
        private DataColumn materialColumn;
        private GroupBox groupBoxMaterial;
        private Label labelNoResult;
        private PropertyGrid propertyGridMaterial;
        private ToolStrip toolStripLayers;
        private ToolStripButton addMaterialButton;
        private ToolStripButton editMaterialButton;
        private ToolStripButton removeMaterialButton;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton moveUpMaterialButton;
        private ToolStripButton moveDownMaterialButton;
        private ToolStripSeparator toolStripSeparator4;
        private BindingSource bindingSourceLayers;
        private Panel panelMaterial;
        private ToolStrip toolStripMaterial;
        private ToolStripButton resetMaterialButton;
        private HelpTooltips.HelpProvider helpProvider;
        private ToolStripButton copyToLibraryButton;
        private ToolStripButton findConstructionButton;
        private Panel panelTop;
        private Label labelMode;
        private Panel panelMode;
        private ComboBox comboBoxMode;
        /// <summary>
        /// Holds the LayerType as an int. SaveLayersToVariant casts it back, and rows added by the
        /// toolbar commands get 0.
        /// </summary>
        private DataColumn layerTypeColumn;
        private DataTable typesTable;
        private DataColumn typeNameColumn;
        private DataColumn typeIdColumn;
        private ToolStripButton replaceGroundButton;
        private ToolStripSeparator toolStripSeparator5;
        private DataGridViewTextBoxColumn changesGridColumn;
        private DataGridViewTextBoxColumn nameGridColumn;
        private DataGridViewTextBoxColumn thicknessGridColumn;
        private DataGridViewTextBoxColumn lengthGridColumn;
        private DataGridViewTextBoxColumn weightGridColumn;
        private DataGridViewTextBoxColumn pitchGridColumn;
        private DataGridViewTextBoxColumn offsetGridColumn;
        private CheckBox checkBoxOptimizePrice;
        private FlowLayoutPanel flowLayoutPanelOptions;
        private fq.ClickableLabel labelHelp;
        #endregion

        /// <summary>
        /// Refresh material names and change markers of the layer rows.
        /// </summary>
        private void UpdateLayerCaptions()
        {
            // Set before any cell is written, so handlers that react to cell changes do not save
            // and recalculate in the middle of a caption refresh.
            loading = true;
            try
            {
                // Grid rows are matched to table rows by position. If the counts differ, for
                // example before the binding has caught up, nothing is written, so captions cannot
                // land on the wrong rows.
                if (LayersTable.Rows.Count != dataGridViewLayers.Rows.Count) return;
                for (int i = 0; i < LayersTable.Rows.Count; i++)
                {
                    // Only rows holding a MaterialDynamicWrapper get a caption; other rows keep
                    // their current cell text.
                    MaterialDynamicWrapper material = LayersTable.Rows[i][ResourceLookup.GetString(127700)] as MaterialDynamicWrapper;
                    if (material != null)
                    {
                        dataGridViewLayers.Rows[i].Cells[ResourceLookup.GetString(127728)].Value = material.Name;
                        // The change column is blank for a material with no user changes. It shows
                        // a fixed marker text once the material carries at least one user change,
                        // which is also the rule UpdateInterface uses to enable the reset button.
                        if (material.Material.UserChanges.Count == 0)
                        {
                            dataGridViewLayers.Rows[i].Cells[ResourceLookup.GetString(127748)].Value = "";
                        }
                        else
                        {
                            dataGridViewLayers.Rows[i].Cells[ResourceLookup.GetString(127768)].Value = ResourceLookup.GetString(127788);
                        }
                    }
                }
            }
            finally
            {
                // Cleared in finally, so an exception while writing cells cannot leave the page
                // ignoring later edits.
                loading = false;
            }
        }

        #region Calculations and prices
        /// <summary>
        /// Calculates strength and modulus for the given variant.
        /// </summary>
        private CalculationResult UpdateStrengthValues(int variant_index)
        {
            // Returns null without recalculating when the document is not a
            // CalculationSessions.CalculationDocument or has no general calculation. DoCommit
            // treats a null result as nothing to check.
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null) return null;
            GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(document);
            if (calc == null) return null;

            // Reads the document group, not the table, so callers must run SaveLayersToVariant
            // first for grid edits to count. Every edit handler calls the two in that order.
            ReinforcementGroup variant = document.GetState().GetGroup(variant_index);
            List<ConstructionLayer> data = new List<ConstructionLayer>(variant.GetCount());
            for (int i = 0; i < variant.GetCount(); i++)
            {
                ReinforcementItem item = variant.GetItem(i);
                // Each item becomes a ConstructionLayer built from material, type, thickness and
                // length, with 0 as the last argument; weight, pitch and offset are not passed on.
                data.Add(new ConstructionLayer(item.Material, item.LayerType, item.Thickness, item.Length, 0d));
            }
            // The rebuilt layer list is stored on the general calculation under the looked-up key.
            // RunConstructionCalculation and replaceGround_Click later read the list back from
            // there.
            calc.AppendValue(ResourceLookup.GetString(127794), data);

            // The document is invalidated and the change event is raised before the indicator run,
            // so the returned result reflects the layer list just stored.
            document.Invalidate();
            OnChanged(new EventArgs());
            // The result is returned for DoCommit, which rejects a zero value in it; the other
            // callers ignore it.
            CalculationResult result = UpdateConstructionIndicators();
            return result;
        }

        /// <summary>
        /// Save settings to solution.
        /// </summary>
        /// <param name="highway">Solution to save</param>
        /// <returns>True on success, false when there is no general calculation</returns>
        private bool SaveOptionsToSolution(CalculationSessions.CalculationDocument highway)
        {
            // Returns false without storing anything when there is no general calculation, and
            // ApplyOptions then skips invalidation.
            GeneralCalculation calcs = PavementUtilities.GetGeneralCalculation(highway);
            if (calcs == null) return false;
            // Starts from an empty flag set. An unchecked price box adds DontOptimizePrice and a
            // checked box stores no flags. LoadVariant and checkBoxOptimizePrice_CheckedChanged
            // decode the same flag.
            ConstructionOptions options = 0;
            if (checkBoxOptimizePrice.Checked == false) options |= ConstructionOptions.DontOptimizePrice;
            calcs.AppendValue(ResourceLookup.GetString(127836), options);
            return true;
        }

        /// <summary>
        /// Save options to solution and notify about changes.
        /// </summary>
        private void ApplyOptions()
        {
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            // The document is invalidated and the change event raised only after the options were
            // actually stored.
            if (document != null && SaveOptionsToSolution(document))
            {
                document.Invalidate();
                OnChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Store the layers table into the given variant.
        /// </summary>
        private void SaveLayersToVariant(int variant_index)
        {
            // Without a calculation document or general calculation it returns quietly, and the
            // group keeps its previous items.
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null) return;
            GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(document);
            if (calc == null) return;

            // The group is cleared and refilled in table order, so the row order in the grid
            // becomes the layer order of the variant.
            ReinforcementGroup variant = document.GetState().GetGroup(variant_index);
            variant.Clear();
            for (int i = 0; i < LayersTable.Rows.Count; i++)
            {
                DataRow row = LayersTable.Rows[i];
                // Deleted or detached rows are skipped, because reading values from a deleted row
                // throws and such rows are no longer part of the construction.
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted || (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                    continue;
                // A hard cast: a row whose material cell is empty or holds something other than a
                // wrapper throws here. The toolbar commands always add rows with a wrapper.
                MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row[ResourceLookup.GetString(127880)];
                // Numeric cells are read through GetValueOrDefault, so empty values become the
                // type's default. The stored int is cast back to LayerType.
                variant.Add(new ReinforcementItem()
                {
                    Material = wrapper.Material,
                    LayerType = (LayerType)PavementUtilities.GetValueOrDefault<int>(row[ResourceLookup.GetString(127908)]),
                    Thickness = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(127938)]),
                    Length = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(127962)]),
                    Weight = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(127984)]),
                    Pitch = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(128002)]),
                    Offset = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(128020)])
                });
            }
        }

        /// <summary>
        /// Fill the layers table from the given variant.
        /// </summary>
        private void LoadVariant(int variant_index)
        {
            // Returns without touching the table when there is no calculation document or general
            // calculation.
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null) return;
            GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(document);
            if (calc == null) return;

            // Set around the whole fill so that selection and row events raised by the binding do
            // not save partial data back into the group.
            loading = true;
            try
            {
                ReinforcementGroup variant = document.GetState().GetGroup(variant_index);
                // Cleared first, so the property grid is empty when the variant has no items or
                // the remembered row is not found.
                propertyGridMaterial.SelectedObject = null;
                // BeginLoadData and EndLoadData suspend notifications, index maintenance and
                // constraints during the bulk fill. EndLoadData runs in finally, so the table is
                // never left in load mode.
                LayersTable.BeginLoadData();
                try
                {
                    LayersTable.Rows.Clear();
                    // The remembered row is checked against the item count of the variant being
                    // loaded. For example, variantIndex 3 with a two-layer variant falls back to
                    // 0, and -1 (no selection) also becomes 0.
                    if (variantIndex < 0 || variantIndex >= variant.GetCount())
                        variantIndex = 0;
                    for (int i = 0; i < variant.GetCount(); i++)
                    {
                        ReinforcementItem item = variant.GetItem(i);
                        // Each item gets a new wrapper around its material. The table stores that
                        // wrapper, and the property grid edits it when it is the remembered row.
                        MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), item.Material, false, false);
                        if (variantIndex == i)
                            propertyGridMaterial.SelectedObject = wrapper;
                        // Array order must match the LayersTable column order; the layer type goes
                        // in as an int.
                        LayersTable.Rows.Add(new object[] { item.Thickness, item.Length, item.Weight, item.Pitch, item.Offset, wrapper, (int)item.LayerType });
                    }
                }
                finally
                {
                    LayersTable.EndLoadData();
                }
            }
            finally
            {
                loading = false;
            }

            // Runs after loading is cleared. The box is checked when no options are stored or when
            // DontOptimizePrice is absent, and only a stored DontOptimizePrice unchecks it. A
            // change here raises checkBoxOptimizePrice_CheckedChanged, which then finds the stored
            // flag already matching.
            ConstructionOptions options;
            checkBoxOptimizePrice.Checked = !calc.TryGetValue<ConstructionOptions>(ResourceLookup.GetString(128040), out options)
                || (options & ConstructionOptions.DontOptimizePrice) != ConstructionOptions.DontOptimizePrice;
        }

        /// <summary>
        /// Run indicator calculations and refresh cached values of the layer materials.
        /// </summary>
        private CalculationResult UpdateConstructionIndicators()
        {
            // Runs three named calculations on the document into a fresh result and reads back a
            // per-layer parameter list.
            CalculationResult result = new CalculationResult();
            PavementUtilities.ExecuteCalculations(GetDocument(), new string[] { ResourceLookup.GetString(128084), ResourceLookup.GetString(128126), ResourceLookup.GetString(128168) }, result);
            IList<MaterialParametersLayer> parameters = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(128220), null);
            // On errors or a missing list, the material panel is hidden behind the no-result label
            // and the wrapper caches keep their old values.
            if (result.HasErrors || parameters == null)
            {
                labelNoResult.Visible = true;
                panelMaterial.Visible = false;
                return result;
            }

            DataTable table = LayersTable;
            // parameterIndex moves separately from the row index because the parameter list can
            // contain FakeMaterial entries with no table row, and these are skipped. For example,
            // parameters [A, Fake, B] and two wrapper rows give row 0 → A and row 1 → B.
            int parameterIndex = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = LayersTable.Rows[i];
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted || (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                    continue;
                MaterialDynamicWrapper wrapper = row[ResourceLookup.GetString(128250)] as MaterialDynamicWrapper;
                if (wrapper != null)
                {
                    MaterialParametersLayer layer = parameters[parameterIndex++];
                    // Requires at least as many non-fake entries, in order, as there are wrapper
                    // rows; the list indexer throws when it runs past the end.
                    while (layer.Material is FakeMaterial)
                        layer = parameters[parameterIndex++];
                    wrapper.UpdateCachedValues(result, layer);
                }
            }
            labelNoResult.Visible = false;
            panelMaterial.Visible = true;
            panelMaterial.Invalidate();
            // Refresh makes the property grid show the cached values just written into the
            // selected wrapper.
            propertyGridMaterial.Refresh();
            return result;
        }

        /// <summary>
        /// Load the given variant into the editor.
        /// </summary>
        private void SelectVariant(int variant_index)
        {
            // A negative index, meaning no selected page, is ignored.
            if (variant_index < 0) return;
            dataGridViewLayers.Focus();
            // Order matters. The table is filled from the group, the calculation is rerun on that
            // group, and then captions are written from the wrappers the load created before
            // buttons and columns are updated.
            LoadVariant(variant_index);
            // Recalculates for the paging bar's current index rather than the argument; every
            // caller passes that same index.
            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            UpdateLayerCaptions();
            UpdateInterface();
            // The selection left by the binding is cleared, and the remembered layer row is
            // reselected if the reloaded table still has it.
            dataGridViewLayers.ClearSelection();
            if (dataGridViewLayers.Rows.Count > variantIndex && variantIndex >= 0)
                dataGridViewLayers.Rows[variantIndex].Selected = true;
        }
        #endregion

        #region NotifiedObject Members

        protected override void DoActivate()
        {
            // Clears a loading flag that may have been left set, so handlers respond again once
            // the page is active.
            loading = false;
            base.DoActivate();
            // Each other stored frame must commit first. If one refuses, that frame is restored
            // and this page returns without reloading.
            foreach (ManagedForm form in EnumerateStoredFrames(null))
            {
                if (form != this && !form.Commit())
                {
                    RestoreStoredFrame(form);
                    return;
                }
            }
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document != null)
            {
                // The document revision doubles as the selected variant page index.
                // pagingBarVariants_SelectedIndexChanged writes it back with SetRevision.
                pagingBarVariants.SetSelectedIndex(document.GetRevision());
                if (pagingBarVariants.GetSelectedIndex() >= 0)
                {
                    SelectVariant(pagingBarVariants.GetSelectedIndex());
                    UpdateLayerCaptions();
                }
            }
            // Runs even when there is no calculation document, so button states always match the
            // current grid.
            UpdateInterface();
        }

        /// <summary>
        /// Fill variant pages and layers from the document.
        /// </summary>
        protected override void DoInit()
        {
            // Runs the base initialization first and then returns early when the document is not a
            // calculation document.
            base.DoInit();
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            if (highway == null) return;
            // Rebuilds one page per group in the document state, each named from its group, so
            // page index and group index line up.
            pagingBarVariants.ClearPages();
            for (int i = 0; i < highway.GetState().GetCount(); i++)
                pagingBarVariants.AddPage(highway.GetState().GetGroup(i).GetName());
            pagingBarVariants.SetSelectedIndex(0);
            // LoadVariant only fills the table; it does not recalculate or write captions.
            // SelectVariant does both when DoActivate runs.
            LoadVariant(0);

            // changingMode keeps comboBoxMode_SelectedIndexChanged from writing the lock state
            // back while it is being read from the document.
            changingMode = true;
            try
            {
                // A locked document shows mode 0, where only thickness is editable; an unlocked
                // one shows mode 1, where the range columns are editable.
                comboBoxMode.SelectedIndex = highway.GetIsLocked() ? 0 : 1;
            }
            finally
            {
                changingMode = false;
            }
        }

        protected override bool DoCommit()
        {
            // With no selected page there is nothing to save, and the commit succeeds.
            if (pagingBarVariants.GetSelectedIndex() < 0) return true;
            // Saves the table into the group, recalculates and stores options in that order, so
            // the check below sees the current layers.
            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
            CalculationResult result = UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            ApplyOptions();
            double value;
            // Commit is refused when the result holds the looked-up value and
            // ValueConverter.CompareValue finds it equal to 0. The user then gets the zero-value
            // calculation error, and the page stays uncommitted, which also stops DoActivate of
            // other pages.
            if (result != null && result.TryGetValue<double>(ResourceLookup.GetString(128278), out value) && ValueConverter.CompareValue(value, 0d) == 0)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sCalculationErrorMaterialHasZeroW, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;
        }

        protected override bool DoGetModified()
        {
            return modified;
        }

        protected override void DoSetModified(bool value)
        {
            // The base state is updated first, and then the page's own flag is set to the same
            // value so DoGetModified agrees with it.
            base.DoSetModified(value);
            modified = value;
        }
        #endregion

        #region Menu items

        /// <summary>
        /// Handler on variant pages mouse up.
        /// </summary>
        private void pagingBarVariants_MouseUp(object sender, MouseEventArgs e)
        {
            // Only right clicks are handled. editPageIndex is reset first, so a click between
            // pages leaves it null and no menu opens.
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                editPageIndex = null;
                Point location = e.Location;
                // Hit-tests every page rectangle against the click point; the hit page becomes the
                // target of the header menu items.
                for (int i = 0; i < pagingBarVariants.GetPageCount(); i++)
                {
                    Rectangle rect = pagingBarVariants.GetPageBounds(i);
                    if (rect.Contains(location))
                    {
                        editPageIndex = i;
                        // Remove is disabled when only one page exists, so the last variant cannot
                        // be removed from this menu.
                        removeVariantMenuItem.Enabled = pagingBarVariants.GetPageCount() > 1;
                        contextMenuStripHeader.Show(pagingBarVariants, e.Location);
                    }
                }
            }
        }

        /// <summary>
        /// Add new construction variant.
        /// </summary>
        private void addVariantMenuItem_Click(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            if (highway != null)
            {
                // Appends a new empty group with a name made unique from the default variant name.
                // The page is added and selected at the last index, matching the new group's
                // position.
                ReinforcementGroup variant = highway.GetState().AddGroup();
                variant.SetName(PavementUtilities.GenerateUniqueName(highway.GetState(), RoadBed.Properties.Resources.sDefaultVariantName));
                highway.Invalidate();
                pagingBarVariants.AddPage(variant.GetName());
                pagingBarVariants.SetSelectedIndex(highway.GetState().GetCount() - 1);
                pagingBarVariants.Refresh();
                OnChanged(new EventArgs());
            }
            // Cleared even when no document was found, so a later menu action cannot reuse an old
            // target.
            editPageIndex = null;
        }

        /// <summary>
        /// Add a copy of the construction variant.
        /// </summary>
        private void insertVariantMenuItem_Click(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            // Needs a page chosen by the right click; the source is the group at that index.
            if (highway != null && editPageIndex.HasValue)
            {
                ReinforcementGroup source = highway.GetState().GetGroup(editPageIndex.Value);
                ReinforcementGroup variant = highway.GetState().AddGroup();
                // The copy is named from the source name plus a looked-up suffix, made unique
                // against the existing groups, and is placed at the end.
                variant.SetName(PavementUtilities.GenerateUniqueName(highway.GetState(), source.GetName() + ResourceLookup.GetString(128298)));
                source.CopyTo(variant);
                highway.Invalidate();
                pagingBarVariants.AddPage(variant.GetName());
                pagingBarVariants.SetSelectedIndex(highway.GetState().GetCount() - 1);
                pagingBarVariants.Refresh();
                OnChanged(new EventArgs());
            }
            editPageIndex = null;
        }

        /// <summary>
        /// Remove construction variant.
        /// </summary>
        private void removeVariantMenuItem_Click(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            // Needs both a calculation document and a right-clicked page; the removal happens only
            // after the user confirms.
            if (highway == null || !editPageIndex.HasValue) return;
            if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sRemoveConstructionTab, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // The page and the group are removed at the same index, so pages and groups stay
                // aligned.
                pagingBarVariants.RemovePageAt(editPageIndex.Value);
                highway.GetState().RemoveAt(editPageIndex.Value);
                highway.Invalidate();
                // Selects the previous page, or the first one. Removing page 0 selects 0, and
                // removing page 3 selects 2.
                int new_index = Math.Max(editPageIndex.Value - 1, 0);
                pagingBarVariants.SetSelectedIndex(new_index);
                // Recalculates for the new index and refreshes captions; the table reload is left
                // to whatever the selection change on the paging bar triggers.
                UpdateStrengthValues(new_index);
                UpdateLayerCaptions();
                pagingBarVariants.Refresh();
            }
        }

        /// <summary>
        /// Show label edit box.
        /// </summary>
        private void renameVariantMenuItem_Click(object sender, EventArgs e)
        {
            if (!editPageIndex.HasValue) return;

            // Places the hidden text box over the page's bounds, offset by the paging bar's
            // position on the form and inset by 2 pixels. It is filled with the current page text
            // and selected for typing.
            Rectangle rect = pagingBarVariants.GetPageBounds(editPageIndex.Value);
            this.textBoxVariantName.Location = new Point(pagingBarVariants.Location.X + rect.X + 2, pagingBarVariants.Location.Y + rect.Y + 2);
            this.textBoxVariantName.Size = new System.Drawing.Size(rect.Size.Width - 2, rect.Height + 2);
            this.textBoxVariantName.Text = pagingBarVariants.GetPage(editPageIndex.Value);
            this.textBoxVariantName.Show();
            this.textBoxVariantName.BringToFront();
            this.textBoxVariantName.Focus();
            this.textBoxVariantName.SelectAll();
        }

        /// <summary>
        /// Rename label.
        /// </summary>
        private bool RenameLabel(string name)
        {
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            // Rejects an empty name, leaving group and page unchanged. Otherwise the group and the
            // page get the same new name.
            if (highway == null || !editPageIndex.HasValue || name.Length <= 0)
                return false;

            highway.GetState().GetGroup(editPageIndex.Value).SetName(name);
            pagingBarVariants.SetPage(editPageIndex.Value, name);
            pagingBarVariants.Refresh();
            return true;
        }

        /// <summary>
        /// Accept rename on return key pressed.
        /// </summary>
        private void textBoxVariantName_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the typed name and hides the box; any other key is left to the text
            // box.
            if (e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                e.Handled = true;
                RenameLabel(this.textBoxVariantName.Text);
                this.textBoxVariantName.Hide();
                editPageIndex = null;
            }
        }

        /// <summary>
        /// Accept rename on label edit box leave.
        /// </summary>
        private void textBoxVariantName_Leave(object sender, EventArgs e)
        {
            // Leaving the box commits too, so clicking elsewhere keeps the typed name. If the box
            // is empty, the old name stays.
            RenameLabel(this.textBoxVariantName.Text);
            this.textBoxVariantName.Hide();
            editPageIndex = null;
        }

        /// <summary>
        /// Load the variant of the selected page.
        /// </summary>
        private void pagingBarVariants_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            if (highway != null)
            {
                // Stores the page index as the document revision before loading, which DoActivate
                // reads to restore the same page.
                highway.SetRevision(pagingBarVariants.GetSelectedIndex());
                SelectVariant(pagingBarVariants.GetSelectedIndex());
            }
        }

        /// <summary>
        /// Add new construction variant from the pages bar.
        /// </summary>
        private void pagingBarVariants_AddRequested(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            // Does the same as the add menu item, but only when a page is selected, and without
            // refreshing the paging bar.
            if (highway != null && pagingBarVariants.GetSelectedIndex() >= 0)
            {
                ReinforcementGroup variant = highway.GetState().AddGroup();
                variant.SetName(PavementUtilities.GenerateUniqueName(highway.GetState(), RoadBed.Properties.Resources.sDefaultVariantName));
                highway.Invalidate();
                pagingBarVariants.AddPage(variant.GetName());
                pagingBarVariants.SetSelectedIndex(highway.GetState().GetCount() - 1);
                OnChanged(new EventArgs());
            }
            editPageIndex = null;
        }
        #endregion

        #region DataGridViewLayers

        /// <summary>
        /// Add a layer with the material picked by the user.
        /// </summary>
        private void addMaterial_Click(object sender, EventArgs e)
        {
            Documents.CalculationDocument document = GetDocument();
            // Both the project and library material modules must exist; otherwise the command does
            // nothing.
            SolutionModule materials = document.GetSolution().CreateModule(ResourceLookup.GetString(128314));
            SolutionModule library_materials = document.GetSolution().CreateModule(ResourceLookup.GetString(128336));
            if (materials == null || library_materials == null) return;
            Material current_material = null;
            // The picker starts with no material selected; cancelling returns with the table
            // unchanged.
            if (!MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), library_materials.GetObject<RoadBedCollection<Material>>(), null, ref current_material)) return;
            // Commits any open cell edit before the new row is added.
            this.dataGridViewLayers.EndEdit();
            DataTable table = LayersTable;
            if (table != null)
            {
                MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), current_material, false, false);
                // With price optimisation off, a picked linked ground gets its water table set to
                // 0, that user change removed and IgnoreWaterTable set. This matches what
                // checkBoxOptimizePrice_CheckedChanged does to existing rows when the box is
                // cleared.
                if (!checkBoxOptimizePrice.Checked)
                {
                    RoadBedLinkedGround ground = wrapper.Material as RoadBedLinkedGround;
                    if (ground != null)
                    {
                        ground.SimpleWtab = 0d;
                        ground.UserChanges.Remove(ResourceLookup.GetString(128368));
                        ground.Options |= RoadBedLinkedGround.Option.IgnoreWaterTable;
                    }
                }
                table.BeginLoadData();
                try
                {
                    // The new row has zero thickness, length, weight and pitch, an offset of 1,
                    // the wrapper, and layer type 0.
                    table.Rows.Add(new object[] { 0d, 0d, 0d, 0d, 1d, wrapper, 0 });
                }
                finally
                {
                    table.EndLoadData();
                }
                // The added row is the last grid row; selecting its thickness cell moves the
                // selection there.
                DataGridViewRow row_new = this.dataGridViewLayers.Rows[this.dataGridViewLayers.Rows.Count - 1];
                row_new.Cells[2].Selected = true;
                // The same save, recalculate, caption and interface sequence that every layer edit
                // runs, followed by the modified flag.
                SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
                UpdateLayerCaptions();
                UpdateInterface();
                modified = true;
            }
        }

        /// <summary>
        /// Replace material of the selected row.
        /// </summary>
        private void editMaterial_Click(object sender, EventArgs e)
        {
            Documents.CalculationDocument document = GetDocument();
            SolutionModule materials = document.GetSolution().CreateModule(ResourceLookup.GetString(128374));
            SolutionModule library_materials = document.GetSolution().CreateModule(ResourceLookup.GetString(128396));
            // Both material modules must exist before a row can get a new material.
            if (materials == null || library_materials == null) return;

            if (dataGridViewLayers.SelectedCells.Count > 0)
            {
                dataGridViewLayers.EndEdit();
                DataTable table = LayersTable;
                if (table != null)
                {
                    // The first selected cell decides the row. Its grid index is used as the table
                    // index because the grid is bound to this table and its columns are not
                    // sortable.
                    DataGridViewCell cell = dataGridViewLayers.SelectedCells[0];
                    int row_index = cell.RowIndex;
                    DataRow row = table.Rows[row_index];
                    MaterialDynamicWrapper current_wrapper = (MaterialDynamicWrapper)row[ResourceLookup.GetString(128428)];
                    Material current_material = current_wrapper.Material;
                    // This value is read before the picker opens and written back to the row after
                    // the swap, so it survives the material change.
                    double current_height = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(128456)]);

                    // The picker starts at the row's current material; cancelling returns before
                    // anything is changed.
                    if (!MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), library_materials.GetObject<RoadBedCollection<Material>>(), null, ref current_material)) return;

                    table.BeginLoadData();
                    try
                    {
                        var linked_wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), current_material, false, false);
                        // The same water-table handling as in addMaterial_Click applies when the
                        // replacement is a linked ground and price optimisation is off.
                        if (!checkBoxOptimizePrice.Checked)
                        {
                            RoadBedLinkedGround ground = linked_wrapper.Material as RoadBedLinkedGround;
                            if (ground != null)
                            {
                                ground.SimpleWtab = 0d;
                                ground.UserChanges.Remove(ResourceLookup.GetString(128480));
                                ground.Options |= RoadBedLinkedGround.Option.IgnoreWaterTable;
                            }
                        }
                        row[ResourceLookup.GetString(128486)] = linked_wrapper;
                        row[ResourceLookup.GetString(128514)] = current_height;
                    }
                    finally
                    {
                        table.EndLoadData();
                    }
                    DataGridViewRow new_row = this.dataGridViewLayers.Rows[row_index];
                    new_row.Cells[2].Selected = true;
                    SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                    UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
                    UpdateLayerCaptions();
                    UpdateInterface();
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Remove selected row.
        /// </summary>
        private void removeMaterial_Click(object sender, EventArgs e)
        {
            // Commits any open cell edit before rows are removed.
            this.dataGridViewLayers.EndEdit();
            DataTable table = LayersTable;
            if (table != null)
            {
                table.BeginLoadData();
                try
                {
                    // Removes the table row of each selected cell by its row index. With no
                    // selection, the loop does nothing, but the save and recalculation below still
                    // run.
                    for (int i = 0; i < this.dataGridViewLayers.SelectedCells.Count; i++)
                    {
                        DataGridViewCell cell = this.dataGridViewLayers.SelectedCells[i];
                        table.Rows.RemoveAt(cell.RowIndex);
                    }
                }
                finally
                {
                    table.EndLoadData();
                }
                SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
                UpdateLayerCaptions();
                UpdateInterface();
                modified = true;
            }
        }

        /// <summary>
        /// Move down selected row.
        /// </summary>
        private void moveDownMaterial_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewLayers.SelectedCells.Count > 0)
            {
                this.dataGridViewLayers.EndEdit();
                DataTable table = LayersTable;
                if (table != null)
                {
                    DataGridViewCell cell = this.dataGridViewLayers.SelectedCells[0];
                    // Row and column are kept, so the selection can follow the moved layer.
                    int row_index = cell.RowIndex, column_index = cell.ColumnIndex;
                    table.BeginLoadData();
                    try
                    {
                        // Rows are swapped by exchanging their ItemArray contents. The row objects
                        // stay in place and all seven values, including the wrapper, move
                        // together.
                        object[] v = table.Rows[row_index].ItemArray;
                        // Needs a following row; UpdateInterface disables this button when the
                        // last row is selected.
                        object[] t = table.Rows[row_index + 1].ItemArray;
                        table.Rows[row_index].ItemArray = t;
                        table.Rows[row_index + 1].ItemArray = v;
                    }
                    finally
                    {
                        table.EndLoadData();
                    }
                    // Selection follows the moved layer to its new row, in the same column.
                    DataGridViewRow new_row = this.dataGridViewLayers.Rows[row_index + 1];
                    new_row.Cells[column_index].Selected = true;
                    new_row.Selected = true;
                    SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                    UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
                    UpdateLayerCaptions();
                    UpdateInterface();
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Move up selected row.
        /// </summary>
        private void moveUpMaterial_Click(object sender, EventArgs e)
        {
            if (this.dataGridViewLayers.SelectedCells.Count > 0)
            {
                this.dataGridViewLayers.EndEdit();
                DataTable table = LayersTable;
                if (table != null)
                {
                    DataGridViewCell cell = this.dataGridViewLayers.SelectedCells[0];
                    int column_index = cell.ColumnIndex, row_index = cell.RowIndex;
                    table.BeginLoadData();
                    try
                    {
                        object[] v = table.Rows[row_index].ItemArray;
                        // Needs a preceding row; UpdateInterface disables this button when row 0
                        // is selected.
                        object[] t = table.Rows[row_index - 1].ItemArray;
                        table.Rows[row_index].ItemArray = t;
                        table.Rows[row_index - 1].ItemArray = v;
                    }
                    finally
                    {
                        table.EndLoadData();
                    }
                    DataGridViewRow new_row = this.dataGridViewLayers.Rows[row_index - 1];
                    new_row.Cells[column_index].Selected = true;
                    new_row.Selected = true;
                    SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                    UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
                    UpdateLayerCaptions();
                    UpdateInterface();
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Update interface.
        /// </summary>
        private void dataGridViewLayers_SelectionChanged(object sender, EventArgs e)
        {
            // Ignored while the table is being filled, so the remembered row is not replaced by
            // the selection the binding makes.
            if (loading == false)
            {
                if (this.dataGridViewLayers.SelectedCells.Count > 0)
                {
                    DataGridViewCell cell = this.dataGridViewLayers.SelectedCells[0];

                    // The property grid is given the row's own wrapper object, so property edits
                    // change that row's material directly.
                    DataRowView dataRowView = cell.OwningRow.DataBoundItem as DataRowView;
                    if (dataRowView != null)
                    {
                        this.propertyGridMaterial.SelectedObject = dataRowView.Row[ResourceLookup.GetString(128538)];
                        variantIndex = cell.RowIndex; // Remember layer index
                    }
                }
                else
                {
                    propertyGridMaterial.SelectedObject = null;
                    // -1 marks no selection; LoadVariant turns it back into 0 on the next load.
                    variantIndex = -1;
                }
            }

            // Runs even while loading, so button states always follow the current selection.
            UpdateInterface();
        }

        /// <summary>
        /// Switch editable columns between fixed thickness and thickness ranges.
        /// </summary>
        private void SetEditMode(bool fixedThickness)
        {
            // Grid column 2 is thickness, and columns 3 to 6 are length, weight, pitch and offset,
            // after the change marker (0) and name (1). Fixed mode opens only thickness; range
            // mode locks thickness and opens the other four.
            for (int i = 0; i < dataGridViewLayers.RowCount; i++)
            {
                if (fixedThickness)
                {
                    dataGridViewLayers[2, i].Style = DefaultCellStyle;
                    dataGridViewLayers[2, i].ReadOnly = false;
                    dataGridViewLayers[3, i].Style = ReadOnlyCellStyle;
                    dataGridViewLayers[3, i].ReadOnly = true;
                    dataGridViewLayers[4, i].Style = ReadOnlyCellStyle;
                    dataGridViewLayers[4, i].ReadOnly = true;
                    dataGridViewLayers[5, i].Style = ReadOnlyCellStyle;
                    dataGridViewLayers[5, i].ReadOnly = true;
                    dataGridViewLayers[6, i].Style = ReadOnlyCellStyle;
                    dataGridViewLayers[6, i].ReadOnly = true;
                }
                else
                {
                    dataGridViewLayers[2, i].Style = ReadOnlyCellStyle;
                    dataGridViewLayers[2, i].ReadOnly = true;
                    dataGridViewLayers[3, i].Style = DefaultCellStyle;
                    dataGridViewLayers[3, i].ReadOnly = false;
                    dataGridViewLayers[4, i].Style = DefaultCellStyle;
                    dataGridViewLayers[4, i].ReadOnly = false;
                    dataGridViewLayers[5, i].Style = DefaultCellStyle;
                    dataGridViewLayers[5, i].ReadOnly = false;
                    dataGridViewLayers[6, i].Style = DefaultCellStyle;
                    dataGridViewLayers[6, i].ReadOnly = false;
                }
            }
        }

        /// <summary>
        /// Enable buttons and columns according to the current selection and mode.
        /// </summary>
        private void UpdateInterface()
        {
            // The thickness search button is enabled only in range mode, where the range columns
            // are editable.
            findConstructionButton.Enabled = comboBoxMode.SelectedIndex > 0;
            if (dataGridViewLayers.SelectedCells.Count > 0)
            {
                // Reset starts disabled and is enabled only when the selected row's material has
                // user changes.
                resetMaterialButton.Enabled = false;
                DataGridViewCell cell = dataGridViewLayers.SelectedCells[0];
                int row_index = cell.RowIndex;
                DataRowView dataRowView = cell.OwningRow.DataBoundItem as DataRowView;
                if (dataRowView != null)
                {
                    MaterialDynamicWrapper w = dataRowView.Row[ResourceLookup.GetString(128566)] as MaterialDynamicWrapper;
                    if (w != null)
                        resetMaterialButton.Enabled = w.Material.UserChanges.Count > 0;
                }
                editMaterialButton.Enabled = true;
                moveDownMaterialButton.Enabled = row_index < dataGridViewLayers.Rows.Count - 1;
                moveUpMaterialButton.Enabled = row_index > 0;
                removeMaterialButton.Enabled = true;
                copyToLibraryButton.Enabled = true;
                editLayerMenuItem.Enabled = true;
                // With a selection, remove-variant is enabled here. The right-click handler sets
                // it again from the page count when the header menu opens.
                removeVariantMenuItem.Enabled = true;
            }
            else
            {
                editMaterialButton.Enabled = false;
                resetMaterialButton.Enabled = false;
                moveDownMaterialButton.Enabled = false;
                moveUpMaterialButton.Enabled = false;
                removeMaterialButton.Enabled = false;
                copyToLibraryButton.Enabled = false;
                editLayerMenuItem.Enabled = false;
                removeVariantMenuItem.Enabled = false;
            }

            // The active column is the one the current mode edits: 2 for fixed thickness and 3 for
            // ranges.
            int activeColumn;
            if (comboBoxMode.SelectedIndex == 0)
            {
                SetEditMode(true);
                activeColumn = 2;
            }
            else
            {
                SetEditMode(false);
                activeColumn = 3;
            }

            // Scans rows from the end and stops at the first linked ground. The price checkbox is
            // enabled only when such a layer exists.
            bool hasLinkedGround = false;
            for (int i = LayersTable.Rows.Count - 1; i >= 0; i--)
            {
                DataRow row = LayersTable.Rows[i];
                MaterialDynamicWrapper w = row[ResourceLookup.GetString(128594)] as MaterialDynamicWrapper;
                if (w != null && w.Material is RoadBedLinkedGround)
                {
                    hasLinkedGround = true;
                    break;
                }
            }
            checkBoxOptimizePrice.Enabled = hasLinkedGround;
            if (dataGridViewLayers.ActiveColumn != activeColumn)
                dataGridViewLayers.ActiveColumn = activeColumn;
            dataGridViewLayers.Invalidate();
        }
        #endregion

        #region Properties grid

        /// <summary>
        /// Store layers and recalculate after material property change.
        /// </summary>
        private void propertyGridMaterial_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            // The property grid edited the wrapper held in the table, so saving the table carries
            // the change into the group before recalculating.
            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            UpdateLayerCaptions();
            propertyGridMaterial.Refresh();
            UpdateInterface();
            modified = true;
        }
        #endregion

        /// <summary>
        /// The layer context menu items reuse the toolbar handlers, so they share the same
        /// selection rules.
        /// </summary>
        private void editLayerMenuItem_Click(object sender, EventArgs e)
        {
            editMaterial_Click(sender, e);
        }

        private void removeLayerMenuItem_Click(object sender, EventArgs e)
        {
            removeMaterial_Click(sender, e);
        }

        /// <summary>
        /// Search layer thicknesses of the current variant that satisfy the selected calculations.
        /// </summary>
        internal bool RunConstructionCalculation()
        {
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document == null) return false;
            // Options are stored before anything else, so the calculations see the current price
            // setting.
            SaveOptionsToSolution(document);
            if (LayersTable.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Parallel arrays of name, enabled flag and editable flag, one entry per calculation,
            // are filled for the options dialog; every entry is editable.
            string[] calculations = new string[document.Calculations.GetCount()];
            bool[] enabled = new bool[document.Calculations.GetCount()];
            bool[] editable = new bool[document.Calculations.GetCount()];
            for (int i = 0; i < document.Calculations.GetCount(); i++)
            {
                CalculationCollection.CalculationGroup calculation = document.Calculations.GetCalculation(i);
                calculations[i] = calculation.GetName();
                enabled[i] = calculation.IsEnabled();
                editable[i] = true;
            }
            // A cancelled dialog returns false without applying anything. Otherwise the enabled
            // flags left in the array are written back to each calculation, and the lambda lets
            // the dialog open the calculation options editor.
            if (!OptionsDialog.PromptOptions(calculations, enabled, editable, () => CalculationOptionsDialog.EditCalculationOptions(document)))
                return false;
            for (int i = 0; i < document.Calculations.GetCount(); i++)
                document.Calculations.GetCalculation(i).SetEnabled(enabled[i]);

            // Saved and recalculated first, so the general calculation holds the current layer
            // list that is read below.
            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            GeneralCalculation calcs = PavementUtilities.GetGeneralCalculation(document);
            if (calcs == null) return false;

            IList<ConstructionLayer> layers;
            double limitValue;
            RoadBedType roadBedType;
            CalculationOptions options;
            // If any of the four values is missing, the search ends with false and no message.
            if (!calcs.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(128622), out layers)
                || !calcs.TryGetValue<double>(ResourceLookup.GetString(128664), out limitValue)
                || !calcs.TryGetValue<RoadBedType>(ResourceLookup.GetString(128694), out roadBedType)
                || !calcs.TryGetValue<CalculationOptions>(ResourceLookup.GetString(128722), out options))
                return false;

            ReinforcementGroup variant = document.GetState().GetGroup(pagingBarVariants.GetSelectedIndex());
            // Per-layer bounds. Pavement layers range from Pitch (lower) to Weight (upper) in
            // steps of Offset; other layers have lower equal to upper, both their thickness. For
            // example, weight 20, pitch 10 and offset 5 give lower 10, upper 20 and step 5.
            double[] upperHeights = new double[variant.GetCount()];
            double[] lowerHeights = new double[upperHeights.Length];
            double[] heightSteps = new double[upperHeights.Length];
            for (int i = 0; i < variant.GetCount(); i++)
            {
                ReinforcementItem item = variant.GetItem(i);
                if (item.LayerType == LayerType.Pavement)
                {
                    upperHeights[i] = item.Weight;
                    lowerHeights[i] = item.Pitch;
                }
                else
                {
                    upperHeights[i] = item.Thickness;
                    lowerHeights[i] = item.Thickness;
                }
                heightSteps[i] = item.Offset;
            }

            // The number of step combinations is checked against UserPreferences.DefaultTimeoutMs
            // as the limit. Above it, the search is refused and the count is shown in the message.
            int combinations = PavementUtilities.CountStepCombinations(lowerHeights, upperHeights, heightSteps);
            if (combinations > UserPreferences.DefaultTimeoutMs)
            {
                MessageBoxes.ShowMessageWithOptions(string.Format(RoadBed.Properties.Resources.sRecurseTooMany, combinations), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // From here on, calculations holds only the names still enabled after the dialog.
            calculations = document.Calculations.GetEnabledCalculationNames();
            // tempLayers copies the calculation layers with each height set to its lower bound.
            // Layers are matched to the bounds arrays by index, so the layer list must have the
            // same order and count as the variant items.
            List<ConstructionLayer> tempLayers = new List<ConstructionLayer>(layers.Count);
            for (int i = 0; i < layers.Count; i++)
            {
                ConstructionLayer layer = layers[i];
                tempLayers.Add(new ConstructionLayer(layer.Material, layer.LayerType, lowerHeights[i], layer.Price, layer.AgeFactor));
            }

            CalculationResult result;
            // Runs the enabled calculations once on the minimal construction. A null result stops
            // with a failure message, and errors stop with all messages joined one per line.
            PavementUtilities.ExecuteWithLayers(document, calculations, tempLayers, out result);
            if (result == null)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (result.HasErrors)
            {
                StringBuilder builder = new StringBuilder();
                foreach (string error in result.GetErrors())
                    builder.AppendLine(error);
                MessageBoxes.ShowMessageWithOptions(builder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // SearchSolutions receives the upper, lower and step arrays, in that order.
            IList<PavementUtilities.SolutionResult> solutions = PavementUtilities.SearchSolutions(document, calculations, upperHeights, lowerHeights, heightSteps);
            if (solutions.Count == 0)
            {
                // With no solutions, the user may ask for the minimal-height result to be written
                // to the report section; either way the command returns false.
                if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationNoVariants, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && result != null)
                    reportSection.WriteResultSection(result, 65535);
                return false;
            }

            // The callbacks below overwrite tempLayers with the picked solution's heights
            // before calculating. Each call therefore replaces the state left by the previous one.
            Action<PavementUtilities.SolutionResult> updateLayerHeights = solution =>
            {
                for (int i = 0; i < tempLayers.Count; i++)
                {
                    ConstructionLayer layer = tempLayers[i];
                    tempLayers[i] = new ConstructionLayer(layer.Material, layer.LayerType, solution.LayerHeights[i], layer.Price, layer.AgeFactor);
                }
                CalculationResult layerResult;
                PavementUtilities.ExecuteWithLayers(document, calculations, tempLayers, out layerResult);
                // Only error-free results are written to the report section.
                if (!layerResult.HasErrors)
                    reportSection.WriteResultSection(layerResult, 65535);
            };

            Action<PavementUtilities.SolutionResult> openReport = solution =>
            {
                // Report output stops with a message when the heartbeat check fails.
                if (!UserPreferences.Instance.TryHeartbeat())
                {
                    MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
                    return;
                }
                for (int i = 0; i < tempLayers.Count; i++)
                {
                    ConstructionLayer layer = tempLayers[i];
                    tempLayers[i] = new ConstructionLayer(layer.Material, layer.LayerType, solution.LayerHeights[i], layer.Price, layer.AgeFactor);
                }
                CalculationResult layerResult;
                PavementUtilities.ExecuteWithLayers(document, calculations, tempLayers, out layerResult);
                bool open;
                string template, fileName;
                // The report runs only when RejectInDemoMode returns true and supplies the
                // template, the output file and whether to open it.
                if (TemplateManagerDialog.RejectInDemoMode(document.GetSolution(), out open, out template, out fileName))
                {
                    PavementReport report = new PavementReport(layerResult);
                    try
                    {
                        // An exception from writing or opening the report is shown as a message
                        // instead of leaving the callback.
                        report.Execute(template, fileName);
                        if (open)
                            Process.Start(fileName);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxes.ShowMessageWithOptions(string.Format(RoadBed.Properties.Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            };

            Action<PavementUtilities.SolutionResult> saveResult = solution =>
            {
                for (int i = 0; i < tempLayers.Count; i++)
                {
                    ConstructionLayer layer = tempLayers[i];
                    tempLayers[i] = new ConstructionLayer(layer.Material, layer.LayerType, solution.LayerHeights[i], layer.Price, layer.AgeFactor);
                }
                CalculationResult layerResult;
                PavementUtilities.ExecuteWithLayers(document, calculations, tempLayers, out layerResult);
                if (!layerResult.HasErrors)
                    DrawingPreviewForm.ShowExportUnavailable(layerResult, document.GetState().GetGroup(document.GetRevision()).GetName());
            };

            Func<PavementUtilities.SolutionResult, IList<string[]>> buildReportRows = solution =>
            {
                for (int i = 0; i < tempLayers.Count; i++)
                {
                    ConstructionLayer layer = tempLayers[i];
                    tempLayers[i] = new ConstructionLayer(layer.Material, layer.LayerType, solution.LayerHeights[i], layer.Price, layer.AgeFactor);
                }
                CalculationResult layerResult;
                PavementUtilities.ExecuteWithLayers(document, calculations, tempLayers, out layerResult);
                // Returns null when the run has errors or either list is missing.
                if (layerResult.HasErrors) return null;
                IList<ResultCalculationItem> items = layerResult.GetValue<IList<ResultCalculationItem>>(ResourceLookup.GetString(894766), null);
                IList<MaterialParametersLayer> parameters = layerResult.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(894808), null);
                if (items == null || parameters == null) return null;

                List<string[]> rows = new List<string[]>();
                for (int i = 0; i < items.Count; i++)
                {
                    ResultCalculationItem item = items[i];
                    // Parameters are indexed by the item's layer index, so each row shows the
                    // caption and height of the layer it refers to.
                    MaterialParametersLayer parameter = parameters[item.LayerIndex];
                    // Items whose criterion is one of the condition keys get a full row with
                    // criterion name, minimum, real value, Kpr and Kprtr. Other items get blanks
                    // after layer number, caption and height.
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
                // Rows are sorted with the ascending comparer before they are returned.
                rows.Sort(ReportValueHelpers.SortOrderComparer.Ascending);
                return rows;
            };

            PavementUtilities.SolutionResult? selected;
            // With CompareByEffectivity set, the compare form shows this variant as its only
            // entry, with an effectivity class from the layers, road bed type and limit. Otherwise
            // the plain report picker is used, and both return the chosen solution or nothing.
            if ((options & CalculationOptions.CompareByEffectivity) == CalculationOptions.CompareByEffectivity)
            {
                selected = VariantCompareForm.ShowVariantPicker(
                    new KeyValuePair<string, IList<ConstructionLayer>>[]
                    {
                        new KeyValuePair<string, IList<ConstructionLayer>>(variant.GetName(), layers)
                    },
                    solutions,
                    updateLayerHeights,
                    openReport,
                    saveResult,
                    buildReportRows,
                    limitValue,
                    VariantCompareForm.GetEffectivityClass(layers, roadBedType, limitValue),
                    true,
                    true);
            }
            else
            {
                selected = ReportPickerForm.SelectReport(layers, solutions, updateLayerHeights, openReport, saveResult, true, true);
            }
            // With no choice, the table is left as it was and the command returns false.
            if (!selected.HasValue) return false;

            LayersTable.BeginLoadData();
            try
            {
                // Chosen heights are written by row index. SaveLayersToVariant above built the
                // group from these rows in this order, which keeps the indexes matched.
                for (int i = 0; i < LayersTable.Rows.Count; i++)
                {
                    DataRow row = LayersTable.Rows[i];
                    row[ResourceLookup.GetString(128764)] = selected.Value.LayerHeights[i];
                }
            }
            finally
            {
                LayersTable.EndLoadData();
            }
            // The chosen heights then go through the usual save and recalculate path, and the page
            // is marked modified.
            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            UpdateLayerCaptions();
            this.Invalidate();
            modified = true;
            return true;
        }

        private void findConstruction_Click(object sender, EventArgs e)
        {
            RunConstructionCalculation();
        }

        /// <summary>
        /// Restore the selected material from the project or library materials.
        /// </summary>
        private void resetMaterial_Click(object sender, EventArgs e)
        {
            // Does nothing while the table is loading; the interface is refreshed in every case.
            if (dataGridViewLayers.SelectedCells.Count > 0 && !loading)
            {
                Documents.CalculationDocument document = GetDocument();
                DataGridViewCell cell = dataGridViewLayers.SelectedCells[0];
                DataRowView dataRowView = cell.OwningRow.DataBoundItem as DataRowView;
                if (dataRowView != null)
                {
                    SolutionModule materials = document.GetSolution().CreateModule(ResourceLookup.GetString(128788));
                    SolutionModule library_materials = document.GetSolution().CreateModule(ResourceLookup.GetString(128810));
                    MaterialDynamicWrapper w = dataRowView.Row[ResourceLookup.GetString(128842)] as MaterialDynamicWrapper;
                    if (materials != null && library_materials != null && w != null)
                    {
                        // Looks up the material's handle first in the project materials and then
                        // in the library. A material found in neither stays as it is.
                        string handle = w.Material.Handle;
                        RoadBedCollection<Material> collection = materials.GetObject<RoadBedCollection<Material>>();
                        Material original = collection[handle];
                        if (original == null)
                        {
                            collection = library_materials.GetObject<RoadBedCollection<Material>>();
                            original = collection[handle];
                        }
                        if (original != null)
                        {
                            dataRowView.BeginEdit();
                            try
                            {
                                // The row's wrapper is replaced by one built from the stored
                                // material with the same handle. BeginEdit and EndEdit bracket the
                                // change on the row view.
                                dataRowView.Row[ResourceLookup.GetString(128870)] = PavementUtilities.CreateDynamicWrapper(GetDocument(), original, false, false);
                            }
                            finally
                            {
                                dataRowView.EndEdit();
                            }
                            // The property grid still shows the old wrapper, so it is pointed at
                            // the new one.
                            propertyGridMaterial.SelectedObject = dataRowView.Row[ResourceLookup.GetString(128898)];
                            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
                            UpdateLayerCaptions();
                            modified = true;
                        }
                    }
                }
            }
            UpdateInterface();
        }

        private void dataGridViewLayers_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only the material name column, index 1, opens the material picker on double click.
            if (e.ColumnIndex == 1)
                editMaterial_Click(sender, e);
        }

        /// <summary>
        /// Copy selected material to material library.
        /// </summary>
        private void copyToLibrary_Click(object sender, EventArgs e)
        {
            // Needs a selected cell and a library module.
            if (this.dataGridViewLayers.SelectedCells.Count <= 0) return;
            Documents.CalculationDocument document = GetDocument();
            SolutionModule library_materials = document.GetSolution().CreateModule(ResourceLookup.GetString(128926));
            if (library_materials == null) return;
            this.dataGridViewLayers.EndEdit();
            DataTable table = LayersTable;
            if (table == null) return;

            DataGridViewCell cell = this.dataGridViewLayers.SelectedCells[0];
            int column_index = cell.ColumnIndex, row_index = cell.RowIndex;
            DataRow row = table.Rows[row_index];
            MaterialDynamicWrapper w = (MaterialDynamicWrapper)row[ResourceLookup.GetString(128958)];
            // A null clone stops the command before anything changes.
            Material material = MaterialLibraryDialog.CloneMaterial(w.Material);
            if (material == null) return;
            table.BeginLoadData();
            try
            {
                // The row is switched to a wrapper around the clone, and the clone is then added
                // to the library collection. Unlike other row edits, this command neither saves to
                // the variant nor recalculates.
                row[ResourceLookup.GetString(128986)] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, false, false);
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow row_new = this.dataGridViewLayers.Rows[row_index];
            row_new.Cells[column_index].Selected = true;
            row_new.Selected = true;
            RoadBedCollection<Material> collection = library_materials.GetObject<RoadBedCollection<Material>>();
            collection.Add(material);
            library_materials.Refresh();
        }

        /// <summary>
        /// Select the cell and show the layers context menu on right click.
        /// </summary>
        private void dataGridViewLayers_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header clicks, with negative indexes, are ignored. The cell under a right click is
            // selected first, so the layer menu acts on that row.
            if (e.Button == System.Windows.Forms.MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dataGridViewLayers.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                Rectangle rect = dataGridViewLayers.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                // The click point is relative to the cell, so the cell's display rectangle offset
                // turns it into grid coordinates for the menu.
                contextMenuStripLayers.Show(dataGridViewLayers, rect.X + e.X, rect.Y + e.Y);
            }
        }

        private void dataGridViewLayers_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Grid data errors, such as text typed into a numeric column, are not thrown as
            // exceptions.
            e.ThrowException = false;
        }

        /// <summary>
        /// Switch work mode on column header click.
        /// </summary>
        private void dataGridViewLayers_ColumnClicked(object sender, GroupedDataGridView.ColumnClickEventArgs2 e)
        {
            // Clicking column 2 (thickness) selects fixed mode and any other column selects range
            // mode. The combo handler then stores the lock state and updates the interface.
            comboBoxMode.SelectedIndex = e.ColumnIndex() == 2 ? 0 : 1;
        }

        private void comboBoxMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while DoInit sets the combo from the document.
            if (changingMode) return;
            CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
            if (document != null)
                document.SetIsLocked(comboBoxMode.SelectedIndex == 0);
            UpdateInterface();
        }

        private void helpLink_Click(object sender, EventArgs e)
        {
            helpProvider.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Show material description as cell tooltip.
        /// </summary>
        private void dataGridViewLayers_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            // Cleared first, so header cells and rows without a wrapper show no tooltip.
            e.ToolTipText = string.Empty;
            if (e.RowIndex < 0) return;
            DataGridViewCell cell = dataGridViewLayers[e.ColumnIndex, e.RowIndex];
            if (cell != null)
            {
                DataRowView dataRowView = cell.OwningRow.DataBoundItem as DataRowView;
                if (dataRowView != null)
                {
                    MaterialDynamicWrapper w = dataRowView.Row[ResourceLookup.GetString(129014)] as MaterialDynamicWrapper;
                    if (w != null) e.ToolTipText = w.Description;
                }
            }
        }

        /// <summary>
        /// Show description for cell.
        /// </summary>
        private void dataGridViewLayers_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Only the name column shows the material description, with markup stripped, in the
            // help tooltip.
            if (e.RowIndex >= 0 && e.ColumnIndex == 1)
            {
                DataGridViewCell cell = dataGridViewLayers[e.ColumnIndex, e.RowIndex];
                if (cell != null)
                {
                    DataRowView dataRowView = cell.OwningRow.DataBoundItem as DataRowView;
                    if (dataRowView != null)
                    {
                        MaterialDynamicWrapper w = dataRowView.Row[ResourceLookup.GetString(129042)] as MaterialDynamicWrapper;
                        if (w != null) helpProvider.ShowTooltip(RoadBed.Properties.Resources.sMaterial, PavementUtilities.StripMarkup(w.Description));
                    }
                }
            }
        }

        /// <summary>
        /// Hide description for cell.
        /// </summary>
        private void dataGridViewLayers_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            helpProvider.HideTooltip();
        }

        /// <summary>
        /// Save options to solution and update interface.
        /// </summary>
        private void checkBoxSubgradeStrengthTask_CheckedChanged(object sender, EventArgs e)
        {
            // Each option handler ignores changes during loading, stores the options, marks the
            // page modified and, here, refreshes the interface as well.
            if (loading == true) return;
            ApplyOptions();
            UpdateInterface();
            modified = true;
        }

        /// <summary>
        /// Save options to solution.
        /// </summary>
        private void checkBoxSignificantLayersOnly_CheckedChanged(object sender, EventArgs e)
        {
            // Same pattern without the interface refresh.
            if (loading == true) return;
            ApplyOptions();
            modified = true;
        }

        /// <summary>
        /// Save options to solution.
        /// </summary>
        private void checkBoxPrintAllConstructions_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            ApplyOptions();
            modified = true;
        }

        /// <summary>
        /// Save options to solution and update interface.
        /// </summary>
        private void checkBoxReliability_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            ApplyOptions();
            UpdateInterface();
            modified = true;
        }

        /// <summary>
        /// Save options to solution.
        /// </summary>
        private void checkBoxOptimalThickness_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            ApplyOptions();
            modified = true;
        }

        /// <summary>
        /// Save options to solution.
        /// </summary>
        private void checkBoxSubgradeModulus_CheckedChanged(object sender, EventArgs e)
        {
            if (loading == true) return;
            ApplyOptions();
            modified = true;
        }

        /// <summary>
        /// Replace weak ground by an additional layer of another ground.
        /// </summary>
        private void replaceGround_Click(object sender, EventArgs e)
        {
            CalculationSessions.CalculationDocument highway = GetDocument() as CalculationSessions.CalculationDocument;
            if (highway == null) return;
            // Options are stored and an empty table is refused, as in RunConstructionCalculation.
            SaveOptionsToSolution(highway);
            if (LayersTable.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Every calculation is disabled for this run. The previous flags are kept in save and
            // restored in the finally block, including on every early return.
            bool[] save = new bool[highway.Calculations.GetCount()];
            int i;
            for (i = 0; i < highway.Calculations.GetCount(); i++)
            {
                save[i] = highway.Calculations.GetCalculation(i).IsEnabled();
                highway.Calculations.GetCalculation(i).SetEnabled(false);
            }

            try
            {
                // Saved and recalculated so the general calculation's layer list matches the
                // table.
                SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());

                GeneralCalculation calcs = PavementUtilities.GetGeneralCalculation(highway);
                if (calcs == null) return;
                IList<ConstructionLayer> calcConstructionLayers;
                if (calcs.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(129070), out calcConstructionLayers) == false)
                    return;

                string[] crits = highway.Calculations.GetEnabledCalculationNames();
                List<ConstructionLayer> layers = new List<ConstructionLayer>(calcConstructionLayers.Count);
                // A Ground layer in the calculation list stops the command with a failure message;
                // every other layer is copied with its height, price and factor.
                for (int j = 0; j < calcConstructionLayers.Count; j++)
                {
                    ConstructionLayer calcLayer = calcConstructionLayers[j];
                    if (calcLayer.LayerType == LayerType.Ground)
                    {
                        MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    layers.Add(new ConstructionLayer(calcLayer.Material, calcLayer.LayerType, calcLayer.Height, calcLayer.Price, calcLayer.AgeFactor));
                }

                CalculationResult solution;
                PavementUtilities.ExecuteWithLayers(highway, crits, layers, out solution);

                // A null result or any errors stop the command, and the errors are joined one per
                // line into one message.
                if (solution == null)
                {
                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (solution.HasErrors)
                {
                    StringBuilder builder = new StringBuilder();

                    foreach (string error in solution.GetErrors())
                        builder.AppendLine(error);

                    MessageBoxes.ShowMessageWithOptions(builder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                double totalDeflection;
                // When the result has no total deflection value, the user is asked whether to
                // continue, and No stops the command.
                if (solution.TryGetValue<double>(ResourceLookup.GetString(129112), out totalDeflection) == false)
                {
                    if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sReplacementNotNeededContinue, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                        return;
                }

                SolutionModule materials = highway.GetSolution().CreateModule(ResourceLookup.GetString(129150));
                SolutionModule library_materials = highway.GetSolution().CreateModule(ResourceLookup.GetString(129172));
                if (materials == null || library_materials == null) return;

                // The picker starts at the last layer's material when that is a linked ground, and
                // otherwise starts empty. Its filter offers only non-linked grounds.
                Material ground = layers[layers.Count - 1].Material as RoadBedLinkedGround;

                if (MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), library_materials.GetObject<RoadBedCollection<Material>>(), m => m is RoadBedNotLinkedGround, ref ground) == false)
                    return;

                // Both values default to 0 when the result lacks them.
                double planeMark = solution.GetValue<double>(ResourceLookup.GetString(129204), 0);
                CalculationOptions calculationOptions = solution.GetValue<CalculationOptions>(ResourceLookup.GetString(129232), 0);

                // The start thickness is 150 minus planeMark, at least 1, and the limit is ten
                // times that. For example, planeMark 120 gives 30 and 300, and planeMark 200 gives
                // 1 and 10.
                double newPlaneMark = Math.Max(1, 150 - planeMark);
                double maxNewPlaneMark = newPlaneMark * 10;

                // True when NoWeakName is not set. When NoWeakName is set, the start drops to 1
                // while the limit stays as computed, and the flag is also passed to
                // Material.WeakName below.
                bool convertToWritableMaterialName = (calculationOptions & CalculationOptions.NoWeakName) != CalculationOptions.NoWeakName;

                if (!convertToWritableMaterialName)
                {
                    newPlaneMark = 1;
                }

                // The replacement is inserted just above the last layer as a Pavement layer with
                // zero price and factor 1.
                layers.Insert(layers.Count - 1, new ConstructionLayer(ground, LayerType.Pavement, newPlaneMark, 0, 1));
                // Each pass rewrites that layer with the current thickness, recalculates, and adds
                // 1 to the thickness. The loop ends only by accepting a thickness, by failing a
                // calculation, or by reaching the limit.
                for (; ; )
                {
                    layers[layers.Count - 2] = new ConstructionLayer(ground, LayerType.Pavement, newPlaneMark, 0, 1);

                    PavementUtilities.ExecuteWithLayers(highway, crits, layers, out solution);

                    IList<MaterialParametersLayer> materialParameters = solution.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.GetString(129274), null);
                    if (materialParameters == null)
                    {
                        MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }

                    // The loop accepts the first thickness for which NeedReplacement returns true.
                    // While it returns false, the search goes on until the thickness reaches the
                    // limit, and then fails with a message. For example, a start of 30 and limit
                    // of 300 allow at most 271 passes.
                    if (SP37_13330_2012ConstructionCalculation.NeedReplacement(materialParameters,
                        calculationOptions,
                        solution.GetValue<Category>(ResourceLookup.GetString(129304)),
                        solution.GetValue<Zone>(ResourceLookup.GetString(129324)),
                        124) == false)
                    {
                        if (ValueConverter.CompareValue(newPlaneMark, maxNewPlaneMark) >= 0)
                        {
                            MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                    }
                    else
                    {
                        this.dataGridViewLayers.EndEdit();
                        DataTable table = LayersTable;
                        if (table != null)
                        {
                            // row_index is the current last row. The new row is appended after it
                            // and the two swap contents, so the replacement ends up just above the
                            // former last layer.
                            int row_index = table.Rows.Count - 1;
                            table.BeginLoadData();
                            try
                            {
                                MaterialDynamicWrapper linked_wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), ground, false, false);
                                // The wrapper's name goes through Material.WeakName, using the
                                // flag derived from NoWeakName.
                                linked_wrapper.Name = Material.WeakName(linked_wrapper.Name, convertToWritableMaterialName);
                                table.Rows.Add(new object[] { newPlaneMark, 0d, 0d, 0d, 1d, linked_wrapper, 0 });
                                object[] v = table.Rows[row_index].ItemArray;
                                object[] t = table.Rows[row_index + 1].ItemArray;
                                table.Rows[row_index].ItemArray = t;
                                table.Rows[row_index + 1].ItemArray = v;
                            }
                            finally
                            {
                                table.EndLoadData();
                            }
                            // The new layer is now second to last in the grid, and its thickness
                            // cell gets the selection.
                            DataGridViewRow new_row = this.dataGridViewLayers.Rows[this.dataGridViewLayers.Rows.Count - 2];
                            new_row.Cells[2].Selected = true;
                            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
                            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
                            UpdateLayerCaptions();
                            UpdateInterface();
                            modified = true;
                        }
                        break;
                    }

                    newPlaneMark += 1;
                }
            }
            finally
            {
                // Restores each calculation's enabled flag from save, whatever path left the try
                // block.
                for (i = 0; i < highway.Calculations.GetCount(); i++)
                    highway.Calculations.GetCalculation(i).SetEnabled(save[i]);
            }
        }

        /// <summary>
        /// Switch ground water usage for linked grounds and save options to solution.
        /// </summary>
        private void checkBoxOptimizePrice_CheckedChanged(object sender, EventArgs e)
        {
            // Ignored during loading; also returns early when there is no general calculation.
            if (loading == true) return;
            Documents.CalculationDocument document = GetDocument();
            GeneralCalculation calcs = PavementUtilities.GetGeneralCalculation(document);
            if (calcs == null) return;

            ConstructionOptions options;
            // Uses the same rule as LoadVariant: true unless DontOptimizePrice is stored. When it
            // already matches the box, as after LoadVariant sets the box, the ground loop is
            // skipped and only options, interface and indicators are refreshed.
            bool stored = !calcs.TryGetValue<ConstructionOptions>(ResourceLookup.GetString(129336), out options)
                || (options & ConstructionOptions.DontOptimizePrice) != ConstructionOptions.DontOptimizePrice;
            if (checkBoxOptimizePrice.Checked != stored)
            {
                SolutionModule materials = document.GetSolution().CreateModule(ResourceLookup.GetString(129380));
                SolutionModule library_materials = document.GetSolution().CreateModule(ResourceLookup.GetString(129402));
                if (materials == null || library_materials == null) return;

                bool check = checkBoxOptimizePrice.Checked;
                for (int i = 0; i < LayersTable.Rows.Count; i++)
                {
                    DataRow row = LayersTable.Rows[i];
                    MaterialDynamicWrapper w = row[ResourceLookup.GetString(129434)] as MaterialDynamicWrapper;
                    if (w == null) continue;
                    RoadBedLinkedGround ground = w.Material as RoadBedLinkedGround;
                    if (ground == null) continue;

                    // In both directions, each linked ground's water table is set to 0 and that
                    // user change is removed.
                    ground.SimpleWtab = 0d;
                    ground.UserChanges.Remove(ResourceLookup.GetString(129462));
                    // Turning optimisation on clears IgnoreWaterTable, then restores the flag and
                    // water table from the stored original, looked up first in the project and
                    // then in the library. With no original found, the ground keeps a zero water
                    // table and the flag cleared.
                    if (check)
                    {
                        ground.Options &= ~RoadBedLinkedGround.Option.IgnoreWaterTable;
                        RoadBedCollection<Material> collection = materials.GetObject<RoadBedCollection<Material>>();
                        RoadBedLinkedGround original = collection[ground.Handle] as RoadBedLinkedGround;
                        if (original == null)
                        {
                            collection = library_materials.GetObject<RoadBedCollection<Material>>();
                            original = collection[ground.Handle] as RoadBedLinkedGround;
                        }
                        if (original != null)
                        {
                            if ((original.Options & RoadBedLinkedGround.Option.IgnoreWaterTable) == RoadBedLinkedGround.Option.IgnoreWaterTable)
                                ground.Options |= RoadBedLinkedGround.Option.IgnoreWaterTable;
                            ground.SimpleWtab = original.SimpleWtab;
                        }
                    }
                    else
                    {
                        // Turning optimisation off makes every linked ground in the table ignore
                        // the water table.
                        ground.Options |= RoadBedLinkedGround.Option.IgnoreWaterTable;
                    }
                }
            }
            // Indicators are recalculated straight from the document; the table is not saved to
            // the variant here, unlike most edits.
            ApplyOptions();
            UpdateInterface();
            UpdateConstructionIndicators();
            modified = true;
        }

        private void labelHelp_Click(object sender, EventArgs e)
        {
            helpProvider.OpenHelpLink((Component)sender);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container and the components it owns before the base disposal.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public ConstructionPage(Documents.CalculationDocument document, ReportSections.ReportSectionBase reportSection)
            : base(document)
        {
            // reportSection and both cell styles are set up before InitializeComponent. The styles
            // only need to exist before SetEditMode runs.
            components = null;
            this.reportSection = reportSection;
            DefaultCellStyle = new DataGridViewCellStyle();
            // The read-only style differs from the default only by its Control background color.
            ReadOnlyCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.SystemColors.Control };
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls, the data set and the bindings. The grid is bound through
        /// bindingSourceLayers to LayersTable with AutoGenerateColumns off. Grid columns 2 to 6
        /// bind by DataPropertyName, while the change marker and name columns have none and are
        /// filled by UpdateLayerCaptions. It also attaches the event handlers used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructionPage));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle changesCellStyle = new DataGridViewCellStyle();
            this.contextMenuStripHeader = new ContextMenuStrip(this.components);
            this.addVariantMenuItem = new ToolStripMenuItem();
            this.insertVariantMenuItem = new ToolStripMenuItem();
            this.renameVariantMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.removeVariantMenuItem = new ToolStripMenuItem();
            this.imageList = new ImageList(this.components);
            this.contextMenuStripLayers = new ContextMenuStrip(this.components);
            this.editLayerMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.removeLayerMenuItem = new ToolStripMenuItem();
            this.bindingSourceLayers = new BindingSource(this.components);
            this.dataSetLayers = new DataSet();
            this.LayersTable = new DataTable();
            this.thicknessColumn = new DataColumn();
            this.lengthColumn = new DataColumn();
            this.weightColumn = new DataColumn();
            this.pitchColumn = new DataColumn();
            this.offsetColumn = new DataColumn();
            this.materialColumn = new DataColumn();
            this.layerTypeColumn = new DataColumn();
            this.typesTable = new DataTable();
            this.typeNameColumn = new DataColumn();
            this.typeIdColumn = new DataColumn();
            this.textBoxVariantName = new TextBox();
            this.borderedPanel = new BorderedPanel();
            this.splitContainer = new SplitContainer();
            this.dataGridViewLayers = new GroupedDataGridView();
            this.changesGridColumn = new DataGridViewTextBoxColumn();
            this.nameGridColumn = new DataGridViewTextBoxColumn();
            this.thicknessGridColumn = new DataGridViewTextBoxColumn();
            this.lengthGridColumn = new DataGridViewTextBoxColumn();
            this.weightGridColumn = new DataGridViewTextBoxColumn();
            this.pitchGridColumn = new DataGridViewTextBoxColumn();
            this.offsetGridColumn = new DataGridViewTextBoxColumn();
            this.flowLayoutPanelOptions = new FlowLayoutPanel();
            this.checkBoxOptimizePrice = new CheckBox();
            this.labelHelp = new fq.ClickableLabel();
            this.groupBoxMaterial = new GroupBox();
            this.panelMaterial = new Panel();
            this.propertyGridMaterial = new PropertyGrid();
            this.toolStripMaterial = new ToolStrip();
            this.resetMaterialButton = new ToolStripButton();
            this.copyToLibraryButton = new ToolStripButton();
            this.labelNoResult = new Label();
            this.toolStripLayers = new ToolStrip();
            this.addMaterialButton = new ToolStripButton();
            this.editMaterialButton = new ToolStripButton();
            this.removeMaterialButton = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.moveUpMaterialButton = new ToolStripButton();
            this.moveDownMaterialButton = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.replaceGroundButton = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.findConstructionButton = new ToolStripButton();
            this.pagingBarVariants = new PagingBar();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.panelTop = new Panel();
            this.panelMode = new Panel();
            this.comboBoxMode = new ComboBox();
            this.labelMode = new Label();
            this.contextMenuStripHeader.SuspendLayout();
            this.contextMenuStripLayers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.bindingSourceLayers).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dataSetLayers).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.LayersTable).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.typesTable).BeginInit();
            this.borderedPanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewLayers).BeginInit();
            this.flowLayoutPanelOptions.SuspendLayout();
            this.groupBoxMaterial.SuspendLayout();
            this.panelMaterial.SuspendLayout();
            this.toolStripMaterial.SuspendLayout();
            this.toolStripLayers.SuspendLayout();
            this.panelTop.SuspendLayout();
            this.panelMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStripHeader
            // 
            this.helpProvider.SetHelpDescription(this.contextMenuStripHeader, "");
            this.helpProvider.SetHelpLink(this.contextMenuStripHeader, "");
            this.helpProvider.SetHelpTitle(this.contextMenuStripHeader, "");
            this.contextMenuStripHeader.Items.AddRange(new ToolStripItem[] {
                this.addVariantMenuItem,
                this.insertVariantMenuItem,
                this.renameVariantMenuItem,
                this.toolStripSeparator1,
                this.removeVariantMenuItem});
            this.contextMenuStripHeader.Name = ResourceLookup.GetString(129468);
            this.contextMenuStripHeader.Size = new System.Drawing.Size(162, 98);
            // 
            // addVariantMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.addVariantMenuItem, "");
            this.helpProvider.SetHelpLink(this.addVariantMenuItem, "");
            this.helpProvider.SetHelpTitle(this.addVariantMenuItem, "");
            this.addVariantMenuItem.Name = ResourceLookup.GetString(129502);
            this.addVariantMenuItem.Size = new System.Drawing.Size(161, 22);
            this.addVariantMenuItem.Text = ResourceLookup.GetString(129518);
            this.addVariantMenuItem.Click += new System.EventHandler(this.addVariantMenuItem_Click);
            // 
            // insertVariantMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.insertVariantMenuItem, "");
            this.helpProvider.SetHelpLink(this.insertVariantMenuItem, "");
            this.helpProvider.SetHelpTitle(this.insertVariantMenuItem, "");
            this.insertVariantMenuItem.Name = ResourceLookup.GetString(129532);
            this.insertVariantMenuItem.Size = new System.Drawing.Size(161, 22);
            this.insertVariantMenuItem.Text = ResourceLookup.GetString(129550);
            this.insertVariantMenuItem.Click += new System.EventHandler(this.insertVariantMenuItem_Click);
            // 
            // renameVariantMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.renameVariantMenuItem, "");
            this.helpProvider.SetHelpLink(this.renameVariantMenuItem, "");
            this.helpProvider.SetHelpTitle(this.renameVariantMenuItem, "");
            this.renameVariantMenuItem.Name = ResourceLookup.GetString(129574);
            this.renameVariantMenuItem.Size = new System.Drawing.Size(161, 22);
            this.renameVariantMenuItem.Text = ResourceLookup.GetString(129596);
            this.renameVariantMenuItem.Click += new System.EventHandler(this.renameVariantMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = ResourceLookup.GetString(129626);
            this.toolStripSeparator1.Size = new System.Drawing.Size(158, 6);
            // 
            // removeVariantMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.removeVariantMenuItem, "");
            this.helpProvider.SetHelpLink(this.removeVariantMenuItem, "");
            this.helpProvider.SetHelpTitle(this.removeVariantMenuItem, "");
            this.removeVariantMenuItem.Name = ResourceLookup.GetString(129668);
            this.removeVariantMenuItem.Size = new System.Drawing.Size(161, 22);
            this.removeVariantMenuItem.Text = ResourceLookup.GetString(129690);
            this.removeVariantMenuItem.Click += new System.EventHandler(this.removeVariantMenuItem_Click);
            // 
            // imageList
            // 
            this.imageList.ImageStream = (ImageListStreamer)resources.GetObject(ResourceLookup.GetString(129708));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, ResourceLookup.GetString(129748));
            // 
            // contextMenuStripLayers
            // 
            this.helpProvider.SetHelpDescription(this.contextMenuStripLayers, "");
            this.helpProvider.SetHelpLink(this.contextMenuStripLayers, "");
            this.helpProvider.SetHelpTitle(this.contextMenuStripLayers, "");
            this.contextMenuStripLayers.Items.AddRange(new ToolStripItem[] {
                this.editLayerMenuItem,
                this.toolStripSeparator2,
                this.removeLayerMenuItem});
            this.contextMenuStripLayers.Name = ResourceLookup.GetString(129796);
            this.contextMenuStripLayers.Size = new System.Drawing.Size(138, 54);
            // 
            // editLayerMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.editLayerMenuItem, "");
            this.helpProvider.SetHelpLink(this.editLayerMenuItem, "");
            this.helpProvider.SetHelpTitle(this.editLayerMenuItem, "");
            this.editLayerMenuItem.Name = ResourceLookup.GetString(129834);
            this.editLayerMenuItem.Size = new System.Drawing.Size(137, 22);
            this.editLayerMenuItem.Text = ResourceLookup.GetString(129872);
            this.editLayerMenuItem.Click += new System.EventHandler(this.editLayerMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator2, "");
            this.toolStripSeparator2.Name = ResourceLookup.GetString(129898);
            this.toolStripSeparator2.Size = new System.Drawing.Size(134, 6);
            // 
            // removeLayerMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.removeLayerMenuItem, "");
            this.helpProvider.SetHelpLink(this.removeLayerMenuItem, "");
            this.helpProvider.SetHelpTitle(this.removeLayerMenuItem, "");
            this.removeLayerMenuItem.Name = ResourceLookup.GetString(129940);
            this.removeLayerMenuItem.Size = new System.Drawing.Size(137, 22);
            this.removeLayerMenuItem.Text = ResourceLookup.GetString(129978);
            this.removeLayerMenuItem.Click += new System.EventHandler(this.removeLayerMenuItem_Click);
            // 
            // bindingSourceLayers
            // 
            this.bindingSourceLayers.DataSource = this.dataSetLayers;
            // The member is the layers table, named under its own id below.
            this.bindingSourceLayers.DataMember = ResourceLookup.GetString(130058);
            // 
            // dataSetLayers
            // 
            this.dataSetLayers.DataSetName = ResourceLookup.GetString(130030);
            this.dataSetLayers.Tables.AddRange(new DataTable[] {
                this.LayersTable,
                this.typesTable});
            // 
            // LayersTable
            // 
            this.LayersTable.Columns.AddRange(new DataColumn[] {
                this.thicknessColumn,
                this.lengthColumn,
                this.weightColumn,
                this.pitchColumn,
                this.offsetColumn,
                this.materialColumn,
                this.layerTypeColumn});
            this.LayersTable.TableName = ResourceLookup.GetString(130058);
            // 
            // thicknessColumn
            // 
            this.thicknessColumn.AllowDBNull = false;
            this.thicknessColumn.Caption = ResourceLookup.GetString(130092);
            this.thicknessColumn.ColumnName = ResourceLookup.GetString(130118);
            this.thicknessColumn.DataType = typeof(double);
            this.thicknessColumn.DefaultValue = 0d;
            // 
            // lengthColumn
            // 
            this.lengthColumn.AllowDBNull = false;
            this.lengthColumn.Caption = ResourceLookup.GetString(130142);
            this.lengthColumn.ColumnName = ResourceLookup.GetString(130176);
            this.lengthColumn.DataType = typeof(double);
            this.lengthColumn.DefaultValue = 0d;
            // 
            // weightColumn
            // 
            this.weightColumn.AllowDBNull = false;
            this.weightColumn.ColumnName = ResourceLookup.GetString(130198);
            this.weightColumn.DataType = typeof(double);
            this.weightColumn.DefaultValue = 0d;
            // 
            // pitchColumn
            // 
            this.pitchColumn.AllowDBNull = false;
            this.pitchColumn.ColumnName = ResourceLookup.GetString(130216);
            this.pitchColumn.DataType = typeof(double);
            this.pitchColumn.DefaultValue = 0d;
            // 
            // offsetColumn
            // 
            this.offsetColumn.AllowDBNull = false;
            this.offsetColumn.ColumnName = ResourceLookup.GetString(130234);
            this.offsetColumn.DataType = typeof(double);
            this.offsetColumn.DefaultValue = 0d;
            // 
            // materialColumn
            // 
            this.materialColumn.ColumnName = ResourceLookup.GetString(130254);
            this.materialColumn.DataType = typeof(object);
            // 
            // layerTypeColumn
            // 
            this.layerTypeColumn.AllowDBNull = false;
            this.layerTypeColumn.ColumnName = ResourceLookup.GetString(130282);
            this.layerTypeColumn.DataType = typeof(int);
            this.layerTypeColumn.DefaultValue = 0;
            // 
            // typesTable
            // 
            this.typesTable.Columns.AddRange(new DataColumn[] {
                this.typeNameColumn,
                this.typeIdColumn});
            this.typesTable.TableName = ResourceLookup.GetString(130312);
            // 
            // typeNameColumn
            // 
            this.typeNameColumn.AllowDBNull = false;
            this.typeNameColumn.Caption = ResourceLookup.GetString(130338);
            this.typeNameColumn.ColumnName = ResourceLookup.GetString(130376);
            // 
            // typeIdColumn
            // 
            this.typeIdColumn.Caption = ResourceLookup.GetString(130414);
            this.typeIdColumn.ColumnName = ResourceLookup.GetString(130454);
            this.typeIdColumn.DataType = typeof(int);
            // 
            // textBoxVariantName
            // 
            this.helpProvider.SetHelpDescription(this.textBoxVariantName, "");
            this.helpProvider.SetHelpLink(this.textBoxVariantName, "");
            this.helpProvider.SetHelpTitle(this.textBoxVariantName, "");
            this.textBoxVariantName.Location = new System.Drawing.Point(363, 451);
            this.textBoxVariantName.Multiline = true;
            this.textBoxVariantName.Name = ResourceLookup.GetString(130494);
            this.textBoxVariantName.Size = new System.Drawing.Size(100, 23);
            this.textBoxVariantName.TabIndex = 0;
            this.textBoxVariantName.Visible = false;
            this.textBoxVariantName.KeyDown += new KeyEventHandler(this.textBoxVariantName_KeyDown);
            this.textBoxVariantName.Leave += new System.EventHandler(this.textBoxVariantName_Leave);
            // 
            // borderedPanel
            // 
            this.borderedPanel.Controls.Add(this.splitContainer);
            this.borderedPanel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.borderedPanel, "");
            this.helpProvider.SetHelpLink(this.borderedPanel, "");
            this.helpProvider.SetHelpTitle(this.borderedPanel, "");
            this.borderedPanel.Location = new System.Drawing.Point(0, 43);
            this.borderedPanel.Margin = new Padding(5);
            this.borderedPanel.Name = ResourceLookup.GetString(130514);
            this.borderedPanel.Padding = new Padding(5);
            this.borderedPanel.Size = new System.Drawing.Size(729, 398);
            this.borderedPanel.TabIndex = 2;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer, "");
            this.helpProvider.SetHelpLink(this.splitContainer, "");
            this.helpProvider.SetHelpTitle(this.splitContainer, "");
            this.splitContainer.Location = new System.Drawing.Point(5, 5);
            this.splitContainer.Margin = new Padding(3, 4, 3, 4);
            this.splitContainer.Name = ResourceLookup.GetString(130536);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.dataGridViewLayers);
            this.splitContainer.Panel1.Controls.Add(this.flowLayoutPanelOptions);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.groupBoxMaterial);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
            this.splitContainer.Size = new System.Drawing.Size(719, 388);
            this.splitContainer.SplitterDistance = 494;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 4;
            // 
            // dataGridViewLayers
            // 
            this.dataGridViewLayers.AllowUserToAddRows = false;
            this.dataGridViewLayers.AllowUserToDeleteRows = false;
            this.dataGridViewLayers.AllowUserToResizeRows = false;
            this.dataGridViewLayers.AutoGenerateColumns = false;
            this.dataGridViewLayers.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewLayers.ActiveColumn = -1;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.SystemColors.Control;
            headerCellStyle.Font = new System.Drawing.Font(ResourceLookup.GetString(130570), 9.75f);
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.Padding = new Padding(0, 15, 0, 15);
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridViewLayers.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridViewLayers.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLayers.Columns.AddRange(new DataGridViewColumn[] {
                this.changesGridColumn,
                this.nameGridColumn,
                this.thicknessGridColumn,
                this.lengthGridColumn,
                this.weightGridColumn,
                this.pitchGridColumn,
                this.offsetGridColumn});
            this.dataGridViewLayers.DataSource = this.bindingSourceLayers;
            this.dataGridViewLayers.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.dataGridViewLayers, "");
            this.helpProvider.SetHelpLink(this.dataGridViewLayers, "");
            this.helpProvider.SetHelpTitle(this.dataGridViewLayers, "");
            this.dataGridViewLayers.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewLayers.Margin = new Padding(3, 4, 3, 4);
            this.dataGridViewLayers.MultiSelect = false;
            this.dataGridViewLayers.Name = ResourceLookup.GetString(130586);
            this.dataGridViewLayers.RowHeadersVisible = false;
            this.dataGridViewLayers.ShowCellToolTips = false;
            this.dataGridViewLayers.Size = new System.Drawing.Size(494, 354);
            this.dataGridViewLayers.TabIndex = 0;
            this.dataGridViewLayers.ColumnClicked += new System.EventHandler<GroupedDataGridView.ColumnClickEventArgs2>(this.dataGridViewLayers_ColumnClicked);
            this.dataGridViewLayers.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridViewLayers_CellMouseDoubleClick);
            this.dataGridViewLayers.CellMouseDown += new DataGridViewCellMouseEventHandler(this.dataGridViewLayers_CellMouseDown);
            this.dataGridViewLayers.CellMouseEnter += new DataGridViewCellEventHandler(this.dataGridViewLayers_CellMouseEnter);
            this.dataGridViewLayers.CellMouseLeave += new DataGridViewCellEventHandler(this.dataGridViewLayers_CellMouseLeave);
            this.dataGridViewLayers.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.dataGridViewLayers_CellToolTipTextNeeded);
            this.dataGridViewLayers.DataError += new DataGridViewDataErrorEventHandler(this.dataGridViewLayers_DataError);
            this.dataGridViewLayers.SelectionChanged += new System.EventHandler(this.dataGridViewLayers_SelectionChanged);
            // 
            // changesGridColumn
            // 
            changesCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.changesGridColumn.DefaultCellStyle = changesCellStyle;
            this.changesGridColumn.FillWeight = 20f;
            this.changesGridColumn.HeaderText = "";
            this.changesGridColumn.MinimumWidth = 20;
            this.changesGridColumn.Name = ResourceLookup.GetString(130620);
            this.changesGridColumn.ReadOnly = true;
            this.changesGridColumn.Resizable = DataGridViewTriState.False;
            this.changesGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.changesGridColumn.Width = 20;
            // 
            // nameGridColumn
            // 
            this.nameGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.nameGridColumn.FillWeight = 200f;
            this.nameGridColumn.HeaderText = ResourceLookup.GetString(130640);
            this.nameGridColumn.MinimumWidth = 20;
            this.nameGridColumn.Name = ResourceLookup.GetString(130668);
            this.nameGridColumn.ReadOnly = true;
            this.nameGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // thicknessGridColumn
            // 
            this.thicknessGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.thicknessGridColumn.DataPropertyName = ResourceLookup.GetString(130688);
            this.thicknessGridColumn.FillWeight = 50f;
            this.thicknessGridColumn.HeaderText = ResourceLookup.GetString(130712);
            this.thicknessGridColumn.Name = ResourceLookup.GetString(130758);
            this.thicknessGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // lengthGridColumn
            // 
            this.lengthGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.lengthGridColumn.DataPropertyName = ResourceLookup.GetString(130782);
            this.lengthGridColumn.FillWeight = 105f;
            this.lengthGridColumn.HeaderText = ResourceLookup.GetString(130800);
            this.lengthGridColumn.Name = ResourceLookup.GetString(130826);
            this.lengthGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // weightGridColumn
            // 
            this.weightGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.weightGridColumn.DataPropertyName = ResourceLookup.GetString(130844);
            this.weightGridColumn.FillWeight = 105f;
            this.weightGridColumn.HeaderText = ResourceLookup.GetString(130862);
            this.weightGridColumn.Name = ResourceLookup.GetString(130890);
            this.weightGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // pitchGridColumn
            // 
            this.pitchGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.pitchGridColumn.DataPropertyName = ResourceLookup.GetString(130908);
            this.pitchGridColumn.FillWeight = 60f;
            this.pitchGridColumn.HeaderText = ResourceLookup.GetString(130928);
            this.pitchGridColumn.Name = ResourceLookup.GetString(130946);
            this.pitchGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // offsetGridColumn
            // 
            this.offsetGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.offsetGridColumn.DataPropertyName = ResourceLookup.GetString(130966);
            this.offsetGridColumn.FillWeight = 110f;
            this.offsetGridColumn.HeaderText = ResourceLookup.GetString(130988);
            this.offsetGridColumn.Name = ResourceLookup.GetString(131010);
            this.offsetGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // flowLayoutPanelOptions
            // 
            this.flowLayoutPanelOptions.Controls.Add(this.checkBoxOptimizePrice);
            this.flowLayoutPanelOptions.Controls.Add(this.labelHelp);
            this.flowLayoutPanelOptions.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.flowLayoutPanelOptions, "");
            this.helpProvider.SetHelpLink(this.flowLayoutPanelOptions, "");
            this.helpProvider.SetHelpTitle(this.flowLayoutPanelOptions, "");
            this.flowLayoutPanelOptions.Location = new System.Drawing.Point(0, 354);
            this.flowLayoutPanelOptions.Name = ResourceLookup.GetString(131032);
            this.flowLayoutPanelOptions.Size = new System.Drawing.Size(494, 34);
            this.flowLayoutPanelOptions.TabIndex = 2;
            // 
            // checkBoxOptimizePrice
            // 
            this.checkBoxOptimizePrice.AutoSize = true;
            this.checkBoxOptimizePrice.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.checkBoxOptimizePrice, "");
            this.helpProvider.SetHelpLink(this.checkBoxOptimizePrice, ResourceLookup.GetString(131068));
            this.helpProvider.SetHelpTitle(this.checkBoxOptimizePrice, "");
            this.checkBoxOptimizePrice.Location = new System.Drawing.Point(3, 3);
            this.checkBoxOptimizePrice.Name = ResourceLookup.GetString(131270);
            this.checkBoxOptimizePrice.Padding = new Padding(5, 5, 0, 5);
            this.checkBoxOptimizePrice.Size = new System.Drawing.Size(419, 30);
            this.checkBoxOptimizePrice.TabIndex = 1;
            this.checkBoxOptimizePrice.Text = ResourceLookup.GetString(131306);
            this.checkBoxOptimizePrice.UseVisualStyleBackColor = true;
            this.checkBoxOptimizePrice.CheckedChanged += new System.EventHandler(this.checkBoxOptimizePrice_CheckedChanged);
            // 
            // labelHelp
            // 
            this.labelHelp.AutoSize = true;
            this.labelHelp.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.labelHelp, "");
            this.helpProvider.SetHelpLink(this.labelHelp, ResourceLookup.GetString(131428));
            this.helpProvider.SetHelpTitle(this.labelHelp, "");
            this.labelHelp.Location = new System.Drawing.Point(428, 0);
            this.labelHelp.Name = ResourceLookup.GetString(131630);
            this.labelHelp.Size = new System.Drawing.Size(23, 36);
            this.labelHelp.TabIndex = 7;
            this.labelHelp.Text = ResourceLookup.GetString(131666);
            this.labelHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelHelp.Click += new System.EventHandler(this.labelHelp_Click);
            // 
            // groupBoxMaterial
            // 
            this.groupBoxMaterial.Controls.Add(this.panelMaterial);
            this.groupBoxMaterial.Controls.Add(this.labelNoResult);
            this.groupBoxMaterial.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.groupBoxMaterial, ResourceLookup.GetString(131676));
            this.helpProvider.SetHelpLink(this.groupBoxMaterial, "");
            this.helpProvider.SetHelpTitle(this.groupBoxMaterial, "");
            this.groupBoxMaterial.Location = new System.Drawing.Point(0, 0);
            this.groupBoxMaterial.Margin = new Padding(3, 4, 3, 4);
            this.groupBoxMaterial.Name = ResourceLookup.GetString(131784);
            this.groupBoxMaterial.Padding = new Padding(3, 4, 3, 4);
            this.groupBoxMaterial.Size = new System.Drawing.Size(220, 388);
            this.groupBoxMaterial.TabIndex = 1;
            this.groupBoxMaterial.TabStop = false;
            this.groupBoxMaterial.Text = ResourceLookup.GetString(131806);
            // 
            // panelMaterial
            // 
            this.panelMaterial.BackColor = System.Drawing.SystemColors.Control;
            this.panelMaterial.Controls.Add(this.propertyGridMaterial);
            this.panelMaterial.Controls.Add(this.toolStripMaterial);
            this.panelMaterial.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.panelMaterial, "");
            this.helpProvider.SetHelpLink(this.panelMaterial, "");
            this.helpProvider.SetHelpTitle(this.panelMaterial, "");
            this.panelMaterial.Location = new System.Drawing.Point(3, 20);
            this.panelMaterial.Name = ResourceLookup.GetString(131846);
            this.panelMaterial.Padding = new Padding(6);
            this.panelMaterial.Size = new System.Drawing.Size(214, 364);
            this.panelMaterial.TabIndex = 2;
            // 
            // propertyGridMaterial
            // 
            this.propertyGridMaterial.CommandsVisibleIfAvailable = false;
            this.propertyGridMaterial.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.propertyGridMaterial, "");
            this.helpProvider.SetHelpLink(this.propertyGridMaterial, "");
            this.helpProvider.SetHelpTitle(this.propertyGridMaterial, "");
            this.propertyGridMaterial.HelpVisible = false;
            this.propertyGridMaterial.Location = new System.Drawing.Point(6, 29);
            this.propertyGridMaterial.Margin = new Padding(3, 4, 3, 4);
            this.propertyGridMaterial.Name = ResourceLookup.GetString(131876);
            this.propertyGridMaterial.Size = new System.Drawing.Size(202, 329);
            this.propertyGridMaterial.TabIndex = 0;
            this.propertyGridMaterial.ToolbarVisible = false;
            this.propertyGridMaterial.PropertyValueChanged += new PropertyValueChangedEventHandler(this.propertyGridMaterial_PropertyValueChanged);
            // 
            // toolStripMaterial
            // 
            this.helpProvider.SetHelpDescription(this.toolStripMaterial, "");
            this.helpProvider.SetHelpLink(this.toolStripMaterial, "");
            this.helpProvider.SetHelpTitle(this.toolStripMaterial, "");
            this.toolStripMaterial.Items.AddRange(new ToolStripItem[] {
                this.resetMaterialButton,
                this.copyToLibraryButton});
            this.toolStripMaterial.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStripMaterial.Location = new System.Drawing.Point(6, 6);
            this.toolStripMaterial.Name = ResourceLookup.GetString(131902);
            this.toolStripMaterial.ShowItemToolTips = false;
            this.toolStripMaterial.Size = new System.Drawing.Size(202, 23);
            this.toolStripMaterial.TabIndex = 1;
            this.toolStripMaterial.Text = ResourceLookup.GetString(131926);
            // 
            // resetMaterialButton
            // 
            this.resetMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.resetMaterialButton, ResourceLookup.GetString(131950));
            this.helpProvider.SetHelpLink(this.resetMaterialButton, "");
            this.helpProvider.SetHelpTitle(this.resetMaterialButton, ResourceLookup.GetString(132060));
            this.resetMaterialButton.Image = RoadBed.Properties.Resources.default_material;
            this.resetMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetMaterialButton.Name = ResourceLookup.GetString(132088);
            this.resetMaterialButton.Size = new System.Drawing.Size(23, 20);
            this.resetMaterialButton.Text = ResourceLookup.GetString(132128);
            this.resetMaterialButton.Click += new System.EventHandler(this.resetMaterial_Click);
            // 
            // copyToLibraryButton
            // 
            this.copyToLibraryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.copyToLibraryButton, ResourceLookup.GetString(132200));
            this.helpProvider.SetHelpLink(this.copyToLibraryButton, "");
            this.helpProvider.SetHelpTitle(this.copyToLibraryButton, ResourceLookup.GetString(132286));
            this.copyToLibraryButton.Image = RoadBed.Properties.Resources.material_to_library;
            this.copyToLibraryButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.copyToLibraryButton.Name = ResourceLookup.GetString(132332);
            this.copyToLibraryButton.Size = new System.Drawing.Size(23, 20);
            this.copyToLibraryButton.Text = ResourceLookup.GetString(132372);
            this.copyToLibraryButton.Click += new System.EventHandler(this.copyToLibrary_Click);
            // 
            // labelNoResult
            // 
            this.labelNoResult.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.labelNoResult, "");
            this.helpProvider.SetHelpLink(this.labelNoResult, "");
            this.helpProvider.SetHelpTitle(this.labelNoResult, "");
            this.labelNoResult.Location = new System.Drawing.Point(3, 20);
            this.labelNoResult.Name = ResourceLookup.GetString(132418);
            this.labelNoResult.Size = new System.Drawing.Size(214, 364);
            this.labelNoResult.TabIndex = 1;
            this.labelNoResult.Text = ResourceLookup.GetString(132456);
            this.labelNoResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNoResult.Visible = false;
            // 
            // toolStripLayers
            // 
            this.toolStripLayers.Dock = DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.toolStripLayers, "");
            this.helpProvider.SetHelpLink(this.toolStripLayers, "");
            this.helpProvider.SetHelpTitle(this.toolStripLayers, "");
            this.toolStripLayers.Items.AddRange(new ToolStripItem[] {
                this.addMaterialButton,
                this.editMaterialButton,
                this.removeMaterialButton,
                this.toolStripSeparator3,
                this.moveUpMaterialButton,
                this.moveDownMaterialButton,
                this.toolStripSeparator5,
                this.replaceGroundButton,
                this.toolStripSeparator4,
                this.findConstructionButton});
            this.toolStripLayers.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStripLayers.Location = new System.Drawing.Point(0, 0);
            this.toolStripLayers.Name = ResourceLookup.GetString(132624);
            this.toolStripLayers.ShowItemToolTips = false;
            this.toolStripLayers.Size = new System.Drawing.Size(259, 43);
            this.toolStripLayers.Stretch = true;
            this.toolStripLayers.TabIndex = 5;
            // 
            // addMaterialButton
            // 
            this.addMaterialButton.AutoSize = false;
            this.addMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.addMaterialButton, ResourceLookup.GetString(132656));
            this.helpProvider.SetHelpLink(this.addMaterialButton, ResourceLookup.GetString(132722));
            this.helpProvider.SetHelpTitle(this.addMaterialButton, ResourceLookup.GetString(132938));
            this.addMaterialButton.Image = RoadBed.Properties.Resources.add_layer_32;
            this.addMaterialButton.ImageScaling = ToolStripItemImageScaling.None;
            this.addMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addMaterialButton.Name = ResourceLookup.GetString(132968);
            this.addMaterialButton.Size = new System.Drawing.Size(40, 40);
            this.addMaterialButton.Text = ResourceLookup.GetString(133000);
            this.addMaterialButton.Click += new System.EventHandler(this.addMaterial_Click);
            // 
            // editMaterialButton
            // 
            this.editMaterialButton.AutoSize = false;
            this.editMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.editMaterialButton, ResourceLookup.GetString(133030));
            this.helpProvider.SetHelpLink(this.editMaterialButton, ResourceLookup.GetString(133104));
            this.helpProvider.SetHelpTitle(this.editMaterialButton, ResourceLookup.GetString(133318));
            this.editMaterialButton.Image = RoadBed.Properties.Resources.edit_layer_32;
            this.editMaterialButton.ImageScaling = ToolStripItemImageScaling.None;
            this.editMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editMaterialButton.Name = ResourceLookup.GetString(133348);
            this.editMaterialButton.Size = new System.Drawing.Size(40, 40);
            this.editMaterialButton.Text = ResourceLookup.GetString(133386);
            this.editMaterialButton.Click += new System.EventHandler(this.editMaterial_Click);
            // 
            // removeMaterialButton
            // 
            this.removeMaterialButton.AutoSize = false;
            this.removeMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.removeMaterialButton, ResourceLookup.GetString(133426));
            this.helpProvider.SetHelpLink(this.removeMaterialButton, ResourceLookup.GetString(133498));
            this.helpProvider.SetHelpTitle(this.removeMaterialButton, ResourceLookup.GetString(133710));
            this.removeMaterialButton.Image = RoadBed.Properties.Resources.remove_layer_32;
            this.removeMaterialButton.ImageScaling = ToolStripItemImageScaling.None;
            this.removeMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeMaterialButton.Name = ResourceLookup.GetString(133738);
            this.removeMaterialButton.Size = new System.Drawing.Size(40, 40);
            this.removeMaterialButton.Text = ResourceLookup.GetString(133776);
            this.removeMaterialButton.Click += new System.EventHandler(this.removeMaterial_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.toolStripSeparator3, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator3, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator3, "");
            this.toolStripSeparator3.Name = ResourceLookup.GetString(133802);
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // moveUpMaterialButton
            // 
            this.moveUpMaterialButton.AutoSize = false;
            this.moveUpMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.moveUpMaterialButton, ResourceLookup.GetString(133844));
            this.helpProvider.SetHelpLink(this.moveUpMaterialButton, ResourceLookup.GetString(133968));
            this.helpProvider.SetHelpTitle(this.moveUpMaterialButton, ResourceLookup.GetString(134192));
            this.moveUpMaterialButton.Image = RoadBed.Properties.Resources.move_layer_up_32;
            this.moveUpMaterialButton.ImageScaling = ToolStripItemImageScaling.None;
            this.moveUpMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveUpMaterialButton.Name = ResourceLookup.GetString(134230);
            this.moveUpMaterialButton.Size = new System.Drawing.Size(40, 40);
            this.moveUpMaterialButton.Text = ResourceLookup.GetString(134268);
            this.moveUpMaterialButton.Click += new System.EventHandler(this.moveUpMaterial_Click);
            // 
            // moveDownMaterialButton
            // 
            this.moveDownMaterialButton.AutoSize = false;
            this.moveDownMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.moveDownMaterialButton, ResourceLookup.GetString(134332));
            this.helpProvider.SetHelpLink(this.moveDownMaterialButton, ResourceLookup.GetString(134454));
            this.helpProvider.SetHelpTitle(this.moveDownMaterialButton, ResourceLookup.GetString(134678));
            this.moveDownMaterialButton.Image = RoadBed.Properties.Resources.move_layer_down_32;
            this.moveDownMaterialButton.ImageScaling = ToolStripItemImageScaling.None;
            this.moveDownMaterialButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveDownMaterialButton.Name = ResourceLookup.GetString(134714);
            this.moveDownMaterialButton.Size = new System.Drawing.Size(40, 40);
            this.moveDownMaterialButton.Text = ResourceLookup.GetString(134756);
            this.moveDownMaterialButton.Click += new System.EventHandler(this.moveDownMaterial_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.toolStripSeparator5, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator5, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator5, "");
            this.toolStripSeparator5.Name = ResourceLookup.GetString(134820);
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            // 
            // replaceGroundButton
            // 
            this.replaceGroundButton.AutoSize = false;
            this.replaceGroundButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.replaceGroundButton, ResourceLookup.GetString(134862));
            this.helpProvider.SetHelpLink(this.replaceGroundButton, ResourceLookup.GetString(134906));
            this.helpProvider.SetHelpTitle(this.replaceGroundButton, ResourceLookup.GetString(135100));
            this.replaceGroundButton.Image = RoadBed.Properties.Resources.replace_ground_32;
            this.replaceGroundButton.ImageScaling = ToolStripItemImageScaling.None;
            this.replaceGroundButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.replaceGroundButton.Name = ResourceLookup.GetString(135130);
            this.replaceGroundButton.Size = new System.Drawing.Size(40, 40);
            this.replaceGroundButton.Text = ResourceLookup.GetString(135154);
            this.replaceGroundButton.Visible = false;
            this.replaceGroundButton.Click += new System.EventHandler(this.replaceGround_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.toolStripSeparator4, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator4, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator4, "");
            this.toolStripSeparator4.Name = ResourceLookup.GetString(135184);
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 40);
            // 
            // findConstructionButton
            // 
            this.findConstructionButton.AutoSize = false;
            this.findConstructionButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.findConstructionButton, ResourceLookup.GetString(135226));
            this.helpProvider.SetHelpLink(this.findConstructionButton, ResourceLookup.GetString(135332));
            this.helpProvider.SetHelpTitle(this.findConstructionButton, ResourceLookup.GetString(135528));
            this.findConstructionButton.Image = RoadBed.Properties.Resources.find_out_construction_32;
            this.findConstructionButton.ImageScaling = ToolStripItemImageScaling.None;
            this.findConstructionButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findConstructionButton.Name = ResourceLookup.GetString(135544);
            this.findConstructionButton.Size = new System.Drawing.Size(40, 40);
            this.findConstructionButton.Text = ResourceLookup.GetString(135568);
            this.findConstructionButton.Click += new System.EventHandler(this.findConstruction_Click);
            // 
            // pagingBarVariants
            // 
            this.pagingBarVariants.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.pagingBarVariants, ResourceLookup.GetString(135608));
            this.helpProvider.SetHelpLink(this.pagingBarVariants, "");
            this.helpProvider.SetHelpTitle(this.pagingBarVariants, ResourceLookup.GetString(135726));
            this.pagingBarVariants.Location = new System.Drawing.Point(0, 441);
            this.pagingBarVariants.Name = ResourceLookup.GetString(135770);
            this.pagingBarVariants.SetSelectedIndex(0);
            this.pagingBarVariants.Size = new System.Drawing.Size(729, 36);
            this.pagingBarVariants.TabIndex = 1;
            this.pagingBarVariants.Text = ResourceLookup.GetString(135792);
            this.pagingBarVariants.SelectedIndexChanged += new System.EventHandler(this.pagingBarVariants_SelectedIndexChanged);
            this.pagingBarVariants.AddRequested += new System.EventHandler(this.pagingBarVariants_AddRequested);
            this.pagingBarVariants.MouseUp += new MouseEventHandler(this.pagingBarVariants_MouseUp);
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.panelMode);
            this.panelTop.Controls.Add(this.labelMode);
            this.panelTop.Controls.Add(this.toolStripLayers);
            this.panelTop.Dock = DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.panelTop, "");
            this.helpProvider.SetHelpLink(this.panelTop, "");
            this.helpProvider.SetHelpTitle(this.panelTop, "");
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = ResourceLookup.GetString(135828);
            this.panelTop.Size = new System.Drawing.Size(729, 43);
            this.panelTop.TabIndex = 6;
            // 
            // panelMode
            // 
            this.panelMode.Controls.Add(this.comboBoxMode);
            this.panelMode.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.panelMode, "");
            this.helpProvider.SetHelpLink(this.panelMode, "");
            this.helpProvider.SetHelpTitle(this.panelMode, "");
            this.panelMode.Location = new System.Drawing.Point(369, 0);
            this.panelMode.Name = ResourceLookup.GetString(135844);
            this.panelMode.Size = new System.Drawing.Size(360, 43);
            this.panelMode.TabIndex = 7;
            // 
            // comboBoxMode
            // 
            this.comboBoxMode.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.comboBoxMode.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxMode.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.comboBoxMode, "");
            this.helpProvider.SetHelpLink(this.comboBoxMode, ResourceLookup.GetString(135860));
            this.helpProvider.SetHelpTitle(this.comboBoxMode, "");
            this.comboBoxMode.Items.AddRange(new object[] {
                ResourceLookup.GetString(136056),
                ResourceLookup.GetString(136076)});
            this.comboBoxMode.Location = new System.Drawing.Point(6, 10);
            this.comboBoxMode.Name = ResourceLookup.GetString(136092);
            this.comboBoxMode.Size = new System.Drawing.Size(130, 24);
            this.comboBoxMode.TabIndex = 0;
            this.comboBoxMode.SelectedIndexChanged += new System.EventHandler(this.comboBoxMode_SelectedIndexChanged);
            // 
            // labelMode
            // 
            this.labelMode.Dock = DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.labelMode, "");
            this.helpProvider.SetHelpLink(this.labelMode, "");
            this.helpProvider.SetHelpTitle(this.labelMode, "");
            this.labelMode.Location = new System.Drawing.Point(259, 0);
            this.labelMode.Name = ResourceLookup.GetString(136134);
            this.labelMode.Size = new System.Drawing.Size(110, 43);
            this.labelMode.TabIndex = 6;
            this.labelMode.Text = ResourceLookup.GetString(136150);
            this.labelMode.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConstructionPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.textBoxVariantName);
            this.Controls.Add(this.borderedPanel);
            this.Controls.Add(this.panelTop);
            this.Controls.Add(this.pagingBarVariants);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = ResourceLookup.GetString(136180);
            this.Size = new System.Drawing.Size(729, 477);
            this.contextMenuStripHeader.ResumeLayout(false);
            this.contextMenuStripLayers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.bindingSourceLayers).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dataSetLayers).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.LayersTable).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.typesTable).EndInit();
            this.borderedPanel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.dataGridViewLayers).EndInit();
            this.flowLayoutPanelOptions.ResumeLayout(false);
            this.flowLayoutPanelOptions.PerformLayout();
            this.groupBoxMaterial.ResumeLayout(false);
            this.panelMaterial.ResumeLayout(false);
            this.panelMaterial.PerformLayout();
            this.toolStripMaterial.ResumeLayout(false);
            this.toolStripMaterial.PerformLayout();
            this.toolStripLayers.ResumeLayout(false);
            this.toolStripLayers.PerformLayout();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.panelMode.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Commit combobox and checkbox cell changes immediately.
        /// </summary>
        private void dataGridViewLayers_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a dirty current cell at once, so its value reaches the table without waiting
            // for the user to leave the cell.
            if (dataGridViewLayers.IsCurrentCellDirty)
                dataGridViewLayers.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void dataGridViewLayers_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // These row and cell handlers share the edit sequence and return while loading, so
            // rows added by LoadVariant do not trigger a save. This one skips UpdateInterface.
            if (loading) return;
            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            UpdateLayerCaptions();
            modified = true;
        }

        private void dataGridViewLayers_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // A changed cell value is saved into the group and recalculated, followed by the
            // caption and interface refresh.
            if (loading) return;
            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            UpdateLayerCaptions();
            UpdateInterface();
            modified = true;
        }

        private void dataGridViewLayers_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Added rows run the same save, recalculate, caption and interface sequence as changed
            // cells.
            if (loading) return;
            SaveLayersToVariant(pagingBarVariants.GetSelectedIndex());
            UpdateStrengthValues(pagingBarVariants.GetSelectedIndex());
            UpdateLayerCaptions();
            UpdateInterface();
            modified = true;
        }
    }
}
