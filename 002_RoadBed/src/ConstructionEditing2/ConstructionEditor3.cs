using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using App.Materials2;
using App.Preferences;
using BorderedPanels;
using CalculationReports7;
using Calculations.Sessions;
using Dialogs.Templates;
using Documents;
using DrawingPreview;
using Forms;
using Grids;
using LayerSolver;
using MaterialPicker;
using Messages;
using Paging;
using ReinforcementDocuments;
using ReinforcementGroups;
using ReinforcementItems;
using ReportSections;
using ReportSelection;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Wrappers;
using Solutions3;

namespace ConstructionEditing2
{
    /// <summary>
    /// Hosts both grids, the property grid for the selected row's material and the option controls;
    /// the ManagedForm overrides DoInit, DoActivate, DoCommit, DoGetModified and DoSetModified
    /// connect it to the document, and DoInit leaves block_calculations set until DoActivate clears
    /// it.
    /// </summary>
    internal class ConstructionEditor3 : ManagedForm
    {
        /// <summary>
        /// Set by each handler that changes the tables, options or materials; DoGetModified ORs it
        /// with the text boxes' own Modified flags, and DoSetModified overwrites it.
        /// </summary>
        private bool modified = false;
        /// <summary>
        /// Re-entrancy guard: while set, the grid SelectionChanged handlers return at once,
        /// toolStripButton11_Click skips the restore, and the text boxes do not write to the
        /// calculation. RebuildTables, UpdateMaterialNames and the selection handlers set it for
        /// their own writes and then reset it to false, not to its earlier value, so a caller that
        /// needs it held must set it again afterwards, as DoInit does.
        /// </summary>
        private bool block_calculations = false;
        /// <summary>
        /// Index of the row last selected in the grid that edit_left_table names, or -1 after a
        /// selection is cleared; RebuildTables uses it to choose the material shown in the property
        /// grid and forces it to 0 when it lies outside the selected group's layer count.
        /// </summary>
        private int edit_row = -1;
        /// <summary>
        /// True when edit_row refers to the soil grid, dataGridView1; false when it refers to the
        /// construction grid, dataGridView2.
        /// </summary>
        private bool edit_left_table = false;
        /// <summary>
        /// Set only while DoInit loads comboBox1 from the document, so that
        /// comboBox1_SelectedIndexChanged does not write the same value back through SetEnabled.
        /// </summary>
        private bool block_selection_change = false;
        /// <summary>
        /// Report section passed to the constructor; RunCalculation writes result sections into it
        /// when no variant is found and when a variant is recalculated from the picker.
        /// </summary>
        private ReportSectionBase report_section;
        /// <summary>
        /// Index of the page right-clicked in the paging bar, which the copy, rename and delete
        /// menu items act on; null when no page was hit or after an action has used it.
        /// </summary>
        private int? context_page;

        private IContainer components;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Soil grid bound to dataTable1; column 0 holds the changed-material marker and column 1
        /// the material name, both unbound and filled by UpdateMaterialNames, column 2 the height
        /// and column 3 the Coat value.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Data.DataSet dataSet1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Data.DataTable dataTable1;
        private System.Data.DataColumn dataColumn1;
        private System.Data.DataColumn dataColumn2;
        private System.Data.DataColumn dataColumn3;
        private BorderedPanel borderedPanel1;
        private System.Data.DataTable dataTable2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.PropertyGrid propertyGrid1;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Hidden box placed over a page tab by toolStripMenuItem3_Click to edit that page's name;
        /// pressing Enter or leaving it commits the name through RenamePage.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxEdit;
        /// <summary>
        /// Page i shows group i of the document; each handler that adds, copies or deletes a page
        /// changes the bar and the group list together to keep that pairing.
        /// </summary>
        private PagingBar pagingBar1;
        /// <summary>
        /// Construction grid bound to dataTable2; column 2 is the fixed height and columns 3 to 6
        /// the minimum, maximum, step and price used by the search, while ActiveColumn, set in
        /// Update_controls_status, follows comboBox1.
        /// </summary>
        private GroupedDataGridView dataGridView2;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButton6;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private System.Windows.Forms.ToolStripButton toolStripButton8;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButton9;
        private System.Windows.Forms.ToolStripButton toolStripButton10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStrip toolStrip3;
        private System.Windows.Forms.ToolStripButton toolStripButton11;
        private System.Data.DataColumn dataColumn4;
        private System.Data.DataColumn dataColumn5;
        private System.Data.DataColumn dataColumn6;
        private System.Data.DataColumn dataColumn7;
        private System.Data.DataColumn dataColumn8;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        /// <summary>
        /// Holds AdditionalMaterialHeight; writable only while checkBox2 is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBox1;
        /// <summary>
        /// Holds Height, which is stored whether or not any option box is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.CheckBox checkBox3;
        /// <summary>
        /// Holds UpperAreaHeight; writable only while checkBox3 is checked.
        /// </summary>
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem editMaterialMenuItem2;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem removeLayerMenuItem2;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip3;
        private System.Windows.Forms.ToolStripMenuItem editMaterialMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem removeLayerMenuItem1;
        private HelpTooltips.HelpProvider helpProvider1;
        private System.Windows.Forms.ToolStripButton toolStripButton12;
        private fq.ClickableLabel helpLabel1;
        private fq.ClickableLabel helpLabel2;
        private fq.ClickableLabel helpLabel3;
        private System.Windows.Forms.Panel panel4;
        private fq.ClickableLabel helpLabel4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn MarkerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaterialColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn HeightColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MinColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MaxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn StepColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn PriceColumn;
        private System.Windows.Forms.ToolStripButton toolStripButton13;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Index 0 marks the document enabled and makes the height column editable; index 1 clears
        /// it, switches editing to the minimum, maximum, step and price columns and enables the
        /// search button.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        /// <summary>
        /// Passed to the material picker so that RoadBedConcrete materials are not offered for any
        /// layer.
        /// </summary>
        private static Predicate<Material> material_filter = (i) => !(i is RoadBedConcrete);

        /// <summary>
        /// Replaces the selected row's material with a clone from
        /// MaterialLibraryDialog.CloneMaterial, adds that clone to the MaterialsDatabase collection
        /// and refreshes the module. Nothing changes when no cell is selected, the module is
        /// absent, the table is null or the clone is null; the row keeps its position and its cell
        /// is selected again after the reload.
        /// </summary>
        private void CopyMaterialValue(DataGridView dgv, DataTable dt)
        {
            if (dgv.SelectedCells.Count <= 0)
                return;

            var document = GetDocument();
            var mats = document.GetSolution().CreateModule("MaterialsDatabase");
            if (mats == null)
                return;

            // Commits a pending cell edit before the row is read, so a typed value is in the table
            // when the row's MaterialId is replaced.
            dgv.EndEdit();
            if (dt != null)
            {
                var cell = dgv.SelectedCells[0];
                var column_index = cell.ColumnIndex;
                var row_index = cell.RowIndex;

                // The grid row index serves as the table index; this holds because every grid
                // column is NotSortable, so the grid shows the table in its own order.
                var row = dt.Rows[row_index];
                var wrapper = (MaterialDynamicWrapper)row["MaterialId"];

                var material = MaterialLibraryDialog.CloneMaterial(wrapper.Material);
                if (material == null)
                    return;

                // BeginLoadData suspends notifications, index upkeep and constraints while the
                // wrapper is swapped; EndLoadData in finally restores them even if
                // CreateDynamicWrapper throws.
                dt.BeginLoadData();
                try
                {
                    row["MaterialId"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, false, false);
                }
                finally
                {
                    dt.EndLoadData();
                }

                // Selecting the row again raises the grid's SelectionChanged, which points the
                // property grid at the new wrapper and refreshes the toolbar state.
                var current_row = dgv.Rows[row_index];
                current_row.Cells[column_index].Selected = true;
                current_row.Selected = true;

                // The clone enters the MaterialsDatabase collection only after the row already
                // refers to it, and the module is refreshed afterwards.
                var local_mats = mats.GetObject<RoadBedCollection<Material>>();
                local_mats.Add(material);
                mats.Refresh();
            }
        }

        /// <summary>
        /// Clears block_calculations, asks every other stored frame to commit, and stops without
        /// refreshing when one refuses, restoring that frame instead. Otherwise it moves the paging
        /// bar to the document's stored level and rebuilds that group's tables, so edits committed
        /// by other frames show here.
        /// </summary>
        protected override void DoActivate()
        {
            block_calculations = false;
            base.DoActivate();

            // The other frames commit before this one reads the document, because ShowGroup
            // rebuilds both tables from the calculation and the groups.
            foreach (ManagedForm page in EnumerateStoredFrames(null))
            {
                if (page != this && !page.Commit())
                {
                    RestoreStoredFrame(page);
                    return;
                }
            }

            var solution = GetDocument() as ReinforcementDocument;
            if (solution != null)
            {
                // The document level is the index of the page last shown, stored by
                // pagingBar1_SelectedIndexChanged.
                pagingBar1.SetSelectedIndex(solution.GetLevel());
                // When the bar reports no selected page after SetSelectedIndex, the tables are not
                // rebuilt and the names are not refreshed.
                if (pagingBar1.GetSelectedIndex() >= 0)
                {
                    ShowGroup(pagingBar1.GetSelectedIndex());
                    UpdateMaterialNames(dataGridView2, dataTable2);
                }
            }
            Update_controls_status();
        }

        /// <summary>
        /// Fills the paging bar with one page per group, loads the three option boxes and the three
        /// height boxes from the general calculation, builds the tables for page 0 and sets
        /// comboBox1 from the document's enabled state. Missing calculation values give unchecked
        /// boxes, '0,0' for Height and empty text for the other two heights.
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();

            var solution = GetDocument() as ReinforcementDocument;

            if (solution != null)
            {
                // The bar is cleared first so a repeated initialisation does not duplicate pages;
                // page i is added for group i.
                pagingBar1.ClearPages();

                for (int i = 0; i < solution.GetGroups().GetCount(); i++)
                {
                    ReinforcementGroup variant = solution.GetGroups().GetGroup(i);
                    pagingBar1.AddPage(variant.GetName());
                }

                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);

                ConstructionOptions options;
                // Each box reflects one flag of the stored ConstructionOptions; e.g. a stored
                // SoilUpperArea | AddAdditionalMaterial checks checkBox1 and checkBox3 and leaves
                // checkBox2 clear. Each assignment that changes Checked also raises
                // checkBox_CheckedChanged, which writes the options back and sets modified.
                if (calculation.TryGetValue<ConstructionOptions>("ConstructionOptions", out options))
                {
                    checkBox2.Checked = ((options & ConstructionOptions.UseConstructionMaterial) == ConstructionOptions.UseConstructionMaterial);
                    checkBox1.Checked = ((options & ConstructionOptions.SoilUpperArea) == ConstructionOptions.SoilUpperArea);
                    checkBox3.Checked = ((options & ConstructionOptions.AddAdditionalMaterial) == ConstructionOptions.AddAdditionalMaterial);
                }
                else
                {
                    checkBox2.Checked = false;
                    checkBox1.Checked = false;
                    checkBox3.Checked = false;
                }

                double value;
                if (calculation.TryGetValue<double>("Height", out value))
                {
                    // Setting Text raises TextChanged; unless block_calculations is set, that
                    // handler stores the parsed value back into the calculation and sets modified.
                    textBox2.Text = ValueConverter.FloatToStr(value);
                }
                else
                {
                    textBox2.Text = "0,0";
                }

                if (calculation.TryGetValue<double>("AdditionalMaterialHeight", out value))
                {
                    textBox1.Text = ValueConverter.FloatToStr(value);
                }
                else
                {
                    textBox1.Text = string.Empty;
                }

                if (calculation.TryGetValue<double>("UpperAreaHeight", out value))
                {
                    textBox3.Text = ValueConverter.FloatToStr(value);
                }
                else
                {
                    textBox3.Text = string.Empty;
                }
            }

            // Page 0 is shown here whatever the document level is; DoActivate later moves to the
            // stored level.
            pagingBar1.SetSelectedIndex(0);
            RebuildTables(0);

            // block_selection_change keeps comboBox1_SelectedIndexChanged from calling SetEnabled
            // while the box only mirrors the document; the finally resets it even if the
            // assignment throws.
            block_selection_change = true;
            try
            {
                if (solution != null)
                    comboBox1.SelectedIndex = solution.GetEnabled() ? 0 : 1;
            }
            finally
            {
                block_selection_change = false;
            }

