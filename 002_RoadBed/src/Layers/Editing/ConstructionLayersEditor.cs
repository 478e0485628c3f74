/*
 * Edits the layers of each construction variant held by a SolutionCalculationSession. A tab bar
 * lists the session's groups, a DataTable bound to a grid holds the rows of the selected group,
 * and a property grid shows the material wrapper of the selected row. After every edit, data moves
 * in one direction: UpdateGroupFromTable copies the table into the group, and
 * UpdateAttributableGridDataOnly turns the group into the layer list stored in the general
 * calculation. That list is then recalculated to refresh each wrapper's cached values, and the
 * unbound name and marker cells are redrawn. Loading runs the other way, from group into table,
 * with _updateInProgress raised so grid events cannot write half-filled data back. CalculateLayers
 * searches over per-layer height ranges and writes the chosen variant's heights into the table,
 * while the nested LayerRunContext recomputes each offered variant for reports, previews and
 * result tables.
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
using App.Dialogs3;
using App.Materials2;
using App.Optimization;
using App.Preferences;
using BorderedPanels;
using CalculationModel;
using CalculationReports6;
using Dialogs.Templates;
using Documents;
using DrawingPreview;
using Forms;
using Grids;
using Labels;
using LayerSolver;
using MaterialPicker;
using Messages;
using Options.Dialogs;
using Paging;
using ReinforcementGroups;
using ReinforcementItems;
using ReportSections;
using ReportSelection;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Wrappers;
using SolutionSessions;
using Solutions3;
using StrengthReports;

namespace Layers.Editing
{
    /// <summary>
    /// Представление задания на расчет конструкции
    /// </summary>
    internal class ConstructionLayersEditor : ManagedForm
    {
        private const int GridEditModeViewMaterial = 1;
        private const int GridEditModeViewThicknes = 2;
        private const int GridEditModeViewYoungModulus = 3;
        private const int GridEditModeViewCohesion = 4;
        private const int GridEditModeViewInternalAngle = 5;
        private const int GridEditModeViewPoissonRatio = 6;
        private const int GridEditModeViewElasticityStep = 7;

        /// <summary>
        /// Backing value for DoGetModified. Each edit handler and a successful CalculateLayers set
        /// it to true, and it is cleared only through DoSetModified.
        /// </summary>
        private bool _modified;

        /// <summary>
        /// Raised by DoInit while it sets the mode box from the session. This makes
        /// _constructionModeBox_SelectedIndexChanged skip writing the value it just read back
        /// through SetMaximized.
        /// </summary>
        private bool _attributableNumericUpdateMode;

        /// <summary>
        /// Re-entrancy guard that is true while code fills the table or grid cells, so handlers
        /// that would copy data back into the group do nothing. It is set and cleared in
        /// try/finally blocks, and DoActivate also forces it to false.
        /// </summary>
        private bool _updateInProgress;

        /// <summary>
        /// Index of the grid row whose material the property grid shows, or -1 when no cell is
        /// selected. UpdateConstructionGrid moves an out-of-range value to 0 before it reloads.
        /// </summary>
        private int _selectedRowIndex = -1;

        /// <summary>
        /// Receives result sections: the base result when the search finds no variants, and each
        /// variant result applied from the picker.
        /// </summary>
        private ReportSectionBase _reportSection;

        /// <summary>
        /// Styles that UpdateGridAppearance swaps onto the Height and range cells of each row. The
        /// read-only one gets the Control background in the constructor.
        /// </summary>
        private DataGridViewCellStyle _editableCellStyle;

        private DataGridViewCellStyle _readOnlyCellStyle;

        /// <summary>
        /// Index of the tab under the last right-click on the variant bar, or null. The
        /// context-menu commands read it, and the append, duplicate and name-editor paths set it
        /// back to null when they finish.
        /// </summary>
        private int? _constructionVariantRightClickedIndex;

        private IContainer components;
        private ContextMenuStrip _constructionContextMenu;
        private ToolStripMenuItem appendConstructionVariant;
        private ToolStripMenuItem duplicateConstructionVariant;
        private ToolStripMenuItem renameConstructionVariant;
        private ToolStripSeparator constructionVariantSeparator;
        private ToolStripMenuItem deleteConstructionVariant;
        private TextBox _constructionNameEditor;
        private ImageList imageList1;
        private PagingBar _variantTabs;
        private BorderedPanel _borderedPanel;
        private SplitContainer _splitContainer;
        private GroupedDataGridView _constructionGrid;
        private ContextMenuStrip _layerContextMenu;
        private ToolStripMenuItem changeMaterialMenuItem;
        private ToolStripSeparator layerMenuSeparator;
        private ToolStripMenuItem deleteLayerMenuItem;
        private DataSet _constructionDataSet;
        /// <summary>
        /// Rows of the selected variant, with columns Height, Angle, MinAngle, Modulus, Poisson,
        /// MaterialData (a MaterialDynamicWrapper) and LayerType (int). It is rebuilt from the
        /// group on each variant switch and copied back into the group after each edit.
        /// </summary>
        public DataTable layersTable;
        private DataColumn _heightColumn;
        private DataColumn _angleColumn;
        private DataColumn _minAngleColumn;
        private DataColumn _modulusColumn;
        private DataColumn _poissonColumn;
        private DataColumn _materialDataColumn;
        private GroupBox _propertiesGroup;
        private Label _noPropertiesLabel;
        private PropertyGrid _constructionPropertyGrid;
        private ToolStrip _layersToolStrip;
        private ToolStripButton _newMaterial;
        private ToolStripButton _changeMaterial;
        private ToolStripButton _deleteRows;
        private ToolStripSeparator _layersSeparator1;
        private ToolStripButton _moveRowUp;
        private ToolStripButton _moveRowDown;
        private ToolStripSeparator _layersSeparator2;
        private BindingSource _constructionBindingSource;
        private Panel _propertiesPanel;
        private ToolStrip _materialToolStrip;
        private ToolStripButton _resetMaterial;
        private HelpTooltips.HelpProvider _linkHost;
        private ToolStripButton _exportMaterial;
        private ToolStripButton _calculateConstructionButton;
        private Panel _topPanel;
        private Label _modeLabel;
        private Panel _modePanel;
        private ComboBox _constructionModeBox;
        private TableLayoutPanel _youngModulusLayout;
        private CheckBox _checkIndividualYoungModulus;
        private TextBox _tbIndividualYoungModulus;
        private fq.ClickableLabel _individualModulusLink;
        private DataColumn _layerTypeColumn;
        private DataTable _layerTypesTable;
        private DataColumn _layerTypeNameColumn;
        private DataColumn _layerTypeValueColumn;
        private DataGridViewTextBoxColumn _userChangesGridColumn;
        private DataGridViewTextBoxColumn _nameGridColumn;
        private DataGridViewComboBoxColumn _layerTypeGridColumn;
        private DataGridViewTextBoxColumn _heightGridColumn;
        private DataGridViewTextBoxColumn _angleGridColumn;
        private DataGridViewTextBoxColumn _minAngleGridColumn;
        private DataGridViewTextBoxColumn _modulusGridColumn;
        private DataGridViewTextBoxColumn _poissonGridColumn;
        private GroupBox _soilTypeGroup;
        private fq.ClickableLabel _soilTypeLink;
        private TextBox _tbSoilType2YoungModulus;
        private RadioButton _rbSoilType2;
        private RadioButton _rbSoilType1;

        /// <summary>
        /// Fills the Name and UserChanges1 cells, which have no DataPropertyName and so get nothing
        /// from binding, using each row's material wrapper. Rows are matched by index, so the
        /// method does nothing unless the table and grid have the same row count.
        /// </summary>
        private void UpdateDescriptionColumn()
        {
            // Writing cell values raises grid events, and the guard keeps those events from
            // copying the table back into the group halfway through.
            _updateInProgress = true;

            try
            {

                if (layersTable.Rows.Count != _constructionGrid.Rows.Count)
                    return;

                for (int i = 0; i < layersTable.Rows.Count; i++)
                {
                    // Rows without a wrapper keep whatever their Name and marker cells held
                    // before.
                    MaterialDynamicWrapper mtw = layersTable.Rows[i]["MaterialData"] as MaterialDynamicWrapper;
                    if (mtw != null)
                    {
                        _constructionGrid.Rows[i].Cells["Name"].Value = mtw.Name;

                        // The marker column shows "!" when the material carries at least one user
                        // change and stays empty otherwise. UpdateButtonsState uses the same count
                        // to enable the reset button.
                        if (mtw.Material.UserChanges.Count == 0)
                            _constructionGrid.Rows[i].Cells["UserChanges1"].Value = string.Empty;
                        else
                            _constructionGrid.Rows[i].Cells["UserChanges1"].Value = "!";
                    }
                }
            }
            finally
            {
                _updateInProgress = false;
            }

        }

        /// <summary>
        /// Rebuilds the layer list stored under SYSPARAM_Layers from the group, not from the table,
        /// so UpdateGroupFromTable must run first for table edits to reach the calculation.
        /// Afterwards it invalidates the session, raises OnChanged and refreshes the wrappers'
        /// cached values through FillRelationsListDataOnly.
        /// </summary>
        private void UpdateAttributableGridDataOnly(int variantIndex)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;

            if (sol == null)
                return;

            GeneralCalculation generalLink = PavementUtilities.GetGeneralCalculation(sol);

            if (generalLink == null)
                return;

            // The variant index is used directly as the group index, so tabs and groups must stay
            // in the same order.
            ReinforcementGroup cv = sol.GetState().GetGroup(variantIndex);

            List<ConstructionLayer> atrLayers = new List<ConstructionLayer>(cv.GetCount());
            for (int i = 0; i < cv.GetCount(); i++)
            {
                ReinforcementItem data = cv.GetItem(i);

                // Each stored layer takes only the item's Material, LayerType, Thickness and
                // Length, with 0.0 as the last argument. The range fields Weight, Pitch and Offset
                // do not reach this list.
                ConstructionLayer atrLayer = new ConstructionLayer(
                    data.Material,
                    data.LayerType,
                    data.Thickness,
                    data.Length,
                    0.0);


                atrLayers.Add(atrLayer);
            }

            // CalculateLayers later reads this key back into run.layers, so the list it searches
            // over is the one built here.
            generalLink.AppendValue(GeneralCalculator.SYSPARAM_Layers, atrLayers);

            sol.Invalidate();
            OnChanged(new EventArgs());
            // Runs last so the calculation already sees the new layer list when the cached values
            // are refreshed.
            FillRelationsListDataOnly();
        }

        /// <summary>
        /// Writes the option flags and the two modulus values from the controls into the general
        /// calculation. It returns false only when the session has no general calculation, and
        /// callers use that to skip invalidation.
        /// </summary>
        private bool UpdateAttributableTypeDataOnly(SolutionCalculationSession sol)
        {
            GeneralCalculation generalLink = PavementUtilities.GetGeneralCalculation(sol);
            if (generalLink == null)
                return false;

            // Starts from no flags, so each call rebuilds the whole option set from the controls;
            // an unchecked box or a checked _rbSoilType2 leaves its flag clear.
            ConstructionOptions options = 0;

            if (_checkIndividualYoungModulus.Checked)
            {
                options |= ConstructionOptions.EnabledIndividualModulus;

                // The individual modulus is written only while its box is checked. When the box is
                // unchecked, this method writes nothing for that key and only the flag is dropped.
                generalLink.AppendValue(GeneralCalculator.SYSPARAM_YoungModulus, ValueConverter.StrToFloatNullable(_tbIndividualYoungModulus.Text));
            }


            if (_rbSoilType1.Checked)
                options |= ConstructionOptions.IndividualSoilTypeII;

            // The soil modulus is written only while _rbSoilType2 is checked; with _rbSoilType1
            // checked, the IndividualSoilTypeII flag is set instead.
            if (_rbSoilType2.Checked)
                generalLink.AppendValue(GeneralCalculator.SYSPARAM_ForestSoilYoungModulus, ValueConverter.StrToFloatNullable(_tbSoilType2YoungModulus.Text));

            // Options are stored on every call, after the moduli.
            generalLink.AppendValue(GeneralCalculator.SYSPARAM_Options, options);

            return true;
        }

        /// <summary>
        /// Stores the option controls and, when that succeeds, invalidates the session and raises
        /// OnChanged. Unlike UpdateAttributableGridDataOnly, it neither rebuilds the layer list nor
        /// refreshes cached material values.
        /// </summary>
        private void UpdateAttributableGridAndProperties()
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;

            if (sol == null)
                return;

            if (UpdateAttributableTypeDataOnly(sol))
            {
                sol.Invalidate();
                OnChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Copies the table into the group at variantIndex: the group is cleared and one
        /// ReinforcementItem is added per live row, in table order. Columns map Height to
        /// Thickness, Angle to Length, MinAngle to Weight, Modulus to Pitch and Poisson to Offset.
        /// UpdateConstructionGrid maps them back the same way, so a round trip keeps every value.
        /// </summary>
        private void UpdateGroupFromTable(int variantIndex)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            if (sol == null)
                return;

            GeneralCalculation generalLink = PavementUtilities.GetGeneralCalculation(sol);
            if (generalLink == null)
                return;

            ReinforcementGroup group = sol.GetState().GetGroup(variantIndex);
            // Clearing first makes the group end with exactly the live rows, and a table without
            // rows leaves an empty group.
            group.Clear();

            for (int i = 0; i < layersTable.Rows.Count; i++)
            {
                DataRow row = layersTable.Rows[i];
                // Rows marked deleted or detached are skipped so that a removed layer does not
                // reach the group.
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted ||
                    (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                    continue;

                MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row["MaterialData"];
                group.Add(new ReinforcementItem()
                {
                    Material = wrapper.Material,
                    LayerType = (LayerType)PavementUtilities.GetValueOrDefault<int>(row["LayerType"]),
                    Thickness = PavementUtilities.GetValueOrDefault<double>(row["Height"]),
                    Length = PavementUtilities.GetValueOrDefault<double>(row["Angle"]),
                    Weight = PavementUtilities.GetValueOrDefault<double>(row["MinAngle"]),
                    Pitch = PavementUtilities.GetValueOrDefault<double>(row["Modulus"]),
                    Offset = PavementUtilities.GetValueOrDefault<double>(row["Poisson"])
                });
            }
        }

        /// <summary>
        /// Loads the group at variantIndex into the table and the option controls.
        /// _updateInProgress stays raised for the whole load so handlers do not write a half-built
        /// table back. Each item gets a new MaterialDynamicWrapper, and the one at
        /// _selectedRowIndex becomes the property grid's object.
        /// </summary>
        private void UpdateConstructionGrid(int variantIndex)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            if (sol == null)
                return;

            GeneralCalculation generalLink = PavementUtilities.GetGeneralCalculation(sol);
            if (generalLink == null)
                return;

            _updateInProgress = true;
            try
            {
                ReinforcementGroup group = sol.GetState().GetGroup(variantIndex);
                // Cleared first so the property grid never keeps a wrapper of a row that is about
                // to be removed. With an empty group it stays empty.
                _constructionPropertyGrid.SelectedObject = null;

                // BeginLoadData suspends notifications, index upkeep and constraints while the
                // rows are replaced. EndLoadData in the finally block turns them back on even if
                // adding a row throws.
                layersTable.BeginLoadData();
                try
                {
                    layersTable.Rows.Clear();

                    // An out-of-range selection falls back to row 0. With 3 items, -1 or 5 becomes
                    // 0 while 2 is kept. With no items it becomes 0 and no wrapper is selected.
                    if (!(_selectedRowIndex >= 0 && _selectedRowIndex < group.GetCount()))
                        _selectedRowIndex = 0;

                    for (int i = 0; i < group.GetCount(); i++)
                    {
                        ReinforcementItem item = group.GetItem(i);
                        MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), item.Material, false, false);

                        if (_selectedRowIndex == i)
                            _constructionPropertyGrid.SelectedObject = wrapper;

                        // Values are added in table column order: Height, Angle, MinAngle,
                        // Modulus, Poisson, MaterialData, LayerType.
                        layersTable.Rows.Add(new object[]{
                            item.Thickness,
                            item.Length,
                            item.Weight,
                            item.Pitch,
                            item.Offset,
                            wrapper,
                            (int)item.LayerType
                        });
                    }
                }
                finally
                {
                    layersTable.EndLoadData();
                }

                ConstructionOptions options;
                // Stored options set the check box from EnabledIndividualModulus and pick the
                // radio button from IndividualSoilTypeII. Without stored options, the controls
                // fall back to an unchecked box and _rbSoilType1.
                if (generalLink.TryGetValue<ConstructionOptions>(GeneralCalculator.SYSPARAM_Options, out options))
                {
                    _checkIndividualYoungModulus.Checked = (options & ConstructionOptions.EnabledIndividualModulus) == ConstructionOptions.EnabledIndividualModulus;
                    if ((options & ConstructionOptions.IndividualSoilTypeII) == ConstructionOptions.IndividualSoilTypeII)
                    {
                        _rbSoilType1.Checked = true;
                        _rbSoilType2.Checked = false;
                    }
                    else
                    {
                        _rbSoilType1.Checked = false;
                        _rbSoilType2.Checked = true;
                    }
                }
                else
                {
                    _checkIndividualYoungModulus.Checked = false;
                    _rbSoilType1.Checked = true;
                }

                double value;
                // A missing modulus shows as empty text rather than as zero.
                if (generalLink.TryGetValue<double>(GeneralCalculator.SYSPARAM_YoungModulus, out value))
                    _tbIndividualYoungModulus.Text = ValueConverter.FloatToStr(value);
                else
                    _tbIndividualYoungModulus.Text = string.Empty;

                if (generalLink.TryGetValue<double>(GeneralCalculator.SYSPARAM_ForestSoilYoungModulus, out value))
                    _tbSoilType2YoungModulus.Text = ValueConverter.FloatToStr(value);
                else
                    _tbSoilType2YoungModulus.Text = string.Empty;
            }
            finally
            {
                _updateInProgress = false;
            }
        }

        /// <summary>
        /// Runs the calculations on the document and passes each live row's wrapper its entry of
        /// the returned parameter list through UpdateCachedValues. On errors or a missing list, the
        /// property panel is hidden and the no-properties label is shown instead.
        /// </summary>
        private void FillRelationsListDataOnly()
        {
            CalculationResult result = new CalculationResult();
            PavementUtilities.ExecuteCalculations(GetDocument(), new string[] { "", "", "" }, result);
            IList<MaterialParametersLayer> parameters = result.GetValue<IList<MaterialParametersLayer>>("", null);

            if (!result.HasErrors && parameters != null)
            {
                // parameterIndex advances only for rows that hold a wrapper, so parameters are
                // matched to layers by their position among live rows. With rows A, deleted B and
                // C, A gets parameters[0] and C gets parameters[1].
                int parameterIndex = 0;
                for (int i = 0; i < layersTable.Rows.Count; i++)
                {
                    DataRow row = layersTable.Rows[i];
                    if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted ||
                        (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                        continue;

                    MaterialDynamicWrapper wrapper = row["MaterialData"] as MaterialDynamicWrapper;
                    if (wrapper != null)
                        wrapper.UpdateCachedValues(result, parameters[parameterIndex++]);
                }

                // The label and the panel share the same place in the group box, so exactly one of
                // them is visible after each run.
                _noPropertiesLabel.Visible = false;
                _propertiesPanel.Visible = true;
                _propertiesPanel.Invalidate();
            }
            else
            {
                _noPropertiesLabel.Visible = true;
                _propertiesPanel.Visible = false;
            }
        }

        /// <summary>
        /// Switches the view to a variant. It reloads the table and rebuilds the stored layer list
        /// for the tab bar's selected index, redraws the name cells and buttons, and then reselects
        /// the remembered row. A negative index does nothing.
        /// </summary>
        private void ShowVariant(int variantIndex)
        {
            if (variantIndex < 0)
                return;

            // Focus moves to the grid first, so a pending edit in another control is finished
            // before the table is replaced.
            _constructionGrid.Focus();
            UpdateConstructionGrid(variantIndex);
            UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
            UpdateDescriptionColumn();
            UpdateButtonsState();

            // The selection is cleared before reselecting, so only the remembered row ends up
            // selected. The bounds check covers an empty table, where _selectedRowIndex is 0.
            _constructionGrid.ClearSelection();
            if (_constructionGrid.Rows.Count > _selectedRowIndex && _selectedRowIndex >= 0)
                _constructionGrid.Rows[_selectedRowIndex].Selected = true;
        }

        /// <summary>
        /// On activation, commits every other stored frame first. If one refuses, that frame is
        /// restored and this editor keeps its current view. Otherwise the tab bar moves to the
        /// session's stored view position and that variant is shown.
        /// </summary>
        protected override void DoActivate()
        {
            // Starts from a lowered guard so the handlers react once the editor is active.
            _updateInProgress = false;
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

            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            if (sol != null)
            {
                // The view position is kept by the session, so coming back to the editor reopens
                // the variant that was selected before.
                _variantTabs.SetSelectedIndex(sol.GetViewPosition());
                if (_variantTabs.GetSelectedIndex() >= 0)
                {
                    ShowVariant(_variantTabs.GetSelectedIndex());
                    UpdateDescriptionColumn();
                }
            }

            UpdateButtonsState();
        }

        /// <summary>
        /// Builds one tab per group in the session's order, selects the first tab and loads it into
        /// the table. It then sets the mode box from the session: index 0 when maximized, 1
        /// otherwise.
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();

            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            if (sol == null)
                return;

            // Tabs are cleared first so a second initialization does not duplicate them.
            _variantTabs.ClearPages();
            for (int i = 0; i < sol.GetState().GetGroupCount(); i++)
            {
                ReinforcementGroup group = sol.GetState().GetGroup(i);
                _variantTabs.AddPage(group.GetName());
            }

            _variantTabs.SetSelectedIndex(0);
            UpdateConstructionGrid(0);

            // The guard keeps the SelectedIndexChanged handler from calling SetMaximized with the
            // value just read.
            _attributableNumericUpdateMode = true;
            try
            {
                _constructionModeBox.SelectedIndex = sol.GetMaximized() ? 0 : 1;
            }
            finally
            {
                _attributableNumericUpdateMode = false;
            }
        }

        /// <summary>
        /// Pushes the current variant back into the session in dependency order: table to group,
        /// group to stored layer list, then options. It always reports success, even when no tab is
        /// selected and nothing is written.
        /// </summary>
        protected override bool DoCommit()
        {
            if (_variantTabs.GetSelectedIndex() >= 0)
            {
                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridAndProperties();
            }

            return true;
        }

        protected override bool DoGetModified()
        {
            return _modified;
        }

        /// <summary>
        /// Keeps the local flag in step with the base state, since DoGetModified answers from this
        /// flag.
        /// </summary>
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            _modified = value;
        }

        //************************************************
        // Расчеты

        /// <summary>
        /// Расчет конструкции
        /// </summary>
        internal bool CalculateLayers()
        {
            // Searches layer heights for the selected variant. It stores the options, checks that
            // the table has rows, lets the user choose calculations, saves the table into the
            // group and layer list, builds height ranges, refuses too large a search, runs a base
            // calculation at the lower ends, searches, and writes the picked variant's heights
            // into the Height column. It returns true only when a variant was applied; every
            // cancel, error or empty result returns false.
            CalculationContext context = new CalculationContext();
            context.Owner = this;
            context.solution = GetDocument() as SolutionCalculationSession;

            if (context.solution != null)
            {
                CalculationInputs inputs = new CalculationInputs();

                // Options are stored before the run so the calculation sees the current check box,
                // radio buttons and moduli. The return value is not checked here.
                UpdateAttributableTypeDataOnly(context.solution);

                // An empty table stops the run with a message before any dialog appears.
                if (layersTable.Rows.Count == 0)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                inputs.calculations = new string[context.solution.Calculations.GetCount()];
                // Both state arrays have one slot per calculation, in the same order as
                // inputs.calculations.
                bool[] oldCalcStatesEnabled = new bool[context.solution.Calculations.GetCount()];
                bool[] newCalcStatesEnabled = new bool[context.solution.Calculations.GetCount()];

                for (int i = 0; i < context.solution.Calculations.GetCount(); i++)
                {
                    CalculationCollection.CalculationGroup calc = context.solution.Calculations.GetCalculation(i);
                    inputs.calculations[i] = calc.GetName();
                    oldCalcStatesEnabled[i] = calc.IsEnabled();

                    // newCalcStatesEnabled starts with every calculation on. Both arrays go to
                    // PromptOptions along with context.RunCalculation, which opens the session's
                    // calculation options dialog.
                    newCalcStatesEnabled[i] = true;
                }

                if (!OptionsDialog.PromptOptions(
                    inputs.calculations,
                    oldCalcStatesEnabled,
                    newCalcStatesEnabled,
                    context.RunCalculation))
                {
                    return false;
                }

                // Each calculation's enabled flag is then set from oldCalcStatesEnabled, and
                // GetEnabledCalculationNames below reads those flags back to choose which
                // calculations run.
                for (int i = 0; i < context.solution.Calculations.GetCount(); i++)
                    context.solution.Calculations.GetCalculation(i).SetEnabled(oldCalcStatesEnabled[i]);

                // The table is saved into the group and the layer list before anything reads
                // SYSPARAM_Layers, so edits not yet committed take part in the run.
                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());

                GeneralCalculation generalLink = PavementUtilities.GetGeneralCalculation(context.solution);
                if (generalLink == null)
                    return false;

                LayerRunContext run = new LayerRunContext();
                run.Inputs = inputs;
                run.Context = context;

                double m;
                RoadBedType roadBedType;
                CalculationOptions calcopts;

                // All four values must be present; if any one is missing, the run ends silently
                // with false.
                if (!generalLink.TryGetValue<IList<ConstructionLayer>>(GeneralCalculator.SYSPARAM_Layers, out run.layers) ||
                    !generalLink.TryGetValue<double>(GeneralCalculator.SYSPARAM_Movement, out m) ||
                    !generalLink.TryGetValue<RoadBedType>(GeneralCalculator.SYSPARAM_RoadBedType, out roadBedType) ||
                    !generalLink.TryGetValue<CalculationOptions>(GeneralCalculator.SYSPARAM_CalcOptions, out calcopts))
                {
                    return false;
                }

                // Ranges are read from the group just written from the table, so they match the
                // rows on screen.
                ReinforcementGroup parentAdapter = context.solution.GetState().GetGroup(_variantTabs.GetSelectedIndex());

                // Per-layer ranges are indexed like the group's items. A Variable layer takes its
                // ends from Weight and Pitch (the MinAngle and Modulus columns). Any other layer
                // uses Thickness for both ends, so a fixed layer of 20 gives angles 20 and
                // minAngles 20. Offset (the Poisson column) is the step.
                double[] angles = new double[parentAdapter.GetCount()];
                double[] minAngles = new double[angles.Length];
                double[] steps = new double[angles.Length];

                for (int i = 0; i < parentAdapter.GetCount(); i++)
                {
                    ReinforcementItem layerData = parentAdapter.GetItem(i);
                    if (layerData.LayerType == LayerType.Variable)
                    {
                        angles[i] = layerData.Weight;
                        minAngles[i] = layerData.Pitch;
                    }
                    else
                    {
                        angles[i] = layerData.Thickness;
                        minAngles[i] = layerData.Thickness;
                    }

                    steps[i] = layerData.Offset;
                }

                // CountStepCombinations gets the lower ends, upper ends and steps. When its count
                // exceeds UserPreferences.DefaultTimeoutMs, the run stops with a message that
                // shows the count.
                int recursation = PavementUtilities.CountStepCombinations(minAngles, angles, steps);


                if (recursation > UserPreferences.DefaultTimeoutMs)
                {
                    string msgRecurTooMany = string.Format(Resources.sRecurseTooMany, recursation);
                    MessageBoxes.ShowMessageWithOptions(msgRecurTooMany, MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return false;
                }

                // From here on, only the calculations left enabled are run, both for the base case
                // and in every picker callback.
                inputs.calculations = context.solution.Calculations.GetEnabledCalculationNames();

                // temp_layers copies run.layers with each height set to the layer's lower end,
                // forming the base case. It is indexed together with minAngles, so the stored list
                // and the group need the same layer count.
                run.temp_layers = new List<ConstructionLayer>(run.layers.Count);
                for (int i = 0; i < run.layers.Count; i++)
                {
                    ConstructionLayer cl = run.layers[i];
                    run.temp_layers.Add(new ConstructionLayer(cl.Material, cl.LayerType, minAngles[i], cl.Price, cl.AgeFactor));
                }
                CalculationResult result;
                // A null result and a result with errors both end the run with a message; errors
                // are listed one per line.
                PavementUtilities.ExecuteWithLayers(context.solution, inputs.calculations, run.temp_layers, out result);

                if (result == null)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }

                if (result.HasErrors)
                {
                    StringBuilder sb = new StringBuilder();
                    foreach (string err in result.GetErrors())
                        sb.AppendLine(err);
                    MessageBoxes.ShowMessageWithOptions(sb.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    return false;
                }


                // SearchSolutions uses the same ranges and steps as the count above.
                IList<PavementUtilities.SolutionResult> variants = PavementUtilities.SearchSolutions(context.solution, inputs.calculations,
                           angles,
                           minAngles,
                           steps);

                // With no variants, answering Yes writes the base result into the report section;
                // either answer returns false.
                if (variants.Count == 0)
                {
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
                    PavementUtilities.SolutionResult? result2;
                    // With AutomaticChooseConstruction set, the comparison picker gets one entry
                    // named after the group, the movement value and an effectivity class for the
                    // road bed type. Otherwise the report picker gets the layers directly. Both
                    // receive the run callbacks and a flag that is true while the individual
                    // modulus is off.
                    if ((calcopts & CalculationOptions.AutomaticChooseConstruction) == CalculationOptions.AutomaticChooseConstruction)
                    {
                        result2 = VariantCompareForm.ShowVariantPicker(
                            new KeyValuePair<string, IList<ConstructionLayer>>[]
                            {
                                new KeyValuePair<string, IList<ConstructionLayer>>(parentAdapter.GetName(), run.layers)
                            },
                            variants,
                            run.ApplyAndReport,
                            run.OpenReport,
                            run.ShowResultDetails,
                            run.BuildReportRows,
                            m,
                            VariantCompareForm.GetEffectivityClass(run.layers, roadBedType, m),
                            !_checkIndividualYoungModulus.Checked,
                            true);
                    }
                    else
                    {
                        result2 = ReportPickerForm.SelectReport(
                            run.layers,
                            variants,
                            run.ApplyAndReport,
                            run.OpenReport,
                            run.ShowResultDetails,
                            !_checkIndividualYoungModulus.Checked,
                            true);
                    }

                    // A picked variant's LayerHeights are copied into the Height column row by
                    // row, so it needs at least one entry per table row. A cancelled picker leaves
                    // the table untouched and returns false.
                    if (result2.HasValue)
                    {
                        layersTable.BeginLoadData();
                        try
                        {
                            for (int i = 0; i < layersTable.Rows.Count; i++)
                            {
                                DataRow row = layersTable.Rows[i];

                                row["Height"] = result2.Value.LayerHeights[i];
                            }
                        }
                        finally
                        {
                            layersTable.EndLoadData();
                        }

                        // After the heights change, the table goes back through the group and
                        // layer list like any other edit, and the form is redrawn.
                        UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                        UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                        UpdateDescriptionColumn();
                        Invalidate();

                        _modified = true;

                        return true;
                    }
                }
            }

            return false;
        }
        //************************************************


        //*************************************************
        // Обработчики событий

        private void _constructionGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Pushes a committed cell edit through the group and layer list and refreshes names
            // and buttons. It is skipped while the editor itself is filling the grid.
            if (!_updateInProgress)
            {
                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                UpdateDescriptionColumn();
                UpdateButtonsState();
                _modified = true;
            }
        }

        private void _constructionGrid_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits the pending edit as soon as the cell turns dirty, so a layer type picked in
            // the combo box applies at once instead of when the cell is left.
            if (_constructionGrid.IsCurrentCellDirty)
                _constructionGrid.CommitEdit(DataGridViewDataErrorContexts.Commit);
        }

        private void _constructionGrid_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            // Follows the same chain as a cell edit when rows leave the grid, except that the
            // buttons are not refreshed.
            if (!_updateInProgress)
            {
                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                UpdateDescriptionColumn();
                _modified = true;
            }
        }

        private void _constructionGrid_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Rows added while UpdateConstructionGrid loads arrive with the guard raised and are
            // ignored. Other additions take the same chain as a cell edit.
            if (!_updateInProgress)
            {
                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                UpdateDescriptionColumn();
                UpdateButtonsState();
                _modified = true;
            }
        }

        private void _youngModulusOption_CheckedChanged(object sender, EventArgs e)
        {
            // Any change of the modulus check box or of _rbSoilType1 stores all options.
            // _rbSoilType2 has no handler of its own, but toggling it also toggles _rbSoilType1,
            // whose event reaches this method. Buttons are refreshed so the text boxes' ReadOnly
            // state follows the options.
            if (!_updateInProgress)
            {
                UpdateAttributableGridAndProperties();
                UpdateButtonsState();
                _modified = true;
            }
        }

        private void _tbIndividualYoungModulus_Validated(object sender, EventArgs e)
        {
            // Options are stored on both TextChanged and Validated, so each keystroke already
            // reaches the calculation. Validated repeats the store when the box is left.
            if (!_updateInProgress)
            {
                UpdateAttributableGridAndProperties();
                _modified = true;
            }
        }

        private void _tbIndividualYoungModulus_TextChanged(object sender, EventArgs e)
        {
            if (!_updateInProgress)
            {
                UpdateAttributableGridAndProperties();
                _modified = true;
            }
        }

        private void _tbSoilType2YoungModulus_TextChanged(object sender, EventArgs e)
        {
            // Same pattern as the individual modulus box. The stored soil value changes only while
            // _rbSoilType2 is checked.
            if (!_updateInProgress)
            {
                UpdateAttributableGridAndProperties();
                _modified = true;
            }
        }

        private void _tbSoilType2YoungModulus_Validated(object sender, EventArgs e)
        {
            if (!_updateInProgress)
            {
                UpdateAttributableGridAndProperties();
                _modified = true;
            }
        }


        //*************************************************
        // Обработчики кнопок тулбара свойств.
        private void OnAppendConstructionClick(object sender, EventArgs e)
        {
            // Adds an empty group with a unique default name, gives it a tab and selects that new
            // last tab. The group is added to the session before the tab, so the tab index equals
            // the group index.
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            if (sol != null)
            {
                ReinforcementGroup existing = sol.GetState().AddGroup();
                existing.SetName(PavementUtilities.GenerateUniqueName(sol.GetState(), Resources.sDefaultVariantName));

                sol.Invalidate();

                _variantTabs.AddPage(existing.GetName());
                _variantTabs.SetSelectedIndex(sol.GetState().GetGroupCount() - 1);

                _variantTabs.Refresh();

                OnChanged(new EventArgs());
            }

            _constructionVariantRightClickedIndex = null;
        }

        private void OnDuplicateConstructionClick(object sender, EventArgs e)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            // Needs a right-clicked tab. The source group is copied into a new group named after
            // it with the copy postfix, and GenerateUniqueName makes that name unique.
            if (sol != null && _constructionVariantRightClickedIndex.HasValue)
            {
                ReinforcementGroup source = sol.GetState().GetGroup(_constructionVariantRightClickedIndex.Value);

                ReinforcementGroup existing = sol.GetState().AddGroup();
                existing.SetName(PavementUtilities.GenerateUniqueName(sol.GetState(), source.GetName() + Resources.sConstructionVariantCopyPostfix));

                // The copy is made after naming so the new group's contents match the source. The
                // duplicate is added as the last tab, not next to its source.
                source.CopyTo(existing);

                sol.Invalidate();

                _variantTabs.AddPage(existing.GetName());
                _variantTabs.SetSelectedIndex(sol.GetState().GetGroupCount() - 1);

                _variantTabs.Refresh();

                OnChanged(new EventArgs());
            }

            _constructionVariantRightClickedIndex = null;
        }

        private void _variantTabs_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Hit-tests every tab, and the menu opens only when the click falls on one.
                // Deleting is offered only while more than one tab exists, so the session keeps at
                // least one variant.
                _constructionVariantRightClickedIndex = null;

                Point position = e.Location;
                for (int i = 0; i < _variantTabs.GetPageCount(); i++)
                {
                    Rectangle tabRect = _variantTabs.GetPageBounds(i);
                    if (tabRect.Contains(position))
                    {
                        _constructionVariantRightClickedIndex = i;
                        deleteConstructionVariant.Enabled = _variantTabs.GetPageCount() > 1;

                        _constructionContextMenu.Show(_variantTabs, e.Location);
                    }
                }
            }
        }

        private void OnRenameConstructionClick(object sender, EventArgs e)
        {
            if (_constructionVariantRightClickedIndex.HasValue)
            {
                // Lays the hidden text box over the tab. The tab rectangle is in bar coordinates,
                // so the bar's location is added, plus a 2-pixel inset.
                Rectangle tabRect = _variantTabs.GetPageBounds(_constructionVariantRightClickedIndex.Value);
                _constructionNameEditor.Location = new Point(
                    _variantTabs.Location.X + tabRect.X + 2,
                    _variantTabs.Location.Y + tabRect.Y + 2
                    );
                _constructionNameEditor.Size = new Size(tabRect.Size.Width - 2, tabRect.Height + 2);
                _constructionNameEditor.Text = _variantTabs.GetPage(_constructionVariantRightClickedIndex.Value);
                _constructionNameEditor.Show();
                _constructionNameEditor.BringToFront();
                _constructionNameEditor.Focus();
                _constructionNameEditor.SelectAll();
            }
        }

        private bool TryToUpdateConstructionName(string name)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;

            // An empty name, a missing session or no right-clicked tab leaves the name unchanged
            // and returns false.
            if (sol == null || !_constructionVariantRightClickedIndex.HasValue || !(name.Length > 0))
                return false;

            ReinforcementGroup cv = sol.GetState().GetGroup(_constructionVariantRightClickedIndex.Value);

            cv.SetName(name);
            // Group and tab are renamed together so the tab text matches the stored name.
            _variantTabs.SetPage(_constructionVariantRightClickedIndex.Value, name);
            _variantTabs.Refresh();

            return true;
        }

        private void ConstructionEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter commits the name and is marked handled, so the multiline box does not
                // insert a line break.
                e.Handled = true;

                TryToUpdateConstructionName(_constructionNameEditor.Text);
                _constructionNameEditor.Hide();
                _constructionVariantRightClickedIndex = null;
            }
        }

        private void ConstructionEditorLeave(object sender, EventArgs e)
        {
            // Leaving the box also commits, so clicking elsewhere keeps the typed name; an empty
            // text keeps the old one.
            TryToUpdateConstructionName(_constructionNameEditor.Text);
            _constructionNameEditor.Hide();
            _constructionVariantRightClickedIndex = null;
        }

        private void OnDeleteConstructionClick(object sender, EventArgs e)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            if (sol == null || !_constructionVariantRightClickedIndex.HasValue)
                return;

            // Asks for confirmation, then removes the tab and the group at the same index so tabs
            // and groups stay aligned.
            if (MessageBoxes.ShowMessageWithOptions(Resources.sRemoveConstructionTab, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            _variantTabs.RemovePageAt(_constructionVariantRightClickedIndex.Value);
            sol.GetState().RemoveGroupAt(_constructionVariantRightClickedIndex.Value);

            sol.Invalidate();


            // Selects the tab before the removed one, or the first tab. Removing tab 2 selects 1,
            // and removing tab 0 selects 0.
            int value = Math.Max(_constructionVariantRightClickedIndex.Value - 1, 0);
            _variantTabs.SetSelectedIndex(value);
            UpdateAttributableGridDataOnly(value);
            UpdateDescriptionColumn();

            _variantTabs.Refresh();
        }

        private void _variantTabs_SelectedIndexChanged(object sender, EventArgs e)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            if (sol != null)
            {
                // Stores the selected tab as the session's view position, which DoActivate
                // restores and ShowResultDetails uses for the preview title.
                sol.SetViewPosition(_variantTabs.GetSelectedIndex());
                ShowVariant(_variantTabs.GetSelectedIndex());
            }
        }

        private void _variantTabs_AddRequested(object sender, EventArgs e)
        {
            SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
            // Acts only while a tab is selected; the new group is added last and its tab selected,
            // as in the context-menu append.
            if (sol != null && _variantTabs.GetSelectedIndex() >= 0)
            {
                ReinforcementGroup existing = sol.GetState().AddGroup();
                existing.SetName(PavementUtilities.GenerateUniqueName(sol.GetState(), Resources.sDefaultVariantName));

                sol.Invalidate();

                _variantTabs.AddPage(existing.GetName());
                _variantTabs.SetSelectedIndex(sol.GetState().GetGroupCount() - 1);

                OnChanged(new EventArgs());
            }

            _constructionVariantRightClickedIndex = null;
        }

        //##################################################
        // Обработка кнопок управлениями конструкцией
        private void _newMaterial_Click(object sender, EventArgs e)
        {
            // Appends a layer for a material chosen from the two library modules, then selects its
            // layer type cell. Nothing changes when either module is missing or the picker is
            // cancelled.
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule source = document.GetSolution().CreateModule(Resources.sClassifierParamName);
            SolutionBase.SolutionModule localSource = document.GetSolution().CreateModule(Resources.sRuleSet);

            if (source == null || localSource == null)
                return;

            Material material = null;
            if (!MaterialPickerDialog.SelectMaterial(
                source.GetObject<RoadBedCollection<Material>>(),
                localSource.GetObject<RoadBedCollection<Material>>(),
                null,
                ref material))
            {
                return;
            }

            // Ends any cell edit before the table changes, so the pending value is written to its
            // own row.
            _constructionGrid.EndEdit();

            if (layersTable == null)
                return;

            layersTable.BeginLoadData();


            try
            {
                // New rows start with zero height and ranges, Poisson 1.0, layer type 0, and a
                // wrapper built for the chosen material.
                layersTable.Rows.Add(new object[]{
				0.0,	//Height
				0.0,	//Angle
                0.0,    //MinAngle
				0.0,	//Modulus
				1.0,	//Poisson
				PavementUtilities.CreateDynamicWrapper(GetDocument(), material, false, false),
                0       //LayerType
				});

            }
            finally
            {
                layersTable.EndLoadData();
            }

            // The new row is taken as the grid's last row, since a table add appears at the end of
            // the bound grid.
            DataGridViewRow addedRow = _constructionGrid.Rows[_constructionGrid.Rows.Count - 1];
            // Cell 2 is the layer type column, so the user can set the type of the new layer next.
            // Mono keeps the previous selection when a cell is selected by code (.NET drops it,
            // MultiSelect being off), so Delete would remove another layer.
            _constructionGrid.ClearSelection();
            addedRow.Cells[2].Selected = true;

            UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
            UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
            UpdateDescriptionColumn();
            UpdateButtonsState();

            _modified = true;
        }

        private void _changeMaterial_Click(object sender, EventArgs e)
        {
            // Replaces the material of the selected row with one picked from the libraries, and
            // the picker starts at the current material. The row keeps its Height, which is read
            // before the dialog and written back afterwards.
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule source = document.GetSolution().CreateModule(Resources.sClassifierParamName);
            SolutionBase.SolutionModule localSource = document.GetSolution().CreateModule(Resources.sRuleSet);

            if (source == null || localSource == null)
                return;

            if (_constructionGrid.SelectedCells.Count <= 0)
                return;

            _constructionGrid.EndEdit();

            if (layersTable == null)
                return;

            // The grid allows one selected cell, so the first selected cell identifies the row.
            // Its grid row index is used directly as the table row index.
            DataGridViewCell cellTag = _constructionGrid.SelectedCells[0];
            int rowIndex = cellTag.RowIndex;

            DataRow row = layersTable.Rows[rowIndex];

            MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row["MaterialData"];
            Material material = wrapper.Material;

            double height = PavementUtilities.GetValueOrDefault<double>(row["Height"]);

            if (!MaterialPickerDialog.SelectMaterial(
                source.GetObject<RoadBedCollection<Material>>(),
                localSource.GetObject<RoadBedCollection<Material>>(),
                null,
                ref material))
            {
                return;
            }

            layersTable.BeginLoadData();

            try
            {

                row["MaterialData"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, false, false);
                row["Height"] = height;
            }
            finally
            {
                layersTable.EndLoadData();
            }

            DataGridViewRow addedRow = _constructionGrid.Rows[rowIndex];
            // The layer type cell of the changed row is selected again so the property grid
            // follows the new wrapper.
            addedRow.Cells[2].Selected = true;

            UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
            UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
            UpdateDescriptionColumn();
            UpdateButtonsState();

            _modified = true;
        }

        private void _deleteRows_Click(object sender, EventArgs e)
        {
            // Removes the rows of the selected cells from the table, then pushes the table through
            // the group and layer list.
            _constructionGrid.EndEdit();

            if (layersTable != null)
            {
                layersTable.BeginLoadData();

                try
                {
                    for (int i = 0; i < _constructionGrid.SelectedCells.Count; i++)
                    {
                        DataGridViewCell cellTag = _constructionGrid.SelectedCells[i];
                        layersTable.Rows.RemoveAt(cellTag.RowIndex);
                    }
                }
                finally
                {
                    layersTable.EndLoadData();
                }

                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                UpdateDescriptionColumn();
                UpdateButtonsState();

                _modified = true;
            }
        }

        /// <summary>
        /// Swaps the selected row with the one below by exchanging ItemArrays, so the DataRow
        /// objects stay in place and only their values move. The Move Down button is enabled only
        /// when a row below exists.
        /// </summary>
        private void _moveRowDown_Click(object sender, EventArgs e)
        {
            if (_constructionGrid.SelectedCells.Count <= 0)
                return;

            _constructionGrid.EndEdit();

            if (layersTable != null)
            {
                DataGridViewCell cellTag = _constructionGrid.SelectedCells[0];
                // columnIndex holds the cell's row index and rowIndex its column index. Afterwards
                // the same column is selected in the moved row.
                int columnIndex = cellTag.RowIndex;
                int rowIndex = cellTag.ColumnIndex;

                layersTable.BeginLoadData();
                try
                {
                    object[] cells = layersTable.Rows[columnIndex].ItemArray;
                    layersTable.Rows[columnIndex].ItemArray = layersTable.Rows[columnIndex + 1].ItemArray;
                    layersTable.Rows[columnIndex + 1].ItemArray = cells;
                }
                finally
                {
                    layersTable.EndLoadData();
                }

                // Selecting the moved row keeps the property grid on the same layer after the
                // swap.
                DataGridViewRow row = _constructionGrid.Rows[columnIndex + 1];
                row.Cells[rowIndex].Selected = true;
                row.Selected = true;


                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                UpdateDescriptionColumn();
                UpdateButtonsState();
                _modified = true;
            }
        }

        /// <summary>
        /// Mirror of the move-down swap using the row above. The button is enabled only when the
        /// selected row is not the first.
        /// </summary>
        private void _moveRowUp_Click(object sender, EventArgs e)
        {
            if (_constructionGrid.SelectedCells.Count <= 0)
                return;

            _constructionGrid.EndEdit();

            if (layersTable != null)
            {
                DataGridViewCell cellTag = _constructionGrid.SelectedCells[0];
                int rowIndex = cellTag.ColumnIndex;
                int columnIndex = cellTag.RowIndex;

                layersTable.BeginLoadData();
                try
                {
                    object[] cells = layersTable.Rows[columnIndex].ItemArray;
                    layersTable.Rows[columnIndex].ItemArray = layersTable.Rows[columnIndex - 1].ItemArray;
                    layersTable.Rows[columnIndex - 1].ItemArray = cells;
                }
                finally
                {
                    layersTable.EndLoadData();
                }

                DataGridViewRow row = _constructionGrid.Rows[columnIndex - 1];
                row.Cells[rowIndex].Selected = true;
                row.Selected = true;

                UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                UpdateDescriptionColumn();
                UpdateButtonsState();
                _modified = true;
            }
        }

        /// <summary>
        /// Shows the selected row's wrapper in the property grid and remembers its index for the
        /// next reload; with nothing selected, the index becomes -1. Buttons are refreshed even
        /// while the guard is up.
        /// </summary>
        private void _constructionGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (!_updateInProgress)
            {
                if (_constructionGrid.SelectedCells.Count > 0)
                {
                    DataGridViewCell cellTag = _constructionGrid.SelectedCells[0];
                    DataRowView row = cellTag.OwningRow.DataBoundItem as DataRowView;

                    if (row != null)
                    {
                        _constructionPropertyGrid.SelectedObject = row.Row["MaterialData"];
                        _selectedRowIndex = cellTag.RowIndex;
                    }
                }
                else
                {
                    _constructionPropertyGrid.SelectedObject = null;
                    _selectedRowIndex = -1;
                }
            }

            UpdateButtonsState();
        }

        /// <summary>
        /// Sets which cells of each row can be edited. In range mode (simpleMode false), a Variable
        /// layer has Height (column 3) read-only and columns 4 to 7 editable. In every other case
        /// only Height is editable, so mode 0 treats every layer as fixed.
        /// </summary>
        private void UpdateGridAppearance(bool simpleMode)
        {
            for (int i = 0; i < _constructionGrid.RowCount; i++)
            {
                // Mono lists the bound rows before the grid sits in a form, with null cell values
                // (.NET lists none yet): such rows are styled on the next update.
                if (_constructionGrid[2, i].Value == null) continue;
                // The combo cell's value is the int from the LayerType column, cast to LayerType.
                LayerType tag = (LayerType)_constructionGrid[2, i].Value;
                if (tag == LayerType.Variable && !simpleMode)
                {
                    _constructionGrid[3, i].Style = _readOnlyCellStyle;
                    _constructionGrid[3, i].ReadOnly = true;

                    _constructionGrid[4, i].Style = _editableCellStyle;
                    _constructionGrid[4, i].ReadOnly = false;
                    _constructionGrid[5, i].Style = _editableCellStyle;
                    _constructionGrid[5, i].ReadOnly = false;
                    _constructionGrid[6, i].Style = _editableCellStyle;
                    _constructionGrid[6, i].ReadOnly = false;
                    _constructionGrid[7, i].Style = _editableCellStyle;
                    _constructionGrid[7, i].ReadOnly = false;
                }
                else
                {
                    _constructionGrid[3, i].Style = _editableCellStyle;
                    _constructionGrid[3, i].ReadOnly = false;
                    _constructionGrid[4, i].Style = _readOnlyCellStyle;
                    _constructionGrid[4, i].ReadOnly = true;
                    _constructionGrid[5, i].Style = _readOnlyCellStyle;
                    _constructionGrid[5, i].ReadOnly = true;
                    _constructionGrid[6, i].Style = _readOnlyCellStyle;
                    _constructionGrid[6, i].ReadOnly = true;
                    _constructionGrid[7, i].Style = _readOnlyCellStyle;
                    _constructionGrid[7, i].ReadOnly = true;
                }
            }
        }

        /// <summary>
        /// Derives enabled states from the mode box and the selection. Calculating is enabled only
        /// in mode 1, the move buttons only where a neighbouring row exists, and reset only for a
        /// material with user changes. It also sets the modulus boxes' read-only state and the row
        /// styles, and makes column 3 active in mode 0 and column 4 otherwise.
        /// </summary>
        private void UpdateButtonsState()
        {
            _calculateConstructionButton.Enabled = _constructionModeBox.SelectedIndex > 0;

            if (_constructionGrid.SelectedCells.Count > 0)
            {
                _resetMaterial.Enabled = false;
                DataGridViewCell cellTag = _constructionGrid.SelectedCells[0];
                int rowIndex = cellTag.RowIndex;

                DataRowView row = cellTag.OwningRow.DataBoundItem as DataRowView;
                if (row != null)
                {
                    MaterialDynamicWrapper wrapper = row.Row["MaterialData"] as MaterialDynamicWrapper;
                    if (wrapper != null)
                        _resetMaterial.Enabled = wrapper.Material.UserChanges.Count > 0;
                }


                _changeMaterial.Enabled = true;
                // With 3 rows, row 2 disables Move Down and row 0 disables Move Up.
                _moveRowDown.Enabled = rowIndex < _constructionGrid.Rows.Count - 1;
                _moveRowUp.Enabled = rowIndex > 0;
                _deleteRows.Enabled = true;
                _exportMaterial.Enabled = true;
                changeMaterialMenuItem.Enabled = true;
                deleteConstructionVariant.Enabled = true;
            }
            else
            {
                _changeMaterial.Enabled = false;
                _resetMaterial.Enabled = false;
                _moveRowDown.Enabled = false;
                _moveRowUp.Enabled = false;
                _deleteRows.Enabled = false;
                _exportMaterial.Enabled = false;
                changeMaterialMenuItem.Enabled = false;
                deleteConstructionVariant.Enabled = false;
            }

            _tbIndividualYoungModulus.ReadOnly = !_checkIndividualYoungModulus.Checked;
            // The soil modulus box is editable only while _rbSoilType2 is checked, matching when
            // UpdateAttributableTypeDataOnly stores it.
            _tbSoilType2YoungModulus.ReadOnly = _rbSoilType1.Checked;

            int activeColumn;
            if (_constructionModeBox.SelectedIndex == 0)
            {
                UpdateGridAppearance(true);
                activeColumn = 3;
            }
            else
            {
                UpdateGridAppearance(false);
                activeColumn = 4;
            }

            // ActiveColumn is set only on change, and then the grid is redrawn.
            if (_constructionGrid.ActiveColumn != activeColumn)
                _constructionGrid.ActiveColumn = activeColumn;

            _constructionGrid.Invalidate();
        }

        /// <summary>
        /// After a property edit of the shown wrapper, the group and layer list are rebuilt from
        /// the table, which holds that same wrapper. The name and marker cells are then redrawn and
        /// the property grid refreshed.
        /// </summary>
        private void _constructionPropertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
            UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
            UpdateDescriptionColumn();
            _constructionPropertyGrid.Refresh();
            UpdateButtonsState();
            _modified = true;
        }

        private void changeMaterialMenuItem_Click(object sender, EventArgs e)
        {
            _changeMaterial_Click(sender, e);
        }

        private void deleteLayerMenuItem_Click(object sender, EventArgs e)
        {
            _deleteRows_Click(sender, e);
        }

        private void _calculateConstructionButton_Click(object sender, EventArgs e)
        {
            CalculateLayers();
        }

        /// <summary>
        /// Swaps the selected row's wrapper for a new one built from the library material with the
        /// same Handle. The classifier library is searched first and then the rule-set library; if
        /// neither holds the material, nothing changes.
        /// </summary>
        private void _resetMaterial_Click(object sender, EventArgs e)
        {
            if (_constructionGrid.SelectedCells.Count > 0 && !_updateInProgress)
            {
                CalculationDocument document = GetDocument();
                DataGridViewCell cellTag = _constructionGrid.SelectedCells[0];
                DataRowView row = cellTag.OwningRow.DataBoundItem as DataRowView;

                if (row != null)
                {
                    SolutionBase.SolutionModule source = document.GetSolution().CreateModule(Resources.sClassifierParamName);
                    SolutionBase.SolutionModule localSource = document.GetSolution().CreateModule(Resources.sRuleSet);
                    MaterialDynamicWrapper wrapper = row.Row["MaterialData"] as MaterialDynamicWrapper;

                    if (source != null && localSource != null && wrapper != null)
                    {
                        string handle = wrapper.Material.Handle;
                        RoadBedCollection<Material> library = source.GetObject<RoadBedCollection<Material>>();
                        Material material = library[handle];

                        if (material == null)
                        {
                            library = localSource.GetObject<RoadBedCollection<Material>>();
                            material = library[handle];
                        }

                        if (material != null)
                        {
                            // Edited through the DataRowView so the bound grid sees one completed
                            // edit.
                            row.BeginEdit();
                            try
                            {
                                row.Row["MaterialData"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, false, false);
                            }
                            finally
                            {
                                row.EndEdit();
                            }

                            // The property grid is pointed at the new wrapper, since the one it
                            // showed is no longer in the row.
                            _constructionPropertyGrid.SelectedObject = row.Row["MaterialData"];

                            UpdateGroupFromTable(_variantTabs.GetSelectedIndex());
                            UpdateAttributableGridDataOnly(_variantTabs.GetSelectedIndex());
                            UpdateDescriptionColumn();
                            _modified = true;
                        }
                    }
                }
            }

            UpdateButtonsState();
        }

        /// <summary>
        /// Double-clicking the Name column opens the material picker for that row.
        /// </summary>
        private void _constructionGrid_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
                _changeMaterial_Click(sender, e);
        }

        /// <summary>
        /// Puts a copy of the row's material into the classifier library and points the row at that
        /// copy. A null result from CloneMaterial ends without changes.
        /// </summary>
        private void _exportMaterial_Click(object sender, EventArgs e)
        {
            if (_constructionGrid.SelectedCells.Count <= 0)
                return;

            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule source = document.GetSolution().CreateModule(Resources.sClassifierParamName);

            if (source == null)
                return;

            _constructionGrid.EndEdit();

            if (layersTable == null)
                return;

            DataGridViewCell cellTag = _constructionGrid.SelectedCells[0];
            int columnIndex = cellTag.ColumnIndex;
            int rowIndex = cellTag.RowIndex;

            DataRow row = layersTable.Rows[rowIndex];

            MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row["MaterialData"];
            Material material = MaterialLibraryDialog.CloneMaterial(wrapper.Material);

            if (material == null)
                return;

            layersTable.BeginLoadData();
            try
            {
                row["MaterialData"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, false, false);
            }
            finally
            {
                layersTable.EndLoadData();
            }

            DataGridViewRow selectedRow = _constructionGrid.Rows[rowIndex];
            // Reselects the same cell so the property grid keeps showing this row.
            selectedRow.Cells[columnIndex].Selected = true;
            selectedRow.Selected = true;

            // The clone is added to the library only after the row has been rebound, and then the
            // module is refreshed.
            RoadBedCollection<Material> library = source.GetObject<RoadBedCollection<Material>>();
            library.Add(material);
            source.Refresh();
        }

        /// <summary>
        /// A right-click selects the cell first so the menu commands act on it. e.X and e.Y are
        /// relative to the cell, so the cell rectangle's origin is added to place the menu.
        /// </summary>
        private void _constructionGrid_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                _constructionGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;

                Rectangle cellRect = _constructionGrid.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                _layerContextMenu.Show(_constructionGrid, cellRect.X + e.X, cellRect.Y + e.Y);
            }
        }

        /// <summary>
        /// Suppresses the grid's exception for a value the bound column cannot take; the bad value
        /// is not stored.
        /// </summary>
        private void _constructionGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Clicking the Height header (column 3) picks mode 0, and any other header picks mode 1.
        /// </summary>
        private void _constructionGrid_ColumnClicked(object sender, GroupedDataGridView.ColumnClickEventArgs2 e)
        {
            _constructionModeBox.SelectedIndex = e.ColumnIndex() == 3 ? 0 : 1;
        }

        /// <summary>
        /// Stores mode 0 as maximized in the session, unless DoInit is setting the box.
        /// </summary>
        private void _constructionModeBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!_attributableNumericUpdateMode)
            {
                SolutionCalculationSession sol = GetDocument() as SolutionCalculationSession;
                if (sol != null)
                {
                    sol.SetMaximized(_constructionModeBox.SelectedIndex == 0);
                }
                UpdateButtonsState();
            }
        }

        private void MouseLink_Click(object sender, EventArgs e)
        {
            _linkHost.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Every cell of a data row shows the wrapper's Description, and header rows get none.
        /// </summary>
        private void _constructionGrid_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = string.Empty;

            if (e.RowIndex < 0)
                return;

            DataGridViewCell cellTag = _constructionGrid[e.ColumnIndex, e.RowIndex];
            if (cellTag == null)
                return;

            DataRowView row = cellTag.OwningRow.DataBoundItem as DataRowView;
            if (row != null)
            {
                MaterialDynamicWrapper wrapper = row.Row["MaterialData"] as MaterialDynamicWrapper;
                if (wrapper != null)
                    e.ToolTipText = wrapper.Description;
            }
        }

        /// <summary>
        /// Only Name cells open the help tooltip, with markup stripped from the description.
        /// </summary>
        private void _constructionGrid_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
                return;

            DataGridViewCell cellTag = _constructionGrid[e.ColumnIndex, e.RowIndex];
            if (cellTag == null)
                return;

            DataRowView row = cellTag.OwningRow.DataBoundItem as DataRowView;

            if (row != null)
            {
                MaterialDynamicWrapper wrapper = row.Row["MaterialData"] as MaterialDynamicWrapper;
                if (wrapper != null)
                {
                    _linkHost.ShowTooltip(Resources.sMaterial, PavementUtilities.StripMarkup(wrapper.Description));
                }
            }
        }

        private void _constructionGrid_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            _linkHost.HideTooltip();
        }

        /// <summary>
        /// Disposing the container also disposes the menus, image list and binding source created
        /// with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public ConstructionLayersEditor(Documents.CalculationDocument document, ReportSections.ReportSectionBase reportSection)
            : base(document)
        {
            // The styles are created before InitializeComponent; the read-only one differs only by
            // its Control background.
            components = null;
            _reportSection = reportSection;
            _editableCellStyle = new DataGridViewCellStyle();
            _readOnlyCellStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.SystemColors.Control };
            InitializeComponent();
        }

        /// <summary>
        /// Builds the layout: tabs at the bottom, tool strip and mode box on top, and the grid with
        /// the modulus options left of the property panel. The binding source shows the data set
        /// table named Construction, which is layersTable. Grid columns bind by DataPropertyName
        /// except UserChanges1 and Name, and the layer type combo lists the LayerTypes table by
        /// Name and Value. The grid allows one selection and no user adding or deleting of rows.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ConstructionLayersEditor));
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle userChangesCellStyle = new DataGridViewCellStyle();
            _constructionContextMenu = new ContextMenuStrip(components);
            appendConstructionVariant = new ToolStripMenuItem();
            duplicateConstructionVariant = new ToolStripMenuItem();
            renameConstructionVariant = new ToolStripMenuItem();
            constructionVariantSeparator = new ToolStripSeparator();
            deleteConstructionVariant = new ToolStripMenuItem();
            imageList1 = new ImageList(components);
            _layerContextMenu = new ContextMenuStrip(components);
            changeMaterialMenuItem = new ToolStripMenuItem();
            layerMenuSeparator = new ToolStripSeparator();
            deleteLayerMenuItem = new ToolStripMenuItem();
            _constructionBindingSource = new BindingSource(components);
            _constructionDataSet = new DataSet();
            layersTable = new DataTable();
            _heightColumn = new DataColumn();
            _angleColumn = new DataColumn();
            _minAngleColumn = new DataColumn();
            _modulusColumn = new DataColumn();
            _poissonColumn = new DataColumn();
            _materialDataColumn = new DataColumn();
            _layerTypeColumn = new DataColumn();
            _layerTypesTable = new DataTable();
            _layerTypeNameColumn = new DataColumn();
            _layerTypeValueColumn = new DataColumn();
            _constructionNameEditor = new TextBox();
            _borderedPanel = new BorderedPanel();
            _splitContainer = new SplitContainer();
            _constructionGrid = new GroupedDataGridView();
            _userChangesGridColumn = new DataGridViewTextBoxColumn();
            _nameGridColumn = new DataGridViewTextBoxColumn();
            _layerTypeGridColumn = new DataGridViewComboBoxColumn();
            _heightGridColumn = new DataGridViewTextBoxColumn();
            _angleGridColumn = new DataGridViewTextBoxColumn();
            _minAngleGridColumn = new DataGridViewTextBoxColumn();
            _modulusGridColumn = new DataGridViewTextBoxColumn();
            _poissonGridColumn = new DataGridViewTextBoxColumn();
            _youngModulusLayout = new TableLayoutPanel();
            _checkIndividualYoungModulus = new CheckBox();
            _individualModulusLink = new fq.ClickableLabel();
            _tbIndividualYoungModulus = new TextBox();
            _soilTypeGroup = new GroupBox();
            _soilTypeLink = new fq.ClickableLabel();
            _tbSoilType2YoungModulus = new TextBox();
            _rbSoilType2 = new RadioButton();
            _rbSoilType1 = new RadioButton();
            _propertiesGroup = new GroupBox();
            _propertiesPanel = new Panel();
            _constructionPropertyGrid = new PropertyGrid();
            _materialToolStrip = new ToolStrip();
            _resetMaterial = new ToolStripButton();
            _exportMaterial = new ToolStripButton();
            _noPropertiesLabel = new Label();
            _layersToolStrip = new ToolStrip();
            _newMaterial = new ToolStripButton();
            _changeMaterial = new ToolStripButton();
            _deleteRows = new ToolStripButton();
            _layersSeparator1 = new ToolStripSeparator();
            _moveRowUp = new ToolStripButton();
            _moveRowDown = new ToolStripButton();
            _layersSeparator2 = new ToolStripSeparator();
            _calculateConstructionButton = new ToolStripButton();
            _variantTabs = new PagingBar();
            _linkHost = new HelpTooltips.HelpProvider();
            _topPanel = new Panel();
            _modePanel = new Panel();
            _constructionModeBox = new ComboBox();
            _modeLabel = new Label();
            _constructionContextMenu.SuspendLayout();
            _layerContextMenu.SuspendLayout();
            ((ISupportInitialize)_constructionBindingSource).BeginInit();
            ((ISupportInitialize)_constructionDataSet).BeginInit();
            ((ISupportInitialize)layersTable).BeginInit();
            ((ISupportInitialize)_layerTypesTable).BeginInit();
            _borderedPanel.SuspendLayout();
            _splitContainer.Panel1.SuspendLayout();
            _splitContainer.Panel2.SuspendLayout();
            _splitContainer.SuspendLayout();
            ((ISupportInitialize)_constructionGrid).BeginInit();
            _youngModulusLayout.SuspendLayout();
            _soilTypeGroup.SuspendLayout();
            _propertiesGroup.SuspendLayout();
            _propertiesPanel.SuspendLayout();
            _materialToolStrip.SuspendLayout();
            _layersToolStrip.SuspendLayout();
            _topPanel.SuspendLayout();
            _modePanel.SuspendLayout();
            SuspendLayout();
            // 
            // _constructionContextMenu
            // 
            _linkHost.SetHelpDescription(_constructionContextMenu, "");
            _linkHost.SetHelpLink(_constructionContextMenu, "");
            _linkHost.SetHelpTitle(_constructionContextMenu, "");
            _constructionContextMenu.Items.AddRange(new ToolStripItem[] {
                appendConstructionVariant,
                duplicateConstructionVariant,
                renameConstructionVariant,
                constructionVariantSeparator,
                deleteConstructionVariant});
            _constructionContextMenu.Name = "_constructionContextMenu";
            _constructionContextMenu.Size = new Size(162, 98);
            // 
            // appendConstructionVariant
            // 
            _linkHost.SetHelpDescription(appendConstructionVariant, "");
            _linkHost.SetHelpLink(appendConstructionVariant, "");
            _linkHost.SetHelpTitle(appendConstructionVariant, "");
            appendConstructionVariant.Name = "appendConstructionVariant";
            appendConstructionVariant.Size = new Size(161, 22);
            appendConstructionVariant.Text = "";
            appendConstructionVariant.Click += new EventHandler(OnAppendConstructionClick);
            // 
            // duplicateConstructionVariant
            // 
            _linkHost.SetHelpDescription(duplicateConstructionVariant, "");
            _linkHost.SetHelpLink(duplicateConstructionVariant, "");
            _linkHost.SetHelpTitle(duplicateConstructionVariant, "");
            duplicateConstructionVariant.Name = "duplicateConstructionVariant";
            duplicateConstructionVariant.Size = new Size(161, 22);
            duplicateConstructionVariant.Text = "";
            duplicateConstructionVariant.Click += new EventHandler(OnDuplicateConstructionClick);
            // 
            // renameConstructionVariant
            // 
            _linkHost.SetHelpDescription(renameConstructionVariant, "");
            _linkHost.SetHelpLink(renameConstructionVariant, "");
            _linkHost.SetHelpTitle(renameConstructionVariant, "");
            renameConstructionVariant.Name = "renameConstructionVariant";
            renameConstructionVariant.Size = new Size(161, 22);
            renameConstructionVariant.Text = "";
            renameConstructionVariant.Click += new EventHandler(OnRenameConstructionClick);
            // 
            // constructionVariantSeparator
            // 
            _linkHost.SetHelpDescription(constructionVariantSeparator, "");
            _linkHost.SetHelpLink(constructionVariantSeparator, "");
            _linkHost.SetHelpTitle(constructionVariantSeparator, "");
            constructionVariantSeparator.Name = "constructionVariantSeparator";
            constructionVariantSeparator.Size = new Size(158, 6);
            // 
            // deleteConstructionVariant
            // 
            _linkHost.SetHelpDescription(deleteConstructionVariant, "");
            _linkHost.SetHelpLink(deleteConstructionVariant, "");
            _linkHost.SetHelpTitle(deleteConstructionVariant, "");
            deleteConstructionVariant.Name = "deleteConstructionVariant";
            deleteConstructionVariant.Size = new Size(161, 22);
            deleteConstructionVariant.Text = "";
            deleteConstructionVariant.Click += new EventHandler(OnDeleteConstructionClick);
            // 
            // imageList1
            // 
            imageList1.ImageStream = (ImageListStreamer)resources.GetObject("imageList1.ImageStream");
            imageList1.TransparentColor = Color.Transparent;
            imageList1.Images.SetKeyName(0, "");
            // 
            // _layerContextMenu
            // 
            _linkHost.SetHelpDescription(_layerContextMenu, "");
            _linkHost.SetHelpLink(_layerContextMenu, "");
            _linkHost.SetHelpTitle(_layerContextMenu, "");
            _layerContextMenu.Items.AddRange(new ToolStripItem[] {
                changeMaterialMenuItem,
                layerMenuSeparator,
                deleteLayerMenuItem});
            _layerContextMenu.Name = "_layerContextMenu";
            _layerContextMenu.Size = new Size(138, 54);
            // 
            // changeMaterialMenuItem
            // 
            _linkHost.SetHelpDescription(changeMaterialMenuItem, "");
            _linkHost.SetHelpLink(changeMaterialMenuItem, "");
            _linkHost.SetHelpTitle(changeMaterialMenuItem, "");
            changeMaterialMenuItem.Name = "changeMaterialMenuItem";
            changeMaterialMenuItem.Size = new Size(137, 22);
            changeMaterialMenuItem.Text = "";
            changeMaterialMenuItem.Click += new EventHandler(changeMaterialMenuItem_Click);
            // 
            // layerMenuSeparator
            // 
            _linkHost.SetHelpDescription(layerMenuSeparator, "");
            _linkHost.SetHelpLink(layerMenuSeparator, "");
            _linkHost.SetHelpTitle(layerMenuSeparator, "");
            layerMenuSeparator.Name = "layerMenuSeparator";
            layerMenuSeparator.Size = new Size(134, 6);
            // 
            // deleteLayerMenuItem
            // 
            _linkHost.SetHelpDescription(deleteLayerMenuItem, "");
            _linkHost.SetHelpLink(deleteLayerMenuItem, "");
            _linkHost.SetHelpTitle(deleteLayerMenuItem, "");
            deleteLayerMenuItem.Name = "deleteLayerMenuItem";
            deleteLayerMenuItem.Size = new Size(137, 22);
            deleteLayerMenuItem.Text = "";
            deleteLayerMenuItem.Click += new EventHandler(deleteLayerMenuItem_Click);
            // 
            // _constructionBindingSource
            // 
            _constructionBindingSource.DataSource = _constructionDataSet;
            _constructionBindingSource.DataMember = "Construction";
            // 
            // _constructionDataSet
            // 
            _constructionDataSet.DataSetName = "ConstructionDataSet";
            _constructionDataSet.Tables.AddRange(new DataTable[] {
                layersTable,
                _layerTypesTable});
            // 
            // layersTable
            // 
            layersTable.Columns.AddRange(new DataColumn[] {
                _heightColumn,
                _angleColumn,
                _minAngleColumn,
                _modulusColumn,
                _poissonColumn,
                _materialDataColumn,
                _layerTypeColumn});
            layersTable.TableName = "Construction";
            // 
            // _heightColumn
            // 
            _heightColumn.AllowDBNull = false;
            _heightColumn.Caption = "";
            _heightColumn.ColumnName = "Height";
            _heightColumn.DataType = typeof(double);
            _heightColumn.DefaultValue = 0.0;
            // 
            // _angleColumn
            // 
            _angleColumn.AllowDBNull = false;
            _angleColumn.Caption = "";
            _angleColumn.ColumnName = "Angle";
            _angleColumn.DataType = typeof(double);
            _angleColumn.DefaultValue = 0.0;
            // 
            // _minAngleColumn
            // 
            _minAngleColumn.AllowDBNull = false;
            _minAngleColumn.ColumnName = "MinAngle";
            _minAngleColumn.DataType = typeof(double);
            _minAngleColumn.DefaultValue = 0.0;
            // 
            // _modulusColumn
            // 
            _modulusColumn.AllowDBNull = false;
            _modulusColumn.ColumnName = "Modulus";
            _modulusColumn.DataType = typeof(double);
            _modulusColumn.DefaultValue = 0.0;
            // 
            // _poissonColumn
            // 
            _poissonColumn.AllowDBNull = false;
            _poissonColumn.ColumnName = "Poisson";
            _poissonColumn.DataType = typeof(double);
            _poissonColumn.DefaultValue = 0.0;
            // 
            // _materialDataColumn
            // 
            _materialDataColumn.ColumnName = "MaterialData";
            _materialDataColumn.DataType = typeof(object);
            // 
            // _layerTypeColumn
            // 
            _layerTypeColumn.AllowDBNull = false;
            _layerTypeColumn.ColumnName = "LayerType";
            _layerTypeColumn.DataType = typeof(int);
            _layerTypeColumn.DefaultValue = 0;
            // 
            // _layerTypesTable
            // 
            _layerTypesTable.Columns.AddRange(new DataColumn[] {
                _layerTypeNameColumn,
                _layerTypeValueColumn});
            _layerTypesTable.TableName = "LayerTypes";
            // 
            // _layerTypeNameColumn
            // 
            _layerTypeNameColumn.AllowDBNull = false;
            _layerTypeNameColumn.Caption = "";
            _layerTypeNameColumn.ColumnName = "Name";
            // 
            // _layerTypeValueColumn
            // 
            _layerTypeValueColumn.Caption = "";
            _layerTypeValueColumn.ColumnName = "Value";
            _layerTypeValueColumn.DataType = typeof(int);
            // 
            // _constructionNameEditor
            // 
            _linkHost.SetHelpDescription(_constructionNameEditor, "");
            _linkHost.SetHelpLink(_constructionNameEditor, "");
            _linkHost.SetHelpTitle(_constructionNameEditor, "");
            _constructionNameEditor.Location = new Point(363, 451);
            _constructionNameEditor.Multiline = true;
            _constructionNameEditor.Name = "_constructionNameEditor";
            _constructionNameEditor.Size = new Size(100, 23);
            _constructionNameEditor.TabIndex = 0;
            _constructionNameEditor.Visible = false;
            _constructionNameEditor.KeyDown += new KeyEventHandler(ConstructionEditorKeyDown);
            _constructionNameEditor.Leave += new EventHandler(ConstructionEditorLeave);
            // 
            // _borderedPanel
            // 
            _borderedPanel.Controls.Add(_splitContainer);
            _borderedPanel.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_borderedPanel, "");
            _linkHost.SetHelpLink(_borderedPanel, "");
            _linkHost.SetHelpTitle(_borderedPanel, "");
            _borderedPanel.Location = new Point(0, 43);
            _borderedPanel.Margin = new Padding(5);
            _borderedPanel.Name = "_borderedPanel";
            _borderedPanel.Padding = new Padding(5);
            _borderedPanel.Size = new Size(729, 398);
            _borderedPanel.TabIndex = 2;
            // 
            // _splitContainer
            // 
            _splitContainer.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_splitContainer, "");
            _linkHost.SetHelpLink(_splitContainer, "");
            _linkHost.SetHelpTitle(_splitContainer, "");
            _splitContainer.Location = new Point(5, 5);
            _splitContainer.Margin = new Padding(3, 4, 3, 4);
            _splitContainer.Name = "_splitContainer";
            // 
            // _splitContainer.Panel1
            // 
            _splitContainer.Panel1.Controls.Add(_constructionGrid);
            _splitContainer.Panel1.Controls.Add(_youngModulusLayout);
            _linkHost.SetHelpDescription(_splitContainer.Panel1, "");
            _linkHost.SetHelpLink(_splitContainer.Panel1, "");
            _linkHost.SetHelpTitle(_splitContainer.Panel1, "");
            // 
            // _splitContainer.Panel2
            // 
            _splitContainer.Panel2.Controls.Add(_propertiesGroup);
            _linkHost.SetHelpDescription(_splitContainer.Panel2, "");
            _linkHost.SetHelpLink(_splitContainer.Panel2, "");
            _linkHost.SetHelpTitle(_splitContainer.Panel2, "");
            _splitContainer.Size = new Size(719, 388);
            _splitContainer.SplitterDistance = 494;
            _splitContainer.SplitterWidth = 5;
            _splitContainer.TabIndex = 4;
            // 
            // _constructionGrid
            // 
            _constructionGrid.AllowUserToAddRows = false;
            _constructionGrid.AllowUserToDeleteRows = false;
            _constructionGrid.AllowUserToResizeRows = false;
            _constructionGrid.AutoGenerateColumns = false;
            _constructionGrid.BackgroundColor = SystemColors.Window;
            _constructionGrid.ActiveColumn = -1;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("", 9.75F);
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.Padding = new Padding(0, 15, 0, 15);
            headerCellStyle.SelectionBackColor = SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            _constructionGrid.ColumnHeadersDefaultCellStyle = headerCellStyle;
            _constructionGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _constructionGrid.Columns.AddRange(new DataGridViewColumn[] {
                _userChangesGridColumn,
                _nameGridColumn,
                _layerTypeGridColumn,
                _heightGridColumn,
                _angleGridColumn,
                _minAngleGridColumn,
                _modulusGridColumn,
                _poissonGridColumn});
            _constructionGrid.DataSource = _constructionBindingSource;
            _constructionGrid.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_constructionGrid, "");
            _linkHost.SetHelpLink(_constructionGrid, "");
            _linkHost.SetHelpTitle(_constructionGrid, "");
            _constructionGrid.Location = new Point(0, 0);
            _constructionGrid.Margin = new Padding(3, 4, 3, 4);
            _constructionGrid.MultiSelect = false;
            _constructionGrid.Name = "_constructionGrid";
            _constructionGrid.RowHeadersVisible = false;
            _constructionGrid.ShowCellToolTips = false;
            _constructionGrid.Size = new Size(494, 258);
            _constructionGrid.TabIndex = 0;
            _constructionGrid.ColumnClicked += new EventHandler<GroupedDataGridView.ColumnClickEventArgs2>(_constructionGrid_ColumnClicked);
            _constructionGrid.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(_constructionGrid_CellMouseDoubleClick);
            _constructionGrid.CellMouseDown += new DataGridViewCellMouseEventHandler(_constructionGrid_CellMouseDown);
            _constructionGrid.CellMouseEnter += new DataGridViewCellEventHandler(_constructionGrid_CellMouseEnter);
            _constructionGrid.CellMouseLeave += new DataGridViewCellEventHandler(_constructionGrid_CellMouseLeave);
            _constructionGrid.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(_constructionGrid_CellToolTipTextNeeded);
            _constructionGrid.DataError += new DataGridViewDataErrorEventHandler(_constructionGrid_DataError);
            _constructionGrid.SelectionChanged += new EventHandler(_constructionGrid_SelectionChanged);
            // 
            // _userChangesGridColumn
            // 
            userChangesCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            _userChangesGridColumn.DefaultCellStyle = userChangesCellStyle;
            _userChangesGridColumn.FillWeight = 20F;
            _userChangesGridColumn.HeaderText = "";
            _userChangesGridColumn.MinimumWidth = 20;
            _userChangesGridColumn.Name = "UserChanges1";
            _userChangesGridColumn.ReadOnly = true;
            _userChangesGridColumn.Resizable = DataGridViewTriState.False;
            _userChangesGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            _userChangesGridColumn.Width = 20;
            // 
            // _nameGridColumn
            // 
            _nameGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _nameGridColumn.FillWeight = 200F;
            _nameGridColumn.HeaderText = "";
            _nameGridColumn.MinimumWidth = 20;
            _nameGridColumn.Name = "Name";
            _nameGridColumn.ReadOnly = true;
            _nameGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _layerTypeGridColumn
            // 
            _layerTypeGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _layerTypeGridColumn.DataPropertyName = "LayerType";
            _layerTypeGridColumn.DataSource = _constructionDataSet;
            _layerTypeGridColumn.DisplayMember = "LayerTypes.Name";
            _layerTypeGridColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            _layerTypeGridColumn.HeaderText = "";
            _layerTypeGridColumn.Name = "_layerTypeGridColumn";
            _layerTypeGridColumn.ValueMember = "LayerTypes.Value";
            // 
            // _heightGridColumn
            // 
            _heightGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _heightGridColumn.DataPropertyName = "Height";
            _heightGridColumn.FillWeight = 50F;
            _heightGridColumn.HeaderText = "";
            _heightGridColumn.Name = "_heightGridColumn";
            _heightGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _angleGridColumn
            // 
            _angleGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _angleGridColumn.DataPropertyName = "Angle";
            _angleGridColumn.FillWeight = 105F;
            _angleGridColumn.HeaderText = "";
            _angleGridColumn.Name = "_angleGridColumn";
            _angleGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _minAngleGridColumn
            // 
            _minAngleGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _minAngleGridColumn.DataPropertyName = "MinAngle";
            _minAngleGridColumn.FillWeight = 105F;
            _minAngleGridColumn.HeaderText = "";
            _minAngleGridColumn.Name = "_minAngleGridColumn";
            _minAngleGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _modulusGridColumn
            // 
            _modulusGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _modulusGridColumn.DataPropertyName = "Modulus";
            _modulusGridColumn.FillWeight = 60F;
            _modulusGridColumn.HeaderText = "";
            _modulusGridColumn.Name = "_modulusGridColumn";
            _modulusGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _poissonGridColumn
            // 
            _poissonGridColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            _poissonGridColumn.DataPropertyName = "Poisson";
            _poissonGridColumn.FillWeight = 110F;
            _poissonGridColumn.HeaderText = "";
            _poissonGridColumn.Name = "_poissonGridColumn";
            _poissonGridColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // _youngModulusLayout
            // 
            _youngModulusLayout.ColumnCount = 3;
            _youngModulusLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _youngModulusLayout.ColumnStyles.Add(new ColumnStyle());
            _youngModulusLayout.ColumnStyles.Add(new ColumnStyle());
            _youngModulusLayout.Controls.Add(_checkIndividualYoungModulus, 0, 0);
            _youngModulusLayout.Controls.Add(_individualModulusLink, 2, 0);
            _youngModulusLayout.Controls.Add(_tbIndividualYoungModulus, 1, 0);
            _youngModulusLayout.Controls.Add(_soilTypeGroup, 0, 1);
            _youngModulusLayout.Dock = DockStyle.Bottom;
            _linkHost.SetHelpDescription(_youngModulusLayout, "");
            _linkHost.SetHelpLink(_youngModulusLayout, "");
            _linkHost.SetHelpTitle(_youngModulusLayout, "");
            _youngModulusLayout.Location = new Point(0, 258);
            _youngModulusLayout.Name = "_youngModulusLayout";
            _youngModulusLayout.RowCount = 2;
            _youngModulusLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _youngModulusLayout.RowStyles.Add(new RowStyle());
            _youngModulusLayout.Size = new Size(494, 130);
            _youngModulusLayout.TabIndex = 0;
            // 
            // _checkIndividualYoungModulus
            // 
            _checkIndividualYoungModulus.AutoSize = true;
            _checkIndividualYoungModulus.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_checkIndividualYoungModulus, "");
            _linkHost.SetHelpLink(_checkIndividualYoungModulus, "");
            _linkHost.SetHelpTitle(_checkIndividualYoungModulus, "");
            _checkIndividualYoungModulus.Location = new Point(3, 3);
            _checkIndividualYoungModulus.Name = "_checkIndividualYoungModulus";
            _checkIndividualYoungModulus.Size = new Size(393, 38);
            _checkIndividualYoungModulus.TabIndex = 0;
            _checkIndividualYoungModulus.Text = "";
            _checkIndividualYoungModulus.UseVisualStyleBackColor = true;
            _checkIndividualYoungModulus.CheckedChanged += new EventHandler(_youngModulusOption_CheckedChanged);
            // 
            // _individualModulusLink
            // 
            _individualModulusLink.AutoSize = true;
            _individualModulusLink.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_individualModulusLink, "");
            _linkHost.SetHelpLink(_individualModulusLink, "");
            _linkHost.SetHelpTitle(_individualModulusLink, "");
            _individualModulusLink.Location = new Point(468, 0);
            _individualModulusLink.Name = "_individualModulusLink";
            _individualModulusLink.Size = new Size(23, 44);
            _individualModulusLink.TabIndex = 2;
            _individualModulusLink.Text = "";
            _individualModulusLink.TextAlign = ContentAlignment.MiddleCenter;
            _individualModulusLink.Click += new EventHandler(MouseLink_Click);
            // 
            // _tbIndividualYoungModulus
            // 
            _tbIndividualYoungModulus.Anchor = AnchorStyles.None;
            _linkHost.SetHelpDescription(_tbIndividualYoungModulus, "");
            _linkHost.SetHelpLink(_tbIndividualYoungModulus, "");
            _linkHost.SetHelpTitle(_tbIndividualYoungModulus, "");
            _tbIndividualYoungModulus.Location = new Point(402, 10);
            _tbIndividualYoungModulus.MinimumSize = new Size(60, 20);
            _tbIndividualYoungModulus.Name = "_tbIndividualYoungModulus";
            _tbIndividualYoungModulus.Size = new Size(60, 23);
            _tbIndividualYoungModulus.TabIndex = 1;
            _tbIndividualYoungModulus.TextChanged += new EventHandler(_tbIndividualYoungModulus_TextChanged);
            _tbIndividualYoungModulus.Validated += new EventHandler(_tbIndividualYoungModulus_Validated);
            // 
            // _soilTypeGroup
            // 
            _youngModulusLayout.SetColumnSpan(_soilTypeGroup, 3);
            _soilTypeGroup.Controls.Add(_soilTypeLink);
            _soilTypeGroup.Controls.Add(_tbSoilType2YoungModulus);
            _soilTypeGroup.Controls.Add(_rbSoilType2);
            _soilTypeGroup.Controls.Add(_rbSoilType1);
            _soilTypeGroup.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_soilTypeGroup, "");
            _linkHost.SetHelpLink(_soilTypeGroup, "");
            _linkHost.SetHelpTitle(_soilTypeGroup, "");
            _soilTypeGroup.Location = new Point(3, 47);
            _soilTypeGroup.MinimumSize = new Size(488, 80);
            _soilTypeGroup.Name = "_soilTypeGroup";
            _soilTypeGroup.Size = new Size(488, 80);
            _soilTypeGroup.TabIndex = 3;
            _soilTypeGroup.TabStop = false;
            _soilTypeGroup.Text = "";
            // 
            // _soilTypeLink
            // 
            _soilTypeLink.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _soilTypeLink.AutoSize = true;
            _linkHost.SetHelpDescription(_soilTypeLink, "");
            _linkHost.SetHelpLink(_soilTypeLink, "");
            _linkHost.SetHelpTitle(_soilTypeLink, "");
            _soilTypeLink.Location = new Point(458, 50);
            _soilTypeLink.Name = "_soilTypeLink";
            _soilTypeLink.Size = new Size(23, 16);
            _soilTypeLink.TabIndex = 4;
            _soilTypeLink.Text = "";
            _soilTypeLink.TextAlign = ContentAlignment.MiddleCenter;
            _soilTypeLink.Click += new EventHandler(MouseLink_Click);
            // 
            // _tbSoilType2YoungModulus
            // 
            _tbSoilType2YoungModulus.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            _linkHost.SetHelpDescription(_tbSoilType2YoungModulus, "");
            _linkHost.SetHelpLink(_tbSoilType2YoungModulus, "");
            _linkHost.SetHelpTitle(_tbSoilType2YoungModulus, "");
            _tbSoilType2YoungModulus.Location = new Point(392, 47);
            _tbSoilType2YoungModulus.MinimumSize = new Size(60, 20);
            _tbSoilType2YoungModulus.Name = "_tbSoilType2YoungModulus";
            _tbSoilType2YoungModulus.Size = new Size(60, 23);
            _tbSoilType2YoungModulus.TabIndex = 3;
            _tbSoilType2YoungModulus.TextChanged += new EventHandler(_tbSoilType2YoungModulus_TextChanged);
            _tbSoilType2YoungModulus.Validated += new EventHandler(_tbSoilType2YoungModulus_Validated);
            // 
            // _rbSoilType2
            // 
            _rbSoilType2.AutoSize = true;
            _linkHost.SetHelpDescription(_rbSoilType2, "");
            _linkHost.SetHelpLink(_rbSoilType2, "");
            _linkHost.SetHelpTitle(_rbSoilType2, "");
            _rbSoilType2.Location = new Point(6, 48);
            _rbSoilType2.Name = "_rbSoilType2";
            _rbSoilType2.Size = new Size(356, 20);
            _rbSoilType2.TabIndex = 1;
            _rbSoilType2.TabStop = true;
            _rbSoilType2.Text = "";
            _rbSoilType2.UseVisualStyleBackColor = true;
            // 
            // _rbSoilType1
            // 
            _rbSoilType1.AutoSize = true;
            _linkHost.SetHelpDescription(_rbSoilType1, "");
            _linkHost.SetHelpLink(_rbSoilType1, "");
            _linkHost.SetHelpTitle(_rbSoilType1, "");
            _rbSoilType1.Location = new Point(6, 22);
            _rbSoilType1.Name = "_rbSoilType1";
            _rbSoilType1.Size = new Size(343, 20);
            _rbSoilType1.TabIndex = 0;
            _rbSoilType1.TabStop = true;
            _rbSoilType1.Text = "";
            _rbSoilType1.UseVisualStyleBackColor = true;
            _rbSoilType1.CheckedChanged += new EventHandler(_youngModulusOption_CheckedChanged);
            // 
            // _propertiesGroup
            // 
            _propertiesGroup.Controls.Add(_propertiesPanel);
            _propertiesGroup.Controls.Add(_noPropertiesLabel);
            _propertiesGroup.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_propertiesGroup, "");
            _linkHost.SetHelpLink(_propertiesGroup, "");
            _linkHost.SetHelpTitle(_propertiesGroup, "");
            _propertiesGroup.Location = new Point(0, 0);
            _propertiesGroup.Margin = new Padding(3, 4, 3, 4);
            _propertiesGroup.Name = "_propertiesGroup";
            _propertiesGroup.Padding = new Padding(3, 4, 3, 4);
            _propertiesGroup.Size = new Size(220, 388);
            _propertiesGroup.TabIndex = 1;
            _propertiesGroup.TabStop = false;
            _propertiesGroup.Text = "";
            // 
            // _propertiesPanel
            // 
            _propertiesPanel.BackColor = SystemColors.Control;
            _propertiesPanel.Controls.Add(_constructionPropertyGrid);
            _propertiesPanel.Controls.Add(_materialToolStrip);
            _propertiesPanel.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_propertiesPanel, "");
            _linkHost.SetHelpLink(_propertiesPanel, "");
            _linkHost.SetHelpTitle(_propertiesPanel, "");
            _propertiesPanel.Location = new Point(3, 20);
            _propertiesPanel.Name = "_propertiesPanel";
            _propertiesPanel.Padding = new Padding(6);
            _propertiesPanel.Size = new Size(214, 364);
            _propertiesPanel.TabIndex = 2;
            // 
            // _constructionPropertyGrid
            // 
            _constructionPropertyGrid.CommandsVisibleIfAvailable = false;
            _constructionPropertyGrid.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_constructionPropertyGrid, "");
            _linkHost.SetHelpLink(_constructionPropertyGrid, "");
            _linkHost.SetHelpTitle(_constructionPropertyGrid, "");
            _constructionPropertyGrid.HelpVisible = false;
            _constructionPropertyGrid.Location = new Point(6, 29);
            _constructionPropertyGrid.Margin = new Padding(3, 4, 3, 4);
            _constructionPropertyGrid.Name = "_constructionPropertyGrid";
            _constructionPropertyGrid.Size = new Size(202, 329);
            _constructionPropertyGrid.TabIndex = 0;
            _constructionPropertyGrid.ToolbarVisible = false;
            _constructionPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(_constructionPropertyGrid_PropertyValueChanged);
            // 
            // _materialToolStrip
            // 
            _linkHost.SetHelpDescription(_materialToolStrip, "");
            _linkHost.SetHelpLink(_materialToolStrip, "");
            _linkHost.SetHelpTitle(_materialToolStrip, "");
            _materialToolStrip.Items.AddRange(new ToolStripItem[] {
                _resetMaterial,
                _exportMaterial});
            _materialToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            _materialToolStrip.Location = new Point(6, 6);
            _materialToolStrip.Name = "_materialToolStrip";
            _materialToolStrip.ShowItemToolTips = false;
            _materialToolStrip.Size = new Size(202, 23);
            _materialToolStrip.TabIndex = 1;
            _materialToolStrip.Text = "";
            // 
            // _resetMaterial
            // 
            _resetMaterial.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_resetMaterial, "");
            _linkHost.SetHelpLink(_resetMaterial, "");
            _linkHost.SetHelpTitle(_resetMaterial, "");
            _resetMaterial.Image = Resources.default_material;
            _resetMaterial.ImageTransparentColor = Color.Magenta;
            _resetMaterial.Name = "_resetMaterial";
            _resetMaterial.Size = new Size(23, 20);
            _resetMaterial.Text = "";
            _resetMaterial.Click += new EventHandler(_resetMaterial_Click);
            // 
            // _exportMaterial
            // 
            _exportMaterial.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_exportMaterial, "");
            _linkHost.SetHelpLink(_exportMaterial, "");
            _linkHost.SetHelpTitle(_exportMaterial, "");
            _exportMaterial.Image = Resources.material_to_library;
            _exportMaterial.ImageTransparentColor = Color.Magenta;
            _exportMaterial.Name = "_exportMaterial";
            _exportMaterial.Size = new Size(23, 20);
            _exportMaterial.Text = "";
            _exportMaterial.Click += new EventHandler(_exportMaterial_Click);
            // 
            // _noPropertiesLabel
            // 
            _noPropertiesLabel.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_noPropertiesLabel, "");
            _linkHost.SetHelpLink(_noPropertiesLabel, "");
            _linkHost.SetHelpTitle(_noPropertiesLabel, "");
            _noPropertiesLabel.Location = new Point(3, 20);
            _noPropertiesLabel.Name = "_noPropertiesLabel";
            _noPropertiesLabel.Size = new Size(214, 364);
            _noPropertiesLabel.TabIndex = 1;
            _noPropertiesLabel.Text = "";
            _noPropertiesLabel.TextAlign = ContentAlignment.MiddleCenter;
            _noPropertiesLabel.Visible = false;
            // 
            // _layersToolStrip
            // 
            _layersToolStrip.Dock = DockStyle.Left;
            _linkHost.SetHelpDescription(_layersToolStrip, "");
            _linkHost.SetHelpLink(_layersToolStrip, "");
            _linkHost.SetHelpTitle(_layersToolStrip, "");
            _layersToolStrip.Items.AddRange(new ToolStripItem[] {
                _newMaterial,
                _changeMaterial,
                _deleteRows,
                _layersSeparator1,
                _moveRowUp,
                _moveRowDown,
                _layersSeparator2,
                _calculateConstructionButton});
            _layersToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            _layersToolStrip.Location = new Point(0, 0);
            _layersToolStrip.Name = "_layersToolStrip";
            _layersToolStrip.ShowItemToolTips = false;
            _layersToolStrip.Size = new Size(253, 43);
            _layersToolStrip.Stretch = true;
            _layersToolStrip.TabIndex = 5;
            // 
            // _newMaterial
            // 
            _newMaterial.AutoSize = false;
            _newMaterial.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_newMaterial, "");
            _linkHost.SetHelpLink(_newMaterial, "");
            _linkHost.SetHelpTitle(_newMaterial, "");
            _newMaterial.Image = Resources.add_layer_32;
            _newMaterial.ImageScaling = ToolStripItemImageScaling.None;
            _newMaterial.ImageTransparentColor = Color.Magenta;
            _newMaterial.Name = "_newMaterial";
            _newMaterial.Size = new Size(40, 40);
            _newMaterial.Text = "";
            _newMaterial.Click += new EventHandler(_newMaterial_Click);
            // 
            // _changeMaterial
            // 
            _changeMaterial.AutoSize = false;
            _changeMaterial.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_changeMaterial, "");
            _linkHost.SetHelpLink(_changeMaterial, "");
            _linkHost.SetHelpTitle(_changeMaterial, "");
            _changeMaterial.Image = Resources.edit_layer_32;
            _changeMaterial.ImageScaling = ToolStripItemImageScaling.None;
            _changeMaterial.ImageTransparentColor = Color.Magenta;
            _changeMaterial.Name = "_changeMaterial";
            _changeMaterial.Size = new Size(40, 40);
            _changeMaterial.Text = "";
            _changeMaterial.Click += new EventHandler(_changeMaterial_Click);
            // 
            // _deleteRows
            // 
            _deleteRows.AutoSize = false;
            _deleteRows.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_deleteRows, "");
            _linkHost.SetHelpLink(_deleteRows, "");
            _linkHost.SetHelpTitle(_deleteRows, "");
            _deleteRows.Image = Resources.remove_layer_32;
            _deleteRows.ImageScaling = ToolStripItemImageScaling.None;
            _deleteRows.ImageTransparentColor = Color.Magenta;
            _deleteRows.Name = "_deleteRows";
            _deleteRows.Size = new Size(40, 40);
            _deleteRows.Text = "";
            _deleteRows.Click += new EventHandler(_deleteRows_Click);
            // 
            // _layersSeparator1
            // 
            _layersSeparator1.AutoSize = false;
            _linkHost.SetHelpDescription(_layersSeparator1, "");
            _linkHost.SetHelpLink(_layersSeparator1, "");
            _linkHost.SetHelpTitle(_layersSeparator1, "");
            _layersSeparator1.Name = "_layersSeparator1";
            _layersSeparator1.Size = new Size(6, 40);
            // 
            // _moveRowUp
            // 
            _moveRowUp.AutoSize = false;
            _moveRowUp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_moveRowUp, "");
            _linkHost.SetHelpLink(_moveRowUp, "");
            _linkHost.SetHelpTitle(_moveRowUp, "");
            _moveRowUp.Image = Resources.move_layer_up_32;
            _moveRowUp.ImageScaling = ToolStripItemImageScaling.None;
            _moveRowUp.ImageTransparentColor = Color.Magenta;
            _moveRowUp.Name = "_moveRowUp";
            _moveRowUp.Size = new Size(40, 40);
            _moveRowUp.Text = "";
            _moveRowUp.Click += new EventHandler(_moveRowUp_Click);
            // 
            // _moveRowDown
            // 
            _moveRowDown.AutoSize = false;
            _moveRowDown.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_moveRowDown, "");
            _linkHost.SetHelpLink(_moveRowDown, "");
            _linkHost.SetHelpTitle(_moveRowDown, "");
            _moveRowDown.Image = Resources.move_layer_down_32;
            _moveRowDown.ImageScaling = ToolStripItemImageScaling.None;
            _moveRowDown.ImageTransparentColor = Color.Magenta;
            _moveRowDown.Name = "_moveRowDown";
            _moveRowDown.Size = new Size(40, 40);
            _moveRowDown.Text = "";
            _moveRowDown.Click += new EventHandler(_moveRowDown_Click);
            // 
            // _layersSeparator2
            // 
            _layersSeparator2.AutoSize = false;
            _linkHost.SetHelpDescription(_layersSeparator2, "");
            _linkHost.SetHelpLink(_layersSeparator2, "");
            _linkHost.SetHelpTitle(_layersSeparator2, "");
            _layersSeparator2.Name = "_layersSeparator2";
            _layersSeparator2.Size = new Size(6, 40);
            // 
            // _calculateConstructionButton
            // 
            _calculateConstructionButton.AutoSize = false;
            _calculateConstructionButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            _linkHost.SetHelpDescription(_calculateConstructionButton, "");
            _linkHost.SetHelpLink(_calculateConstructionButton, "");
            _linkHost.SetHelpTitle(_calculateConstructionButton, "");
            _calculateConstructionButton.Image = Resources.find_out_construction_32;
            _calculateConstructionButton.ImageScaling = ToolStripItemImageScaling.None;
            _calculateConstructionButton.ImageTransparentColor = Color.Magenta;
            _calculateConstructionButton.Name = "_calculateConstructionButton";
            _calculateConstructionButton.Size = new Size(40, 40);
            _calculateConstructionButton.Text = "";
            _calculateConstructionButton.Click += new EventHandler(_calculateConstructionButton_Click);
            // 
            // _variantTabs
            // 
            _variantTabs.Dock = DockStyle.Bottom;
            _linkHost.SetHelpDescription(_variantTabs, "");
            _linkHost.SetHelpLink(_variantTabs, "");
            _linkHost.SetHelpTitle(_variantTabs, "");
            _variantTabs.Location = new Point(0, 441);
            _variantTabs.Name = "_variantTabs";
            _variantTabs.SetSelectedIndex(0);
            _variantTabs.Size = new Size(729, 36);
            _variantTabs.TabIndex = 1;
            _variantTabs.Text = "";
            _variantTabs.SelectedIndexChanged += new EventHandler(_variantTabs_SelectedIndexChanged);
            _variantTabs.AddRequested += new EventHandler(_variantTabs_AddRequested);
            _variantTabs.MouseUp += new MouseEventHandler(_variantTabs_MouseUp);
            // 
            // _linkHost
            // 
            _linkHost.BasePath = "";
            // 
            // _topPanel
            // 
            _topPanel.Controls.Add(_modePanel);
            _topPanel.Controls.Add(_modeLabel);
            _topPanel.Controls.Add(_layersToolStrip);
            _topPanel.Dock = DockStyle.Top;
            _linkHost.SetHelpDescription(_topPanel, "");
            _linkHost.SetHelpLink(_topPanel, "");
            _linkHost.SetHelpTitle(_topPanel, "");
            _topPanel.Location = new Point(0, 0);
            _topPanel.Name = "_topPanel";
            _topPanel.Size = new Size(729, 43);
            _topPanel.TabIndex = 6;
            // 
            // _modePanel
            // 
            _modePanel.Controls.Add(_constructionModeBox);
            _modePanel.Dock = DockStyle.Fill;
            _linkHost.SetHelpDescription(_modePanel, "");
            _linkHost.SetHelpLink(_modePanel, "");
            _linkHost.SetHelpTitle(_modePanel, "");
            _modePanel.Location = new Point(363, 0);
            _modePanel.Name = "_modePanel";
            _modePanel.Size = new Size(366, 43);
            _modePanel.TabIndex = 7;
            // 
            // _constructionModeBox
            // 
            _constructionModeBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            _constructionModeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            _constructionModeBox.FormattingEnabled = true;
            _linkHost.SetHelpDescription(_constructionModeBox, "");
            _linkHost.SetHelpLink(_constructionModeBox, "");
            _linkHost.SetHelpTitle(_constructionModeBox, "");
            _constructionModeBox.Items.AddRange(new object[] {
                "",
                ""});
            _constructionModeBox.Location = new Point(6, 10);
            _constructionModeBox.Name = "_constructionModeBox";
            _constructionModeBox.Size = new Size(130, 24);
            _constructionModeBox.TabIndex = 0;
            _constructionModeBox.SelectedIndexChanged += new EventHandler(_constructionModeBox_SelectedIndexChanged);
            // 
            // _modeLabel
            // 
            _modeLabel.Dock = DockStyle.Left;
            _linkHost.SetHelpDescription(_modeLabel, "");
            _linkHost.SetHelpLink(_modeLabel, "");
            _linkHost.SetHelpTitle(_modeLabel, "");
            _modeLabel.Location = new Point(253, 0);
            _modeLabel.Name = "_modeLabel";
            _modeLabel.Size = new Size(110, 43);
            _modeLabel.TabIndex = 6;
            _modeLabel.Text = "";
            _modeLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // ConstructionLayersEditor
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_constructionNameEditor);
            Controls.Add(_borderedPanel);
            Controls.Add(_topPanel);
            Controls.Add(_variantTabs);
            _linkHost.SetHelpDescription(this, "");
            _linkHost.SetHelpLink(this, "");
            _linkHost.SetHelpTitle(this, "");
            Name = "ConstructionLayersEditor";
            Size = new Size(729, 477);
            _constructionContextMenu.ResumeLayout(false);
            _layerContextMenu.ResumeLayout(false);
            ((ISupportInitialize)_constructionBindingSource).EndInit();
            ((ISupportInitialize)_constructionDataSet).EndInit();
            ((ISupportInitialize)layersTable).EndInit();
            ((ISupportInitialize)_layerTypesTable).EndInit();
            _borderedPanel.ResumeLayout(false);
            _splitContainer.Panel1.ResumeLayout(false);
            _splitContainer.Panel2.ResumeLayout(false);
            _splitContainer.ResumeLayout(false);
            ((ISupportInitialize)_constructionGrid).EndInit();
            _youngModulusLayout.ResumeLayout(false);
            _youngModulusLayout.PerformLayout();
            _soilTypeGroup.ResumeLayout(false);
            _soilTypeGroup.PerformLayout();
            _propertiesGroup.ResumeLayout(false);
            _propertiesPanel.ResumeLayout(false);
            _propertiesPanel.PerformLayout();
            _materialToolStrip.ResumeLayout(false);
            _materialToolStrip.PerformLayout();
            _layersToolStrip.ResumeLayout(false);
            _layersToolStrip.PerformLayout();
            _topPanel.ResumeLayout(false);
            _topPanel.PerformLayout();
            _modePanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Carries the session and the editor into the run. RunCalculation is the callback
        /// PromptOptions receives for opening the session's calculation options.
        /// </summary>
        private sealed class CalculationContext
        {
            public SolutionCalculationSession solution;
            public ConstructionLayersEditor Owner;

            public void RunCalculation()
            {
                CalculationOptionsDialog.EditCalculationOptions(solution);
            }
        }

        /// <summary>
        /// Holds the calculation names: first every name for the prompt, then only the enabled ones
        /// for the runs.
        /// </summary>
        private sealed class CalculationInputs
        {
            public string[] calculations;
        }

        /// <summary>
        /// State shared by the picker callbacks. layers is the stored layer list, and temp_layers
        /// is the working copy whose heights each callback overwrites with the variant's
        /// LayerHeights before it runs the enabled calculations. Each call rewrites every height,
        /// so the callbacks may come in any order.
        /// </summary>
        private sealed class LayerRunContext
        {
            public CalculationInputs Inputs;
            public CalculationContext Context;
            public IList<ConstructionLayer> layers;
            public List<ConstructionLayer> temp_layers;

            /// <summary>
            /// Runs the variant and, if there are no errors, writes its result to the editor's
            /// report section. A null result shows a failure message.
            /// </summary>
            public void ApplyAndReport(PavementUtilities.SolutionResult v)
            {
                for (int i = 0; i < temp_layers.Count; i++)
                {
                    ConstructionLayer cl = temp_layers[i];
                    temp_layers[i] = new ConstructionLayer(cl.Material, cl.LayerType, v.LayerHeights[i], cl.Price, cl.AgeFactor);
                }

                CalculationResult res;
                PavementUtilities.ExecuteWithLayers(Context.solution, Inputs.calculations, temp_layers, out res);

                if (res == null)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                if (!res.HasErrors)
                    Context.Owner._reportSection.WriteResultSection(res, 65535);
            }

            /// <summary>
            /// Exports a report for the variant through a template. TryHeartbeat must succeed
            /// first, and a false result from RejectInDemoMode ends without export. Export
            /// exceptions are shown as messages, and the output file is opened only when requested.
            /// </summary>
            public void OpenReport(PavementUtilities.SolutionResult v)
            {
                if (!UserPreferences.Instance.TryHeartbeat())
                {
                    MessageBoxes.ShowMessage(Resources.sHaspNotFound);
                    return;
                }

                for (int i = 0; i < temp_layers.Count; i++)
                {
                    ConstructionLayer cl = temp_layers[i];
                    temp_layers[i] = new ConstructionLayer(cl.Material, cl.LayerType, v.LayerHeights[i], cl.Price, cl.AgeFactor);
                }

                CalculationResult res;
                PavementUtilities.ExecuteWithLayers(Context.solution, Inputs.calculations, temp_layers, out res);

                bool openAfterExport;
                string templatePath;
                string outputPath;
                // The dialog returns the template, the output path and whether to open the file
                // afterwards.
                if (!TemplateManagerDialog.RejectInDemoMode(Context.solution.GetSolution(), out openAfterExport, out templatePath, out outputPath))
                    return;

                CalculationReport report = new CalculationReport(res);
                try
                {
                    report.Execute(templatePath, outputPath);
                    if (openAfterExport)
                        Process.Start(outputPath);
                }
                catch (Exception ex)
                {
                    MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }

            /// <summary>
            /// Shows a preview of the variant's result, titled with the name of the group at the
            /// session's view position.
            /// </summary>
            public void ShowResultDetails(PavementUtilities.SolutionResult v)
            {
                for (int i = 0; i < temp_layers.Count; i++)
                {
                    ConstructionLayer cl = temp_layers[i];
                    temp_layers[i] = new ConstructionLayer(cl.Material, cl.LayerType, v.LayerHeights[i], cl.Price, cl.AgeFactor);
                }

                CalculationResult res;
                PavementUtilities.ExecuteWithLayers(Context.solution, Inputs.calculations, temp_layers, out res);

                if (!res.HasErrors)
                {
                    DrawingPreviewForm.ShowExportUnavailable(res, Context.solution.GetState().GetGroup(Context.solution.GetViewPosition()).GetName());
                }
            }

            /// <summary>
            /// Builds the report table rows with the variant heights. Returns null on errors or
            /// missing results.
            /// </summary>
            public IList<string[]> BuildReportRows(PavementUtilities.SolutionResult v)
            {
                for (int i = 0; i < temp_layers.Count; i++)
                {
                    ConstructionLayer cl = temp_layers[i];
                    temp_layers[i] = new ConstructionLayer(cl.Material, cl.LayerType, v.LayerHeights[i], cl.Price, cl.AgeFactor);
                }

                CalculationResult res;
                PavementUtilities.ExecuteWithLayers(Context.solution, Inputs.calculations, temp_layers, out res);

                // A result with errors yields null instead of a partial table.
                if (res.HasErrors)
                    return null;

                IList<ResultCalculationItem> items = res.GetValue<IList<ResultCalculationItem>>("", null);
                IList<MaterialParametersLayer> parameters = res.GetValue<IList<MaterialParametersLayer>>("", null);

                if (items == null || parameters == null)
                    return null;

                // Each row has eight strings: the 1-based layer number, the caption, the height
                // formatted by FloatToStr with 0, and then the section name, MinValue, RealValue,
                // Kpr and Kprtr for criteria in ConditionKeys, or five empty strings otherwise.
                // LayerIndex 0 gives "1".
                List<string[]> node = new List<string[]>();

                for (int i = 0; i < items.Count; i++)
                {
                    ResultCalculationItem layer = items[i];
                    // Parameters are looked up by the item's LayerIndex, not by position, so
                    // several items can refer to the same layer.
                    MaterialParametersLayer cl = parameters[layer.LayerIndex];

                    if (ReportValueHelpers.ConditionKeys.Contains(layer.Cryteria))
                        node.Add(new string[] { (layer.LayerIndex + 1).ToString(), cl.Caption, ValueConverter.FloatToStr(cl.Height, 0), ReportLabels.ReportSectionName(layer.Cryteria), layer.MinValue, layer.RealValue, layer.Kpr, layer.Kprtr });
                    else
                        node.Add(new string[] { (layer.LayerIndex + 1).ToString(), cl.Caption, ValueConverter.FloatToStr(cl.Height, 0), string.Empty, string.Empty, string.Empty, string.Empty, string.Empty });
                }
                // Rows are sorted with SortOrderComparer.Ascending before being returned.
                node.Sort(ReportValueHelpers.SortOrderComparer.Ascending);

                return node;
            }
        }
    }
}
