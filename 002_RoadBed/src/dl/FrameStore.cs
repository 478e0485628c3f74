/*
 * Edits the layer variants of a road construction in a WinForms form. Each variant is a
 * ReinforcementGroup in the document's settings and appears as one page of m_VariantsBar. The
 * selected group is copied into the m_CellsSource table, which feeds the grid through
 * m_CellsBindingSource. Any edit is written back with SaveLayersToVariant, and
 * UpdatePavementConstructionCache then rebuilds the ConstructionLayer list in the general
 * calculation and reruns the calculations. UpdateConstructionMaterials then refreshes the name and
 * changed-mark columns. m_SuspendLoad is set whenever code fills the table or controls, so that
 * event handlers don't write half-loaded state back into the document.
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
using App.Calculations;
using App.Dialogs3;
using App.Materials2;
using App.Optimization;
using App.Preferences;
using BorderedPanels;
using CalculationModel;
using Calculations.Variants;
using Dialogs.Templates;
using Documents;
using DrawingPreview;
using Forms;
using fq;
using Grids;
using Labels;
using LayerSolver;
using MaterialPicker;
using Messages;
using Paging;
using ReinforcementGroups;
using ReinforcementItems;
using ReportBuilders;
using ReportSections;
using ReportSelection;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Wrappers;
using Solutions3;
using StrengthReports;

namespace dl
{
    internal class FrameStore : ManagedForm
    {
        private const int colFindCellValueDefinedRelative = 1;
        private const int colFindCellValueWrongColumnId = 2;
        private const int colFindCellValueNoValues = 3;
        private const int colFindCellValueExcluded = 4;
        private const int colFindCellValueNoParentColumnId = 5;
        private const int colFindCellValueNoData = 6;
        private const int colFindCellValueException = 7;

        /// <summary>
        /// Names of the m_CellsSource columns. InitializeComponent adds them as Height, Price,
        /// MaxHeight, MinHeight, Step, Data, LayerType, and every object array passed to Rows.Add
        /// here follows that order.
        /// </summary>
        private const string ColumnHeight = "CellHeight";
        private const string ColumnPrice = "CellPrice";
        private const string ColumnMaxHeight = "CellMaxHeight";
        private const string ColumnMinHeight = "CellMinHeight";
        private const string ColumnStep = "CellStep";
        private const string ColumnData = "CellData";
        private const string ColumnLayerType = "CellLayerType";

        /// <summary>
        /// Keys under which values are stored in or read from the general calculation and the
        /// calculation results.
        /// </summary>
        private const string KeyLayers = "ConstructionLayers";
        private const string KeyConstructionOptions = "ConstructionOptions";
        private const string KeyOverrideValue = "ConstructionOverrideValue";
        private const string KeyFrostHazingValue = "FrostHazingValue";
        private const string KeyMaterialParameters = "MaterialParametersLayers";
        private const string KeyResultItems = "ResultCalculationItems";
        private const string KeyRequiredModulus = "RequiredModulus";
        private const string KeyRoadBedType = "RoadBedType";
        private const string KeyCalculationOptions = "CalculationOptions";
        private const string KeyReplacementDepth = "ReplacementDepth";
        private const string KeyFreezingDepth = "FreezingDepth";
        private const string KeyLoading = "Loading";
        private const string KeyCategory = "Category";
        private const string KeyZone = "Zone";

        /// <summary>
        /// Calculations that UpdateCachedValues runs, in this order, to get the per-layer material
        /// parameters.
        /// </summary>
        private const string CalculationGeneral = "GeneralCalculation";
        private const string CalculationMaterials = "MaterialsCalculation";
        private const string CalculationConstruction = "ConstructionCalculation";

        /// <summary>
        /// Module names passed to CreateModule. The first gives the material library and the second
        /// gives the user's own material library.
        /// </summary>
        private const string ModuleMaterials = "Materials";
        private const string ModuleUserMaterials = "UserMaterials";
        /// <summary>
        /// Appended to the source variant's name before GenerateUniqueName makes the name of a copy
        /// unique.
        /// </summary>
        private const string CopySuffix = " - копия";
        /// <summary>
        /// Shown in the image column when a layer's material has user changes, and cleared to an
        /// empty string when it has none.
        /// </summary>
        private const string ChangedMark = "*";

        /// <summary>
        /// Single-bit ConstructionOptions flags, tested as (options &amp; flag) == flag.
        /// SaveCalculationOptions writes them and LoadVariant reads them back.
        /// </summary>
        private const ConstructionOptions OverrideValueOption = (ConstructionOptions)2048;
        private const ConstructionOptions MaxFormulaOption = (ConstructionOptions)4096;
        private const ConstructionOptions RightWayOption = (ConstructionOptions)8192;
        /// <summary>
        /// CalculationOptions flags read from the general calculation or from a calculation result.
        /// </summary>
        private const CalculationOptions VariantCompareOption = (CalculationOptions)64;
        private const CalculationOptions StartFromMinimumOption = (CalculationOptions)8192;
        /// <summary>
        /// A Variable layer's height is searched between its min and max columns. Any other type
        /// uses its single height as both bounds (FindOutConstruction) and is refused by
        /// AssignLinkedGround_Click when it is Fixed.
        /// </summary>
        private const LayerType VariableLayerType = (LayerType)0;
        private const LayerType FixedLayerType = (LayerType)1;

        /// <summary>
        /// Returned by DoGetModified. It is set by each edit handler and by DoSetModified.
        /// </summary>
        private bool m_Modified;
        /// <summary>
        /// True only while DoInit sets the mode combo from the document, so that
        /// ModeComboBox_SelectedIndexChanged doesn't call SetLocked with the value it just read.
        /// </summary>
        private bool m_Initializing;
        /// <summary>
        /// Set while code fills the table, the grid cells or the option controls. Selection,
        /// checked, text and row handlers that test it then skip saving.
        /// </summary>
        private bool m_SuspendLoad;
        /// <summary>
        /// Grid row whose material is shown in the property grid, or -1 with no selection.
        /// LoadVariant resets an out-of-range value to 0.
        /// </summary>
        private int m_SelectedRowIndex;
        /// <summary>
        /// Report section that receives the result sections written by FindOutConstruction and its
        /// show-report callback.
        /// </summary>
        private ReportSectionBase mInfoView;
        /// <summary>
        /// Shared cell styles that UpdateCellsReadOnly assigns. The read-only style only changes
        /// the background colour.
        /// </summary>
        private DataGridViewCellStyle m_EditableStyle;
        private DataGridViewCellStyle m_ReadOnlyStyle;
        /// <summary>
        /// Index of the variant page under the last right click, or null. The add, copy, rename and
        /// delete handlers act on it and clear it.
        /// </summary>
        private int? m_ContextRowForActions;

        private IContainer components;
        private ContextMenuStrip m_CellsContextMenuStrip;
        private ToolStripMenuItem m_AddCellToolStripMenuItem;
        private ToolStripMenuItem m_InsertCellToolStripMenuItem;
        private ToolStripMenuItem m_ModifyCellToolStripMenuItem;
        private ToolStripSeparator m_ModifyCellToolStripSeparator;
        private ToolStripMenuItem m_DeleteCellToolStripMenuItem;
        private TextBox m_RowValueEditTextBox;
        private ImageList m_CellsImageList;
        private PagingBar m_VariantsBar;
        private BorderedPanel m_BorderedPanel;
        private SplitContainer m_UI;
        private GroupedDataGridView m_CellsView;
        private ContextMenuStrip m_CellsView_ContextMenuStrip;
        private ToolStripMenuItem m_CopyCellValueToolStripMenuItem;
        private ToolStripSeparator m_CopyCellValueToolStripSeparator;
        private ToolStripMenuItem m_DefaultMaterialToolStripMenuItem;
        private DataSet m_Store;
        public DataTable m_CellsSource;
        private DataColumn m_CellHeight;
        private DataColumn m_CellPrice;
        private DataColumn m_CellMaxHeight;
        private DataColumn m_CellMinHeight;
        private DataColumn m_CellStep;
        private DataColumn m_CellData;
        private GroupBox m_CellsGroupBox;
        private Label m_CellsGroupBoxLabel;
        private PropertyGrid m_CellPropertyGrid;
        private ToolStrip m_CellsToolStrip;
        private ToolStripButton m_AddOrEditCellToolStripButton;
        private ToolStripButton m_ModifyCellToolStripButton;
        private ToolStripButton m_DeleteCellToolStripButton;
        private ToolStripSeparator m_ToolStripSeparator48;
        private ToolStripButton m_ToolStripButton16;
        private ToolStripButton m_ToolStripButton17;
        private ToolStripSeparator m_AddOrEditCellToolStripSeparator;
        private BindingSource m_CellsBindingSource;
        private Panel m_CellsViewPanel;
        private ToolStrip m_CellPropertyGridToolStrip;
        private ToolStripButton m_ResetCellPropertyToolStripButton;
        private HelpTooltips.HelpProvider m_HelpProvider;
        private ToolStripButton m_SaveMaterialToLibraryToolStripButton;
        private ToolStripButton m_FindOutConstructionParameters;
        private Panel m_CellsGroupBoxPanel;
        private Label m_ConstructionTypeLabel;
        private Panel m_ConstructionTypePanel;
        private ComboBox m_NaturalOrEmbankmentBedComboBox;
        private TableLayoutPanel m_CellsViewLayoutPanel;
        private CheckBox m_OverrideColumnIdCheckBox;
        private TextBox m_VariantDefaultColumnIdEdit;
        private ClickableLabel m_OverrideColumnIdInfoLabel;
        private DataColumn m_CellLayerType;
        private DataTable m_DefaultMaterials;
        private DataColumn m_DefaultMaterialsNameColumn;
        private DataColumn m_DefaultMaterialsValueColumn;
        private DataGridViewTextBoxColumn m_ImageColumn;
        private DataGridViewTextBoxColumn m_MaterialNameColumn;
        private DataGridViewComboBoxColumn m_TypeColumn;
        private DataGridViewTextBoxColumn m_CellHeightColumn;
        private DataGridViewTextBoxColumn m_MinHeightColumn;
        private DataGridViewTextBoxColumn m_MaxHeightColumn;
        private DataGridViewTextBoxColumn m_StepColumn;
        private DataGridViewTextBoxColumn m_PriceColumn;
        private ClickableLabel m_FrostHazingInfoLabel;
        private TextBox m_FrostHazingEdit;
        private GroupBox m_GroupBox2;
        private RadioButton m_RightWayRadioButton;
        private RadioButton m_MinRadioButton;
        private RadioButton m_MaxRadioButton;
        private ToolStripButton m_AssignLinkedGround;
        private ToolStripSeparator m_ToolStripSeparator49;

        /// <summary>
        /// Created lazily from IsNotLinkedGround and passed to the material picker as a filter when
        /// a replacement ground is chosen.
        /// </summary>
        private static Predicate<Material> m_FindBedLinkedGround;

        /// <summary>
        /// Copies each row's wrapper name and changed mark into the image and name grid columns,
        /// which have no DataPropertyName and so are not filled by binding.
        /// </summary>
        private void UpdateConstructionMaterials()
        {
            m_SuspendLoad = true;
            try
            {
                // Rows are matched by index, which is only valid when the table and grid hold the
                // same number of rows. The columns are NotSortable, so grid row i shows table row
                // i.
                if (m_CellsSource.Rows.Count == m_CellsView.Rows.Count)
                {
                    for (int i = 0; i < m_CellsSource.Rows.Count; i++)
                    {
                        MaterialDynamicWrapper wrapper = m_CellsSource.Rows[i][ColumnData] as MaterialDynamicWrapper;
                        if (wrapper != null)
                        {
                            m_CellsView.Rows[i].Cells["m_MaterialNameColumn"].Value = wrapper.Name;
                            if (wrapper.Material.UserChanges.Count == 0)
                            {
                                m_CellsView.Rows[i].Cells["m_ImageColumn"].Value = "";
                            }
                            else
                            {
                                m_CellsView.Rows[i].Cells["m_ImageColumn"].Value = ChangedMark;
                            }
                        }
                    }
                }
            }
            finally
            {
                m_SuspendLoad = false;
            }
        }

        /// <summary>
        /// Rebuilds the ConstructionLayer list from the stored group, not from the table, so
        /// SaveLayersToVariant must run first for table edits to count. It then recalculates and
        /// refreshes the property panel.
        /// </summary>
        private void UpdatePavementConstructionCache(int variantIndex)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null)
            {
                return;
            }
            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(solution);
            if (general == null)
            {
                return;
            }
            ReinforcementGroup group = solution.GetSettings().GetGroup(variantIndex);
            List<ConstructionLayer> layers = new List<ConstructionLayer>(group.GetCount());
            for (int i = 0; i < group.GetCount(); i++)
            {
                ReinforcementItem item = group.GetItem(i);
                // The item's Length holds the value from the price column and fills the price
                // position of ConstructionLayer. The last argument, the age factor, is set to 0
                // here.
                layers.Add(new ConstructionLayer(item.Material, item.LayerType, item.Thickness, item.Length, 0d));
            }
            // The list is stored before UpdateCachedValues runs, so the calculations see the new
            // layers.
            general.AppendValue(KeyLayers, layers);
            solution.Invalidate();
            OnChanged(new EventArgs());
            UpdateCachedValues();
        }

        /// <summary>
        /// Builds the ConstructionOptions mask from the controls and stores it along with any
        /// manually entered values. It returns false only when there is no general calculation.
        /// Example: override checked with the method radio selected gives 2048 | 8192 = 10240.
        /// </summary>
        private bool SaveCalculationOptions(CalculationSessionVariant solution)
        {
            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(solution);
            if (general == null)
            {
                return false;
            }
            ConstructionOptions options = 0;
            if (m_OverrideColumnIdCheckBox.Checked)
            {
                options |= OverrideValueOption;
                // The override value is written only while the box is checked. When the box is
                // unchecked, the value stored earlier under that key stays in place, and
                // LoadVariant shows it again.
                general.AppendValue(KeyOverrideValue, ValueConverter.StrToFloatNullable(m_VariantDefaultColumnIdEdit.Text));
            }
            if (m_MaxRadioButton.Checked)
            {
                options |= MaxFormulaOption;
            }
            if (m_RightWayRadioButton.Checked)
            {
                options |= RightWayOption;
            }
            // Selecting the manual-value radio adds no flag. LoadVariant infers it when neither
            // the max-formula flag nor the method flag is set.
            if (m_MinRadioButton.Checked)
            {
                general.AppendValue(KeyFrostHazingValue, ValueConverter.StrToFloatNullable(m_FrostHazingEdit.Text));
            }
            // Stored on every call, even with no bits set, so LoadVariant finds a mask and doesn't
            // fall back to its defaults.
            general.AppendValue(KeyConstructionOptions, options);
            return true;
        }

        /// <summary>
        /// Saves the options and, only when they were stored, marks the document invalid and raises
        /// the changed event.
        /// </summary>
        private void SaveOptions()
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution != null && SaveCalculationOptions(solution))
            {
                solution.Invalidate();
                OnChanged(new EventArgs());
            }
        }

        /// <summary>
        /// Replaces the group's items with the live table rows, in table order. It skips rows that
        /// are deleted or detached.
        /// </summary>
        private void SaveLayersToVariant(int variantIndex)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null)
            {
                return;
            }
            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(solution);
            if (general == null)
            {
                return;
            }
            ReinforcementGroup group = solution.GetSettings().GetGroup(variantIndex);
            group.Clear();
            for (int i = 0; i < m_CellsSource.Rows.Count; i++)
            {
                DataRow row = m_CellsSource.Rows[i];
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted || (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                {
                    continue;
                }
                // The cast requires every live row to hold a MaterialDynamicWrapper. Every path
                // that adds a row here supplies one.
                MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row[ColumnData];
                // Column-to-property mapping: Thickness←height, Length←price, Weight←max height,
                // Pitch←min height, Offset←step. LoadVariant and FindOutConstruction read the
                // properties back with the same mapping.
                group.Add(new ReinforcementItem
                {
                    Material = wrapper.Material,
                    LayerType = (LayerType)PavementUtilities.GetValueOrDefault<int>(row[ColumnLayerType]),
                    Thickness = PavementUtilities.GetValueOrDefault<double>(row[ColumnHeight]),
                    Length = PavementUtilities.GetValueOrDefault<double>(row[ColumnPrice]),
                    Weight = PavementUtilities.GetValueOrDefault<double>(row[ColumnMaxHeight]),
                    Pitch = PavementUtilities.GetValueOrDefault<double>(row[ColumnMinHeight]),
                    Offset = PavementUtilities.GetValueOrDefault<double>(row[ColumnStep])
                });
            }
        }

        /// <summary>
        /// Fills the table and the option controls from the stored group and the general
        /// calculation, with m_SuspendLoad set so the handlers these changes fire save nothing.
        /// </summary>
        private void LoadVariant(int variantIndex)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null)
            {
                return;
            }
            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(solution);
            if (general == null)
            {
                return;
            }
            m_SuspendLoad = true;
            try
            {
                ReinforcementGroup group = solution.GetSettings().GetGroup(variantIndex);
                // The property grid is cleared first. If no row matches m_SelectedRowIndex (an
                // empty group), it stays empty.
                m_CellPropertyGrid.SelectedObject = null;
                m_CellsSource.BeginLoadData();
                try
                {
                    m_CellsSource.Rows.Clear();
                    // Example: m_SelectedRowIndex 5 with a three-item group becomes 0, which
                    // selects the first layer. With an empty group it is also set to 0.
                    if (!(m_SelectedRowIndex >= 0 && m_SelectedRowIndex < group.GetCount()))
                    {
                        m_SelectedRowIndex = 0;
                    }
                    for (int i = 0; i < group.GetCount(); i++)
                    {
                        ReinforcementItem item = group.GetItem(i);
                        MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), item.Material, true, true);
                        if (m_SelectedRowIndex == i)
                        {
                            m_CellPropertyGrid.SelectedObject = wrapper;
                        }
                        // The array follows the table's column order, reversing the mapping used
                        // in SaveLayersToVariant. The layer type is stored as an int because the
                        // column's type is int.
                        m_CellsSource.Rows.Add(new object[] { item.Thickness, item.Length, item.Weight, item.Pitch, item.Offset, wrapper, (int)item.LayerType });
                    }
                }
                finally
                {
                    m_CellsSource.EndLoadData();
                }

                ConstructionOptions options;
                if (general.TryGetValue<ConstructionOptions>(KeyConstructionOptions, out options))
                {
                    m_OverrideColumnIdCheckBox.Checked = (options & OverrideValueOption) == OverrideValueOption;
                    // When both flags are set, the max-formula flag wins. With neither flag set,
                    // the manual-value radio is checked.
                    if ((options & MaxFormulaOption) == MaxFormulaOption)
                    {
                        m_MaxRadioButton.Checked = true;
                    }
                    else if ((options & RightWayOption) == RightWayOption)
                    {
                        m_RightWayRadioButton.Checked = true;
                    }
                    else
                    {
                        m_MinRadioButton.Checked = true;
                    }
                }
                else
                {
                    // With no stored mask, the defaults are no override and the max-formula radio.
                    m_OverrideColumnIdCheckBox.Checked = false;
                    m_MaxRadioButton.Checked = true;
                }

                double value;
                // Each value is shown whenever it is stored, whether or not its flag or radio is
                // active. A missing value empties the text box.
                if (general.TryGetValue<double>(KeyOverrideValue, out value))
                {
                    m_VariantDefaultColumnIdEdit.Text = ValueConverter.FloatToStr(value);
                }
                else
                {
                    m_VariantDefaultColumnIdEdit.Text = String.Empty;
                }
                if (general.TryGetValue<double>(KeyFrostHazingValue, out value))
                {
                    m_FrostHazingEdit.Text = ValueConverter.FloatToStr(value);
                }
                else
                {
                    m_FrostHazingEdit.Text = String.Empty;
                }
            }
            finally
            {
                m_SuspendLoad = false;
            }
        }

        /// <summary>
        /// Runs the general, materials and construction calculations on the document and gives each
        /// row's wrapper its computed parameter layer. On failure it hides the property panel and
        /// shows the label instead.
        /// </summary>
        private void UpdateCachedValues()
        {
            CalculationResult result = new CalculationResult();
            PavementUtilities.ExecuteCalculations(GetDocument(), new string[] { CalculationGeneral, CalculationMaterials, CalculationConstruction }, result);
            IList<MaterialParametersLayer> parameters = result.GetValue<IList<MaterialParametersLayer>>(KeyMaterialParameters, null);
            // An error or a missing parameter list shows the "select a solution" label instead of
            // stale properties.
            if (result.HasErrors || parameters == null)
            {
                m_CellsGroupBoxLabel.Visible = true;
                m_CellsViewPanel.Visible = false;
                return;
            }
            DataTable table = m_CellsSource;
            // parameterIndex advances independently of the row index, because the parameter list
            // can contain FakeMaterial entries that have no row.
            int parameterIndex = 0;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                DataRow row = m_CellsSource.Rows[i];
                if ((row.RowState & DataRowState.Deleted) == DataRowState.Deleted || (row.RowState & DataRowState.Detached) == DataRowState.Detached)
                {
                    continue;
                }
                MaterialDynamicWrapper wrapper = row[ColumnData] as MaterialDynamicWrapper;
                if (wrapper != null)
                {
                    MaterialParametersLayer layer = parameters[parameterIndex++];
                    // Example: parameters [A, Fake, B] with rows r0 and r1 gives r0→A, then r1
                    // skips Fake and gets B. There must be at least as many non-fake entries as
                    // live rows with wrappers.
                    while (layer.Material is FakeMaterial)
                    {
                        layer = parameters[parameterIndex++];
                    }
                    wrapper.UpdateCachedValues(result, layer);
                }
            }
            m_CellsGroupBoxLabel.Visible = false;
            m_CellsViewPanel.Visible = true;
            m_CellsViewPanel.Invalidate();
        }

        /// <summary>
        /// Loads a variant into the grid and restores the row selection. A negative index (no page
        /// selected) does nothing.
        /// </summary>
        private void LoadSolutionValues(int variantIndex)
        {
            if (variantIndex < 0)
            {
                return;
            }
            m_CellsView.Focus();
            LoadVariant(variantIndex);
            // The cache is rebuilt from the bar's selected index rather than variantIndex. Both
            // callers pass that same index.
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            UpdateControls();
            // The grid can keep a selection from binding, so it is cleared and the remembered row
            // is selected again, but only if that row still exists.
            m_CellsView.ClearSelection();
            if (m_CellsView.Rows.Count > m_SelectedRowIndex && m_SelectedRowIndex >= 0)
            {
                m_CellsView.Rows[m_SelectedRowIndex].Selected = true;
            }
        }

        /// <summary>
        /// Commits every other stored frame first. If one refuses, that frame is restored and this
        /// one loads nothing. The bar is then synced to the revision saved by
        /// VariantsBar_SelectedIndexChanged.
        /// </summary>
        protected override void DoActivate()
        {
            m_SuspendLoad = false;
            base.DoActivate();
            foreach (ManagedForm form in EnumerateStoredFrames(null))
            {
                if (form != this && !form.Commit())
                {
                    RestoreStoredFrame(form);
                    return;
                }
            }
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution != null)
            {
                m_VariantsBar.SetSelectedIndex(solution.GetRevision());
                if (m_VariantsBar.GetSelectedIndex() >= 0)
                {
                    LoadSolutionValues(m_VariantsBar.GetSelectedIndex());
                    UpdateConstructionMaterials();
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// Builds one bar page per group, in group order, and loads the first variant. A locked
        /// solution opens in check mode (index 0) and an unlocked one opens in selection mode
        /// (index 1).
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null)
            {
                return;
            }
            m_VariantsBar.ClearPages();
            for (int i = 0; i < solution.GetSettings().GetGroupCount(); i++)
            {
                ReinforcementGroup group = solution.GetSettings().GetGroup(i);
                m_VariantsBar.AddPage(group.GetName());
            }
            m_VariantsBar.SetSelectedIndex(0);
            LoadVariant(0);
            // Blocks ModeComboBox_SelectedIndexChanged so that loading the mode doesn't call
            // SetLocked and UpdateControls.
            m_Initializing = true;
            try
            {
                m_NaturalOrEmbankmentBedComboBox.SelectedIndex = solution.GetLocked() ? 0 : 1;
            }
            finally
            {
                m_Initializing = false;
            }
        }

        /// <summary>
        /// Pushes the table and the options into the document only when a page is selected. It
        /// returns true in every case.
        /// </summary>
        protected override bool DoCommit()
        {
            if (m_VariantsBar.GetSelectedIndex() >= 0)
            {
                SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
                UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
                SaveOptions();
            }
            return true;
        }

        protected override bool DoGetModified()
        {
            return m_Modified;
        }

        protected override void DoSetModified(bool modified)
        {
            base.DoSetModified(modified);
            m_Modified = modified;
        }

        /// <summary>
        /// Only a right click over a page opens the variant menu. m_ContextRowForActions records
        /// which page it was.
        /// </summary>
        private void VariantsBar_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            m_ContextRowForActions = null;
            Point location = e.Location;
            for (int i = 0; i < m_VariantsBar.GetPageCount(); i++)
            {
                Rectangle bounds = m_VariantsBar.GetPageBounds(i);
                if (bounds.Contains(location))
                {
                    m_ContextRowForActions = i;
                    // Delete is offered only when more than one page exists, so at least one
                    // variant remains.
                    m_DeleteCellToolStripMenuItem.Enabled = m_VariantsBar.GetPageCount() > 1;
                    m_CellsContextMenuStrip.Show(m_VariantsBar, e.Location);
                }
            }
        }

        /// <summary>
        /// Bound to the variant context menu. It appends an empty group with a unique default name
        /// and selects its new page, which is the last one.
        /// </summary>
        private void AddVariantMenuItem_Click(object sender, EventArgs e)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution != null)
            {
                ReinforcementGroup group = solution.GetSettings().AddGroup();
                group.SetName(PavementUtilities.GenerateUniqueName(solution.GetSettings(), Resources.sDefaultVariantName));
                solution.Invalidate();
                m_VariantsBar.AddPage(group.GetName());
                m_VariantsBar.SetSelectedIndex(solution.GetSettings().GetGroupCount() - 1);
                m_VariantsBar.Refresh();
                OnChanged(new EventArgs());
            }
            m_ContextRowForActions = null;
        }

        /// <summary>
        /// Creates a new group named after the right-clicked source plus CopySuffix, made unique,
        /// then copies the source's content into it.
        /// </summary>
        private void CopyVariantMenuItem_Click(object sender, EventArgs e)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution != null && m_ContextRowForActions.HasValue)
            {
                ReinforcementGroup source = solution.GetSettings().GetGroup(m_ContextRowForActions.Value);
                ReinforcementGroup copy = solution.GetSettings().AddGroup();
                copy.SetName(PavementUtilities.GenerateUniqueName(solution.GetSettings(), source.GetName() + CopySuffix));
                source.CopyTo(copy);
                solution.Invalidate();
                m_VariantsBar.AddPage(copy.GetName());
                m_VariantsBar.SetSelectedIndex(solution.GetSettings().GetGroupCount() - 1);
                m_VariantsBar.Refresh();
                OnChanged(new EventArgs());
            }
            m_ContextRowForActions = null;
        }

        /// <summary>
        /// After confirmation, removes the page and the group at the same index, keeping bar and
        /// settings aligned. It then selects the previous page.
        /// </summary>
        private void DeleteVariantMenuItem_Click(object sender, EventArgs e)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null || !m_ContextRowForActions.HasValue)
            {
                return;
            }
            if (MessageBoxes.ShowMessageWithOptions(Resources.sRemoveConstructionTab, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                m_VariantsBar.RemovePageAt(m_ContextRowForActions.Value);
                solution.GetSettings().RemoveGroupAt(m_ContextRowForActions.Value);
                solution.Invalidate();
                // Example: deleting index 3 selects 2, and deleting index 0 selects Max(-1, 0) =
                // 0, the variant that moved into that slot.
                int index = Math.Max(m_ContextRowForActions.Value - 1, 0);
                m_VariantsBar.SetSelectedIndex(index);
                UpdatePavementConstructionCache(index);
                UpdateConstructionMaterials();
                m_VariantsBar.Refresh();
            }
        }

        /// <summary>
        /// Places the hidden multiline text box over the right-clicked page, inset by 2 pixels and
        /// offset by the bar's location, pre-filled with the page name and fully selected.
        /// </summary>
        private void RenameVariantMenuItem_Click(object sender, EventArgs e)
        {
            if (!m_ContextRowForActions.HasValue)
            {
                return;
            }
            Rectangle bounds = m_VariantsBar.GetPageBounds(m_ContextRowForActions.Value);
            m_RowValueEditTextBox.Location = new Point(m_VariantsBar.Location.X + bounds.X + 2, m_VariantsBar.Location.Y + bounds.Y + 2);
            m_RowValueEditTextBox.Size = new Size(bounds.Size.Width - 2, bounds.Height + 2);
            m_RowValueEditTextBox.Text = m_VariantsBar.GetPage(m_ContextRowForActions.Value);
            m_RowValueEditTextBox.Show();
            m_RowValueEditTextBox.BringToFront();
            m_RowValueEditTextBox.Focus();
            m_RowValueEditTextBox.SelectAll();
        }

        /// <summary>
        /// Applies the name to both the group and the page. It returns false with no solution, no
        /// context page, or an empty name, so an empty entry keeps the old name.
        /// </summary>
        private bool RenameVariant(string name)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null || !m_ContextRowForActions.HasValue || !(name.Length > 0))
            {
                return false;
            }
            ReinforcementGroup group = solution.GetSettings().GetGroup(m_ContextRowForActions.Value);
            group.SetName(name);
            m_VariantsBar.SetPage(m_ContextRowForActions.Value, name);
            m_VariantsBar.Refresh();
            return true;
        }

        /// <summary>
        /// Enter commits the rename. Handled stops the multiline box from taking the key as a
        /// newline.
        /// </summary>
        private void RowValueEditTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                RenameVariant(m_RowValueEditTextBox.Text);
                m_RowValueEditTextBox.Hide();
                m_ContextRowForActions = null;
            }
        }

        /// <summary>
        /// Leaving the box also commits. Once m_ContextRowForActions is cleared, a later call
        /// renames nothing.
        /// </summary>
        private void RowValueEditTextBox_Leave(object sender, EventArgs e)
        {
            RenameVariant(m_RowValueEditTextBox.Text);
            m_RowValueEditTextBox.Hide();
            m_ContextRowForActions = null;
        }

        /// <summary>
        /// Stores the selected page index as the solution revision, which DoActivate reads back. It
        /// then loads that variant.
        /// </summary>
        private void VariantsBar_SelectedIndexChanged(object sender, EventArgs e)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution != null)
            {
                solution.SetRevision(m_VariantsBar.GetSelectedIndex());
                LoadSolutionValues(m_VariantsBar.GetSelectedIndex());
            }
        }

        /// <summary>
        /// Same steps as AddVariantMenuItem_Click, run from the bar's own add request, but only
        /// while some page is selected.
        /// </summary>
        private void VariantsBar_AddRequested(object sender, EventArgs e)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution != null && m_VariantsBar.GetSelectedIndex() >= 0)
            {
                ReinforcementGroup group = solution.GetSettings().AddGroup();
                group.SetName(PavementUtilities.GenerateUniqueName(solution.GetSettings(), Resources.sDefaultVariantName));
                solution.Invalidate();
                m_VariantsBar.AddPage(group.GetName());
                m_VariantsBar.SetSelectedIndex(solution.GetSettings().GetGroupCount() - 1);
                OnChanged(new EventArgs());
            }
            m_ContextRowForActions = null;
        }

        /// <summary>
        /// Asks for a material from the library or the user library, appends it as the bottom
        /// layer, and pushes the change through the group and the cache.
        /// </summary>
        private void AddLayer_Click(object sender, EventArgs e)
        {
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule materials = document.GetSolution().CreateModule(ModuleMaterials);
            SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule(ModuleUserMaterials);
            if (materials == null || userMaterials == null)
            {
                return;
            }
            Material material = null;
            if (!MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), userMaterials.GetObject<RoadBedCollection<Material>>(), null, ref material))
            {
                return;
            }
            m_CellsView.EndEdit();
            DataTable table = m_CellsSource;
            if (table == null)
            {
                return;
            }
            table.BeginLoadData();
            try
            {
                // New layer defaults: zero height, price and bounds, step 1, and type 0
                // (Variable).
                table.Rows.Add(new object[] { 0d, 0d, 0d, 0d, 1d, PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, true), 0 });
            }
            finally
            {
                table.EndLoadData();
            }
            // Column 2 is the layer-type column, so focus lands where the new layer's type is
            // chosen.
            DataGridViewRow row = m_CellsView.Rows[m_CellsView.Rows.Count - 1];
            // Mono keeps the previous selection when a cell is selected by code (.NET drops it,
            // MultiSelect being off), so Delete would remove another layer.
            m_CellsView.ClearSelection();
            row.Cells[2].Selected = true;
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            UpdateControls();
            m_Modified = true;
        }

        /// <summary>
        /// Swaps the material of the selected layer and keeps its height. A cancelled picker leaves
        /// the row untouched.
        /// </summary>
        private void ChangeMaterial_Click(object sender, EventArgs e)
        {
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule materials = document.GetSolution().CreateModule(ModuleMaterials);
            SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule(ModuleUserMaterials);
            if (materials == null || userMaterials == null || m_CellsView.SelectedCells.Count <= 0)
            {
                return;
            }
            m_CellsView.EndEdit();
            DataTable table = m_CellsSource;
            if (table == null)
            {
                return;
            }
            // The grid row index is used directly as the table index, which holds because the
            // grid's columns can't be sorted.
            DataGridViewCell cell = m_CellsView.SelectedCells[0];
            int rowIndex = cell.RowIndex;
            DataRow row = table.Rows[rowIndex];
            MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row[ColumnData];
            Material material = wrapper.Material;
            double height = PavementUtilities.GetValueOrDefault<double>(row[ColumnHeight]);
            if (!MaterialPickerDialog.SelectMaterial(materials.GetObject<RoadBedCollection<Material>>(), userMaterials.GetObject<RoadBedCollection<Material>>(), null, ref material))
            {
                return;
            }
            table.BeginLoadData();
            try
            {
                row[ColumnData] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, true, true);
                // A new wrapper is built for the chosen material, and the height read before the
                // picker opened is written back alongside it.
                row[ColumnHeight] = height;
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow gridRow = m_CellsView.Rows[rowIndex];
            gridRow.Cells[2].Selected = true;
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            UpdateControls();
            m_Modified = true;
        }

        /// <summary>
        /// Removes the row of each selected cell. With MultiSelect off this is at most one row.
        /// </summary>
        private void DeleteLayer_Click(object sender, EventArgs e)
        {
            m_CellsView.EndEdit();
            DataTable table = m_CellsSource;
            if (table == null)
            {
                return;
            }
            table.BeginLoadData();
            try
            {
                for (int i = 0; i < m_CellsView.SelectedCells.Count; i++)
                {
                    DataGridViewCell cell = m_CellsView.SelectedCells[i];
                    table.Rows.RemoveAt(cell.RowIndex);
                }
            }
            finally
            {
                table.EndLoadData();
            }
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            UpdateControls();
            m_Modified = true;
        }

        /// <summary>
        /// Swaps the whole contents of the selected row with the next row. UpdateControls enables
        /// the down button only when the row isn't the last, which keeps rowIndex + 1 in range.
        /// </summary>
        private void MoveLayerDown_Click(object sender, EventArgs e)
        {
            if (m_CellsView.SelectedCells.Count <= 0)
            {
                return;
            }
            m_CellsView.EndEdit();
            DataTable table = m_CellsSource;
            if (table == null)
            {
                return;
            }
            // Called with no selected cell, the handler returns before this point, so index 0
            // exists.
            DataGridViewCell cell = m_CellsView.SelectedCells[0];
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
            // The selection follows the moved layer to its new row and keeps the same column.
            DataGridViewRow row = m_CellsView.Rows[rowIndex + 1];
            row.Cells[columnIndex].Selected = true;
            row.Selected = true;
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            UpdateControls();
            m_Modified = true;
        }

        /// <summary>
        /// Mirror of MoveLayerDown_Click. UpdateControls enables the up button only when rowIndex
        /// &gt; 0, so rowIndex - 1 stays in range.
        /// </summary>
        private void MoveLayerUp_Click(object sender, EventArgs e)
        {
            if (m_CellsView.SelectedCells.Count <= 0)
            {
                return;
            }
            m_CellsView.EndEdit();
            DataTable table = m_CellsSource;
            if (table == null)
            {
                return;
            }
            DataGridViewCell cell = m_CellsView.SelectedCells[0];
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
            DataGridViewRow row = m_CellsView.Rows[rowIndex - 1];
            row.Cells[columnIndex].Selected = true;
            row.Selected = true;
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            UpdateControls();
            m_Modified = true;
        }

        /// <summary>
        /// Shows the selected row's material in the property grid and remembers its index. No
        /// selection clears both (index -1). While loading, only the buttons are refreshed.
        /// </summary>
        private void CellsView_SelectionChanged(object sender, EventArgs e)
        {
            if (!m_SuspendLoad)
            {
                if (m_CellsView.SelectedCells.Count > 0)
                {
                    DataGridViewCell cell = m_CellsView.SelectedCells[0];
                    // DataBoundItem is a DataRowView for bound rows. Anything else leaves the
                    // property grid as it was.
                    DataRowView view = cell.OwningRow.DataBoundItem as DataRowView;
                    if (view != null)
                    {
                        m_CellPropertyGrid.SelectedObject = view.Row[ColumnData];
                        m_SelectedRowIndex = cell.RowIndex;
                    }
                }
                else
                {
                    m_CellPropertyGrid.SelectedObject = null;
                    m_SelectedRowIndex = -1;
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// Locks cells by layer type and mode using the grid's column indices: 3 height, 4 min, 5
        /// max, 6 step, 7 price.
        /// </summary>
        private void UpdateCellsReadOnly(bool fixedHeights)
        {
            for (int row = 0; row < m_CellsView.RowCount; row++)
            {
                // Mono lists the bound rows before the grid sits in a form, with null cell values
                // (.NET lists none yet): such rows are styled on the next update.
                if (m_CellsView[2, row].Value == null) continue;
                LayerType layerType = (LayerType)m_CellsView[2, row].Value;
                // Only a Variable layer in selection mode edits the min/max/step/price columns and
                // has a read-only height. Every other case is the reverse. Example: in check mode
                // a Variable layer can edit only its height.
                if (layerType == VariableLayerType && !fixedHeights)
                {
                    m_CellsView[3, row].Style = m_ReadOnlyStyle;
                    m_CellsView[3, row].ReadOnly = true;
                    for (int column = 4; column <= 7; column++)
                    {
                        m_CellsView[column, row].Style = m_EditableStyle;
                        m_CellsView[column, row].ReadOnly = false;
                    }
                }
                else
                {
                    m_CellsView[3, row].Style = m_EditableStyle;
                    m_CellsView[3, row].ReadOnly = false;
                    for (int column = 4; column <= 7; column++)
                    {
                        m_CellsView[column, row].Style = m_ReadOnlyStyle;
                        m_CellsView[column, row].ReadOnly = true;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes button states and read-only flags from the current selection, options and
        /// mode, then re-styles the grid cells.
        /// </summary>
        private void UpdateControls()
        {
            // The search button works only in selection mode. Index 0 of the combo is check mode.
            m_FindOutConstructionParameters.Enabled = m_NaturalOrEmbankmentBedComboBox.SelectedIndex > 0;
            if (m_CellsView.SelectedCells.Count > 0)
            {
                m_ResetCellPropertyToolStripButton.Enabled = false;
                DataGridViewCell cell = m_CellsView.SelectedCells[0];
                int rowIndex = cell.RowIndex;
                DataRowView view = cell.OwningRow.DataBoundItem as DataRowView;
                if (view != null)
                {
                    MaterialDynamicWrapper wrapper = view.Row[ColumnData] as MaterialDynamicWrapper;
                    if (wrapper != null)
                    {
                        // Reset is enabled only when the material has user changes that the
                        // library copy would undo.
                        m_ResetCellPropertyToolStripButton.Enabled = wrapper.Material.UserChanges.Count > 0;
                    }
                }
                m_ModifyCellToolStripButton.Enabled = true;
                // The down and up buttons are enabled only where a neighbouring row exists in that
                // direction.
                m_ToolStripButton17.Enabled = rowIndex < m_CellsView.Rows.Count - 1;
                m_ToolStripButton16.Enabled = rowIndex > 0;
                m_DeleteCellToolStripButton.Enabled = true;
                m_SaveMaterialToLibraryToolStripButton.Enabled = true;
                m_CopyCellValueToolStripMenuItem.Enabled = true;
                m_DeleteCellToolStripMenuItem.Enabled = true;
            }
            else
            {
                m_ModifyCellToolStripButton.Enabled = false;
                m_ResetCellPropertyToolStripButton.Enabled = false;
                m_ToolStripButton17.Enabled = false;
                m_ToolStripButton16.Enabled = false;
                m_DeleteCellToolStripButton.Enabled = false;
                m_SaveMaterialToLibraryToolStripButton.Enabled = false;
                m_CopyCellValueToolStripMenuItem.Enabled = false;
                m_DeleteCellToolStripMenuItem.Enabled = false;
            }
            m_VariantDefaultColumnIdEdit.ReadOnly = !m_OverrideColumnIdCheckBox.Checked;
            m_FrostHazingEdit.ReadOnly = !m_MinRadioButton.Checked;
            int activeColumn;
            // Check mode locks all rows to fixed heights and highlights column 3 (height).
            // Selection mode highlights column 4 (min height).
            if (m_NaturalOrEmbankmentBedComboBox.SelectedIndex == 0)
            {
                UpdateCellsReadOnly(true);
                activeColumn = 3;
            }
            else
            {
                UpdateCellsReadOnly(false);
                activeColumn = 4;
            }
            if (m_CellsView.ActiveColumn != activeColumn)
            {
                m_CellsView.ActiveColumn = activeColumn;
            }
            m_CellsView.Invalidate();
        }

        /// <summary>
        /// Property edits change the wrapper's material, so they are pushed to the group and the
        /// cache. The grid is refreshed to show the recalculated values.
        /// </summary>
        private void CellPropertyGrid_PropertyValueChanged(object sender, PropertyValueChangedEventArgs e)
        {
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            m_CellPropertyGrid.Refresh();
            UpdateControls();
            m_Modified = true;
        }

        private void ChangeMaterialMenuItem_Click(object sender, EventArgs e)
        {
            ChangeMaterial_Click(sender, e);
        }

        private void DeleteLayerMenuItem_Click(object sender, EventArgs e)
        {
            DeleteLayer_Click(sender, e);
        }

        /// <summary>
        /// Searches for layer heights that satisfy the enabled calculations, lets the user pick a
        /// found variant, and writes its heights into the table. It returns true only when a
        /// variant is applied.
        /// </summary>
        internal bool FindOutConstruction()
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null)
            {
                return false;
            }
            // The options are saved first so the calculations below read the current checkbox and
            // radio state.
            SaveCalculationOptions(solution);
            if (m_CellsSource.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The user confirms which calculations take part. The flags are written back only if
            // the dialog is accepted.
            string[] calculations = new string[solution.Calculations.GetCount()];
            bool[] enabled = new bool[solution.Calculations.GetCount()];
            bool[] editable = new bool[solution.Calculations.GetCount()];
            for (int i = 0; i < solution.Calculations.GetCount(); i++)
            {
                CalculationCollection.CalculationGroup calculation = solution.Calculations.GetCalculation(i);
                calculations[i] = calculation.GetName();
                enabled[i] = calculation.IsEnabled();
                editable[i] = true;
            }
            if (!OptionsDialog.PromptOptions(calculations, enabled, editable, () => CalculationDialog.EditCalculation(solution)))
            {
                return false;
            }
            for (int i = 0; i < solution.Calculations.GetCount(); i++)
            {
                solution.Calculations.GetCalculation(i).SetEnabled(enabled[i]);
            }
            // Rebuilds the layer list from the table, so the layers read below are in table order
            // with one entry per row.
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());

            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(solution);
            if (general == null)
            {
                return false;
            }
            IList<ConstructionLayer> layers;
            double requiredModulus;
            RoadBedType roadBedType;
            CalculationOptions options;
            // If any of these four values is missing, the search stops without a message.
            if (!(general.TryGetValue<IList<ConstructionLayer>>(KeyLayers, out layers)
                && general.TryGetValue<double>(KeyRequiredModulus, out requiredModulus)
                && general.TryGetValue<RoadBedType>(KeyRoadBedType, out roadBedType)
                && general.TryGetValue<CalculationOptions>(KeyCalculationOptions, out options)))
            {
                return false;
            }

            // Per-layer bounds for the search: a Variable layer spans min height (Pitch) to max
            // height (Weight) with its step. Any other type is pinned, with its thickness as both
            // bounds.
            ReinforcementGroup group = solution.GetSettings().GetGroup(m_VariantsBar.GetSelectedIndex());
            double[] maxHeights = new double[group.GetCount()];
            double[] minHeights = new double[maxHeights.Length];
            double[] steps = new double[maxHeights.Length];
            double[] prices = new double[maxHeights.Length];
            for (int i = 0; i < group.GetCount(); i++)
            {
                ReinforcementItem item = group.GetItem(i);
                if (item.LayerType == VariableLayerType)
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
                prices[i] = item.Length;
            }
            // The number of height combinations is checked before searching. A count above
            // UserPreferences.DefaultTimeoutMs stops with a message that shows the count.
            int combinations = PavementUtilities.CountStepCombinations(minHeights, maxHeights, steps);
            if (combinations > UserPreferences.DefaultTimeoutMs)
            {
                MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sRecurseTooMany, combinations), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            calculations = solution.Calculations.GetEnabledCalculationNames();
            // A trial run with every layer at its minimum height. Index i lines up with the bound
            // arrays because the layers were just built from the same group.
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
                {
                    errors.AppendLine(error);
                }
                MessageBoxes.ShowMessageWithOptions(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // The search uses the calculations enabled in the dialog and the bounds computed
            // above.
            IList<PavementUtilities.SolutionResult> solutions = PavementUtilities.SearchSolutions(solution, calculations, maxHeights, minHeights, steps);
            if (solutions.Count == 0)
            {
                // With no variants found, the user can still write the minimum-height trial result
                // to the info view.
                if (MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationNoVariants, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes && result != null)
                {
                    mInfoView.WriteResultSection(result, 65535);
                }
                return false;
            }

            // The show, print and drawing callbacks overwrite the shared tempLayers with the
            // chosen heights before each run, so heights from an earlier callback don't carry
            // over.
            Action<PavementUtilities.SolutionResult> showReport = found =>
            {
                ApplyHeights(tempLayers, found);
                CalculationResult variantResult;
                PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out variantResult);
                if (!variantResult.HasErrors)
                {
                    mInfoView.WriteResultSection(variantResult, 65535);
                }
            };
            // Checks UserPreferences heartbeat before anything else. A failed check shows a
            // message and builds no report.
            Action<PavementUtilities.SolutionResult> printReport = found =>
            {
                if (!UserPreferences.Instance.TryHeartbeat())
                {
                    MessageBoxes.ShowMessage(Resources.sHaspNotFound);
                    return;
                }
                ApplyHeights(tempLayers, found);
                CalculationResult variantResult;
                PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out variantResult);
                bool openReport;
                string templatePath;
                string reportPath;
                // When this call returns true, it also supplies the template and output paths, and
                // the report is generated. Any exception is shown as a message.
                if (TemplateManagerDialog.RejectInDemoMode(solution.GetSolution(), out openReport, out templatePath, out reportPath))
                {
                    CalculationReport report = new CalculationReport(variantResult);
                    try
                    {
                        report.Execute(templatePath, reportPath);
                        if (openReport)
                        {
                            Process.Start(reportPath);
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxes.ShowMessageWithOptions(string.Format(Resources.sExceptionError, ex.Message), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            };
            // The drawing is labelled with the group at the solution's revision, which
            // VariantsBar_SelectedIndexChanged keeps equal to the selected page.
            Action<PavementUtilities.SolutionResult> showDrawing = found =>
            {
                ApplyHeights(tempLayers, found);
                CalculationResult variantResult;
                PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out variantResult);
                if (!variantResult.HasErrors)
                {
                    DrawingPreviewForm.ShowExportUnavailable(variantResult, solution.GetSettings().GetGroup(solution.GetRevision()).GetName());
                }
            };
            // The details are computed from a copy of the original layers with the candidate's heights.
            Func<PavementUtilities.SolutionResult, IList<string[]>> getDetails = found =>
            {
                List<ConstructionLayer> candidateLayers = new List<ConstructionLayer>(layers);
                ApplyHeights(candidateLayers, found);
                return GetResultDetails(solution, calculations, candidateLayers);
            };

            PavementUtilities.SolutionResult? selected;
            // With the compare option set, the variant comparison form is shown, seeded with the
            // current variant's name and layers. Otherwise the simpler report picker is used. A
            // null result means the user cancelled.
            if ((options & VariantCompareOption) == VariantCompareOption)
            {
                selected = VariantCompareForm.ShowVariantPicker(
                    new KeyValuePair<string, IList<ConstructionLayer>>[] { new KeyValuePair<string, IList<ConstructionLayer>>(group.GetName(), layers) },
                    solutions, showReport, printReport, showDrawing, getDetails, requiredModulus,
                    VariantCompareForm.GetEffectivityClass(layers, roadBedType, requiredModulus), !m_OverrideColumnIdCheckBox.Checked, true);
            }
            else
            {
                selected = ReportPickerForm.SelectReport(layers, solutions, showReport, printReport, showDrawing, !m_OverrideColumnIdCheckBox.Checked, true);
            }
            if (!selected.HasValue)
            {
                return false;
            }

            // Writes the chosen heights into the table row by row. Row i takes LayerHeights[i],
            // which relies on the table still matching the layer order used for the search.
            m_CellsSource.BeginLoadData();
            try
            {
                for (int i = 0; i < m_CellsSource.Rows.Count; i++)
                {
                    DataRow row = m_CellsSource.Rows[i];
                    row[ColumnHeight] = selected.Value.LayerHeights[i];
                }
            }
            finally
            {
                m_CellsSource.EndLoadData();
            }
            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
            UpdateConstructionMaterials();
            Invalidate();
            m_Modified = true;
            return true;
        }

        /// <summary>
        /// Replaces each layer in place with a copy carrying found.LayerHeights[i] as its height.
        /// Material, type, price and age factor are kept.
        /// </summary>
        private static void ApplyHeights(List<ConstructionLayer> layers, PavementUtilities.SolutionResult found)
        {
            for (int i = 0; i < layers.Count; i++)
            {
                ConstructionLayer layer = layers[i];
                layers[i] = new ConstructionLayer(layer.Material, layer.LayerType, found.LayerHeights[i], layer.Price, layer.AgeFactor);
            }
        }

        /// <summary>
        /// Runs the calculations for a candidate and returns one 8-string row per result item,
        /// sorted. It returns null on errors or when items or parameters are missing.
        /// </summary>
        private static IList<string[]> GetResultDetails(CalculationSessionVariant solution, string[] calculations, IList<ConstructionLayer> layers)
        {
            CalculationResult result;
            PavementUtilities.ExecuteWithLayers(solution, calculations, layers, out result);
            if (result.HasErrors)
            {
                return null;
            }
            IList<ResultCalculationItem> items = result.GetValue<IList<ResultCalculationItem>>(KeyResultItems, null);
            IList<MaterialParametersLayer> parameters = result.GetValue<IList<MaterialParametersLayer>>(KeyMaterialParameters, null);
            if (items == null || parameters == null)
            {
                return null;
            }
            List<string[]> rows = new List<string[]>();
            for (int i = 0; i < items.Count; i++)
            {
                ResultCalculationItem item = items[i];
                MaterialParametersLayer layer = parameters[item.LayerIndex];
                // Items whose criterion is in ConditionKeys get full values. Others keep only the
                // 1-based layer number (LayerIndex 0 becomes "1"), caption and height, with five
                // empty fields.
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
        }

        private void FindOutConstruction_Click(object sender, EventArgs e)
        {
            FindOutConstruction();
        }

        /// <summary>
        /// Replaces the selected layer's wrapper with a fresh one from the library material that
        /// has the same handle, which discards the user's changes. The standard library is searched
        /// first, then the user library.
        /// </summary>
        private void ResetMaterial_Click(object sender, EventArgs e)
        {
            if (m_CellsView.SelectedCells.Count > 0 && !m_SuspendLoad)
            {
                CalculationDocument document = GetDocument();
                DataGridViewCell cell = m_CellsView.SelectedCells[0];
                DataRowView view = cell.OwningRow.DataBoundItem as DataRowView;
                if (view != null)
                {
                    SolutionBase.SolutionModule materials = document.GetSolution().CreateModule(ModuleMaterials);
                    SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule(ModuleUserMaterials);
                    MaterialDynamicWrapper wrapper = view.Row[ColumnData] as MaterialDynamicWrapper;
                    if (materials != null && userMaterials != null && wrapper != null)
                    {
                        string handle = wrapper.Material.Handle;
                        RoadBedCollection<Material> library = materials.GetObject<RoadBedCollection<Material>>();
                        Material original = library[handle];
                        if (original == null)
                        {
                            library = userMaterials.GetObject<RoadBedCollection<Material>>();
                            original = library[handle];
                        }
                        if (original != null)
                        {
                            // The row is replaced inside BeginEdit/EndEdit on the view so bound
                            // controls see one complete edit.
                            view.BeginEdit();
                            try
                            {
                                view.Row[ColumnData] = PavementUtilities.CreateDynamicWrapper(GetDocument(), original, true, true);
                            }
                            finally
                            {
                                view.EndEdit();
                            }
                            m_CellPropertyGrid.SelectedObject = view.Row[ColumnData];
                            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
                            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
                            UpdateConstructionMaterials();
                            m_Modified = true;
                        }
                    }
                }
            }
            UpdateControls();
        }

        /// <summary>
        /// Double-clicking the material-name column (index 1) opens the material picker for that
        /// row.
        /// </summary>
        private void CellsView_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex == 1)
            {
                ChangeMaterial_Click(sender, e);
            }
        }

        /// <summary>
        /// Clones the selected layer's material through the library dialog, points the row at the
        /// clone, and adds the clone to the user library. A null clone means the dialog was
        /// cancelled.
        /// </summary>
        private void SaveMaterialToLibrary_Click(object sender, EventArgs e)
        {
            if (m_CellsView.SelectedCells.Count <= 0)
            {
                return;
            }
            CalculationDocument document = GetDocument();
            SolutionBase.SolutionModule userMaterials = document.GetSolution().CreateModule(ModuleUserMaterials);
            if (userMaterials == null)
            {
                return;
            }
            m_CellsView.EndEdit();
            DataTable table = m_CellsSource;
            if (table == null)
            {
                return;
            }
            DataGridViewCell cell = m_CellsView.SelectedCells[0];
            int columnIndex = cell.ColumnIndex;
            int rowIndex = cell.RowIndex;
            DataRow row = table.Rows[rowIndex];
            MaterialDynamicWrapper wrapper = (MaterialDynamicWrapper)row[ColumnData];
            Material clone = MaterialLibraryDialog.CloneMaterial(wrapper.Material);
            if (clone == null)
            {
                return;
            }
            table.BeginLoadData();
            try
            {
                // The row now refers to the clone rather than the original, so the layer and the
                // new library entry share one Material.
                row[ColumnData] = PavementUtilities.CreateDynamicWrapper(GetDocument(), clone, true, true);
            }
            finally
            {
                table.EndLoadData();
            }
            DataGridViewRow gridRow = m_CellsView.Rows[rowIndex];
            gridRow.Cells[columnIndex].Selected = true;
            gridRow.Selected = true;
            RoadBedCollection<Material> library = userMaterials.GetObject<RoadBedCollection<Material>>();
            library.Add(clone);
            userMaterials.Refresh();
        }

        /// <summary>
        /// A right click selects the cell under the cursor first, so the context menu's actions
        /// apply to that layer. The menu opens at the cursor, converting the cell-relative position
        /// through the cell's display rectangle.
        /// </summary>
        private void CellsView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }
            m_CellsView.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
            Rectangle bounds = m_CellsView.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            m_CellsView_ContextMenuStrip.Show(m_CellsView, bounds.X + e.X, bounds.Y + e.Y);
        }

        /// <summary>
        /// Grid data errors are swallowed instead of thrown, for example a value the layer-type
        /// combo can't display.
        /// </summary>
        private void CellsView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// Clicking the height column header (3) switches to check mode, and any other header
        /// switches to selection mode. The combo's change handler then stores the mode.
        /// </summary>
        private void CellsView_ColumnClicked(object sender, GroupedDataGridView.ColumnClickEventArgs2 e)
        {
            m_NaturalOrEmbankmentBedComboBox.SelectedIndex = e.ColumnIndex() == 3 ? 0 : 1;
        }

        /// <summary>
        /// Stores the mode in the document: check mode (index 0) locks the solution. It then
        /// refreshes the controls.
        /// </summary>
        private void ModeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (m_Initializing)
            {
                return;
            }
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution != null)
            {
                solution.SetLocked(m_NaturalOrEmbankmentBedComboBox.SelectedIndex == 0);
            }
            UpdateControls();
        }

        /// <summary>
        /// Each info label opens the help link registered for that label.
        /// </summary>
        private void InfoLabel_Click(object sender, EventArgs e)
        {
            m_HelpProvider.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Every cell of a layer row gives the material's description as its tooltip. Header rows
        /// (index -1) get none.
        /// </summary>
        private void CellsView_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            e.ToolTipText = string.Empty;
            if (e.RowIndex < 0)
            {
                return;
            }
            DataGridViewCell cell = m_CellsView[e.ColumnIndex, e.RowIndex];
            if (cell == null)
            {
                return;
            }
            DataRowView view = cell.OwningRow.DataBoundItem as DataRowView;
            if (view == null)
            {
                return;
            }
            MaterialDynamicWrapper wrapper = view.Row[ColumnData] as MaterialDynamicWrapper;
            if (wrapper != null)
            {
                e.ToolTipText = wrapper.Description;
            }
        }

        /// <summary>
        /// Hovering over the material-name column shows the description through the help provider,
        /// with markup removed.
        /// </summary>
        private void CellsView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 1)
            {
                return;
            }
            DataGridViewCell cell = m_CellsView[e.ColumnIndex, e.RowIndex];
            if (cell == null)
            {
                return;
            }
            DataRowView view = cell.OwningRow.DataBoundItem as DataRowView;
            if (view == null)
            {
                return;
            }
            MaterialDynamicWrapper wrapper = view.Row[ColumnData] as MaterialDynamicWrapper;
            if (wrapper != null)
            {
                m_HelpProvider.ShowTooltip(Resources.sMaterial, PavementUtilities.StripMarkup(wrapper.Description));
            }
        }

        private void CellsView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            m_HelpProvider.HideTooltip();
        }

        /// <summary>
        /// Toggling the override stores the options at once and switches the edit box between
        /// read-only and editable.
        /// </summary>
        private void OverrideColumnIdCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveOptions();
                UpdateControls();
                m_Modified = true;
            }
        }

        /// <summary>
        /// The override value is saved on every keystroke through TextChanged and again here on
        /// Validated when focus leaves.
        /// </summary>
        private void VariantDefaultColumnIdEdit_Validated(object sender, EventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveOptions();
                m_Modified = true;
            }
        }

        private void VariantDefaultColumnIdEdit_TextChanged(object sender, EventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveOptions();
                m_Modified = true;
            }
        }

        /// <summary>
        /// All three frost radios share this handler. A switch fires it for both the unchecked and
        /// the checked button, and each save rebuilds the mask from all controls, so the final
        /// state wins.
        /// </summary>
        private void FrostHazingOption_CheckedChanged(object sender, EventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveOptions();
                UpdateControls();
                m_Modified = true;
            }
        }

        private void FrostHazingEdit_TextChanged(object sender, EventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveOptions();
                m_Modified = true;
            }
        }

        private void FrostHazingEdit_Validated(object sender, EventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveOptions();
                m_Modified = true;
            }
        }

        /// <summary>
        /// Finds the thinnest replacement-ground layer that removes the need for replacement. It
        /// inserts the layer just above the last layer and grows it one unit at a time.
        /// </summary>
        private void AssignLinkedGround_Click(object sender, EventArgs e)
        {
            CalculationSessionVariant solution = GetDocument() as CalculationSessionVariant;
            if (solution == null)
            {
                return;
            }
            SaveCalculationOptions(solution);
            if (m_CellsSource.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Each calculation's enabled state is recorded and then cleared. The finally block
            // restores the recorded states on every exit path.
            bool[] enabled = new bool[solution.Calculations.GetCount()];
            for (int i = 0; i < solution.Calculations.GetCount(); i++)
            {
                enabled[i] = solution.Calculations.GetCalculation(i).IsEnabled();
                solution.Calculations.GetCalculation(i).SetEnabled(false);
            }
            try
            {
                SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
                UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
                GeneralCalculation general = PavementUtilities.GetGeneralCalculation(solution);
                if (general == null)
                {
                    return;
                }
                IList<ConstructionLayer> layers;
                if (!general.TryGetValue<IList<ConstructionLayer>>(KeyLayers, out layers))
                {
                    return;
                }
                // Only calculations still enabled after the clearing above are run.
                string[] calculations = solution.Calculations.GetEnabledCalculationNames();
                List<ConstructionLayer> tempLayers = new List<ConstructionLayer>(layers.Count);
                for (int i = 0; i < layers.Count; i++)
                {
                    ConstructionLayer layer = layers[i];
                    // Any Fixed layer stops the fitting with a failure message.
                    if (layer.LayerType == FixedLayerType)
                    {
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // The layers are copied with their current heights as the starting
                    // construction.
                    tempLayers.Add(new ConstructionLayer(layer.Material, layer.LayerType, layer.Height, layer.Price, layer.AgeFactor));
                }
                CalculationResult result;
                PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out result);
                if (result == null)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (result.HasErrors)
                {
                    StringBuilder errors = new StringBuilder();
                    foreach (string error in result.GetErrors())
                    {
                        errors.AppendLine(error);
                    }
                    MessageBoxes.ShowMessageWithOptions(errors.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                double replacementDepth;
                // If the trial result has no replacement depth, the user is asked whether to
                // continue anyway. No stops the operation.
                if (!result.TryGetValue<double>(KeyReplacementDepth, out replacementDepth))
                {
                    if (MessageBoxes.ShowMessageWithOptions(Resources.sReplacementNotNeededContinue, MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                    {
                        return;
                    }
                }
                SolutionBase.SolutionModule materials = solution.GetSolution().CreateModule(ModuleMaterials);
                SolutionBase.SolutionModule userMaterials = solution.GetSolution().CreateModule(ModuleUserMaterials);
                if (materials == null || userMaterials == null)
                {
                    return;
                }
                // The last layer's material is offered as the starting choice when it is a
                // RoadBedLinkedGround, and null is offered otherwise. The picker lists only
                // materials that pass m_FindBedLinkedGround.
                Material ground = tempLayers[tempLayers.Count - 1].Material as RoadBedLinkedGround;
                RoadBedCollection<Material> library = materials.GetObject<RoadBedCollection<Material>>();
                RoadBedCollection<Material> userLibrary = userMaterials.GetObject<RoadBedCollection<Material>>();
                if (m_FindBedLinkedGround == null)
                {
                    m_FindBedLinkedGround = IsNotLinkedGround;
                }
                if (!MaterialPickerDialog.SelectMaterial(library, userLibrary, m_FindBedLinkedGround, ref ground))
                {
                    return;
                }
                double freezingDepth = result.GetValue<double>(KeyFreezingDepth, 0d);
                CalculationOptions options = result.GetValue<CalculationOptions>(KeyCalculationOptions, default(CalculationOptions));
                // Starting height and cap. Example: freezing depth 120 gives a start of 30 and a
                // cap of 300. A depth of 200 gives Max(1, -50) = 1 and a cap of 10.
                double height = Math.Max(1d, 150d - freezingDepth);
                double maxHeight = height * 10d;
                // With the start-from-minimum flag set, the search begins at 1, but the cap stays
                // at ten times the computed start.
                bool notFromMinimum = (options & StartFromMinimumOption) != StartFromMinimumOption;
                if (!notFromMinimum)
                {
                    height = 1d;
                }
                // The new ground layer sits just above the last layer, so it is always at index
                // Count - 2 in the loop.
                tempLayers.Insert(tempLayers.Count - 1, new ConstructionLayer(ground, VariableLayerType, height, 0d, 1d));
                while (true)
                {
                    // Each pass replaces only the inserted layer with the current height and
                    // reruns the calculations.
                    tempLayers[tempLayers.Count - 2] = new ConstructionLayer(ground, VariableLayerType, height, 0d, 1d);
                    PavementUtilities.ExecuteWithLayers(solution, calculations, tempLayers, out result);
                    IList<MaterialParametersLayer> parameters = result.GetValue<IList<MaterialParametersLayer>>(KeyMaterialParameters, null);
                    if (parameters == null)
                    {
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    Loading loading = result.GetValue<Loading>(KeyLoading, null);
                    // The first height for which NeedReplacement returns false is the answer. The
                    // loaded Loading is dereferenced here, so the result must contain it.
                    if (!GostP71404_2024ConstructionCalculation.NeedReplacement(parameters, options, result.GetValue<Category>(KeyCategory), result.GetValue<Zone>(KeyZone), loading.Ddynamic))
                    {
                        m_CellsView.EndEdit();
                        DataTable table = m_CellsSource;
                        if (table != null)
                        {
                            // lastIndex is the former bottom row. The new row is appended after it
                            // and their contents are swapped, so the ground layer ends up just
                            // above the bottom, as in tempLayers.
                            int lastIndex = table.Rows.Count - 1;
                            table.BeginLoadData();
                            try
                            {
                                MaterialDynamicWrapper wrapper = PavementUtilities.CreateDynamicWrapper(GetDocument(), ground, true, true);
                                wrapper.Name = Material.WeakName(wrapper.Name, notFromMinimum);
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
                            // After the swap, the new ground layer is the second-to-last grid row.
                            // Its type cell is selected.
                            DataGridViewRow row = m_CellsView.Rows[m_CellsView.Rows.Count - 2];
                            row.Cells[2].Selected = true;
                            SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
                            UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
                            UpdateConstructionMaterials();
                            UpdateControls();
                            m_Modified = true;
                        }
                        return;
                    }
                    // Reaching the cap without success ends the search with a failure message
                    // instead of looping on.
                    if (ValueConverter.CompareValue(height, maxHeight) >= 0)
                    {
                        MessageBoxes.ShowMessageWithOptions(Resources.sConstructionCalculationFailed, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        return;
                    }
                    // Heights are tried in steps of one. Example: start 30, cap 300 gives at most
                    // 271 runs.
                    height++;
                }
            }
            finally
            {
                // Restores the recorded enabled states, including after an early return or an
                // exception.
                for (int i = 0; i < solution.Calculations.GetCount(); i++)
                {
                    solution.Calculations.GetCalculation(i).SetEnabled(enabled[i]);
                }
            }
        }

        /// <summary>
        /// The designer container and the components it holds are released only on an explicit
        /// dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public FrameStore(Documents.CalculationDocument document, ReportSections.ReportSectionBase reportSection)
            : base(document)
        {
            components = null;
            mInfoView = reportSection;
            // Both styles must exist before InitializeComponent, because binding can trigger
            // handlers that call UpdateCellsReadOnly.
            m_EditableStyle = new DataGridViewCellStyle();
            m_ReadOnlyStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.SystemColors.Control };
            InitializeComponent();
        }

        /// <summary>
        /// Builds the controls, the m_Store data set (the Cells table behind the grid and the
        /// DefaultMaterials table that supplies the layer-type combo's names and int values) and
        /// the event wiring. The context menu opened on the variants bar is bound to the variant
        /// add, copy, rename and delete handlers. The image and name grid columns have no data
        /// property, so they are filled by UpdateConstructionMaterials.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrameStore));
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle imageColumnStyle = new DataGridViewCellStyle();
            m_CellsContextMenuStrip = new ContextMenuStrip(components);
            m_AddCellToolStripMenuItem = new ToolStripMenuItem();
            m_InsertCellToolStripMenuItem = new ToolStripMenuItem();
            m_ModifyCellToolStripMenuItem = new ToolStripMenuItem();
            m_ModifyCellToolStripSeparator = new ToolStripSeparator();
            m_DeleteCellToolStripMenuItem = new ToolStripMenuItem();
            m_CellsImageList = new ImageList(components);
            m_CellsView_ContextMenuStrip = new ContextMenuStrip(components);
            m_CopyCellValueToolStripMenuItem = new ToolStripMenuItem();
            m_CopyCellValueToolStripSeparator = new ToolStripSeparator();
            m_DefaultMaterialToolStripMenuItem = new ToolStripMenuItem();
            m_CellsBindingSource = new BindingSource(components);
            m_Store = new DataSet();
            m_CellsSource = new DataTable();
            m_CellHeight = new DataColumn();
            m_CellPrice = new DataColumn();
            m_CellMaxHeight = new DataColumn();
            m_CellMinHeight = new DataColumn();
            m_CellStep = new DataColumn();
            m_CellData = new DataColumn();
            m_CellLayerType = new DataColumn();
            m_DefaultMaterials = new DataTable();
            m_DefaultMaterialsNameColumn = new DataColumn();
            m_DefaultMaterialsValueColumn = new DataColumn();
            m_RowValueEditTextBox = new TextBox();
            m_BorderedPanel = new BorderedPanel();
            m_UI = new SplitContainer();
            m_CellsView = new GroupedDataGridView();
            m_ImageColumn = new DataGridViewTextBoxColumn();
            m_MaterialNameColumn = new DataGridViewTextBoxColumn();
            m_TypeColumn = new DataGridViewComboBoxColumn();
            m_CellHeightColumn = new DataGridViewTextBoxColumn();
            m_MinHeightColumn = new DataGridViewTextBoxColumn();
            m_MaxHeightColumn = new DataGridViewTextBoxColumn();
            m_StepColumn = new DataGridViewTextBoxColumn();
            m_PriceColumn = new DataGridViewTextBoxColumn();
            m_CellsViewLayoutPanel = new TableLayoutPanel();
            m_OverrideColumnIdCheckBox = new CheckBox();
            m_OverrideColumnIdInfoLabel = new ClickableLabel();
            m_VariantDefaultColumnIdEdit = new TextBox();
            m_GroupBox2 = new GroupBox();
            m_RightWayRadioButton = new RadioButton();
            m_MinRadioButton = new RadioButton();
            m_MaxRadioButton = new RadioButton();
            m_FrostHazingInfoLabel = new ClickableLabel();
            m_FrostHazingEdit = new TextBox();
            m_CellsGroupBox = new GroupBox();
            m_CellsViewPanel = new Panel();
            m_CellPropertyGrid = new PropertyGrid();
            m_CellPropertyGridToolStrip = new ToolStrip();
            m_ResetCellPropertyToolStripButton = new ToolStripButton();
            m_SaveMaterialToLibraryToolStripButton = new ToolStripButton();
            m_CellsGroupBoxLabel = new Label();
            m_CellsToolStrip = new ToolStrip();
            m_AddOrEditCellToolStripButton = new ToolStripButton();
            m_ModifyCellToolStripButton = new ToolStripButton();
            m_DeleteCellToolStripButton = new ToolStripButton();
            m_ToolStripSeparator48 = new ToolStripSeparator();
            m_ToolStripButton16 = new ToolStripButton();
            m_ToolStripButton17 = new ToolStripButton();
            m_ToolStripSeparator49 = new ToolStripSeparator();
            m_AssignLinkedGround = new ToolStripButton();
            m_AddOrEditCellToolStripSeparator = new ToolStripSeparator();
            m_FindOutConstructionParameters = new ToolStripButton();
            m_VariantsBar = new PagingBar();
            m_HelpProvider = new HelpTooltips.HelpProvider();
            m_CellsGroupBoxPanel = new Panel();
            m_ConstructionTypePanel = new Panel();
            m_NaturalOrEmbankmentBedComboBox = new ComboBox();
            m_ConstructionTypeLabel = new Label();
            m_CellsContextMenuStrip.SuspendLayout();
            m_CellsView_ContextMenuStrip.SuspendLayout();
            ((ISupportInitialize)m_CellsBindingSource).BeginInit();
            ((ISupportInitialize)m_Store).BeginInit();
            ((ISupportInitialize)m_CellsSource).BeginInit();
            ((ISupportInitialize)m_DefaultMaterials).BeginInit();
            m_BorderedPanel.SuspendLayout();
            m_UI.Panel1.SuspendLayout();
            m_UI.Panel2.SuspendLayout();
            m_UI.SuspendLayout();
            ((ISupportInitialize)m_CellsView).BeginInit();
            m_CellsViewLayoutPanel.SuspendLayout();
            m_GroupBox2.SuspendLayout();
            m_CellsGroupBox.SuspendLayout();
            m_CellsViewPanel.SuspendLayout();
            m_CellPropertyGridToolStrip.SuspendLayout();
            m_CellsToolStrip.SuspendLayout();
            m_CellsGroupBoxPanel.SuspendLayout();
            m_ConstructionTypePanel.SuspendLayout();
            SuspendLayout();
            // 
            // m_CellsContextMenuStrip
            // 
            m_HelpProvider.SetHelpDescription(m_CellsContextMenuStrip, "");
            m_HelpProvider.SetHelpLink(m_CellsContextMenuStrip, "");
            m_HelpProvider.SetHelpTitle(m_CellsContextMenuStrip, "");
            m_CellsContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            m_AddCellToolStripMenuItem,
            m_InsertCellToolStripMenuItem,
            m_ModifyCellToolStripMenuItem,
            m_ModifyCellToolStripSeparator,
            m_DeleteCellToolStripMenuItem});
            m_CellsContextMenuStrip.Name = "m_CellsContextMenuStrip";
            m_CellsContextMenuStrip.Size = new Size(162, 98);
            // 
            // m_AddCellToolStripMenuItem
            // 
            m_HelpProvider.SetHelpDescription(m_AddCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpLink(m_AddCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpTitle(m_AddCellToolStripMenuItem, "");
            m_AddCellToolStripMenuItem.Name = "m_AddCellToolStripMenuItem";
            m_AddCellToolStripMenuItem.Size = new Size(161, 22);
            m_AddCellToolStripMenuItem.Text = "&Добавить слой";
            m_AddCellToolStripMenuItem.Click += new EventHandler(AddVariantMenuItem_Click);
            // 
            // m_InsertCellToolStripMenuItem
            // 
            m_HelpProvider.SetHelpDescription(m_InsertCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpLink(m_InsertCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpTitle(m_InsertCellToolStripMenuItem, "");
            m_InsertCellToolStripMenuItem.Name = "m_InsertCellToolStripMenuItem";
            m_InsertCellToolStripMenuItem.Size = new Size(161, 22);
            m_InsertCellToolStripMenuItem.Text = "&Вставить слой";
            m_InsertCellToolStripMenuItem.Click += new EventHandler(CopyVariantMenuItem_Click);
            // 
            // m_ModifyCellToolStripMenuItem
            // 
            m_HelpProvider.SetHelpDescription(m_ModifyCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpLink(m_ModifyCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpTitle(m_ModifyCellToolStripMenuItem, "");
            m_ModifyCellToolStripMenuItem.Name = "m_ModifyCellToolStripMenuItem";
            m_ModifyCellToolStripMenuItem.Size = new Size(161, 22);
            m_ModifyCellToolStripMenuItem.Text = "&Редактировать слой";
            m_ModifyCellToolStripMenuItem.Click += new EventHandler(RenameVariantMenuItem_Click);
            // 
            // m_ModifyCellToolStripSeparator
            // 
            m_HelpProvider.SetHelpDescription(m_ModifyCellToolStripSeparator, "");
            m_HelpProvider.SetHelpLink(m_ModifyCellToolStripSeparator, "");
            m_HelpProvider.SetHelpTitle(m_ModifyCellToolStripSeparator, "");
            m_ModifyCellToolStripSeparator.Name = "m_ModifyCellToolStripSeparator";
            m_ModifyCellToolStripSeparator.Size = new Size(158, 6);
            // 
            // m_DeleteCellToolStripMenuItem
            // 
            m_HelpProvider.SetHelpDescription(m_DeleteCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpLink(m_DeleteCellToolStripMenuItem, "");
            m_HelpProvider.SetHelpTitle(m_DeleteCellToolStripMenuItem, "");
            m_DeleteCellToolStripMenuItem.Name = "m_DeleteCellToolStripMenuItem";
            m_DeleteCellToolStripMenuItem.Size = new Size(161, 22);
            m_DeleteCellToolStripMenuItem.Text = "&Удалить слой";
            m_DeleteCellToolStripMenuItem.Click += new EventHandler(DeleteVariantMenuItem_Click);
            // 
            // m_CellsImageList
            // 
            m_CellsImageList.ImageStream = (ImageListStreamer)resources.GetObject("m_CellsImageList.ImageStream");
            m_CellsImageList.TransparentColor = Color.Transparent;
            m_CellsImageList.Images.SetKeyName(0, "default_material_green.gif");
            // 
            // m_CellsView_ContextMenuStrip
            // 
            m_HelpProvider.SetHelpDescription(m_CellsView_ContextMenuStrip, "");
            m_HelpProvider.SetHelpLink(m_CellsView_ContextMenuStrip, "");
            m_HelpProvider.SetHelpTitle(m_CellsView_ContextMenuStrip, "");
            m_CellsView_ContextMenuStrip.Items.AddRange(new ToolStripItem[] {
            m_CopyCellValueToolStripMenuItem,
            m_CopyCellValueToolStripSeparator,
            m_DefaultMaterialToolStripMenuItem});
            m_CellsView_ContextMenuStrip.Name = "m_CellsContextMenuStrip";
            m_CellsView_ContextMenuStrip.Size = new Size(138, 54);
            // 
            // m_CopyCellValueToolStripMenuItem
            // 
            m_HelpProvider.SetHelpDescription(m_CopyCellValueToolStripMenuItem, "");
            m_HelpProvider.SetHelpLink(m_CopyCellValueToolStripMenuItem, "");
            m_HelpProvider.SetHelpTitle(m_CopyCellValueToolStripMenuItem, "");
            m_CopyCellValueToolStripMenuItem.Name = "m_CopyCellValueToolStripMenuItem";
            m_CopyCellValueToolStripMenuItem.Size = new Size(137, 22);
            m_CopyCellValueToolStripMenuItem.Text = "&Изменить материал слоя";
            m_CopyCellValueToolStripMenuItem.Click += new EventHandler(ChangeMaterialMenuItem_Click);
            // 
            // m_CopyCellValueToolStripSeparator
            // 
            m_HelpProvider.SetHelpDescription(m_CopyCellValueToolStripSeparator, "");
            m_HelpProvider.SetHelpLink(m_CopyCellValueToolStripSeparator, "");
            m_HelpProvider.SetHelpTitle(m_CopyCellValueToolStripSeparator, "");
            m_CopyCellValueToolStripSeparator.Name = "m_CopyCellValueToolStripSeparator";
            m_CopyCellValueToolStripSeparator.Size = new Size(134, 6);
            // 
            // m_DefaultMaterialToolStripMenuItem
            // 
            m_HelpProvider.SetHelpDescription(m_DefaultMaterialToolStripMenuItem, "");
            m_HelpProvider.SetHelpLink(m_DefaultMaterialToolStripMenuItem, "");
            m_HelpProvider.SetHelpTitle(m_DefaultMaterialToolStripMenuItem, "");
            m_DefaultMaterialToolStripMenuItem.Name = "m_DefaultMaterialToolStripMenuItem";
            m_DefaultMaterialToolStripMenuItem.Size = new Size(137, 22);
            m_DefaultMaterialToolStripMenuItem.Text = "&Удалить слой";
            m_DefaultMaterialToolStripMenuItem.Click += new EventHandler(DeleteLayerMenuItem_Click);
            // 
            // m_CellsBindingSource
            // 
            // DataSource first: Mono drops a DataMember set before its DataSource while the Cells table
            // is not yet in the data set (.NET keeps it).
            m_CellsBindingSource.DataSource = m_Store;
            m_CellsBindingSource.DataMember = "Cells";
            // 
            // m_Store
            // 
            m_Store.DataSetName = "ConstructionCalculateTab";
            m_Store.Tables.AddRange(new DataTable[] {
            m_CellsSource,
            m_DefaultMaterials});
            // 
            // m_CellsSource
            // 
            m_CellsSource.Columns.AddRange(new DataColumn[] {
            m_CellHeight,
            m_CellPrice,
            m_CellMaxHeight,
            m_CellMinHeight,
            m_CellStep,
            m_CellData,
            m_CellLayerType});
            m_CellsSource.TableName = "Cells";
            // 
            // m_CellHeight
            // 
            m_CellHeight.AllowDBNull = false;
            m_CellHeight.Caption = "h, см";
            m_CellHeight.ColumnName = ColumnHeight;
            m_CellHeight.DataType = typeof(double);
            m_CellHeight.DefaultValue = 0d;
            // 
            // m_CellPrice
            // 
            m_CellPrice.AllowDBNull = false;
            m_CellPrice.Caption = "Стоимость";
            m_CellPrice.ColumnName = ColumnPrice;
            m_CellPrice.DataType = typeof(double);
            m_CellPrice.DefaultValue = 0d;
            // 
            // m_CellMaxHeight
            // 
            m_CellMaxHeight.AllowDBNull = false;
            m_CellMaxHeight.ColumnName = ColumnMaxHeight;
            m_CellMaxHeight.DataType = typeof(double);
            m_CellMaxHeight.DefaultValue = 0d;
            // 
            // m_CellMinHeight
            // 
            m_CellMinHeight.AllowDBNull = false;
            m_CellMinHeight.ColumnName = ColumnMinHeight;
            m_CellMinHeight.DataType = typeof(double);
            m_CellMinHeight.DefaultValue = 0d;
            // 
            // m_CellStep
            // 
            m_CellStep.AllowDBNull = false;
            m_CellStep.ColumnName = ColumnStep;
            m_CellStep.DataType = typeof(double);
            m_CellStep.DefaultValue = 0d;
            // 
            // m_CellData
            // 
            m_CellData.ColumnName = ColumnData;
            m_CellData.DataType = typeof(object);
            // 
            // m_CellLayerType
            // 
            m_CellLayerType.AllowDBNull = false;
            m_CellLayerType.ColumnName = ColumnLayerType;
            m_CellLayerType.DataType = typeof(int);
            m_CellLayerType.DefaultValue = 0;
            // 
            // m_DefaultMaterials
            // 
            m_DefaultMaterials.Columns.AddRange(new DataColumn[] {
            m_DefaultMaterialsNameColumn,
            m_DefaultMaterialsValueColumn});
            m_DefaultMaterials.TableName = "DefaultMaterials";
            // 
            // m_DefaultMaterialsNameColumn
            // 
            m_DefaultMaterialsNameColumn.AllowDBNull = false;
            m_DefaultMaterialsNameColumn.Caption = "Наименование";
            m_DefaultMaterialsNameColumn.ColumnName = "DefaultMaterialsNameColumn";
            // 
            // m_DefaultMaterialsValueColumn
            // 
            m_DefaultMaterialsValueColumn.Caption = "MaterialLibraryId";
            m_DefaultMaterialsValueColumn.ColumnName = "DefaultMaterialsValueColumn";
            m_DefaultMaterialsValueColumn.DataType = typeof(int);
            // 
            // m_RowValueEditTextBox
            // 
            m_HelpProvider.SetHelpDescription(m_RowValueEditTextBox, "");
            m_HelpProvider.SetHelpLink(m_RowValueEditTextBox, "");
            m_HelpProvider.SetHelpTitle(m_RowValueEditTextBox, "");
            m_RowValueEditTextBox.Location = new Point(363, 451);
            m_RowValueEditTextBox.Multiline = true;
            m_RowValueEditTextBox.Name = "m_RowValueEditTextBox";
            m_RowValueEditTextBox.Size = new Size(100, 23);
            m_RowValueEditTextBox.TabIndex = 0;
            m_RowValueEditTextBox.Visible = false;
            m_RowValueEditTextBox.KeyDown += new KeyEventHandler(RowValueEditTextBox_KeyDown);
            m_RowValueEditTextBox.Leave += new EventHandler(RowValueEditTextBox_Leave);
            // 
            // m_BorderedPanel
            // 
            m_BorderedPanel.Controls.Add(m_UI);
            m_BorderedPanel.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_BorderedPanel, "");
            m_HelpProvider.SetHelpLink(m_BorderedPanel, "");
            m_HelpProvider.SetHelpTitle(m_BorderedPanel, "");
            m_BorderedPanel.Location = new Point(0, 43);
            m_BorderedPanel.Margin = new Padding(5);
            m_BorderedPanel.Name = "m_BorderedPanel";
            m_BorderedPanel.Padding = new Padding(5);
            m_BorderedPanel.Size = new Size(729, 398);
            m_BorderedPanel.TabIndex = 2;
            // 
            // m_UI
            // 
            m_UI.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_UI, "");
            m_HelpProvider.SetHelpLink(m_UI, "");
            m_HelpProvider.SetHelpTitle(m_UI, "");
            m_UI.Location = new Point(5, 5);
            m_UI.Margin = new Padding(3, 4, 3, 4);
            m_UI.Name = "m_UI";
            m_UI.Panel1.Controls.Add(m_CellsView);
            m_UI.Panel1.Controls.Add(m_CellsViewLayoutPanel);
            m_HelpProvider.SetHelpDescription(m_UI.Panel1, "");
            m_HelpProvider.SetHelpLink(m_UI.Panel1, "");
            m_HelpProvider.SetHelpTitle(m_UI.Panel1, "");
            m_UI.Panel2.Controls.Add(m_CellsGroupBox);
            m_HelpProvider.SetHelpDescription(m_UI.Panel2, "");
            m_HelpProvider.SetHelpLink(m_UI.Panel2, "");
            m_HelpProvider.SetHelpTitle(m_UI.Panel2, "");
            m_UI.Size = new Size(719, 388);
            m_UI.SplitterDistance = 494;
            m_UI.SplitterWidth = 5;
            m_UI.TabIndex = 4;
            // 
            // m_CellsView
            // 
            m_CellsView.AllowUserToAddRows = false;
            m_CellsView.AllowUserToDeleteRows = false;
            m_CellsView.AllowUserToResizeRows = false;
            m_CellsView.AutoGenerateColumns = false;
            m_CellsView.BackgroundColor = SystemColors.Window;
            m_CellsView.ActiveColumn = -1;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Tahoma", 9.75f);
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.Padding = new Padding(0, 15, 0, 15);
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            m_CellsView.ColumnHeadersDefaultCellStyle = headerStyle;
            m_CellsView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            m_CellsView.Columns.AddRange(new DataGridViewColumn[] {
            m_ImageColumn,
            m_MaterialNameColumn,
            m_TypeColumn,
            m_CellHeightColumn,
            m_MinHeightColumn,
            m_MaxHeightColumn,
            m_StepColumn,
            m_PriceColumn});
            m_CellsView.DataSource = m_CellsBindingSource;
            m_CellsView.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CellsView, "");
            m_HelpProvider.SetHelpLink(m_CellsView, "");
            m_HelpProvider.SetHelpTitle(m_CellsView, "");
            m_CellsView.Location = new Point(0, 0);
            m_CellsView.Margin = new Padding(3, 4, 3, 4);
            m_CellsView.MultiSelect = false;
            m_CellsView.Name = "m_CellsView";
            m_CellsView.RowHeadersVisible = false;
            m_CellsView.ShowCellToolTips = false;
            m_CellsView.Size = new Size(494, 227);
            m_CellsView.TabIndex = 0;
            m_CellsView.ColumnClicked += new EventHandler<GroupedDataGridView.ColumnClickEventArgs2>(CellsView_ColumnClicked);
            m_CellsView.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(CellsView_CellMouseDoubleClick);
            m_CellsView.CellMouseDown += new DataGridViewCellMouseEventHandler(CellsView_CellMouseDown);
            m_CellsView.CellMouseEnter += new DataGridViewCellEventHandler(CellsView_CellMouseEnter);
            m_CellsView.CellMouseLeave += new DataGridViewCellEventHandler(CellsView_CellMouseLeave);
            m_CellsView.CellToolTipTextNeeded += new DataGridViewCellToolTipTextNeededEventHandler(CellsView_CellToolTipTextNeeded);
            m_CellsView.DataError += new DataGridViewDataErrorEventHandler(CellsView_DataError);
            m_CellsView.SelectionChanged += new EventHandler(CellsView_SelectionChanged);
            // 
            // m_ImageColumn
            // 
            imageColumnStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            m_ImageColumn.DefaultCellStyle = imageColumnStyle;
            m_ImageColumn.FillWeight = 20f;
            m_ImageColumn.HeaderText = "";
            m_ImageColumn.MinimumWidth = 20;
            m_ImageColumn.Name = "m_ImageColumn";
            m_ImageColumn.ReadOnly = true;
            m_ImageColumn.Resizable = DataGridViewTriState.False;
            m_ImageColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            m_ImageColumn.Width = 20;
            // 
            // m_MaterialNameColumn
            // 
            m_MaterialNameColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_MaterialNameColumn.FillWeight = 200f;
            m_MaterialNameColumn.HeaderText = "Материал";
            m_MaterialNameColumn.MinimumWidth = 20;
            m_MaterialNameColumn.Name = "m_MaterialNameColumn";
            m_MaterialNameColumn.ReadOnly = true;
            m_MaterialNameColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_TypeColumn
            // 
            m_TypeColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_TypeColumn.DataPropertyName = ColumnLayerType;
            m_TypeColumn.DataSource = m_Store;
            m_TypeColumn.DisplayMember = "DefaultMaterials.DefaultMaterialsNameColumn";
            m_TypeColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            m_TypeColumn.HeaderText = "Тип слоя";
            m_TypeColumn.Name = "m_TypeColumn";
            m_TypeColumn.ValueMember = "DefaultMaterials.DefaultMaterialsValueColumn";
            // 
            // m_CellHeightColumn
            // 
            m_CellHeightColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_CellHeightColumn.DataPropertyName = ColumnHeight;
            m_CellHeightColumn.FillWeight = 50f;
            m_CellHeightColumn.HeaderText = "h, см";
            m_CellHeightColumn.Name = "m_CellHeightColumn";
            m_CellHeightColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_MinHeightColumn
            // 
            m_MinHeightColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_MinHeightColumn.DataPropertyName = ColumnMinHeight;
            m_MinHeightColumn.FillWeight = 105f;
            m_MinHeightColumn.HeaderText = "min h, см";
            m_MinHeightColumn.Name = "m_MinHeightColumn";
            m_MinHeightColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_MaxHeightColumn
            // 
            m_MaxHeightColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_MaxHeightColumn.DataPropertyName = ColumnMaxHeight;
            m_MaxHeightColumn.FillWeight = 105f;
            m_MaxHeightColumn.HeaderText = "max h, см";
            m_MaxHeightColumn.Name = "m_MaxHeightColumn";
            m_MaxHeightColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_StepColumn
            // 
            m_StepColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_StepColumn.DataPropertyName = ColumnStep;
            m_StepColumn.FillWeight = 60f;
            m_StepColumn.HeaderText = "Шаг, см";
            m_StepColumn.Name = "m_StepColumn";
            m_StepColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_PriceColumn
            // 
            m_PriceColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            m_PriceColumn.DataPropertyName = ColumnPrice;
            m_PriceColumn.FillWeight = 110f;
            m_PriceColumn.HeaderText = "Стоимость";
            m_PriceColumn.Name = "m_PriceColumn";
            m_PriceColumn.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // m_CellsViewLayoutPanel
            // 
            m_CellsViewLayoutPanel.ColumnCount = 3;
            m_CellsViewLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            m_CellsViewLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_CellsViewLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            m_CellsViewLayoutPanel.Controls.Add(m_OverrideColumnIdCheckBox, 0, 0);
            m_CellsViewLayoutPanel.Controls.Add(m_OverrideColumnIdInfoLabel, 2, 0);
            m_CellsViewLayoutPanel.Controls.Add(m_VariantDefaultColumnIdEdit, 1, 0);
            m_CellsViewLayoutPanel.Controls.Add(m_GroupBox2, 0, 1);
            m_CellsViewLayoutPanel.Dock = DockStyle.Bottom;
            m_HelpProvider.SetHelpDescription(m_CellsViewLayoutPanel, "");
            m_HelpProvider.SetHelpLink(m_CellsViewLayoutPanel, "");
            m_HelpProvider.SetHelpTitle(m_CellsViewLayoutPanel, "");
            m_CellsViewLayoutPanel.Location = new Point(0, 227);
            m_CellsViewLayoutPanel.Name = "m_CellsViewLayoutPanel";
            m_CellsViewLayoutPanel.RowCount = 2;
            m_CellsViewLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            m_CellsViewLayoutPanel.RowStyles.Add(new RowStyle());
            m_CellsViewLayoutPanel.Size = new Size(494, 161);
            m_CellsViewLayoutPanel.TabIndex = 0;
            // 
            // m_OverrideColumnIdCheckBox
            // 
            m_OverrideColumnIdCheckBox.AutoSize = true;
            m_OverrideColumnIdCheckBox.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_OverrideColumnIdCheckBox, "");
            m_HelpProvider.SetHelpLink(m_OverrideColumnIdCheckBox, "Расчетное значение заменяется значением, введенным вручную");
            m_HelpProvider.SetHelpTitle(m_OverrideColumnIdCheckBox, "");
            m_OverrideColumnIdCheckBox.Location = new Point(3, 3);
            m_OverrideColumnIdCheckBox.Name = "m_OverrideColumnIdCheckBox";
            m_OverrideColumnIdCheckBox.Size = new Size(393, 49);
            m_OverrideColumnIdCheckBox.TabIndex = 0;
            m_OverrideColumnIdCheckBox.Text = "Задать значение вручную";
            m_OverrideColumnIdCheckBox.UseVisualStyleBackColor = true;
            m_OverrideColumnIdCheckBox.CheckedChanged += new EventHandler(OverrideColumnIdCheckBox_CheckedChanged);
            // 
            // m_OverrideColumnIdInfoLabel
            // 
            m_OverrideColumnIdInfoLabel.AutoSize = true;
            m_OverrideColumnIdInfoLabel.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_OverrideColumnIdInfoLabel, "");
            m_HelpProvider.SetHelpLink(m_OverrideColumnIdInfoLabel, "Справка о задании значения вручную");
            m_HelpProvider.SetHelpTitle(m_OverrideColumnIdInfoLabel, "");
            m_OverrideColumnIdInfoLabel.Location = new Point(468, 0);
            m_OverrideColumnIdInfoLabel.Name = "m_OverrideColumnIdInfoLabel";
            m_OverrideColumnIdInfoLabel.Size = new Size(23, 55);
            m_OverrideColumnIdInfoLabel.TabIndex = 2;
            m_OverrideColumnIdInfoLabel.Text = "                     ";
            m_OverrideColumnIdInfoLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_OverrideColumnIdInfoLabel.Click += new EventHandler(InfoLabel_Click);
            // 
            // m_VariantDefaultColumnIdEdit
            // 
            m_VariantDefaultColumnIdEdit.Anchor = AnchorStyles.None;
            m_HelpProvider.SetHelpDescription(m_VariantDefaultColumnIdEdit, "");
            m_HelpProvider.SetHelpLink(m_VariantDefaultColumnIdEdit, "");
            m_HelpProvider.SetHelpTitle(m_VariantDefaultColumnIdEdit, "");
            m_VariantDefaultColumnIdEdit.Location = new Point(402, 16);
            m_VariantDefaultColumnIdEdit.MinimumSize = new Size(60, 20);
            m_VariantDefaultColumnIdEdit.Name = "m_VariantDefaultColumnIdEdit";
            m_VariantDefaultColumnIdEdit.Size = new Size(60, 23);
            m_VariantDefaultColumnIdEdit.TabIndex = 1;
            m_VariantDefaultColumnIdEdit.TextChanged += new EventHandler(VariantDefaultColumnIdEdit_TextChanged);
            m_VariantDefaultColumnIdEdit.Validated += new EventHandler(VariantDefaultColumnIdEdit_Validated);
            m_CellsViewLayoutPanel.SetColumnSpan(m_GroupBox2, 3);
            // 
            // m_GroupBox2
            // 
            m_GroupBox2.Controls.Add(m_RightWayRadioButton);
            m_GroupBox2.Controls.Add(m_MinRadioButton);
            m_GroupBox2.Controls.Add(m_MaxRadioButton);
            m_GroupBox2.Controls.Add(m_FrostHazingInfoLabel);
            m_GroupBox2.Controls.Add(m_FrostHazingEdit);
            m_GroupBox2.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_GroupBox2, "");
            m_HelpProvider.SetHelpLink(m_GroupBox2, "");
            m_HelpProvider.SetHelpTitle(m_GroupBox2, "");
            m_GroupBox2.Location = new Point(3, 58);
            m_GroupBox2.MinimumSize = new Size(488, 80);
            m_GroupBox2.Name = "m_GroupBox2";
            m_GroupBox2.Size = new Size(488, 100);
            m_GroupBox2.TabIndex = 3;
            m_GroupBox2.TabStop = false;
            m_GroupBox2.Text = "Морозное пучение";
            // 
            // m_RightWayRadioButton
            // 
            m_RightWayRadioButton.AutoSize = true;
            m_HelpProvider.SetHelpDescription(m_RightWayRadioButton, "");
            m_HelpProvider.SetHelpLink(m_RightWayRadioButton, "");
            m_HelpProvider.SetHelpTitle(m_RightWayRadioButton, "");
            m_RightWayRadioButton.Location = new Point(6, 48);
            m_RightWayRadioButton.Name = "m_RightWayRadioButton";
            m_RightWayRadioButton.Size = new Size(308, 20);
            m_RightWayRadioButton.TabIndex = 7;
            m_RightWayRadioButton.TabStop = true;
            m_RightWayRadioButton.Text = "Расчет по методике";
            m_RightWayRadioButton.UseVisualStyleBackColor = true;
            m_RightWayRadioButton.CheckedChanged += new EventHandler(FrostHazingOption_CheckedChanged);
            // 
            // m_MinRadioButton
            // 
            m_MinRadioButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            m_MinRadioButton.AutoSize = true;
            m_HelpProvider.SetHelpDescription(m_MinRadioButton, "");
            m_HelpProvider.SetHelpLink(m_MinRadioButton, "Значение задается вручную в поле справа");
            m_HelpProvider.SetHelpTitle(m_MinRadioButton, "");
            m_MinRadioButton.Location = new Point(6, 74);
            m_MinRadioButton.Name = "m_MinRadioButton";
            m_MinRadioButton.Size = new Size(356, 20);
            m_MinRadioButton.TabIndex = 6;
            m_MinRadioButton.TabStop = true;
            m_MinRadioButton.Text = "Значение, заданное вручную";
            m_MinRadioButton.UseVisualStyleBackColor = true;
            m_MinRadioButton.CheckedChanged += new EventHandler(FrostHazingOption_CheckedChanged);
            // 
            // m_MaxRadioButton
            // 
            m_MaxRadioButton.AutoSize = true;
            m_HelpProvider.SetHelpDescription(m_MaxRadioButton, "");
            m_HelpProvider.SetHelpLink(m_MaxRadioButton, "");
            m_HelpProvider.SetHelpTitle(m_MaxRadioButton, "");
            m_MaxRadioButton.Location = new Point(6, 22);
            m_MaxRadioButton.Name = "m_MaxRadioButton";
            m_MaxRadioButton.Size = new Size(343, 20);
            m_MaxRadioButton.TabIndex = 5;
            m_MaxRadioButton.TabStop = true;
            m_MaxRadioButton.Text = "Расчет по формуле";
            m_MaxRadioButton.UseVisualStyleBackColor = true;
            m_MaxRadioButton.CheckedChanged += new EventHandler(FrostHazingOption_CheckedChanged);
            // 
            // m_FrostHazingInfoLabel
            // 
            m_FrostHazingInfoLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_FrostHazingInfoLabel.AutoSize = true;
            m_HelpProvider.SetHelpDescription(m_FrostHazingInfoLabel, "");
            m_HelpProvider.SetHelpLink(m_FrostHazingInfoLabel, "Справка о расчете на морозное пучение");
            m_HelpProvider.SetHelpTitle(m_FrostHazingInfoLabel, "");
            m_FrostHazingInfoLabel.Location = new Point(460, 73);
            m_FrostHazingInfoLabel.Name = "m_FrostHazingInfoLabel";
            m_FrostHazingInfoLabel.Size = new Size(23, 16);
            m_FrostHazingInfoLabel.TabIndex = 4;
            m_FrostHazingInfoLabel.Text = "                   ";
            m_FrostHazingInfoLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_FrostHazingInfoLabel.Click += new EventHandler(InfoLabel_Click);
            // 
            // m_FrostHazingEdit
            // 
            m_FrostHazingEdit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_FrostHazingEdit, "");
            m_HelpProvider.SetHelpLink(m_FrostHazingEdit, "");
            m_HelpProvider.SetHelpTitle(m_FrostHazingEdit, "");
            m_FrostHazingEdit.Location = new Point(398, 70);
            m_FrostHazingEdit.MinimumSize = new Size(60, 20);
            m_FrostHazingEdit.Name = "m_FrostHazingEdit";
            m_FrostHazingEdit.Size = new Size(60, 23);
            m_FrostHazingEdit.TabIndex = 3;
            m_FrostHazingEdit.TextChanged += new EventHandler(FrostHazingEdit_TextChanged);
            m_FrostHazingEdit.Validated += new EventHandler(FrostHazingEdit_Validated);
            // 
            // m_CellsGroupBox
            // 
            m_CellsGroupBox.Controls.Add(m_CellsViewPanel);
            m_CellsGroupBox.Controls.Add(m_CellsGroupBoxLabel);
            m_CellsGroupBox.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CellsGroupBox, "Свойства материала выбранного слоя");
            m_HelpProvider.SetHelpLink(m_CellsGroupBox, "");
            m_HelpProvider.SetHelpTitle(m_CellsGroupBox, "");
            m_CellsGroupBox.Location = new Point(0, 0);
            m_CellsGroupBox.Margin = new Padding(3, 4, 3, 4);
            m_CellsGroupBox.Name = "m_CellsGroupBox";
            m_CellsGroupBox.Padding = new Padding(3, 4, 3, 4);
            m_CellsGroupBox.Size = new Size(220, 388);
            m_CellsGroupBox.TabIndex = 1;
            m_CellsGroupBox.TabStop = false;
            m_CellsGroupBox.Text = "Свойства";
            // 
            // m_CellsViewPanel
            // 
            m_CellsViewPanel.BackColor = SystemColors.Control;
            m_CellsViewPanel.Controls.Add(m_CellPropertyGrid);
            m_CellsViewPanel.Controls.Add(m_CellPropertyGridToolStrip);
            m_CellsViewPanel.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CellsViewPanel, "");
            m_HelpProvider.SetHelpLink(m_CellsViewPanel, "");
            m_HelpProvider.SetHelpTitle(m_CellsViewPanel, "");
            m_CellsViewPanel.Location = new Point(3, 20);
            m_CellsViewPanel.Name = "m_CellsViewPanel";
            m_CellsViewPanel.Padding = new Padding(6);
            m_CellsViewPanel.Size = new Size(214, 364);
            m_CellsViewPanel.TabIndex = 2;
            // 
            // m_CellPropertyGrid
            // 
            m_CellPropertyGrid.CommandsVisibleIfAvailable = false;
            m_CellPropertyGrid.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CellPropertyGrid, "");
            m_HelpProvider.SetHelpLink(m_CellPropertyGrid, "");
            m_HelpProvider.SetHelpTitle(m_CellPropertyGrid, "");
            m_CellPropertyGrid.HelpVisible = false;
            m_CellPropertyGrid.Location = new Point(6, 29);
            m_CellPropertyGrid.Margin = new Padding(3, 4, 3, 4);
            m_CellPropertyGrid.Name = "m_CellPropertyGrid";
            m_CellPropertyGrid.Size = new Size(202, 329);
            m_CellPropertyGrid.TabIndex = 0;
            m_CellPropertyGrid.ToolbarVisible = false;
            m_CellPropertyGrid.PropertyValueChanged += new PropertyValueChangedEventHandler(CellPropertyGrid_PropertyValueChanged);
            // 
            // m_CellPropertyGridToolStrip
            // 
            m_HelpProvider.SetHelpDescription(m_CellPropertyGridToolStrip, "");
            m_HelpProvider.SetHelpLink(m_CellPropertyGridToolStrip, "");
            m_HelpProvider.SetHelpTitle(m_CellPropertyGridToolStrip, "");
            m_CellPropertyGridToolStrip.Items.AddRange(new ToolStripItem[] {
            m_ResetCellPropertyToolStripButton,
            m_SaveMaterialToLibraryToolStripButton});
            m_CellPropertyGridToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            m_CellPropertyGridToolStrip.Location = new Point(6, 6);
            m_CellPropertyGridToolStrip.Name = "m_CellPropertyGridToolStrip";
            m_CellPropertyGridToolStrip.ShowItemToolTips = false;
            m_CellPropertyGridToolStrip.Size = new Size(202, 23);
            m_CellPropertyGridToolStrip.TabIndex = 1;
            m_CellPropertyGridToolStrip.Text = "toolStrip2";
            // 
            // m_ResetCellPropertyToolStripButton
            // 
            m_ResetCellPropertyToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_ResetCellPropertyToolStripButton, "Восстановить параметры материала из библиотеки");
            m_HelpProvider.SetHelpLink(m_ResetCellPropertyToolStripButton, "");
            m_HelpProvider.SetHelpTitle(m_ResetCellPropertyToolStripButton, "Материал");
            m_ResetCellPropertyToolStripButton.Image = Resources.default_material;
            m_ResetCellPropertyToolStripButton.ImageTransparentColor = Color.Magenta;
            m_ResetCellPropertyToolStripButton.Name = "m_ResetCellPropertyToolStripButton";
            m_ResetCellPropertyToolStripButton.Size = new Size(23, 20);
            m_ResetCellPropertyToolStripButton.Text = "Выбрать материал из библиотеки";
            m_ResetCellPropertyToolStripButton.Click += new EventHandler(ResetMaterial_Click);
            // 
            // m_SaveMaterialToLibraryToolStripButton
            // 
            m_SaveMaterialToLibraryToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_SaveMaterialToLibraryToolStripButton, "Сохранить материал в пользовательской библиотеке");
            m_HelpProvider.SetHelpLink(m_SaveMaterialToLibraryToolStripButton, "");
            m_HelpProvider.SetHelpTitle(m_SaveMaterialToLibraryToolStripButton, "Библиотека");
            m_SaveMaterialToLibraryToolStripButton.Image = Resources.material_to_library;
            m_SaveMaterialToLibraryToolStripButton.ImageTransparentColor = Color.Magenta;
            m_SaveMaterialToLibraryToolStripButton.Name = "m_SaveMaterialToLibraryToolStripButton";
            m_SaveMaterialToLibraryToolStripButton.Size = new Size(23, 20);
            m_SaveMaterialToLibraryToolStripButton.Text = "Добавить материал в библиотеку";
            m_SaveMaterialToLibraryToolStripButton.Click += new EventHandler(SaveMaterialToLibrary_Click);
            // 
            // m_CellsGroupBoxLabel
            // 
            m_CellsGroupBoxLabel.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CellsGroupBoxLabel, "");
            m_HelpProvider.SetHelpLink(m_CellsGroupBoxLabel, "");
            m_HelpProvider.SetHelpTitle(m_CellsGroupBoxLabel, "");
            m_CellsGroupBoxLabel.Location = new Point(3, 20);
            m_CellsGroupBoxLabel.Name = "m_CellsGroupBoxLabel";
            m_CellsGroupBoxLabel.Size = new Size(214, 364);
            m_CellsGroupBoxLabel.TabIndex = 1;
            m_CellsGroupBoxLabel.Text = "Выберите решение конструкции";
            m_CellsGroupBoxLabel.TextAlign = ContentAlignment.MiddleCenter;
            m_CellsGroupBoxLabel.Visible = false;
            // 
            // m_CellsToolStrip
            // 
            m_CellsToolStrip.Dock = DockStyle.Left;
            m_HelpProvider.SetHelpDescription(m_CellsToolStrip, "");
            m_HelpProvider.SetHelpLink(m_CellsToolStrip, "");
            m_HelpProvider.SetHelpTitle(m_CellsToolStrip, "");
            m_CellsToolStrip.Items.AddRange(new ToolStripItem[] {
            m_AddOrEditCellToolStripButton,
            m_ModifyCellToolStripButton,
            m_DeleteCellToolStripButton,
            m_ToolStripSeparator48,
            m_ToolStripButton16,
            m_ToolStripButton17,
            m_ToolStripSeparator49,
            m_AssignLinkedGround,
            m_AddOrEditCellToolStripSeparator,
            m_FindOutConstructionParameters});
            m_CellsToolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            m_CellsToolStrip.Location = new Point(0, 0);
            m_CellsToolStrip.Name = "m_CellsToolStrip";
            m_CellsToolStrip.ShowItemToolTips = false;
            m_CellsToolStrip.Size = new Size(299, 43);
            m_CellsToolStrip.Stretch = true;
            m_CellsToolStrip.TabIndex = 5;
            // 
            // m_AddOrEditCellToolStripButton
            // 
            m_AddOrEditCellToolStripButton.AutoSize = false;
            m_AddOrEditCellToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_AddOrEditCellToolStripButton, "Добавить слой");
            m_HelpProvider.SetHelpLink(m_AddOrEditCellToolStripButton, "Добавить в конструкцию новый слой из библиотеки материалов");
            m_HelpProvider.SetHelpTitle(m_AddOrEditCellToolStripButton, "Слои");
            m_AddOrEditCellToolStripButton.Image = Resources.add_layer_32;
            m_AddOrEditCellToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            m_AddOrEditCellToolStripButton.ImageTransparentColor = Color.Magenta;
            m_AddOrEditCellToolStripButton.Name = "m_AddOrEditCellToolStripButton";
            m_AddOrEditCellToolStripButton.Size = new Size(40, 40);
            m_AddOrEditCellToolStripButton.Text = "Добавить слой";
            m_AddOrEditCellToolStripButton.Click += new EventHandler(AddLayer_Click);
            // 
            // m_ModifyCellToolStripButton
            // 
            m_ModifyCellToolStripButton.AutoSize = false;
            m_ModifyCellToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_ModifyCellToolStripButton, "Изменить материал слоя");
            m_HelpProvider.SetHelpLink(m_ModifyCellToolStripButton, "Заменить материал выбранного слоя материалом из библиотеки");
            m_HelpProvider.SetHelpTitle(m_ModifyCellToolStripButton, "Слои");
            m_ModifyCellToolStripButton.Image = Resources.edit_layer_32;
            m_ModifyCellToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            m_ModifyCellToolStripButton.ImageTransparentColor = Color.Magenta;
            m_ModifyCellToolStripButton.Name = "m_ModifyCellToolStripButton";
            m_ModifyCellToolStripButton.Size = new Size(40, 40);
            m_ModifyCellToolStripButton.Text = "Изменить материал слоя";
            m_ModifyCellToolStripButton.Click += new EventHandler(ChangeMaterial_Click);
            // 
            // m_DeleteCellToolStripButton
            // 
            m_DeleteCellToolStripButton.AutoSize = false;
            m_DeleteCellToolStripButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_DeleteCellToolStripButton, "Удалить слой");
            m_HelpProvider.SetHelpLink(m_DeleteCellToolStripButton, "Удалить выбранный слой из конструкции");
            m_HelpProvider.SetHelpTitle(m_DeleteCellToolStripButton, "Слои");
            m_DeleteCellToolStripButton.Image = Resources.remove_layer_32;
            m_DeleteCellToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            m_DeleteCellToolStripButton.ImageTransparentColor = Color.Magenta;
            m_DeleteCellToolStripButton.Name = "m_DeleteCellToolStripButton";
            m_DeleteCellToolStripButton.Size = new Size(40, 40);
            m_DeleteCellToolStripButton.Text = "Удалить слой";
            m_DeleteCellToolStripButton.Click += new EventHandler(DeleteLayer_Click);
            // 
            // m_ToolStripSeparator48
            // 
            m_ToolStripSeparator48.AutoSize = false;
            m_HelpProvider.SetHelpDescription(m_ToolStripSeparator48, "");
            m_HelpProvider.SetHelpLink(m_ToolStripSeparator48, "");
            m_HelpProvider.SetHelpTitle(m_ToolStripSeparator48, "");
            m_ToolStripSeparator48.Name = "m_ToolStripSeparator48";
            m_ToolStripSeparator48.Size = new Size(6, 40);
            // 
            // m_ToolStripButton16
            // 
            m_ToolStripButton16.AutoSize = false;
            m_ToolStripButton16.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_ToolStripButton16, "Переместить слой вверх");
            m_HelpProvider.SetHelpLink(m_ToolStripButton16, "Переместить выбранный слой на одну позицию вверх");
            m_HelpProvider.SetHelpTitle(m_ToolStripButton16, "Слои");
            m_ToolStripButton16.Image = Resources.move_layer_up_32;
            m_ToolStripButton16.ImageScaling = ToolStripItemImageScaling.None;
            m_ToolStripButton16.ImageTransparentColor = Color.Magenta;
            m_ToolStripButton16.Name = "m_ToolStripButton16";
            m_ToolStripButton16.Size = new Size(40, 40);
            m_ToolStripButton16.Text = "Переместить слой вверх";
            m_ToolStripButton16.Click += new EventHandler(MoveLayerUp_Click);
            // 
            // m_ToolStripButton17
            // 
            m_ToolStripButton17.AutoSize = false;
            m_ToolStripButton17.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_ToolStripButton17, "Переместить слой вниз");
            m_HelpProvider.SetHelpLink(m_ToolStripButton17, "Переместить выбранный слой на одну позицию вниз");
            m_HelpProvider.SetHelpTitle(m_ToolStripButton17, "Слои");
            m_ToolStripButton17.Image = Resources.move_layer_down_32;
            m_ToolStripButton17.ImageScaling = ToolStripItemImageScaling.None;
            m_ToolStripButton17.ImageTransparentColor = Color.Magenta;
            m_ToolStripButton17.Name = "m_ToolStripButton17";
            m_ToolStripButton17.Size = new Size(40, 40);
            m_ToolStripButton17.Text = "Переместить слой вниз";
            m_ToolStripButton17.Click += new EventHandler(MoveLayerDown_Click);
            // 
            // m_ToolStripSeparator49
            // 
            m_ToolStripSeparator49.AutoSize = false;
            m_HelpProvider.SetHelpDescription(m_ToolStripSeparator49, "");
            m_HelpProvider.SetHelpLink(m_ToolStripSeparator49, "");
            m_HelpProvider.SetHelpTitle(m_ToolStripSeparator49, "");
            m_ToolStripSeparator49.Name = "m_ToolStripSeparator49";
            m_ToolStripSeparator49.Size = new Size(6, 40);
            // 
            // m_AssignLinkedGround
            // 
            m_AssignLinkedGround.AutoSize = false;
            m_AssignLinkedGround.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_AssignLinkedGround, "Заменить грунт");
            m_HelpProvider.SetHelpLink(m_AssignLinkedGround, "Подобрать слой замены грунта земляного полотна");
            m_HelpProvider.SetHelpTitle(m_AssignLinkedGround, "Грунт");
            m_AssignLinkedGround.Image = Resources.replace_ground_32;
            m_AssignLinkedGround.ImageScaling = ToolStripItemImageScaling.None;
            m_AssignLinkedGround.ImageTransparentColor = Color.Magenta;
            m_AssignLinkedGround.Name = "m_AssignLinkedGround";
            m_AssignLinkedGround.Size = new Size(40, 40);
            m_AssignLinkedGround.Text = "Заменить грунт";
            m_AssignLinkedGround.Click += new EventHandler(AssignLinkedGround_Click);
            // 
            // m_AddOrEditCellToolStripSeparator
            // 
            m_AddOrEditCellToolStripSeparator.AutoSize = false;
            m_HelpProvider.SetHelpDescription(m_AddOrEditCellToolStripSeparator, "");
            m_HelpProvider.SetHelpLink(m_AddOrEditCellToolStripSeparator, "");
            m_HelpProvider.SetHelpTitle(m_AddOrEditCellToolStripSeparator, "");
            m_AddOrEditCellToolStripSeparator.Name = "m_AddOrEditCellToolStripSeparator";
            m_AddOrEditCellToolStripSeparator.Size = new Size(6, 40);
            // 
            // m_FindOutConstructionParameters
            // 
            m_FindOutConstructionParameters.AutoSize = false;
            m_FindOutConstructionParameters.DisplayStyle = ToolStripItemDisplayStyle.Image;
            m_HelpProvider.SetHelpDescription(m_FindOutConstructionParameters, "Подобрать конструкцию");
            m_HelpProvider.SetHelpLink(m_FindOutConstructionParameters, "Подобрать толщины слоев, при которых конструкция удовлетворяет расчетам");
            m_HelpProvider.SetHelpTitle(m_FindOutConstructionParameters, "Подбор");
            m_FindOutConstructionParameters.Image = Resources.find_out_construction_32;
            m_FindOutConstructionParameters.ImageScaling = ToolStripItemImageScaling.None;
            m_FindOutConstructionParameters.ImageTransparentColor = Color.Magenta;
            m_FindOutConstructionParameters.Name = "m_FindOutConstructionParameters";
            m_FindOutConstructionParameters.Size = new Size(40, 40);
            m_FindOutConstructionParameters.Text = "Подобрать конструкцию";
            m_FindOutConstructionParameters.Click += new EventHandler(FindOutConstruction_Click);
            // 
            // m_VariantsBar
            // 
            m_VariantsBar.Dock = DockStyle.Bottom;
            m_HelpProvider.SetHelpDescription(m_VariantsBar, "Варианты конструкции");
            m_HelpProvider.SetHelpLink(m_VariantsBar, "");
            m_HelpProvider.SetHelpTitle(m_VariantsBar, "Варианты");
            m_VariantsBar.Location = new Point(0, 441);
            m_VariantsBar.Name = "m_VariantsBar";
            m_VariantsBar.SetSelectedIndex(0);
            m_VariantsBar.Size = new Size(729, 36);
            m_VariantsBar.TabIndex = 1;
            m_VariantsBar.Text = "Варианты";
            m_VariantsBar.SelectedIndexChanged += new EventHandler(VariantsBar_SelectedIndexChanged);
            m_VariantsBar.AddRequested += new EventHandler(VariantsBar_AddRequested);
            m_VariantsBar.MouseUp += new MouseEventHandler(VariantsBar_MouseUp);
            // 
            // m_HelpProvider
            // 
            m_HelpProvider.BasePath = "";
            // 
            // m_CellsGroupBoxPanel
            // 
            m_CellsGroupBoxPanel.Controls.Add(m_ConstructionTypePanel);
            m_CellsGroupBoxPanel.Controls.Add(m_ConstructionTypeLabel);
            m_CellsGroupBoxPanel.Controls.Add(m_CellsToolStrip);
            m_CellsGroupBoxPanel.Dock = DockStyle.Top;
            m_HelpProvider.SetHelpDescription(m_CellsGroupBoxPanel, "");
            m_HelpProvider.SetHelpLink(m_CellsGroupBoxPanel, "");
            m_HelpProvider.SetHelpTitle(m_CellsGroupBoxPanel, "");
            m_CellsGroupBoxPanel.Location = new Point(0, 0);
            m_CellsGroupBoxPanel.Name = "m_CellsGroupBoxPanel";
            m_CellsGroupBoxPanel.Size = new Size(729, 43);
            m_CellsGroupBoxPanel.TabIndex = 6;
            // 
            // m_ConstructionTypePanel
            // 
            m_ConstructionTypePanel.Controls.Add(m_NaturalOrEmbankmentBedComboBox);
            m_ConstructionTypePanel.Dock = DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_ConstructionTypePanel, "");
            m_HelpProvider.SetHelpLink(m_ConstructionTypePanel, "");
            m_HelpProvider.SetHelpTitle(m_ConstructionTypePanel, "");
            m_ConstructionTypePanel.Location = new Point(409, 0);
            m_ConstructionTypePanel.Name = "m_ConstructionTypePanel";
            m_ConstructionTypePanel.Size = new Size(320, 43);
            m_ConstructionTypePanel.TabIndex = 7;
            // 
            // m_NaturalOrEmbankmentBedComboBox
            // 
            m_NaturalOrEmbankmentBedComboBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            m_NaturalOrEmbankmentBedComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            m_NaturalOrEmbankmentBedComboBox.FormattingEnabled = true;
            m_HelpProvider.SetHelpDescription(m_NaturalOrEmbankmentBedComboBox, "");
            m_HelpProvider.SetHelpLink(m_NaturalOrEmbankmentBedComboBox, "Режим работы: проверка заданной конструкции или подбор толщин слоев");
            m_HelpProvider.SetHelpTitle(m_NaturalOrEmbankmentBedComboBox, "");
            m_NaturalOrEmbankmentBedComboBox.Items.AddRange(new object[] {
            "Проверка",
            "Подбор"});
            m_NaturalOrEmbankmentBedComboBox.Location = new Point(6, 10);
            m_NaturalOrEmbankmentBedComboBox.Name = "m_NaturalOrEmbankmentBedComboBox";
            m_NaturalOrEmbankmentBedComboBox.Size = new Size(130, 24);
            m_NaturalOrEmbankmentBedComboBox.TabIndex = 0;
            m_NaturalOrEmbankmentBedComboBox.SelectedIndexChanged += new EventHandler(ModeComboBox_SelectedIndexChanged);
            // 
            // m_ConstructionTypeLabel
            // 
            m_ConstructionTypeLabel.Dock = DockStyle.Left;
            m_HelpProvider.SetHelpDescription(m_ConstructionTypeLabel, "");
            m_HelpProvider.SetHelpLink(m_ConstructionTypeLabel, "");
            m_HelpProvider.SetHelpTitle(m_ConstructionTypeLabel, "");
            m_ConstructionTypeLabel.Location = new Point(299, 0);
            m_ConstructionTypeLabel.Name = "m_ConstructionTypeLabel";
            m_ConstructionTypeLabel.Size = new Size(110, 43);
            m_ConstructionTypeLabel.TabIndex = 6;
            m_ConstructionTypeLabel.Text = "";
            m_ConstructionTypeLabel.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // UserControlConstructionCalculationTab
            // 
            AutoScaleDimensions = new SizeF(7f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(m_RowValueEditTextBox);
            Controls.Add(m_BorderedPanel);
            Controls.Add(m_CellsGroupBoxPanel);
            Controls.Add(m_VariantsBar);
            m_HelpProvider.SetHelpDescription(this, "");
            m_HelpProvider.SetHelpLink(this, "");
            m_HelpProvider.SetHelpTitle(this, "");
            Name = "UserControlConstructionCalculationTab";
            Size = new Size(729, 477);
            m_CellsContextMenuStrip.ResumeLayout(false);
            m_CellsView_ContextMenuStrip.ResumeLayout(false);
            ((ISupportInitialize)m_CellsBindingSource).EndInit();
            ((ISupportInitialize)m_Store).EndInit();
            ((ISupportInitialize)m_CellsSource).EndInit();
            ((ISupportInitialize)m_DefaultMaterials).EndInit();
            m_BorderedPanel.ResumeLayout(false);
            m_UI.Panel1.ResumeLayout(false);
            m_UI.Panel2.ResumeLayout(false);
            m_UI.ResumeLayout(false);
            ((ISupportInitialize)m_CellsView).EndInit();
            m_CellsViewLayoutPanel.ResumeLayout(false);
            m_CellsViewLayoutPanel.PerformLayout();
            m_GroupBox2.ResumeLayout(false);
            m_GroupBox2.PerformLayout();
            m_CellsGroupBox.ResumeLayout(false);
            m_CellsViewPanel.ResumeLayout(false);
            m_CellsViewPanel.PerformLayout();
            m_CellPropertyGridToolStrip.ResumeLayout(false);
            m_CellPropertyGridToolStrip.PerformLayout();
            m_CellsToolStrip.ResumeLayout(false);
            m_CellsToolStrip.PerformLayout();
            m_CellsGroupBoxPanel.ResumeLayout(false);
            m_CellsGroupBoxPanel.PerformLayout();
            m_ConstructionTypePanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Commits a dirty cell immediately, so a layer-type combo choice reaches the table without
        /// the user leaving the cell.
        /// </summary>
        private void CellsView_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            if (m_CellsView.IsCurrentCellDirty)
            {
                m_CellsView.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        /// <summary>
        /// Rows removed from the grid outside a load are pushed to the group and the cache.
        /// </summary>
        private void CellsView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
                UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
                UpdateConstructionMaterials();
                m_Modified = true;
            }
        }

        /// <summary>
        /// A committed cell edit outside a load is written to the group, the cache is rebuilt and
        /// the cell locks are refreshed for a possibly changed layer type.
        /// </summary>
        private void CellsView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
                UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
                UpdateConstructionMaterials();
                UpdateControls();
                m_Modified = true;
            }
        }

        /// <summary>
        /// Rows added outside a load are pushed to the group and the cache, and the controls are
        /// refreshed.
        /// </summary>
        private void CellsView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!m_SuspendLoad)
            {
                SaveLayersToVariant(m_VariantsBar.GetSelectedIndex());
                UpdatePavementConstructionCache(m_VariantsBar.GetSelectedIndex());
                UpdateConstructionMaterials();
                UpdateControls();
                m_Modified = true;
            }
        }

        /// <summary>
        /// Filter passed to the material picker: only RoadBedNotLinkedGround materials pass.
        /// </summary>
        private static bool IsNotLinkedGround(Material material)
        {
            return material is RoadBedNotLinkedGround;
        }
    }
}