            Update_controls_status();
            // Set last because RebuildTables resets block_calculations to false on exit; it stays
            // set until DoActivate clears it or a method such as RebuildTables or
            // UpdateMaterialNames resets it, and meanwhile grid selection and text changes are not
            // handled.
            block_calculations = true;
        }

        /// <summary>
        /// Writes the editor's state into the document: the current page's table into its group,
        /// then Height, the option flags and, for checked options whose box was edited, the
        /// matching height. Returns false only when the document is not a ReinforcementDocument;
        /// unparsable height text removes the stored value rather than failing the commit.
        /// </summary>
        protected override bool DoCommit()
        {
            GeneralCalculation calculation;

            // Table edits reach the group only through RetrieveTables, so this runs before the
            // commit reports success.
            if (pagingBar1.GetSelectedIndex() >= 0)
                RetrieveTables(pagingBar1.GetSelectedIndex());

            ReinforcementDocument solution = GetDocument() as ReinforcementDocument;
            if (solution == null)
                return false;

            calculation = PavementUtilities.GetGeneralCalculation(solution);

            double value;
            // Unlike textBox2_TextChanged, which ignores unparsable text, the commit removes
            // Height when the text does not parse, e.g. for an empty box.
            if (ValueConverter.TryStrToFloat(textBox2.Text, out value))
                calculation.AppendValue("Height", value);
            else
                calculation.RemoveValue("Height");

            ConstructionOptions enabled_state = 0;
            if (checkBox1.Checked)
                enabled_state |= ConstructionOptions.SoilUpperArea;
            if (checkBox2.Checked)
            {
                enabled_state |= ConstructionOptions.UseConstructionMaterial;
                // AdditionalMaterialHeight changes only when checkBox2 is checked and textBox1 was
                // edited; otherwise the stored value stays, including when the option has been
                // turned off.
                if (textBox1.Modified)
                {
                    if (ValueConverter.TryStrToFloat(textBox1.Text, out value))
                        calculation.AppendValue("AdditionalMaterialHeight", value);
                    else
                        calculation.RemoveValue("AdditionalMaterialHeight");
                }
            }
            if (checkBox3.Checked)
            {
                enabled_state |= ConstructionOptions.AddAdditionalMaterial;
                if (textBox3.Modified)
                {
                    if (ValueConverter.TryStrToFloat(textBox3.Text, out value))
                        calculation.AppendValue("UpperAreaHeight", value);
                    else
                        calculation.RemoveValue("UpperAreaHeight");
                }
            }

            // The flags are rebuilt from the three boxes on each commit, so the stored options
            // match the boxes afterwards; e.g. only checkBox2 checked stores
            // UseConstructionMaterial alone.
            calculation.AppendValue("ConstructionOptions", enabled_state);
            return true;
        }

        /// <summary>
        /// Reports a change when the editor's own flag or any of the three height boxes is set, or
        /// when ManagedForm.HasModifiedTextBoxes reports one for the form.
        /// </summary>
        protected override bool DoGetModified()
        {
            return modified || textBox2.Modified || textBox1.Modified || textBox3.Modified || ManagedForm.HasModifiedTextBoxes(this);
        }

        /// <summary>
        /// Calls the base, clears the form's text-box flags through ManagedForm.ClearModifiedFlags,
        /// then stores the new value in the editor's own flag that DoGetModified reads.
        /// </summary>
        protected override void DoSetModified(bool modified)
        {
            base.DoSetModified(modified);
            ManagedForm.ClearModifiedFlags(this);
            this.modified = modified;
        }

        /// <summary>
        /// Refills dataTable2 from group index and dataTable1 from the calculation's SoilLayers
        /// value, wrapping each material in a new MaterialDynamicWrapper, and points the property
        /// grid at the wrapper of row edit_row in the table that edit_left_table names. Returns
        /// without change when the document or its general calculation is missing; with no
        /// SoilLayers value the soil table is left empty.
        /// </summary>
        private void RebuildTables(int index)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution == null)
                return;

            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
            if (calculation == null)
                return;

            // Holds back the SelectionChanged handlers while rows are cleared and added, so the
            // grids' selection changes during the rebuild do not overwrite edit_row,
            // edit_left_table or the property grid.
            block_calculations = true;
            try
            {
                ReinforcementGroup variant = solution.GetGroups().GetGroup(index);
                // Cleared first so that the property grid shows nothing when no row matches
                // edit_row.
                propertyGrid1.SelectedObject = null;

                dataTable2.BeginLoadData();
                try
                {
                    dataTable2.Rows.Clear();

                    // The range check uses the group's layer count even when edit_row refers to
                    // the soil table; e.g. with 2 construction layers, edit_row 3 becomes 0 before
                    // either table is filled.
                    if (!(edit_row >= 0 && edit_row < variant.GetCount()))
                        edit_row = 0;

                    for (int cur_layer = 0; cur_layer < variant.GetCount(); cur_layer++)
                    {
                        ReinforcementItem item = variant.GetItem(cur_layer);
                        var layer = PavementUtilities.CreateDynamicWrapper(GetDocument(), item.Material, false, false);

                        if (edit_row == cur_layer && !edit_left_table)
                        {
                            propertyGrid1.SelectedObject = layer;
                        }

                        // Values go in column order Height, Price, MaxHeight, MinHeight, Step,
                        // MaterialId, so Thickness shows as height, Length as price, Weight as
                        // maximum, Pitch as minimum and Offset as step; RetrieveTables maps them
                        // back the same way.
                        dataTable2.Rows.Add(new object[] {
                            item.Thickness,
                            item.Length,
                            item.Weight,
                            item.Pitch,
                            item.Offset,
                            layer
                            });
                    }
                }
                finally
                {
                    dataTable2.EndLoadData();
                }

                dataTable1.BeginLoadData();
                try
                {
                    dataTable1.Rows.Clear();

                    IList<ConstructionLayer> pvt_list;
                    if (calculation.TryGetValue<IList<ConstructionLayer>>("SoilLayers", out pvt_list))
                    {
                        for (int i = 0; i < pvt_list.Count; i++)
                        {
                            ConstructionLayer lay = pvt_list[i];
                            var material = PavementUtilities.CreateDynamicWrapper(GetDocument(), lay.Material, false, false);

                            if (edit_row == i && edit_left_table)
                            {
                                propertyGrid1.SelectedObject = material;
                            }

                            // Soil rows fill Height, Coat and MaterialId, so the layer's AgeFactor
                            // is what the Coat column shows; RetrieveSoilLayers passes Coat back
                            // as the age factor.
                            dataTable1.Rows.Add(new object[] {
                                lay.Height,
                                lay.AgeFactor,
                                material });
                        }
                    }
                }
                finally
                {
                    dataTable1.EndLoadData();
                }

                solution.Invalidate();
            }
            finally
            {
                block_calculations = false;
            }
        }

        /// <summary>
        /// Rebuilds both tables for group index, pushes the selected page's group into the
        /// calculation and recalculates through ApplyGroup, refreshes the name and marker columns,
        /// and selects row edit_row again in the grid that edit_left_table names. A negative index
        /// does nothing.
        /// </summary>
        private void ShowGroup(int index)
        {
            if (index < 0)
                return;

            RebuildTables(index);
            ApplyGroup(pagingBar1.GetSelectedIndex());
            UpdateMaterialNames(dataGridView2, dataTable2);
            UpdateMaterialNames(dataGridView1, dataTable1);

            // Both grids lose their selection first so that at most one grid holds a selected row
            // afterwards; the row is selected only when edit_row lies inside that grid's row
            // count.
            if (edit_left_table)
            {
                dataGridView1.ClearSelection();
                dataGridView2.ClearSelection();
                if (edit_row < dataGridView1.Rows.Count && edit_row >= 0)
                    dataGridView1.Rows[edit_row].Selected = true;
            }
            else
            {
                dataGridView1.ClearSelection();
                dataGridView2.ClearSelection();
                if (edit_row < dataGridView2.Rows.Count && edit_row >= 0)
                    dataGridView2.Rows[edit_row].Selected = true;
            }

            Update_controls_status();
        }

        /// <summary>
        /// Sets which dataGridView2 columns are editable from comboBox1, and enables the toolbar
        /// buttons and menu items from the current selection. A selection in dataGridView2 takes
        /// precedence over one in dataGridView1; with neither, every row-dependent item is off. The
        /// default-material button is enabled only when the selected row's material has user
        /// changes.
        /// </summary>
        private void Update_controls_status()
        {
            bool invalidate = false;
            DataGridViewCell cell;
            int idx;
            DataRowView row;
            MaterialDynamicWrapper wrapper;

            // Index 1 is the search mode: height turns grey and read-only, minimum, maximum, step
            // and price become editable and the calculation button is enabled; index 0 is the
            // reverse, with ActiveColumn 2.
            if (comboBox1.SelectedIndex > 0)
            {
                // invalidate records whether ActiveColumn changed, so the grid is repainted only
                // in that case.
                invalidate = dataGridView2.ActiveColumn != 3;
                dataGridView2.ActiveColumn = 3;

                HeightColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                HeightColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                MaxColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                MaxColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                MinColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                MinColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                StepColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                StepColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                PriceColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                PriceColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;

                HeightColumn.ReadOnly = true;

                MaxColumn.ReadOnly = false;
                MinColumn.ReadOnly = false;
                StepColumn.ReadOnly = false;
                PriceColumn.ReadOnly = false;
                toolStripButton13.Enabled = true;
            }
            else
            {
                invalidate = dataGridView2.ActiveColumn != 2;
                dataGridView2.ActiveColumn = 2;

                HeightColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Window;
                HeightColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
                MaxColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                MaxColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                MinColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                MinColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                StepColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                StepColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;
                PriceColumn.DefaultCellStyle.BackColor = System.Drawing.SystemColors.Control;
                PriceColumn.DefaultCellStyle.ForeColor = System.Drawing.SystemColors.GrayText;

                HeightColumn.ReadOnly = false;

                MaxColumn.ReadOnly = true;
                MinColumn.ReadOnly = true;
                StepColumn.ReadOnly = true;
                PriceColumn.ReadOnly = true;
                toolStripButton13.Enabled = false;
            }

            if (dataGridView2.SelectedCells.Count > 0)
            {
                toolStripButton11.Enabled = false;
                cell = dataGridView2.SelectedCells[0];
                idx = cell.RowIndex;

                row = cell.OwningRow.DataBoundItem as DataRowView;
                if (row != null)
                {
                    wrapper = row.Row["MaterialId"] as MaterialDynamicWrapper;
                    if (wrapper != null)
                        toolStripButton11.Enabled = wrapper.Material.UserChanges.Count > 0;
                }

                toolStripButton12.Enabled = true;
                toolStripButton7.Enabled = true;
                // The move buttons follow the row position; e.g. with 3 rows, row 0 enables only
                // move down, row 2 only move up and row 1 both.
                toolStripButton10.Enabled = idx < dataGridView2.Rows.Count - 1;
                toolStripButton9.Enabled = idx > 0;
                toolStripButton8.Enabled = true;
                editMaterialMenuItem2.Enabled = true;
                removeLayerMenuItem2.Enabled = true;
            }
            else
            {
                toolStripButton11.Enabled = false;
                // The copy-to-library button is switched on here, but the soil-grid branch below
                // sets its final state from dataGridView1's selection.
                toolStripButton12.Enabled = true;
                toolStripButton7.Enabled = false;
                toolStripButton10.Enabled = false;
                toolStripButton9.Enabled = false;
                toolStripButton8.Enabled = false;
                editMaterialMenuItem2.Enabled = false;
                removeLayerMenuItem2.Enabled = false;

                if (dataGridView1.SelectedCells.Count > 0)
                {
                    toolStripButton11.Enabled = false;
                    cell = dataGridView1.SelectedCells[0];
                    idx = cell.RowIndex;

                    row = cell.OwningRow.DataBoundItem as DataRowView;
                    if (row != null)
                    {
                        wrapper = row.Row["MaterialId"] as MaterialDynamicWrapper;
                        if (wrapper != null)
                            toolStripButton11.Enabled = wrapper.Material.UserChanges.Count > 0;
                    }

                    toolStripButton12.Enabled = true;
                    toolStripButton2.Enabled = true;
                    toolStripButton5.Enabled = idx < dataGridView1.Rows.Count - 1;
                    toolStripButton4.Enabled = idx > 0;
                    toolStripButton3.Enabled = true;
                    editMaterialMenuItem1.Enabled = true;
                    removeLayerMenuItem1.Enabled = true;
                }
                else
                {
                    toolStripButton12.Enabled = false;
                    toolStripButton2.Enabled = false;
                    toolStripButton5.Enabled = false;
                    toolStripButton4.Enabled = false;
                    toolStripButton3.Enabled = false;
                    editMaterialMenuItem1.Enabled = false;
                    removeLayerMenuItem1.Enabled = false;
                }
            }

            // Disabled when checkbox is turned off
            textBox1.ReadOnly = !checkBox2.Checked;
            textBox3.ReadOnly = !checkBox3.Checked;

            if (invalidate)
                dataGridView2.Invalidate();
        }

        /// <summary>
        /// Hands each live row's wrapper its entry in layers, taking entries in order and skipping
        /// deleted, detached or wrapper-less rows without using an entry; e.g. rows live, deleted,
        /// live receive layers[0] and layers[1]. layers must have at least as many entries as there
        /// are such rows.
        /// </summary>
        private void UpdateCachedValues(DataTable dt, CalculationResult result, IList<MaterialParametersLayer> layers)
        {
            int layer_index = 0;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                if ((row.RowState & DataRowState.Deleted) != DataRowState.Deleted &&
                    (row.RowState & DataRowState.Detached) != DataRowState.Detached)
                {
                    var wrapper = row["MaterialId"] as MaterialDynamicWrapper;
                    if (wrapper != null)
                        wrapper.UpdateCachedValues(result, layers[layer_index++]);
                }
            }
        }

        /// <summary>
        /// Runs the three named calculations on the document and, when they succeed and return both
        /// ConstructionLayers and SoilLayers lists, passes those per-layer parameters to the
        /// wrappers of both tables and shows the property panel. Otherwise the panel is hidden and
        /// label1's message is shown, so the property grid is not shown while its cached values
        /// could not be refreshed.
        /// </summary>
        private void RecalculateResults()
        {
            CalculationResult result = new CalculationResult();
            PavementUtilities.ExecuteCalculations(GetDocument(), new string[] {
                "BearingCapacityModulus", "TensileStressInBendng", "TensileStrengthUpperLayerInBending" }, result);

            IList<MaterialParametersLayer> construction_list = ((CalculationData)result).GetValue<IList<MaterialParametersLayer>>("ConstructionLayers", null);
            IList<MaterialParametersLayer> soil_list = ((CalculationData)result).GetValue<IList<MaterialParametersLayer>>("SoilLayers", null);

            if (!result.HasErrors && construction_list != null && soil_list != null)
            {
                // Soil results go to dataTable1 and construction results to dataTable2; each list
                // is used in row order, so it has to follow the order in which RetrieveSoilLayers
                // and ApplyGroup wrote the layers.
                UpdateCachedValues(dataTable1, result, soil_list);
                UpdateCachedValues(dataTable2, result, construction_list);
                label1.Visible = false;
                panel2.Visible = true;
                panel2.Invalidate();
            }
            else
            {
                label1.Visible = true;
                panel2.Visible = false;
            }
        }

        /// <summary>
        /// Fills the unbound columns of dg from the wrappers in dt: column 1 gets the material name
        /// and column 0 a '*' when the material has user changes, or an empty string otherwise. The
        /// whole update is skipped when the grid and table row counts differ, because row i of one
        /// is taken as row i of the other; block_calculations is held so these cell writes do not
        /// set off the grid handlers.
        /// </summary>
        private void UpdateMaterialNames(DataGridView dg, DataTable dt)
        {
            block_calculations = true;
            try
            {
                if (dt.Rows.Count == dg.Rows.Count)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        var wrapper = dt.Rows[i]["MaterialId"] as MaterialDynamicWrapper;
                        if (wrapper != null)
                        {
                            dg.Rows[i].Cells[1].Value = wrapper.Name;
                            if (wrapper.Material.UserChanges.Count == 0)
                                dg.Rows[i].Cells[0].Value = "";
                            else
                                dg.Rows[i].Cells[0].Value = "*";
                        }
                    }
                }
            }
            finally
            {
                block_calculations = false;
            }
        }

        /// <summary>
        /// Turns the group's items into ConstructionLayer values of type Upper, passing Thickness
        /// in the height position, Length in the price position and 0 as age factor, stores the
        /// list as ConstructionLayers, notifies listeners and recalculates. Nothing happens without
        /// a ReinforcementDocument or its general calculation.
        /// </summary>
        private void ApplyGroup(int index)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution == null)
                return;

            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
            if (calculation == null)
                return;

            ReinforcementGroup variant = solution.GetGroups().GetGroup(index);
            List<ConstructionLayer> layers = new List<ConstructionLayer>(variant.GetCount());
            for (int i = 0; i < variant.GetCount(); i++)
            {
                ReinforcementItem item = variant.GetItem(i);
                layers.Add(new ConstructionLayer(item.Material, LayerType.Upper, item.Thickness, item.Length, 0d));
            }

            calculation.AppendValue("ConstructionLayers", layers);
            solution.Invalidate();
            OnChanged(new EventArgs());
            RecalculateResults();
        }

        /// <summary>
        /// Replaces group index's items with one ReinforcementItem per live row of dataTable2, all
        /// of type Upper and in table order; each row's MaterialId must hold a
        /// MaterialDynamicWrapper. Only the group changes, so ApplyGroup has to run afterwards for
        /// the calculation to see the new layers.
        /// </summary>
        private void RetrieveTables(int index)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution == null)
                return;

            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
            if (calculation == null)
                return;

            ReinforcementGroup variant = solution.GetGroups().GetGroup(index);
            // The group is cleared before refilling, so removed or moved rows leave no old items
            // behind.
            variant.Clear();

            for (int cur_layer = 0; cur_layer < dataTable2.Rows.Count; cur_layer++)
            {
                DataRow material_layer = dataTable2.Rows[cur_layer];

                if ((material_layer.RowState & DataRowState.Deleted) != DataRowState.Deleted &&
                    (material_layer.RowState & DataRowState.Detached) != DataRowState.Detached)
                {
                    var wrapper = (MaterialDynamicWrapper)material_layer["MaterialId"];
                    variant.Add(new ReinforcementItem()
                    {
                        Material = wrapper.Material,
                        LayerType = LayerType.Upper,
                        Thickness = PavementUtilities.GetValueOrDefault<double>(material_layer["Height"]),
                        Length = PavementUtilities.GetValueOrDefault<double>(material_layer["Price"]),
                        Weight = PavementUtilities.GetValueOrDefault<double>(material_layer["MaxHeight"]),
                        Pitch = PavementUtilities.GetValueOrDefault<double>(material_layer["MinHeight"]),
                        Offset = PavementUtilities.GetValueOrDefault<double>(material_layer["Step"])
                    });
                }
            }
        }

        /// <summary>
        /// Builds the SoilLayers list from the live rows of dataTable1, each of type Soil with
        /// height from Height, price 0 and age factor from Coat, stores it in the calculation,
        /// notifies listeners and recalculates. Soil layers have no group step; the calculation is
        /// their only store.
        /// </summary>
        private void RetrieveSoilLayers()
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution == null)
                return;

            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
            List<ConstructionLayer> soil_list = new List<ConstructionLayer>(dataTable1.Rows.Count);

            for (int cur_layer = 0; cur_layer < dataTable1.Rows.Count; cur_layer++)
            {
                DataRow soil_layer = dataTable1.Rows[cur_layer];
                if ((soil_layer.RowState & DataRowState.Deleted) != DataRowState.Deleted &&
                    (soil_layer.RowState & DataRowState.Detached) != DataRowState.Detached)
                {
                    var wrapper = (MaterialDynamicWrapper)soil_layer["MaterialId"];
                    soil_list.Add(new ConstructionLayer(
                        wrapper.Material, LayerType.Soil,
                        PavementUtilities.GetValueOrDefault<double>(soil_layer["Height"]),
                        0d,
                        PavementUtilities.GetValueOrDefault<double>(soil_layer["Coat"])));
                }
            }

            calculation.AppendValue("SoilLayers", soil_list);
            solution.Invalidate();
            OnChanged(new EventArgs());
            RecalculateResults();
        }

        /// <summary>
        /// Opens the material picker on the MaterialsDatabase and DefaultMaterials collections with
        /// material_filter applied; material comes in as the current choice, null when adding a
        /// layer, and holds the picked material when true is returned. Returns false without
        /// opening the picker when either module is missing.
        /// </summary>
        private bool SelectMaterial(ref Material material)
        {
            var document = GetDocument();
            var database = document.GetSolution().CreateModule("MaterialsDatabase");
            var defaults = document.GetSolution().CreateModule("DefaultMaterials");

            if (database == null || defaults == null)
                return false;

            return MaterialPickerDialog.SelectMaterial(
                database.GetObject<RoadBedCollection<Material>>(),
                defaults.GetObject<RoadBedCollection<Material>>(),
                material_filter, ref material);
        }

        /// <summary>
        /// Replaces the material of the selected row.
        /// </summary>
        private bool Table_material_change(DataGridView dgv, DataTable dt)
        {
            // Returns false when either argument is null, nothing is selected or the picker is
            // cancelled; only true means the row now holds the new material and the caller has to
            // push the table back.
            if (dgv == null || dt == null)
                return false;
            if (dgv.SelectedCells.Count <= 0)
                return false;

            // Commits a pending edit so the cell value is in the table before the row is read and
            // reloaded.
            dgv.EndEdit();

            var cell = dgv.SelectedCells[0];
            int rowIndex = cell.RowIndex;
            DataRow row = dt.Rows[rowIndex];
            var wrapper = (MaterialDynamicWrapper)row["MaterialId"];
            Material material = wrapper.Material;

            if (!SelectMaterial(ref material))
                return false;

            dt.BeginLoadData();
            try
            {
                row["MaterialId"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), material, false, false);
            }
            finally
            {
                dt.EndLoadData();
            }

            // Selects the height cell of the changed row; column 2 is the height column in both
            // grids.
            dgv.Rows[rowIndex].Cells[2].Selected = true;
            return true;
        }

        /// <summary>
        /// Remove row at selected cell.
        /// </summary>
        private bool Table_material_remove(DataGridView dgv, DataTable dt)
        {
            // Removes the table row behind each selected cell and returns true if any was removed;
            // both grids have MultiSelect off, and an empty selection or null table returns false
            // after ending the edit.
            bool result = false;
            dgv.EndEdit();
            if (dt != null)
            {
                dt.BeginLoadData();
                try
                {
                    for (int i = 0; i < dgv.SelectedCells.Count; i++)
                    {
                        var cell = dgv.SelectedCells[i];
                        dt.Rows.RemoveAt(cell.RowIndex);

                        result = true;
                    }
                }
                finally
                {
                    dt.EndLoadData();
                }
            }
            return result;
        }

        /// <summary>
        /// Moves the selected row by the given offset.
        /// </summary>
        /// <param name="offset">Direction of item move</param>
        private bool Table_material_move(DataGridView dgv, DataTable dt, int offset)
        {
            // Swaps the selected row's values, material wrapper included, with the row offset
            // positions away and then selects the same column in the moved row; e.g. row 2 with
            // offset -1 swaps rows 2 and 1 and selects row 1. Returns false when nothing is
            // selected, the table is null or the target lies outside the grid's rows, as when
            // moving row 0 up.
            if (dgv.SelectedCells.Count > 0)
            {
                dgv.EndEdit();

                if (dt != null)
                {
                    var cell = dgv.SelectedCells[0];
                    var rowIndex = cell.RowIndex;

                    int newIndex = rowIndex + offset;
                    if (((newIndex < (dgv.Rows.Count)) && (newIndex >= 0)))
                    {
                        int columnIndex = cell.ColumnIndex;

                        dt.BeginLoadData();
                        try
                        {
                            // Exchange places of selected layer and neighbour layer
                            var temp = dt.Rows[rowIndex].ItemArray;
                            // Both ItemArrays are read before either is written, so neither row's
                            // values are lost in the exchange.
                            var newarray = dt.Rows[newIndex].ItemArray;

                            dt.Rows[rowIndex].ItemArray = newarray;
                            dt.Rows[rowIndex + offset].ItemArray = temp;
                        }
                        finally
                        {
                            dt.EndLoadData();
                        }

                        var next_cell = dgv.Rows[newIndex];

                        next_cell.Cells[columnIndex].Selected = true;
                        next_cell.Selected = true;

                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a soil layer: once the picker returns a material, appends a row with height 0 and
        /// Coat 0, not the column default of 1, selects its height cell and pushes the soil table
        /// into the calculation. Cancelling the picker adds nothing.
        /// </summary>
        private void toolStripButton1_Click(object sender, System.EventArgs eventArgs)
        {
            dataGridView1.EndEdit();
            Material new_value = null;
            if (SelectMaterial(ref new_value))
            {
                DataTable current_table = dataTable1;
                if (current_table != null)
                {
                    current_table.BeginLoadData();
                    try
                    {
                        current_table.Rows.Add(new object[] { 0d, 0d, PavementUtilities.CreateDynamicWrapper(GetDocument(), new_value, false, false) });
                    }
                    finally
                    {
                        current_table.EndLoadData();
                    }

                    // The new row is the grid's last row because rows are appended to the table
                    // and the grid is not sorted.
                    var current_row = dataGridView1.Rows[dataGridView1.Rows.Count - 1];
                    current_row.Cells[2].Selected = true;

                    RetrieveSoilLayers();
                    UpdateMaterialNames(dataGridView1, dataTable1);
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Soil-table actions share one follow-up: copy the table into SoilLayers, which
        /// recalculates, refresh the name and marker columns, and mark the editor modified; nothing
        /// runs when the action reports no change.
        /// </summary>
        private void toolStripButton2_Click(object sender, System.EventArgs e)
        {
            if (Table_material_change(dataGridView1, dataTable1))
            {
                RetrieveSoilLayers();
                UpdateMaterialNames(dataGridView1, dataTable1);
                modified = true;
            }
        }

        private void toolStripButton3_Click(object sender, System.EventArgs e)
        {
            if (Table_material_remove(dataGridView1, dataTable1))
            {
                RetrieveSoilLayers();
                UpdateMaterialNames(dataGridView1, dataTable1);
                modified = true;
            }
        }

        /// <summary>
        /// Offset -1 moves the selected soil layer one row up; toolStripButton5_Click uses +1 to
        /// move it down.
        /// </summary>
        private void toolStripButton4_Click(object sender, System.EventArgs e)
        {
            if (Table_material_move(dataGridView1, dataTable1, -1))
            {
                RetrieveSoilLayers();
                UpdateMaterialNames(dataGridView1, dataTable1);
                modified = true;
            }
        }

        private void toolStripButton5_Click(object sender, System.EventArgs e)
        {
            if (Table_material_move(dataGridView1, dataTable1, 1))
            {
                RetrieveSoilLayers();
                UpdateMaterialNames(dataGridView1, dataTable1);
                modified = true;
            }
        }

        /// <summary>
        /// Adds a construction row with all five numeric values 0 and the picked material to the
        /// current page, selects its height cell and pushes it into the group and the calculation.
        /// </summary>
        private void toolStripButton6_Click(object sender, System.EventArgs eventArgs)
        {
            dataGridView2.EndEdit();
            Material new_value = null;
            if (SelectMaterial(ref new_value))
            {
                DataTable current_table = dataTable2;
                if (current_table != null)
                {
                    current_table.BeginLoadData();
                    try
                    {
                        current_table.Rows.Add(new object[] { 0d, 0d, 0d, 0d, 0d, PavementUtilities.CreateDynamicWrapper(GetDocument(), new_value, false, false) });
                    }
                    finally
                    {
                        current_table.EndLoadData();
                    }

                    var current_row = dataGridView2.Rows[dataGridView2.Rows.Count - 1];
                    current_row.Cells[2].Selected = true;

                    // RetrieveTables must come before ApplyGroup: the first copies the table into
                    // the group, the second copies the group into ConstructionLayers and
                    // recalculates, so the reverse order would send the group's previous contents.
                    RetrieveTables(pagingBar1.GetSelectedIndex());
                    ApplyGroup(pagingBar1.GetSelectedIndex());
                    UpdateMaterialNames(dataGridView2, dataTable2);
                    modified = true;
                }
            }
        }

        /// <summary>
        /// Construction-table actions use the same follow-up as the soil ones, but through the
        /// selected page's group.
        /// </summary>
        private void toolStripButton7_Click(object sender, System.EventArgs e)
        {
            if (Table_material_change(dataGridView2, dataTable2))
            {
                RetrieveTables(pagingBar1.GetSelectedIndex());
                ApplyGroup(pagingBar1.GetSelectedIndex());
                UpdateMaterialNames(dataGridView2, dataTable2);
                modified = true;
            }
        }

        private void toolStripButton8_Click(object sender, System.EventArgs e)
        {
            if (Table_material_remove(dataGridView2, dataTable2))
            {
                RetrieveTables(pagingBar1.GetSelectedIndex());
                ApplyGroup(pagingBar1.GetSelectedIndex());
                UpdateMaterialNames(dataGridView2, dataTable2);
                modified = true;
            }
        }

        private void toolStripButton9_Click(object sender, System.EventArgs e)
        {
            if (Table_material_move(dataGridView2, dataTable2, -1))
            {
                RetrieveTables(pagingBar1.GetSelectedIndex());
                ApplyGroup(pagingBar1.GetSelectedIndex());
                UpdateMaterialNames(dataGridView2, dataTable2);
                modified = true;
            }
        }

        private void toolStripButton10_Click(object sender, System.EventArgs e)
        {
            if (Table_material_move(dataGridView2, dataTable2, 1))
            {
                RetrieveTables(pagingBar1.GetSelectedIndex());
                ApplyGroup(pagingBar1.GetSelectedIndex());
                UpdateMaterialNames(dataGridView2, dataTable2);
                modified = true;
            }
        }

        /// <summary>
        /// Searches layer heights for the selected page: collects each layer's range, refuses when
        /// the combination count is too large, checks one calculation at the minimum heights, asks
        /// PavementUtilities.SearchSolutions for variants and lets the user pick one in
        /// ReportPickerForm. The picked heights are written into dataTable2 and pushed to the group
        /// and calculation. Returns true only when a variant was picked; an empty table, too many
        /// combinations, a failed or erroneous base calculation and an empty search each show a
        /// message first.
        /// </summary>
        internal bool RunCalculation()
        {
            ReinforcementDocument solution = GetDocument() as ReinforcementDocument;
            if (solution == null)
                return false;

            // An empty construction table stops the search with a message before anything is
            // written to the document.
            if (dataTable2.Rows.Count == 0)
            {
                MessageBoxes.ShowMessageWithOptions(global::RoadBed.Properties.Resources.sConstructionNotExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // Pushes the table into the group and the calculation first, so the search and
            // ConstructionLayers reflect the current grid.
            RetrieveTables(pagingBar1.GetSelectedIndex());
            ApplyGroup(pagingBar1.GetSelectedIndex());

            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
            if (calculation == null)
                return false;

            IList<ConstructionLayer> used_constructions;
            if (!calculation.TryGetValue<IList<ConstructionLayer>>("ConstructionLayers", out used_constructions))
                return false;

            // The group read here was just refilled from the table by RetrieveTables.
            ReinforcementGroup variant = solution.GetGroups().GetGroup(pagingBar1.GetSelectedIndex());

            // The three arrays are indexed like the group's items and therefore like
            // ConstructionLayers, which ApplyGroup built from the same items in the same order.
            double[] max_height_array = new double[variant.GetCount()];
            double[] min_height_array = new double[max_height_array.Length];
            double[] step_array = new double[max_height_array.Length];

            for (int i = 0; i < variant.GetCount(); i++)
            {
                ReinforcementItem layer = variant.GetItem(i);

                // Upper items search between Pitch, shown as minimum, and Weight, shown as
                // maximum; other items keep a fixed height, with minimum and maximum both equal to
                // Thickness, and Offset, shown as step, is used for each item.
                if (layer.LayerType == LayerType.Upper)
                {
                    max_height_array[i] = layer.Weight;
                    min_height_array[i] = layer.Pitch;
                }
                else
                {
                    max_height_array[i] = layer.Thickness;
                    min_height_array[i] = layer.Thickness;
                }

                step_array[i] = layer.Offset;
            }

            // The combination count from the minimum, maximum and step arrays is compared with
            // UserPreferences.DefaultTimeoutMs; above it the search is refused with a message that
            // includes the count.
            int MaxIter = PavementUtilities.CountStepCombinations(min_height_array, max_height_array, step_array);
            if (MaxIter > UserPreferences.DefaultTimeoutMs)
            {
                MessageBoxes.ShowMessageWithOptions(
                    String.Format(global::RoadBed.Properties.Resources.sRecurseTooMany, MaxIter),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);

                return false;
            }

            // The same calculation names are used for every run below, base case and variants
            // alike.
            string[] result_table = solution.GetCalculationNames();
            List<ConstructionLayer> temp_layers = new List<ConstructionLayer>(used_constructions.Count);

            // temp_layers copies ConstructionLayers with each height set to its minimum; this base
            // case has to calculate without errors before the search runs.
            for (int i = 0; i < used_constructions.Count; i++)
            {
                ConstructionLayer used = used_constructions[i];
                temp_layers.Add(new ConstructionLayer(
                    used.Material,
                    used.LayerType,
                    min_height_array[i],
                    used.Price,
                    used.AgeFactor));
            }

            CalculationResult result;
            PavementUtilities.ExecuteWithLayers(solution, result_table, temp_layers, out result);
            // A null result stops with the calculation-failed message; calculation errors are
            // joined one per line into a single message box.
            if (result == null)
            {
                MessageBoxes.ShowMessageWithOptions(global::RoadBed.Properties.Resources.sConstructionCalculationFailed,
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            if (result.HasErrors)
            {
                StringBuilder builder = new StringBuilder();
                foreach (string error in result.GetErrors())
                {
                    builder.AppendLine(error);
                }

                MessageBoxes.ShowMessageWithOptions(builder.ToString(),
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            IList<PavementUtilities.SolutionResult> variants = PavementUtilities.SearchSolutions(solution,
                result_table,
                max_height_array,
                min_height_array,
                step_array);

            // When the search finds no variant, the user may choose to write the base result at
            // minimum heights into the report section; either way the method returns false.
            if (variants.Count == 0)
            {
                if (MessageBoxes.ShowMessageWithOptions(global::RoadBed.Properties.Resources.sConstructionCalculationNoVariants,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes &&
                    result != null)
                {
                    report_section.WriteResultSection(result, 65535);
                }
                return false;
            }

            // The three callbacks share temp_layers: each overwrites every height with the chosen
            // variant's LayerHeights before executing, so they can be called in any order and each
            // leaves the list at the heights of the last variant handled. LayerHeights needs an
            // entry per layer.
            Action<PavementUtilities.SolutionResult> recalculate_with_values = (v) =>
            {
                for (int i = 0; i < temp_layers.Count; i++)
                {
                    ConstructionLayer layer = temp_layers[i];
                    temp_layers[i] = new ConstructionLayer(layer.Material, layer.LayerType, v.LayerHeights[i], layer.Price, layer.AgeFactor);
                }

                CalculationResult variant_result;
                PavementUtilities.ExecuteWithLayers(solution, result_table, temp_layers, out variant_result);
                if (!variant_result.HasErrors)
                {
                    // Only an error-free variant result is written to the report section.
                    report_section.WriteResultSection(variant_result, 65535);
                }
            };

            Action<PavementUtilities.SolutionResult> show_calculation_report = (v) =>
            {
                // The report callback first checks UserPreferences.Instance.TryHeartbeat and shows
                // a message and stops when it fails; unlike the other two callbacks it does not
                // check the variant result for errors before building the report.
                if (!UserPreferences.Instance.TryHeartbeat())
                {
                    MessageBoxes.ShowMessage(global::RoadBed.Properties.Resources.sHaspNotFound);
                    return;
                }

                for (int i = 0; i < temp_layers.Count; i++)
                {
                    ConstructionLayer layer = temp_layers[i];
                    temp_layers[i] = new ConstructionLayer(layer.Material, layer.LayerType, v.LayerHeights[i], layer.Price, layer.AgeFactor);
                }

                CalculationResult variant_result;
                PavementUtilities.ExecuteWithLayers(solution, result_table, temp_layers, out variant_result);

                bool open_report;
                string template_name;
                string file_name;
                // RejectInDemoMode supplies the template, the output file and whether to open it;
                // the report is built only when it returns true, and any exception from building
                // or opening it is shown as a message rather than passed on.
                if (TemplateManagerDialog.RejectInDemoMode(solution.GetSolution(), out open_report, out template_name, out file_name))
                {
                    CalculationReport report = new CalculationReport(variant_result);
                    try
                    {
                        report.Execute(template_name, file_name);
                        if (open_report)
                            System.Diagnostics.Process.Start(file_name);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxes.ShowMessageWithOptions(String.Format(global::RoadBed.Properties.Resources.sExceptionError, ex.Message),
                            MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                }
            };

            Action<PavementUtilities.SolutionResult> open_calculation_drawing = (v) =>
            {
                for (int i = 0; i < temp_layers.Count; i++)
                {
                    ConstructionLayer layer = temp_layers[i];
                    temp_layers[i] = new ConstructionLayer(layer.Material, layer.LayerType, v.LayerHeights[i], layer.Price, layer.AgeFactor);
                }

                CalculationResult variant_result;
                PavementUtilities.ExecuteWithLayers(solution, result_table, temp_layers, out variant_result);
                if (!variant_result.HasErrors)
                {
                    // The drawing is exported under the name of the group at the document's stored
                    // level and then handed to DrawingPreviewForm.ShowUnavailableNotice.
                    Elvora.Dwg.Drawing drawing = new Elvora.Dwg.Drawing();
                    jj.DrawingExporter.Export(drawing, solution.GetGroups().GetGroup(solution.GetLevel()).GetName(), variant_result);
                    DrawingPreviewForm.ShowUnavailableNotice(drawing);
                }
            };

            // Display best construction
            PavementUtilities.SolutionResult? output = ReportPickerForm.SelectReport(
                used_constructions,
                variants,
                recalculate_with_values,
                show_calculation_report,
                open_calculation_drawing,
                false, false);

            // Save data and reconstruct control data only upon successfull calculation
            if (!output.HasValue)
                return false;

            // The picked LayerHeights go into the Height column row by row, which relies on
            // dataTable2 having one row per layer in the same order as used_constructions.
            dataTable2.BeginLoadData();
            try
            {
                for (int i = 0; i < dataTable2.Rows.Count; i++)
                {
                    DataRow row = dataTable2.Rows[i];
                    row["Height"] = output.Value.LayerHeights[i];
                }
            }
            finally
            {
                dataTable2.EndLoadData();
            }

            // Pushes the new heights into the group and the calculation and refreshes the name
            // columns, the same follow-up as the toolbar actions.
            RetrieveTables(pagingBar1.GetSelectedIndex());
            ApplyGroup(pagingBar1.GetSelectedIndex());
            UpdateMaterialNames(dataGridView2, dataTable2);

            this.Invalidate();
            modified = true;
            return true;
        }

        private void toolStripButton13_Click(object sender, System.EventArgs e)
        {
            RunCalculation();
        }

        /// <summary>
        /// Adds a group with a unique default name and a matching page at the end, and selects that
        /// page; nothing is added when no page is selected, and context_page is cleared in either
        /// case.
        /// </summary>
        private void pagingBar1_AddRequested(object sender, System.EventArgs e)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution != null && pagingBar1.GetSelectedIndex() >= 0)
            {
                ReinforcementGroup result = solution.GetGroups().AddGroup();
                result.SetName(PavementUtilities.GenerateUniqueName(solution.GetGroups(), global::RoadBed.Properties.Resources.sDefaultVariantName));
                solution.Invalidate();
                pagingBar1.AddPage(result.GetName());
                pagingBar1.SetSelectedIndex(solution.GetGroups().GetCount() - 1);
                OnChanged(new EventArgs());
            }
            context_page = null;
        }

        /// <summary>
        /// On a right click, finds the page under the cursor, records it in context_page and shows
        /// the page menu there; delete is enabled only when more than one page exists. A click
        /// outside every page leaves context_page null and shows no menu.
        /// </summary>
        private void pagingBar1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                context_page = null;
                Point location = e.Location;
                for (int i = 0; i < pagingBar1.GetPageCount(); i++)
                {
                    Rectangle bounds = pagingBar1.GetPageBounds(i);
                    if (bounds.Contains(location))
                    {
                        context_page = i;
                        toolStripMenuItem4.Enabled = pagingBar1.GetPageCount() > 1;
                        contextMenuStrip1.Show(pagingBar1, e.Location);
                    }
                }
            }
        }

        /// <summary>
        /// Stores the newly selected page as the document level and shows that group, so that
        /// DoActivate can return to it later.
        /// </summary>
        private void pagingBar1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution != null)
            {
                solution.SetLevel(pagingBar1.GetSelectedIndex());
                ShowGroup(pagingBar1.GetSelectedIndex());
            }
        }

        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            // This editor edits a ReinforcementDocument (as the copy, rename and delete items do);
            // the CalculationSession form belongs to the session editor (Layers.Editor).
            var session = GetDocument() as ReinforcementDocument;
            // Same steps as pagingBar1_AddRequested, but without requiring a selected page,
            // followed by a repaint of the bar.
            if (session != null)
            {
                ReinforcementGroup result = session.GetGroups().AddGroup();
                result.SetName(PavementUtilities.GenerateUniqueName(session.GetGroups(), global::RoadBed.Properties.Resources.sDefaultVariantName));
                session.Invalidate();
                pagingBar1.AddPage(result.GetName());
                pagingBar1.SetSelectedIndex(session.GetGroups().GetCount() - 1);
                pagingBar1.Refresh();
                OnChanged(new EventArgs());
            }
            context_page = null;
        }

        /// <summary>
        /// Duplicates the right-clicked group: a new group, named after the source with a suffix
        /// and made unique by GenerateUniqueName, receives the source's contents through CopyTo,
        /// and its page is selected.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, System.EventArgs e)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution != null && context_page.HasValue)
            {
                ReinforcementGroup source = solution.GetGroups().GetGroup(context_page.Value);
                ReinforcementGroup result = solution.GetGroups().AddGroup();
                result.SetName(PavementUtilities.GenerateUniqueName(solution.GetGroups(), source.GetName() + " - копия"));
                source.CopyTo(result);
                solution.Invalidate();
                pagingBar1.AddPage(result.GetName());
                pagingBar1.SetSelectedIndex(solution.GetGroups().GetCount() - 1);
                pagingBar1.Refresh();
                OnChanged(new EventArgs());
            }
            context_page = null;
        }

        /// <summary>
        /// After confirmation, removes the right-clicked page and its group, then selects the
        /// previous page, or page 0 when the first was removed; e.g. removing page 3 selects page
        /// 2, and removing page 0 selects the new page 0.
        /// </summary>
        private void toolStripMenuItem4_Click(object sender, System.EventArgs e)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution != null && context_page.HasValue)
            {
                if (MessageBoxes.ShowMessageWithOptions(global::RoadBed.Properties.Resources.sRemoveConstructionTab,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // Page and group are removed at the same index so that page i keeps matching
                    // group i.
                    pagingBar1.RemovePageAt(context_page.Value);
                    solution.GetGroups().RemoveGroupAt(context_page.Value);
                    solution.Invalidate();

                    int index = Math.Max(context_page.Value - 1, 0);
                    pagingBar1.SetSelectedIndex(index);
                    // ApplyGroup pushes the newly selected group into ConstructionLayers and
                    // recalculates.
                    ApplyGroup(index);
                    UpdateMaterialNames(dataGridView2, dataTable2);
                    pagingBar1.Refresh();
                }
            }
        }

        /// <summary>
        /// Places textBoxEdit over the right-clicked tab, offset by the bar's own location because
        /// both controls sit in the same group box, fills it with the page name and selects the
        /// text for editing.
        /// </summary>
        private void toolStripMenuItem3_Click(object sender, System.EventArgs e)
        {
            if (context_page.HasValue)
            {
                Rectangle bounds = pagingBar1.GetPageBounds(context_page.Value);
                textBoxEdit.Location = new Point(pagingBar1.Location.X + bounds.X + 2, pagingBar1.Location.Y + bounds.Y + 2);
                textBoxEdit.Size = new Size(bounds.Size.Width - 2, bounds.Height + 2);
                textBoxEdit.Text = pagingBar1.GetPage(context_page.Value);
                textBoxEdit.Show();
                textBoxEdit.BringToFront();
                textBoxEdit.Focus();
                textBoxEdit.SelectAll();
            }
        }

        /// <summary>
        /// Renames the right-clicked group and its page together; returns false and changes nothing
        /// without a document or context_page, or for an empty name.
        /// </summary>
        private bool RenamePage(string newName)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution == null || !context_page.HasValue || !(newName.Length > 0))
                return false;

            ReinforcementGroup variant = solution.GetGroups().GetGroup(context_page.Value);
            variant.SetName(newName);
            pagingBar1.SetPage(context_page.Value, newName);
            pagingBar1.Refresh();
            return true;
        }

        private void textBoxEdit_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter commits the rename, hides the box and clears context_page.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                RenamePage(textBoxEdit.Text);
                textBoxEdit.Hide();
                context_page = null;
            }
        }

        /// <summary>
        /// Leaving the box also commits, so clicking elsewhere renames the page just as Enter does.
        /// </summary>
        private void textBoxEdit_Leave(object sender, System.EventArgs e)
        {
            RenamePage(textBoxEdit.Text);
            textBoxEdit.Hide();
            context_page = null;
        }

        /// <summary>
        /// Runs after a material property is edited through the property grid: both tables are
        /// pushed back and recalculated because the edited wrapper may belong to either, and the
        /// marker columns are refreshed to show the material's user changes.
        /// </summary>
        private void propertyGrid1_PropertyValueChanged(object s, PropertyValueChangedEventArgs e)
        {
            RetrieveSoilLayers();
            RetrieveTables(pagingBar1.GetSelectedIndex());
            ApplyGroup(pagingBar1.GetSelectedIndex());
            UpdateMaterialNames(dataGridView2, dataTable2);
            UpdateMaterialNames(dataGridView1, dataTable1);
            propertyGrid1.Refresh();
            Update_controls_status();
            modified = true;
        }

        /// <summary>
        /// Makes the soil grid the active one: clears the construction grid's selection, shows the
        /// selected row's material in the property grid and records the row in edit_row with
        /// edit_left_table set. block_calculations stops the other grid's SelectionChanged, raised
        /// by ClearSelection, from running and setting edit_left_table back.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, System.EventArgs e)
        {
            if (block_calculations)
                return;

            block_calculations = true;
            try
            {
                dataGridView2.ClearSelection();
                if (dataGridView1.SelectedCells.Count > 0)
                {
                    var cell = dataGridView1.SelectedCells[0];
                    var row = cell.OwningRow.DataBoundItem as DataRowView;
                    if (row != null)
                    {
                        propertyGrid1.SelectedObject = row.Row["MaterialId"];
                        edit_row = cell.RowIndex;
                    }
                }
                else
                {
                    propertyGrid1.SelectedObject = null;
                    edit_row = -1;
                }
                edit_left_table = true;
                Update_controls_status();
            }
            finally
            {
                block_calculations = false;
            }
        }

        /// <summary>
        /// Mirror of dataGridView1_SelectionChanged for the construction grid; it clears
        /// edit_left_table instead of setting it.
        /// </summary>
        private void dataGridView2_SelectionChanged(object sender, System.EventArgs e)
        {
            if (block_calculations)
                return;

            block_calculations = true;
            try
            {
                dataGridView1.ClearSelection();
                if (dataGridView2.SelectedCells.Count > 0)
                {
                    var cell = dataGridView2.SelectedCells[0];
                    var row = cell.OwningRow.DataBoundItem as DataRowView;
                    if (row != null)
                    {
                        propertyGrid1.SelectedObject = row.Row["MaterialId"];
                        edit_row = cell.RowIndex;
                    }
                }
                else
                {
                    propertyGrid1.SelectedObject = null;
                    edit_row = -1;
                }
                edit_left_table = false;
                Update_controls_status();
            }
            finally
            {
                block_calculations = false;
            }
        }

        /// <summary>
        /// Shared by the three option boxes: rebuilds the whole ConstructionOptions value from all
        /// three and stores it at once; e.g. checking checkBox3 while checkBox1 is checked stores
        /// SoilUpperArea | AddAdditionalMaterial. It is not guarded by block_calculations, so
        /// Checked changes made in DoInit also run it and set modified.
        /// </summary>
        private void checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            var solution = GetDocument() as ReinforcementDocument;
            if (solution != null)
            {
                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
                if (calculation != null)
                {
                    ConstructionOptions enabled_state = 0;
                    if (checkBox1.Checked)
                        enabled_state |= ConstructionOptions.SoilUpperArea;
                    if (checkBox2.Checked)
                        enabled_state |= ConstructionOptions.UseConstructionMaterial;
                    if (checkBox3.Checked)
                        enabled_state |= ConstructionOptions.AddAdditionalMaterial;

                    calculation.AppendValue("ConstructionOptions", enabled_state);
                    solution.Invalidate();
                    OnChanged(new EventArgs());
                }
            }

            // Update_controls_status makes textBox1 and textBox3 read-only or writable to follow
            // checkBox2 and checkBox3.
            Update_controls_status();
            modified = true;
        }

        /// <summary>
        /// Restores the library version of the material in the selected row.
        /// </summary>
        private void toolStripButton11_Click(object sender, System.EventArgs e)
        {
            // Looks the row's material up by its Handle in MaterialsDatabase first and
            // DefaultMaterials second, then replaces the row's wrapper with one built on that
            // library entry; the row stays unchanged when neither collection has the handle. The
            // construction grid's selection is used when it has one, otherwise the soil grid's.
            if (!block_calculations)
            {
                DataGridView dgv;
                DataTable dt;
                if (dataGridView2.SelectedCells.Count > 0)
                {
                    dgv = dataGridView2;
                    dt = dataTable2;
                }
                else
                {
                    dgv = dataGridView1;
                    dt = dataTable1;
                }

                if (dgv.SelectedCells.Count > 0)
                {
                    var document = GetDocument();
                    var cell = dgv.SelectedCells[0];
                    var row = cell.OwningRow.DataBoundItem as DataRowView;
                    if (row != null)
                    {
                        var database = document.GetSolution().CreateModule("MaterialsDatabase");
                        var defaults = document.GetSolution().CreateModule("DefaultMaterials");
                        var wrapper = row.Row["MaterialId"] as MaterialDynamicWrapper;
                        if (database != null && defaults != null && wrapper != null)
                        {
                            // The wrapped material's Handle is the lookup key in both collections.
                            string handle = ((HandledObject)wrapper.Material).Handle;
                            RoadBedCollection<Material> materials = database.GetObject<RoadBedCollection<Material>>();
                            Material original = materials[handle];
                            if (original == null)
                            {
                                materials = defaults.GetObject<RoadBedCollection<Material>>();
                                original = materials[handle];
                            }

                            if (original != null)
                            {
                                row.BeginEdit();
                                try
                                {
                                    row.Row["MaterialId"] = PavementUtilities.CreateDynamicWrapper(GetDocument(), original, false, false);
                                }
                                finally
                                {
                                    row.EndEdit();
                                }

                                // The property grid is pointed at the new wrapper, then both
                                // tables are pushed back, since the row may be in either.
                                propertyGrid1.SelectedObject = row.Row["MaterialId"];
                                RetrieveSoilLayers();
                                RetrieveTables(pagingBar1.GetSelectedIndex());
                                ApplyGroup(pagingBar1.GetSelectedIndex());
                                UpdateMaterialNames(dgv, dt);
                                modified = true;
                            }
                        }
                    }
                }
            }
            Update_controls_status();
        }

        /// <summary>
        /// Stores AdditionalMaterialHeight as soon as the text parses, unless block_calculations is
        /// set; unparsable text leaves the stored value unchanged, whereas DoCommit would remove
        /// it. modified is set in every case, even when the text does not parse.
        /// </summary>
        private void textBox1_TextChanged(object sender, System.EventArgs e)
        {
            double value;
            if (ValueConverter.TryStrToFloat(textBox1.Text, out value) && !block_calculations)
            {
                var solution = GetDocument() as ReinforcementDocument;
                if (solution != null)
                {
                    GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
                    if (calculation != null)
                    {
                        calculation.AppendValue("AdditionalMaterialHeight", value);
                        solution.Invalidate();
                        OnChanged(new EventArgs());
                    }
                }
            }
            modified = true;
        }

        /// <summary>
        /// Same as textBox1_TextChanged, for Height.
        /// </summary>
        private void textBox2_TextChanged(object sender, System.EventArgs e)
        {
            double value;
            if (ValueConverter.TryStrToFloat(textBox2.Text, out value) && !block_calculations)
            {
                var solution = GetDocument() as ReinforcementDocument;
                if (solution != null)
                {
                    GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
                    if (calculation != null)
                    {
                        calculation.AppendValue("Height", value);
                        solution.Invalidate();
                        OnChanged(new EventArgs());
                    }
                }
            }
            modified = true;
        }

        /// <summary>
        /// Same as textBox1_TextChanged, for UpperAreaHeight; it does not look at checkBox3, unlike
        /// DoCommit, which stores UpperAreaHeight only while checkBox3 is checked.
        /// </summary>
        private void textBox3_TextChanged(object sender, System.EventArgs e)
        {
            double value;
            if (ValueConverter.TryStrToFloat(textBox3.Text, out value) && !block_calculations)
            {
                var solution = GetDocument() as ReinforcementDocument;
                if (solution != null)
                {
                    GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(solution);
                    if (calculation != null)
                    {
                        calculation.AppendValue("UpperAreaHeight", value);
                        solution.Invalidate();
                        OnChanged(new EventArgs());
                    }
                }
            }
            modified = true;
        }

        /// <summary>
        /// The context-menu items reuse the toolbar handlers, so menu and toolbar act the same way
        /// on the selected row.
        /// </summary>
        private void editMaterialMenuItem2_Click(object sender, System.EventArgs e)
        {
            toolStripButton7_Click(sender, e);
        }

        private void removeLayerMenuItem2_Click(object sender, System.EventArgs e)
        {
            toolStripButton8_Click(sender, e);
        }

        private void editMaterialMenuItem1_Click(object sender, System.EventArgs e)
        {
            toolStripButton2_Click(sender, e);
        }

        private void removeLayerMenuItem1_Click(object sender, System.EventArgs e)
        {
            toolStripButton3_Click(sender, e);
        }

        /// <summary>
        /// Double-clicking column 1, the material name, opens the picker for that soil row.
        /// </summary>
        private void dataGridView1_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
                toolStripButton2_Click(sender, e);
        }

        /// <summary>
        /// Double-clicking column 1, the material name, opens the picker for that construction row.
        /// </summary>
        private void dataGridView2_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == 1)
                toolStripButton7_Click(sender, e);
        }

        /// <summary>
        /// Copies the selected material into the library, taking the construction grid's selection
        /// first and the soil grid's otherwise.
        /// </summary>
        private void toolStripButton12_Click(object sender, System.EventArgs e)
        {
            if (dataGridView2.SelectedCells.Count > 0)
                CopyMaterialValue(dataGridView2, dataTable2);
            else if (dataGridView1.SelectedCells.Count > 0)
                CopyMaterialValue(dataGridView1, dataTable1);
        }

        /// <summary>
        /// A right click first selects the clicked cell, so the menu actions, which read
        /// SelectedCells, work on that row; the menu appears at the click by adding the mouse
        /// offset inside the cell to the cell's rectangle.
        /// </summary>
        private void dataGridView1_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dataGridView1.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                Rectangle rect = dataGridView1.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                contextMenuStrip3.Show(dataGridView1, rect.X + e.X, rect.Y + e.Y);
            }
        }

        private void dataGridView2_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                dataGridView2.Rows[e.RowIndex].Cells[e.ColumnIndex].Selected = true;
                Rectangle rect = dataGridView2.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
                contextMenuStrip2.Show(dataGridView2, rect.X + e.X, rect.Y + e.Y);
            }
        }

        private void helpLabel_Click(object sender, System.EventArgs e)
        {
            helpProvider1.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Cancels the exception the grid raises for values it cannot convert, such as non-numeric
        /// text in a double column.
        /// </summary>
        private void dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        /// <summary>
        /// A ColumnClicked event on column 2, the height, selects mode 0 and any other column mode
        /// 1, which in turn runs comboBox1_SelectedIndexChanged.
        /// </summary>
        private void dataGridView2_ColumnClicked(object sender, GroupedDataGridView.ColumnClickEventArgs2 e)
        {
            comboBox1.SelectedIndex = e.ColumnIndex() == 2 ? 0 : 1;
        }

        /// <summary>
        /// Index 0 marks the document enabled and index 1 clears it; ignored while DoInit loads the
        /// box, and Update_controls_status then switches the editable columns.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (block_selection_change)
                return;

            var solution = GetDocument() as ReinforcementDocument;
            if (solution != null)
            {
                solution.SetEnabled(comboBox1.SelectedIndex == 0);
            }
            Update_controls_status();
        }

        protected override void Dispose(bool disposing)
        {
            // The designer container owns the three context menus, which were created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        // Constructor the editors call (no file held it).
        public ConstructionEditor3(Documents.CalculationDocument document, ReportSections.ReportSectionBase reportSection)
            : base(document)
        {
            // The report section is stored for RunCalculation; InitializeComponent then builds the
            // controls and replaces components with a new container.
            components = null;
            report_section = reportSection;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the two DataTables in dataSet1 and the controls bound to them: dataTable1 has
        /// Height, Coat (default 1) and MaterialId, and dataTable2 has Height, Price, MaxHeight,
        /// MinHeight, Step and MaterialId. The grids bind only the numeric columns; MaterialId has
        /// no grid column and reaches the screen through UpdateMaterialNames. Code elsewhere relies
        /// on the grid column positions (0 marker, 1 material, 2 height) and on dataTable2's column
        /// order, which the row arrays in RebuildTables follow.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dataSet1 = new System.Data.DataSet();
            this.dataTable1 = new System.Data.DataTable();
            this.dataColumn1 = new System.Data.DataColumn();
            this.dataColumn2 = new System.Data.DataColumn();
            this.dataColumn3 = new System.Data.DataColumn();
            this.dataTable2 = new System.Data.DataTable();
            this.dataColumn4 = new System.Data.DataColumn();
            this.dataColumn5 = new System.Data.DataColumn();
            this.dataColumn6 = new System.Data.DataColumn();
            this.dataColumn7 = new System.Data.DataColumn();
            this.dataColumn8 = new System.Data.DataColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.helpLabel1 = new fq.ClickableLabel();
            this.helpLabel2 = new fq.ClickableLabel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.textBoxEdit = new System.Windows.Forms.TextBox();
            this.borderedPanel1 = new BorderedPanel();
            this.dataGridView2 = new GroupedDataGridView();
            this.MarkerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaterialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HeightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MinColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MaxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.StepColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton6 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton8 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton9 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton10 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton13 = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.helpLabel3 = new fq.ClickableLabel();
            this.pagingBar1 = new PagingBar();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.propertyGrid1 = new System.Windows.Forms.PropertyGrid();
            this.toolStrip3 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton11 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton12 = new System.Windows.Forms.ToolStripButton();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip3 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editMaterialMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.removeLayerMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editMaterialMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.removeLayerMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.helpProvider1 = new HelpTooltips.HelpProvider();
            this.panel4 = new System.Windows.Forms.Panel();
            this.helpLabel4 = new fq.ClickableLabel();
            System.Data.DataColumn dataColumn9 = new System.Data.DataColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.borderedPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.toolStrip2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.toolStrip3.SuspendLayout();
            this.contextMenuStrip3.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            dataColumn9.ColumnName = "MaterialId";
            dataColumn9.DataType = typeof(object);
            this.dataSet1.DataSetName = "dataSet1";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable1,
            this.dataTable2});
            this.dataTable1.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dataTable1.TableName = "Руководящий документ";
            this.dataColumn1.AllowDBNull = false;
            this.dataColumn1.ColumnName = "Height";
            this.dataColumn1.DataType = typeof(double);
            this.dataColumn1.DefaultValue = 0D;
            this.dataColumn2.AllowDBNull = false;
            this.dataColumn2.ColumnName = "Coat";
            this.dataColumn2.DataType = typeof(double);
            this.dataColumn2.DefaultValue = 1D;
            this.dataColumn3.ColumnName = "MaterialId";
            this.dataColumn3.DataType = typeof(object);
            this.dataTable2.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn4,
            this.dataColumn5,
            this.dataColumn6,
            this.dataColumn7,
            this.dataColumn8,
            dataColumn9});
            this.dataTable2.TableName = "ПикетПК";
            this.dataColumn4.AllowDBNull = false;
            this.dataColumn4.ColumnName = "Height";
            this.dataColumn4.DataType = typeof(double);
            this.dataColumn4.DefaultValue = 0D;
            this.dataColumn5.AllowDBNull = false;
            this.dataColumn5.ColumnName = "Price";
            this.dataColumn5.DataType = typeof(double);
            this.dataColumn5.DefaultValue = 0D;
            this.dataColumn6.AllowDBNull = false;
            this.dataColumn6.ColumnName = "MaxHeight";
            this.dataColumn6.DataType = typeof(double);
            this.dataColumn6.DefaultValue = 0D;
            this.dataColumn7.ColumnName = "MinHeight";
            this.dataColumn7.DataType = typeof(double);
            this.dataColumn7.DefaultValue = 0D;
            this.dataColumn8.AllowDBNull = false;
            this.dataColumn8.ColumnName = "Step";
            this.dataColumn8.DataType = typeof(double);
            this.dataColumn8.DefaultValue = 0D;
            this.helpProvider1.SetHelpDescription(this.contextMenuStrip1, "");
            this.helpProvider1.SetHelpLink(this.contextMenuStrip1, "");
            this.helpProvider1.SetHelpTitle(this.contextMenuStrip1, "");
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripSeparator4,
            this.toolStripMenuItem4});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(162, 98);
            this.helpProvider1.SetHelpDescription(this.toolStripMenuItem1, "");
            this.helpProvider1.SetHelpLink(this.toolStripMenuItem1, "");
            this.helpProvider1.SetHelpTitle(this.toolStripMenuItem1, "");
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem1.Text = "Добавить";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            this.helpProvider1.SetHelpDescription(this.toolStripMenuItem2, "");
            this.helpProvider1.SetHelpLink(this.toolStripMenuItem2, "");
            this.helpProvider1.SetHelpTitle(this.toolStripMenuItem2, "");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem2.Text = "Копировать";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            this.helpProvider1.SetHelpDescription(this.toolStripMenuItem3, "");
            this.helpProvider1.SetHelpLink(this.toolStripMenuItem3, "");
            this.helpProvider1.SetHelpTitle(this.toolStripMenuItem3, "");
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem3.Text = "Переименовать";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            this.helpProvider1.SetHelpDescription(this.toolStripSeparator4, "");
            this.helpProvider1.SetHelpLink(this.toolStripSeparator4, "");
            this.helpProvider1.SetHelpTitle(this.toolStripSeparator4, "");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(158, 6);
            this.helpProvider1.SetHelpDescription(this.toolStripMenuItem4, "");
            this.helpProvider1.SetHelpLink(this.toolStripMenuItem4, "");
            this.helpProvider1.SetHelpTitle(this.toolStripMenuItem4, "");
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(161, 22);
            this.toolStripMenuItem4.Text = "Удалить";
            this.toolStripMenuItem4.Click += new System.EventHandler(this.toolStripMenuItem4_Click);
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.splitContainer1, "");
            this.helpProvider1.SetHelpLink(this.splitContainer1, "");
            this.helpProvider1.SetHelpTitle(this.splitContainer1, "");
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.helpProvider1.SetHelpDescription(this.splitContainer1.Panel1, "");
            this.helpProvider1.SetHelpLink(this.splitContainer1.Panel1, "");
            this.helpProvider1.SetHelpTitle(this.splitContainer1.Panel1, "");
            this.splitContainer1.Panel2.Controls.Add(this.groupBox3);
            this.helpProvider1.SetHelpDescription(this.splitContainer1.Panel2, "");
            this.helpProvider1.SetHelpLink(this.splitContainer1.Panel2, "");
            this.helpProvider1.SetHelpTitle(this.splitContainer1.Panel2, "");
            this.splitContainer1.Size = new System.Drawing.Size(804, 480);
            this.splitContainer1.SplitterDistance = 531;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.splitContainer2, "");
            this.helpProvider1.SetHelpLink(this.splitContainer2, "");
            this.helpProvider1.SetHelpTitle(this.splitContainer2, "");
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.groupBox2);
            this.helpProvider1.SetHelpDescription(this.splitContainer2.Panel1, "");
            this.helpProvider1.SetHelpLink(this.splitContainer2.Panel1, "");
            this.helpProvider1.SetHelpTitle(this.splitContainer2.Panel1, "");
            this.splitContainer2.Panel2.Controls.Add(this.groupBox4);
            this.helpProvider1.SetHelpDescription(this.splitContainer2.Panel2, "");
            this.helpProvider1.SetHelpLink(this.splitContainer2.Panel2, "");
            this.helpProvider1.SetHelpTitle(this.splitContainer2.Panel2, "");
            this.splitContainer2.Size = new System.Drawing.Size(531, 480);
            this.splitContainer2.SplitterDistance = 250;
            this.splitContainer2.TabIndex = 0;
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.toolStrip1);
            this.groupBox2.Controls.Add(this.tableLayoutPanel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.helpProvider1.SetHelpDescription(this.groupBox2, "");
            this.helpProvider1.SetHelpLink(this.groupBox2, "");
            this.helpProvider1.SetHelpTitle(this.groupBox2, "");
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox2.Size = new System.Drawing.Size(531, 250);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Слои";
            this.panel3.Controls.Add(this.dataGridView1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpDescription(this.panel3, "");
            this.helpProvider1.SetHelpLink(this.panel3, "");
            this.helpProvider1.SetHelpTitle(this.panel3, "");
            this.panel3.Location = new System.Drawing.Point(5, 110);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(521, 135);
            this.panel3.TabIndex = 6;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column3,
            this.Column4,
            this.Column5,
            this.Column6});
            this.dataGridView1.DataSource = this.dataSet1;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.dataGridView1, "");
            this.helpProvider1.SetHelpLink(this.dataGridView1, "");
            this.helpProvider1.SetHelpTitle(this.dataGridView1, "");
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(521, 135);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentDoubleClick);
            this.dataGridView1.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.Column3.FillWeight = 20F;
            this.Column3.HeaderText = "";
            this.Column3.MinimumWidth = 20;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column3.Width = 20;
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.FillWeight = 80F;
            this.Column4.HeaderText = "Материал";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column5.DataPropertyName = "Height";
            this.Column5.FillWeight = 51.30889F;
            this.Column5.HeaderText = "Мощность";
            this.Column5.Name = "Column5";
            this.Column5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column6.DataPropertyName = "Coat";
            this.Column6.FillWeight = 60F;
            this.Column6.HeaderText = "Обваловка";
            this.Column6.Name = "Column6";
            this.Column6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.helpProvider1.SetHelpDescription(this.toolStrip1, "");
            this.helpProvider1.SetHelpLink(this.toolStrip1, "");
            this.helpProvider1.SetHelpTitle(this.toolStrip1, "");
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton3,
            this.toolStripSeparator1,
            this.toolStripButton4,
            this.toolStripButton5});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(5, 79);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.ShowItemToolTips = false;
            this.toolStrip1.Size = new System.Drawing.Size(521, 31);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 3;
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton1, "Добавить слой");
            this.helpProvider1.SetHelpLink(this.toolStripButton1, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton1, "Добавить слой");
            this.toolStripButton1.Image = global::RoadBed.Properties.Resources.add_layer;
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton1.Text = "Добавить слой";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            this.toolStripButton2.AutoSize = false;
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton2, "Вставить слой перед текущим");
            this.helpProvider1.SetHelpLink(this.toolStripButton2, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton2, "Вставить слой перед текущим");
            this.toolStripButton2.Image = global::RoadBed.Properties.Resources.edit_layer;
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton2.Text = "Вставить слой перед текущим";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            this.toolStripButton3.AutoSize = false;
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton3, "Удалить текущий слой");
            this.helpProvider1.SetHelpLink(this.toolStripButton3, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton3, "Удалить текущий слой");
            this.toolStripButton3.Image = global::RoadBed.Properties.Resources.remove_layer;
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton3.Text = "Удалить текущий слой";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            this.helpProvider1.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider1.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider1.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            this.toolStripButton4.AutoSize = false;
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton4, "Переместить слой вверх по структуре");
            this.helpProvider1.SetHelpLink(this.toolStripButton4, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton4, "Переместить слой вверх по структуре");
            this.toolStripButton4.Image = global::RoadBed.Properties.Resources.move_layer_up;
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton4.Text = "Переместить слой вверх по структуре";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton5, "Переместить слой вниз по структуре");
            this.helpProvider1.SetHelpLink(this.toolStripButton5, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton5, "Переместить слой вниз по структуре");
            this.toolStripButton5.Image = global::RoadBed.Properties.Resources.move_layer_down;
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton5.Text = "Переместить слой вниз по структуре";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.checkBox2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.helpLabel1, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.helpLabel2, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.helpProvider1.SetHelpDescription(this.tableLayoutPanel1, "");
            this.helpProvider1.SetHelpLink(this.tableLayoutPanel1, "");
            this.helpProvider1.SetHelpTitle(this.tableLayoutPanel1, "");
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 21);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(521, 58);
            this.tableLayoutPanel1.TabIndex = 5;
            this.checkBox2.AutoSize = true;
            this.checkBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.checkBox2, "");
            this.helpProvider1.SetHelpLink(this.checkBox2, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.checkBox2, "Растительный грунт");
            this.checkBox2.Location = new System.Drawing.Point(3, 3);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(380, 23);
            this.checkBox2.TabIndex = 0;
            this.checkBox2.Text = "Использовать автоматическое определение высоты растительного грунта (согласно пр" +
    "одольному профилю)";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpDescription(this.textBox1, "");
            this.helpProvider1.SetHelpLink(this.textBox1, "");
            this.helpProvider1.SetHelpTitle(this.textBox1, "");
            this.textBox1.Location = new System.Drawing.Point(389, 3);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(100, 23);
            this.textBox1.TabIndex = 2;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.textBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpDescription(this.textBox2, "");
            this.helpProvider1.SetHelpLink(this.textBox2, "");
            this.helpProvider1.SetHelpTitle(this.textBox2, "");
            this.textBox2.Location = new System.Drawing.Point(389, 32);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(100, 23);
            this.textBox2.TabIndex = 3;
            this.textBox2.TextChanged += new System.EventHandler(this.textBox2_TextChanged);
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.label2, "");
            this.helpProvider1.SetHelpLink(this.label2, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.label2, "Скальная порода");
            this.label2.Location = new System.Drawing.Point(3, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(380, 29);
            this.label2.TabIndex = 4;
            this.label2.Text = "Высота соответствующая скальной породе под дорожной одеждой для расчета откосов";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.helpLabel1.AutoSize = true;
            this.helpLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel1, "");
            this.helpProvider1.SetHelpLink(this.helpLabel1, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.helpLabel1, "Растительный грунт");
            this.helpLabel1.Location = new System.Drawing.Point(495, 0);
            this.helpLabel1.Name = "helpLabel1";
            this.helpLabel1.Size = new System.Drawing.Size(23, 29);
            this.helpLabel1.TabIndex = 5;
            this.helpLabel1.Text = "?";
            this.helpLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.helpLabel1.Click += new System.EventHandler(this.helpLabel_Click);
            this.helpLabel2.AutoSize = true;
            this.helpLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel2, "");
            this.helpProvider1.SetHelpLink(this.helpLabel2, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.helpLabel2, "Скальная порода");
            this.helpLabel2.Location = new System.Drawing.Point(495, 29);
            this.helpLabel2.Name = "helpLabel2";
            this.helpLabel2.Size = new System.Drawing.Size(23, 29);
            this.helpLabel2.TabIndex = 6;
            this.helpLabel2.Text = "?";
            this.helpLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.helpLabel2.Click += new System.EventHandler(this.helpLabel_Click);
            this.groupBox4.Controls.Add(this.textBoxEdit);
            this.groupBox4.Controls.Add(this.borderedPanel1);
            this.groupBox4.Controls.Add(this.panel5);
            this.groupBox4.Controls.Add(this.tableLayoutPanel2);
            this.groupBox4.Controls.Add(this.pagingBar1);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpDescription(this.groupBox4, "");
            this.helpProvider1.SetHelpLink(this.groupBox4, "");
            this.helpProvider1.SetHelpTitle(this.groupBox4, "");
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(5);
            this.groupBox4.Size = new System.Drawing.Size(531, 226);
            this.groupBox4.TabIndex = 7;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Варианты конструкции";
            this.textBoxEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpDescription(this.textBoxEdit, "");
            this.helpProvider1.SetHelpLink(this.textBoxEdit, "");
            this.helpProvider1.SetHelpTitle(this.textBoxEdit, "");
            this.textBoxEdit.Location = new System.Drawing.Point(433, 201);
            this.textBoxEdit.Multiline = true;
            this.textBoxEdit.Name = "textBoxEdit";
            this.textBoxEdit.Size = new System.Drawing.Size(100, 23);
            this.textBoxEdit.TabIndex = 2;
            this.textBoxEdit.Visible = false;
            this.textBoxEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxEdit_KeyDown);
            this.textBoxEdit.Leave += new System.EventHandler(this.textBoxEdit_Leave);
            this.borderedPanel1.Controls.Add(this.dataGridView2);
            this.borderedPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.borderedPanel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpDescription(this.borderedPanel1, "");
            this.helpProvider1.SetHelpLink(this.borderedPanel1, "");
            this.helpProvider1.SetHelpTitle(this.borderedPanel1, "");
            this.borderedPanel1.Location = new System.Drawing.Point(5, 80);
            this.borderedPanel1.Name = "borderedPanel1";
            this.borderedPanel1.Padding = new System.Windows.Forms.Padding(5);
            this.borderedPanel1.Size = new System.Drawing.Size(521, 105);
            this.borderedPanel1.TabIndex = 1;
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView2.ActiveColumn = -1;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.MarkerColumn,
            this.MaterialColumn,
            this.HeightColumn,
            this.MinColumn,
            this.MaxColumn,
            this.StepColumn,
            this.PriceColumn});
            this.dataGridView2.DataSource = this.dataSet1;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.dataGridView2, "");
            this.helpProvider1.SetHelpLink(this.dataGridView2, "");
            this.helpProvider1.SetHelpTitle(this.dataGridView2, "");
            this.dataGridView2.Location = new System.Drawing.Point(5, 5);
            this.dataGridView2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridView2.MultiSelect = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(511, 95);
            this.dataGridView2.TabIndex = 4;
            this.dataGridView2.ColumnClicked += new System.EventHandler<GroupedDataGridView.ColumnClickEventArgs2>(this.dataGridView2_ColumnClicked);
            this.dataGridView2.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellContentDoubleClick);
            this.dataGridView2.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView2_CellMouseClick);
            this.dataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView_DataError);
            this.dataGridView2.SelectionChanged += new System.EventHandler(this.dataGridView2_SelectionChanged);
            this.MarkerColumn.FillWeight = 20F;
            this.MarkerColumn.HeaderText = "";
            this.MarkerColumn.MinimumWidth = 20;
            this.MarkerColumn.Name = "MarkerColumn";
            this.MarkerColumn.ReadOnly = true;
            this.MarkerColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.MarkerColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MarkerColumn.Width = 20;
            this.MaterialColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MaterialColumn.FillWeight = 180F;
            this.MaterialColumn.HeaderText = "Тип слоя";
            this.MaterialColumn.Name = "MaterialColumn";
            this.MaterialColumn.ReadOnly = true;
            this.MaterialColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HeightColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.HeightColumn.DataPropertyName = "Height";
            this.HeightColumn.FillWeight = 70F;
            this.HeightColumn.HeaderText = "Мощность";
            this.HeightColumn.Name = "HeightColumn";
            this.HeightColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MinColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MinColumn.DataPropertyName = "MinHeight";
            this.MinColumn.FillWeight = 80F;
            this.MinColumn.HeaderText = "Мин";
            this.MinColumn.Name = "MinColumn";
            this.MinColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MaxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.MaxColumn.DataPropertyName = "MaxHeight";
            this.MaxColumn.FillWeight = 90F;
            this.MaxColumn.HeaderText = "Макс";
            this.MaxColumn.Name = "MaxColumn";
            this.MaxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.StepColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.StepColumn.DataPropertyName = "Step";
            this.StepColumn.FillWeight = 70F;
            this.StepColumn.HeaderText = "Шаг";
            this.StepColumn.Name = "StepColumn";
            this.StepColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PriceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PriceColumn.DataPropertyName = "Price";
            this.PriceColumn.FillWeight = 140F;
            this.PriceColumn.HeaderText = "Цена";
            this.PriceColumn.Name = "PriceColumn";
            this.PriceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.panel5.Controls.Add(this.panel6);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.toolStrip2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider1.SetHelpDescription(this.panel5, "");
            this.helpProvider1.SetHelpLink(this.panel5, "");
            this.helpProvider1.SetHelpTitle(this.panel5, "");
            this.panel5.Location = new System.Drawing.Point(5, 50);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(521, 30);
            this.panel5.TabIndex = 7;
            this.panel6.Controls.Add(this.comboBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.panel6, "");
            this.helpProvider1.SetHelpLink(this.panel6, "");
            this.helpProvider1.SetHelpTitle(this.panel6, "");
            this.panel6.Location = new System.Drawing.Point(291, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(230, 30);
            this.panel6.TabIndex = 7;
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.comboBox1.FormattingEnabled = true;
            this.helpProvider1.SetHelpDescription(this.comboBox1, "");
            this.helpProvider1.SetHelpLink(this.comboBox1, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.comboBox1, "");
            this.comboBox1.Items.AddRange(new object[] {
            "Для всего списка перегонов",
            "Для редактируемого перегона"});
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(130, 24);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            this.label3.Dock = System.Windows.Forms.DockStyle.Left;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpDescription(this.label3, "");
            this.helpProvider1.SetHelpLink(this.label3, "");
            this.helpProvider1.SetHelpTitle(this.label3, "");
            this.label3.Location = new System.Drawing.Point(181, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 30);
            this.label3.TabIndex = 6;
            this.label3.Text = "Режим расчета:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider1.SetHelpDescription(this.toolStrip2, "");
            this.helpProvider1.SetHelpLink(this.toolStrip2, "");
            this.helpProvider1.SetHelpTitle(this.toolStrip2, "");
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton6,
            this.toolStripButton7,
            this.toolStripButton8,
            this.toolStripSeparator2,
            this.toolStripButton9,
            this.toolStripButton10,
            this.toolStripSeparator3,
            this.toolStripButton13});
            this.toolStrip2.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.ShowItemToolTips = false;
            this.toolStrip2.Size = new System.Drawing.Size(181, 30);
            this.toolStrip2.Stretch = true;
            this.toolStrip2.TabIndex = 5;
            this.toolStripButton6.AutoSize = false;
            this.toolStripButton6.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton6, "Добавить строку");
            this.helpProvider1.SetHelpLink(this.toolStripButton6, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton6, "Добавить строку");
            this.toolStripButton6.Image = global::RoadBed.Properties.Resources.add_layer;
            this.toolStripButton6.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton6.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton6.Name = "toolStripButton6";
            this.toolStripButton6.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton6.Text = "Добавить строку";
            this.toolStripButton6.Click += new System.EventHandler(this.toolStripButton6_Click);
            this.toolStripButton7.AutoSize = false;
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton7, "Изменить материал");
            this.helpProvider1.SetHelpLink(this.toolStripButton7, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton7, "Изменить материал");
            this.toolStripButton7.Image = global::RoadBed.Properties.Resources.edit_layer;
            this.toolStripButton7.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton7.Text = "Изменить материал";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            this.toolStripButton8.AutoSize = false;
            this.toolStripButton8.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton8, "Удалить выделенную строку");
            this.helpProvider1.SetHelpLink(this.toolStripButton8, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton8, "Удалить выделенную строку");
            this.toolStripButton8.Image = global::RoadBed.Properties.Resources.remove_layer;
            this.toolStripButton8.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton8.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton8.Name = "toolStripButton8";
            this.toolStripButton8.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton8.Text = "Удалить выделенную строку";
            this.toolStripButton8.Click += new System.EventHandler(this.toolStripButton8_Click);
            this.toolStripSeparator2.AutoSize = false;
            this.helpProvider1.SetHelpDescription(this.toolStripSeparator2, "");
            this.helpProvider1.SetHelpLink(this.toolStripSeparator2, "");
            this.helpProvider1.SetHelpTitle(this.toolStripSeparator2, "");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 28);
            this.toolStripButton9.AutoSize = false;
            this.toolStripButton9.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton9, "Переместить слой вверх по структуре");
            this.helpProvider1.SetHelpLink(this.toolStripButton9, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton9, "Переместить слой вверх по структуре");
            this.toolStripButton9.Image = global::RoadBed.Properties.Resources.move_layer_up;
            this.toolStripButton9.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton9.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton9.Name = "toolStripButton9";
            this.toolStripButton9.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton9.Text = "Переместить слой вверх по структуре";
            this.toolStripButton9.Click += new System.EventHandler(this.toolStripButton9_Click);
            this.toolStripButton10.AutoSize = false;
            this.toolStripButton10.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton10, "Переместить слой вниз по структуре");
            this.helpProvider1.SetHelpLink(this.toolStripButton10, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.toolStripButton10, "Переместить слой вниз по структуре");
            this.toolStripButton10.Image = global::RoadBed.Properties.Resources.move_layer_down;
            this.toolStripButton10.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton10.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton10.Name = "toolStripButton10";
            this.toolStripButton10.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton10.Text = "Переместить слой вниз по структуре";
            this.toolStripButton10.Click += new System.EventHandler(this.toolStripButton10_Click);
            this.toolStripSeparator3.AutoSize = false;
            this.helpProvider1.SetHelpDescription(this.toolStripSeparator3, "");
            this.helpProvider1.SetHelpLink(this.toolStripSeparator3, "");
            this.helpProvider1.SetHelpTitle(this.toolStripSeparator3, "");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 28);
            this.toolStripButton13.AutoSize = false;
            this.toolStripButton13.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton13, "Рассчитать конструкции");
            this.helpProvider1.SetHelpLink(this.toolStripButton13, "");
            this.helpProvider1.SetHelpTitle(this.toolStripButton13, "Рассчитать конструкции");
            this.toolStripButton13.Image = global::RoadBed.Properties.Resources.find_out_construction;
            this.toolStripButton13.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton13.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton13.Name = "toolStripButton13";
            this.toolStripButton13.Size = new System.Drawing.Size(28, 28);
            this.toolStripButton13.Text = "Рассчитать конструкции";
            this.toolStripButton13.Click += new System.EventHandler(this.toolStripButton13_Click);
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.checkBox3, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBox3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.helpLabel3, 2, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpDescription(this.tableLayoutPanel2, "");
            this.helpProvider1.SetHelpLink(this.tableLayoutPanel2, "");
            this.helpProvider1.SetHelpTitle(this.tableLayoutPanel2, "");
            this.tableLayoutPanel2.Location = new System.Drawing.Point(5, 21);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(521, 29);
            this.tableLayoutPanel2.TabIndex = 6;
            this.checkBox3.AutoSize = true;
            this.checkBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.checkBox3, "");
            this.helpProvider1.SetHelpLink(this.checkBox3, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.checkBox3, "Разбивочный слой");
            this.checkBox3.Location = new System.Drawing.Point(3, 3);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(380, 23);
            this.checkBox3.TabIndex = 0;
            this.checkBox3.Text = "Выводить в конструкции материал разбивочного слоя высотой от";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            this.textBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider1.SetHelpDescription(this.textBox3, "");
            this.helpProvider1.SetHelpLink(this.textBox3, "");
            this.helpProvider1.SetHelpTitle(this.textBox3, "");
            this.textBox3.Location = new System.Drawing.Point(389, 3);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(100, 23);
            this.textBox3.TabIndex = 1;
            this.textBox3.TextChanged += new System.EventHandler(this.textBox3_TextChanged);
            this.helpLabel3.AutoSize = true;
            this.helpLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel3, "");
            this.helpProvider1.SetHelpLink(this.helpLabel3, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.helpLabel3, "Разбивочный слой");
            this.helpLabel3.Location = new System.Drawing.Point(495, 0);
            this.helpLabel3.Name = "helpLabel3";
            this.helpLabel3.Size = new System.Drawing.Size(23, 29);
            this.helpLabel3.TabIndex = 2;
            this.helpLabel3.Text = "?";
            this.helpLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.helpLabel3.Click += new System.EventHandler(this.helpLabel_Click);
            this.pagingBar1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pagingBar1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.helpProvider1.SetHelpDescription(this.pagingBar1, "Варианты конструкции");
            this.helpProvider1.SetHelpLink(this.pagingBar1, "");
            this.helpProvider1.SetHelpTitle(this.pagingBar1, "Варианты конструкции");
            this.pagingBar1.Location = new System.Drawing.Point(5, 185);
            this.pagingBar1.Name = "pagingBar1";
            this.pagingBar1.SetSelectedIndex(0);
            this.pagingBar1.Size = new System.Drawing.Size(521, 36);
            this.pagingBar1.TabIndex = 3;
            this.pagingBar1.Text = "ПикетПК";
            this.pagingBar1.SelectedIndexChanged += new System.EventHandler(this.pagingBar1_SelectedIndexChanged);
            this.pagingBar1.AddRequested += new System.EventHandler(this.pagingBar1_AddRequested);
            this.pagingBar1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pagingBar1_MouseUp);
            this.groupBox3.Controls.Add(this.panel2);
            this.groupBox3.Controls.Add(this.toolStrip3);
            this.groupBox3.Controls.Add(this.label1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.groupBox3, "Материалы");
            this.helpProvider1.SetHelpLink(this.groupBox3, "");
            this.helpProvider1.SetHelpTitle(this.groupBox3, "Материалы");
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox3.Size = new System.Drawing.Size(268, 480);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Материалы";
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.propertyGrid1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.panel2, "");
            this.helpProvider1.SetHelpLink(this.panel2, "");
            this.helpProvider1.SetHelpTitle(this.panel2, "");
            this.panel2.Location = new System.Drawing.Point(3, 43);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6);
            this.panel2.Size = new System.Drawing.Size(262, 433);
            this.panel2.TabIndex = 2;
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.propertyGrid1, "");
            this.helpProvider1.SetHelpLink(this.propertyGrid1, "");
            this.helpProvider1.SetHelpTitle(this.propertyGrid1, "");
            this.propertyGrid1.Location = new System.Drawing.Point(6, 6);
            this.propertyGrid1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(250, 421);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.ToolbarVisible = false;
            this.propertyGrid1.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.propertyGrid1_PropertyValueChanged);
            this.helpProvider1.SetHelpDescription(this.toolStrip3, "");
            this.helpProvider1.SetHelpLink(this.toolStrip3, "");
            this.helpProvider1.SetHelpTitle(this.toolStrip3, "");
            this.toolStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton11,
            this.toolStripButton12});
            this.toolStrip3.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip3.Location = new System.Drawing.Point(3, 20);
            this.toolStrip3.Name = "toolStrip3";
            this.toolStrip3.Size = new System.Drawing.Size(262, 23);
            this.toolStrip3.TabIndex = 3;
            this.toolStrip3.Text = "toolStrip3";
            this.toolStripButton11.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton11, "Материал по умолчанию");
            this.helpProvider1.SetHelpLink(this.toolStripButton11, "");
            this.helpProvider1.SetHelpTitle(this.toolStripButton11, "Материал по умолчанию");
            this.toolStripButton11.Image = global::RoadBed.Properties.Resources.default_material;
            this.toolStripButton11.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton11.Name = "toolStripButton11";
            this.toolStripButton11.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton11.Text = "Материал по умолчанию";
            this.toolStripButton11.Click += new System.EventHandler(this.toolStripButton11_Click);
            this.toolStripButton12.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider1.SetHelpDescription(this.toolStripButton12, "Добавить материал в библиотеку");
            this.helpProvider1.SetHelpLink(this.toolStripButton12, "");
            this.helpProvider1.SetHelpTitle(this.toolStripButton12, "Добавить материал в библиотеку");
            this.toolStripButton12.Image = global::RoadBed.Properties.Resources.material_to_library;
            this.toolStripButton12.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton12.Name = "toolStripButton12";
            this.toolStripButton12.Size = new System.Drawing.Size(23, 20);
            this.toolStripButton12.Text = "Добавить материал в библиотеку";
            this.toolStripButton12.Click += new System.EventHandler(this.toolStripButton12_Click);
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.label1, "");
            this.helpProvider1.SetHelpLink(this.label1, "");
            this.helpProvider1.SetHelpTitle(this.label1, "");
            this.label1.Location = new System.Drawing.Point(3, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(262, 456);
            this.label1.TabIndex = 1;
            this.label1.Text = "В текущем варианте нет конструкций или они рассчитаны неверно. Рассчитайте констр" +
    "укции перед заполнением строк.";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label1.Visible = false;
            this.helpProvider1.SetHelpDescription(this.contextMenuStrip3, "");
            this.helpProvider1.SetHelpLink(this.contextMenuStrip3, "");
            this.helpProvider1.SetHelpTitle(this.contextMenuStrip3, "");
            this.contextMenuStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMaterialMenuItem1,
            this.toolStripMenuItem6,
            this.removeLayerMenuItem1});
            this.contextMenuStrip3.Name = "contextMenuStrip3";
            this.contextMenuStrip3.Size = new System.Drawing.Size(138, 54);
            this.helpProvider1.SetHelpDescription(this.editMaterialMenuItem1, "");
            this.helpProvider1.SetHelpLink(this.editMaterialMenuItem1, "");
            this.helpProvider1.SetHelpTitle(this.editMaterialMenuItem1, "");
            this.editMaterialMenuItem1.Name = "editMaterialMenuItem1";
            this.editMaterialMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.editMaterialMenuItem1.Text = "Изменить материал";
            this.editMaterialMenuItem1.Click += new System.EventHandler(this.editMaterialMenuItem1_Click);
            this.helpProvider1.SetHelpDescription(this.toolStripMenuItem6, "");
            this.helpProvider1.SetHelpLink(this.toolStripMenuItem6, "");
            this.helpProvider1.SetHelpTitle(this.toolStripMenuItem6, "");
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(134, 6);
            this.helpProvider1.SetHelpDescription(this.removeLayerMenuItem1, "");
            this.helpProvider1.SetHelpLink(this.removeLayerMenuItem1, "");
            this.helpProvider1.SetHelpTitle(this.removeLayerMenuItem1, "");
            this.removeLayerMenuItem1.Name = "removeLayerMenuItem1";
            this.removeLayerMenuItem1.Size = new System.Drawing.Size(137, 22);
            this.removeLayerMenuItem1.Text = "Удалить";
            this.removeLayerMenuItem1.Click += new System.EventHandler(this.removeLayerMenuItem1_Click);
            this.helpProvider1.SetHelpDescription(this.contextMenuStrip2, "");
            this.helpProvider1.SetHelpLink(this.contextMenuStrip2, "");
            this.helpProvider1.SetHelpTitle(this.contextMenuStrip2, "");
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMaterialMenuItem2,
            this.toolStripMenuItem5,
            this.removeLayerMenuItem2});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(138, 54);
            this.helpProvider1.SetHelpDescription(this.editMaterialMenuItem2, "");
            this.helpProvider1.SetHelpLink(this.editMaterialMenuItem2, "");
            this.helpProvider1.SetHelpTitle(this.editMaterialMenuItem2, "");
            this.editMaterialMenuItem2.Name = "editMaterialMenuItem2";
            this.editMaterialMenuItem2.Size = new System.Drawing.Size(137, 22);
            this.editMaterialMenuItem2.Text = "Изменить материал";
            this.editMaterialMenuItem2.Click += new System.EventHandler(this.editMaterialMenuItem2_Click);
            this.helpProvider1.SetHelpDescription(this.toolStripMenuItem5, "");
            this.helpProvider1.SetHelpLink(this.toolStripMenuItem5, "");
            this.helpProvider1.SetHelpTitle(this.toolStripMenuItem5, "");
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(134, 6);
            this.helpProvider1.SetHelpDescription(this.removeLayerMenuItem2, "");
            this.helpProvider1.SetHelpLink(this.removeLayerMenuItem2, "");
            this.helpProvider1.SetHelpTitle(this.removeLayerMenuItem2, "");
            this.removeLayerMenuItem2.Name = "removeLayerMenuItem2";
            this.removeLayerMenuItem2.Size = new System.Drawing.Size(137, 22);
            this.removeLayerMenuItem2.Text = "Удалить";
            this.removeLayerMenuItem2.Click += new System.EventHandler(this.removeLayerMenuItem2_Click);
            this.checkBox1.AutoSize = true;
            this.checkBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider1.SetHelpDescription(this.checkBox1, "");
            this.helpProvider1.SetHelpLink(this.checkBox1, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.checkBox1, "Поверхность срезки");
            this.checkBox1.Location = new System.Drawing.Point(0, 0);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Padding = new System.Windows.Forms.Padding(3, 1, 1, 3);
            this.checkBox1.Size = new System.Drawing.Size(466, 24);
            this.checkBox1.TabIndex = 6;
            this.checkBox1.Text = "Создавать поверхность срезки не верхней толщи грунтов земляного полотна, а по пов" +
    "ерхности покрытия";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox_CheckedChanged);
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column1.DataPropertyName = "Height";
            this.Column1.FillWeight = 57.44557F;
            this.Column1.HeaderText = "Мощность";
            this.Column1.Name = "Column1";
            this.Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column2.DataPropertyName = "Coat";
            this.Column2.FillWeight = 50F;
            this.Column2.HeaderText = "Обваловка";
            this.Column2.Name = "Column2";
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.helpProvider1.BasePath = "";
            this.panel4.Controls.Add(this.helpLabel4);
            this.panel4.Controls.Add(this.checkBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider1.SetHelpDescription(this.panel4, "");
            this.helpProvider1.SetHelpLink(this.panel4, "");
            this.helpProvider1.SetHelpTitle(this.panel4, "");
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(804, 24);
            this.panel4.TabIndex = 1;
            this.helpLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel4, "");
            this.helpProvider1.SetHelpLink(this.helpLabel4, "construction_editor.htm");
            this.helpProvider1.SetHelpTitle(this.helpLabel4, "Поверхность срезки");
            this.helpLabel4.Location = new System.Drawing.Point(466, 0);
            this.helpLabel4.Name = "helpLabel4";
            this.helpLabel4.Size = new System.Drawing.Size(338, 24);
            this.helpLabel4.TabIndex = 7;
            this.helpLabel4.Text = "?";
            this.helpLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.helpLabel4.Click += new System.EventHandler(this.helpLabel_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.panel4);
            this.helpProvider1.SetHelpDescription(this, "");
            this.helpProvider1.SetHelpLink(this, "");
            this.helpProvider1.SetHelpTitle(this, "");
            this.Name = "ConstructionEditor3";
            this.Size = new System.Drawing.Size(804, 504);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable2)).EndInit();
            // Mono binds a grid as soon as DataMember is set, and dataSet1 holds its tables only after EndInit.
            this.dataGridView1.DataMember = "Руководящий документ";
            this.dataGridView2.DataMember = "ПикетПК";
            this.contextMenuStrip1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.borderedPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.toolStrip3.ResumeLayout(false);
            this.toolStrip3.PerformLayout();
            this.contextMenuStrip3.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// When block_calculations is clear, pushes the soil table into SoilLayers, which
        /// recalculates, refreshes the soil name and marker columns and marks the editor modified.
        /// </summary>
        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!block_calculations)
            {
                RetrieveSoilLayers();
                UpdateMaterialNames(dataGridView1, dataTable1);
                modified = true;
            }
        }

        /// <summary>
        /// Same soil follow-up as dataGridView1_RowsRemoved, after a cell value changes.
        /// </summary>
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!block_calculations)
            {
                RetrieveSoilLayers();
                UpdateMaterialNames(dataGridView1, dataTable1);
                modified = true;
            }
        }

        /// <summary>
        /// Same soil follow-up as dataGridView1_RowsRemoved, after rows are added.
        /// </summary>
        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!block_calculations)
            {
                RetrieveSoilLayers();
                UpdateMaterialNames(dataGridView1, dataTable1);
                modified = true;
            }
        }

        /// <summary>
        /// When block_calculations is clear, copies the construction table into the selected page's
        /// group, pushes the group into ConstructionLayers and recalculates, refreshes the name and
        /// marker columns and marks the editor modified.
        /// </summary>
        private void dataGridView2_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            if (!block_calculations)
            {
                RetrieveTables(pagingBar1.GetSelectedIndex());
                ApplyGroup(pagingBar1.GetSelectedIndex());
                UpdateMaterialNames(dataGridView2, dataTable2);
                modified = true;
            }
        }

        /// <summary>
        /// Same construction follow-up as dataGridView2_RowsRemoved, after a cell value changes.
        /// </summary>
        private void dataGridView2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (!block_calculations)
            {
                RetrieveTables(pagingBar1.GetSelectedIndex());
                ApplyGroup(pagingBar1.GetSelectedIndex());
                UpdateMaterialNames(dataGridView2, dataTable2);
                modified = true;
            }
        }

        /// <summary>
        /// Same construction follow-up as dataGridView2_RowsRemoved, after rows are added.
        /// </summary>
        private void dataGridView2_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (!block_calculations)
            {
                RetrieveTables(pagingBar1.GetSelectedIndex());
                ApplyGroup(pagingBar1.GetSelectedIndex());
                UpdateMaterialNames(dataGridView2, dataTable2);
                modified = true;
            }
        }
    }
}
