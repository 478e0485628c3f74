/*
 * Edits one RoadBedLinkedGround through a WinForms panel derived from OptionsPanelBase. Callers
 * use TryEditLinkedGround or TryEditLinkedGroundChecked. Each builds the panel, gives it a clone
 * of the material, and copies the clone back into the original only when the host dialog reports
 * success. DoInit moves the clone's arrays into four DataTables bound to grids, and its scalars
 * and option flags into text boxes and check boxes. DoCommit reverses that and rebuilds the option
 * flags from zero. Each check box picks between a single custom value and a table or matrix, and
 * DarkenControlsByStatus keeps the unpicked side read-only, running again on every CheckedChanged.
 */
namespace MaterialEditing {
    using App.Controls;
    using App.Materials.Ui;
    using HelpTooltips;
    using LayerSolver;
    using Localization;
    using Messages;
    using PanelDialogs;
    using RoadBed.Calculations.Materials;
    using RoadBed.FoundationClasses;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    
    internal partial class LinkedGroundEditor : OptionsPanelBase {
        /// <summary>
        /// Working copy being edited. Only the two TryEdit methods set it, always to a clone, so
        /// DoInit and DoCommit never touch the caller's material directly. It stays null from
        /// construction until then, and DoInit dereferences it, so DoInit must not run before it is
        /// assigned.
        /// </summary>
        private RoadBedLinkedGround mMaterial;
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Holds the four tables below. Each grid binds to it through DataSource plus a DataMember
        /// string that names one table, so renaming a TableName breaks that grid's binding.
        /// </summary>
        private System.Data.DataSet roadBedLinkedGroundDataSet;
        /// <summary>
        /// Always has exactly one row, added in the constructor. Its ten double columns t0..t9
        /// mirror Ebend[0]..Ebend[9] in order.
        /// </summary>
        private System.Data.DataTable ebendDataTable;
        /// <summary>
        /// The typed columns here are double-valued and default to 0. Text in a cell that cannot
        /// become a double makes the grid raise DataError, which ebendLinearGridView_DataError
        /// handles.
        /// </summary>
        private System.Data.DataColumn t0;
        private System.Data.DataColumn t1;
        private System.Data.DataColumn t2;
        private System.Data.DataColumn t3;
        private System.Data.DataColumn t4;
        private System.Data.DataColumn t5;
        private System.Data.DataColumn t6;
        private System.Data.DataColumn t7;
        private System.Data.DataColumn t8;
        private System.Data.DataColumn t9;
        private System.Windows.Forms.TextBox GammaTextBox;
        private System.Windows.Forms.Label gammaLabel;
        /// <summary>
        /// One row per first-dimension row of the material's Cn array. CnT1..CnT5 hold Cn[i, 0..4],
        /// and CnW shows RoadBedLinkedGround.Westimated[i].
        /// </summary>
        private System.Data.DataTable cnDataTable;
        private System.Data.DataColumn CnT1;
        private System.Data.DataColumn CnT2;
        private System.Data.DataColumn CnT3;
        private System.Data.DataColumn CnT4;
        private System.Data.DataColumn CnT5;
        /// <summary>
        /// Laid out like cnDataTable: PhiT1..PhiT5 hold Phi[i, 0..4] and Wphi shows Westimated[i],
        /// one row per row of Phi.
        /// </summary>
        private System.Data.DataTable phiDataTable;
        private System.Data.DataColumn PhiT1;
        private System.Data.DataColumn PhiT2;
        private System.Data.DataColumn PhiT3;
        private System.Data.DataColumn PhiT4;
        private System.Data.DataColumn PhiT5;
        /// <summary>
        /// Display-only column. DoInit fills it from Westimated, and DoCommit reads only indices
        /// 0..4 of each row, so edits here never reach the material.
        /// </summary>
        private System.Data.DataColumn CnW;
        /// <summary>
        /// Display-only in the same way as CnW: it is filled from Westimated and never written
        /// back.
        /// </summary>
        private System.Data.DataColumn Wphi;
        /// <summary>
        /// One row per row of Wtab. The fourteen double columns W1N1..W6N4 hold Wtab[i, 0..13] in
        /// the order they are added to the table.
        /// </summary>
        private System.Data.DataTable wtabDataTable;
        private System.Data.DataColumn W1N1;
        private System.Data.DataColumn W1N2;
        private System.Data.DataColumn W1N3;
        private System.Data.DataColumn W1N4;
        private System.Data.DataColumn W1N5;
        private System.Data.DataColumn W23N1;
        private System.Data.DataColumn W23N2;
        private System.Data.DataColumn W23N3;
        private System.Data.DataColumn W23N4;
        private System.Data.DataColumn W23N5;
        private System.Data.DataColumn W6N1;
        private System.Data.DataColumn W6N2;
        private System.Data.DataColumn W6N3;
        private System.Data.DataColumn W6N4;
        /// <summary>
        /// Short-typed row number that DoInit writes as i + 1, so the first row shows 1. DoCommit
        /// stops at index 13 and never reads it.
        /// </summary>
        private System.Data.DataColumn Num;
        /// <summary>
        /// Holds CustomEstatic. It is editable only while CustomUTopXCheckBox is checked.
        /// </summary>
        private System.Windows.Forms.TextBox EstatCustomValueTextBox;
        /// <summary>
        /// Stands for Option.UseCustomEstatic, both when loaded and when committed.
        /// </summary>
        private System.Windows.Forms.CheckBox CustomUTopXCheckBox;
        /// <summary>
        /// Holds CustomEdispl. CustomCrSCheckBox (Option.UseCustomEdispl) enables it.
        /// </summary>
        private System.Windows.Forms.TextBox CrSValueTextBox;
        private System.Windows.Forms.CheckBox CustomCrSCheckBox;
        /// <summary>
        /// Holds CustomEdeflect. CustomCrLCheckBox (Option.UseCustomEdeflect) enables it.
        /// </summary>
        private System.Windows.Forms.TextBox CrLValueTextBox;
        private System.Windows.Forms.CheckBox CustomCrLCheckBox;
        /// <summary>
        /// Holds SimpleEbend, which replaces the Ebend grid row when EbendCustomCheckBox
        /// (Option.UseSimpleEbend) is checked.
        /// </summary>
        private System.Windows.Forms.TextBox EbendCustomValueTextBox;
        private System.Windows.Forms.CheckBox EbendCustomCheckBox;
        private System.Windows.Forms.GroupBox EbendLinearGroupBox;
        /// <summary>
        /// Bound to ebendDataTable. DarkenControlsByStatus switches its ReadOnly and cell
        /// background opposite to EbendCustomValueTextBox.
        /// </summary>
        private System.Windows.Forms.DataGridView EbendLinearGridView;
        /// <summary>
        /// Holds SimpleCn, the alternative to cnLinearGridView chosen by cnLinearUseValueCheckBox
        /// (Option.UseSimpleCn).
        /// </summary>
        private System.Windows.Forms.TextBox cnLinearValueTextBox;
        private System.Windows.Forms.CheckBox cnLinearUseValueCheckBox;
        /// <summary>
        /// Holds Cn_static. useHydrostaticPressCheckBox enables it and maps to Option.UseCnstatic.
        /// </summary>
        private System.Windows.Forms.TextBox CnStaticValueTextBox;
        private System.Windows.Forms.CheckBox useHydrostaticPressCheckBox;
        private System.Windows.Forms.GroupBox cnLinearStepGroupBox;
        private System.Windows.Forms.DataGridView cnLinearGridView;
        /// <summary>
        /// Holds SimplePhi, the alternative to PhiLinearDataGridView chosen by
        /// PhiLinearUseValueCheckBox (Option.UseSimplePhi).
        /// </summary>
        private System.Windows.Forms.TextBox PhiLinearValueTextBox;
        private System.Windows.Forms.CheckBox PhiLinearUseValueCheckBox;
        /// <summary>
        /// Holds Phi_static. PhiStaticUseValueCheckBox (Option.UsePhistatic) enables it.
        /// </summary>
        private System.Windows.Forms.TextBox PhiStaticValueTextBox;
        private System.Windows.Forms.CheckBox PhiStaticUseValueCheckBox;
        private System.Windows.Forms.GroupBox PhiLinearGroupBox;
        private System.Windows.Forms.DataGridView PhiLinearDataGridView;
        /// <summary>
        /// Chooses WtabValueTextBox, holding SimpleWtab, over wtabPolynomGridView. It maps to
        /// Option.UseSimpleWtab.
        /// </summary>
        private System.Windows.Forms.CheckBox WtabUseValueCheckBox;
        private System.Windows.Forms.GroupBox WtabPolinomGroupBox;
        private System.Windows.Forms.DataGridView wtabPolynomGridView;
        private System.Windows.Forms.TextBox WtabValueTextBox;
        /// <summary>
        /// Drop-down list with eleven fixed entries. Its SelectedIndex is cast to and from
        /// LinkedGroundType with no lookup, so the item order has to follow that enum's numeric
        /// values.
        /// </summary>
        private System.Windows.Forms.ComboBox GroundComboBox;
        private System.Windows.Forms.Label WorkingTypeLabel;
        private System.Windows.Forms.TableLayoutPanel screenTableLayoutPanel;
        private HelpTooltips.HelpProvider helpProvider;
        /// <summary>
        /// Has two pages. phiTabPage carries screenTableLayoutPanel with the grids and scalar
        /// fields, and cnTabPage carries deLayoutTableLayoutPanel with the Edeform boxes and their
        /// custom override.
        /// </summary>
        private System.Windows.Forms.TabControl propertiesTabControl;
        private System.Windows.Forms.TabPage phiTabPage;
        private System.Windows.Forms.TabPage cnTabPage;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn0;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn ebendColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn0;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn wtabColumn14;
        private System.Windows.Forms.DataGridViewTextBoxColumn phiColumn0;
        private System.Windows.Forms.DataGridViewTextBoxColumn phiColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn phiColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn phiColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn phiColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn phiColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnColumn0;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn cnColumn5;
        private System.Windows.Forms.TableLayoutPanel deLayoutTableLayoutPanel;
        /// <summary>
        /// One of four group boxes, one for each first index of Edeform. A box named
        /// EdeformABCTextBox holds Edeform[A, B, C]: A picks the group, B the row (0..2) and C the
        /// column (0..3), giving twelve boxes per group.
        /// </summary>
        private System.Windows.Forms.GroupBox Edeform0GroupBox;
        private System.Windows.Forms.Label Edeform0TitleLabel;
        private System.Windows.Forms.TextBox Edeform021TextBox;
        private System.Windows.Forms.TextBox Edeform020TextBox;
        private System.Windows.Forms.TextBox Edeform023TextBox;
        private System.Windows.Forms.TextBox Edeform022TextBox;
        private System.Windows.Forms.Label Edeform0Row2Label;
        private System.Windows.Forms.TextBox Edeform011TextBox;
        private System.Windows.Forms.TextBox Edeform010TextBox;
        private System.Windows.Forms.TextBox Edeform013TextBox;
        private System.Windows.Forms.TextBox Edeform012TextBox;
        private System.Windows.Forms.Label Edeform0Row1Label;
        private System.Windows.Forms.TextBox Edeform001TextBox;
        private System.Windows.Forms.TextBox Edeform000TextBox;
        private System.Windows.Forms.TextBox Edeform003TextBox;
        private System.Windows.Forms.TextBox Edeform002TextBox;
        private System.Windows.Forms.Label Edeform0RightHeaderLabel;
        private System.Windows.Forms.Label Edeform0LeftHeaderLabel;
        private System.Windows.Forms.Label Edeform0Row0Label;
        private System.Windows.Forms.GroupBox Edeform1GroupBox;
        private System.Windows.Forms.Label Edeform1TitleLabel;
        private System.Windows.Forms.TextBox Edeform121TextBox;
        private System.Windows.Forms.TextBox Edeform120TextBox;
        private System.Windows.Forms.TextBox Edeform123TextBox;
        private System.Windows.Forms.TextBox Edeform122TextBox;
        private System.Windows.Forms.Label Edeform1Row2Label;
        private System.Windows.Forms.TextBox Edeform111TextBox;
        private System.Windows.Forms.TextBox Edeform110TextBox;
        private System.Windows.Forms.TextBox Edeform113TextBox;
        private System.Windows.Forms.TextBox Edeform112TextBox;
        private System.Windows.Forms.Label Edeform1Row1Label;
        private System.Windows.Forms.TextBox Edeform101TextBox;
        private System.Windows.Forms.TextBox Edeform100TextBox;
        private System.Windows.Forms.TextBox Edeform103TextBox;
        private System.Windows.Forms.TextBox Edeform102TextBox;
        private System.Windows.Forms.Label Edeform1RightHeaderLabel;
        private System.Windows.Forms.Label Edeform1LeftHeaderLabel;
        private System.Windows.Forms.Label Edeform1Row0Label;
        private System.Windows.Forms.GroupBox Edeform2GroupBox;
        private System.Windows.Forms.Label Edeform2TitleLabel;
        private System.Windows.Forms.TextBox Edeform221TextBox;
        private System.Windows.Forms.TextBox Edeform220TextBox;
        private System.Windows.Forms.TextBox Edeform223TextBox;
        private System.Windows.Forms.TextBox Edeform222TextBox;
        private System.Windows.Forms.Label Edeform2Row2Label;
        private System.Windows.Forms.TextBox Edeform211TextBox;
        private System.Windows.Forms.TextBox Edeform210TextBox;
        private System.Windows.Forms.TextBox Edeform213TextBox;
        private System.Windows.Forms.TextBox Edeform212TextBox;
        private System.Windows.Forms.Label Edeform2Row1Label;
        private System.Windows.Forms.TextBox Edeform201TextBox;
        private System.Windows.Forms.TextBox Edeform200TextBox;
        private System.Windows.Forms.TextBox Edeform203TextBox;
        private System.Windows.Forms.TextBox Edeform202TextBox;
        private System.Windows.Forms.Label Edeform2RightHeaderLabel;
        private System.Windows.Forms.Label Edeform2LeftHeaderLabel;
        private System.Windows.Forms.Label Edeform2Row0Label;
        private System.Windows.Forms.GroupBox Edeform3GroupBox;
        private System.Windows.Forms.Label Edeform3TitleLabel;
        private System.Windows.Forms.TextBox Edeform321TextBox;
        private System.Windows.Forms.TextBox Edeform320TextBox;
        private System.Windows.Forms.TextBox Edeform323TextBox;
        private System.Windows.Forms.TextBox Edeform322TextBox;
        private System.Windows.Forms.Label Edeform3Row2Label;
        private System.Windows.Forms.TextBox Edeform311TextBox;
        private System.Windows.Forms.TextBox Edeform310TextBox;
        private System.Windows.Forms.TextBox Edeform313TextBox;
        private System.Windows.Forms.TextBox Edeform312TextBox;
        private System.Windows.Forms.Label Edeform3Row1Label;
        private System.Windows.Forms.TextBox Edeform301TextBox;
        private System.Windows.Forms.TextBox Edeform300TextBox;
        private System.Windows.Forms.TextBox Edeform303TextBox;
        private System.Windows.Forms.TextBox Edeform302TextBox;
        private System.Windows.Forms.Label Edeform3RightHeaderLabel;
        private System.Windows.Forms.Label Edeform3LeftHeaderLabel;
        private System.Windows.Forms.Label Edeform3Row0Label;
        /// <summary>
        /// Holds CustomEdeform. It is editable only when CustomUPoperCheckBox is checked, which
        /// also locks all 48 Edeform boxes.
        /// </summary>
        private System.Windows.Forms.TextBox UPoperValueTextBox;
        /// <summary>
        /// Stands for Option.UseCustomEdeform.
        /// </summary>
        private System.Windows.Forms.CheckBox CustomUPoperCheckBox;

        /// <summary>
        /// Returns the help link string that ResourceLookup stores under a fixed id. It does not
        /// depend on the material being edited.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string GetHelpLink() {
            string helpId = ResourceLookup.GetString(525770);
            return helpId;
        }
        
