/*
 * Edits the layer stack of a road-bed construction inside a calculation session. A paging bar
 * holds one page per settings group, a grid bound to materialTable shows the selected group's
 * layers, and a property grid edits the selected layer's material wrapper. Edits move from the
 * table to the settings group (SaveLayers), then into the general calculation
 * (ApplyLayersToCalculation), and then refresh the names, the option availability and the cached
 * values; LoadLayers reverses the first step when a page is shown. The loading and changingMode
 * flags mute event handlers while the code fills controls itself. RunCalculation searches layer
 * heights within per-layer bounds, and the nested classes hold the state its variant-picker
 * callbacks need.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using App.Dialogs3;
using App.Materials2;
using App.Optimization;
using App.Preferences;
using BorderedPanels;
using Calculations.Sessions;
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
using Paging;
using ReinforcementItems;
using ReportSelection;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.Dialogs2;
using RoadBed.FoundationClasses;
using RoadBed.Wrappers;
using StrengthReports;

namespace Layers.Editor
{
    /// <summary>Вкладка - Конструкция.</summary>
    internal class ConstructionEditor3 : ManagedForm
    {
        /// <summary>Модифицирована ли страница.</summary>
        private bool modified;

        /// <summary>
        /// Set only while DoInit writes modeComboBox from the session's locked state, so that
        /// ModeComboBox_SelectedIndexChanged does not write the same value straight back through
        /// SetLocked.
        /// </summary>
        private bool changingMode;

        /// <summary>
        /// True while the code fills the table, the grid or the option controls itself. The
        /// selection, option and row handlers skip their save-and-apply work while it is set, so a
        /// half-filled table is never written back into the settings group.
        /// </summary>
        private bool loading;

        /// <summary>
        /// Row the user last selected. LayersGrid_SelectionChanged sets it, or sets -1 when nothing
        /// is selected. LoadLayers resets it to 0 when it falls outside the group, and SelectPage
        /// reselects it after a reload, so the same layer stays selected across page switches.
        /// </summary>
        private int selectedRowIndex;

        /// <summary>
        /// Report that receives result sections: the max-height run in RunCalculation when no
        /// variants are found, and each variant applied through LayerRunState.ApplyLayerValues via
        /// Owner.report.
        /// </summary>
        private App.Reports3.CalculationReport report;

        /// <summary>
        /// Index of the page under the last right-click on the paging bar, or null when no page is
        /// the target. The page menu handlers and the rename box act on this index and clear it
        /// when they finish.
        /// </summary>
        private int? contextPageIndex;

        private System.ComponentModel.IContainer components;

        private ContextMenuStrip pageContextMenu;

        private ToolStripMenuItem addPageMenuItem;

        private ToolStripMenuItem copyPageMenuItem;

        private ToolStripMenuItem renamePageMenuItem;

        private ToolStripSeparator pageMenuSeparator;

        private ToolStripMenuItem removePageMenuItem;

        private TextBox renameTextBox;

        private ImageList imageList;

        private PagingBar pagingBar;

        private BorderedPanel borderedPanel;

        private SplitContainer splitContainer;

        private GroupedDataGridView layersGrid;

        private ContextMenuStrip layerContextMenu;

        private ToolStripMenuItem editLayerMenuItem;

        private ToolStripSeparator layerMenuSeparator;

        private ToolStripMenuItem removeLayerMenuItem;

        /// <summary>
        /// DataSet that holds materialTable. The grid reaches the table through bindingSource, so
        /// row indexes in the table and in the grid stay the same as long as the grid is not
        /// sorted; every grid column is NotSortable.
        /// </summary>
        private DataSet dataSet;

        /// <summary>
        /// Table of layers for the shown page. Column order is thickness, length, weight, pitch,
        /// offset, material, and the object arrays passed to Rows.Add in LoadLayers and
        /// AddLayerButton_Click must follow that order.
        /// </summary>
        public DataTable materialTable;

        private DataColumn thicknessDataColumn;

        private DataColumn lengthDataColumn;

        private DataColumn weightDataColumn;

        private DataColumn pitchDataColumn;

        private DataColumn offsetDataColumn;

        private DataColumn materialDataColumn;

        private GroupBox propertiesGroupBox;

        private Label noPropertiesLabel;

        private PropertyGrid propertyGrid;

        private ToolStrip layersToolStrip;

        private ToolStripButton addLayerButton;

        private ToolStripButton editLayerButton;

        private ToolStripButton removeLayerButton;

        private ToolStripSeparator layersSeparator1;

        private ToolStripButton moveLayerUpButton;

        private ToolStripButton moveLayerDownButton;

        private ToolStripSeparator layersSeparator2;

        private BindingSource bindingSource;

        private Panel propertiesPanel;

        private ToolStrip materialToolStrip;

        private ToolStripButton defaultMaterialButton;

        private HelpTooltips.HelpProvider helpProvider;

        private ToolStripButton materialToLibraryButton;

        private Panel optionsPanel;

        private Label calculationModeLabel;

        private ComboBox calculationModeComboBox;

        private CheckBox optionCheckBox1;

        private CheckBox optionCheckBox2;

        private ClickableLabel helpLabel1;

        private ClickableLabel helpLabel2;

        private ClickableLabel helpLabel3;

        protected System.Windows.Forms.TableLayoutPanel optionsLayout;

        private CheckBox optionCheckBox3;

        private CheckBox optionCheckBox4;

        private ClickableLabel helpLabel4;

        private ClickableLabel helpLabel5;

        private DataGridViewTextBoxColumn markerColumn;

        private DataGridViewTextBoxColumn materialNameColumn;

        private DataGridViewTextBoxColumn thicknessGridColumn;

        private DataGridViewTextBoxColumn parameterColumn1;

        private DataGridViewTextBoxColumn parameterColumn2;

        private DataGridViewTextBoxColumn parameterColumn3;

        private DataGridViewTextBoxColumn parameterColumn4;

        private ToolStripButton findConstructionButton;

        private Panel topPanel;

        private Label modeLabel;

        private Panel modePanel;

        private ComboBox modeComboBox;

        /// <summary>
        /// Copies each material wrapper's name into its grid row and sets a per-row marker from
        /// whether the material carries user changes. It runs only when the table and the grid have
        /// the same row count, because it pairs rows by index; if the counts differ it leaves the
        /// grid as it is. The loading flag mutes grid handlers while cells are written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateMaterialNames()
        {
            this.loading = true;
            try
            {
                if (this.materialTable.Rows.Count == this.layersGrid.Rows.Count)
                {
                    for (var index = 0; index < this.materialTable.Rows.Count; index++)
                    {
                        var wrapper = this.materialTable.Rows[index][ResourceLookup.GetString(446502)] as MaterialDynamicWrapper;
                        if (wrapper != null)
                        {
                            this.layersGrid.Rows[index].Cells[ResourceLookup.GetString(446530)].Value = wrapper.Name;
                            // A material with no user changes clears one cell; otherwise a named
                            // cell receives a resource text, which marks rows whose material
                            // differs from its library version.
                            if (wrapper.Material.UserChanges.Count == 0)
                                this.layersGrid.Rows[index].Cells[ResourceLookup.GetString(446550)].Value = "";
                            else
                                this.layersGrid.Rows[index].Cells[ResourceLookup.GetString(446570)].Value =
                                    ResourceLookup.GetString(446590);
                        }
                    }
                }
            }
            finally
            {
                this.loading = false;
            }
        }

        /// <summary>
        /// Pushes a page's layers into the general calculation. The list is built from the settings
        /// group, not from the table, so SaveLayers must run first or table edits will not reach
        /// the calculation. Every layer is passed as Natural with a last argument of 0. Afterwards
        /// the session is invalidated, listeners are told through OnChanged, and UpdateCachedValues
        /// recomputes the values shown in the property grid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyLayersToCalculation(int pageIndex)
        {
            var session = this.GetDocument() as CalculationSession;
            // With no calculation session or no general calculation there is nothing to write
            // into, so the method quietly does nothing; the other session-bound helpers use the
            // same two guards.
            if (session == null) return;
            var baseCalculation = PavementUtilities.GetGeneralCalculation(session);
            if (baseCalculation == null) return;
            var group = session.GetSettings().GetGroup(pageIndex);
            var calculationLayers = new List<ConstructionLayer>(group.GetCount());
            for (var i = 0; i < group.GetCount(); i++)
            {
                var source = group.GetItem(i);
                calculationLayers.Add(new ConstructionLayer(
                    source.Material, LayerType.Natural, source.Thickness, source.Length, 0d));
            }

            baseCalculation.AppendValue(ResourceLookup.GetString(446596), (object) calculationLayers);
            session.Invalidate();
            this.OnChanged(new EventArgs());
            this.UpdateCachedValues();
        }

        /// <summary>
        /// Encodes the mode combo and the four check boxes as one ConstructionOptions value and
        /// stores it in the general calculation. For example, combo index 1 with optionCheckBox3
        /// and optionCheckBox2 checked gives SteelFriction | Качениеcompression | Изгибextension.
        /// LoadLayers decodes the same flags, so the two methods must change together.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyConstructionOptions()
        {
            var session = this.GetDocument() as CalculationSession;
            if (session == null) return;
            var baseCalculation = PavementUtilities.GetGeneralCalculation(session);
            if (baseCalculation == null) return;
            // Starts from no flags; combo index -1 falls through the switch and adds no mode flag.
            ConstructionOptions constructionOptions = 0;
            switch (this.calculationModeComboBox.SelectedIndex)
            {
                case 0:
                    constructionOptions |= ConstructionOptions.NormalCrackResistance;
                    break;
                case 1:
                    constructionOptions |= ConstructionOptions.SteelFriction;
                    break;
                case 2:
                    constructionOptions |= ConstructionOptions.SteelElasticModulus;
                    break;
            }

            // Each box is read through Checked, not Enabled, so a box that
            // UpdateOptionsAvailability has disabled still adds its flag if it stays checked.
            if (this.optionCheckBox3.Checked)
                constructionOptions |= ConstructionOptions.Качениеcompression;
            if (this.optionCheckBox1.Checked)
                constructionOptions |= ConstructionOptions.Изгибcompression;
            if (this.optionCheckBox2.Checked)
                constructionOptions |= ConstructionOptions.Изгибextension;
            if (this.optionCheckBox4.Checked)
                constructionOptions |= ConstructionOptions.Качениеextension;

            baseCalculation.AppendValue(ResourceLookup.GetString(446638), (object) constructionOptions);
            session.Invalidate();
            this.OnChanged(new EventArgs());
        }

        /// <summary>
        /// Rebuilds a settings group from the table. The group is cleared first and then refilled
        /// with one ReinforcementItem per live row, in table order, so row order becomes layer
        /// order. Every live row must hold a MaterialDynamicWrapper, because the cast is unchecked.
        /// Callers follow it with ApplyLayersToCalculation, UpdateMaterialNames,
        /// UpdateOptionsAvailability and setting modified; that is the standard resync after any
        /// layer edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SaveLayers(int pageIndex)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session == null) return;
            var baseCalculation = PavementUtilities.GetGeneralCalculation(session);
            if (baseCalculation == null) return;
            var group = session.GetSettings().GetGroup(pageIndex);
            group.Clear();
            for (var index = 0; index < this.materialTable.Rows.Count; index++)
            {
                var row = this.materialTable.Rows[index];
                // Rows marked Deleted or Detached are skipped, so rows that were removed but not
                // yet accepted never reach the group.
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted ||
                    (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                    continue;
                var wrapper = (MaterialDynamicWrapper) row[ResourceLookup.GetString(446682)];
                group.Add(new ReinforcementItem
                {
                    Material = wrapper.Material,
                    LayerType = LayerType.Natural,
                    Thickness = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(446710)]),
                    Length = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(446734)]),
                    Weight = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(446756)]),
                    Pitch = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(446774)]),
                    Offset = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(446792)])
                });
            }
        }

        /// <summary>
        /// Fills the table and the option controls from a settings group and the general
        /// calculation. Everything runs under the loading flag, so grid, combo and check box
        /// handlers do not write the half-built state back. The property grid is cleared first and
        /// then pointed at the wrapper of the remembered row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoadLayers(int pageIndex)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session == null) return;
            var baseCalculation = PavementUtilities.GetGeneralCalculation(session);
            if (baseCalculation == null) return;
            this.loading = true;
            try
            {
                var group = session.GetSettings().GetGroup(pageIndex);
                this.propertyGrid.SelectedObject = null;
                // BeginLoadData/EndLoadData suspend notifications and constraints while rows are
                // replaced, and the finally block restores them even if creating a wrapper throws.
                this.materialTable.BeginLoadData();
                try
                {
                    this.materialTable.Rows.Clear();
                    // Clamps the remembered row: -1, or 5 for a group of three items, becomes 0.
                    // An empty group also yields 0, and then no wrapper is selected.
                    if (!(this.selectedRowIndex >= 0 && this.selectedRowIndex < group.GetCount()))
                        this.selectedRowIndex = 0;
                    for (var index = 0; index < group.GetCount(); ++index)
                    {
                        var item = group.GetItem(index);
                        var dynamicWrapper = PavementUtilities.CreateDynamicWrapper(this.GetDocument(), item.Material, false, false);
                        if (this.selectedRowIndex == index)
                            this.propertyGrid.SelectedObject = dynamicWrapper;
                        this.materialTable.Rows.Add(new object[]
                        {
                            item.Thickness, item.Length, item.Weight, item.Pitch, item.Offset, dynamicWrapper
                        });
                    }
                }
                finally
                {
                    this.materialTable.EndLoadData();
                }

                ConstructionOptions constructionOptions;
                // Decoding takes the first matching mode flag in the order NormalCrackResistance,
                // SteelFriction, SteelElasticModulus, and -1 when none is set. Each check box
                // mirrors one flag. When the calculation stores no options, all controls are reset
                // to none.
                if (baseCalculation.TryGetValue<ConstructionOptions>(ResourceLookup.GetString(446812), out constructionOptions))
                {
                    if ((constructionOptions & ConstructionOptions.NormalCrackResistance) == ConstructionOptions.NormalCrackResistance)
                        this.calculationModeComboBox.SelectedIndex = 0;
                    else if ((constructionOptions & ConstructionOptions.SteelFriction) == ConstructionOptions.SteelFriction)
                        this.calculationModeComboBox.SelectedIndex = 1;
                    else if ((constructionOptions & ConstructionOptions.SteelElasticModulus) == ConstructionOptions.SteelElasticModulus)
                        this.calculationModeComboBox.SelectedIndex = 2;
                    else
                        this.calculationModeComboBox.SelectedIndex = -1;

                    this.optionCheckBox3.Checked = (constructionOptions & ConstructionOptions.Качениеcompression) ==
                                                   ConstructionOptions.Качениеcompression;
                    this.optionCheckBox1.Checked = (constructionOptions & ConstructionOptions.Изгибcompression) ==
                                                   ConstructionOptions.Изгибcompression;
                    this.optionCheckBox2.Checked = (constructionOptions & ConstructionOptions.Изгибextension) ==
                                                   ConstructionOptions.Изгибextension;
                    this.optionCheckBox4.Checked = (constructionOptions & ConstructionOptions.Качениеextension) ==
                                                   ConstructionOptions.Качениеextension;
                }
                else
                {
                    this.calculationModeComboBox.SelectedIndex = -1;
                    this.optionCheckBox3.Checked = false;
                    this.optionCheckBox1.Checked = false;
                    this.optionCheckBox2.Checked = false;
                    this.optionCheckBox4.Checked = false;
                }
            }
            finally
            {
                this.loading = false;
            }
        }

        /// <summary>
        /// Runs three named calculations on the document and hands each live row's wrapper its
        /// MaterialParametersLayer, matched by position in the result list. The properties panel is
        /// shown only when the run has no errors and produced that list; otherwise the
        /// no-properties label replaces it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateCachedValues()
        {
            var result = new CalculationResult();
            PavementUtilities.ExecuteCalculations(this.GetDocument(), new string[]
            {
                ResourceLookup.GetString(446856), ResourceLookup.GetString(446898), ResourceLookup.GetString(446940)
            }, result);
            var constructionStates = ((CalculationData) result).GetValue<IList<MaterialParametersLayer>>(
                ResourceLookup.GetString(446992), (IList<MaterialParametersLayer>) null);
            if (!result.HasErrors && constructionStates != null)
            {
                var table = this.materialTable;
                // num counts only live rows that hold a wrapper, so the n-th such row receives the
                // n-th state from the result list.
                var num = 0;
                for (var index = 0; index < table.Rows.Count; index++)
                {
                    var row = this.materialTable.Rows[index];
                    if ((row.RowState & DataRowState.Deleted) != DataRowState.Deleted &&
                        (row.RowState & DataRowState.Detached) != DataRowState.Detached)
                    {
                        var wrapper = row[ResourceLookup.GetString(447022)] as MaterialDynamicWrapper;
                        if (wrapper != null)
                            wrapper.UpdateCachedValues(result, constructionStates[num++]);
                    }
                }

                this.noPropertiesLabel.Visible = false;
                this.propertiesPanel.Visible = true;
                this.propertiesPanel.Invalidate();
            }
            else
            {
                this.noPropertiesLabel.Visible = true;
                this.propertiesPanel.Visible = false;
            }
        }

        /// <summary>
        /// Shows one page. The order matters: LoadLayers fills the table, ApplyLayersToCalculation
        /// pushes the paging bar's current page into the calculation, and only then do
        /// UpdateMaterialNames and UpdateOptionsAvailability see matching rows and calculation
        /// layers. Finally the grid selection is cleared and the remembered row is selected again
        /// if it exists. A negative index, which means no page is selected, is ignored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SelectPage(int pageIndex)
        {
            if (pageIndex < 0)
                return;
            this.layersGrid.Focus();
            this.LoadLayers(pageIndex);
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            this.UpdateMaterialNames();
            this.UpdateOptionsAvailability();
            this.UpdateControls();
            this.layersGrid.ClearSelection();
            if (this.layersGrid.Rows.Count > this.selectedRowIndex && this.selectedRowIndex >= 0)
                this.layersGrid.Rows[this.selectedRowIndex].Selected = true;
        }

        /// <summary>
        /// Enables option controls from the general calculation's state. optionCheckBox4 needs a
        /// stored CalculationType other than 0. The mode combo and boxes 1–3 depend on where a
        /// RoadBedConcrete layer sits in the stored layer list. Enabled state is all that changes
        /// here; checked boxes keep their state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateOptionsAvailability()
        {
            var session = this.GetDocument() as CalculationSession;
            if (session == null) return;
            var baseCalculation = PavementUtilities.GetGeneralCalculation(session);
            if (baseCalculation == null) return;

            CalculationType calculationType;
            if (baseCalculation.TryGetValue<CalculationType>(ResourceLookup.GetString(447050), out calculationType))
                this.optionCheckBox4.Enabled = calculationType != 0;
            else
                this.optionCheckBox4.Enabled = false;

            IList<ConstructionLayer> constructionLayers;
            if (baseCalculation.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(447086), out constructionLayers))
            {
                // The loop keeps overwriting concreteIndex, so it ends as the index of the last
                // concrete layer. For layers [A, concrete, B] it is 1; with no concrete it stays
                // -1.
                var concreteIndex = -1;
                for (var index = 0; index < constructionLayers.Count; ++index)
                {
                    if (constructionLayers[index].Material is RoadBedConcrete)
                        concreteIndex = index;
                }

                if (concreteIndex < 0)
                {
                    this.calculationModeLabel.Enabled = false;
                    this.calculationModeComboBox.Enabled = false;
                    this.optionCheckBox1.Enabled = false;
                    this.optionCheckBox3.Enabled = false;
                    this.optionCheckBox2.Enabled = false;
                }
                else
                {
                    this.calculationModeLabel.Enabled = true;
                    this.calculationModeComboBox.Enabled = true;
                    // Concrete as the first layer enables all three boxes. Concrete lower in the
                    // stack disables optionCheckBox1 only. For example, concreteIndex 1 leaves
                    // boxes 3 and 2 on and box 1 off.
                    if (concreteIndex == 0)
                    {
                        this.optionCheckBox1.Enabled = true;
                        this.optionCheckBox3.Enabled = true;
                        this.optionCheckBox2.Enabled = true;
                    }
                    else
                    {
                        this.optionCheckBox1.Enabled = false;
                        this.optionCheckBox3.Enabled = true;
                        this.optionCheckBox2.Enabled = true;
                    }
                }
            }
            else
            {
                this.calculationModeLabel.Enabled = false;
                this.calculationModeComboBox.Enabled = false;
                this.optionCheckBox1.Enabled = false;
                this.optionCheckBox3.Enabled = false;
                this.optionCheckBox2.Enabled = false;
            }
        }

        /// <summary>
        /// On activation, every other stored frame must commit first. If one refuses, that frame is
        /// restored and activation stops, so this page never shows while another page holds
        /// uncommitted edits. Otherwise the page saved as the session's revision is selected and
        /// shown, and the controls are refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoActivate()
        {
            this.loading = false;
            base.DoActivate();
            foreach (var frame in this.EnumerateStoredFrames(null))
            {
                if (frame != this && !frame.Commit())
                {
                    this.RestoreStoredFrame(frame);
                    return;
                }
            }

            var session = this.GetDocument() as CalculationSession;
            if (session != null)
            {
                // The session's revision holds the last page index; PagingBar_SelectedIndexChanged
                // writes it, so reopening the editor returns to the same page.
                this.pagingBar.SetSelectedIndex(session.GetRevision());
                if (this.pagingBar.GetSelectedIndex() >= 0)
                {
                    this.SelectPage(this.pagingBar.GetSelectedIndex());
                    this.UpdateMaterialNames();
                    this.UpdateOptionsAvailability();
                }
            }

            this.UpdateControls();
        }

        /// <summary>
        /// Rebuilds the paging bar with one page per settings group in group order, so page index
        /// equals group index everywhere else in the class. It then loads group 0 and sets the mode
        /// combo from the session's locked flag: locked gives index 0, unlocked gives index 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            base.DoInit();
            var session = this.GetDocument() as CalculationSession;
            if (session != null)
            {
                this.pagingBar.ClearPages();
                for (var index = 0; index < session.GetSettings().GetGroupCount(); ++index)
                    this.pagingBar.AddPage(session.GetSettings().GetGroup(index).GetName());
            }

            this.pagingBar.SetSelectedIndex(0);
            this.LoadLayers(0);
            this.changingMode = true;
            try
            {
                // changingMode keeps the handler from calling SetLocked and UpdateControls for a
                // value that was just read from the session.
                this.modeComboBox.SelectedIndex = session.GetLocked() ? 0 : 1;
            }
            finally
            {
                this.changingMode = false;
            }
        }

        /// <summary>
        /// Commits the shown page by saving the table into its group, pushing the layers into the
        /// calculation and storing the options. With no page selected there is nothing to commit.
        /// It always reports success, so DoActivate on another frame never stops because of this
        /// one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            if (this.pagingBar.GetSelectedIndex() >= 0)
            {
                this.SaveLayers(this.pagingBar.GetSelectedIndex());
                this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
                this.ApplyConstructionOptions();
            }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoGetModified() => this.modified;

        /// <summary>
        /// Keeps the local flag in step with the base class, so DoGetModified returns what was last
        /// set through either path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoSetModified(bool modified)
        {
            base.DoSetModified(modified);
            this.modified = modified;
        }

        /// <summary>
        /// Right-click hit test on the paging bar. Each page's bounds are checked against the
        /// cursor, and on a hit the page index is remembered and the page menu is shown. Remove is
        /// offered only while more than one page exists, so the last page cannot be deleted from
        /// the menu. UpdateControls also writes this item, but the value set here is the one in
        /// force when the menu opens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PagingBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;
            this.contextPageIndex = null;
            Point point = e.Location;
            for (var index = 0; index < this.pagingBar.GetPageCount(); index++)
            {
                Rectangle pageBounds = this.pagingBar.GetPageBounds(index);
                if (pageBounds.Contains(point))
                {
                    this.contextPageIndex = index;
                    this.removePageMenuItem.Enabled = this.pagingBar.GetPageCount() > 1;
                    this.pageContextMenu.Show(this.pagingBar, e.Location);
                }
            }
        }

        /// <summary>
        /// Adds an empty settings group named from the default variant name. GenerateUniqueName
        /// checks the existing groups so the name does not clash. A paging bar page is added for
        /// the group and becomes selected; the group is appended last, so its index is the group
        /// count minus one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddPageMenuItem_Click(object sender, EventArgs e)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session != null)
            {
                var group = session.GetSettings().AddGroup();
                group.SetName(PavementUtilities.GenerateUniqueName(session.GetSettings(),
                    RoadBed.Properties.Resources.sDefaultVariantName));
                session.Invalidate();
                this.pagingBar.AddPage(group.GetName());
                this.pagingBar.SetSelectedIndex(session.GetSettings().GetGroupCount() - 1);
                this.pagingBar.Refresh();
                this.OnChanged(new EventArgs());
            }

            this.contextPageIndex = null;
        }

        /// <summary>
        /// Duplicates the right-clicked page. A new group is appended, named from the source name
        /// plus a resource suffix and made unique, and the source's contents are copied into it
        /// with CopyTo. The copy becomes the selected page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CopyPageMenuItem_Click(object sender, EventArgs e)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session != null && this.contextPageIndex.HasValue)
            {
                var source = session.GetSettings().GetGroup(this.contextPageIndex.Value);
                var copy = session.GetSettings().AddGroup();
                copy.SetName(PavementUtilities.GenerateUniqueName(session.GetSettings(),
                    source.GetName() + ResourceLookup.GetString(447128)));
                source.CopyTo(copy);
                session.Invalidate();
                this.pagingBar.AddPage(copy.GetName());
                this.pagingBar.SetSelectedIndex(session.GetSettings().GetGroupCount() - 1);
                this.pagingBar.Refresh();
                this.OnChanged(new EventArgs());
            }

            this.contextPageIndex = null;
        }

        /// <summary>
        /// Deletes the right-clicked page after a Yes/No confirmation. Page and group are removed
        /// at the same index so the two lists stay aligned. The previous page is then selected:
        /// removing page 3 selects 2, and removing page 0 selects 0. Its layers are pushed into the
        /// calculation and the names and option states are refreshed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemovePageMenuItem_Click(object sender, EventArgs e)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session == null || !this.contextPageIndex.HasValue)
                return;
            if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sRemoveConstructionTab,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            this.pagingBar.RemovePageAt(this.contextPageIndex.Value);
            session.GetSettings().RemoveGroupAt(this.contextPageIndex.Value);
            session.Invalidate();
            int index = Math.Max(this.contextPageIndex.Value - 1, 0);
            this.pagingBar.SetSelectedIndex(index);
            this.ApplyLayersToCalculation(index);
            this.UpdateMaterialNames();
            this.UpdateOptionsAvailability();
            this.pagingBar.Refresh();
        }

        /// <summary>
        /// Starts an in-place rename by laying the hidden text box over the page tab, inset by 2
        /// pixels, filling it with the current name and selecting it all. The rename is committed
        /// by RenameTextBox_KeyDown or RenameTextBox_Leave.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenamePageMenuItem_Click(object sender, EventArgs e)
        {
            if (!this.contextPageIndex.HasValue)
                return;

            var rectangle = this.pagingBar.GetPageBounds(this.contextPageIndex.Value);
            this.renameTextBox.Location = new Point(this.pagingBar.Location.X + rectangle.X + 2, this.pagingBar.Location.Y + rectangle.Y + 2);
            this.renameTextBox.Size = new Size(rectangle.Size.Width - 2, rectangle.Height + 2);
            this.renameTextBox.Text = this.pagingBar.GetPage(this.contextPageIndex.Value);
            this.renameTextBox.Show();
            this.renameTextBox.BringToFront();
            this.renameTextBox.Focus();
            this.renameTextBox.SelectAll();
        }

        /// <summary>
        /// Applies a new name to both the settings group and the page. An empty name, a missing
        /// session or no target page returns false and leaves the old name in place.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RenamePage(string newname)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session == null || !this.contextPageIndex.HasValue || !(newname.Length > 0))
                return false;
            var group = session.GetSettings().GetGroup(this.contextPageIndex.Value);
            group.SetName(newname);
            this.pagingBar.SetPage(this.contextPageIndex.Value, newname);
            this.pagingBar.Refresh();
            return true;
        }

        /// <summary>
        /// Return commits the rename and hides the box. The box is multiline, and marking the key
        /// handled keeps it from being treated as ordinary input.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenameTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                this.RenamePage(this.renameTextBox.Text);
                this.renameTextBox.Hide();
                this.contextPageIndex = null;
            }
        }

        /// <summary>
        /// Losing focus also commits. After the first commit contextPageIndex is null, so a later
        /// call does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RenameTextBox_Leave(object sender, EventArgs e)
        {
            this.RenamePage(this.renameTextBox.Text);
            this.renameTextBox.Hide();
            this.contextPageIndex = null;
        }

        /// <summary>
        /// Stores the new page as the session's revision before showing it, so DoActivate and
        /// ShowLayerErrors read the same page.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PagingBar_SelectedIndexChanged(object sender, EventArgs e)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session != null)
            {
                session.SetRevision(this.pagingBar.GetSelectedIndex());
                this.SelectPage(this.pagingBar.GetSelectedIndex());
            }
        }

        /// <summary>
        /// Same add as the page menu, started from the paging bar's own add request. It runs only
        /// while a page is selected and does not call Refresh on the bar.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PagingBar_AddRequested(object sender, EventArgs e)
        {
            var session = this.GetDocument() as CalculationSession;
            if (session != null && this.pagingBar.GetSelectedIndex() >= 0)
            {
                var group = session.GetSettings().AddGroup();
                group.SetName(PavementUtilities.GenerateUniqueName(session.GetSettings(),
                    RoadBed.Properties.Resources.sDefaultVariantName));
                session.Invalidate();
                this.pagingBar.AddPage(group.GetName());
                this.pagingBar.SetSelectedIndex(session.GetSettings().GetGroupCount() - 1);
                this.OnChanged(new EventArgs());
            }

            this.contextPageIndex = null;
        }

        /// <summary>
        /// Adds a layer whose material is picked from two module collections opened by resource
        /// name. A cancelled picker, or a module that cannot be created, leaves the table
        /// unchanged. EndEdit commits any pending cell edit before the table changes. The new row
        /// gets 0 for thickness, length, weight and pitch and 1 for offset, so in RunCalculation a
        /// new Natural layer starts with a step of 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AddLayerButton_Click(object sender, EventArgs e)
        {
            var document = this.GetDocument();
            var primaryModule = document.GetSolution().CreateModule(ResourceLookup.GetString(447144));
            var secondaryModule = document.GetSolution().CreateModule(ResourceLookup.GetString(447166));
            if (primaryModule == null || secondaryModule == null)
                return;
            Material material = null;
            if (!MaterialPickerDialog.SelectMaterial(primaryModule.GetObject<RoadBedCollection<Material>>(),
                    secondaryModule.GetObject<RoadBedCollection<Material>>(), null, ref material))
                return;
            this.layersGrid.EndEdit();
            var table = this.materialTable;
            if (table == null)
                return;
            table.BeginLoadData();
            try
            {
                table.Rows.Add(new object[]
                {
                    0d, 0d, 0d, 0d, 1d, PavementUtilities.CreateDynamicWrapper(this.GetDocument(), material, false, false)
                });
            }
            finally
            {
                table.EndLoadData();
            }

            // The new row is the grid's last row, and its column 2 is the thickness cell, which
            // gets the selection.
            var row = this.layersGrid.Rows[this.layersGrid.Rows.Count - 1];
            row.Cells[2].Selected = true;
            this.SaveLayers(this.pagingBar.GetSelectedIndex());
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            this.UpdateMaterialNames();
            this.UpdateOptionsAvailability();
            this.modified = true;
        }

        /// <summary>
        /// Replaces the selected row's material through the picker and keeps its thickness. The
        /// thickness is read before the dialog and written back with the new wrapper; length,
        /// weight, pitch and offset are left as they were. A cancelled picker changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditLayerButton_Click(object sender, EventArgs e)
        {
            var document = this.GetDocument();
            var primaryModule = document.GetSolution().CreateModule(ResourceLookup.GetString(447198));
            var secondaryModule = document.GetSolution().CreateModule(ResourceLookup.GetString(447220));
            if (primaryModule == null || secondaryModule == null)
                return;
            if (this.layersGrid.SelectedCells.Count <= 0)
                return;
            this.layersGrid.EndEdit();
            var table = this.materialTable;
            if (table == null)
                return;
            var dataGridViewCell = this.layersGrid.SelectedCells[0];
            var rowIndex = dataGridViewCell.RowIndex;
            // The grid row index is used directly as the table row index, which holds because the
            // grid is bound to the table and unsorted.
            var row = table.Rows[rowIndex];
            var wrapper = (MaterialDynamicWrapper) row[ResourceLookup.GetString(447252)];
            var material = wrapper.Material;
            var thickness = PavementUtilities.GetValueOrDefault<double>(row[ResourceLookup.GetString(447280)]);
            if (!MaterialPickerDialog.SelectMaterial(primaryModule.GetObject<RoadBedCollection<Material>>(),
                    secondaryModule.GetObject<RoadBedCollection<Material>>(), null, ref material))
                return;
            table.BeginLoadData();
            try
            {
                row[ResourceLookup.GetString(447304)] = PavementUtilities.CreateDynamicWrapper(this.GetDocument(), material, false, false);
                row[ResourceLookup.GetString(447332)] = thickness;
            }
            finally
            {
                table.EndLoadData();
            }

            var gridRow = this.layersGrid.Rows[rowIndex];
            gridRow.Cells[2].Selected = true;
            this.SaveLayers(this.pagingBar.GetSelectedIndex());
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            this.UpdateMaterialNames();
            this.UpdateOptionsAvailability();
            this.modified = true;
        }

        /// <summary>
        /// Removes the table row under each selected grid cell by its row index, then runs the
        /// standard resync so the settings group and calculation drop the layer as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveLayerButton_Click(object sender, EventArgs e)
        {
            this.layersGrid.EndEdit();
            var table = this.materialTable;
            if (table == null)
                return;
            table.BeginLoadData();
            try
            {
                for (var index = 0; index < this.layersGrid.SelectedCells.Count; index++)
                {
                    var dataGridViewCell = this.layersGrid.SelectedCells[index];
                    table.Rows.RemoveAt(dataGridViewCell.RowIndex);
                }
            }
            finally
            {
                table.EndLoadData();
            }

            this.SaveLayers(this.pagingBar.GetSelectedIndex());
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            this.UpdateMaterialNames();
            this.UpdateOptionsAvailability();
            this.modified = true;
        }

        /// <summary>
        /// Swaps the selected row with the one below by exchanging whole ItemArrays, so the
        /// material and all numbers move together. The button is enabled only when the row is not
        /// the last (UpdateControls), which keeps index + 1 in range. The same column is then
        /// selected in the row's new position.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveLayerDownButton_Click(object sender, EventArgs e)
        {
            if (this.layersGrid.SelectedCells.Count <= 0)
                return;
            this.layersGrid.EndEdit();
            var table = this.materialTable;
            if (table == null)
                return;
            var dataGridViewCell = this.layersGrid.SelectedCells[0];
            var currentIndex = dataGridViewCell.RowIndex;
            var columnIndex = dataGridViewCell.ColumnIndex;
            table.BeginLoadData();
            try
            {
                var itemArray = table.Rows[currentIndex].ItemArray;
                var objArray = table.Rows[currentIndex + 1].ItemArray;
                table.Rows[currentIndex].ItemArray = objArray;
                table.Rows[currentIndex + 1].ItemArray = itemArray;
            }
            finally
            {
                table.EndLoadData();
            }

            var gridRow = this.layersGrid.Rows[currentIndex + 1];
            gridRow.Cells[columnIndex].Selected = true;
            gridRow.Selected = true;
            this.SaveLayers(this.pagingBar.GetSelectedIndex());
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            this.UpdateMaterialNames();
            this.UpdateOptionsAvailability();
            this.modified = true;
        }

        /// <summary>
        /// Mirror of MoveLayerDownButton_Click. UpdateControls enables the button only for rows
        /// above 0, which keeps index - 1 in range.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MoveLayerUpButton_Click(object sender, EventArgs e)
        {
            if (this.layersGrid.SelectedCells.Count <= 0)
                return;
            this.layersGrid.EndEdit();
            var table = this.materialTable;
            if (table == null)
                return;
            var dataGridViewCell = this.layersGrid.SelectedCells[0];
            var columnIndex = dataGridViewCell.ColumnIndex;
            var rowIndex = dataGridViewCell.RowIndex;
            table.BeginLoadData();
            try
            {
                var itemArray = table.Rows[rowIndex].ItemArray;
                var objArray = table.Rows[rowIndex - 1].ItemArray;
                table.Rows[rowIndex].ItemArray = objArray;
                table.Rows[rowIndex - 1].ItemArray = itemArray;
            }
            finally
            {
                table.EndLoadData();
            }

            var gridRow = this.layersGrid.Rows[rowIndex - 1];
            gridRow.Cells[columnIndex].Selected = true;
            gridRow.Selected = true;
            this.SaveLayers(this.pagingBar.GetSelectedIndex());
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            this.UpdateMaterialNames();
            this.UpdateOptionsAvailability();
            this.modified = true;
        }

        /// <summary>
        /// Sends the selected row's material wrapper to the property grid and remembers the row.
        /// During loading the remembered row and the property grid are left alone, because
        /// LoadLayers sets them itself. UpdateControls still runs so button states match the new
        /// selection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                if (this.layersGrid.SelectedCells.Count > 0)
                {
                    var dataGridViewCell = this.layersGrid.SelectedCells[0];
                    var rowView = dataGridViewCell.OwningRow.DataBoundItem as DataRowView;
                    if (rowView != null)
                    {
                        this.propertyGrid.SelectedObject = rowView.Row[ResourceLookup.GetString(447356)];
                        this.selectedRowIndex = dataGridViewCell.RowIndex;
                    }
                }
                else
                {
                    this.propertyGrid.SelectedObject = null;
                    this.selectedRowIndex = -1;
                }
            }

            this.UpdateControls();
        }

        /// <summary>
        /// Sets column roles from the mode combo and button states from the selection. Index 0 (or
        /// -1) makes the thickness column editable and greys out the four parameter columns. A
        /// higher index reverses this and enables the search button, which needs those parameters.
        /// The grid is repainted only when the active column actually changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateControls()
        {
            bool columnChanged;
            if (this.modeComboBox.SelectedIndex > 0)
            {
                columnChanged = this.layersGrid.ActiveColumn != 3;
                this.layersGrid.ActiveColumn = 3;
                this.thicknessGridColumn.DefaultCellStyle.BackColor = SystemColors.Control;
                this.thicknessGridColumn.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                this.parameterColumn2.DefaultCellStyle.BackColor = SystemColors.Window;
                this.parameterColumn2.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                this.parameterColumn1.DefaultCellStyle.BackColor = SystemColors.Window;
                this.parameterColumn1.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                this.parameterColumn3.DefaultCellStyle.BackColor = SystemColors.Window;
                this.parameterColumn3.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                this.parameterColumn4.DefaultCellStyle.BackColor = SystemColors.Window;
                this.parameterColumn4.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                this.thicknessGridColumn.ReadOnly = true;
                this.parameterColumn2.ReadOnly = false;
                this.parameterColumn1.ReadOnly = false;
                this.parameterColumn3.ReadOnly = false;
                this.parameterColumn4.ReadOnly = false;
                this.findConstructionButton.Enabled = true;
            }
            else
            {
                columnChanged = this.layersGrid.ActiveColumn != 2;
                this.layersGrid.ActiveColumn = 2;
                this.thicknessGridColumn.DefaultCellStyle.BackColor = SystemColors.Window;
                this.thicknessGridColumn.DefaultCellStyle.ForeColor = SystemColors.WindowText;
                this.parameterColumn2.DefaultCellStyle.BackColor = SystemColors.Control;
                this.parameterColumn2.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                this.parameterColumn1.DefaultCellStyle.BackColor = SystemColors.Control;
                this.parameterColumn1.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                this.parameterColumn3.DefaultCellStyle.BackColor = SystemColors.Control;
                this.parameterColumn3.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                this.parameterColumn4.DefaultCellStyle.BackColor = SystemColors.Control;
                this.parameterColumn4.DefaultCellStyle.ForeColor = SystemColors.GrayText;
                this.thicknessGridColumn.ReadOnly = false;
                this.parameterColumn2.ReadOnly = true;
                this.parameterColumn1.ReadOnly = true;
                this.parameterColumn3.ReadOnly = true;
                this.parameterColumn4.ReadOnly = true;
                this.findConstructionButton.Enabled = false;
            }

            // Restoring the library material is offered only when the selected material has user
            // changes. Move up and move down follow the row's position: row 0 cannot go up, and
            // the last row cannot go down.
            if (this.layersGrid.SelectedCells.Count > 0)
            {
                this.defaultMaterialButton.Enabled = false;
                var dataGridViewCell = this.layersGrid.SelectedCells[0];
                var rowIndex = dataGridViewCell.RowIndex;
                var rowView = dataGridViewCell.OwningRow.DataBoundItem as DataRowView;
                if (rowView != null)
                {
                    var wrapper = rowView.Row[ResourceLookup.GetString(447384)] as MaterialDynamicWrapper;
                    if (wrapper != null)
                        this.defaultMaterialButton.Enabled = wrapper.Material.UserChanges.Count > 0;
                }

                this.editLayerButton.Enabled = true;
                this.moveLayerDownButton.Enabled = rowIndex < this.layersGrid.Rows.Count - 1;
                this.moveLayerUpButton.Enabled = rowIndex > 0;
                this.removeLayerButton.Enabled = true;
                this.materialToLibraryButton.Enabled = true;
                this.editLayerMenuItem.Enabled = true;
                this.removePageMenuItem.Enabled = true;
            }
            else
            {
                this.editLayerButton.Enabled = false;
                this.defaultMaterialButton.Enabled = false;
                this.moveLayerDownButton.Enabled = false;
                this.moveLayerUpButton.Enabled = false;
                this.removeLayerButton.Enabled = false;
                this.materialToLibraryButton.Enabled = false;
                this.editLayerMenuItem.Enabled = false;
                this.removePageMenuItem.Enabled = false;
            }

            if (columnChanged)
                this.layersGrid.Invalidate();
        }

        /// <summary>
        /// The property grid edits the selected wrapper in place, so the change is already in the
        /// table row's object. Saving and applying push it into the group and the calculation, and
        /// the property grid is refreshed because ApplyLayersToCalculation recomputes cached values
        /// shown there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PropertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            this.SaveLayers(this.pagingBar.GetSelectedIndex());
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            this.UpdateMaterialNames();
            this.propertyGrid.Refresh();
            this.UpdateControls();
            this.modified = true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EditLayerMenuItem_Click(object sender, EventArgs e)
        {
            this.EditLayerButton_Click(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RemoveLayerMenuItem_Click(object sender, EventArgs e)
        {
            this.RemoveLayerButton_Click(sender, e);
        }

        /// <summary>
        /// Searches layer heights that meet the enabled calculations and writes a chosen variant
        /// into the table. Steps: the user picks which calculations run; the page is saved and
        /// applied; per-layer bounds are built; the number of combinations is capped; one check run
        /// at the maximum heights must succeed; solutions are searched and shown in a picker. It
        /// returns true only when a variant was applied; every refusal, cancel or failure returns
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool RunCalculation()
        {
            var context = new CalculationContext();
            context.Owner = this;
            context.solution = this.GetDocument() as CalculationSession;
            if (context.solution == null)
                return false;
            var names = new CalculationNames();
            // An empty table means there is no construction to search, so the user is told and
            // nothing runs.
            if (this.materialTable.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionNotExist,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // All calculations are listed with their current enabled state and all are editable.
            // The dialog's callback opens the session's calculation options editor, and on OK the
            // chosen enabled states are written back.
            names.calculations = new string[context.solution.Calculations.GetCount()];
            var enabledFlags = new bool[context.solution.Calculations.GetCount()];
            var editableFlags = new bool[context.solution.Calculations.GetCount()];
            for (var index = 0; index < context.solution.Calculations.GetCount(); ++index)
            {
                var group = context.solution.Calculations.GetCalculation(index);
                names.calculations[index] = group.GetName();
                enabledFlags[index] = group.IsEnabled();
                editableFlags[index] = true;
            }

            if (!OptionsDialog.PromptOptions(names.calculations, enabledFlags, editableFlags,
                    new Action(context.NotifySolutionChanged)))
                return false;
            for (var index = 0; index < context.solution.Calculations.GetCount(); ++index)
                context.solution.Calculations.GetCalculation(index).SetEnabled(enabledFlags[index]);
            this.SaveLayers(this.pagingBar.GetSelectedIndex());
            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
            var calculation = PavementUtilities.GetGeneralCalculation(context.solution);
            if (calculation == null)
                return false;

            var state = new LayerRunState();
            state.names = names;
            state.context = context;
            double requiredValue = 0;
            RoadBedType roadBedType = default(RoadBedType);
            CalculationOptions calculationOptions = default(CalculationOptions);
            // The search needs four values from the general calculation: the layer list, a
            // required value, the road-bed type and the calculation options. If any one is missing
            // it returns false without a message.
            var flag = calculation.TryGetValue<IList<ConstructionLayer>>(ResourceLookup.GetString(447412), out state.layers) &&
                       calculation.TryGetValue<double>(ResourceLookup.GetString(447454), out requiredValue) &&
                       calculation.TryGetValue<RoadBedType>(ResourceLookup.GetString(447484), out roadBedType) &&
                       calculation.TryGetValue<CalculationOptions>(ResourceLookup.GetString(447512), out calculationOptions);
            if (!flag)
                return false;

            var construction = context.solution.GetSettings().GetGroup(this.pagingBar.GetSelectedIndex());
            var minHeights = new double[construction.GetCount()];
            var maxHeights = new double[minHeights.Length];
            var steps = new double[minHeights.Length];
            for (var index = 0; index < construction.GetCount(); ++index)
            {
                var item = construction.GetItem(index);
                // A Natural item searches from Weight up to Pitch in steps of Offset; any other
                // item is fixed at its Thickness. For example, Weight 10, Pitch 30, Offset 5 gives
                // min 10, max 30, step 5, while a fixed item with Thickness 12 gives min 12 and
                // max 12.
                if (item.LayerType == LayerType.Natural)
                {
                    minHeights[index] = item.Weight;
                    maxHeights[index] = item.Pitch;
                }
                else
                {
                    minHeights[index] = item.Thickness;
                    maxHeights[index] = item.Thickness;
                }

                steps[index] = item.Offset;
            }

            int combinations = PavementUtilities.CountStepCombinations(maxHeights, minHeights, steps);
            // The combination count from the bounds and steps is compared with
            // UserPreferences.DefaultTimeoutMs. A larger count stops the run and shows the count
            // to the user.
            if (combinations > UserPreferences.DefaultTimeoutMs)
            {
                MessageBoxes.ShowMessageWithOptions(
                    string.Format(RoadBed.Properties.Resources.sRecurseTooMany, (object) combinations),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // names.calculations is replaced here by the enabled names only. state already holds
            // the same CalculationNames object, so the picker callbacks also run just the enabled
            // calculations.
            names.calculations = context.solution.Calculations.GetEnabledCalculationNames();
            // temp_layers copies each calculation layer at its maximum height. The check run below
            // uses it, and the picker callbacks later overwrite its heights per variant.
            state.temp_layers = new List<ConstructionLayer>(state.layers.Count);
            for (var index = 0; index < state.layers.Count; ++index)
            {
                var layer = state.layers[index];
                state.temp_layers.Add(new ConstructionLayer(layer.Material, layer.LayerType, maxHeights[index],
                    layer.Price, layer.AgeFactor));
            }

            CalculationResult result;
            PavementUtilities.ExecuteWithLayers(context.solution, names.calculations, state.temp_layers, out result);
            if (result == null)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationFailed,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // A check run with errors lists every error message in one box and stops before the
            // search.
            if (result.HasErrors)
            {
                var stringBuilder = new StringBuilder();
                foreach (string error in result.GetErrors())
                    stringBuilder.AppendLine(error);
                MessageBoxes.ShowMessageWithOptions(stringBuilder.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            var solutions = PavementUtilities.SearchSolutions(context.solution, names.calculations, minHeights, maxHeights, steps);
            if (solutions.Count == 0)
            {
                // With no variants the user may choose to see the check run; Yes writes its result
                // section to the report, and either way the method returns false.
                if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sConstructionCalculationNoVariants,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && result != null)
                {
                    this.report.WriteResultSection(result, 65535);
                    return false;
                }
            }
            else
            {
                Action<PavementUtilities.SolutionResult> onApply = state.ApplyLayerValues;
                Action<PavementUtilities.SolutionResult> onExport = state.ExportReport;
                Action<PavementUtilities.SolutionResult> onShowErrors = state.ShowLayerErrors;
                Func<PavementUtilities.SolutionResult, IList<string[]>> onBuildRows = state.BuildResultRows;
                PavementUtilities.SolutionResult? selected;
                // Bit 64 of the calculation options chooses the comparison picker, which gets this
                // page's name and layers, the required value and an effectivity class; otherwise
                // the simpler report picker is used. Both receive the same apply, export and error
                // callbacks from LayerRunState.
                if (((int) calculationOptions & 64) == 64)
                {
                    selected = VariantCompareForm.ShowVariantPicker(
                        new KeyValuePair<string, IList<ConstructionLayer>>[]
                        {
                            new KeyValuePair<string, IList<ConstructionLayer>>(construction.GetName(), state.layers)
                        }, solutions, onApply, onExport, onShowErrors, onBuildRows, requiredValue,
                        VariantCompareForm.GetEffectivityClass(state.layers, roadBedType, requiredValue), true, false);
                }
                else
                {
                    selected = ReportPickerForm.SelectReport(state.layers, solutions, onApply, onExport, onShowErrors, true, false);
                }

                if (selected.HasValue)
                {
                    this.materialTable.BeginLoadData();
                    try
                    {
                        // The chosen variant's heights are written into one table column by row
                        // index, so LayerHeights must have at least as many entries as the table
                        // has rows.
                        for (var index = 0; index < this.materialTable.Rows.Count; ++index)
                            this.materialTable.Rows[index][ResourceLookup.GetString(447554)] = selected.Value.LayerHeights[index];
                    }
                    finally
                    {
                        this.materialTable.EndLoadData();
                    }

                    this.SaveLayers(this.pagingBar.GetSelectedIndex());
                    this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
                    this.UpdateMaterialNames();
                    this.UpdateOptionsAvailability();
                    this.Invalidate();
                    this.modified = true;
                    return true;
                }
            }

            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FindConstructionButton_Click(object sender, EventArgs e)
        {
            this.RunCalculation();
        }

        /// <summary>
        /// Swaps the selected row's material for its library version. The material's Handle is
        /// looked up in the primary collection first and then in the secondary one; if neither has
        /// it, nothing changes. The new wrapper replaces the old one in the row and in the property
        /// grid before the standard resync. UpdateControls runs in every case, so the button turns
        /// off once the row has no user changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DefaultMaterialButton_Click(object sender, EventArgs e)
        {
            if (this.layersGrid.SelectedCells.Count > 0 && !this.loading)
            {
                var document = this.GetDocument();
                var selectedCell = this.layersGrid.SelectedCells[0];
                var dataBoundItem = selectedCell.OwningRow.DataBoundItem as DataRowView;
                if (dataBoundItem != null)
                {
                    var primaryModule = document.GetSolution().CreateModule(ResourceLookup.GetString(447578));
                    var secondaryModule = document.GetSolution().CreateModule(ResourceLookup.GetString(447600));
                    var wrapper = dataBoundItem.Row[ResourceLookup.GetString(447632)] as MaterialDynamicWrapper;
                    if (primaryModule != null && secondaryModule != null && wrapper != null)
                    {
                        var handle = ((HandledObject) wrapper.Material).Handle;
                        var collection = primaryModule.GetObject<RoadBedCollection<Material>>();
                        var material = collection[handle];
                        if (material == null)
                        {
                            collection = secondaryModule.GetObject<RoadBedCollection<Material>>();
                            material = collection[handle];
                        }

                        if (material != null)
                        {
                            dataBoundItem.BeginEdit();
                            try
                            {
                                dataBoundItem.Row[ResourceLookup.GetString(447660)] =
                                    PavementUtilities.CreateDynamicWrapper(this.GetDocument(), material, false, false);
                            }
                            finally
                            {
                                dataBoundItem.EndEdit();
                            }

                            this.propertyGrid.SelectedObject = dataBoundItem.Row[ResourceLookup.GetString(447688)];
                            this.SaveLayers(this.pagingBar.GetSelectedIndex());
                            this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
                            this.UpdateMaterialNames();
                            this.UpdateOptionsAvailability();
                            this.modified = true;
                        }
                    }
                }
            }

            this.UpdateControls();
        }

        /// <summary>
        /// A double-click on the material-name column (index 1) opens the same material picker as
        /// the edit button; other columns keep their normal double-click behaviour.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex != 1)
                return;
            this.EditLayerButton_Click(sender, e);
        }

        /// <summary>
        /// Stores a clone of the selected row's material in a library collection.
        /// MaterialLibraryDialog.CloneMaterial returns null when there is nothing to add, and the
        /// row is then left unchanged. Otherwise the row switches to a wrapper of the clone, the
        /// clone is added to the library module's collection, and the module is refreshed. The row
        /// stays selected.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MaterialToLibraryButton_Click(object sender, EventArgs e)
        {
            if (this.layersGrid.SelectedCells.Count <= 0)
                return;
            var document = this.GetDocument();
            var libraryModule = document.GetSolution().CreateModule(ResourceLookup.GetString(447716));
            if (libraryModule == null)
                return;
            this.layersGrid.EndEdit();
            var table = this.materialTable;
            if (table == null)
                return;
            var dataGridViewCell = this.layersGrid.SelectedCells[0];
            var columnIndex = dataGridViewCell.ColumnIndex;
            var rowIndex = dataGridViewCell.RowIndex;
            var row = table.Rows[rowIndex];
            var wrapper = (MaterialDynamicWrapper) row[ResourceLookup.GetString(447748)];
            var material = MaterialLibraryDialog.CloneMaterial(wrapper.Material);
            if (material == null)
                return;
            table.BeginLoadData();
            try
            {
                row[ResourceLookup.GetString(447776)] = PavementUtilities.CreateDynamicWrapper(this.GetDocument(), material, false, false);
            }
            finally
            {
                table.EndLoadData();
            }

            var gridRow = this.layersGrid.Rows[rowIndex];
            gridRow.Cells[columnIndex].Selected = true;
            gridRow.Selected = true;
            var collection = libraryModule.GetObject<RoadBedCollection<Material>>();
            collection.Add(material);
            libraryModule.Refresh();
        }

        /// <summary>
        /// Right-click selects the cell under the cursor before showing the layer menu, so the
        /// menu's edit and remove act on that row. e.X and e.Y are relative to the cell, so the
        /// cell's display rectangle is added to place the menu at the cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            this.layersGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            var rectangle = this.layersGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            this.layerContextMenu.Show(this.layersGrid, rectangle.X + e.X, rectangle.Y + e.Y);
        }

        /// <summary>
        /// Shared by all four option check boxes. Programmatic changes during loading are ignored,
        /// so LoadLayers does not write the options it is reading back into the calculation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                this.ApplyConstructionOptions();
                this.modified = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculationModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.loading)
            {
                this.ApplyConstructionOptions();
                this.modified = true;
            }
        }

        /// <summary>
        /// Invalid input in a bound cell, such as text in a double column, is not raised as an
        /// exception; the grid keeps the cell in edit instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// A click on the thickness header (column 2) selects mode 0, and any other column selects
        /// mode 1. The combo's own handler then updates the locked state and the column styles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_ColumnClicked(object sender, GroupedDataGridView.ColumnClickEventArgs2 e)
        {
            this.modeComboBox.SelectedIndex = e.ColumnIndex() == 2 ? 0 : 1;
        }

        /// <summary>
        /// Index 0 stores the session as locked and any other index as unlocked. UpdateControls
        /// then switches which columns are editable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.changingMode)
                return;
            var session = this.GetDocument() as CalculationSession;
            if (session != null)
                session.SetLocked(this.modeComboBox.SelectedIndex == 0);
            this.UpdateControls();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HelpLabel_Click(object sender, EventArgs e)
        {
            this.helpProvider.OpenHelpLink((Component) sender);
        }

        /// <summary>
        /// The tooltip text is cleared first, so header rows and rows without a bound wrapper show
        /// none; otherwise it is the material's description.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = string.Empty;
            if (e.RowIndex < 0)
                return;
            var cell = this.layersGrid[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;
            var dataBoundItem = cell.OwningRow.DataBoundItem as DataRowView;
            if (dataBoundItem == null)
                return;
            var dynamicWrapper = dataBoundItem.Row[ResourceLookup.GetString(447804)] as MaterialDynamicWrapper;
            if (dynamicWrapper != null)
                e.ToolTipText = dynamicWrapper.Description;
        }

        /// <summary>
        /// Hovering a data cell shows the row's material description with markup stripped in the
        /// help provider's tooltip, titled with the material resource text; CellMouseLeave hides
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0)
                return;
            var cell = this.layersGrid[e.ColumnIndex, e.RowIndex];
            if (cell == null)
                return;
            var dataBoundItem = cell.OwningRow.DataBoundItem as DataRowView;
            if (dataBoundItem == null)
                return;
            var dynamicWrapper = dataBoundItem.Row[ResourceLookup.GetString(447832)] as MaterialDynamicWrapper;
            if (dynamicWrapper != null)
                this.helpProvider.ShowTooltip(RoadBed.Properties.Resources.sMaterial,
                    PavementUtilities.StripMarkup(dynamicWrapper.Description));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            this.helpProvider.HideTooltip();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // components owns the context menus, the image list and the binding source created in
            // InitializeComponent, so they are disposed with the form.
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public ConstructionEditor3(Documents.CalculationDocument document)
            : base(document)
        {
            // components is reset before InitializeComponent fills it, so Dispose sees only the
            // container built for this instance.
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Builds and wires every control. bindingSource points at the DataSet with the materials
        /// table as its member, and the grid uses that source with AutoGenerateColumns off; its
        /// thickness and parameter columns bind by DataPropertyName. The five numeric table columns
        /// are double, never null and default to 0, and the material column holds
        /// MaterialDynamicWrapper. Single-row selection (MultiSelect off) is assumed by handlers
        /// that read SelectedCells[0]. Layout is suspended across the whole build and resumed at
        /// the end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ConstructionEditor3));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.pageContextMenu = new ContextMenuStrip(this.components);
            this.addPageMenuItem = new ToolStripMenuItem();
            this.copyPageMenuItem = new ToolStripMenuItem();
            this.renamePageMenuItem = new ToolStripMenuItem();
            this.pageMenuSeparator = new ToolStripSeparator();
            this.removePageMenuItem = new ToolStripMenuItem();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.layerContextMenu = new ContextMenuStrip(this.components);
            this.editLayerMenuItem = new ToolStripMenuItem();
            this.layerMenuSeparator = new ToolStripSeparator();
            this.removeLayerMenuItem = new ToolStripMenuItem();
            this.bindingSource = new BindingSource(this.components);
            this.dataSet = new DataSet();
            this.materialTable = new DataTable();
            this.thicknessDataColumn = new DataColumn();
            this.lengthDataColumn = new DataColumn();
            this.weightDataColumn = new DataColumn();
            this.pitchDataColumn = new DataColumn();
            this.offsetDataColumn = new DataColumn();
            this.materialDataColumn = new DataColumn();
            this.renameTextBox = new TextBox();
            this.borderedPanel = new BorderedPanel();
            this.splitContainer = new SplitContainer();
            this.layersGrid = new GroupedDataGridView();
            this.markerColumn = new DataGridViewTextBoxColumn();
            this.materialNameColumn = new DataGridViewTextBoxColumn();
            this.thicknessGridColumn = new DataGridViewTextBoxColumn();
            this.parameterColumn1 = new DataGridViewTextBoxColumn();
            this.parameterColumn2 = new DataGridViewTextBoxColumn();
            this.parameterColumn3 = new DataGridViewTextBoxColumn();
            this.parameterColumn4 = new DataGridViewTextBoxColumn();
            this.optionsPanel = new Panel();
            this.optionsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.calculationModeLabel = new Label();
            this.calculationModeComboBox = new ComboBox();
            this.optionCheckBox1 = new CheckBox();
            this.optionCheckBox2 = new CheckBox();
            this.optionCheckBox3 = new CheckBox();
            this.optionCheckBox4 = new CheckBox();
            this.helpLabel1 = new ClickableLabel();
            this.helpLabel2 = new ClickableLabel();
            this.helpLabel3 = new ClickableLabel();
            this.helpLabel4 = new ClickableLabel();
            this.helpLabel5 = new ClickableLabel();
            this.propertiesGroupBox = new GroupBox();
            this.propertiesPanel = new Panel();
            this.propertyGrid = new PropertyGrid();
            this.materialToolStrip = new ToolStrip();
            this.defaultMaterialButton = new ToolStripButton();
            this.materialToLibraryButton = new ToolStripButton();
            this.noPropertiesLabel = new Label();
            this.layersToolStrip = new ToolStrip();
            this.addLayerButton = new ToolStripButton();
            this.editLayerButton = new ToolStripButton();
            this.removeLayerButton = new ToolStripButton();
            this.layersSeparator1 = new ToolStripSeparator();
            this.moveLayerUpButton = new ToolStripButton();
            this.moveLayerDownButton = new ToolStripButton();
            this.layersSeparator2 = new ToolStripSeparator();
            this.findConstructionButton = new ToolStripButton();
            this.pagingBar = new PagingBar();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.topPanel = new Panel();
            this.modePanel = new Panel();
            this.modeComboBox = new ComboBox();
            this.modeLabel = new Label();
            this.pageContextMenu.SuspendLayout();
            this.layerContextMenu.SuspendLayout();
            ((ISupportInitialize)this.bindingSource).BeginInit();
            ((ISupportInitialize)this.dataSet).BeginInit();
            ((ISupportInitialize)this.materialTable).BeginInit();
            this.borderedPanel.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)this.layersGrid).BeginInit();
            this.optionsPanel.SuspendLayout();
            this.optionsLayout.SuspendLayout();
            this.propertiesGroupBox.SuspendLayout();
            this.propertiesPanel.SuspendLayout();
            this.materialToolStrip.SuspendLayout();
            this.layersToolStrip.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.modePanel.SuspendLayout();
            this.SuspendLayout();
            this.helpProvider.SetHelpDescription(this.pageContextMenu, "");
            this.helpProvider.SetHelpLink(this.pageContextMenu, "");
            this.helpProvider.SetHelpTitle(this.pageContextMenu, "");
            this.pageContextMenu.Items.AddRange(new ToolStripItem[] { this.addPageMenuItem, this.copyPageMenuItem, this.renamePageMenuItem, this.pageMenuSeparator, this.removePageMenuItem });
            this.pageContextMenu.Name = ResourceLookup.GetString(447860);
            this.pageContextMenu.Size = new Size(162, 98);
            this.helpProvider.SetHelpDescription(this.addPageMenuItem, "");
            this.helpProvider.SetHelpLink(this.addPageMenuItem, "");
            this.helpProvider.SetHelpTitle(this.addPageMenuItem, "");
            this.addPageMenuItem.Name = ResourceLookup.GetString(447894);
            this.addPageMenuItem.Size = new Size(161, 22);
            this.addPageMenuItem.Text = ResourceLookup.GetString(447910);
            this.addPageMenuItem.Click += new EventHandler(this.AddPageMenuItem_Click);
            this.helpProvider.SetHelpDescription(this.copyPageMenuItem, "");
            this.helpProvider.SetHelpLink(this.copyPageMenuItem, "");
            this.helpProvider.SetHelpTitle(this.copyPageMenuItem, "");
            this.copyPageMenuItem.Name = ResourceLookup.GetString(447924);
            this.copyPageMenuItem.Size = new Size(161, 22);
            this.copyPageMenuItem.Text = ResourceLookup.GetString(447942);
            this.copyPageMenuItem.Click += new EventHandler(this.CopyPageMenuItem_Click);
            this.helpProvider.SetHelpDescription(this.renamePageMenuItem, "");
            this.helpProvider.SetHelpLink(this.renamePageMenuItem, "");
            this.helpProvider.SetHelpTitle(this.renamePageMenuItem, "");
            this.renamePageMenuItem.Name = ResourceLookup.GetString(447966);
            this.renamePageMenuItem.Size = new Size(161, 22);
            this.renamePageMenuItem.Text = ResourceLookup.GetString(447988);
            this.renamePageMenuItem.Click += new EventHandler(this.RenamePageMenuItem_Click);
            this.helpProvider.SetHelpDescription(this.pageMenuSeparator, "");
            this.helpProvider.SetHelpLink(this.pageMenuSeparator, "");
            this.helpProvider.SetHelpTitle(this.pageMenuSeparator, "");
            this.pageMenuSeparator.Name = ResourceLookup.GetString(448018);
            this.pageMenuSeparator.Size = new Size(158, 6);
            this.helpProvider.SetHelpDescription(this.removePageMenuItem, "");
            this.helpProvider.SetHelpLink(this.removePageMenuItem, "");
            this.helpProvider.SetHelpTitle(this.removePageMenuItem, "");
            this.removePageMenuItem.Name = ResourceLookup.GetString(448060);
            this.removePageMenuItem.Size = new Size(161, 22);
            this.removePageMenuItem.Text = ResourceLookup.GetString(448082);
            this.removePageMenuItem.Click += new EventHandler(this.RemovePageMenuItem_Click);
            this.imageList.ImageStream = (ImageListStreamer)componentResourceManager.GetObject(ResourceLookup.GetString(448100));
            this.imageList.TransparentColor = Color.Transparent;
            this.imageList.Images.SetKeyName(0, ResourceLookup.GetString(448140));
            this.helpProvider.SetHelpDescription(this.layerContextMenu, "");
            this.helpProvider.SetHelpLink(this.layerContextMenu, "");
            this.helpProvider.SetHelpTitle(this.layerContextMenu, "");
            this.layerContextMenu.Items.AddRange(new ToolStripItem[] { this.editLayerMenuItem, this.layerMenuSeparator, this.removeLayerMenuItem });
            this.layerContextMenu.Name = ResourceLookup.GetString(448188);
            this.layerContextMenu.Size = new Size(138, 54);
            this.helpProvider.SetHelpDescription(this.editLayerMenuItem, "");
            this.helpProvider.SetHelpLink(this.editLayerMenuItem, "");
            this.helpProvider.SetHelpTitle(this.editLayerMenuItem, "");
            this.editLayerMenuItem.Name = ResourceLookup.GetString(448226);
            this.editLayerMenuItem.Size = new Size(137, 22);
            this.editLayerMenuItem.Text = ResourceLookup.GetString(448264);
            this.editLayerMenuItem.Click += new EventHandler(this.EditLayerMenuItem_Click);
            this.helpProvider.SetHelpDescription(this.layerMenuSeparator, "");
            this.helpProvider.SetHelpLink(this.layerMenuSeparator, "");
            this.helpProvider.SetHelpTitle(this.layerMenuSeparator, "");
            this.layerMenuSeparator.Name = ResourceLookup.GetString(448290);
            this.layerMenuSeparator.Size = new Size(134, 6);
            this.helpProvider.SetHelpDescription(this.removeLayerMenuItem, "");
            this.helpProvider.SetHelpLink(this.removeLayerMenuItem, "");
            this.helpProvider.SetHelpTitle(this.removeLayerMenuItem, "");
            this.removeLayerMenuItem.Name = ResourceLookup.GetString(448332);
            this.removeLayerMenuItem.Size = new Size(137, 22);
            this.removeLayerMenuItem.Text = ResourceLookup.GetString(448370);
            this.removeLayerMenuItem.Click += new EventHandler(this.RemoveLayerMenuItem_Click);
            this.bindingSource.DataSource = this.dataSet;
            // The member is the materials table, named under its own id below.
            this.bindingSource.DataMember = ResourceLookup.GetString(448450);
            this.dataSet.DataSetName = ResourceLookup.GetString(448422);
            this.dataSet.Tables.AddRange(new DataTable[] { this.materialTable });
            this.materialTable.Columns.AddRange(new DataColumn[] { this.thicknessDataColumn, this.lengthDataColumn, this.weightDataColumn, this.pitchDataColumn, this.offsetDataColumn, this.materialDataColumn });
            this.materialTable.TableName = ResourceLookup.GetString(448450);
            this.thicknessDataColumn.AllowDBNull = false;
            this.thicknessDataColumn.Caption = ResourceLookup.GetString(448484);
            this.thicknessDataColumn.ColumnName = ResourceLookup.GetString(448510);
            this.thicknessDataColumn.DataType = typeof(double);
            this.thicknessDataColumn.DefaultValue = 0.0;
            this.lengthDataColumn.AllowDBNull = false;
            this.lengthDataColumn.Caption = ResourceLookup.GetString(448534);
            this.lengthDataColumn.ColumnName = ResourceLookup.GetString(448568);
            this.lengthDataColumn.DataType = typeof(double);
            this.lengthDataColumn.DefaultValue = 0.0;
            this.weightDataColumn.AllowDBNull = false;
            this.weightDataColumn.ColumnName = ResourceLookup.GetString(448590);
            this.weightDataColumn.DataType = typeof(double);
            this.weightDataColumn.DefaultValue = 0.0;
            this.pitchDataColumn.AllowDBNull = false;
            this.pitchDataColumn.ColumnName = ResourceLookup.GetString(448608);
            this.pitchDataColumn.DataType = typeof(double);
            this.pitchDataColumn.DefaultValue = 0.0;
            this.offsetDataColumn.AllowDBNull = false;
            this.offsetDataColumn.ColumnName = ResourceLookup.GetString(448626);
            this.offsetDataColumn.DataType = typeof(double);
            this.offsetDataColumn.DefaultValue = 0.0;
            this.materialDataColumn.ColumnName = ResourceLookup.GetString(448646);
            this.materialDataColumn.DataType = typeof(MaterialDynamicWrapper);
            this.helpProvider.SetHelpDescription(this.renameTextBox, "");
            this.helpProvider.SetHelpLink(this.renameTextBox, "");
            this.helpProvider.SetHelpTitle(this.renameTextBox, "");
            this.renameTextBox.Location = new Point(442, 432);
            this.renameTextBox.Multiline = true;
            this.renameTextBox.Name = ResourceLookup.GetString(448674);
            this.renameTextBox.Size = new Size(100, 23);
            this.renameTextBox.TabIndex = 0;
            this.renameTextBox.Visible = false;
            this.renameTextBox.KeyDown += new KeyEventHandler(this.RenameTextBox_KeyDown);
            this.renameTextBox.Leave += new EventHandler(this.RenameTextBox_Leave);
            this.borderedPanel.Controls.Add(this.splitContainer);
            this.borderedPanel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.borderedPanel, "");
            this.helpProvider.SetHelpLink(this.borderedPanel, "");
            this.helpProvider.SetHelpTitle(this.borderedPanel, "");
            this.borderedPanel.Location = new Point(0, 43);
            this.borderedPanel.Margin = new System.Windows.Forms.Padding(5);
            this.borderedPanel.Name = ResourceLookup.GetString(448694);
            this.borderedPanel.Padding = new System.Windows.Forms.Padding(5);
            this.borderedPanel.Size = new Size(729, 383);
            this.borderedPanel.TabIndex = 2;
            this.splitContainer.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer, "");
            this.helpProvider.SetHelpLink(this.splitContainer, "");
            this.helpProvider.SetHelpTitle(this.splitContainer, "");
            this.splitContainer.Location = new Point(5, 5);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer.Name = ResourceLookup.GetString(448716);
            this.splitContainer.Panel1.Controls.Add(this.layersGrid);
            this.splitContainer.Panel1.Controls.Add(this.optionsPanel);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
            this.splitContainer.Panel2.Controls.Add(this.propertiesGroupBox);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
            this.splitContainer.Size = new Size(719, 373);
            this.splitContainer.SplitterDistance = 494;
            this.splitContainer.SplitterWidth = 5;
            this.splitContainer.TabIndex = 4;
            this.layersGrid.AllowUserToAddRows = false;
            this.layersGrid.AllowUserToDeleteRows = false;
            this.layersGrid.AllowUserToResizeRows = false;
            this.layersGrid.AutoGenerateColumns = false;
            this.layersGrid.BackgroundColor = SystemColors.Window;
            this.layersGrid.ActiveColumn = -1;
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = SystemColors.Control;
            dataGridViewCellStyle.Font = new Font(ResourceLookup.GetString(448750), 9.75f);
            dataGridViewCellStyle.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle.Padding = new System.Windows.Forms.Padding(0, 15, 0, 15);
            dataGridViewCellStyle.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = DataGridViewTriState.True;
            this.layersGrid.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.layersGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.layersGrid.Columns.AddRange(new DataGridViewColumn[] { this.markerColumn, this.materialNameColumn, this.thicknessGridColumn, this.parameterColumn1, this.parameterColumn2, this.parameterColumn3, this.parameterColumn4 });
            this.layersGrid.DataSource = this.bindingSource;
            this.layersGrid.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.layersGrid, "");
            this.helpProvider.SetHelpLink(this.layersGrid, "");
            this.helpProvider.SetHelpTitle(this.layersGrid, "");
            this.layersGrid.Location = new Point(0, 0);
            this.layersGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layersGrid.MultiSelect = false;
            this.layersGrid.Name = ResourceLookup.GetString(448766);
            this.layersGrid.RowHeadersVisible = false;
            this.layersGrid.ShowCellToolTips = false;
            this.layersGrid.Size = new Size(494, 258);
            this.layersGrid.TabIndex = 0;
            this.layersGrid.ColumnClicked += new EventHandler<GroupedDataGridView.ColumnClickEventArgs2>(this.LayersGrid_ColumnClicked);
            this.layersGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.LayersGrid_CellMouseDoubleClick);
            this.layersGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(this.LayersGrid_CellMouseDown);
            this.layersGrid.CellMouseEnter += new DataGridViewCellEventHandler(this.LayersGrid_CellMouseEnter);
            this.layersGrid.CellMouseLeave += new DataGridViewCellEventHandler(this.LayersGrid_CellMouseLeave);
            this.layersGrid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(this.LayersGrid_CellToolTipTextNeeded);
            this.layersGrid.DataError += new DataGridViewDataErrorEventHandler(this.LayersGrid_DataError);
            this.layersGrid.SelectionChanged += new EventHandler(this.LayersGrid_SelectionChanged);
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.markerColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.markerColumn.FillWeight = 20f;
            this.markerColumn.HeaderText = "";
            this.markerColumn.MinimumWidth = 20;
            this.markerColumn.Name = ResourceLookup.GetString(448800);
            this.markerColumn.ReadOnly = true;
            this.markerColumn.Resizable = DataGridViewTriState.False;
            this.markerColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.markerColumn.Width = 20;
            this.materialNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.materialNameColumn.FillWeight = 200f;
            this.materialNameColumn.HeaderText = ResourceLookup.GetString(448820);
            this.materialNameColumn.MinimumWidth = 20;
            this.materialNameColumn.Name = ResourceLookup.GetString(448848);
            this.materialNameColumn.ReadOnly = true;
            this.materialNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.thicknessGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.thicknessGridColumn.DataPropertyName = ResourceLookup.GetString(448868);
            this.thicknessGridColumn.FillWeight = 50f;
            this.thicknessGridColumn.HeaderText = ResourceLookup.GetString(448892);
            this.thicknessGridColumn.Name = ResourceLookup.GetString(448938);
            this.thicknessGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.parameterColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.parameterColumn1.DataPropertyName = ResourceLookup.GetString(448962);
            this.parameterColumn1.FillWeight = 80f;
            this.parameterColumn1.HeaderText = ResourceLookup.GetString(448980);
            this.parameterColumn1.Name = ResourceLookup.GetString(449006);
            this.parameterColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.parameterColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.parameterColumn2.DataPropertyName = ResourceLookup.GetString(449024);
            this.parameterColumn2.FillWeight = 80f;
            this.parameterColumn2.HeaderText = ResourceLookup.GetString(449042);
            this.parameterColumn2.Name = ResourceLookup.GetString(449070);
            this.parameterColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.parameterColumn3.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.parameterColumn3.DataPropertyName = ResourceLookup.GetString(449088);
            this.parameterColumn3.FillWeight = 80f;
            this.parameterColumn3.HeaderText = ResourceLookup.GetString(449108);
            this.parameterColumn3.Name = ResourceLookup.GetString(449126);
            this.parameterColumn3.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.parameterColumn4.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.parameterColumn4.DataPropertyName = ResourceLookup.GetString(449146);
            this.parameterColumn4.FillWeight = 120f;
            this.parameterColumn4.HeaderText = ResourceLookup.GetString(449168);
            this.parameterColumn4.Name = ResourceLookup.GetString(449190);
            this.parameterColumn4.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.optionsPanel.Controls.Add(this.optionsLayout);
            this.optionsPanel.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.optionsPanel, "");
            this.helpProvider.SetHelpLink(this.optionsPanel, "");
            this.helpProvider.SetHelpTitle(this.optionsPanel, "");
            this.optionsPanel.Location = new Point(0, 258);
            this.optionsPanel.Name = ResourceLookup.GetString(449212);
            this.optionsPanel.Size = new Size(494, 115);
            this.optionsPanel.TabIndex = 1;
            this.optionsLayout.AutoSize = true;
            this.optionsLayout.ColumnCount = 5;
            this.optionsLayout.ColumnStyles.Add(new ColumnStyle());
            this.optionsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
            this.optionsLayout.ColumnStyles.Add(new ColumnStyle());
            this.optionsLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
            this.optionsLayout.ColumnStyles.Add(new ColumnStyle());
            this.optionsLayout.Controls.Add(this.calculationModeLabel, 0, 0);
            this.optionsLayout.Controls.Add(this.calculationModeComboBox, 1, 0);
            this.optionsLayout.Controls.Add(this.optionCheckBox1, 0, 1);
            this.optionsLayout.Controls.Add(this.optionCheckBox2, 3, 1);
            this.optionsLayout.Controls.Add(this.optionCheckBox3, 0, 2);
            this.optionsLayout.Controls.Add(this.optionCheckBox4, 3, 2);
            this.optionsLayout.Controls.Add(this.helpLabel1, 4, 0);
            this.optionsLayout.Controls.Add(this.helpLabel2, 2, 1);
            this.optionsLayout.Controls.Add(this.helpLabel3, 4, 1);
            this.optionsLayout.Controls.Add(this.helpLabel4, 2, 2);
            this.optionsLayout.Controls.Add(this.helpLabel5, 4, 2);
            this.optionsLayout.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionsLayout, "");
            this.helpProvider.SetHelpLink(this.optionsLayout, "");
            this.helpProvider.SetHelpTitle(this.optionsLayout, "");
            this.optionsLayout.Location = new Point(0, 0);
            this.optionsLayout.Name = ResourceLookup.GetString(449238);
            this.optionsLayout.RowCount = 3;
            this.optionsLayout.RowStyles.Add(new RowStyle());
            this.optionsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.optionsLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this.optionsLayout.Size = new Size(494, 115);
            this.optionsLayout.TabIndex = 0;
            this.calculationModeLabel.AutoSize = true;
            this.calculationModeLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.calculationModeLabel, ResourceLookup.GetString(449276));
            this.helpProvider.SetHelpLink(this.calculationModeLabel, ResourceLookup.GetString(449310));
            this.helpProvider.SetHelpTitle(this.calculationModeLabel, ResourceLookup.GetString(449552));
            this.calculationModeLabel.Location = new Point(3, 0);
            this.calculationModeLabel.Name = ResourceLookup.GetString(449586);
            this.calculationModeLabel.Size = new Size(151, 30);
            this.calculationModeLabel.TabIndex = 0;
            this.calculationModeLabel.Text = ResourceLookup.GetString(449612);
            this.calculationModeLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.calculationModeComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.optionsLayout.SetColumnSpan(this.calculationModeComboBox, 3);
            this.calculationModeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.calculationModeComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.calculationModeComboBox, "");
            this.helpProvider.SetHelpLink(this.calculationModeComboBox, "");
            this.helpProvider.SetHelpTitle(this.calculationModeComboBox, "");
            this.calculationModeComboBox.Items.AddRange(new object[] { ResourceLookup.GetString(449658), ResourceLookup.GetString(449690), ResourceLookup.GetString(449764) });
            this.calculationModeComboBox.Location = new Point(160, 3);
            this.calculationModeComboBox.Name = ResourceLookup.GetString(449838);
            this.calculationModeComboBox.Size = new Size(301, 24);
            this.calculationModeComboBox.TabIndex = 1;
            this.calculationModeComboBox.SelectedIndexChanged += new EventHandler(this.CalculationModeComboBox_SelectedIndexChanged);
            this.optionCheckBox1.AutoSize = true;
            this.optionsLayout.SetColumnSpan(this.optionCheckBox1, 2);
            this.optionCheckBox1.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionCheckBox1, ResourceLookup.GetString(449864));
            this.helpProvider.SetHelpLink(this.optionCheckBox1, ResourceLookup.GetString(449898));
            this.helpProvider.SetHelpTitle(this.optionCheckBox1, ResourceLookup.GetString(450142));
            this.optionCheckBox1.Location = new Point(3, 33);
            this.optionCheckBox1.Name = ResourceLookup.GetString(450194);
            this.optionCheckBox1.Size = new Size(220, 36);
            this.optionCheckBox1.TabIndex = 2;
            this.optionCheckBox1.Text = ResourceLookup.GetString(450234);
            this.optionCheckBox1.UseVisualStyleBackColor = true;
            this.optionCheckBox1.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            this.optionCheckBox2.AutoSize = true;
            this.optionCheckBox2.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionCheckBox2, ResourceLookup.GetString(450332));
            this.helpProvider.SetHelpLink(this.optionCheckBox2, ResourceLookup.GetString(450366));
            this.helpProvider.SetHelpTitle(this.optionCheckBox2, ResourceLookup.GetString(450620));
            this.optionCheckBox2.Location = new Point(258, 33);
            this.optionCheckBox2.Name = ResourceLookup.GetString(450658);
            this.optionCheckBox2.Size = new Size(203, 36);
            this.optionCheckBox2.TabIndex = 3;
            this.optionCheckBox2.Text = ResourceLookup.GetString(450706);
            this.optionCheckBox2.UseVisualStyleBackColor = true;
            this.optionCheckBox2.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            this.optionCheckBox3.AutoSize = true;
            this.optionsLayout.SetColumnSpan(this.optionCheckBox3, 2);
            this.optionCheckBox3.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionCheckBox3, ResourceLookup.GetString(450798));
            this.helpProvider.SetHelpLink(this.optionCheckBox3, ResourceLookup.GetString(450832));
            this.helpProvider.SetHelpTitle(this.optionCheckBox3, ResourceLookup.GetString(451064));
            this.optionCheckBox3.Location = new Point(3, 75);
            this.optionCheckBox3.Name = ResourceLookup.GetString(451114);
            this.optionCheckBox3.Size = new Size(220, 37);
            this.optionCheckBox3.TabIndex = 4;
            this.optionCheckBox3.Text = ResourceLookup.GetString(451152);
            this.optionCheckBox3.UseVisualStyleBackColor = true;
            this.optionCheckBox3.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            this.optionCheckBox4.AutoSize = true;
            this.optionCheckBox4.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionCheckBox4, ResourceLookup.GetString(451202));
            this.helpProvider.SetHelpLink(this.optionCheckBox4, ResourceLookup.GetString(451266));
            this.helpProvider.SetHelpTitle(this.optionCheckBox4, ResourceLookup.GetString(451516));
            this.optionCheckBox4.Location = new Point(258, 75);
            this.optionCheckBox4.Name = ResourceLookup.GetString(451572);
            this.optionCheckBox4.Size = new Size(203, 37);
            this.optionCheckBox4.TabIndex = 5;
            this.optionCheckBox4.Text = ResourceLookup.GetString(451614);
            this.optionCheckBox4.UseVisualStyleBackColor = true;
            this.optionCheckBox4.CheckedChanged += new EventHandler(this.OptionCheckBox_CheckedChanged);
            this.helpLabel1.AutoSize = true;
            this.helpLabel1.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.helpLabel1, ResourceLookup.GetString(451698));
            this.helpProvider.SetHelpLink(this.helpLabel1, ResourceLookup.GetString(451732));
            this.helpProvider.SetHelpTitle(this.helpLabel1, ResourceLookup.GetString(451974));
            this.helpLabel1.Location = new Point(467, 0);
            this.helpLabel1.Name = ResourceLookup.GetString(452008);
            this.helpLabel1.Size = new Size(24, 30);
            this.helpLabel1.TabIndex = 6;
            this.helpLabel1.Text = ResourceLookup.GetString(452042);
            this.helpLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel1.Click += new EventHandler(this.HelpLabel_Click);
            this.helpLabel2.AutoSize = true;
            this.helpLabel2.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.helpLabel2, ResourceLookup.GetString(452052));
            this.helpProvider.SetHelpLink(this.helpLabel2, ResourceLookup.GetString(452086));
            this.helpProvider.SetHelpTitle(this.helpLabel2, ResourceLookup.GetString(452330));
            this.helpLabel2.Location = new Point(229, 30);
            this.helpLabel2.Name = ResourceLookup.GetString(452382);
            this.helpLabel2.Size = new Size(23, 42);
            this.helpLabel2.TabIndex = 7;
            this.helpLabel2.Text = ResourceLookup.GetString(452430);
            this.helpLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel2.Click += new EventHandler(this.HelpLabel_Click);
            this.helpLabel3.AutoSize = true;
            this.helpLabel3.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.helpLabel3, ResourceLookup.GetString(452440));
            this.helpProvider.SetHelpLink(this.helpLabel3, ResourceLookup.GetString(452474));
            this.helpProvider.SetHelpTitle(this.helpLabel3, ResourceLookup.GetString(452728));
            this.helpLabel3.Location = new Point(467, 30);
            this.helpLabel3.Name = ResourceLookup.GetString(452766);
            this.helpLabel3.Size = new Size(24, 42);
            this.helpLabel3.TabIndex = 8;
            this.helpLabel3.Text = ResourceLookup.GetString(452822);
            this.helpLabel3.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel3.Click += new EventHandler(this.HelpLabel_Click);
            this.helpLabel4.AutoSize = true;
            this.helpLabel4.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.helpLabel4, ResourceLookup.GetString(452832));
            this.helpProvider.SetHelpLink(this.helpLabel4, ResourceLookup.GetString(452866));
            this.helpProvider.SetHelpTitle(this.helpLabel4, ResourceLookup.GetString(453098));
            this.helpLabel4.Location = new Point(229, 72);
            this.helpLabel4.Name = ResourceLookup.GetString(453148);
            this.helpLabel4.Size = new Size(23, 43);
            this.helpLabel4.TabIndex = 9;
            this.helpLabel4.Text = ResourceLookup.GetString(453194);
            this.helpLabel4.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel4.Click += new EventHandler(this.HelpLabel_Click);
            this.helpLabel5.AutoSize = true;
            this.helpLabel5.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.helpLabel5, ResourceLookup.GetString(453204));
            this.helpProvider.SetHelpLink(this.helpLabel5, ResourceLookup.GetString(453268));
            this.helpProvider.SetHelpTitle(this.helpLabel5, ResourceLookup.GetString(453518));
            this.helpLabel5.Location = new Point(467, 72);
            this.helpLabel5.Name = ResourceLookup.GetString(453574);
            this.helpLabel5.Size = new Size(24, 43);
            this.helpLabel5.TabIndex = 10;
            this.helpLabel5.Text = ResourceLookup.GetString(453624);
            this.helpLabel5.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel5.Click += new EventHandler(this.HelpLabel_Click);
            this.propertiesGroupBox.Controls.Add(this.propertiesPanel);
            this.propertiesGroupBox.Controls.Add(this.noPropertiesLabel);
            this.propertiesGroupBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.propertiesGroupBox, ResourceLookup.GetString(453634));
            this.helpProvider.SetHelpLink(this.propertiesGroupBox, "");
            this.helpProvider.SetHelpTitle(this.propertiesGroupBox, ResourceLookup.GetString(453742));
            this.propertiesGroupBox.Location = new Point(0, 0);
            this.propertiesGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertiesGroupBox.Name = ResourceLookup.GetString(453782);
            this.propertiesGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertiesGroupBox.Size = new Size(220, 373);
            this.propertiesGroupBox.TabIndex = 1;
            this.propertiesGroupBox.TabStop = false;
            this.propertiesGroupBox.Text = ResourceLookup.GetString(453804);
            this.propertiesPanel.BackColor = SystemColors.Control;
            this.propertiesPanel.Controls.Add(this.propertyGrid);
            this.propertiesPanel.Controls.Add(this.materialToolStrip);
            this.propertiesPanel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.propertiesPanel, "");
            this.helpProvider.SetHelpLink(this.propertiesPanel, "");
            this.helpProvider.SetHelpTitle(this.propertiesPanel, "");
            this.propertiesPanel.Location = new Point(3, 20);
            this.propertiesPanel.Name = ResourceLookup.GetString(453844);
            this.propertiesPanel.Padding = new System.Windows.Forms.Padding(6);
            this.propertiesPanel.Size = new Size(214, 349);
            this.propertiesPanel.TabIndex = 2;
            this.propertyGrid.CommandsVisibleIfAvailable = false;
            this.propertyGrid.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.propertyGrid, "");
            this.helpProvider.SetHelpLink(this.propertyGrid, "");
            this.helpProvider.SetHelpTitle(this.propertyGrid, "");
            this.propertyGrid.HelpVisible = false;
            this.propertyGrid.Location = new Point(6, 29);
            this.propertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertyGrid.Name = ResourceLookup.GetString(453874);
            this.propertyGrid.Size = new Size(202, 314);
            this.propertyGrid.TabIndex = 0;
            this.propertyGrid.ToolbarVisible = false;
            this.propertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(this.PropertyGrid_PropertyValueChanged);
            this.helpProvider.SetHelpDescription(this.materialToolStrip, "");
            this.helpProvider.SetHelpLink(this.materialToolStrip, "");
            this.helpProvider.SetHelpTitle(this.materialToolStrip, "");
            this.materialToolStrip.Items.AddRange(new ToolStripItem[] { this.defaultMaterialButton, this.materialToLibraryButton });
            this.materialToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.materialToolStrip.Location = new Point(6, 6);
            this.materialToolStrip.Name = ResourceLookup.GetString(453900);
            this.materialToolStrip.ShowItemToolTips = false;
            this.materialToolStrip.Size = new Size(202, 23);
            this.materialToolStrip.TabIndex = 1;
            this.materialToolStrip.Text = ResourceLookup.GetString(453924);
            this.defaultMaterialButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.defaultMaterialButton, ResourceLookup.GetString(453948));
            this.helpProvider.SetHelpLink(this.defaultMaterialButton, "");
            this.helpProvider.SetHelpTitle(this.defaultMaterialButton, ResourceLookup.GetString(454058));
            this.defaultMaterialButton.Image = RoadBed.Properties.Resources.default_material;
            this.defaultMaterialButton.ImageTransparentColor = Color.Magenta;
            this.defaultMaterialButton.Name = ResourceLookup.GetString(454086);
            this.defaultMaterialButton.Size = new Size(23, 20);
            this.defaultMaterialButton.Text = ResourceLookup.GetString(454126);
            this.defaultMaterialButton.Click += new EventHandler(this.DefaultMaterialButton_Click);
            this.materialToLibraryButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.materialToLibraryButton, ResourceLookup.GetString(454198));
            this.helpProvider.SetHelpLink(this.materialToLibraryButton, "");
            this.helpProvider.SetHelpTitle(this.materialToLibraryButton, ResourceLookup.GetString(454284));
            this.materialToLibraryButton.Image = RoadBed.Properties.Resources.material_to_library;
            this.materialToLibraryButton.ImageTransparentColor = Color.Magenta;
            this.materialToLibraryButton.Name = ResourceLookup.GetString(454330);
            this.materialToLibraryButton.Size = new Size(23, 20);
            this.materialToLibraryButton.Text = ResourceLookup.GetString(454370);
            this.materialToLibraryButton.Click += new EventHandler(this.MaterialToLibraryButton_Click);
            this.noPropertiesLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.noPropertiesLabel, "");
            this.helpProvider.SetHelpLink(this.noPropertiesLabel, "");
            this.helpProvider.SetHelpTitle(this.noPropertiesLabel, "");
            this.noPropertiesLabel.Location = new Point(3, 20);
            this.noPropertiesLabel.Name = ResourceLookup.GetString(454416);
            this.noPropertiesLabel.Size = new Size(214, 349);
            this.noPropertiesLabel.TabIndex = 1;
            this.noPropertiesLabel.Text = ResourceLookup.GetString(454454);
            this.noPropertiesLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.noPropertiesLabel.Visible = false;
            this.layersToolStrip.Dock = DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.layersToolStrip, "");
            this.helpProvider.SetHelpLink(this.layersToolStrip, "");
            this.helpProvider.SetHelpTitle(this.layersToolStrip, "");
            this.layersToolStrip.Items.AddRange(new ToolStripItem[]
            {
                this.addLayerButton,
                this.editLayerButton,
                this.removeLayerButton,
                this.layersSeparator1,
                this.moveLayerUpButton,
                this.moveLayerDownButton,
                this.layersSeparator2,
                this.findConstructionButton
            });
            this.layersToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.layersToolStrip.Location = new Point(0, 0);
            this.layersToolStrip.Name = ResourceLookup.GetString(454622);
            this.layersToolStrip.ShowItemToolTips = false;
            this.layersToolStrip.Size = new Size(253, 43);
            this.layersToolStrip.Stretch = true;
            this.layersToolStrip.TabIndex = 5;
            this.addLayerButton.AutoSize = false;
            this.addLayerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.addLayerButton, ResourceLookup.GetString(454654));
            this.helpProvider.SetHelpLink(this.addLayerButton, ResourceLookup.GetString(454720));
            this.helpProvider.SetHelpTitle(this.addLayerButton, ResourceLookup.GetString(454990));
            this.addLayerButton.Image = RoadBed.Properties.Resources.add_layer_32;
            this.addLayerButton.ImageScaling = ToolStripItemImageScaling.None;
            this.addLayerButton.ImageTransparentColor = Color.Magenta;
            this.addLayerButton.Name = ResourceLookup.GetString(455020);
            this.addLayerButton.Size = new Size(40, 40);
            this.addLayerButton.Text = ResourceLookup.GetString(455052);
            this.addLayerButton.Click += new EventHandler(this.AddLayerButton_Click);
            this.editLayerButton.AutoSize = false;
            this.editLayerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.editLayerButton, ResourceLookup.GetString(455082));
            this.helpProvider.SetHelpLink(this.editLayerButton, ResourceLookup.GetString(455156));
            this.helpProvider.SetHelpTitle(this.editLayerButton, ResourceLookup.GetString(455424));
            this.editLayerButton.Image = RoadBed.Properties.Resources.edit_layer_32;
            this.editLayerButton.ImageScaling = ToolStripItemImageScaling.None;
            this.editLayerButton.ImageTransparentColor = Color.Magenta;
            this.editLayerButton.Name = ResourceLookup.GetString(455454);
            this.editLayerButton.Size = new Size(40, 40);
            this.editLayerButton.Text = ResourceLookup.GetString(455492);
            this.editLayerButton.Click += new EventHandler(this.EditLayerButton_Click);
            this.removeLayerButton.AutoSize = false;
            this.removeLayerButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.removeLayerButton, ResourceLookup.GetString(455532));
            this.helpProvider.SetHelpLink(this.removeLayerButton, ResourceLookup.GetString(455604));
            this.helpProvider.SetHelpTitle(this.removeLayerButton, ResourceLookup.GetString(455870));
            this.removeLayerButton.Image = RoadBed.Properties.Resources.remove_layer_32;
            this.removeLayerButton.ImageScaling = ToolStripItemImageScaling.None;
            this.removeLayerButton.ImageTransparentColor = Color.Magenta;
            this.removeLayerButton.Name = ResourceLookup.GetString(455898);
            this.removeLayerButton.Size = new Size(40, 40);
            this.removeLayerButton.Text = ResourceLookup.GetString(455936);
            this.removeLayerButton.Click += new EventHandler(this.RemoveLayerButton_Click);
            this.layersSeparator1.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.layersSeparator1, "");
            this.helpProvider.SetHelpLink(this.layersSeparator1, "");
            this.helpProvider.SetHelpTitle(this.layersSeparator1, "");
            this.layersSeparator1.Name = ResourceLookup.GetString(455962);
            this.layersSeparator1.Size = new Size(6, 40);
            this.moveLayerUpButton.AutoSize = false;
            this.moveLayerUpButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.moveLayerUpButton, ResourceLookup.GetString(456004));
            this.helpProvider.SetHelpLink(this.moveLayerUpButton, ResourceLookup.GetString(456128));
            this.helpProvider.SetHelpTitle(this.moveLayerUpButton, ResourceLookup.GetString(456406));
            this.moveLayerUpButton.Image = RoadBed.Properties.Resources.move_layer_up_32;
            this.moveLayerUpButton.ImageScaling = ToolStripItemImageScaling.None;
            this.moveLayerUpButton.ImageTransparentColor = Color.Magenta;
            this.moveLayerUpButton.Name = ResourceLookup.GetString(456444);
            this.moveLayerUpButton.Size = new Size(40, 40);
            this.moveLayerUpButton.Text = ResourceLookup.GetString(456482);
            this.moveLayerUpButton.Click += new EventHandler(this.MoveLayerUpButton_Click);
            this.moveLayerDownButton.AutoSize = false;
            this.moveLayerDownButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.moveLayerDownButton, ResourceLookup.GetString(456546));
            this.helpProvider.SetHelpLink(this.moveLayerDownButton, ResourceLookup.GetString(456668));
            this.helpProvider.SetHelpTitle(this.moveLayerDownButton, ResourceLookup.GetString(456946));
            this.moveLayerDownButton.Image = RoadBed.Properties.Resources.move_layer_down_32;
            this.moveLayerDownButton.ImageScaling = ToolStripItemImageScaling.None;
            this.moveLayerDownButton.ImageTransparentColor = Color.Magenta;
            this.moveLayerDownButton.Name = ResourceLookup.GetString(456982);
            this.moveLayerDownButton.Size = new Size(40, 40);
            this.moveLayerDownButton.Text = ResourceLookup.GetString(457024);
            this.moveLayerDownButton.Click += new EventHandler(this.MoveLayerDownButton_Click);
            this.layersSeparator2.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.layersSeparator2, "");
            this.helpProvider.SetHelpLink(this.layersSeparator2, "");
            this.helpProvider.SetHelpTitle(this.layersSeparator2, "");
            this.layersSeparator2.Name = ResourceLookup.GetString(457088);
            this.layersSeparator2.Size = new Size(6, 40);
            this.findConstructionButton.AutoSize = false;
            this.findConstructionButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.findConstructionButton, ResourceLookup.GetString(457130));
            this.helpProvider.SetHelpLink(this.findConstructionButton, ResourceLookup.GetString(457236));
            this.helpProvider.SetHelpTitle(this.findConstructionButton, ResourceLookup.GetString(457486));
            this.findConstructionButton.Image = RoadBed.Properties.Resources.find_out_construction_32;
            this.findConstructionButton.ImageScaling = ToolStripItemImageScaling.None;
            this.findConstructionButton.ImageTransparentColor = Color.Magenta;
            this.findConstructionButton.Name = ResourceLookup.GetString(457502);
            this.findConstructionButton.Size = new Size(40, 40);
            this.findConstructionButton.Text = ResourceLookup.GetString(457526);
            this.findConstructionButton.Click += new EventHandler(this.FindConstructionButton_Click);
            this.pagingBar.Dock = DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.pagingBar, ResourceLookup.GetString(457566));
            this.helpProvider.SetHelpLink(this.pagingBar, "");
            this.helpProvider.SetHelpTitle(this.pagingBar, ResourceLookup.GetString(457684));
            this.pagingBar.Location = new Point(0, 426);
            this.pagingBar.Name = ResourceLookup.GetString(457728);
            this.pagingBar.SetSelectedIndex(0);
            this.pagingBar.Size = new Size(729, 36);
            this.pagingBar.TabIndex = 1;
            this.pagingBar.Text = ResourceLookup.GetString(457750);
            this.pagingBar.SelectedIndexChanged += new EventHandler(this.PagingBar_SelectedIndexChanged);
            this.pagingBar.AddRequested += new EventHandler(this.PagingBar_AddRequested);
            this.pagingBar.MouseUp += new MouseEventHandler(this.PagingBar_MouseUp);
            this.helpProvider.BasePath = "";
            this.topPanel.Controls.Add(this.modePanel);
            this.topPanel.Controls.Add(this.modeLabel);
            this.topPanel.Controls.Add(this.layersToolStrip);
            this.topPanel.Dock = DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.topPanel, "");
            this.helpProvider.SetHelpLink(this.topPanel, "");
            this.helpProvider.SetHelpTitle(this.topPanel, "");
            this.topPanel.Location = new Point(0, 0);
            this.topPanel.Name = ResourceLookup.GetString(457786);
            this.topPanel.Size = new Size(729, 43);
            this.topPanel.TabIndex = 6;
            this.modePanel.Controls.Add(this.modeComboBox);
            this.modePanel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.modePanel, "");
            this.helpProvider.SetHelpLink(this.modePanel, "");
            this.helpProvider.SetHelpTitle(this.modePanel, "");
            this.modePanel.Location = new Point(363, 0);
            this.modePanel.Name = ResourceLookup.GetString(457802);
            this.modePanel.Size = new Size(366, 43);
            this.modePanel.TabIndex = 7;
            this.modeComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.modeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.modeComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.modeComboBox, "");
            this.helpProvider.SetHelpLink(this.modeComboBox, ResourceLookup.GetString(457818));
            this.helpProvider.SetHelpTitle(this.modeComboBox, "");
            this.modeComboBox.Items.AddRange(new object[] { ResourceLookup.GetString(458068), ResourceLookup.GetString(458088) });
            this.modeComboBox.Location = new Point(6, 10);
            this.modeComboBox.Name = ResourceLookup.GetString(458104);
            this.modeComboBox.Size = new Size(130, 24);
            this.modeComboBox.TabIndex = 0;
            this.modeComboBox.SelectedIndexChanged += new EventHandler(this.ModeComboBox_SelectedIndexChanged);
            this.modeLabel.Dock = DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.modeLabel, "");
            this.helpProvider.SetHelpLink(this.modeLabel, "");
            this.helpProvider.SetHelpTitle(this.modeLabel, "");
            this.modeLabel.Location = new Point(253, 0);
            this.modeLabel.Name = ResourceLookup.GetString(458146);
            this.modeLabel.Size = new Size(110, 43);
            this.modeLabel.TabIndex = 6;
            this.modeLabel.Text = ResourceLookup.GetString(458162);
            this.modeLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.renameTextBox);
            this.Controls.Add(this.borderedPanel);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this.pagingBar);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = ResourceLookup.GetString(458192);
            this.pageContextMenu.ResumeLayout(false);
            this.layerContextMenu.ResumeLayout(false);
            ((ISupportInitialize)this.bindingSource).EndInit();
            ((ISupportInitialize)this.dataSet).EndInit();
            ((ISupportInitialize)this.materialTable).EndInit();
            this.borderedPanel.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)this.layersGrid).EndInit();
            this.optionsPanel.ResumeLayout(false);
            this.optionsPanel.PerformLayout();
            this.optionsLayout.ResumeLayout(false);
            this.optionsLayout.PerformLayout();
            this.propertiesGroupBox.ResumeLayout(false);
            this.propertiesPanel.ResumeLayout(false);
            this.propertiesPanel.PerformLayout();
            this.materialToolStrip.ResumeLayout(false);
            this.materialToolStrip.PerformLayout();
            this.layersToolStrip.ResumeLayout(false);
            this.layersToolStrip.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            this.modePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The loading guard keeps LoadLayers' clear-and-refill from saving a partly filled table
        /// back into the group. Outside loading, a row removed in the grid goes through the
        /// standard resync.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!this.loading)
            {
                this.SaveLayers(this.pagingBar.GetSelectedIndex());
                this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
                this.UpdateMaterialNames();
                this.UpdateOptionsAvailability();
                this.modified = true;
            }
        }

        /// <summary>
        /// A committed cell edit, such as a new thickness, is saved to the group and pushed into
        /// the calculation, so the cached values in the property grid follow the edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!this.loading)
            {
                this.SaveLayers(this.pagingBar.GetSelectedIndex());
                this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
                this.UpdateMaterialNames();
                this.UpdateOptionsAvailability();
                this.modified = true;
            }
        }

        /// <summary>
        /// A row added outside loading is saved and applied like any other layer edit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LayersGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!this.loading)
            {
                this.SaveLayers(this.pagingBar.GetSelectedIndex());
                this.ApplyLayersToCalculation(this.pagingBar.GetSelectedIndex());
                this.UpdateMaterialNames();
                this.UpdateOptionsAvailability();
                this.modified = true;
            }
        }

        /// <summary>
        /// Carries the session and the editor into RunCalculation's callbacks.
        /// NotifySolutionChanged is what OptionsDialog calls to open the session's calculation
        /// options editor.
        /// </summary>
        private sealed class CalculationContext
        {
            public CalculationSession solution;

            public ConstructionEditor3 Owner;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void NotifySolutionChanged()
            {
                CalculationOptionsDialog.EditCalculation(this.solution);
            }
        }

        /// <summary>
        /// Holds the calculation names in a reference type, so RunCalculation can replace the array
        /// after LayerRunState has taken it and the callbacks still see the replacement.
        /// </summary>
        private sealed class CalculationNames
        {
            public string[] calculations;
        }

        /// <summary>
        /// State shared by the picker callbacks of one RunCalculation call. layers is the
        /// calculation's layer list as read before the search. temp_layers is one working copy that
        /// ApplyLayerValues, ExportReport and ShowLayerErrors overwrite with each variant's
        /// heights. BuildResultRows builds its own list, so it never changes temp_layers.
        /// </summary>
        private sealed class LayerRunState
        {
            public CalculationNames names;

            public CalculationContext context;

            public IList<ConstructionLayer> layers;

            public List<ConstructionLayer> temp_layers;

            /// <summary>
            /// Sets temp_layers to the variant's heights, keeping material, type, price and age
            /// factor, and reruns the calculations. The result section is written to the owner's
            /// report only when that run has no errors.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ApplyLayerValues(PavementUtilities.SolutionResult value)
            {
                for (var index = 0; index < this.temp_layers.Count; index++)
                {
                    var layer = this.temp_layers[index];
                    this.temp_layers[index] = new ConstructionLayer(layer.Material, layer.LayerType,
                        value.LayerHeights[index], layer.Price, layer.AgeFactor);
                }

                CalculationResult result;
                PavementUtilities.ExecuteWithLayers(this.context.solution, this.names.calculations, this.temp_layers, out result);
                if (!result.HasErrors)
                    this.context.Owner.report.WriteResultSection(result, 65535);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ExportReport(PavementUtilities.SolutionResult value)
            {
                // Export stops with a message when UserPreferences.Instance.TryHeartbeat fails,
                // before any calculation runs.
                if (!UserPreferences.Instance.TryHeartbeat())
                {
                    MessageBoxes.ShowMessage(RoadBed.Properties.Resources.sHaspNotFound);
                    return;
                }

                for (var index = 0; index < this.temp_layers.Count; index++)
                {
                    var layer = this.temp_layers[index];
                    this.temp_layers[index] = new ConstructionLayer(layer.Material, layer.LayerType,
                        value.LayerHeights[index], layer.Price, layer.AgeFactor);
                }

                CalculationResult result;
                PavementUtilities.ExecuteWithLayers(this.context.solution, this.names.calculations, this.temp_layers, out result);
                bool openAfterExport;
                string templatePath;
                string outputPath;
                // When TemplateManagerDialog.RejectInDemoMode returns false, nothing is exported.
                // Otherwise it supplies the template path, the output path and whether to open the
                // output afterwards.
                if (!TemplateManagerDialog.RejectInDemoMode(this.context.solution.GetSolution(), out openAfterExport,
                        out templatePath, out outputPath))
                    return;
                var calculationReport = new CalculationReports8.CalculationReport(result);
                // Any exception from building the report or from opening the output file is shown
                // to the user with its message, instead of leaving the picker.
                try
                {
                    calculationReport.Execute(templatePath, outputPath);
                    if (openAfterExport)
                        Process.Start(outputPath);
                }
                catch (Exception ex)
                {
                    MessageBoxes.ShowMessageWithOptions(
                        string.Format(RoadBed.Properties.Resources.sExceptionError, (object) ex.Message),
                        MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            /// <summary>
            /// Reruns the calculations at the variant's heights and, when they succeed, passes the
            /// result to DrawingPreviewForm with the name of the page stored as the session's
            /// revision.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public void ShowLayerErrors(PavementUtilities.SolutionResult value)
            {
                for (var index = 0; index < this.temp_layers.Count; index++)
                {
                    var layer = this.temp_layers[index];
                    this.temp_layers[index] = new ConstructionLayer(layer.Material, layer.LayerType,
                        value.LayerHeights[index], layer.Price, layer.AgeFactor);
                }

                CalculationResult result;
                PavementUtilities.ExecuteWithLayers(this.context.solution, this.names.calculations, this.temp_layers, out result);
                if (!result.HasErrors)
                    DrawingPreviewForm.ShowExportUnavailable(result,
                        this.context.solution.GetSettings().GetGroup(this.context.solution.GetRevision()).GetName());
            }

            /// <summary>
            /// Turns one variant into table rows for the comparison picker. The calculations run on
            /// a fresh copy of the layers at the variant's heights, and null is returned when the
            /// run has errors or lacks either result list. Each result item becomes 8 strings: the
            /// 1-based layer number (LayerIndex 0 gives "1"), the layer caption, its height as
            /// formatted by ValueConverter.FloatToStr, then the section name, minimum, real value,
            /// Kpr and Kprtr.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public IList<string[]> BuildResultRows(PavementUtilities.SolutionResult value)
            {
                var variantLayers = new List<ConstructionLayer>(this.layers.Count);
                for (var index = 0; index < this.layers.Count; index++)
                {
                    var layer = this.layers[index];
                    variantLayers.Add(new ConstructionLayer(layer.Material, layer.LayerType,
                        value.LayerHeights[index], layer.Price, layer.AgeFactor));
                }

                CalculationResult result;
                PavementUtilities.ExecuteWithLayers(this.context.solution, this.names.calculations, variantLayers, out result);
                if (result.HasErrors)
                    return null;
                var results = ((CalculationData) result).GetValue<IList<ResultCalculationItem>>(
                    ResourceLookup.GetString(902656), (IList<ResultCalculationItem>) null);
                var constructionStates = ((CalculationData) result).GetValue<IList<MaterialParametersLayer>>(
                    ResourceLookup.GetString(902698), (IList<MaterialParametersLayer>) null);
                if (results == null || constructionStates == null)
                    return null;
                var stringArrayList = new List<string[]>();
                for (var index = 0; index < results.Count; ++index)
                {
                    var resultCalculationItem = results[index];
                    var layerState = constructionStates[resultCalculationItem.LayerIndex];
                    var strArray = new string[8];
                    // Criteria not in ReportValueHelpers.ConditionKeys keep the layer number,
                    // caption and height but leave the five criterion fields empty.
                    if (ReportValueHelpers.ConditionKeys.Contains(resultCalculationItem.Cryteria))
                    {
                        strArray[0] = (resultCalculationItem.LayerIndex + 1).ToString();
                        strArray[1] = layerState.Caption;
                        strArray[2] = ValueConverter.FloatToStr(layerState.Height, 0);
                        strArray[3] = ReportLabels.ReportSectionName(resultCalculationItem.Cryteria);
                        strArray[4] = resultCalculationItem.MinValue;
                        strArray[5] = resultCalculationItem.RealValue;
                        strArray[6] = resultCalculationItem.Kpr;
                        strArray[7] = resultCalculationItem.Kprtr;
                    }
                    else
                    {
                        strArray[0] = (resultCalculationItem.LayerIndex + 1).ToString();
                        strArray[1] = layerState.Caption;
                        strArray[2] = ValueConverter.FloatToStr(layerState.Height, 0);
                        strArray[3] = string.Empty;
                        strArray[4] = string.Empty;
                        strArray[5] = string.Empty;
                        strArray[6] = string.Empty;
                        strArray[7] = string.Empty;
                    }

                    stringArrayList.Add(strArray);
                }

                // Rows are sorted with ReportValueHelpers.SortOrderComparer.Ascending before they
                // go to the picker, so their order does not depend on the result list's order.
                stringArrayList.Sort(ReportValueHelpers.SortOrderComparer.Ascending);
                return stringArrayList;
            }
        }
    }
}