        /// <summary>
        /// Builds the panel with the table rows DoInit and DoCommit address: one Ebend row, and as
        /// many Phi, Cn and Wtab rows as a linked ground's tables have.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LinkedGroundEditor() {
            // The field starts null. A TryEdit method sets it after the constructor returns.
            this.mMaterial = null;
            // Builds the DataSet and its four tables with no rows. The rows are added below.
            this.InitializeComponent();
            // This default material is used only as a template for array sizes, and its values are
            // never shown. The grids forbid adding and deleting rows, so the row counts fixed here
            // last for the panel's lifetime.
            RoadBedLinkedGround shape = new RoadBedLinkedGround(string.Empty);
            // Ebend is one-dimensional, so a single row covers all ten of its values.
            this.ebendDataTable.Rows.Add();
            // GetLength(0) is the row count of each two-dimensional table. DoInit and DoCommit
            // index Rows[i] for every row of the edited material, so an edited array with more
            // rows than this template makes Rows[i] throw.
            for (int i = 0; i < shape.Phi.GetLength(0); i++)
                this.phiDataTable.Rows.Add();
            for (int i = 0; i < shape.Cn.GetLength(0); i++)
                this.cnDataTable.Rows.Add();
            for (int i = 0; i < shape.Wtab.GetLength(0); i++)
                this.wtabDataTable.Rows.Add();
        }

        /// <summary>
        /// Exposes the working clone, not the object the caller passed in. It reads null until a
        /// TryEdit method has assigned mMaterial.
        /// </summary>
        public override Material Material {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                Material material = this.mMaterial;
                return material;
            }
        }

        /// <summary>
        /// Copies the working material into the controls. Arrays fill the prebuilt table rows
        /// through ItemArray, which replaces a whole row in one assignment. Scalars are formatted
        /// with ValueConverter.FloatToStr, and each Options flag becomes a check box state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoInit() {
            // Base initialisation runs before any field is filled.
            base.DoInit();
            // ItemArray is positional, so element k must line up with column k (t0..t9).
            // Reordering the table's columns would shift every Ebend value.
            this.ebendDataTable.Rows[0].ItemArray = new object[] {
                    this.mMaterial.Ebend[0],
                    this.mMaterial.Ebend[1],
                    this.mMaterial.Ebend[2],
                    this.mMaterial.Ebend[3],
                    this.mMaterial.Ebend[4],
                    this.mMaterial.Ebend[5],
                    this.mMaterial.Ebend[6],
                    this.mMaterial.Ebend[7],
                    this.mMaterial.Ebend[8],
                    this.mMaterial.Ebend[9]};
            // Westimated is static and is indexed by the same row i as Phi, and again as Cn below.
            // It therefore needs at least as many entries as the longer of the two tables.
            for (int i = 0; i < this.mMaterial.Phi.GetLength(0); i++)
                this.phiDataTable.Rows[i].ItemArray = new object[] {
                        this.mMaterial.Phi[i, 0],
                        this.mMaterial.Phi[i, 1],
                        this.mMaterial.Phi[i, 2],
                        this.mMaterial.Phi[i, 3],
                        this.mMaterial.Phi[i, 4],
                        RoadBedLinkedGround.Westimated[i]};
            
            for (int i = 0; i < this.mMaterial.Cn.GetLength(0); i++)
                this.cnDataTable.Rows[i].ItemArray = new object[] {
                        this.mMaterial.Cn[i, 0],
                        this.mMaterial.Cn[i, 1],
                        this.mMaterial.Cn[i, 2],
                        this.mMaterial.Cn[i, 3],
                        this.mMaterial.Cn[i, 4],
                        RoadBedLinkedGround.Westimated[i]};
            
            // The fifteenth element, i + 1, fills the Num column. With three rows, for example,
            // the rows show 1, 2 and 3.
            for (int i = 0; i < this.mMaterial.Wtab.GetLength(0); i++)
                this.wtabDataTable.Rows[i].ItemArray = new object[] {
                        this.mMaterial.Wtab[i, 0],
                        this.mMaterial.Wtab[i, 1],
                        this.mMaterial.Wtab[i, 2],
                        this.mMaterial.Wtab[i, 3],
                        this.mMaterial.Wtab[i, 4],
                        this.mMaterial.Wtab[i, 5],
                        this.mMaterial.Wtab[i, 6],
                        this.mMaterial.Wtab[i, 7],
                        this.mMaterial.Wtab[i, 8],
                        this.mMaterial.Wtab[i, 9],
                        this.mMaterial.Wtab[i, 10],
                        this.mMaterial.Wtab[i, 11],
                        this.mMaterial.Wtab[i, 12],
                        this.mMaterial.Wtab[i, 13],
                        i + 1};
            // Every scalar is written whatever its check box says. Switching a box on later then
            // shows the value the material already holds.
            GammaTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Gamma);
            EbendCustomValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.SimpleEbend);
            CrLValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.CustomEdeflect);
            CrSValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.CustomEdispl);
            EstatCustomValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.CustomEstatic);
            PhiStaticValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Phi_static);
            CnStaticValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Cn_static);
            cnLinearValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.SimpleCn);
            PhiLinearValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.SimplePhi);
            WtabValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.SimpleWtab);
            // A box is checked only when every bit of its flag is present. For example, with
            // Options = UseSimpleEbend | UseSimplePhi, masking with UseSimpleEbend gives
            // UseSimpleEbend back, so the box is checked. Masking with a flag that shares no bit
            // with those two gives 0, so that box stays clear.
            EbendCustomCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseSimpleEbend) == (int)RoadBedLinkedGround.Option.UseSimpleEbend;
            CustomCrLCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseCustomEdeflect) == (int)RoadBedLinkedGround.Option.UseCustomEdeflect;
            CustomCrSCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseCustomEdispl) == (int)RoadBedLinkedGround.Option.UseCustomEdispl;
            CustomUTopXCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseCustomEstatic) == (int)RoadBedLinkedGround.Option.UseCustomEstatic;
            // useHydrostaticPressCheckBox is the box tied to Option.UseCnstatic.
            useHydrostaticPressCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseCnstatic) == (int)RoadBedLinkedGround.Option.UseCnstatic;
            PhiStaticUseValueCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UsePhistatic) == (int)RoadBedLinkedGround.Option.UsePhistatic;
            cnLinearUseValueCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseSimpleCn) == (int)RoadBedLinkedGround.Option.UseSimpleCn;
            PhiLinearUseValueCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseSimplePhi) == (int)RoadBedLinkedGround.Option.UseSimplePhi;
            WtabUseValueCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseSimpleWtab) == (int)RoadBedLinkedGround.Option.UseSimpleWtab;
            // The enum value is used directly as the list index. The SelectedIndex setter accepts
            // only -1 through 10 here and throws ArgumentOutOfRangeException for anything else.
            GroundComboBox.SelectedIndex = (int)this.mMaterial.GroundType;
            // All 48 Edeform values are shown regardless of UseCustomEdeform. The three digits in
            // each box name are the indices on the right.
            Edeform000TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 0, 0]);
            Edeform001TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 0, 1]);
            Edeform002TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 0, 2]);
            Edeform003TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 0, 3]);
            Edeform010TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 1, 0]);
            Edeform011TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 1, 1]);
            Edeform012TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 1, 2]);
            Edeform013TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 1, 3]);
            Edeform020TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 2, 0]);
            Edeform021TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 2, 1]);
            Edeform022TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 2, 2]);
            Edeform023TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[0, 2, 3]);
            Edeform100TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 0, 0]);
            Edeform101TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 0, 1]);
            Edeform102TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 0, 2]);
            Edeform103TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 0, 3]);
            Edeform110TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 1, 0]);
            Edeform111TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 1, 1]);
            Edeform112TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 1, 2]);
            Edeform113TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 1, 3]);
            Edeform120TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 2, 0]);
            Edeform121TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 2, 1]);
            Edeform122TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 2, 2]);
            Edeform123TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[1, 2, 3]);
            Edeform200TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 0, 0]);
            Edeform201TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 0, 1]);
            Edeform202TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 0, 2]);
            Edeform203TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 0, 3]);
            Edeform210TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 1, 0]);
            Edeform211TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 1, 1]);
            Edeform212TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 1, 2]);
            Edeform213TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 1, 3]);
            Edeform220TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 2, 0]);
            Edeform221TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 2, 1]);
            Edeform222TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 2, 2]);
            Edeform223TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[2, 2, 3]);
            Edeform300TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 0, 0]);
            Edeform301TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 0, 1]);
            Edeform302TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 0, 2]);
            Edeform303TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 0, 3]);
            Edeform310TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 1, 0]);
            Edeform311TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 1, 1]);
            Edeform312TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 1, 2]);
            Edeform313TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 1, 3]);
            Edeform320TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 2, 0]);
            Edeform321TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 2, 1]);
            Edeform322TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 2, 2]);
            Edeform323TextBox.Text = ValueConverter.FloatToStr(this.mMaterial.Edeform[3, 2, 3]);
            // The Edeform override flag is loaded after the matrix. Its CheckedChanged can only
            // fire once the boxes it locks already hold their values.
            CustomUPoperCheckBox.Checked = ((int)this.mMaterial.Options & (int)RoadBedLinkedGround.Option.UseCustomEdeform) == (int)RoadBedLinkedGround.Option.UseCustomEdeform;
            UPoperValueTextBox.Text = ValueConverter.FloatToStr(this.mMaterial.CustomEdeform);
            // Runs unconditionally because setting Checked raises CheckedChanged only when the
            // state changes. On a fresh panel with every option clear nothing fires, and the Ebend
            // grid would keep the ReadOnly = true set in InitializeComponent.
            DarkenControlsByStatus();
        }
        
        /// <summary>
        /// Writes the controls back into the working clone and always returns true. For each
        /// either-or pair only the chosen side is read: a checked box stores the single value, an
        /// unchecked one stores the table, and the unread side keeps what the clone already held.
        /// Standalone custom values are read only while their box is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCommit() {
            // Gamma has no option flag, so it is read on every commit.
            this.mMaterial.Gamma = ValueConverter.StrToFloat(GammaTextBox.Text);
            // Options is rebuilt from zero, so it ends up holding only the ten flags the check
            // boxes below OR back in. A flag that was set on the material but whose box is now
            // clear ends up cleared.
            this.mMaterial.Options = 0;
            if (EbendCustomCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseSimpleEbend;
                // Only SimpleEbend is stored, and the Ebend array stays as DoInit loaded it.
                this.mMaterial.SimpleEbend = ValueConverter.StrToFloat(EbendCustomValueTextBox.Text);
            } else {
                // Each cell goes through PavementUtilities.GetValueOrDefault<double>. Each
                // ItemArray access copies the entire row into a new array, from which one element
                // is taken.
                this.mMaterial.Ebend[0] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[0]);
                this.mMaterial.Ebend[1] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[1]);
                this.mMaterial.Ebend[2] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[2]);
                this.mMaterial.Ebend[3] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[3]);
                this.mMaterial.Ebend[4] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[4]);
                this.mMaterial.Ebend[5] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[5]);
                this.mMaterial.Ebend[6] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[6]);
                this.mMaterial.Ebend[7] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[7]);
                this.mMaterial.Ebend[8] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[8]);
                this.mMaterial.Ebend[9] = PavementUtilities.GetValueOrDefault<double>(this.ebendDataTable.Rows[0].ItemArray[9]);
            }
            
            // When unchecked, CustomEdeflect keeps its previous value and only the flag is absent.
            // The same holds for the other standalone custom values below.
            if (CustomCrLCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseCustomEdeflect;
                this.mMaterial.CustomEdeflect = ValueConverter.StrToFloat(CrLValueTextBox.Text);
            }
            
            if (CustomCrSCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseCustomEdispl;
                this.mMaterial.CustomEdispl = ValueConverter.StrToFloat(CrSValueTextBox.Text);
            }
            
            if (CustomUTopXCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseCustomEstatic;
                this.mMaterial.CustomEstatic = ValueConverter.StrToFloat(EstatCustomValueTextBox.Text);
            }
            
            // When checked, SimplePhi is stored and Phi keeps its previous rows. When unchecked,
            // columns 0..4 of each row go back into Phi and the Wphi display column is skipped.
            if (PhiLinearUseValueCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseSimplePhi;
                this.mMaterial.SimplePhi = ValueConverter.StrToFloat(PhiLinearValueTextBox.Text);
            } else
                for (int i = 0; i < this.mMaterial.Phi.GetLength(0); i++) {
                    this.mMaterial.Phi[i, 0] = PavementUtilities.GetValueOrDefault<double>(this.phiDataTable.Rows[i].ItemArray[0]);
                    this.mMaterial.Phi[i, 1] = PavementUtilities.GetValueOrDefault<double>(this.phiDataTable.Rows[i].ItemArray[1]);
                    this.mMaterial.Phi[i, 2] = PavementUtilities.GetValueOrDefault<double>(this.phiDataTable.Rows[i].ItemArray[2]);
                    this.mMaterial.Phi[i, 3] = PavementUtilities.GetValueOrDefault<double>(this.phiDataTable.Rows[i].ItemArray[3]);
                    this.mMaterial.Phi[i, 4] = PavementUtilities.GetValueOrDefault<double>(this.phiDataTable.Rows[i].ItemArray[4]);
                }
            
            // Phi_static is committed independently of the Phi table choice above.
            if (PhiStaticUseValueCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UsePhistatic;
                this.mMaterial.Phi_static = ValueConverter.StrToFloat(PhiStaticValueTextBox.Text);
            }
            
            // Same either-or rule as Phi: SimpleCn when checked, otherwise Cn[i, 0..4] from the
            // grid, with CnW ignored.
            if (cnLinearUseValueCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseSimpleCn;
                this.mMaterial.SimpleCn = ValueConverter.StrToFloat(cnLinearValueTextBox.Text);
            } else
                for (int i = 0; i < this.mMaterial.Cn.GetLength(0); i++) {
                    this.mMaterial.Cn[i, 0] = PavementUtilities.GetValueOrDefault<double>(this.cnDataTable.Rows[i].ItemArray[0]);
                    this.mMaterial.Cn[i, 1] = PavementUtilities.GetValueOrDefault<double>(this.cnDataTable.Rows[i].ItemArray[1]);
                    this.mMaterial.Cn[i, 2] = PavementUtilities.GetValueOrDefault<double>(this.cnDataTable.Rows[i].ItemArray[2]);
                    this.mMaterial.Cn[i, 3] = PavementUtilities.GetValueOrDefault<double>(this.cnDataTable.Rows[i].ItemArray[3]);
                    this.mMaterial.Cn[i, 4] = PavementUtilities.GetValueOrDefault<double>(this.cnDataTable.Rows[i].ItemArray[4]);
                }
            
            // The hydrostatic check box decides whether Cn_static is read and whether UseCnstatic
            // is set.
            if (useHydrostaticPressCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseCnstatic;
                this.mMaterial.Cn_static = ValueConverter.StrToFloat(CnStaticValueTextBox.Text);
            }
            
            // When checked, only SimpleWtab is stored. When unchecked, the fourteen value columns
            // are copied, and the Num column is never read.
            if (WtabUseValueCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseSimpleWtab;
                this.mMaterial.SimpleWtab = ValueConverter.StrToFloat(WtabValueTextBox.Text);
            } else
                for (int i = 0; i < this.mMaterial.Wtab.GetLength(0); i++) {
                    this.mMaterial.Wtab[i, 0] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[0]);
                    this.mMaterial.Wtab[i, 1] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[1]);
                    this.mMaterial.Wtab[i, 2] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[2]);
                    this.mMaterial.Wtab[i, 3] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[3]);
                    this.mMaterial.Wtab[i, 4] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[4]);
                    this.mMaterial.Wtab[i, 5] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[5]);
                    this.mMaterial.Wtab[i, 6] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[6]);
                    this.mMaterial.Wtab[i, 7] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[7]);
                    this.mMaterial.Wtab[i, 8] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[8]);
                    this.mMaterial.Wtab[i, 9] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[9]);
                    this.mMaterial.Wtab[i, 10] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[10]);
                    this.mMaterial.Wtab[i, 11] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[11]);
                    this.mMaterial.Wtab[i, 12] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[12]);
                    this.mMaterial.Wtab[i, 13] = PavementUtilities.GetValueOrDefault<double>(this.wtabDataTable.Rows[i].ItemArray[13]);
                }
            
            // When checked, only CustomEdeform is stored and Edeform keeps its old values. When
            // unchecked, all 48 boxes are parsed back into the same indices DoInit read them from.
            if (CustomUPoperCheckBox.Checked) {
                this.mMaterial.Options |= RoadBedLinkedGround.Option.UseCustomEdeform;
                this.mMaterial.CustomEdeform = ValueConverter.StrToFloat(UPoperValueTextBox.Text);
            } else {
                this.mMaterial.Edeform[0, 0, 0] = ValueConverter.StrToFloat(Edeform000TextBox.Text);
                this.mMaterial.Edeform[0, 0, 1] = ValueConverter.StrToFloat(Edeform001TextBox.Text);
                this.mMaterial.Edeform[0, 0, 2] = ValueConverter.StrToFloat(Edeform002TextBox.Text);
                this.mMaterial.Edeform[0, 0, 3] = ValueConverter.StrToFloat(Edeform003TextBox.Text);
                this.mMaterial.Edeform[0, 1, 0] = ValueConverter.StrToFloat(Edeform010TextBox.Text);
                this.mMaterial.Edeform[0, 1, 1] = ValueConverter.StrToFloat(Edeform011TextBox.Text);
                this.mMaterial.Edeform[0, 1, 2] = ValueConverter.StrToFloat(Edeform012TextBox.Text);
                this.mMaterial.Edeform[0, 1, 3] = ValueConverter.StrToFloat(Edeform013TextBox.Text);
                this.mMaterial.Edeform[0, 2, 0] = ValueConverter.StrToFloat(Edeform020TextBox.Text);
                this.mMaterial.Edeform[0, 2, 1] = ValueConverter.StrToFloat(Edeform021TextBox.Text);
                this.mMaterial.Edeform[0, 2, 2] = ValueConverter.StrToFloat(Edeform022TextBox.Text);
                this.mMaterial.Edeform[0, 2, 3] = ValueConverter.StrToFloat(Edeform023TextBox.Text);
                this.mMaterial.Edeform[1, 0, 0] = ValueConverter.StrToFloat(Edeform100TextBox.Text);
                this.mMaterial.Edeform[1, 0, 1] = ValueConverter.StrToFloat(Edeform101TextBox.Text);
                this.mMaterial.Edeform[1, 0, 2] = ValueConverter.StrToFloat(Edeform102TextBox.Text);
                this.mMaterial.Edeform[1, 0, 3] = ValueConverter.StrToFloat(Edeform103TextBox.Text);
                this.mMaterial.Edeform[1, 1, 0] = ValueConverter.StrToFloat(Edeform110TextBox.Text);
                this.mMaterial.Edeform[1, 1, 1] = ValueConverter.StrToFloat(Edeform111TextBox.Text);
                this.mMaterial.Edeform[1, 1, 2] = ValueConverter.StrToFloat(Edeform112TextBox.Text);
                this.mMaterial.Edeform[1, 1, 3] = ValueConverter.StrToFloat(Edeform113TextBox.Text);
                this.mMaterial.Edeform[1, 2, 0] = ValueConverter.StrToFloat(Edeform120TextBox.Text);
                this.mMaterial.Edeform[1, 2, 1] = ValueConverter.StrToFloat(Edeform121TextBox.Text);
                this.mMaterial.Edeform[1, 2, 2] = ValueConverter.StrToFloat(Edeform122TextBox.Text);
                this.mMaterial.Edeform[1, 2, 3] = ValueConverter.StrToFloat(Edeform123TextBox.Text);
                this.mMaterial.Edeform[2, 0, 0] = ValueConverter.StrToFloat(Edeform200TextBox.Text);
                this.mMaterial.Edeform[2, 0, 1] = ValueConverter.StrToFloat(Edeform201TextBox.Text);
                this.mMaterial.Edeform[2, 0, 2] = ValueConverter.StrToFloat(Edeform202TextBox.Text);
                this.mMaterial.Edeform[2, 0, 3] = ValueConverter.StrToFloat(Edeform203TextBox.Text);
                this.mMaterial.Edeform[2, 1, 0] = ValueConverter.StrToFloat(Edeform210TextBox.Text);
                this.mMaterial.Edeform[2, 1, 1] = ValueConverter.StrToFloat(Edeform211TextBox.Text);
                this.mMaterial.Edeform[2, 1, 2] = ValueConverter.StrToFloat(Edeform212TextBox.Text);
                this.mMaterial.Edeform[2, 1, 3] = ValueConverter.StrToFloat(Edeform213TextBox.Text);
                this.mMaterial.Edeform[2, 2, 0] = ValueConverter.StrToFloat(Edeform220TextBox.Text);
                this.mMaterial.Edeform[2, 2, 1] = ValueConverter.StrToFloat(Edeform221TextBox.Text);
                this.mMaterial.Edeform[2, 2, 2] = ValueConverter.StrToFloat(Edeform222TextBox.Text);
                this.mMaterial.Edeform[2, 2, 3] = ValueConverter.StrToFloat(Edeform223TextBox.Text);
                this.mMaterial.Edeform[3, 0, 0] = ValueConverter.StrToFloat(Edeform300TextBox.Text);
                this.mMaterial.Edeform[3, 0, 1] = ValueConverter.StrToFloat(Edeform301TextBox.Text);
                this.mMaterial.Edeform[3, 0, 2] = ValueConverter.StrToFloat(Edeform302TextBox.Text);
                this.mMaterial.Edeform[3, 0, 3] = ValueConverter.StrToFloat(Edeform303TextBox.Text);
                this.mMaterial.Edeform[3, 1, 0] = ValueConverter.StrToFloat(Edeform310TextBox.Text);
                this.mMaterial.Edeform[3, 1, 1] = ValueConverter.StrToFloat(Edeform311TextBox.Text);
                this.mMaterial.Edeform[3, 1, 2] = ValueConverter.StrToFloat(Edeform312TextBox.Text);
                this.mMaterial.Edeform[3, 1, 3] = ValueConverter.StrToFloat(Edeform313TextBox.Text);
                this.mMaterial.Edeform[3, 2, 0] = ValueConverter.StrToFloat(Edeform320TextBox.Text);
                this.mMaterial.Edeform[3, 2, 1] = ValueConverter.StrToFloat(Edeform321TextBox.Text);
                this.mMaterial.Edeform[3, 2, 2] = ValueConverter.StrToFloat(Edeform322TextBox.Text);
                this.mMaterial.Edeform[3, 2, 3] = ValueConverter.StrToFloat(Edeform323TextBox.Text);
            }
            
            // Casts the list position back to LinkedGroundType, mirroring the assignment in
            // DoInit.
            this.mMaterial.GroundType = (LinkedGroundType)GroundComboBox.SelectedIndex;
            // No cross-field check is made here, so the commit always reports success.
            return true;
        }

        /// <summary>
        /// Matches control editability to the check boxes without moving any data. For the four
        /// either-or pairs (Ebend, Phi, Cn, Wtab), exactly one side is editable, and the grid cells
        /// are painted with the Control colour when locked and the Window colour when open. The
        /// standalone value boxes are editable only while their box is checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DarkenControlsByStatus() {
            if (EbendCustomCheckBox.Checked) {
                EbendCustomValueTextBox.ReadOnly = false;
                EbendLinearGridView.ReadOnly = true;
                // The cell background is the only visual cue that the grid is locked. The values
                // stay visible and selectable.
                EbendLinearGridView.DefaultCellStyle.BackColor = SystemColors.Control;
            } else {
                EbendCustomValueTextBox.ReadOnly = true;
                EbendLinearGridView.ReadOnly = false;
                EbendLinearGridView.DefaultCellStyle.BackColor = SystemColors.Window;
            }
            // These five values have no table alternative, so ReadOnly is simply the inverse of
            // the box.
            CrLValueTextBox.ReadOnly = !CustomCrLCheckBox.Checked;
            CrSValueTextBox.ReadOnly = !CustomCrSCheckBox.Checked;
            EstatCustomValueTextBox.ReadOnly = !CustomUTopXCheckBox.Checked;
            CnStaticValueTextBox.ReadOnly = !useHydrostaticPressCheckBox.Checked;
            PhiStaticValueTextBox.ReadOnly = !PhiStaticUseValueCheckBox.Checked;
            // Same pattern as Ebend: the check box favours the single value and locks the grid.
            if (PhiLinearUseValueCheckBox.Checked) {
                PhiLinearValueTextBox.ReadOnly = false;
                PhiLinearDataGridView.ReadOnly = true;
                PhiLinearDataGridView.DefaultCellStyle.BackColor = SystemColors.Control;
            } else {
                PhiLinearValueTextBox.ReadOnly = true;
                PhiLinearDataGridView.ReadOnly = false;
                PhiLinearDataGridView.DefaultCellStyle.BackColor = SystemColors.Window;
            }
            if (cnLinearUseValueCheckBox.Checked) {
                cnLinearValueTextBox.ReadOnly = false;
                cnLinearGridView.ReadOnly = true;
                cnLinearGridView.DefaultCellStyle.BackColor = SystemColors.Control;
            } else {
                cnLinearValueTextBox.ReadOnly = true;
                cnLinearGridView.ReadOnly = false;
                cnLinearGridView.DefaultCellStyle.BackColor = SystemColors.Window;
            }
            if (WtabUseValueCheckBox.Checked) {
                WtabValueTextBox.ReadOnly = false;
                wtabPolynomGridView.ReadOnly = true;
                wtabPolynomGridView.DefaultCellStyle.BackColor = SystemColors.Control;
            } else {
                WtabValueTextBox.ReadOnly = true;
                wtabPolynomGridView.ReadOnly = false;
                wtabPolynomGridView.DefaultCellStyle.BackColor = SystemColors.Window;
            }
            
            // Here the check box locks the text boxes instead of opening them. Checked freezes all
            // 48 matrix boxes and opens UPoperValueTextBox, and unchecked does the reverse.
            if (CustomUPoperCheckBox.Checked) {
                Edeform000TextBox.ReadOnly = true;
                Edeform001TextBox.ReadOnly = true;
                Edeform002TextBox.ReadOnly = true;
                Edeform003TextBox.ReadOnly = true;
                Edeform010TextBox.ReadOnly = true;
                Edeform011TextBox.ReadOnly = true;
                Edeform012TextBox.ReadOnly = true;
                Edeform013TextBox.ReadOnly = true;
                Edeform020TextBox.ReadOnly = true;
                Edeform021TextBox.ReadOnly = true;
                Edeform022TextBox.ReadOnly = true;
                Edeform023TextBox.ReadOnly = true;
                Edeform100TextBox.ReadOnly = true;
                Edeform101TextBox.ReadOnly = true;
                Edeform102TextBox.ReadOnly = true;
                Edeform103TextBox.ReadOnly = true;
                Edeform110TextBox.ReadOnly = true;
                Edeform111TextBox.ReadOnly = true;
                Edeform112TextBox.ReadOnly = true;
                Edeform113TextBox.ReadOnly = true;
                Edeform120TextBox.ReadOnly = true;
                Edeform121TextBox.ReadOnly = true;
                Edeform122TextBox.ReadOnly = true;
                Edeform123TextBox.ReadOnly = true;
                Edeform200TextBox.ReadOnly = true;
                Edeform201TextBox.ReadOnly = true;
                Edeform202TextBox.ReadOnly = true;
                Edeform203TextBox.ReadOnly = true;
                Edeform210TextBox.ReadOnly = true;
                Edeform211TextBox.ReadOnly = true;
                Edeform212TextBox.ReadOnly = true;
                Edeform213TextBox.ReadOnly = true;
                Edeform220TextBox.ReadOnly = true;
                Edeform221TextBox.ReadOnly = true;
                Edeform222TextBox.ReadOnly = true;
                Edeform223TextBox.ReadOnly = true;
                Edeform300TextBox.ReadOnly = true;
                Edeform301TextBox.ReadOnly = true;
                Edeform302TextBox.ReadOnly = true;
                Edeform303TextBox.ReadOnly = true;
                Edeform310TextBox.ReadOnly = true;
                Edeform311TextBox.ReadOnly = true;
                Edeform312TextBox.ReadOnly = true;
                Edeform313TextBox.ReadOnly = true;
                Edeform320TextBox.ReadOnly = true;
                Edeform321TextBox.ReadOnly = true;
                Edeform322TextBox.ReadOnly = true;
                Edeform323TextBox.ReadOnly = true;
                UPoperValueTextBox.ReadOnly = false;
            } else {
                Edeform000TextBox.ReadOnly = false;
                Edeform001TextBox.ReadOnly = false;
                Edeform002TextBox.ReadOnly = false;
                Edeform003TextBox.ReadOnly = false;
                Edeform010TextBox.ReadOnly = false;
                Edeform011TextBox.ReadOnly = false;
                Edeform012TextBox.ReadOnly = false;
                Edeform013TextBox.ReadOnly = false;
                Edeform020TextBox.ReadOnly = false;
                Edeform021TextBox.ReadOnly = false;
                Edeform022TextBox.ReadOnly = false;
                Edeform023TextBox.ReadOnly = false;
                Edeform100TextBox.ReadOnly = false;
                Edeform101TextBox.ReadOnly = false;
                Edeform102TextBox.ReadOnly = false;
                Edeform103TextBox.ReadOnly = false;
                Edeform110TextBox.ReadOnly = false;
                Edeform111TextBox.ReadOnly = false;
                Edeform112TextBox.ReadOnly = false;
                Edeform113TextBox.ReadOnly = false;
                Edeform120TextBox.ReadOnly = false;
                Edeform121TextBox.ReadOnly = false;
                Edeform122TextBox.ReadOnly = false;
                Edeform123TextBox.ReadOnly = false;
                Edeform200TextBox.ReadOnly = false;
                Edeform201TextBox.ReadOnly = false;
                Edeform202TextBox.ReadOnly = false;
                Edeform203TextBox.ReadOnly = false;
                Edeform210TextBox.ReadOnly = false;
                Edeform211TextBox.ReadOnly = false;
                Edeform212TextBox.ReadOnly = false;
                Edeform213TextBox.ReadOnly = false;
                Edeform220TextBox.ReadOnly = false;
                Edeform221TextBox.ReadOnly = false;
                Edeform222TextBox.ReadOnly = false;
                Edeform223TextBox.ReadOnly = false;
                Edeform300TextBox.ReadOnly = false;
                Edeform301TextBox.ReadOnly = false;
                Edeform302TextBox.ReadOnly = false;
                Edeform303TextBox.ReadOnly = false;
                Edeform310TextBox.ReadOnly = false;
                Edeform311TextBox.ReadOnly = false;
                Edeform312TextBox.ReadOnly = false;
                Edeform313TextBox.ReadOnly = false;
                Edeform320TextBox.ReadOnly = false;
                Edeform321TextBox.ReadOnly = false;
                Edeform322TextBox.ReadOnly = false;
                Edeform323TextBox.ReadOnly = false;
                UPoperValueTextBox.ReadOnly = true;
            }
        }
        
        /// <summary>
        /// Wired in InitializeComponent to CheckedChanged of each of the ten option check boxes, so
        /// toggling any one of them reapplies the whole editability state. The material is not
        /// touched until DoCommit.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DataChangedHandler(object sender, EventArgs e) {
            DarkenControlsByStatus();
        }
        
        /// <summary>
        /// Opens the panel in HostDialog on a clone of the material. Only on confirmation does it
        /// copy the clone back into the caller's object, and it returns whether that happened.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryEditLinkedGround(RoadBedLinkedGround material) {
            LinkedGroundEditor dialog = new LinkedGroundEditor();
            try {
                // The panel edits a clone, so cancelling leaves the caller's material unchanged.
                // If Clone returns anything other than RoadBedLinkedGround, the as cast yields
                // null.
                dialog.mMaterial = material.Clone(string.Empty) as RoadBedLinkedGround;
                // A true result means the user confirmed. Only then does any value flow back to
                // the original.
                if (HostDialog.ShowHostedDialog(dialog, RoadBed.Properties.Resources.sMaterialProperties)) {
                    // Name and Description are set explicitly before Assign copies the rest of the
                    // clone into the original.
                    material.Name = dialog.mMaterial.Name;
                    material.Description = dialog.mMaterial.Description;
                    material.Assign(dialog.mMaterial);
                    return true;
                } else {
                    return false;
                }
            } finally {
                // The finally block disposes the panel on every path, including when the dialog or
                // Assign throws.
                if (dialog != null)
                    dialog.Dispose();
            }
        }
        
        /// <summary>
        /// Same flow as TryEditLinkedGround, but shown through MaterialEditorDialog.ShowEditor
        /// instead of HostDialog.ShowHostedDialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TryEditLinkedGroundChecked(RoadBedLinkedGround material) {
            LinkedGroundEditor dialog = new LinkedGroundEditor();
            try {
                dialog.mMaterial = material.Clone(string.Empty) as RoadBedLinkedGround;
                if (MaterialEditorDialog.ShowEditor(dialog, RoadBed.Properties.Resources.sMaterialProperties)) {
                    material.Name = dialog.mMaterial.Name;
                    material.Description = dialog.mMaterial.Description;
                    material.Assign(dialog.mMaterial);
                    return true;
                } else {
                    return false;
                }
            } finally {
                if (dialog != null)
                    dialog.Dispose();
            }
        }

        /// <summary>
        /// Shared DataError handler for all four grids. A typed double column cannot take text that
        /// does not convert, so the grid raises this event. The handler shows the wrong-value
        /// message and sets Cancel on the event.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ebendLinearGridView_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sWrongValue, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            e.Cancel = true;
        }

        /// <summary>
        /// Releases components when disposing and then lets the base class dispose the child
        /// controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Creates every control and the DataSet with its typed columns, and binds each grid to one
        /// table by DataMember. It wires the option boxes to DataChangedHandler and the grids'
        /// DataError to the shared handler, and lays out the two tab pages. Captions, column names
        /// and help texts come from ResourceLookup by id. BeginInit and SuspendLayout at the start
        /// pair with EndInit and ResumeLayout at the end, so the settings take effect in one pass.
        /// </summary>
        private void InitializeComponent() {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.roadBedLinkedGroundDataSet = new System.Data.DataSet();
            this.ebendDataTable = new System.Data.DataTable();
            this.t0 = new System.Data.DataColumn();
            this.t1 = new System.Data.DataColumn();
            this.t2 = new System.Data.DataColumn();
            this.t3 = new System.Data.DataColumn();
            this.t4 = new System.Data.DataColumn();
            this.t5 = new System.Data.DataColumn();
            this.t6 = new System.Data.DataColumn();
            this.t7 = new System.Data.DataColumn();
            this.t8 = new System.Data.DataColumn();
            this.t9 = new System.Data.DataColumn();
            this.cnDataTable = new System.Data.DataTable();
            this.CnT1 = new System.Data.DataColumn();
            this.CnT2 = new System.Data.DataColumn();
            this.CnT3 = new System.Data.DataColumn();
            this.CnT4 = new System.Data.DataColumn();
            this.CnT5 = new System.Data.DataColumn();
            this.CnW = new System.Data.DataColumn();
            this.phiDataTable = new System.Data.DataTable();
            this.PhiT1 = new System.Data.DataColumn();
            this.PhiT2 = new System.Data.DataColumn();
            this.PhiT3 = new System.Data.DataColumn();
            this.PhiT4 = new System.Data.DataColumn();
            this.PhiT5 = new System.Data.DataColumn();
            this.Wphi = new System.Data.DataColumn();
            this.wtabDataTable = new System.Data.DataTable();
            this.W1N1 = new System.Data.DataColumn();
            this.W1N2 = new System.Data.DataColumn();
            this.W1N3 = new System.Data.DataColumn();
            this.W1N4 = new System.Data.DataColumn();
            this.W1N5 = new System.Data.DataColumn();
            this.W23N1 = new System.Data.DataColumn();
            this.W23N2 = new System.Data.DataColumn();
            this.W23N3 = new System.Data.DataColumn();
            this.W23N4 = new System.Data.DataColumn();
            this.W23N5 = new System.Data.DataColumn();
            this.W6N1 = new System.Data.DataColumn();
            this.W6N2 = new System.Data.DataColumn();
            this.W6N3 = new System.Data.DataColumn();
            this.W6N4 = new System.Data.DataColumn();
            this.Num = new System.Data.DataColumn();
            this.GammaTextBox = new System.Windows.Forms.TextBox();
            this.gammaLabel = new System.Windows.Forms.Label();
            this.EstatCustomValueTextBox = new System.Windows.Forms.TextBox();
            this.CustomUTopXCheckBox = new System.Windows.Forms.CheckBox();
            this.CrSValueTextBox = new System.Windows.Forms.TextBox();
            this.CustomCrSCheckBox = new System.Windows.Forms.CheckBox();
            this.CrLValueTextBox = new System.Windows.Forms.TextBox();
            this.CustomCrLCheckBox = new System.Windows.Forms.CheckBox();
            this.EbendCustomValueTextBox = new System.Windows.Forms.TextBox();
            this.EbendCustomCheckBox = new System.Windows.Forms.CheckBox();
            this.EbendLinearGroupBox = new System.Windows.Forms.GroupBox();
            this.EbendLinearGridView = new System.Windows.Forms.DataGridView();
            this.ebendColumn0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ebendColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnLinearValueTextBox = new System.Windows.Forms.TextBox();
            this.cnLinearUseValueCheckBox = new System.Windows.Forms.CheckBox();
            this.CnStaticValueTextBox = new System.Windows.Forms.TextBox();
            this.useHydrostaticPressCheckBox = new System.Windows.Forms.CheckBox();
            this.cnLinearStepGroupBox = new System.Windows.Forms.GroupBox();
            this.cnLinearGridView = new System.Windows.Forms.DataGridView();
            this.cnColumn0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cnColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PhiLinearValueTextBox = new System.Windows.Forms.TextBox();
            this.PhiLinearUseValueCheckBox = new System.Windows.Forms.CheckBox();
            this.PhiStaticValueTextBox = new System.Windows.Forms.TextBox();
            this.PhiStaticUseValueCheckBox = new System.Windows.Forms.CheckBox();
            this.PhiLinearGroupBox = new System.Windows.Forms.GroupBox();
            this.PhiLinearDataGridView = new System.Windows.Forms.DataGridView();
            this.phiColumn0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phiColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phiColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phiColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phiColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phiColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WtabUseValueCheckBox = new System.Windows.Forms.CheckBox();
            this.WtabPolinomGroupBox = new System.Windows.Forms.GroupBox();
            this.wtabPolynomGridView = new System.Windows.Forms.DataGridView();
            this.wtabColumn0 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wtabColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WtabValueTextBox = new System.Windows.Forms.TextBox();
            this.GroundComboBox = new System.Windows.Forms.ComboBox();
            this.WorkingTypeLabel = new System.Windows.Forms.Label();
            this.screenTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.propertiesTabControl = new System.Windows.Forms.TabControl();
            this.phiTabPage = new System.Windows.Forms.TabPage();
            this.cnTabPage = new System.Windows.Forms.TabPage();
            this.deLayoutTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.UPoperValueTextBox = new System.Windows.Forms.TextBox();
            this.CustomUPoperCheckBox = new System.Windows.Forms.CheckBox();
            this.Edeform3GroupBox = new System.Windows.Forms.GroupBox();
            this.Edeform3TitleLabel = new System.Windows.Forms.Label();
            this.Edeform321TextBox = new System.Windows.Forms.TextBox();
            this.Edeform320TextBox = new System.Windows.Forms.TextBox();
            this.Edeform323TextBox = new System.Windows.Forms.TextBox();
            this.Edeform322TextBox = new System.Windows.Forms.TextBox();
            this.Edeform3Row2Label = new System.Windows.Forms.Label();
            this.Edeform311TextBox = new System.Windows.Forms.TextBox();
            this.Edeform310TextBox = new System.Windows.Forms.TextBox();
            this.Edeform313TextBox = new System.Windows.Forms.TextBox();
            this.Edeform312TextBox = new System.Windows.Forms.TextBox();
            this.Edeform3Row1Label = new System.Windows.Forms.Label();
            this.Edeform301TextBox = new System.Windows.Forms.TextBox();
            this.Edeform300TextBox = new System.Windows.Forms.TextBox();
            this.Edeform303TextBox = new System.Windows.Forms.TextBox();
            this.Edeform302TextBox = new System.Windows.Forms.TextBox();
            this.Edeform3RightHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform3LeftHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform3Row0Label = new System.Windows.Forms.Label();
            this.Edeform2GroupBox = new System.Windows.Forms.GroupBox();
            this.Edeform2TitleLabel = new System.Windows.Forms.Label();
            this.Edeform221TextBox = new System.Windows.Forms.TextBox();
            this.Edeform220TextBox = new System.Windows.Forms.TextBox();
            this.Edeform223TextBox = new System.Windows.Forms.TextBox();
            this.Edeform222TextBox = new System.Windows.Forms.TextBox();
            this.Edeform2Row2Label = new System.Windows.Forms.Label();
            this.Edeform211TextBox = new System.Windows.Forms.TextBox();
            this.Edeform210TextBox = new System.Windows.Forms.TextBox();
            this.Edeform213TextBox = new System.Windows.Forms.TextBox();
            this.Edeform212TextBox = new System.Windows.Forms.TextBox();
            this.Edeform2Row1Label = new System.Windows.Forms.Label();
            this.Edeform201TextBox = new System.Windows.Forms.TextBox();
            this.Edeform200TextBox = new System.Windows.Forms.TextBox();
            this.Edeform203TextBox = new System.Windows.Forms.TextBox();
            this.Edeform202TextBox = new System.Windows.Forms.TextBox();
            this.Edeform2RightHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform2LeftHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform2Row0Label = new System.Windows.Forms.Label();
            this.Edeform1GroupBox = new System.Windows.Forms.GroupBox();
            this.Edeform1TitleLabel = new System.Windows.Forms.Label();
            this.Edeform121TextBox = new System.Windows.Forms.TextBox();
            this.Edeform120TextBox = new System.Windows.Forms.TextBox();
            this.Edeform123TextBox = new System.Windows.Forms.TextBox();
            this.Edeform122TextBox = new System.Windows.Forms.TextBox();
            this.Edeform1Row2Label = new System.Windows.Forms.Label();
            this.Edeform111TextBox = new System.Windows.Forms.TextBox();
            this.Edeform110TextBox = new System.Windows.Forms.TextBox();
            this.Edeform113TextBox = new System.Windows.Forms.TextBox();
            this.Edeform112TextBox = new System.Windows.Forms.TextBox();
            this.Edeform1Row1Label = new System.Windows.Forms.Label();
            this.Edeform101TextBox = new System.Windows.Forms.TextBox();
            this.Edeform100TextBox = new System.Windows.Forms.TextBox();
            this.Edeform103TextBox = new System.Windows.Forms.TextBox();
            this.Edeform102TextBox = new System.Windows.Forms.TextBox();
            this.Edeform1RightHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform1LeftHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform1Row0Label = new System.Windows.Forms.Label();
            this.Edeform0GroupBox = new System.Windows.Forms.GroupBox();
            this.Edeform0TitleLabel = new System.Windows.Forms.Label();
            this.Edeform021TextBox = new System.Windows.Forms.TextBox();
            this.Edeform020TextBox = new System.Windows.Forms.TextBox();
            this.Edeform023TextBox = new System.Windows.Forms.TextBox();
            this.Edeform022TextBox = new System.Windows.Forms.TextBox();
            this.Edeform0Row2Label = new System.Windows.Forms.Label();
            this.Edeform011TextBox = new System.Windows.Forms.TextBox();
            this.Edeform010TextBox = new System.Windows.Forms.TextBox();
            this.Edeform013TextBox = new System.Windows.Forms.TextBox();
            this.Edeform012TextBox = new System.Windows.Forms.TextBox();
            this.Edeform0Row1Label = new System.Windows.Forms.Label();
            this.Edeform001TextBox = new System.Windows.Forms.TextBox();
            this.Edeform000TextBox = new System.Windows.Forms.TextBox();
            this.Edeform003TextBox = new System.Windows.Forms.TextBox();
            this.Edeform002TextBox = new System.Windows.Forms.TextBox();
            this.Edeform0RightHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform0LeftHeaderLabel = new System.Windows.Forms.Label();
            this.Edeform0Row0Label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.roadBedLinkedGroundDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebendDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cnDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.phiDataTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtabDataTable)).BeginInit();
            this.EbendLinearGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EbendLinearGridView)).BeginInit();
            this.cnLinearStepGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cnLinearGridView)).BeginInit();
            this.PhiLinearGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PhiLinearDataGridView)).BeginInit();
            this.WtabPolinomGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wtabPolynomGridView)).BeginInit();
            this.screenTableLayoutPanel.SuspendLayout();
            this.propertiesTabControl.SuspendLayout();
            this.phiTabPage.SuspendLayout();
            this.cnTabPage.SuspendLayout();
            this.deLayoutTableLayoutPanel.SuspendLayout();
            this.Edeform3GroupBox.SuspendLayout();
            this.Edeform2GroupBox.SuspendLayout();
            this.Edeform1GroupBox.SuspendLayout();
            this.Edeform0GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // roadBedLinkedGroundDataSet
            // 
            this.roadBedLinkedGroundDataSet.DataSetName = "RoadBedLinkedGroundDataSet";
            this.roadBedLinkedGroundDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.ebendDataTable,
            this.cnDataTable,
            this.phiDataTable,
            this.wtabDataTable});
            // 
            // ebendDataTable
            // 
            this.ebendDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.t0,
            this.t1,
            this.t2,
            this.t3,
            this.t4,
            this.t5,
            this.t6,
            this.t7,
            this.t8,
            this.t9});
            this.ebendDataTable.TableName = "ebendDataTable";
            // 
            // t0
            // 
            this.t0.AllowDBNull = false;
            this.t0.Caption = ResourceLookup.GetString(525834);
            this.t0.ColumnName = ResourceLookup.GetString(525846);
            this.t0.DataType = typeof(double);
            this.t0.DefaultValue = 0D;
            // 
            // t1
            // 
            this.t1.AllowDBNull = false;
            this.t1.Caption = ResourceLookup.GetString(525860);
            this.t1.ColumnName = ResourceLookup.GetString(525872);
            this.t1.DataType = typeof(double);
            this.t1.DefaultValue = 0D;
            // 
            // t2
            // 
            this.t2.AllowDBNull = false;
            this.t2.Caption = ResourceLookup.GetString(525886);
            this.t2.ColumnName = ResourceLookup.GetString(525898);
            this.t2.DataType = typeof(double);
            this.t2.DefaultValue = 0D;
            // 
            // t3
            // 
            this.t3.AllowDBNull = false;
            this.t3.Caption = ResourceLookup.GetString(525912);
            this.t3.ColumnName = ResourceLookup.GetString(525924);
            this.t3.DataType = typeof(double);
            this.t3.DefaultValue = 0D;
            // 
            // t4
            // 
            this.t4.AllowDBNull = false;
            this.t4.Caption = ResourceLookup.GetString(525938);
            this.t4.ColumnName = ResourceLookup.GetString(525950);
            this.t4.DataType = typeof(double);
            this.t4.DefaultValue = 0D;
            // 
            // t5
            // 
            this.t5.AllowDBNull = false;
            this.t5.Caption = ResourceLookup.GetString(525964);
            this.t5.ColumnName = ResourceLookup.GetString(525976);
            this.t5.DataType = typeof(double);
            this.t5.DefaultValue = 0D;
            // 
            // t6
            // 
            this.t6.AllowDBNull = false;
            this.t6.ColumnName = ResourceLookup.GetString(525990);
            this.t6.DataType = typeof(double);
            this.t6.DefaultValue = 0D;
            // 
            // t7
            // 
            this.t7.AllowDBNull = false;
            this.t7.Caption = ResourceLookup.GetString(526004);
            this.t7.ColumnName = ResourceLookup.GetString(526016);
            this.t7.DataType = typeof(double);
            this.t7.DefaultValue = 0D;
            // 
            // t8
            // 
            this.t8.AllowDBNull = false;
            this.t8.Caption = ResourceLookup.GetString(526030);
            this.t8.ColumnName = ResourceLookup.GetString(526042);
            this.t8.DataType = typeof(double);
            this.t8.DefaultValue = 0D;
            // 
            // t9
            // 
            this.t9.AllowDBNull = false;
            this.t9.Caption = ResourceLookup.GetString(526056);
            this.t9.ColumnName = ResourceLookup.GetString(526068);
            this.t9.DataType = typeof(double);
            this.t9.DefaultValue = 0D;
            // 
            // cnDataTable
            // 
            this.cnDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.CnT1,
            this.CnT2,
            this.CnT3,
            this.CnT4,
            this.CnT5,
            this.CnW});
            this.cnDataTable.TableName = "cnDataTable";
            // 
            // CnT1
            // 
            this.CnT1.AllowDBNull = false;
            this.CnT1.Caption = ResourceLookup.GetString(526090);
            this.CnT1.ColumnName = ResourceLookup.GetString(526096);
            this.CnT1.DataType = typeof(double);
            this.CnT1.DefaultValue = 0D;
            // 
            // CnT2
            // 
            this.CnT2.Caption = ResourceLookup.GetString(526106);
            this.CnT2.ColumnName = ResourceLookup.GetString(526118);
            this.CnT2.DataType = typeof(double);
            this.CnT2.DefaultValue = 0D;
            // 
            // CnT3
            // 
            this.CnT3.Caption = ResourceLookup.GetString(526134);
            this.CnT3.ColumnName = ResourceLookup.GetString(526148);
            this.CnT3.DataType = typeof(double);
            this.CnT3.DefaultValue = 0D;
            // 
            // CnT4
            // 
            this.CnT4.AllowDBNull = false;
            this.CnT4.Caption = ResourceLookup.GetString(526166);
            this.CnT4.ColumnName = ResourceLookup.GetString(526182);
            this.CnT4.DataType = typeof(double);
            this.CnT4.DefaultValue = 0D;
            // 
            // CnT5
            // 
            this.CnT5.AllowDBNull = false;
            this.CnT5.Caption = ResourceLookup.GetString(526202);
            this.CnT5.ColumnName = ResourceLookup.GetString(526220);
            this.CnT5.DataType = typeof(double);
            this.CnT5.DefaultValue = 0D;
            // 
            // CnW
            // 
            this.CnW.AllowDBNull = false;
            this.CnW.Caption = ResourceLookup.GetString(526242);
            this.CnW.ColumnName = ResourceLookup.GetString(526266);
            this.CnW.DataType = typeof(double);
            this.CnW.DefaultValue = 0D;
            // 
            // phiDataTable
            // 
            this.phiDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.PhiT1,
            this.PhiT2,
            this.PhiT3,
            this.PhiT4,
            this.PhiT5,
            this.Wphi});
            this.phiDataTable.TableName = "phiDataTable";
            // 
            // PhiT1
            // 
            this.PhiT1.AllowDBNull = false;
            this.PhiT1.Caption = ResourceLookup.GetString(526306);
            this.PhiT1.ColumnName = ResourceLookup.GetString(526312);
            this.PhiT1.DataType = typeof(double);
            this.PhiT1.DefaultValue = 0D;
            // 
            // PhiT2
            // 
            this.PhiT2.AllowDBNull = false;
            this.PhiT2.Caption = ResourceLookup.GetString(526322);
            this.PhiT2.ColumnName = ResourceLookup.GetString(526334);
            this.PhiT2.DataType = typeof(double);
            this.PhiT2.DefaultValue = 0D;
            // 
            // PhiT3
            // 
            this.PhiT3.AllowDBNull = false;
            this.PhiT3.Caption = ResourceLookup.GetString(526350);
            this.PhiT3.ColumnName = ResourceLookup.GetString(526364);
            this.PhiT3.DataType = typeof(double);
            this.PhiT3.DefaultValue = 0D;
            // 
            // PhiT4
            // 
            this.PhiT4.AllowDBNull = false;
            this.PhiT4.Caption = ResourceLookup.GetString(526382);
            this.PhiT4.ColumnName = ResourceLookup.GetString(526398);
            this.PhiT4.DataType = typeof(double);
            this.PhiT4.DefaultValue = 0D;
            // 
            // PhiT5
            // 
            this.PhiT5.AllowDBNull = false;
            this.PhiT5.Caption = ResourceLookup.GetString(526418);
            this.PhiT5.ColumnName = ResourceLookup.GetString(526436);
            this.PhiT5.DataType = typeof(double);
            this.PhiT5.DefaultValue = 0D;
            // 
            // Wphi
            // 
            this.Wphi.AllowDBNull = false;
            this.Wphi.Caption = ResourceLookup.GetString(526458);
            this.Wphi.ColumnName = ResourceLookup.GetString(526482);
            this.Wphi.DataType = typeof(double);
            this.Wphi.DefaultValue = 0D;
            // 
            // wtabDataTable
            // 
            this.wtabDataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.W1N1,
            this.W1N2,
            this.W1N3,
            this.W1N4,
            this.W1N5,
            this.W23N1,
            this.W23N2,
            this.W23N3,
            this.W23N4,
            this.W23N5,
            this.W6N1,
            this.W6N2,
            this.W6N3,
            this.W6N4,
            this.Num});
            this.wtabDataTable.TableName = "wtabDataTable";
            // 
            // W1N1
            // 
            this.W1N1.AllowDBNull = false;
            this.W1N1.Caption = ResourceLookup.GetString(526522);
            this.W1N1.ColumnName = ResourceLookup.GetString(526534);
            this.W1N1.DataType = typeof(double);
            this.W1N1.DefaultValue = 0D;
            // 
            // W1N2
            // 
            this.W1N2.AllowDBNull = false;
            this.W1N2.Caption = ResourceLookup.GetString(526546);
            this.W1N2.ColumnName = ResourceLookup.GetString(526558);
            this.W1N2.DataType = typeof(double);
            this.W1N2.DefaultValue = 0D;
            // 
            // W1N3
            // 
            this.W1N3.AllowDBNull = false;
            this.W1N3.Caption = ResourceLookup.GetString(526570);
            this.W1N3.ColumnName = ResourceLookup.GetString(526582);
            this.W1N3.DataType = typeof(double);
            this.W1N3.DefaultValue = 0D;
            // 
            // W1N4
            // 
            this.W1N4.AllowDBNull = false;
            this.W1N4.Caption = ResourceLookup.GetString(526594);
            this.W1N4.ColumnName = ResourceLookup.GetString(526608);
            this.W1N4.DataType = typeof(double);
            this.W1N4.DefaultValue = 0D;
            // 
            // W1N5
            // 
            this.W1N5.AllowDBNull = false;
            this.W1N5.Caption = ResourceLookup.GetString(526622);
            this.W1N5.ColumnName = ResourceLookup.GetString(526636);
            this.W1N5.DataType = typeof(double);
            this.W1N5.DefaultValue = 0D;
            // 
            // W23N1
            // 
            this.W23N1.AllowDBNull = false;
            this.W23N1.Caption = ResourceLookup.GetString(526650);
            this.W23N1.ColumnName = ResourceLookup.GetString(526664);
            this.W23N1.DataType = typeof(double);
            this.W23N1.DefaultValue = 0D;
            // 
            // W23N2
            // 
            this.W23N2.AllowDBNull = false;
            this.W23N2.Caption = ResourceLookup.GetString(526678);
            this.W23N2.ColumnName = ResourceLookup.GetString(526692);
            this.W23N2.DataType = typeof(double);
            this.W23N2.DefaultValue = 0D;
            // 
            // W23N3
            // 
            this.W23N3.AllowDBNull = false;
            this.W23N3.Caption = ResourceLookup.GetString(526706);
            this.W23N3.ColumnName = ResourceLookup.GetString(526720);
            this.W23N3.DataType = typeof(double);
            this.W23N3.DefaultValue = 0D;
            // 
            // W23N4
            // 
            this.W23N4.AllowDBNull = false;
            this.W23N4.ColumnName = ResourceLookup.GetString(526734);
            this.W23N4.DataType = typeof(double);
            this.W23N4.DefaultValue = 0D;
            // 
            // W23N5
            // 
            this.W23N5.AllowDBNull = false;
            this.W23N5.Caption = ResourceLookup.GetString(526748);
            this.W23N5.ColumnName = ResourceLookup.GetString(526764);
            this.W23N5.DataType = typeof(double);
            this.W23N5.DefaultValue = 0D;
            // 
            // W6N1
            // 
            this.W6N1.AllowDBNull = false;
            this.W6N1.Caption = ResourceLookup.GetString(526780);
            this.W6N1.ColumnName = ResourceLookup.GetString(526796);
            this.W6N1.DataType = typeof(double);
            this.W6N1.DefaultValue = 0D;
            // 
            // W6N2
            // 
            this.W6N2.AllowDBNull = false;
            this.W6N2.Caption = ResourceLookup.GetString(526812);
            this.W6N2.ColumnName = ResourceLookup.GetString(526828);
            this.W6N2.DataType = typeof(double);
            this.W6N2.DefaultValue = 0D;
            // 
            // W6N3
            // 
            this.W6N3.AllowDBNull = false;
            this.W6N3.Caption = ResourceLookup.GetString(526844);
            this.W6N3.ColumnName = ResourceLookup.GetString(526856);
            this.W6N3.DataType = typeof(double);
            this.W6N3.DefaultValue = 0D;
            // 
            // W6N4
            // 
            this.W6N4.AllowDBNull = false;
            this.W6N4.ColumnName = ResourceLookup.GetString(526868);
            this.W6N4.DataType = typeof(double);
            this.W6N4.DefaultValue = 0D;
            // 
            // Num
            // 
            this.Num.AllowDBNull = false;
            this.Num.Caption = ResourceLookup.GetString(526878);
            this.Num.ColumnName = ResourceLookup.GetString(526904);
            this.Num.DataType = typeof(short);
            this.Num.DefaultValue = ((short)(0));
            // 
            // GammaTextBox
            // 
            this.GammaTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.GammaTextBox, ResourceLookup.GetString(526930));
            this.helpProvider.SetHelpLink(this.GammaTextBox, "");
            this.helpProvider.SetHelpTitle(this.GammaTextBox, ResourceLookup.GetString(526988));
            this.GammaTextBox.Location = new System.Drawing.Point(693, 535);
            this.GammaTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GammaTextBox.Name = "GammaTextBox";
            this.GammaTextBox.Size = new System.Drawing.Size(90, 23);
            this.GammaTextBox.TabIndex = 25;
            // 
            // gammaLabel
            // 
            this.gammaLabel.AutoSize = true;
            this.gammaLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.gammaLabel, ResourceLookup.GetString(527028));
            this.helpProvider.SetHelpLink(this.gammaLabel, "");
            this.helpProvider.SetHelpTitle(this.gammaLabel, ResourceLookup.GetString(527086));
            this.gammaLabel.Location = new System.Drawing.Point(3, 531);
            this.gammaLabel.Name = "gammaLabel";
            this.gammaLabel.Size = new System.Drawing.Size(292, 34);
            this.gammaLabel.TabIndex = 24;
            this.gammaLabel.Text = "Сcr., t/m3\r\n";
            this.gammaLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EstatCustomValueTextBox
            // 
            this.EstatCustomValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.EstatCustomValueTextBox, ResourceLookup.GetString(527162));
            this.helpProvider.SetHelpLink(this.EstatCustomValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.EstatCustomValueTextBox, ResourceLookup.GetString(527240));
            this.EstatCustomValueTextBox.Location = new System.Drawing.Point(693, 272);
            this.EstatCustomValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EstatCustomValueTextBox.Name = "EstatCustomValueTextBox";
            this.EstatCustomValueTextBox.Size = new System.Drawing.Size(90, 23);
            this.EstatCustomValueTextBox.TabIndex = 13;
            // 
            // CustomUTopXCheckBox
            // 
            this.CustomUTopXCheckBox.AutoSize = true;
            this.CustomUTopXCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CustomUTopXCheckBox, ResourceLookup.GetString(527312));
            this.helpProvider.SetHelpLink(this.CustomUTopXCheckBox, "");
            this.helpProvider.SetHelpTitle(this.CustomUTopXCheckBox, ResourceLookup.GetString(527480));
            this.CustomUTopXCheckBox.Location = new System.Drawing.Point(395, 272);
            this.CustomUTopXCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CustomUTopXCheckBox.Name = "CustomUTopXCheckBox";
            this.CustomUTopXCheckBox.Size = new System.Drawing.Size(292, 21);
            this.CustomUTopXCheckBox.TabIndex = 12;
            this.CustomUTopXCheckBox.Text = "<un-localized property>";
            this.CustomUTopXCheckBox.UseVisualStyleBackColor = true;
            this.CustomUTopXCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // CrSValueTextBox
            // 
            this.CrSValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CrSValueTextBox, ResourceLookup.GetString(527620));
            this.helpProvider.SetHelpLink(this.CrSValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.CrSValueTextBox, ResourceLookup.GetString(527670));
            this.CrSValueTextBox.Location = new System.Drawing.Point(693, 243);
            this.CrSValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CrSValueTextBox.Name = "CrSValueTextBox";
            this.CrSValueTextBox.Size = new System.Drawing.Size(90, 23);
            this.CrSValueTextBox.TabIndex = 9;
            // 
            // CustomCrSCheckBox
            // 
            this.CustomCrSCheckBox.AutoSize = true;
            this.CustomCrSCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CustomCrSCheckBox, ResourceLookup.GetString(527736));
            this.helpProvider.SetHelpLink(this.CustomCrSCheckBox, "");
            this.helpProvider.SetHelpTitle(this.CustomCrSCheckBox, ResourceLookup.GetString(527900));
            this.CustomCrSCheckBox.Location = new System.Drawing.Point(395, 243);
            this.CustomCrSCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CustomCrSCheckBox.Name = "CustomCrSCheckBox";
            this.CustomCrSCheckBox.Size = new System.Drawing.Size(292, 21);
            this.CustomCrSCheckBox.TabIndex = 8;
            this.CustomCrSCheckBox.Text = "<un-localized property>";
            this.CustomCrSCheckBox.UseVisualStyleBackColor = true;
            this.CustomCrSCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // CrLValueTextBox
            // 
            this.CrLValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CrLValueTextBox, ResourceLookup.GetString(528030));
            this.helpProvider.SetHelpLink(this.CrLValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.CrLValueTextBox, ResourceLookup.GetString(528098));
            this.CrLValueTextBox.Location = new System.Drawing.Point(301, 272);
            this.CrLValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CrLValueTextBox.Name = "CrLValueTextBox";
            this.CrLValueTextBox.Size = new System.Drawing.Size(88, 23);
            this.CrLValueTextBox.TabIndex = 11;
            // 
            // CustomCrLCheckBox
            // 
            this.CustomCrLCheckBox.AutoSize = true;
            this.CustomCrLCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CustomCrLCheckBox, ResourceLookup.GetString(528186));
            this.helpProvider.SetHelpLink(this.CustomCrLCheckBox, "");
            this.helpProvider.SetHelpTitle(this.CustomCrLCheckBox, ResourceLookup.GetString(528368));
            this.CustomCrLCheckBox.Location = new System.Drawing.Point(3, 272);
            this.CustomCrLCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CustomCrLCheckBox.Name = "CustomCrLCheckBox";
            this.CustomCrLCheckBox.Size = new System.Drawing.Size(292, 21);
            this.CustomCrLCheckBox.TabIndex = 10;
            this.CustomCrLCheckBox.Text = "<un-localized property>";
            this.CustomCrLCheckBox.UseVisualStyleBackColor = true;
            this.CustomCrLCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // EbendCustomValueTextBox
            // 
            this.EbendCustomValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.EbendCustomValueTextBox, ResourceLookup.GetString(528538));
            this.helpProvider.SetHelpLink(this.EbendCustomValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.EbendCustomValueTextBox, ResourceLookup.GetString(528620));
            this.EbendCustomValueTextBox.Location = new System.Drawing.Point(301, 243);
            this.EbendCustomValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EbendCustomValueTextBox.Name = "EbendCustomValueTextBox";
            this.EbendCustomValueTextBox.Size = new System.Drawing.Size(88, 23);
            this.EbendCustomValueTextBox.TabIndex = 7;
            // 
            // EbendCustomCheckBox
            // 
            this.EbendCustomCheckBox.AutoSize = true;
            this.EbendCustomCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.EbendCustomCheckBox, ResourceLookup.GetString(528696));
            this.helpProvider.SetHelpLink(this.EbendCustomCheckBox, "");
            this.helpProvider.SetHelpTitle(this.EbendCustomCheckBox, ResourceLookup.GetString(528892));
            this.EbendCustomCheckBox.Location = new System.Drawing.Point(3, 243);
            this.EbendCustomCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EbendCustomCheckBox.Name = "EbendCustomCheckBox";
            this.EbendCustomCheckBox.Size = new System.Drawing.Size(292, 21);
            this.EbendCustomCheckBox.TabIndex = 6;
            this.EbendCustomCheckBox.Text = "Ebend. sleeper support, kg×cm2";
            this.EbendCustomCheckBox.UseVisualStyleBackColor = true;
            this.EbendCustomCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // EbendLinearGroupBox
            // 
            this.screenTableLayoutPanel.SetColumnSpan(this.EbendLinearGroupBox, 4);
            this.EbendLinearGroupBox.Controls.Add(this.EbendLinearGridView);
            this.EbendLinearGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.EbendLinearGroupBox, ResourceLookup.GetString(529024));
            this.helpProvider.SetHelpLink(this.EbendLinearGroupBox, "");
            this.helpProvider.SetHelpTitle(this.EbendLinearGroupBox, ResourceLookup.GetString(529174));
            this.EbendLinearGroupBox.Location = new System.Drawing.Point(3, 167);
            this.EbendLinearGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EbendLinearGroupBox.Name = ResourceLookup.GetString(529210);
            this.EbendLinearGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EbendLinearGroupBox.Size = new System.Drawing.Size(780, 68);
            this.EbendLinearGroupBox.TabIndex = 5;
            this.EbendLinearGroupBox.TabStop = false;
            this.EbendLinearGroupBox.Text = ResourceLookup.GetString(529220);
            // 
            // EbendLinearGridView
            // 
            this.EbendLinearGridView.AllowUserToAddRows = false;
            this.EbendLinearGridView.AllowUserToDeleteRows = false;
            this.EbendLinearGridView.AllowUserToResizeRows = false;
            this.EbendLinearGridView.AutoGenerateColumns = false;
            this.EbendLinearGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.EbendLinearGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.EbendLinearGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EbendLinearGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.EbendLinearGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ebendColumn0,
            this.ebendColumn1,
            this.ebendColumn2,
            this.ebendColumn3,
            this.ebendColumn4,
            this.ebendColumn5,
            this.ebendColumn6,
            this.ebendColumn7,
            this.ebendColumn8,
            this.ebendColumn9});
            this.EbendLinearGridView.DataMember = "ebendDataTable";
            this.EbendLinearGridView.DataSource = this.roadBedLinkedGroundDataSet;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.EbendLinearGridView.DefaultCellStyle = dataGridViewCellStyle1;
            this.EbendLinearGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.EbendLinearGridView, "");
            this.helpProvider.SetHelpLink(this.EbendLinearGridView, "");
            this.helpProvider.SetHelpTitle(this.EbendLinearGridView, "");
            this.EbendLinearGridView.Location = new System.Drawing.Point(3, 20);
            this.EbendLinearGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.EbendLinearGridView.MultiSelect = false;
            this.EbendLinearGridView.Name = ResourceLookup.GetString(529346);
            this.EbendLinearGridView.ReadOnly = true;
            this.EbendLinearGridView.RowTemplate.Height = 20;
            this.EbendLinearGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.EbendLinearGridView.Size = new System.Drawing.Size(774, 44);
            this.EbendLinearGridView.TabIndex = 0;
            this.EbendLinearGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ebendLinearGridView_DataError);
            // 
            // ebendColumn0
            // 
            this.ebendColumn0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn0.DataPropertyName = ResourceLookup.GetString(529358);
            this.ebendColumn0.FillWeight = 1F;
            this.ebendColumn0.HeaderText = ResourceLookup.GetString(529372);
            this.ebendColumn0.Name = ResourceLookup.GetString(529384);
            this.ebendColumn0.ReadOnly = true;
            this.ebendColumn0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn0.ToolTipText = ResourceLookup.GetString(529448);
            // 
            // ebendColumn1
            // 
            this.ebendColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn1.DataPropertyName = ResourceLookup.GetString(529460);
            this.ebendColumn1.FillWeight = 1F;
            this.ebendColumn1.HeaderText = ResourceLookup.GetString(529474);
            this.ebendColumn1.Name = ResourceLookup.GetString(529486);
            this.ebendColumn1.ReadOnly = true;
            this.ebendColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn1.ToolTipText = ResourceLookup.GetString(529550);
            // 
            // ebendColumn2
            // 
            this.ebendColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn2.DataPropertyName = ResourceLookup.GetString(529562);
            this.ebendColumn2.FillWeight = 1F;
            this.ebendColumn2.HeaderText = ResourceLookup.GetString(529576);
            this.ebendColumn2.Name = ResourceLookup.GetString(529588);
            this.ebendColumn2.ReadOnly = true;
            this.ebendColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn2.ToolTipText = ResourceLookup.GetString(529652);
            // 
            // ebendColumn3
            // 
            this.ebendColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn3.DataPropertyName = ResourceLookup.GetString(529664);
            this.ebendColumn3.FillWeight = 1F;
            this.ebendColumn3.HeaderText = ResourceLookup.GetString(529678);
            this.ebendColumn3.Name = ResourceLookup.GetString(529690);
            this.ebendColumn3.ReadOnly = true;
            this.ebendColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn3.ToolTipText = ResourceLookup.GetString(529754);
            // 
            // ebendColumn4
            // 
            this.ebendColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn4.DataPropertyName = ResourceLookup.GetString(529766);
            this.ebendColumn4.FillWeight = 1F;
            this.ebendColumn4.HeaderText = ResourceLookup.GetString(529780);
            this.ebendColumn4.Name = ResourceLookup.GetString(529792);
            this.ebendColumn4.ReadOnly = true;
            this.ebendColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn4.ToolTipText = ResourceLookup.GetString(529856);
            // 
            // ebendColumn5
            // 
            this.ebendColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn5.DataPropertyName = ResourceLookup.GetString(529868);
            this.ebendColumn5.FillWeight = 1F;
            this.ebendColumn5.HeaderText = ResourceLookup.GetString(529882);
            this.ebendColumn5.Name = ResourceLookup.GetString(529894);
            this.ebendColumn5.ReadOnly = true;
            this.ebendColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn5.ToolTipText = ResourceLookup.GetString(529958);
            // 
            // ebendColumn6
            // 
            this.ebendColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn6.DataPropertyName = ResourceLookup.GetString(529970);
            this.ebendColumn6.FillWeight = 1F;
            this.ebendColumn6.HeaderText = ResourceLookup.GetString(529984);
            this.ebendColumn6.Name = ResourceLookup.GetString(529996);
            this.ebendColumn6.ReadOnly = true;
            this.ebendColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn6.ToolTipText = ResourceLookup.GetString(530060);
            // 
            // ebendColumn7
            // 
            this.ebendColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn7.DataPropertyName = ResourceLookup.GetString(530072);
            this.ebendColumn7.FillWeight = 1F;
            this.ebendColumn7.HeaderText = ResourceLookup.GetString(530086);
            this.ebendColumn7.Name = ResourceLookup.GetString(530098);
            this.ebendColumn7.ReadOnly = true;
            this.ebendColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn7.ToolTipText = ResourceLookup.GetString(530162);
            // 
            // ebendColumn8
            // 
            this.ebendColumn8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn8.DataPropertyName = ResourceLookup.GetString(530174);
            this.ebendColumn8.FillWeight = 1F;
            this.ebendColumn8.HeaderText = ResourceLookup.GetString(530188);
            this.ebendColumn8.Name = ResourceLookup.GetString(530200);
            this.ebendColumn8.ReadOnly = true;
            this.ebendColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn8.ToolTipText = ResourceLookup.GetString(530264);
            // 
            // ebendColumn9
            // 
            this.ebendColumn9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ebendColumn9.DataPropertyName = ResourceLookup.GetString(530276);
            this.ebendColumn9.FillWeight = 1F;
            this.ebendColumn9.HeaderText = ResourceLookup.GetString(530290);
            this.ebendColumn9.Name = ResourceLookup.GetString(530302);
            this.ebendColumn9.ReadOnly = true;
            this.ebendColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ebendColumn9.ToolTipText = ResourceLookup.GetString(530366);
            // 
            // cnLinearValueTextBox
            // 
            this.cnLinearValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.cnLinearValueTextBox, ResourceLookup.GetString(530378));
            this.helpProvider.SetHelpLink(this.cnLinearValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.cnLinearValueTextBox, ResourceLookup.GetString(530428));
            this.cnLinearValueTextBox.Location = new System.Drawing.Point(301, 477);
            this.cnLinearValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cnLinearValueTextBox.Name = "cnLinearValueTextBox";
            this.cnLinearValueTextBox.Size = new System.Drawing.Size(88, 23);
            this.cnLinearValueTextBox.TabIndex = 17;
            // 
            // cnLinearUseValueCheckBox
            // 
            this.cnLinearUseValueCheckBox.AutoSize = true;
            this.cnLinearUseValueCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.cnLinearUseValueCheckBox, ResourceLookup.GetString(530486));
            this.helpProvider.SetHelpLink(this.cnLinearUseValueCheckBox, "");
            this.helpProvider.SetHelpTitle(this.cnLinearUseValueCheckBox, ResourceLookup.GetString(530722));
            this.cnLinearUseValueCheckBox.Location = new System.Drawing.Point(3, 477);
            this.cnLinearUseValueCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cnLinearUseValueCheckBox.Name = "cnLinearUseValueCheckBox";
            this.cnLinearUseValueCheckBox.Size = new System.Drawing.Size(292, 21);
            this.cnLinearUseValueCheckBox.TabIndex = 16;
            this.cnLinearUseValueCheckBox.Text = "<un-localized property>";
            this.cnLinearUseValueCheckBox.UseVisualStyleBackColor = true;
            this.cnLinearUseValueCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // CnStaticValueTextBox
            // 
            this.CnStaticValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CnStaticValueTextBox, ResourceLookup.GetString(530824));
            this.helpProvider.SetHelpLink(this.CnStaticValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.CnStaticValueTextBox, ResourceLookup.GetString(530952));
            this.CnStaticValueTextBox.Location = new System.Drawing.Point(301, 506);
            this.CnStaticValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CnStaticValueTextBox.Name = ResourceLookup.GetString(530996);
            this.CnStaticValueTextBox.Size = new System.Drawing.Size(88, 23);
            this.CnStaticValueTextBox.TabIndex = 21;
            // 
            // useHydrostaticPressCheckBox
            // 
            this.useHydrostaticPressCheckBox.AutoSize = true;
            this.useHydrostaticPressCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.useHydrostaticPressCheckBox, ResourceLookup.GetString(531022));
            this.helpProvider.SetHelpLink(this.useHydrostaticPressCheckBox, "");
            this.helpProvider.SetHelpTitle(this.useHydrostaticPressCheckBox, ResourceLookup.GetString(531200));
            this.useHydrostaticPressCheckBox.Location = new System.Drawing.Point(3, 506);
            this.useHydrostaticPressCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.useHydrostaticPressCheckBox.Name = "useHydrostaticPressCheckBox";
            this.useHydrostaticPressCheckBox.Size = new System.Drawing.Size(292, 21);
            this.useHydrostaticPressCheckBox.TabIndex = 20;
            this.useHydrostaticPressCheckBox.Text = "Use hydrostatic pressure";
            this.useHydrostaticPressCheckBox.UseVisualStyleBackColor = true;
            this.useHydrostaticPressCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // cnLinearStepGroupBox
            // 
            this.screenTableLayoutPanel.SetColumnSpan(this.cnLinearStepGroupBox, 2);
            this.cnLinearStepGroupBox.Controls.Add(this.cnLinearGridView);
            this.cnLinearStepGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.cnLinearStepGroupBox, ResourceLookup.GetString(531356));
            this.helpProvider.SetHelpLink(this.cnLinearStepGroupBox, "");
            this.helpProvider.SetHelpTitle(this.cnLinearStepGroupBox, ResourceLookup.GetString(531524));
            this.cnLinearStepGroupBox.Location = new System.Drawing.Point(3, 301);
            this.cnLinearStepGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cnLinearStepGroupBox.Name = "cnLinearStepGroupBox";
            this.cnLinearStepGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cnLinearStepGroupBox.Size = new System.Drawing.Size(386, 168);
            this.cnLinearStepGroupBox.TabIndex = 14;
            this.cnLinearStepGroupBox.TabStop = false;
            this.cnLinearStepGroupBox.Text = "Hydrostatic pressure versus geometric step";
            // 
            // cnLinearGridView
            // 
            this.cnLinearGridView.AllowUserToAddRows = false;
            this.cnLinearGridView.AllowUserToDeleteRows = false;
            this.cnLinearGridView.AllowUserToResizeRows = false;
            this.cnLinearGridView.AutoGenerateColumns = false;
            this.cnLinearGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.cnLinearGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.cnLinearGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.cnLinearGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cnLinearGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cnColumn0,
            this.cnColumn1,
            this.cnColumn2,
            this.cnColumn3,
            this.cnColumn4,
            this.cnColumn5});
            this.cnLinearGridView.DataMember = "cnDataTable";
            this.cnLinearGridView.DataSource = this.roadBedLinkedGroundDataSet;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.cnLinearGridView.DefaultCellStyle = dataGridViewCellStyle2;
            this.cnLinearGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.cnLinearGridView, "");
            this.helpProvider.SetHelpLink(this.cnLinearGridView, "");
            this.helpProvider.SetHelpTitle(this.cnLinearGridView, "");
            this.cnLinearGridView.Location = new System.Drawing.Point(3, 20);
            this.cnLinearGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cnLinearGridView.MultiSelect = false;
            this.cnLinearGridView.Name = "cnLinearGridView";
            this.cnLinearGridView.RowHeadersVisible = false;
            this.cnLinearGridView.RowTemplate.Height = 20;
            this.cnLinearGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.cnLinearGridView.Size = new System.Drawing.Size(380, 144);
            this.cnLinearGridView.TabIndex = 0;
            this.cnLinearGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ebendLinearGridView_DataError);
            // 
            // cnColumn0
            // 
            this.cnColumn0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.cnColumn0.DataPropertyName = ResourceLookup.GetString(531710);
            this.cnColumn0.FillWeight = 1F;
            this.cnColumn0.HeaderText = "";
            this.cnColumn0.MinimumWidth = 40;
            this.cnColumn0.Name = ResourceLookup.GetString(531738);
            this.cnColumn0.ReadOnly = true;
            this.cnColumn0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cnColumn0.ToolTipText = ResourceLookup.GetString(531808);
            this.cnColumn0.Width = 40;
            // 
            // cnColumn1
            // 
            this.cnColumn1.DataPropertyName = ResourceLookup.GetString(531868);
            this.cnColumn1.FillWeight = 1F;
            this.cnColumn1.HeaderText = ResourceLookup.GetString(531878);
            this.cnColumn1.Name = ResourceLookup.GetString(531884);
            this.cnColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cnColumn1.ToolTipText = ResourceLookup.GetString(531944);
            // 
            // cnColumn2
            // 
            this.cnColumn2.DataPropertyName = ResourceLookup.GetString(531950);
            this.cnColumn2.FillWeight = 1F;
            this.cnColumn2.HeaderText = ResourceLookup.GetString(531966);
            this.cnColumn2.Name = ResourceLookup.GetString(531978);
            this.cnColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cnColumn2.ToolTipText = ResourceLookup.GetString(532044);
            // 
            // cnColumn3
            // 
            this.cnColumn3.DataPropertyName = ResourceLookup.GetString(532056);
            this.cnColumn3.FillWeight = 1F;
            this.cnColumn3.HeaderText = ResourceLookup.GetString(532074);
            this.cnColumn3.Name = ResourceLookup.GetString(532088);
            this.cnColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cnColumn3.ToolTipText = ResourceLookup.GetString(532156);
            // 
            // cnColumn4
            // 
            this.cnColumn4.DataPropertyName = ResourceLookup.GetString(532170);
            this.cnColumn4.FillWeight = 1F;
            this.cnColumn4.HeaderText = ResourceLookup.GetString(532190);
            this.cnColumn4.Name = ResourceLookup.GetString(532206);
            this.cnColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cnColumn4.ToolTipText = ResourceLookup.GetString(532276);
            // 
            // cnColumn5
            // 
            this.cnColumn5.DataPropertyName = ResourceLookup.GetString(532292);
            this.cnColumn5.FillWeight = 1F;
            this.cnColumn5.HeaderText = ResourceLookup.GetString(532314);
            this.cnColumn5.Name = ResourceLookup.GetString(532332);
            this.cnColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cnColumn5.ToolTipText = ResourceLookup.GetString(532404);
            // 
            // PhiLinearValueTextBox
            // 
            this.PhiLinearValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.PhiLinearValueTextBox, ResourceLookup.GetString(532422));
            this.helpProvider.SetHelpLink(this.PhiLinearValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.PhiLinearValueTextBox, ResourceLookup.GetString(532500));
            this.PhiLinearValueTextBox.Location = new System.Drawing.Point(693, 477);
            this.PhiLinearValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PhiLinearValueTextBox.Name = "PhiLinearValueTextBox";
            this.PhiLinearValueTextBox.Size = new System.Drawing.Size(90, 23);
            this.PhiLinearValueTextBox.TabIndex = 19;
            // 
            // PhiLinearUseValueCheckBox
            // 
            this.PhiLinearUseValueCheckBox.AutoSize = true;
            this.PhiLinearUseValueCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.PhiLinearUseValueCheckBox, ResourceLookup.GetString(532550));
            this.helpProvider.SetHelpLink(this.PhiLinearUseValueCheckBox, "");
            this.helpProvider.SetHelpTitle(this.PhiLinearUseValueCheckBox, ResourceLookup.GetString(532814));
            this.PhiLinearUseValueCheckBox.Location = new System.Drawing.Point(395, 477);
            this.PhiLinearUseValueCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PhiLinearUseValueCheckBox.Name = "PhiLinearUseValueCheckBox";
            this.PhiLinearUseValueCheckBox.Size = new System.Drawing.Size(292, 21);
            this.PhiLinearUseValueCheckBox.TabIndex = 18;
            this.PhiLinearUseValueCheckBox.Text = "<un-localized property>";
            this.PhiLinearUseValueCheckBox.UseVisualStyleBackColor = true;
            this.PhiLinearUseValueCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // PhiStaticValueTextBox
            // 
            this.PhiStaticValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.PhiStaticValueTextBox, ResourceLookup.GetString(532906));
            this.helpProvider.SetHelpLink(this.PhiStaticValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.PhiStaticValueTextBox, ResourceLookup.GetString(533044));
            this.PhiStaticValueTextBox.Location = new System.Drawing.Point(693, 506);
            this.PhiStaticValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PhiStaticValueTextBox.Name = "PhiStaticValueTextBox";
            this.PhiStaticValueTextBox.Size = new System.Drawing.Size(90, 23);
            this.PhiStaticValueTextBox.TabIndex = 23;
            // 
            // PhiStaticUseValueCheckBox
            // 
            this.PhiStaticUseValueCheckBox.AutoSize = true;
            this.PhiStaticUseValueCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.PhiStaticUseValueCheckBox, ResourceLookup.GetString(533106));
            this.helpProvider.SetHelpLink(this.PhiStaticUseValueCheckBox, "");
            this.helpProvider.SetHelpTitle(this.PhiStaticUseValueCheckBox, ResourceLookup.GetString(533312));
            this.PhiStaticUseValueCheckBox.Location = new System.Drawing.Point(395, 506);
            this.PhiStaticUseValueCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PhiStaticUseValueCheckBox.Name = "PhiStaticUseValueCheckBox";
            this.PhiStaticUseValueCheckBox.Size = new System.Drawing.Size(292, 21);
            this.PhiStaticUseValueCheckBox.TabIndex = 22;
            this.PhiStaticUseValueCheckBox.Text = "<un-localized property>";
            this.PhiStaticUseValueCheckBox.UseVisualStyleBackColor = true;
            this.PhiStaticUseValueCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // PhiLinearGroupBox
            // 
            this.screenTableLayoutPanel.SetColumnSpan(this.PhiLinearGroupBox, 2);
            this.PhiLinearGroupBox.Controls.Add(this.PhiLinearDataGridView);
            this.PhiLinearGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.PhiLinearGroupBox, ResourceLookup.GetString(533458));
            this.helpProvider.SetHelpLink(this.PhiLinearGroupBox, "");
            this.helpProvider.SetHelpTitle(this.PhiLinearGroupBox, ResourceLookup.GetString(533616));
            this.PhiLinearGroupBox.Location = new System.Drawing.Point(395, 301);
            this.PhiLinearGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PhiLinearGroupBox.Name = "PhiLinearGroupBox";
            this.PhiLinearGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PhiLinearGroupBox.Size = new System.Drawing.Size(388, 168);
            this.PhiLinearGroupBox.TabIndex = 15;
            this.PhiLinearGroupBox.TabStop = false;
            this.PhiLinearGroupBox.Text = "Resistance properties of soils by geometric ranges, (CSN 734506)";
            // 
            // PhiLinearDataGridView
            // 
            this.PhiLinearDataGridView.AllowUserToAddRows = false;
            this.PhiLinearDataGridView.AllowUserToDeleteRows = false;
            this.PhiLinearDataGridView.AllowUserToResizeRows = false;
            this.PhiLinearDataGridView.AutoGenerateColumns = false;
            this.PhiLinearDataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.PhiLinearDataGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.PhiLinearDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.PhiLinearDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.PhiLinearDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.phiColumn0,
            this.phiColumn1,
            this.phiColumn2,
            this.phiColumn3,
            this.phiColumn4,
            this.phiColumn5});
            this.PhiLinearDataGridView.DataMember = "phiDataTable";
            this.PhiLinearDataGridView.DataSource = this.roadBedLinkedGroundDataSet;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.PhiLinearDataGridView.DefaultCellStyle = dataGridViewCellStyle3;
            this.PhiLinearDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.PhiLinearDataGridView, "");
            this.helpProvider.SetHelpLink(this.PhiLinearDataGridView, "");
            this.helpProvider.SetHelpTitle(this.PhiLinearDataGridView, "");
            this.PhiLinearDataGridView.Location = new System.Drawing.Point(3, 20);
            this.PhiLinearDataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.PhiLinearDataGridView.MultiSelect = false;
            this.PhiLinearDataGridView.Name = "PhiLinearDataGridView";
            this.PhiLinearDataGridView.RowHeadersVisible = false;
            this.PhiLinearDataGridView.RowTemplate.Height = 20;
            this.PhiLinearDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.PhiLinearDataGridView.Size = new System.Drawing.Size(382, 144);
            this.PhiLinearDataGridView.TabIndex = 0;
            this.PhiLinearDataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ebendLinearGridView_DataError);
            // 
            // phiColumn0
            // 
            this.phiColumn0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.phiColumn0.DataPropertyName = ResourceLookup.GetString(533844);
            this.phiColumn0.FillWeight = 1F;
            this.phiColumn0.HeaderText = "";
            this.phiColumn0.MinimumWidth = 40;
            this.phiColumn0.Name = ResourceLookup.GetString(533872);
            this.phiColumn0.ReadOnly = true;
            this.phiColumn0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.phiColumn0.ToolTipText = ResourceLookup.GetString(533944);
            this.phiColumn0.Width = 40;
            // 
            // phiColumn1
            // 
            this.phiColumn1.DataPropertyName = ResourceLookup.GetString(534004);
            this.phiColumn1.FillWeight = 1F;
            this.phiColumn1.HeaderText = ResourceLookup.GetString(534014);
            this.phiColumn1.Name = ResourceLookup.GetString(534020);
            this.phiColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.phiColumn1.ToolTipText = ResourceLookup.GetString(534082);
            // 
            // phiColumn2
            // 
            this.phiColumn2.DataPropertyName = ResourceLookup.GetString(534088);
            this.phiColumn2.FillWeight = 1F;
            this.phiColumn2.HeaderText = ResourceLookup.GetString(534104);
            this.phiColumn2.Name = ResourceLookup.GetString(534116);
            this.phiColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.phiColumn2.ToolTipText = ResourceLookup.GetString(534184);
            // 
            // phiColumn3
            // 
            this.phiColumn3.DataPropertyName = ResourceLookup.GetString(534196);
            this.phiColumn3.FillWeight = 1F;
            this.phiColumn3.HeaderText = ResourceLookup.GetString(534214);
            this.phiColumn3.Name = ResourceLookup.GetString(534228);
            this.phiColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.phiColumn3.ToolTipText = ResourceLookup.GetString(534298);
            // 
            // phiColumn4
            // 
            this.phiColumn4.DataPropertyName = ResourceLookup.GetString(534312);
            this.phiColumn4.FillWeight = 1F;
            this.phiColumn4.HeaderText = ResourceLookup.GetString(534332);
            this.phiColumn4.Name = ResourceLookup.GetString(534348);
            this.phiColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.phiColumn4.ToolTipText = ResourceLookup.GetString(534420);
            // 
            // phiColumn5
            // 
            this.phiColumn5.DataPropertyName = ResourceLookup.GetString(534436);
            this.phiColumn5.FillWeight = 1F;
            this.phiColumn5.HeaderText = ResourceLookup.GetString(534458);
            this.phiColumn5.Name = ResourceLookup.GetString(534476);
            this.phiColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.phiColumn5.ToolTipText = ResourceLookup.GetString(534550);
            // 
            // WtabUseValueCheckBox
            // 
            this.WtabUseValueCheckBox.AutoSize = true;
            this.screenTableLayoutPanel.SetColumnSpan(this.WtabUseValueCheckBox, 2);
            this.WtabUseValueCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.WtabUseValueCheckBox, ResourceLookup.GetString(534568));
            this.helpProvider.SetHelpLink(this.WtabUseValueCheckBox, "");
            this.helpProvider.SetHelpTitle(this.WtabUseValueCheckBox, ResourceLookup.GetString(534796));
            this.WtabUseValueCheckBox.Location = new System.Drawing.Point(3, 138);
            this.WtabUseValueCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.WtabUseValueCheckBox.Name = "WtabUseValueCheckBox";
            this.WtabUseValueCheckBox.Size = new System.Drawing.Size(386, 21);
            this.WtabUseValueCheckBox.TabIndex = 3;
            this.WtabUseValueCheckBox.Text = "<un-localized property>";
            this.WtabUseValueCheckBox.UseVisualStyleBackColor = true;
            this.WtabUseValueCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // WtabPolinomGroupBox
            // 
            this.screenTableLayoutPanel.SetColumnSpan(this.WtabPolinomGroupBox, 4);
            this.WtabPolinomGroupBox.Controls.Add(this.wtabPolynomGridView);
            this.WtabPolinomGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.WtabPolinomGroupBox, ResourceLookup.GetString(534960));
            this.helpProvider.SetHelpLink(this.WtabPolinomGroupBox, "");
            this.helpProvider.SetHelpTitle(this.WtabPolinomGroupBox, ResourceLookup.GetString(535124));
            this.WtabPolinomGroupBox.Location = new System.Drawing.Point(3, 33);
            this.WtabPolinomGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.WtabPolinomGroupBox.Name = "WtabPolinomGroupBox";
            this.WtabPolinomGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.WtabPolinomGroupBox.Size = new System.Drawing.Size(780, 97);
            this.WtabPolinomGroupBox.TabIndex = 2;
            this.WtabPolinomGroupBox.TabStop = false;
            this.WtabPolinomGroupBox.Text = "Water table versus polynomial dependency on geometric step";
            // 
            // wtabPolynomGridView
            // 
            this.wtabPolynomGridView.AllowUserToAddRows = false;
            this.wtabPolynomGridView.AllowUserToDeleteRows = false;
            this.wtabPolynomGridView.AllowUserToResizeRows = false;
            this.wtabPolynomGridView.AutoGenerateColumns = false;
            this.wtabPolynomGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.wtabPolynomGridView.BackgroundColor = System.Drawing.SystemColors.Window;
            this.wtabPolynomGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.wtabPolynomGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.wtabPolynomGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.wtabColumn0,
            this.wtabColumn1,
            this.wtabColumn2,
            this.wtabColumn3,
            this.wtabColumn4,
            this.wtabColumn5,
            this.wtabColumn6,
            this.wtabColumn7,
            this.wtabColumn8,
            this.wtabColumn9,
            this.wtabColumn10,
            this.wtabColumn11,
            this.wtabColumn12,
            this.wtabColumn13,
            this.wtabColumn14});
            this.wtabPolynomGridView.DataMember = "wtabDataTable";
            this.wtabPolynomGridView.DataSource = this.roadBedLinkedGroundDataSet;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.wtabPolynomGridView.DefaultCellStyle = dataGridViewCellStyle4;
            this.wtabPolynomGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.wtabPolynomGridView, "");
            this.helpProvider.SetHelpLink(this.wtabPolynomGridView, "");
            this.helpProvider.SetHelpTitle(this.wtabPolynomGridView, "");
            this.wtabPolynomGridView.Location = new System.Drawing.Point(3, 20);
            this.wtabPolynomGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wtabPolynomGridView.MultiSelect = false;
            this.wtabPolynomGridView.Name = "wtabPolynomGridView";
            this.wtabPolynomGridView.RowHeadersVisible = false;
            this.wtabPolynomGridView.RowTemplate.Height = 20;
            this.wtabPolynomGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.wtabPolynomGridView.Size = new System.Drawing.Size(774, 73);
            this.wtabPolynomGridView.TabIndex = 0;
            this.wtabPolynomGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ebendLinearGridView_DataError);
            // 
            // wtabColumn0
            // 
            this.wtabColumn0.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.wtabColumn0.DataPropertyName = ResourceLookup.GetString(535376);
            this.wtabColumn0.FillWeight = 1F;
            this.wtabColumn0.HeaderText = "";
            this.wtabColumn0.MinimumWidth = 40;
            this.wtabColumn0.Name = ResourceLookup.GetString(535402);
            this.wtabColumn0.ReadOnly = true;
            this.wtabColumn0.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn0.ToolTipText = ResourceLookup.GetString(535464);
            this.wtabColumn0.Width = 40;
            // 
            // wtabColumn1
            // 
            this.wtabColumn1.DataPropertyName = ResourceLookup.GetString(535550);
            this.wtabColumn1.FillWeight = 1F;
            this.wtabColumn1.HeaderText = ResourceLookup.GetString(535562);
            this.wtabColumn1.Name = ResourceLookup.GetString(535572);
            this.wtabColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn1.ToolTipText = ResourceLookup.GetString(535634);
            // 
            // wtabColumn2
            // 
            this.wtabColumn2.DataPropertyName = ResourceLookup.GetString(535652);
            this.wtabColumn2.FillWeight = 1F;
            this.wtabColumn2.HeaderText = ResourceLookup.GetString(535664);
            this.wtabColumn2.Name = ResourceLookup.GetString(535674);
            this.wtabColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn2.ToolTipText = ResourceLookup.GetString(535736);
            // 
            // wtabColumn3
            // 
            this.wtabColumn3.DataPropertyName = ResourceLookup.GetString(535754);
            this.wtabColumn3.FillWeight = 1F;
            this.wtabColumn3.HeaderText = ResourceLookup.GetString(535766);
            this.wtabColumn3.Name = ResourceLookup.GetString(535776);
            this.wtabColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn3.ToolTipText = ResourceLookup.GetString(535838);
            // 
            // wtabColumn4
            // 
            this.wtabColumn4.DataPropertyName = ResourceLookup.GetString(535856);
            this.wtabColumn4.FillWeight = 1F;
            this.wtabColumn4.HeaderText = ResourceLookup.GetString(535870);
            this.wtabColumn4.Name = ResourceLookup.GetString(535882);
            this.wtabColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn4.ToolTipText = ResourceLookup.GetString(535946);
            // 
            // wtabColumn5
            // 
            this.wtabColumn5.DataPropertyName = ResourceLookup.GetString(535966);
            this.wtabColumn5.FillWeight = 1F;
            this.wtabColumn5.HeaderText = ResourceLookup.GetString(535980);
            this.wtabColumn5.Name = ResourceLookup.GetString(535992);
            this.wtabColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn5.ToolTipText = ResourceLookup.GetString(536056);
            // 
            // wtabColumn6
            // 
            this.wtabColumn6.DataPropertyName = ResourceLookup.GetString(536076);
            this.wtabColumn6.FillWeight = 1F;
            this.wtabColumn6.HeaderText = ResourceLookup.GetString(536090);
            this.wtabColumn6.Name = ResourceLookup.GetString(536102);
            this.wtabColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn6.ToolTipText = ResourceLookup.GetString(536166);
            // 
            // wtabColumn7
            // 
            this.wtabColumn7.DataPropertyName = ResourceLookup.GetString(536186);
            this.wtabColumn7.FillWeight = 1F;
            this.wtabColumn7.HeaderText = ResourceLookup.GetString(536200);
            this.wtabColumn7.Name = ResourceLookup.GetString(536212);
            this.wtabColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn7.ToolTipText = ResourceLookup.GetString(536276);
            // 
            // wtabColumn8
            // 
            this.wtabColumn8.DataPropertyName = ResourceLookup.GetString(536296);
            this.wtabColumn8.FillWeight = 1F;
            this.wtabColumn8.HeaderText = ResourceLookup.GetString(536310);
            this.wtabColumn8.Name = ResourceLookup.GetString(536322);
            this.wtabColumn8.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn8.ToolTipText = ResourceLookup.GetString(536386);
            // 
            // wtabColumn9
            // 
            this.wtabColumn9.DataPropertyName = ResourceLookup.GetString(536406);
            this.wtabColumn9.FillWeight = 1F;
            this.wtabColumn9.HeaderText = ResourceLookup.GetString(536420);
            this.wtabColumn9.Name = ResourceLookup.GetString(536432);
            this.wtabColumn9.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn9.ToolTipText = ResourceLookup.GetString(536496);
            // 
            // wtabColumn10
            // 
            this.wtabColumn10.DataPropertyName = ResourceLookup.GetString(536516);
            this.wtabColumn10.FillWeight = 1F;
            this.wtabColumn10.HeaderText = ResourceLookup.GetString(536532);
            this.wtabColumn10.Name = ResourceLookup.GetString(536546);
            this.wtabColumn10.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn10.ToolTipText = ResourceLookup.GetString(536612);
            // 
            // wtabColumn11
            // 
            this.wtabColumn11.DataPropertyName = ResourceLookup.GetString(536634);
            this.wtabColumn11.FillWeight = 1F;
            this.wtabColumn11.HeaderText = ResourceLookup.GetString(536650);
            this.wtabColumn11.Name = ResourceLookup.GetString(536664);
            this.wtabColumn11.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn11.ToolTipText = ResourceLookup.GetString(536730);
            // 
            // wtabColumn12
            // 
            this.wtabColumn12.DataPropertyName = ResourceLookup.GetString(536752);
            this.wtabColumn12.FillWeight = 1F;
            this.wtabColumn12.HeaderText = ResourceLookup.GetString(536768);
            this.wtabColumn12.Name = ResourceLookup.GetString(536782);
            this.wtabColumn12.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn12.ToolTipText = ResourceLookup.GetString(536848);
            // 
            // wtabColumn13
            // 
            this.wtabColumn13.DataPropertyName = ResourceLookup.GetString(536870);
            this.wtabColumn13.FillWeight = 1F;
            this.wtabColumn13.HeaderText = ResourceLookup.GetString(536882);
            this.wtabColumn13.Name = ResourceLookup.GetString(536890);
            this.wtabColumn13.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn13.ToolTipText = ResourceLookup.GetString(536952);
            // 
            // wtabColumn14
            // 
            this.wtabColumn14.DataPropertyName = ResourceLookup.GetString(536968);
            this.wtabColumn14.FillWeight = 1F;
            this.wtabColumn14.HeaderText = ResourceLookup.GetString(536978);
            this.wtabColumn14.Name = ResourceLookup.GetString(536984);
            this.wtabColumn14.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.wtabColumn14.ToolTipText = ResourceLookup.GetString(537044);
            // 
            // WtabValueTextBox
            // 
            this.WtabValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.WtabValueTextBox, ResourceLookup.GetString(537058));
            this.helpProvider.SetHelpLink(this.WtabValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.WtabValueTextBox, ResourceLookup.GetString(537126));
            this.WtabValueTextBox.Location = new System.Drawing.Point(693, 138);
            this.WtabValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.WtabValueTextBox.Name = ResourceLookup.GetString(537160);
            this.WtabValueTextBox.Size = new System.Drawing.Size(90, 23);
            this.WtabValueTextBox.TabIndex = 4;
            // 
            // GroundComboBox
            // 
            this.screenTableLayoutPanel.SetColumnSpan(this.GroundComboBox, 2);
            this.GroundComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GroundComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.GroundComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.GroundComboBox, ResourceLookup.GetString(537182));
            this.helpProvider.SetHelpLink(this.GroundComboBox, "");
            this.helpProvider.SetHelpTitle(this.GroundComboBox, ResourceLookup.GetString(537222));
            this.GroundComboBox.Items.AddRange(new object[] {
            "Sand graded rough и middle class by degree of density",
            "Sand graded fine class by degree of density",
            "Sand graded fine class by degree of density",
            "Sand uniform dust by density (<67 %)",
            "Sand uniform dust by density (=67 %)",
            "Sand uniform dust by density (>67 %)",
            "Clay to the SALT ≤ 1,05",
            "Clay to the SALT ≤ 0,95",
            "Clay to the SALT ≤ 0,5",
            "Clay to the SALT ≤ 0,45",
            "Custom"});
            this.GroundComboBox.Location = new System.Drawing.Point(395, 4);
            this.GroundComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.GroundComboBox.Name = "GroundComboBox";
            this.GroundComboBox.Size = new System.Drawing.Size(388, 24);
            this.GroundComboBox.TabIndex = 1;
            // 
            // WorkingTypeLabel
            // 
            this.WorkingTypeLabel.AutoSize = true;
            this.WorkingTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.WorkingTypeLabel, ResourceLookup.GetString(537920));
            this.helpProvider.SetHelpLink(this.WorkingTypeLabel, "");
            this.helpProvider.SetHelpTitle(this.WorkingTypeLabel, ResourceLookup.GetString(537960));
            this.WorkingTypeLabel.Location = new System.Drawing.Point(3, 0);
            this.WorkingTypeLabel.Name = "WorkingTypeLabel";
            this.WorkingTypeLabel.Size = new System.Drawing.Size(292, 29);
            this.WorkingTypeLabel.TabIndex = 0;
            this.WorkingTypeLabel.Text = "Type of soils";
            this.WorkingTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // screenTableLayoutPanel
            // 
            this.screenTableLayoutPanel.ColumnCount = 4;
            this.screenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.screenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.screenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.screenTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12F));
            this.screenTableLayoutPanel.Controls.Add(this.WorkingTypeLabel, 0, 0);
            this.screenTableLayoutPanel.Controls.Add(this.GammaTextBox, 3, 9);
            this.screenTableLayoutPanel.Controls.Add(this.PhiStaticValueTextBox, 3, 8);
            this.screenTableLayoutPanel.Controls.Add(this.gammaLabel, 0, 9);
            this.screenTableLayoutPanel.Controls.Add(this.PhiLinearValueTextBox, 3, 7);
            this.screenTableLayoutPanel.Controls.Add(this.PhiStaticUseValueCheckBox, 2, 8);
            this.screenTableLayoutPanel.Controls.Add(this.PhiLinearGroupBox, 2, 6);
            this.screenTableLayoutPanel.Controls.Add(this.CnStaticValueTextBox, 1, 8);
            this.screenTableLayoutPanel.Controls.Add(this.PhiLinearUseValueCheckBox, 2, 7);
            this.screenTableLayoutPanel.Controls.Add(this.useHydrostaticPressCheckBox, 0, 8);
            this.screenTableLayoutPanel.Controls.Add(this.WtabValueTextBox, 3, 2);
            this.screenTableLayoutPanel.Controls.Add(this.GroundComboBox, 2, 0);
            this.screenTableLayoutPanel.Controls.Add(this.WtabPolinomGroupBox, 0, 1);
            this.screenTableLayoutPanel.Controls.Add(this.cnLinearValueTextBox, 1, 7);
            this.screenTableLayoutPanel.Controls.Add(this.WtabUseValueCheckBox, 0, 2);
            this.screenTableLayoutPanel.Controls.Add(this.cnLinearUseValueCheckBox, 0, 7);
            this.screenTableLayoutPanel.Controls.Add(this.EbendLinearGroupBox, 0, 3);
            this.screenTableLayoutPanel.Controls.Add(this.EbendCustomCheckBox, 0, 4);
            this.screenTableLayoutPanel.Controls.Add(this.EbendCustomValueTextBox, 1, 4);
            this.screenTableLayoutPanel.Controls.Add(this.CustomCrSCheckBox, 2, 4);
            this.screenTableLayoutPanel.Controls.Add(this.CrSValueTextBox, 3, 4);
            this.screenTableLayoutPanel.Controls.Add(this.cnLinearStepGroupBox, 0, 6);
            this.screenTableLayoutPanel.Controls.Add(this.CustomCrLCheckBox, 0, 5);
            this.screenTableLayoutPanel.Controls.Add(this.EstatCustomValueTextBox, 3, 5);
            this.screenTableLayoutPanel.Controls.Add(this.CrLValueTextBox, 1, 5);
            this.screenTableLayoutPanel.Controls.Add(this.CustomUTopXCheckBox, 2, 5);
            this.screenTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.screenTableLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.screenTableLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.screenTableLayoutPanel, "");
            this.screenTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.screenTableLayoutPanel.Name = "screenTableLayoutPanel";
            this.screenTableLayoutPanel.RowCount = 10;
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 18.75F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.54167F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 31.25F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
            this.screenTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 5.208333F));
            this.screenTableLayoutPanel.Size = new System.Drawing.Size(786, 565);
            this.screenTableLayoutPanel.TabIndex = 26;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // propertiesTabControl
            // 
            this.propertiesTabControl.Controls.Add(this.phiTabPage);
            this.propertiesTabControl.Controls.Add(this.cnTabPage);
            this.propertiesTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.propertiesTabControl, "");
            this.helpProvider.SetHelpLink(this.propertiesTabControl, "");
            this.helpProvider.SetHelpTitle(this.propertiesTabControl, "");
            this.propertiesTabControl.Location = new System.Drawing.Point(0, 0);
            this.propertiesTabControl.Name = "propertiesTabControl";
            this.propertiesTabControl.SelectedIndex = 0;
            this.propertiesTabControl.Size = new System.Drawing.Size(800, 600);
            this.propertiesTabControl.TabIndex = 1;
            // 
            // phiTabPage
            // 
            this.phiTabPage.Controls.Add(this.screenTableLayoutPanel);
            this.helpProvider.SetHelpDescription(this.phiTabPage, "");
            this.helpProvider.SetHelpLink(this.phiTabPage, "");
            this.helpProvider.SetHelpTitle(this.phiTabPage, "");
            this.phiTabPage.Location = new System.Drawing.Point(4, 25);
            this.phiTabPage.Name = "phiTabPage";
            this.phiTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.phiTabPage.Size = new System.Drawing.Size(792, 571);
            this.phiTabPage.TabIndex = 0;
            this.phiTabPage.Text = "Phi.";
            this.phiTabPage.UseVisualStyleBackColor = true;
            // 
            // cnTabPage
            // 
            this.cnTabPage.Controls.Add(this.deLayoutTableLayoutPanel);
            this.helpProvider.SetHelpDescription(this.cnTabPage, "");
            this.helpProvider.SetHelpLink(this.cnTabPage, "");
            this.helpProvider.SetHelpTitle(this.cnTabPage, "");
            this.cnTabPage.Location = new System.Drawing.Point(4, 25);
            this.cnTabPage.Name = "cnTabPage";
            this.cnTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.cnTabPage.Size = new System.Drawing.Size(792, 571);
            this.cnTabPage.TabIndex = 1;
            this.cnTabPage.Text = "Cn.";
            this.cnTabPage.UseVisualStyleBackColor = true;
            // 
            // deLayoutTableLayoutPanel
            // 
            this.deLayoutTableLayoutPanel.ColumnCount = 6;
            this.deLayoutTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.deLayoutTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.deLayoutTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.deLayoutTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.deLayoutTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.deLayoutTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.deLayoutTableLayoutPanel.Controls.Add(this.UPoperValueTextBox, 5, 4);
            this.deLayoutTableLayoutPanel.Controls.Add(this.CustomUPoperCheckBox, 0, 4);
            this.deLayoutTableLayoutPanel.Controls.Add(this.Edeform3GroupBox, 3, 2);
            this.deLayoutTableLayoutPanel.Controls.Add(this.Edeform2GroupBox, 0, 2);
            this.deLayoutTableLayoutPanel.Controls.Add(this.Edeform1GroupBox, 3, 0);
            this.deLayoutTableLayoutPanel.Controls.Add(this.Edeform0GroupBox, 0, 0);
            this.deLayoutTableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.deLayoutTableLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.deLayoutTableLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.deLayoutTableLayoutPanel, "");
            this.deLayoutTableLayoutPanel.Location = new System.Drawing.Point(3, 3);
            this.deLayoutTableLayoutPanel.Name = "deLayoutTableLayoutPanel";
            this.deLayoutTableLayoutPanel.RowCount = 6;
            this.deLayoutTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deLayoutTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deLayoutTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deLayoutTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deLayoutTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.deLayoutTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.deLayoutTableLayoutPanel.Size = new System.Drawing.Size(786, 565);
            this.deLayoutTableLayoutPanel.TabIndex = 0;
            // 
            // UPoperValueTextBox
            // 
            this.UPoperValueTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.UPoperValueTextBox, ResourceLookup.GetString(538226));
            this.helpProvider.SetHelpLink(this.UPoperValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.UPoperValueTextBox, ResourceLookup.GetString(538308));
            this.UPoperValueTextBox.Location = new System.Drawing.Point(658, 312);
            this.UPoperValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.UPoperValueTextBox.Name = "UPoperValueTextBox";
            this.UPoperValueTextBox.Size = new System.Drawing.Size(125, 23);
            this.UPoperValueTextBox.TabIndex = 11;
            // 
            // CustomUPoperCheckBox
            // 
            this.CustomUPoperCheckBox.AutoSize = true;
            this.deLayoutTableLayoutPanel.SetColumnSpan(this.CustomUPoperCheckBox, 3);
            this.CustomUPoperCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.CustomUPoperCheckBox, ResourceLookup.GetString(538388));
            this.helpProvider.SetHelpLink(this.CustomUPoperCheckBox, "");
            this.helpProvider.SetHelpTitle(this.CustomUPoperCheckBox, ResourceLookup.GetString(538584));
            this.CustomUPoperCheckBox.Location = new System.Drawing.Point(3, 312);
            this.CustomUPoperCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.CustomUPoperCheckBox.Name = "CustomUPoperCheckBox";
            this.CustomUPoperCheckBox.Size = new System.Drawing.Size(387, 23);
            this.CustomUPoperCheckBox.TabIndex = 10;
            this.CustomUPoperCheckBox.Text = "<un-localized property>";
            this.CustomUPoperCheckBox.UseVisualStyleBackColor = true;
            this.CustomUPoperCheckBox.CheckedChanged += new System.EventHandler(this.DataChangedHandler);
            // 
            // Edeform3GroupBox
            // 
            this.deLayoutTableLayoutPanel.SetColumnSpan(this.Edeform3GroupBox, 3);
            this.Edeform3GroupBox.Controls.Add(this.Edeform3TitleLabel);
            this.Edeform3GroupBox.Controls.Add(this.Edeform321TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform320TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform323TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform322TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform3Row2Label);
            this.Edeform3GroupBox.Controls.Add(this.Edeform311TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform310TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform313TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform312TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform3Row1Label);
            this.Edeform3GroupBox.Controls.Add(this.Edeform301TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform300TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform303TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform302TextBox);
            this.Edeform3GroupBox.Controls.Add(this.Edeform3RightHeaderLabel);
            this.Edeform3GroupBox.Controls.Add(this.Edeform3LeftHeaderLabel);
            this.Edeform3GroupBox.Controls.Add(this.Edeform3Row0Label);
            this.Edeform3GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.Edeform3GroupBox, "");
            this.helpProvider.SetHelpLink(this.Edeform3GroupBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform3GroupBox, "");
            this.Edeform3GroupBox.Location = new System.Drawing.Point(396, 157);
            this.Edeform3GroupBox.Name = ResourceLookup.GetString(538750);
            this.deLayoutTableLayoutPanel.SetRowSpan(this.Edeform3GroupBox, 2);
            this.Edeform3GroupBox.Size = new System.Drawing.Size(387, 148);
            this.Edeform3GroupBox.TabIndex = 9;
            this.Edeform3GroupBox.TabStop = false;
            this.Edeform3GroupBox.Text = ResourceLookup.GetString(538772);
            // 
            // Edeform3TitleLabel
            // 
            this.helpProvider.SetHelpDescription(this.Edeform3TitleLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform3TitleLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform3TitleLabel, "");
            this.Edeform3TitleLabel.Location = new System.Drawing.Point(6, 19);
            this.Edeform3TitleLabel.Name = ResourceLookup.GetString(538832);
            this.Edeform3TitleLabel.Size = new System.Drawing.Size(85, 34);
            this.Edeform3TitleLabel.TabIndex = 19;
            this.Edeform3TitleLabel.Text = ResourceLookup.GetString(538850);
            this.Edeform3TitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform321TextBox
            // 
            this.Edeform321TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform321TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform321TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform321TextBox, "");
            this.Edeform321TextBox.Location = new System.Drawing.Point(179, 114);
            this.Edeform321TextBox.Name = ResourceLookup.GetString(538886);
            this.Edeform321TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform321TextBox.TabIndex = 18;
            // 
            // Edeform320TextBox
            // 
            this.Edeform320TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform320TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform320TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform320TextBox, "");
            this.Edeform320TextBox.Location = new System.Drawing.Point(102, 114);
            this.Edeform320TextBox.Name = ResourceLookup.GetString(538918);
            this.Edeform320TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform320TextBox.TabIndex = 17;
            // 
            // Edeform323TextBox
            // 
            this.Edeform323TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform323TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform323TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform323TextBox, "");
            this.Edeform323TextBox.Location = new System.Drawing.Point(328, 114);
            this.Edeform323TextBox.Name = ResourceLookup.GetString(538950);
            this.Edeform323TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform323TextBox.TabIndex = 16;
            // 
            // Edeform322TextBox
            // 
            this.Edeform322TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform322TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform322TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform322TextBox, "");
            this.Edeform322TextBox.Location = new System.Drawing.Point(251, 114);
            this.Edeform322TextBox.Name = ResourceLookup.GetString(538984);
            this.Edeform322TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform322TextBox.TabIndex = 15;
            // 
            // Edeform3Row2Label
            // 
            this.Edeform3Row2Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform3Row2Label, "");
            this.helpProvider.SetHelpLink(this.Edeform3Row2Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform3Row2Label, "");
            this.Edeform3Row2Label.Location = new System.Drawing.Point(34, 117);
            this.Edeform3Row2Label.Name = ResourceLookup.GetString(539018);
            this.Edeform3Row2Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform3Row2Label.TabIndex = 14;
            this.Edeform3Row2Label.Text = ResourceLookup.GetString(539036);
            // 
            // Edeform311TextBox
            // 
            this.Edeform311TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform311TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform311TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform311TextBox, "");
            this.Edeform311TextBox.Location = new System.Drawing.Point(179, 85);
            this.Edeform311TextBox.Name = ResourceLookup.GetString(539042);
            this.Edeform311TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform311TextBox.TabIndex = 13;
            // 
            // Edeform310TextBox
            // 
            this.Edeform310TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform310TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform310TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform310TextBox, "");
            this.Edeform310TextBox.Location = new System.Drawing.Point(102, 85);
            this.Edeform310TextBox.Name = ResourceLookup.GetString(539074);
            this.Edeform310TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform310TextBox.TabIndex = 12;
            // 
            // Edeform313TextBox
            // 
            this.Edeform313TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform313TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform313TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform313TextBox, "");
            this.Edeform313TextBox.Location = new System.Drawing.Point(328, 85);
            this.Edeform313TextBox.Name = ResourceLookup.GetString(539106);
            this.Edeform313TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform313TextBox.TabIndex = 11;
            // 
            // Edeform312TextBox
            // 
            this.Edeform312TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform312TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform312TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform312TextBox, "");
            this.Edeform312TextBox.Location = new System.Drawing.Point(251, 85);
            this.Edeform312TextBox.Name = ResourceLookup.GetString(539140);
            this.Edeform312TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform312TextBox.TabIndex = 10;
            // 
            // Edeform3Row1Label
            // 
            this.Edeform3Row1Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform3Row1Label, "");
            this.helpProvider.SetHelpLink(this.Edeform3Row1Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform3Row1Label, "");
            this.Edeform3Row1Label.Location = new System.Drawing.Point(34, 88);
            this.Edeform3Row1Label.Name = ResourceLookup.GetString(539174);
            this.Edeform3Row1Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform3Row1Label.TabIndex = 9;
            this.Edeform3Row1Label.Text = ResourceLookup.GetString(539192);
            // 
            // Edeform301TextBox
            // 
            this.Edeform301TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform301TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform301TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform301TextBox, "");
            this.Edeform301TextBox.Location = new System.Drawing.Point(179, 56);
            this.Edeform301TextBox.Name = ResourceLookup.GetString(539198);
            this.Edeform301TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform301TextBox.TabIndex = 8;
            // 
            // Edeform300TextBox
            // 
            this.Edeform300TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform300TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform300TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform300TextBox, "");
            this.Edeform300TextBox.Location = new System.Drawing.Point(102, 56);
            this.Edeform300TextBox.Name = ResourceLookup.GetString(539230);
            this.Edeform300TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform300TextBox.TabIndex = 7;
            // 
            // Edeform303TextBox
            // 
            this.Edeform303TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform303TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform303TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform303TextBox, "");
            this.Edeform303TextBox.Location = new System.Drawing.Point(328, 56);
            this.Edeform303TextBox.Name = ResourceLookup.GetString(539262);
            this.Edeform303TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform303TextBox.TabIndex = 6;
            // 
            // Edeform302TextBox
            // 
            this.Edeform302TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform302TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform302TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform302TextBox, "");
            this.Edeform302TextBox.Location = new System.Drawing.Point(251, 56);
            this.Edeform302TextBox.Name = ResourceLookup.GetString(539296);
            this.Edeform302TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform302TextBox.TabIndex = 5;
            // 
            // Edeform3RightHeaderLabel
            // 
            this.Edeform3RightHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform3RightHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform3RightHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform3RightHeaderLabel, "");
            this.Edeform3RightHeaderLabel.Location = new System.Drawing.Point(248, 19);
            this.Edeform3RightHeaderLabel.Name = ResourceLookup.GetString(539330);
            this.Edeform3RightHeaderLabel.Size = new System.Drawing.Size(130, 34);
            this.Edeform3RightHeaderLabel.TabIndex = 2;
            this.Edeform3RightHeaderLabel.Text = ResourceLookup.GetString(539348);
            this.Edeform3RightHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform3LeftHeaderLabel
            // 
            this.Edeform3LeftHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Edeform3LeftHeaderLabel.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform3LeftHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform3LeftHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform3LeftHeaderLabel, "");
            this.Edeform3LeftHeaderLabel.Location = new System.Drawing.Point(133, 19);
            this.Edeform3LeftHeaderLabel.Name = ResourceLookup.GetString(539408);
            this.Edeform3LeftHeaderLabel.Size = new System.Drawing.Size(67, 16);
            this.Edeform3LeftHeaderLabel.TabIndex = 1;
            this.Edeform3LeftHeaderLabel.Text = ResourceLookup.GetString(539426);
            // 
            // Edeform3Row0Label
            // 
            this.Edeform3Row0Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform3Row0Label, "");
            this.helpProvider.SetHelpLink(this.Edeform3Row0Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform3Row0Label, "");
            this.Edeform3Row0Label.Location = new System.Drawing.Point(34, 59);
            this.Edeform3Row0Label.Name = ResourceLookup.GetString(539448);
            this.Edeform3Row0Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform3Row0Label.TabIndex = 0;
            this.Edeform3Row0Label.Text = ResourceLookup.GetString(539466);
            // 
            // Edeform2GroupBox
            // 
            this.deLayoutTableLayoutPanel.SetColumnSpan(this.Edeform2GroupBox, 3);
            this.Edeform2GroupBox.Controls.Add(this.Edeform2TitleLabel);
            this.Edeform2GroupBox.Controls.Add(this.Edeform221TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform220TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform223TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform222TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform2Row2Label);
            this.Edeform2GroupBox.Controls.Add(this.Edeform211TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform210TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform213TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform212TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform2Row1Label);
            this.Edeform2GroupBox.Controls.Add(this.Edeform201TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform200TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform203TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform202TextBox);
            this.Edeform2GroupBox.Controls.Add(this.Edeform2RightHeaderLabel);
            this.Edeform2GroupBox.Controls.Add(this.Edeform2LeftHeaderLabel);
            this.Edeform2GroupBox.Controls.Add(this.Edeform2Row0Label);
            this.Edeform2GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.Edeform2GroupBox, "");
            this.helpProvider.SetHelpLink(this.Edeform2GroupBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform2GroupBox, "");
            this.Edeform2GroupBox.Location = new System.Drawing.Point(3, 157);
            this.Edeform2GroupBox.Name = ResourceLookup.GetString(539472);
            this.deLayoutTableLayoutPanel.SetRowSpan(this.Edeform2GroupBox, 2);
            this.Edeform2GroupBox.Size = new System.Drawing.Size(387, 148);
            this.Edeform2GroupBox.TabIndex = 8;
            this.Edeform2GroupBox.TabStop = false;
            this.Edeform2GroupBox.Text = ResourceLookup.GetString(539494);
            // 
            // Edeform2TitleLabel
            // 
            this.helpProvider.SetHelpDescription(this.Edeform2TitleLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform2TitleLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform2TitleLabel, "");
            this.Edeform2TitleLabel.Location = new System.Drawing.Point(6, 19);
            this.Edeform2TitleLabel.Name = ResourceLookup.GetString(539556);
            this.Edeform2TitleLabel.Size = new System.Drawing.Size(85, 34);
            this.Edeform2TitleLabel.TabIndex = 19;
            this.Edeform2TitleLabel.Text = ResourceLookup.GetString(539572);
            this.Edeform2TitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform221TextBox
            // 
            this.Edeform221TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform221TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform221TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform221TextBox, "");
            this.Edeform221TextBox.Location = new System.Drawing.Point(179, 114);
            this.Edeform221TextBox.Name = ResourceLookup.GetString(539608);
            this.Edeform221TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform221TextBox.TabIndex = 18;
            // 
            // Edeform220TextBox
            // 
            this.Edeform220TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform220TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform220TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform220TextBox, "");
            this.Edeform220TextBox.Location = new System.Drawing.Point(102, 114);
            this.Edeform220TextBox.Name = ResourceLookup.GetString(539642);
            this.Edeform220TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform220TextBox.TabIndex = 17;
            // 
            // Edeform223TextBox
            // 
            this.Edeform223TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform223TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform223TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform223TextBox, "");
            this.Edeform223TextBox.Location = new System.Drawing.Point(328, 114);
            this.Edeform223TextBox.Name = ResourceLookup.GetString(539676);
            this.Edeform223TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform223TextBox.TabIndex = 16;
            // 
            // Edeform222TextBox
            // 
            this.Edeform222TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform222TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform222TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform222TextBox, "");
            this.Edeform222TextBox.Location = new System.Drawing.Point(251, 114);
            this.Edeform222TextBox.Name = ResourceLookup.GetString(539712);
            this.Edeform222TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform222TextBox.TabIndex = 15;
            // 
            // Edeform2Row2Label
            // 
            this.Edeform2Row2Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform2Row2Label, "");
            this.helpProvider.SetHelpLink(this.Edeform2Row2Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform2Row2Label, "");
            this.Edeform2Row2Label.Location = new System.Drawing.Point(34, 117);
            this.Edeform2Row2Label.Name = ResourceLookup.GetString(539748);
            this.Edeform2Row2Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform2Row2Label.TabIndex = 14;
            this.Edeform2Row2Label.Text = ResourceLookup.GetString(539764);
            // 
            // Edeform211TextBox
            // 
            this.Edeform211TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform211TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform211TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform211TextBox, "");
            this.Edeform211TextBox.Location = new System.Drawing.Point(179, 85);
            this.Edeform211TextBox.Name = ResourceLookup.GetString(539770);
            this.Edeform211TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform211TextBox.TabIndex = 13;
            // 
            // Edeform210TextBox
            // 
            this.Edeform210TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform210TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform210TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform210TextBox, "");
            this.Edeform210TextBox.Location = new System.Drawing.Point(102, 85);
            this.Edeform210TextBox.Name = ResourceLookup.GetString(539804);
            this.Edeform210TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform210TextBox.TabIndex = 12;
            // 
            // Edeform213TextBox
            // 
            this.Edeform213TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform213TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform213TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform213TextBox, "");
            this.Edeform213TextBox.Location = new System.Drawing.Point(328, 85);
            this.Edeform213TextBox.Name = ResourceLookup.GetString(539838);
            this.Edeform213TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform213TextBox.TabIndex = 11;
            // 
            // Edeform212TextBox
            // 
            this.Edeform212TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform212TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform212TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform212TextBox, "");
            this.Edeform212TextBox.Location = new System.Drawing.Point(251, 85);
            this.Edeform212TextBox.Name = ResourceLookup.GetString(539874);
            this.Edeform212TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform212TextBox.TabIndex = 10;
            // 
            // Edeform2Row1Label
            // 
            this.Edeform2Row1Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform2Row1Label, "");
            this.helpProvider.SetHelpLink(this.Edeform2Row1Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform2Row1Label, "");
            this.Edeform2Row1Label.Location = new System.Drawing.Point(34, 88);
            this.Edeform2Row1Label.Name = ResourceLookup.GetString(539910);
            this.Edeform2Row1Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform2Row1Label.TabIndex = 9;
            this.Edeform2Row1Label.Text = ResourceLookup.GetString(539926);
            // 
            // Edeform201TextBox
            // 
            this.Edeform201TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform201TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform201TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform201TextBox, "");
            this.Edeform201TextBox.Location = new System.Drawing.Point(179, 56);
            this.Edeform201TextBox.Name = ResourceLookup.GetString(539932);
            this.Edeform201TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform201TextBox.TabIndex = 8;
            // 
            // Edeform200TextBox
            // 
            this.Edeform200TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform200TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform200TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform200TextBox, "");
            this.Edeform200TextBox.Location = new System.Drawing.Point(102, 56);
            this.Edeform200TextBox.Name = ResourceLookup.GetString(539966);
            this.Edeform200TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform200TextBox.TabIndex = 7;
            // 
            // Edeform203TextBox
            // 
            this.Edeform203TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform203TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform203TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform203TextBox, "");
            this.Edeform203TextBox.Location = new System.Drawing.Point(328, 56);
            this.Edeform203TextBox.Name = ResourceLookup.GetString(540000);
            this.Edeform203TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform203TextBox.TabIndex = 6;
            // 
            // Edeform202TextBox
            // 
            this.Edeform202TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform202TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform202TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform202TextBox, "");
            this.Edeform202TextBox.Location = new System.Drawing.Point(251, 56);
            this.Edeform202TextBox.Name = ResourceLookup.GetString(540036);
            this.Edeform202TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform202TextBox.TabIndex = 5;
            // 
            // Edeform2RightHeaderLabel
            // 
            this.Edeform2RightHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform2RightHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform2RightHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform2RightHeaderLabel, "");
            this.Edeform2RightHeaderLabel.Location = new System.Drawing.Point(248, 19);
            this.Edeform2RightHeaderLabel.Name = ResourceLookup.GetString(540072);
            this.Edeform2RightHeaderLabel.Size = new System.Drawing.Size(130, 34);
            this.Edeform2RightHeaderLabel.TabIndex = 2;
            this.Edeform2RightHeaderLabel.Text = ResourceLookup.GetString(540090);
            this.Edeform2RightHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform2LeftHeaderLabel
            // 
            this.Edeform2LeftHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Edeform2LeftHeaderLabel.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform2LeftHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform2LeftHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform2LeftHeaderLabel, "");
            this.Edeform2LeftHeaderLabel.Location = new System.Drawing.Point(133, 19);
            this.Edeform2LeftHeaderLabel.Name = ResourceLookup.GetString(540150);
            this.Edeform2LeftHeaderLabel.Size = new System.Drawing.Size(67, 16);
            this.Edeform2LeftHeaderLabel.TabIndex = 1;
            this.Edeform2LeftHeaderLabel.Text = ResourceLookup.GetString(540168);
            // 
            // Edeform2Row0Label
            // 
            this.Edeform2Row0Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform2Row0Label, "");
            this.helpProvider.SetHelpLink(this.Edeform2Row0Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform2Row0Label, "");
            this.Edeform2Row0Label.Location = new System.Drawing.Point(34, 59);
            this.Edeform2Row0Label.Name = ResourceLookup.GetString(540190);
            this.Edeform2Row0Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform2Row0Label.TabIndex = 0;
            this.Edeform2Row0Label.Text = ResourceLookup.GetString(540208);
            // 
            // Edeform1GroupBox
            // 
            this.deLayoutTableLayoutPanel.SetColumnSpan(this.Edeform1GroupBox, 3);
            this.Edeform1GroupBox.Controls.Add(this.Edeform1TitleLabel);
            this.Edeform1GroupBox.Controls.Add(this.Edeform121TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform120TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform123TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform122TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform1Row2Label);
            this.Edeform1GroupBox.Controls.Add(this.Edeform111TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform110TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform113TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform112TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform1Row1Label);
            this.Edeform1GroupBox.Controls.Add(this.Edeform101TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform100TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform103TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform102TextBox);
            this.Edeform1GroupBox.Controls.Add(this.Edeform1RightHeaderLabel);
            this.Edeform1GroupBox.Controls.Add(this.Edeform1LeftHeaderLabel);
            this.Edeform1GroupBox.Controls.Add(this.Edeform1Row0Label);
            this.Edeform1GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.Edeform1GroupBox, "");
            this.helpProvider.SetHelpLink(this.Edeform1GroupBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform1GroupBox, "");
            this.Edeform1GroupBox.Location = new System.Drawing.Point(396, 3);
            this.Edeform1GroupBox.Name = ResourceLookup.GetString(540214);
            this.deLayoutTableLayoutPanel.SetRowSpan(this.Edeform1GroupBox, 2);
            this.Edeform1GroupBox.Size = new System.Drawing.Size(387, 148);
            this.Edeform1GroupBox.TabIndex = 7;
            this.Edeform1GroupBox.TabStop = false;
            this.Edeform1GroupBox.Text = ResourceLookup.GetString(540236);
            // 
            // Edeform1TitleLabel
            // 
            this.helpProvider.SetHelpDescription(this.Edeform1TitleLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform1TitleLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform1TitleLabel, "");
            this.Edeform1TitleLabel.Location = new System.Drawing.Point(6, 19);
            this.Edeform1TitleLabel.Name = ResourceLookup.GetString(540300);
            this.Edeform1TitleLabel.Size = new System.Drawing.Size(85, 34);
            this.Edeform1TitleLabel.TabIndex = 19;
            this.Edeform1TitleLabel.Text = ResourceLookup.GetString(540318);
            this.Edeform1TitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform121TextBox
            // 
            this.Edeform121TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform121TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform121TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform121TextBox, "");
            this.Edeform121TextBox.Location = new System.Drawing.Point(179, 114);
            this.Edeform121TextBox.Name = ResourceLookup.GetString(540354);
            this.Edeform121TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform121TextBox.TabIndex = 18;
            // 
            // Edeform120TextBox
            // 
            this.Edeform120TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform120TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform120TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform120TextBox, "");
            this.Edeform120TextBox.Location = new System.Drawing.Point(102, 114);
            this.Edeform120TextBox.Name = ResourceLookup.GetString(540390);
            this.Edeform120TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform120TextBox.TabIndex = 17;
            // 
            // Edeform123TextBox
            // 
            this.Edeform123TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform123TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform123TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform123TextBox, "");
            this.Edeform123TextBox.Location = new System.Drawing.Point(328, 114);
            this.Edeform123TextBox.Name = ResourceLookup.GetString(540426);
            this.Edeform123TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform123TextBox.TabIndex = 16;
            // 
            // Edeform122TextBox
            // 
            this.Edeform122TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform122TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform122TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform122TextBox, "");
            this.Edeform122TextBox.Location = new System.Drawing.Point(251, 114);
            this.Edeform122TextBox.Name = ResourceLookup.GetString(540464);
            this.Edeform122TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform122TextBox.TabIndex = 15;
            // 
            // Edeform1Row2Label
            // 
            this.Edeform1Row2Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform1Row2Label, "");
            this.helpProvider.SetHelpLink(this.Edeform1Row2Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform1Row2Label, "");
            this.Edeform1Row2Label.Location = new System.Drawing.Point(34, 117);
            this.Edeform1Row2Label.Name = ResourceLookup.GetString(540502);
            this.Edeform1Row2Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform1Row2Label.TabIndex = 14;
            this.Edeform1Row2Label.Text = ResourceLookup.GetString(540520);
            // 
            // Edeform111TextBox
            // 
            this.Edeform111TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform111TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform111TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform111TextBox, "");
            this.Edeform111TextBox.Location = new System.Drawing.Point(179, 85);
            this.Edeform111TextBox.Name = ResourceLookup.GetString(540526);
            this.Edeform111TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform111TextBox.TabIndex = 13;
            // 
            // Edeform110TextBox
            // 
            this.Edeform110TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform110TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform110TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform110TextBox, "");
            this.Edeform110TextBox.Location = new System.Drawing.Point(102, 85);
            this.Edeform110TextBox.Name = ResourceLookup.GetString(540562);
            this.Edeform110TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform110TextBox.TabIndex = 12;
            // 
            // Edeform113TextBox
            // 
            this.Edeform113TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform113TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform113TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform113TextBox, "");
            this.Edeform113TextBox.Location = new System.Drawing.Point(328, 85);
            this.Edeform113TextBox.Name = ResourceLookup.GetString(540598);
            this.Edeform113TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform113TextBox.TabIndex = 11;
            // 
            // Edeform112TextBox
            // 
            this.Edeform112TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform112TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform112TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform112TextBox, "");
            this.Edeform112TextBox.Location = new System.Drawing.Point(251, 85);
            this.Edeform112TextBox.Name = ResourceLookup.GetString(540636);
            this.Edeform112TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform112TextBox.TabIndex = 10;
            // 
            // Edeform1Row1Label
            // 
            this.Edeform1Row1Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform1Row1Label, "");
            this.helpProvider.SetHelpLink(this.Edeform1Row1Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform1Row1Label, "");
            this.Edeform1Row1Label.Location = new System.Drawing.Point(34, 88);
            this.Edeform1Row1Label.Name = ResourceLookup.GetString(540674);
            this.Edeform1Row1Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform1Row1Label.TabIndex = 9;
            this.Edeform1Row1Label.Text = ResourceLookup.GetString(540692);
            // 
            // Edeform101TextBox
            // 
            this.Edeform101TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform101TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform101TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform101TextBox, "");
            this.Edeform101TextBox.Location = new System.Drawing.Point(179, 56);
            this.Edeform101TextBox.Name = ResourceLookup.GetString(540698);
            this.Edeform101TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform101TextBox.TabIndex = 8;
            // 
            // Edeform100TextBox
            // 
            this.Edeform100TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform100TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform100TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform100TextBox, "");
            this.Edeform100TextBox.Location = new System.Drawing.Point(102, 56);
            this.Edeform100TextBox.Name = ResourceLookup.GetString(540734);
            this.Edeform100TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform100TextBox.TabIndex = 7;
            // 
            // Edeform103TextBox
            // 
            this.Edeform103TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform103TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform103TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform103TextBox, "");
            this.Edeform103TextBox.Location = new System.Drawing.Point(328, 56);
            this.Edeform103TextBox.Name = ResourceLookup.GetString(540770);
            this.Edeform103TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform103TextBox.TabIndex = 6;
            // 
            // Edeform102TextBox
            // 
            this.Edeform102TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform102TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform102TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform102TextBox, "");
            this.Edeform102TextBox.Location = new System.Drawing.Point(251, 56);
            this.Edeform102TextBox.Name = ResourceLookup.GetString(540808);
            this.Edeform102TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform102TextBox.TabIndex = 5;
            // 
            // Edeform1RightHeaderLabel
            // 
            this.Edeform1RightHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform1RightHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform1RightHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform1RightHeaderLabel, "");
            this.Edeform1RightHeaderLabel.Location = new System.Drawing.Point(248, 19);
            this.Edeform1RightHeaderLabel.Name = ResourceLookup.GetString(540846);
            this.Edeform1RightHeaderLabel.Size = new System.Drawing.Size(130, 34);
            this.Edeform1RightHeaderLabel.TabIndex = 2;
            this.Edeform1RightHeaderLabel.Text = ResourceLookup.GetString(540864);
            this.Edeform1RightHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform1LeftHeaderLabel
            // 
            this.Edeform1LeftHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Edeform1LeftHeaderLabel.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform1LeftHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform1LeftHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform1LeftHeaderLabel, "");
            this.Edeform1LeftHeaderLabel.Location = new System.Drawing.Point(133, 19);
            this.Edeform1LeftHeaderLabel.Name = ResourceLookup.GetString(540924);
            this.Edeform1LeftHeaderLabel.Size = new System.Drawing.Size(67, 16);
            this.Edeform1LeftHeaderLabel.TabIndex = 1;
            this.Edeform1LeftHeaderLabel.Text = ResourceLookup.GetString(540942);
            // 
            // Edeform1Row0Label
            // 
            this.Edeform1Row0Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform1Row0Label, "");
            this.helpProvider.SetHelpLink(this.Edeform1Row0Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform1Row0Label, "");
            this.Edeform1Row0Label.Location = new System.Drawing.Point(34, 59);
            this.Edeform1Row0Label.Name = ResourceLookup.GetString(540964);
            this.Edeform1Row0Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform1Row0Label.TabIndex = 0;
            this.Edeform1Row0Label.Text = ResourceLookup.GetString(540982);
            // 
            // Edeform0GroupBox
            // 
            this.deLayoutTableLayoutPanel.SetColumnSpan(this.Edeform0GroupBox, 3);
            this.Edeform0GroupBox.Controls.Add(this.Edeform0TitleLabel);
            this.Edeform0GroupBox.Controls.Add(this.Edeform021TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform020TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform023TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform022TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform0Row2Label);
            this.Edeform0GroupBox.Controls.Add(this.Edeform011TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform010TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform013TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform012TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform0Row1Label);
            this.Edeform0GroupBox.Controls.Add(this.Edeform001TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform000TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform003TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform002TextBox);
            this.Edeform0GroupBox.Controls.Add(this.Edeform0RightHeaderLabel);
            this.Edeform0GroupBox.Controls.Add(this.Edeform0LeftHeaderLabel);
            this.Edeform0GroupBox.Controls.Add(this.Edeform0Row0Label);
            this.Edeform0GroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.Edeform0GroupBox, "");
            this.helpProvider.SetHelpLink(this.Edeform0GroupBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform0GroupBox, "");
            this.Edeform0GroupBox.Location = new System.Drawing.Point(3, 3);
            this.Edeform0GroupBox.Name = ResourceLookup.GetString(540988);
            this.deLayoutTableLayoutPanel.SetRowSpan(this.Edeform0GroupBox, 2);
            this.Edeform0GroupBox.Size = new System.Drawing.Size(387, 148);
            this.Edeform0GroupBox.TabIndex = 5;
            this.Edeform0GroupBox.TabStop = false;
            this.Edeform0GroupBox.Text = ResourceLookup.GetString(541010);
            // 
            // Edeform0TitleLabel
            // 
            this.helpProvider.SetHelpDescription(this.Edeform0TitleLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform0TitleLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform0TitleLabel, "");
            this.Edeform0TitleLabel.Location = new System.Drawing.Point(6, 19);
            this.Edeform0TitleLabel.Name = ResourceLookup.GetString(541072);
            this.Edeform0TitleLabel.Size = new System.Drawing.Size(85, 34);
            this.Edeform0TitleLabel.TabIndex = 19;
            this.Edeform0TitleLabel.Text = ResourceLookup.GetString(541088);
            this.Edeform0TitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform021TextBox
            // 
            this.Edeform021TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform021TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform021TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform021TextBox, "");
            this.Edeform021TextBox.Location = new System.Drawing.Point(179, 114);
            this.Edeform021TextBox.Name = ResourceLookup.GetString(541124);
            this.Edeform021TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform021TextBox.TabIndex = 18;
            // 
            // Edeform020TextBox
            // 
            this.Edeform020TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform020TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform020TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform020TextBox, "");
            this.Edeform020TextBox.Location = new System.Drawing.Point(102, 114);
            this.Edeform020TextBox.Name = ResourceLookup.GetString(541158);
            this.Edeform020TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform020TextBox.TabIndex = 17;
            // 
            // Edeform023TextBox
            // 
            this.Edeform023TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform023TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform023TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform023TextBox, "");
            this.Edeform023TextBox.Location = new System.Drawing.Point(328, 114);
            this.Edeform023TextBox.Name = ResourceLookup.GetString(541192);
            this.Edeform023TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform023TextBox.TabIndex = 16;
            // 
            // Edeform022TextBox
            // 
            this.Edeform022TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform022TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform022TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform022TextBox, "");
            this.Edeform022TextBox.Location = new System.Drawing.Point(251, 114);
            this.Edeform022TextBox.Name = ResourceLookup.GetString(541228);
            this.Edeform022TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform022TextBox.TabIndex = 15;
            // 
            // Edeform0Row2Label
            // 
            this.Edeform0Row2Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform0Row2Label, "");
            this.helpProvider.SetHelpLink(this.Edeform0Row2Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform0Row2Label, "");
            this.Edeform0Row2Label.Location = new System.Drawing.Point(34, 117);
            this.Edeform0Row2Label.Name = ResourceLookup.GetString(541264);
            this.Edeform0Row2Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform0Row2Label.TabIndex = 14;
            this.Edeform0Row2Label.Text = ResourceLookup.GetString(541280);
            // 
            // Edeform011TextBox
            // 
            this.Edeform011TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform011TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform011TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform011TextBox, "");
            this.Edeform011TextBox.Location = new System.Drawing.Point(179, 85);
            this.Edeform011TextBox.Name = ResourceLookup.GetString(541286);
            this.Edeform011TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform011TextBox.TabIndex = 13;
            // 
            // Edeform010TextBox
            // 
            this.Edeform010TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform010TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform010TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform010TextBox, "");
            this.Edeform010TextBox.Location = new System.Drawing.Point(102, 85);
            this.Edeform010TextBox.Name = ResourceLookup.GetString(541320);
            this.Edeform010TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform010TextBox.TabIndex = 12;
            // 
            // Edeform013TextBox
            // 
            this.Edeform013TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform013TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform013TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform013TextBox, "");
            this.Edeform013TextBox.Location = new System.Drawing.Point(328, 85);
            this.Edeform013TextBox.Name = ResourceLookup.GetString(541354);
            this.Edeform013TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform013TextBox.TabIndex = 11;
            // 
            // Edeform012TextBox
            // 
            this.Edeform012TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform012TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform012TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform012TextBox, "");
            this.Edeform012TextBox.Location = new System.Drawing.Point(251, 85);
            this.Edeform012TextBox.Name = ResourceLookup.GetString(541390);
            this.Edeform012TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform012TextBox.TabIndex = 10;
            // 
            // Edeform0Row1Label
            // 
            this.Edeform0Row1Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform0Row1Label, "");
            this.helpProvider.SetHelpLink(this.Edeform0Row1Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform0Row1Label, "");
            this.Edeform0Row1Label.Location = new System.Drawing.Point(34, 88);
            this.Edeform0Row1Label.Name = ResourceLookup.GetString(541426);
            this.Edeform0Row1Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform0Row1Label.TabIndex = 9;
            this.Edeform0Row1Label.Text = ResourceLookup.GetString(541442);
            // 
            // Edeform001TextBox
            // 
            this.Edeform001TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform001TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform001TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform001TextBox, "");
            this.Edeform001TextBox.Location = new System.Drawing.Point(179, 56);
            this.Edeform001TextBox.Name = ResourceLookup.GetString(541448);
            this.Edeform001TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform001TextBox.TabIndex = 8;
            // 
            // Edeform000TextBox
            // 
            this.Edeform000TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform000TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform000TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform000TextBox, "");
            this.Edeform000TextBox.Location = new System.Drawing.Point(102, 56);
            this.Edeform000TextBox.Name = ResourceLookup.GetString(541482);
            this.Edeform000TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform000TextBox.TabIndex = 7;
            // 
            // Edeform003TextBox
            // 
            this.Edeform003TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform003TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform003TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform003TextBox, "");
            this.Edeform003TextBox.Location = new System.Drawing.Point(328, 56);
            this.Edeform003TextBox.Name = ResourceLookup.GetString(541516);
            this.Edeform003TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform003TextBox.TabIndex = 6;
            // 
            // Edeform002TextBox
            // 
            this.Edeform002TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform002TextBox, "");
            this.helpProvider.SetHelpLink(this.Edeform002TextBox, "");
            this.helpProvider.SetHelpTitle(this.Edeform002TextBox, "");
            this.Edeform002TextBox.Location = new System.Drawing.Point(251, 56);
            this.Edeform002TextBox.Name = ResourceLookup.GetString(541552);
            this.Edeform002TextBox.Size = new System.Drawing.Size(50, 23);
            this.Edeform002TextBox.TabIndex = 5;
            // 
            // Edeform0RightHeaderLabel
            // 
            this.Edeform0RightHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.Edeform0RightHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform0RightHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform0RightHeaderLabel, "");
            this.Edeform0RightHeaderLabel.Location = new System.Drawing.Point(248, 19);
            this.Edeform0RightHeaderLabel.Name = ResourceLookup.GetString(541588);
            this.Edeform0RightHeaderLabel.Size = new System.Drawing.Size(130, 34);
            this.Edeform0RightHeaderLabel.TabIndex = 2;
            this.Edeform0RightHeaderLabel.Text = ResourceLookup.GetString(541604);
            this.Edeform0RightHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // Edeform0LeftHeaderLabel
            // 
            this.Edeform0LeftHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Edeform0LeftHeaderLabel.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform0LeftHeaderLabel, "");
            this.helpProvider.SetHelpLink(this.Edeform0LeftHeaderLabel, "");
            this.helpProvider.SetHelpTitle(this.Edeform0LeftHeaderLabel, "");
            this.Edeform0LeftHeaderLabel.Location = new System.Drawing.Point(133, 19);
            this.Edeform0LeftHeaderLabel.Name = ResourceLookup.GetString(541664);
            this.Edeform0LeftHeaderLabel.Size = new System.Drawing.Size(67, 16);
            this.Edeform0LeftHeaderLabel.TabIndex = 1;
            this.Edeform0LeftHeaderLabel.Text = ResourceLookup.GetString(541680);
            // 
            // Edeform0Row0Label
            // 
            this.Edeform0Row0Label.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.Edeform0Row0Label, "");
            this.helpProvider.SetHelpLink(this.Edeform0Row0Label, "");
            this.helpProvider.SetHelpTitle(this.Edeform0Row0Label, "");
            this.Edeform0Row0Label.Location = new System.Drawing.Point(34, 59);
            this.Edeform0Row0Label.Name = ResourceLookup.GetString(541702);
            this.Edeform0Row0Label.Size = new System.Drawing.Size(14, 16);
            this.Edeform0Row0Label.TabIndex = 0;
            this.Edeform0Row0Label.Text = ResourceLookup.GetString(541718);
            // 
            // LinkedGroundEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.propertiesTabControl);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "LinkedGroundMaterialWizardDialog";
            this.Size = new System.Drawing.Size(800, 600);
            ((System.ComponentModel.ISupportInitialize)(this.roadBedLinkedGroundDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ebendDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cnDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.phiDataTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.wtabDataTable)).EndInit();
            this.EbendLinearGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EbendLinearGridView)).EndInit();
            this.cnLinearStepGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cnLinearGridView)).EndInit();
            this.PhiLinearGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PhiLinearDataGridView)).EndInit();
            this.WtabPolinomGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wtabPolynomGridView)).EndInit();
            this.screenTableLayoutPanel.ResumeLayout(false);
            this.screenTableLayoutPanel.PerformLayout();
            this.propertiesTabControl.ResumeLayout(false);
            this.phiTabPage.ResumeLayout(false);
            this.cnTabPage.ResumeLayout(false);
            this.deLayoutTableLayoutPanel.ResumeLayout(false);
            this.deLayoutTableLayoutPanel.PerformLayout();
            this.Edeform3GroupBox.ResumeLayout(false);
            this.Edeform3GroupBox.PerformLayout();
            this.Edeform2GroupBox.ResumeLayout(false);
            this.Edeform2GroupBox.PerformLayout();
            this.Edeform1GroupBox.ResumeLayout(false);
            this.Edeform1GroupBox.PerformLayout();
            this.Edeform0GroupBox.ResumeLayout(false);
            this.Edeform0GroupBox.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
