/*
 * Declares the editor's fields and builds its controls. The layer grid is bound through a
 * BindingSource to the "Layers" table of a DataSet. That table's column order (Height, Price,
 * MaxHeight, MinHeight, Step, Material, LayerType) is the order used by the positional row arrays
 * in the logic part. The grid shows those values in another order (marker, name, Height, Min, Max,
 * Step, Price), and the logic part addresses its cells by that index. The constructor keeps the
 * report section and creates the two cell styles before InitializeComponent wires every event to
 * the logic handlers.
 */
namespace ConstructionEditing
{
	using System;
	using System.Data;
	using System.Windows.Forms;
	using BorderedPanels;
	using Forms;
	using Grids;
	using Paging;
	using ReportSections;

	/// <summary>
	/// Интерфейс для работы с вариантами конструкций дорожной одежды
	/// </summary>
	internal partial class ConstructionEditorForm : ManagedForm
    {
        private const int kAllowDeleteRow = 1;
        private const int kAllowInsertRow = 2;
        private const int kAllowReplaceMaterial = 3;
        private const int kAllowMoveUpRow = 4;
        private const int kAllowMoveDownRow = 5;
        private const int kAllowInsertSubLayer = 6;

		/// <summary>
		/// Returned by DoGetModified and set by the edit handlers.
		/// </summary>
		private bool _isModified;
		/// <summary>
		/// Set only while DoInit selects the combo box mode, so the mode handler does not write
		/// back to the session.
		/// </summary>
		private bool _isInitializing;
        /// <summary>
        /// Raised while code fills the table or grid; change handlers skip their work while it is
        /// set.
        /// </summary>
        private bool _isUpdating;
		/// <summary>
		/// Grid row of the layer shown in the property grid; -1 when nothing is selected, and reset
		/// to 0 by LoadLayers when it does not fit.
		/// </summary>
		private int _selectedLayerIndex;

        /// <summary>
        /// Receives result sections from RunCalculation.
        /// </summary>
        private ReportSectionBase _reportSection;
        private DataGridViewCellStyle _editableCellNameStyle;
        /// <summary>
        /// Read-only cells use the Control background color, editable cells the default style.
        /// </summary>
        private DataGridViewCellStyle _readOnlyCellNameStyle;
        /// <summary>
        /// Page under the last right click; null when none is pending.
        /// </summary>
        private int? _currentVariantIndex;

        private System.ComponentModel.IContainer components;
		
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        } 
		
		#region Windows Form Designer generated code

        // Constructor the editors call (no file held it).
        public ConstructionEditorForm(Documents.CalculationDocument document, ReportSections.ReportSectionBase reportSection)
            : base(document)
        {
            components = null;
            _reportSection = reportSection;
            _editableCellNameStyle = new DataGridViewCellStyle();
            // The styles are shared by all cells that UpdateCellStyles assigns to them.
            _readOnlyCellNameStyle = new DataGridViewCellStyle() { BackColor = System.Drawing.SystemColors.Control };
            InitializeComponent();
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConstructionEditorForm));
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.dataGridViewContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addVariantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyVariantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameVariantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeVariantToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dataGridViewImages = new System.Windows.Forms.ImageList(this.components);
            this.layersContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.editLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.removeLayerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bindingSourceLayers = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet1 = new System.Data.DataSet();
            this.LayerTable = new System.Data.DataTable();
            this.heightDataColumn = new System.Data.DataColumn();
            this.priceDataColumn = new System.Data.DataColumn();
            this.maxHeightDataColumn = new System.Data.DataColumn();
            this.minHeightDataColumn = new System.Data.DataColumn();
            this.stepDataColumn = new System.Data.DataColumn();
            this.materialDataColumn = new System.Data.DataColumn();
            this.layerTypeDataColumn = new System.Data.DataColumn();
            this.namesTable = new System.Data.DataTable();
            this.nameDataColumn = new System.Data.DataColumn();
            this.idDataColumn = new System.Data.DataColumn();
            this.textBoxVariantName = new System.Windows.Forms.TextBox();
            this.layersPanel = new BorderedPanels.BorderedPanel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.dataGridViewMaterialLayers = new Grids.GroupedDataGridView();
            this.materialHintColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.materialNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.heightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.minHeightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxHeightDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stepDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OptionsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.calculationTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.radioButtonFoundation = new System.Windows.Forms.RadioButton();
            this.radioButtonPavement = new System.Windows.Forms.RadioButton();
            this.radioButtonSubgrade = new System.Windows.Forms.RadioButton();
            this.pavementHelpLabel = new fq.ClickableLabel();
            this.depthTextBox = new System.Windows.Forms.TextBox();
            this.alwaysIntersectionCheck = new System.Windows.Forms.CheckBox();
            this.useDynamicModuleCheck = new System.Windows.Forms.CheckBox();
            this.intersectionHelpLabel = new fq.ClickableLabel();
            this.dynamicModuleHelpLabel = new fq.ClickableLabel();
            this.parametersGroupBox = new System.Windows.Forms.GroupBox();
            this.parametersPanel = new System.Windows.Forms.Panel();
            this.parametersPropertyGrid = new System.Windows.Forms.PropertyGrid();
            this.parametersToolStrip = new System.Windows.Forms.ToolStrip();
            this.editMaterialToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.saveToLibraryToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.noParametersLabel = new System.Windows.Forms.Label();
            this.layersToolsStrip = new System.Windows.Forms.ToolStrip();
            this.addNewLayerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.editLayerButton = new System.Windows.Forms.ToolStripButton();
            this.deleteLayerToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveLayerUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.moveLayerDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.replaceUndergroundToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.optimizeLayersToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.variantsPagingBar = new Paging.PagingBar();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.calculationModeComboBox = new System.Windows.Forms.ComboBox();
            this.calculationModeLabel = new System.Windows.Forms.Label();
            this.dataGridViewContextMenuStrip.SuspendLayout();
            this.layersContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLayers)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayerTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.namesTable)).BeginInit();
            this.layersPanel.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterialLayers)).BeginInit();
            this.OptionsLayout.SuspendLayout();
            this.calculationTypeGroupBox.SuspendLayout();
            this.parametersGroupBox.SuspendLayout();
            this.parametersPanel.SuspendLayout();
            this.parametersToolStrip.SuspendLayout();
            this.layersToolsStrip.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewContextMenuStrip
            // 
            this.helpProvider.SetHelpDescription(this.dataGridViewContextMenuStrip, "");
            this.helpProvider.SetHelpLink(this.dataGridViewContextMenuStrip, "");
            this.helpProvider.SetHelpTitle(this.dataGridViewContextMenuStrip, "");
            this.dataGridViewContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addVariantToolStripMenuItem,
            this.copyVariantToolStripMenuItem,
            this.renameVariantToolStripMenuItem,
            this.toolStripMenuItem2,
            this.removeVariantToolStripMenuItem});
            this.dataGridViewContextMenuStrip.Name = "contextMenuStrip1";
            this.dataGridViewContextMenuStrip.Size = new System.Drawing.Size(162, 98);
            // 
            // addVariantToolStripMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.addVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpLink(this.addVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpTitle(this.addVariantToolStripMenuItem, "");
            this.addVariantToolStripMenuItem.Name = "addVariantToolStripMenuItem";
            this.addVariantToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.addVariantToolStripMenuItem.Text = "Добавить новый вариант";
            this.addVariantToolStripMenuItem.Click += new System.EventHandler(this.OnAddClick);
            // 
            // copyVariantToolStripMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.copyVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpLink(this.copyVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpTitle(this.copyVariantToolStripMenuItem, "");
            this.copyVariantToolStripMenuItem.Name = "copyVariantToolStripMenuItem";
            this.copyVariantToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.copyVariantToolStripMenuItem.Text = "Копировать";
            this.copyVariantToolStripMenuItem.Click += new System.EventHandler(this.OnCopyClick);
            // 
            // renameVariantToolStripMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.renameVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpLink(this.renameVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpTitle(this.renameVariantToolStripMenuItem, "");
            this.renameVariantToolStripMenuItem.Name = "renameVariantToolStripMenuItem";
            this.renameVariantToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.renameVariantToolStripMenuItem.Text = "Переименовать";
            this.renameVariantToolStripMenuItem.Click += new System.EventHandler(this.OnRenameClick);
            // 
            // toolStripMenuItem2
            // 
            this.helpProvider.SetHelpDescription(this.toolStripMenuItem2, "");
            this.helpProvider.SetHelpLink(this.toolStripMenuItem2, "");
            this.helpProvider.SetHelpTitle(this.toolStripMenuItem2, "");
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(158, 6);
            // 
            // removeVariantToolStripMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.removeVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpLink(this.removeVariantToolStripMenuItem, "");
            this.helpProvider.SetHelpTitle(this.removeVariantToolStripMenuItem, "");
            this.removeVariantToolStripMenuItem.Name = "removeVariantToolStripMenuItem";
            this.removeVariantToolStripMenuItem.Size = new System.Drawing.Size(161, 22);
            this.removeVariantToolStripMenuItem.Text = "Удалить";
            this.removeVariantToolStripMenuItem.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // dataGridViewImages
            // 
            this.dataGridViewImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("dataGridViewImages.ImageStream")));
            this.dataGridViewImages.TransparentColor = System.Drawing.Color.Transparent;
            this.dataGridViewImages.Images.SetKeyName(0, "WarningConstraint.png");
            // 
            // layersContextMenuStrip
            // 
            this.helpProvider.SetHelpDescription(this.layersContextMenuStrip, "");
            this.helpProvider.SetHelpLink(this.layersContextMenuStrip, "");
            this.helpProvider.SetHelpTitle(this.layersContextMenuStrip, "");
            this.layersContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editLayerToolStripMenuItem,
            this.toolStripSeparator2,
            this.removeLayerToolStripMenuItem});
            this.layersContextMenuStrip.Name = "layersContextMenuStrip";
            this.layersContextMenuStrip.Size = new System.Drawing.Size(138, 54);
            // 
            // editLayerToolStripMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.editLayerToolStripMenuItem, "");
            this.helpProvider.SetHelpLink(this.editLayerToolStripMenuItem, "");
            this.helpProvider.SetHelpTitle(this.editLayerToolStripMenuItem, "");
            this.editLayerToolStripMenuItem.Name = "editLayerToolStripMenuItem";
            this.editLayerToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.editLayerToolStripMenuItem.Text = "Изменить свойства слоя";
            this.editLayerToolStripMenuItem.Click += new System.EventHandler(this.OnEditLayerMenuClick);
            // 
            // toolStripSeparator2
            // 
            this.helpProvider.SetHelpDescription(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator2, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator2, "");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(134, 6);
            // 
            // removeLayerToolStripMenuItem
            // 
            this.helpProvider.SetHelpDescription(this.removeLayerToolStripMenuItem, "");
            this.helpProvider.SetHelpLink(this.removeLayerToolStripMenuItem, "");
            this.helpProvider.SetHelpTitle(this.removeLayerToolStripMenuItem, "");
            this.removeLayerToolStripMenuItem.Name = "removeLayerToolStripMenuItem";
            this.removeLayerToolStripMenuItem.Size = new System.Drawing.Size(137, 22);
            this.removeLayerToolStripMenuItem.Text = "Удалить слой";
            this.removeLayerToolStripMenuItem.Click += new System.EventHandler(this.OnRemoveLayerMenuClick);
            // 
            // bindingSourceLayers
            // 
            this.bindingSourceLayers.DataSource = this.dataSet1;
            this.bindingSourceLayers.DataMember = "Layers";
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "PnstNumlayerDataset";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.LayerTable,
            this.namesTable});
            // 
            // LayerTable
            // 
            this.LayerTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.heightDataColumn,
            this.priceDataColumn,
            this.maxHeightDataColumn,
            this.minHeightDataColumn,
            this.stepDataColumn,
            this.materialDataColumn,
            this.layerTypeDataColumn});
            this.LayerTable.TableName = "Layers";
            // 
            // heightDataColumn
            // 
            this.heightDataColumn.AllowDBNull = false;
            this.heightDataColumn.Caption = "Height";
            this.heightDataColumn.ColumnName = "Height";
            this.heightDataColumn.DataType = typeof(double);
            this.heightDataColumn.DefaultValue = 0D;
            // 
            // priceDataColumn
            // 
            this.priceDataColumn.AllowDBNull = false;
            this.priceDataColumn.Caption = "Price";
            this.priceDataColumn.ColumnName = "Price";
            this.priceDataColumn.DataType = typeof(double);
            this.priceDataColumn.DefaultValue = 0D;
            // 
            // maxHeightDataColumn
            // 
            this.maxHeightDataColumn.AllowDBNull = false;
            this.maxHeightDataColumn.ColumnName = "MaxHeight";
            this.maxHeightDataColumn.DataType = typeof(double);
            this.maxHeightDataColumn.DefaultValue = 0D;
            // 
            // minHeightDataColumn
            // 
            this.minHeightDataColumn.AllowDBNull = false;
            this.minHeightDataColumn.ColumnName = "MinHeight";
            this.minHeightDataColumn.DataType = typeof(double);
            this.minHeightDataColumn.DefaultValue = 0D;
            // 
            // stepDataColumn
            // 
            this.stepDataColumn.AllowDBNull = false;
            this.stepDataColumn.ColumnName = "Step";
            this.stepDataColumn.DataType = typeof(double);
            this.stepDataColumn.DefaultValue = 0D;
            // 
            // materialDataColumn
            // 
            this.materialDataColumn.ColumnName = "Material";
            this.materialDataColumn.DataType = typeof(object);
            // 
            // layerTypeDataColumn
            // 
            this.layerTypeDataColumn.AllowDBNull = false;
            this.layerTypeDataColumn.ColumnName = "LayerType";
            this.layerTypeDataColumn.DataType = typeof(int);
            this.layerTypeDataColumn.DefaultValue = 0;
            // 
            // namesTable
            // 
            this.namesTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.nameDataColumn,
            this.idDataColumn});
            this.namesTable.TableName = "Names";
            // 
            // nameDataColumn
            // 
            this.nameDataColumn.AllowDBNull = false;
            this.nameDataColumn.Caption = "Name";
            this.nameDataColumn.ColumnName = "Name";
            // 
            // idDataColumn
            // 
            this.idDataColumn.Caption = "Id";
            this.idDataColumn.ColumnName = "Id";
            this.idDataColumn.DataType = typeof(int);
            // 
            // textBoxVariantName
            // 
            this.helpProvider.SetHelpDescription(this.textBoxVariantName, "");
            this.helpProvider.SetHelpLink(this.textBoxVariantName, "");
            this.helpProvider.SetHelpTitle(this.textBoxVariantName, "");
            this.textBoxVariantName.Location = new System.Drawing.Point(363, 451);
            this.textBoxVariantName.Multiline = true;
            this.textBoxVariantName.Name = "textBoxVariantName";
            this.textBoxVariantName.Size = new System.Drawing.Size(100, 23);
            this.textBoxVariantName.TabIndex = 0;
            this.textBoxVariantName.Visible = false;
            this.textBoxVariantName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnRenameTextBoxKeyDown);
            this.textBoxVariantName.Leave += new System.EventHandler(this.OnRenameTextBoxLeave);
            // 
            // layersPanel
            // 
            this.layersPanel.Controls.Add(this.splitContainer1);
            this.layersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.layersPanel, "");
            this.helpProvider.SetHelpLink(this.layersPanel, "");
            this.helpProvider.SetHelpTitle(this.layersPanel, "");
            this.layersPanel.Location = new System.Drawing.Point(0, 43);
            this.layersPanel.Margin = new System.Windows.Forms.Padding(5);
            this.layersPanel.Name = "layersPanel";
            this.layersPanel.Padding = new System.Windows.Forms.Padding(5);
            this.layersPanel.Size = new System.Drawing.Size(729, 398);
            this.layersPanel.TabIndex = 2;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1, "");
            this.splitContainer1.Location = new System.Drawing.Point(5, 5);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dataGridViewMaterialLayers);
            this.splitContainer1.Panel1.Controls.Add(this.OptionsLayout);
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel1, "");
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.parametersGroupBox);
            this.helpProvider.SetHelpDescription(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer1.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer1.Panel2, "");
            this.splitContainer1.Size = new System.Drawing.Size(719, 388);
            this.splitContainer1.SplitterDistance = 494;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 4;
            // 
            // dataGridViewMaterialLayers
            // 
            this.dataGridViewMaterialLayers.AllowUserToAddRows = false;
            this.dataGridViewMaterialLayers.AllowUserToDeleteRows = false;
            this.dataGridViewMaterialLayers.AllowUserToResizeRows = false;
            this.dataGridViewMaterialLayers.AutoGenerateColumns = false;
            this.dataGridViewMaterialLayers.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridViewMaterialLayers.ActiveColumn = -1;
            dataGridViewCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            dataGridViewCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle.Padding = new System.Windows.Forms.Padding(0, 15, 0, 15);
            dataGridViewCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewMaterialLayers.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle;
            this.dataGridViewMaterialLayers.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewMaterialLayers.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.materialHintColumn,
            this.materialNameColumn,
            this.heightDataGridViewTextBoxColumn,
            this.minHeightDataGridViewTextBoxColumn,
            this.maxHeightDataGridViewTextBoxColumn,
            this.stepDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn});
            this.dataGridViewMaterialLayers.DataSource = this.bindingSourceLayers;
            this.dataGridViewMaterialLayers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.dataGridViewMaterialLayers, "");
            this.helpProvider.SetHelpLink(this.dataGridViewMaterialLayers, "");
            this.helpProvider.SetHelpTitle(this.dataGridViewMaterialLayers, "");
            this.dataGridViewMaterialLayers.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewMaterialLayers.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridViewMaterialLayers.MultiSelect = false;
            this.dataGridViewMaterialLayers.Name = "dataGridViewMaterialLayers";
            this.dataGridViewMaterialLayers.RowHeadersVisible = false;
            this.dataGridViewMaterialLayers.ShowCellToolTips = false;
            this.dataGridViewMaterialLayers.Size = new System.Drawing.Size(494, 236);
            this.dataGridViewMaterialLayers.TabIndex = 0;
            this.dataGridViewMaterialLayers.ColumnClicked += new System.EventHandler<Grids.GroupedDataGridView.ColumnClickEventArgs2>(this.OnLayerColumnClicked);
            this.dataGridViewMaterialLayers.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnLayerCellMouseDoubleClick);
            this.dataGridViewMaterialLayers.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.OnLayerCellMouseDown);
            this.dataGridViewMaterialLayers.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnLayerCellMouseEnter);
            this.dataGridViewMaterialLayers.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnLayerCellMouseLeave);
            this.dataGridViewMaterialLayers.CellToolTipTextNeeded += new System.Windows.Forms.DataGridViewCellToolTipTextNeededEventHandler(this.OnLayerCellToolTipTextNeeded);
            this.dataGridViewMaterialLayers.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnLayerDataError);
            this.dataGridViewMaterialLayers.SelectionChanged += new System.EventHandler(this.OnMaterialLayersSelectionChanged);
            // 
            // materialHintColumn
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.materialHintColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.materialHintColumn.FillWeight = 20F;
            this.materialHintColumn.HeaderText = "";
            this.materialHintColumn.MinimumWidth = 20;
            this.materialHintColumn.Name = "materialHintColumn";
            this.materialHintColumn.ReadOnly = true;
            this.materialHintColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.materialHintColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.materialHintColumn.Width = 20;
            // 
            // materialNameColumn
            // 
            this.materialNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.materialNameColumn.FillWeight = 200F;
            this.materialNameColumn.HeaderText = "Material";
            this.materialNameColumn.MinimumWidth = 20;
            this.materialNameColumn.Name = "materialNameColumn";
            this.materialNameColumn.ReadOnly = true;
            this.materialNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // heightDataGridViewTextBoxColumn
            // 
            this.heightDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.heightDataGridViewTextBoxColumn.DataPropertyName = "Height";
            this.heightDataGridViewTextBoxColumn.FillWeight = 50F;
            this.heightDataGridViewTextBoxColumn.HeaderText = "Height";
            this.heightDataGridViewTextBoxColumn.Name = "heightDataGridViewTextBoxColumn";
            this.heightDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // minHeightDataGridViewTextBoxColumn
            // 
            this.minHeightDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.minHeightDataGridViewTextBoxColumn.DataPropertyName = "MinHeight";
            this.minHeightDataGridViewTextBoxColumn.FillWeight = 105F;
            this.minHeightDataGridViewTextBoxColumn.HeaderText = "Min";
            this.minHeightDataGridViewTextBoxColumn.Name = "minHeightDataGridViewTextBoxColumn";
            this.minHeightDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // maxHeightDataGridViewTextBoxColumn
            // 
            this.maxHeightDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.maxHeightDataGridViewTextBoxColumn.DataPropertyName = "MaxHeight";
            this.maxHeightDataGridViewTextBoxColumn.FillWeight = 105F;
            this.maxHeightDataGridViewTextBoxColumn.HeaderText = "Max";
            this.maxHeightDataGridViewTextBoxColumn.Name = "maxHeightDataGridViewTextBoxColumn";
            this.maxHeightDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // stepDataGridViewTextBoxColumn
            // 
            this.stepDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.stepDataGridViewTextBoxColumn.DataPropertyName = "Step";
            this.stepDataGridViewTextBoxColumn.FillWeight = 60F;
            this.stepDataGridViewTextBoxColumn.HeaderText = "Step";
            this.stepDataGridViewTextBoxColumn.Name = "stepDataGridViewTextBoxColumn";
            this.stepDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "Price";
            this.priceDataGridViewTextBoxColumn.FillWeight = 110F;
            this.priceDataGridViewTextBoxColumn.HeaderText = "Price";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // OptionsLayout
            // 
            this.OptionsLayout.ColumnCount = 5;
            this.OptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.OptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.OptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.OptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.OptionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.OptionsLayout.Controls.Add(this.calculationTypeGroupBox, 0, 1);
            this.OptionsLayout.Controls.Add(this.alwaysIntersectionCheck, 3, 0);
            this.OptionsLayout.Controls.Add(this.useDynamicModuleCheck, 0, 0);
            this.OptionsLayout.Controls.Add(this.intersectionHelpLabel, 4, 0);
            this.OptionsLayout.Controls.Add(this.dynamicModuleHelpLabel, 2, 0);
            this.OptionsLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.OptionsLayout, "");
            this.helpProvider.SetHelpLink(this.OptionsLayout, "");
            this.helpProvider.SetHelpTitle(this.OptionsLayout, "");
            this.OptionsLayout.Location = new System.Drawing.Point(0, 236);
            this.OptionsLayout.Name = "OptionsLayout";
            this.OptionsLayout.RowCount = 2;
            this.OptionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.OptionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.OptionsLayout.Size = new System.Drawing.Size(494, 152);
            this.OptionsLayout.TabIndex = 1;
            this.OptionsLayout.SetColumnSpan(this.calculationTypeGroupBox, 4);
            // 
            // calculationTypeGroupBox
            // 
            this.calculationTypeGroupBox.Controls.Add(this.radioButtonFoundation);
            this.calculationTypeGroupBox.Controls.Add(this.radioButtonPavement);
            this.calculationTypeGroupBox.Controls.Add(this.radioButtonSubgrade);
            this.calculationTypeGroupBox.Controls.Add(this.pavementHelpLabel);
            this.calculationTypeGroupBox.Controls.Add(this.depthTextBox);
            this.calculationTypeGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.calculationTypeGroupBox, "");
            this.helpProvider.SetHelpLink(this.calculationTypeGroupBox, "");
            this.helpProvider.SetHelpTitle(this.calculationTypeGroupBox, "");
            this.calculationTypeGroupBox.Location = new System.Drawing.Point(3, 49);
            this.calculationTypeGroupBox.MinimumSize = new System.Drawing.Size(488, 80);
            this.calculationTypeGroupBox.Name = "calculationTypeGroupBox";
            this.calculationTypeGroupBox.Size = new System.Drawing.Size(488, 100);
            this.calculationTypeGroupBox.TabIndex = 10;
            this.calculationTypeGroupBox.TabStop = false;
            this.calculationTypeGroupBox.Text = "Тип расчета";
            // 
            // radioButtonFoundation
            // 
            this.radioButtonFoundation.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.radioButtonFoundation, "");
            this.helpProvider.SetHelpLink(this.radioButtonFoundation, "");
            this.helpProvider.SetHelpTitle(this.radioButtonFoundation, "");
            this.radioButtonFoundation.Location = new System.Drawing.Point(6, 48);
            this.radioButtonFoundation.Name = "radioButtonFoundation";
            this.radioButtonFoundation.Size = new System.Drawing.Size(308, 20);
            this.radioButtonFoundation.TabIndex = 7;
            this.radioButtonFoundation.TabStop = true;
            this.radioButtonFoundation.Text = "Фундамент";
            this.radioButtonFoundation.UseVisualStyleBackColor = true;
            // 
            // radioButtonPavement
            // 
            this.radioButtonPavement.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.radioButtonPavement.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.radioButtonPavement, "");
            this.helpProvider.SetHelpLink(this.radioButtonPavement, "construction_editor.htm#replacement_depth");
            this.helpProvider.SetHelpTitle(this.radioButtonPavement, "");
            this.radioButtonPavement.Location = new System.Drawing.Point(6, 74);
            this.radioButtonPavement.Name = "radioButtonPavement";
            this.radioButtonPavement.Size = new System.Drawing.Size(356, 20);
            this.radioButtonPavement.TabIndex = 6;
            this.radioButtonPavement.TabStop = true;
            this.radioButtonPavement.Text = "Дорожная одежда";
            this.radioButtonPavement.UseVisualStyleBackColor = true;
            // 
            // radioButtonSubgrade
            // 
            this.radioButtonSubgrade.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.radioButtonSubgrade, "");
            this.helpProvider.SetHelpLink(this.radioButtonSubgrade, "");
            this.helpProvider.SetHelpTitle(this.radioButtonSubgrade, "");
            this.radioButtonSubgrade.Location = new System.Drawing.Point(6, 22);
            this.radioButtonSubgrade.Name = "radioButtonSubgrade";
            this.radioButtonSubgrade.Size = new System.Drawing.Size(343, 20);
            this.radioButtonSubgrade.TabIndex = 5;
            this.radioButtonSubgrade.TabStop = true;
            this.radioButtonSubgrade.Text = "Земляное полотно";
            this.radioButtonSubgrade.UseVisualStyleBackColor = true;
            // 
            // pavementHelpLabel
            // 
            this.pavementHelpLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pavementHelpLabel.AutoSize = true;
            this.helpProvider.SetHelpDescription(this.pavementHelpLabel, "");
            this.helpProvider.SetHelpLink(this.pavementHelpLabel, "construction_editor.htm#replacement_depth");
            this.helpProvider.SetHelpTitle(this.pavementHelpLabel, "");
            this.pavementHelpLabel.Location = new System.Drawing.Point(460, 73);
            this.pavementHelpLabel.Name = "pavementHelpLabel";
            this.pavementHelpLabel.Size = new System.Drawing.Size(23, 16);
            this.pavementHelpLabel.TabIndex = 4;
            this.pavementHelpLabel.Text = "?";
            this.pavementHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pavementHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);
            // 
            // depthTextBox
            // 
            this.depthTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpProvider.SetHelpDescription(this.depthTextBox, "");
            this.helpProvider.SetHelpLink(this.depthTextBox, "");
            this.helpProvider.SetHelpTitle(this.depthTextBox, "");
            this.depthTextBox.Location = new System.Drawing.Point(398, 70);
            this.depthTextBox.MinimumSize = new System.Drawing.Size(60, 20);
            this.depthTextBox.Name = "depthTextBox";
            this.depthTextBox.Size = new System.Drawing.Size(60, 23);
            this.depthTextBox.TabIndex = 3;
            // 
            // alwaysIntersectionCheck
            // 
            this.alwaysIntersectionCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.alwaysIntersectionCheck, "");
            this.helpProvider.SetHelpLink(this.alwaysIntersectionCheck, "");
            this.helpProvider.SetHelpTitle(this.alwaysIntersectionCheck, "Двухполосный участок");
            this.alwaysIntersectionCheck.Location = new System.Drawing.Point(213, 3);
            this.alwaysIntersectionCheck.Name = "alwaysIntersectionCheck";
            this.alwaysIntersectionCheck.Size = new System.Drawing.Size(249, 40);
            this.alwaysIntersectionCheck.TabIndex = 3;
            this.alwaysIntersectionCheck.Text = "Двухполосный участок";
            this.alwaysIntersectionCheck.UseVisualStyleBackColor = true;
            // 
            // useDynamicModuleCheck
            // 
            this.useDynamicModuleCheck.AutoSize = true;
            this.OptionsLayout.SetColumnSpan(this.useDynamicModuleCheck, 2);
            this.useDynamicModuleCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.useDynamicModuleCheck, "");
            this.helpProvider.SetHelpLink(this.useDynamicModuleCheck, "construction_editor.htm#dynamic_coefficient");
            this.helpProvider.SetHelpTitle(this.useDynamicModuleCheck, "Кдин < 1, учитывается как 1");
            this.useDynamicModuleCheck.Location = new System.Drawing.Point(3, 3);
            this.useDynamicModuleCheck.Name = "useDynamicModuleCheck";
            this.useDynamicModuleCheck.Size = new System.Drawing.Size(175, 40);
            this.useDynamicModuleCheck.TabIndex = 4;
            this.useDynamicModuleCheck.Text = "Кдин < 1, учитывается как 1";
            this.useDynamicModuleCheck.UseVisualStyleBackColor = true;
            // 
            // intersectionHelpLabel
            // 
            this.intersectionHelpLabel.AutoSize = true;
            this.intersectionHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.intersectionHelpLabel, "");
            this.helpProvider.SetHelpLink(this.intersectionHelpLabel, "construction_editor.htm#two_lane_section");
            this.helpProvider.SetHelpTitle(this.intersectionHelpLabel, "Двухполосный участок");
            this.intersectionHelpLabel.Location = new System.Drawing.Point(468, 0);
            this.intersectionHelpLabel.Name = "intersectionHelpLabel";
            this.intersectionHelpLabel.Size = new System.Drawing.Size(23, 46);
            this.intersectionHelpLabel.TabIndex = 8;
            this.intersectionHelpLabel.Text = "?";
            this.intersectionHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.intersectionHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);
            // 
            // dynamicModuleHelpLabel
            // 
            this.dynamicModuleHelpLabel.AutoSize = true;
            this.dynamicModuleHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.dynamicModuleHelpLabel, "");
            this.helpProvider.SetHelpLink(this.dynamicModuleHelpLabel, "construction_editor.htm#dynamic_coefficient");
            this.helpProvider.SetHelpTitle(this.dynamicModuleHelpLabel, "Кдин < 1, учитывается как 1");
            this.dynamicModuleHelpLabel.Location = new System.Drawing.Point(184, 0);
            this.dynamicModuleHelpLabel.Name = "dynamicModuleHelpLabel";
            this.dynamicModuleHelpLabel.Size = new System.Drawing.Size(23, 46);
            this.dynamicModuleHelpLabel.TabIndex = 9;
            this.dynamicModuleHelpLabel.Text = "?";
            this.dynamicModuleHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dynamicModuleHelpLabel.Click += new System.EventHandler(this.OnHelpLabelClick);
            // 
            // parametersGroupBox
            // 
            this.parametersGroupBox.Controls.Add(this.parametersPanel);
            this.parametersGroupBox.Controls.Add(this.noParametersLabel);
            this.parametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parametersGroupBox, "Parameters of the selected layer material.");
            this.helpProvider.SetHelpLink(this.parametersGroupBox, "");
            this.helpProvider.SetHelpTitle(this.parametersGroupBox, "");
            this.parametersGroupBox.Location = new System.Drawing.Point(0, 0);
            this.parametersGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parametersGroupBox.Name = "parametersGroupBox";
            this.parametersGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parametersGroupBox.Size = new System.Drawing.Size(220, 388);
            this.parametersGroupBox.TabIndex = 1;
            this.parametersGroupBox.TabStop = false;
            this.parametersGroupBox.Text = "Параметры слоя";
            // 
            // parametersPanel
            // 
            this.parametersPanel.BackColor = System.Drawing.SystemColors.Control;
            this.parametersPanel.Controls.Add(this.parametersPropertyGrid);
            this.parametersPanel.Controls.Add(this.parametersToolStrip);
            this.parametersPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parametersPanel, "");
            this.helpProvider.SetHelpLink(this.parametersPanel, "");
            this.helpProvider.SetHelpTitle(this.parametersPanel, "");
            this.parametersPanel.Location = new System.Drawing.Point(3, 20);
            this.parametersPanel.Name = "parametersPanel";
            this.parametersPanel.Padding = new System.Windows.Forms.Padding(6);
            this.parametersPanel.Size = new System.Drawing.Size(214, 364);
            this.parametersPanel.TabIndex = 2;
            // 
            // parametersPropertyGrid
            // 
            this.parametersPropertyGrid.CommandsVisibleIfAvailable = false;
            this.parametersPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parametersPropertyGrid, "");
            this.helpProvider.SetHelpLink(this.parametersPropertyGrid, "");
            this.helpProvider.SetHelpTitle(this.parametersPropertyGrid, "");
            this.parametersPropertyGrid.HelpVisible = false;
            this.parametersPropertyGrid.Location = new System.Drawing.Point(6, 29);
            this.parametersPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parametersPropertyGrid.Name = "parametersPropertyGrid";
            this.parametersPropertyGrid.Size = new System.Drawing.Size(202, 329);
            this.parametersPropertyGrid.TabIndex = 0;
            this.parametersPropertyGrid.ToolbarVisible = false;
            this.parametersPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.OnParametersPropertyValueChanged);
            // 
            // parametersToolStrip
            // 
            this.helpProvider.SetHelpDescription(this.parametersToolStrip, "");
            this.helpProvider.SetHelpLink(this.parametersToolStrip, "");
            this.helpProvider.SetHelpTitle(this.parametersToolStrip, "");
            this.parametersToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.editMaterialToolStripButton,
            this.saveToLibraryToolStripButton});
            this.parametersToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.parametersToolStrip.Location = new System.Drawing.Point(6, 6);
            this.parametersToolStrip.Name = "parametersToolStrip";
            this.parametersToolStrip.ShowItemToolTips = false;
            this.parametersToolStrip.Size = new System.Drawing.Size(202, 23);
            this.parametersToolStrip.TabIndex = 1;
            this.parametersToolStrip.Text = "toolStrip1";
            // 
            // editMaterialToolStripButton
            // 
            this.editMaterialToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.editMaterialToolStripButton, "Restores the material parameters from the library.");
            this.helpProvider.SetHelpLink(this.editMaterialToolStripButton, "");
            this.helpProvider.SetHelpTitle(this.editMaterialToolStripButton, "Изменить свойства материала");
            this.editMaterialToolStripButton.Image = global::RoadBed.Properties.Resources.default_material;
            this.editMaterialToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editMaterialToolStripButton.Name = "editMaterialToolStripButton";
            this.editMaterialToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.editMaterialToolStripButton.Text = "Изменить свойства материала";
            this.editMaterialToolStripButton.Click += new System.EventHandler(this.editMaterialToolStripButton_Click);
            // 
            // saveToLibraryToolStripButton
            // 
            this.saveToLibraryToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.saveToLibraryToolStripButton, "Saves the material parameters to the user library.");
            this.helpProvider.SetHelpLink(this.saveToLibraryToolStripButton, "");
            this.helpProvider.SetHelpTitle(this.saveToLibraryToolStripButton, "Добавить параметры материала в библиотеку");
            this.saveToLibraryToolStripButton.Image = global::RoadBed.Properties.Resources.material_to_library;
            this.saveToLibraryToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToLibraryToolStripButton.Name = "saveToLibraryToolStripButton";
            this.saveToLibraryToolStripButton.Size = new System.Drawing.Size(23, 20);
            this.saveToLibraryToolStripButton.Text = "Добавить параметры материала в библиотеку";
            this.saveToLibraryToolStripButton.Click += new System.EventHandler(this.OnSaveMaterialClick);
            // 
            // noParametersLabel
            // 
            this.noParametersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.noParametersLabel, "");
            this.helpProvider.SetHelpLink(this.noParametersLabel, "");
            this.helpProvider.SetHelpTitle(this.noParametersLabel, "");
            this.noParametersLabel.Location = new System.Drawing.Point(3, 20);
            this.noParametersLabel.Name = "noParametersLabel";
            this.noParametersLabel.Size = new System.Drawing.Size(214, 364);
            this.noParametersLabel.TabIndex = 1;
            this.noParametersLabel.Text = "no parameters group box";
            this.noParametersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.noParametersLabel.Visible = false;
            // 
            // layersToolsStrip
            // 
            this.layersToolsStrip.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.layersToolsStrip, "");
            this.helpProvider.SetHelpLink(this.layersToolsStrip, "");
            this.helpProvider.SetHelpTitle(this.layersToolsStrip, "");
            this.layersToolsStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addNewLayerToolStripButton,
            this.editLayerButton,
            this.deleteLayerToolStripButton,
            this.toolStripSeparator1,
            this.moveLayerUpToolStripButton,
            this.moveLayerDownToolStripButton,
            this.toolStripSeparator5,
            this.replaceUndergroundToolStripButton,
            this.toolStripSeparator3,
            this.optimizeLayersToolStripButton});
            this.layersToolsStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.layersToolsStrip.Location = new System.Drawing.Point(0, 0);
            this.layersToolsStrip.Name = "layersToolsStrip";
            this.layersToolsStrip.ShowItemToolTips = false;
            this.layersToolsStrip.Size = new System.Drawing.Size(330, 43);
            this.layersToolsStrip.Stretch = true;
            this.layersToolsStrip.TabIndex = 5;
            // 
            // addNewLayerToolStripButton
            // 
            this.addNewLayerToolStripButton.AutoSize = false;
            this.addNewLayerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.addNewLayerToolStripButton, "Adds a new layer to the construction.");
            this.helpProvider.SetHelpLink(this.addNewLayerToolStripButton, "construction_editor.htm#add_layer");
            this.helpProvider.SetHelpTitle(this.addNewLayerToolStripButton, "Добавить новый слой");
            this.addNewLayerToolStripButton.Image = global::RoadBed.Properties.Resources.add_layer_32;
            this.addNewLayerToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addNewLayerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addNewLayerToolStripButton.Name = "addNewLayerToolStripButton";
            this.addNewLayerToolStripButton.Size = new System.Drawing.Size(40, 40);
            this.addNewLayerToolStripButton.Text = "Добавить новый слой";
            this.addNewLayerToolStripButton.Click += new System.EventHandler(this.OnAddLayer);
            // 
            // editLayerButton
            // 
            this.editLayerButton.AutoSize = false;
            this.editLayerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.editLayerButton, "Replaces the material of the selected layer.");
            this.helpProvider.SetHelpLink(this.editLayerButton, "construction_editor.htm#edit_layer");
            this.helpProvider.SetHelpTitle(this.editLayerButton, "Изменить свойства слоя");
            this.editLayerButton.Image = global::RoadBed.Properties.Resources.edit_layer_32;
            this.editLayerButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.editLayerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.editLayerButton.Name = "editLayerButton";
            this.editLayerButton.Size = new System.Drawing.Size(40, 40);
            this.editLayerButton.Text = "Изменить свойства слоя";
            this.editLayerButton.Click += new System.EventHandler(this.OnEditLayer);
            // 
            // deleteLayerToolStripButton
            // 
            this.deleteLayerToolStripButton.AutoSize = false;
            this.deleteLayerToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.deleteLayerToolStripButton, "Removes the selected layer.");
            this.helpProvider.SetHelpLink(this.deleteLayerToolStripButton, "construction_editor.htm#remove_layer");
            this.helpProvider.SetHelpTitle(this.deleteLayerToolStripButton, "Удалить слой");
            this.deleteLayerToolStripButton.Image = global::RoadBed.Properties.Resources.remove_layer_32;
            this.deleteLayerToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteLayerToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteLayerToolStripButton.Name = "deleteLayerToolStripButton";
            this.deleteLayerToolStripButton.Size = new System.Drawing.Size(40, 40);
            this.deleteLayerToolStripButton.Text = "Удалить слой";
            this.deleteLayerToolStripButton.Click += new System.EventHandler(this.OnRemoveLayer);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 40);
            // 
            // moveLayerUpToolStripButton
            // 
            this.moveLayerUpToolStripButton.AutoSize = false;
            this.moveLayerUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.moveLayerUpToolStripButton, "Moves the selected layer up.");
            this.helpProvider.SetHelpLink(this.moveLayerUpToolStripButton, "construction_editor.htm#move_layer");
            this.helpProvider.SetHelpTitle(this.moveLayerUpToolStripButton, "Переместить слой, вверх");
            this.moveLayerUpToolStripButton.Image = global::RoadBed.Properties.Resources.move_layer_up_32;
            this.moveLayerUpToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.moveLayerUpToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveLayerUpToolStripButton.Name = "moveLayerUpToolStripButton";
            this.moveLayerUpToolStripButton.Size = new System.Drawing.Size(40, 40);
            this.moveLayerUpToolStripButton.Text = "Переместить слой, вверх";
            this.moveLayerUpToolStripButton.Click += new System.EventHandler(this.OnMoveLayerUp);
            // 
            // moveLayerDownToolStripButton
            // 
            this.moveLayerDownToolStripButton.AutoSize = false;
            this.moveLayerDownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.moveLayerDownToolStripButton, "Moves the selected layer down.");
            this.helpProvider.SetHelpLink(this.moveLayerDownToolStripButton, "construction_editor.htm#move_layer");
            this.helpProvider.SetHelpTitle(this.moveLayerDownToolStripButton, "Переместить слой, вниз");
            this.moveLayerDownToolStripButton.Image = global::RoadBed.Properties.Resources.move_layer_down_32;
            this.moveLayerDownToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.moveLayerDownToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.moveLayerDownToolStripButton.Name = "moveLayerDownToolStripButton";
            this.moveLayerDownToolStripButton.Size = new System.Drawing.Size(40, 40);
            this.moveLayerDownToolStripButton.Text = "Переместить слой, вниз";
            this.moveLayerDownToolStripButton.Click += new System.EventHandler(this.OnMoveLayerDown);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.toolStripSeparator5, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator5, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator5, "");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 40);
            // 
            // replaceUndergroundToolStripButton
            // 
            this.replaceUndergroundToolStripButton.AutoSize = false;
            this.replaceUndergroundToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.replaceUndergroundToolStripButton, "Inserts a layer of replacement soil above the subgrade.");
            this.helpProvider.SetHelpLink(this.replaceUndergroundToolStripButton, "construction_editor.htm#replace_ground");
            this.helpProvider.SetHelpTitle(this.replaceUndergroundToolStripButton, "Заменить грунт");
            this.replaceUndergroundToolStripButton.Image = global::RoadBed.Properties.Resources.replace_ground_32;
            this.replaceUndergroundToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.replaceUndergroundToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.replaceUndergroundToolStripButton.Name = "replaceUndergroundToolStripButton";
            this.replaceUndergroundToolStripButton.Size = new System.Drawing.Size(40, 40);
            this.replaceUndergroundToolStripButton.Text = "Заменить грунт";
            this.replaceUndergroundToolStripButton.Click += new System.EventHandler(this.OnReplaceUnderground);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.AutoSize = false;
            this.helpProvider.SetHelpDescription(this.toolStripSeparator3, "");
            this.helpProvider.SetHelpLink(this.toolStripSeparator3, "");
            this.helpProvider.SetHelpTitle(this.toolStripSeparator3, "");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 40);
            // 
            // optimizeLayersToolStripButton
            // 
            this.optimizeLayersToolStripButton.AutoSize = false;
            this.optimizeLayersToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.optimizeLayersToolStripButton, "Searches for layer thicknesses that satisfy the calculations.");
            this.helpProvider.SetHelpLink(this.optimizeLayersToolStripButton, "construction_editor.htm#optimize");
            this.helpProvider.SetHelpTitle(this.optimizeLayersToolStripButton, "Оптимизация слоёв в дорожной одежде");
            this.optimizeLayersToolStripButton.Image = global::RoadBed.Properties.Resources.find_out_construction_32;
            this.optimizeLayersToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.optimizeLayersToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.optimizeLayersToolStripButton.Name = "optimizeLayersToolStripButton";
            this.optimizeLayersToolStripButton.Size = new System.Drawing.Size(40, 40);
            this.optimizeLayersToolStripButton.Text = "Оптимизация слоёв в дорожной одежде";
            this.optimizeLayersToolStripButton.Click += new System.EventHandler(this.OnOptimizeLayersClick);
            // 
            // variantsPagingBar
            // 
            this.variantsPagingBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.helpProvider.SetHelpDescription(this.variantsPagingBar, "Construction variants.");
            this.helpProvider.SetHelpLink(this.variantsPagingBar, "");
            this.helpProvider.SetHelpTitle(this.variantsPagingBar, "Variants");
            this.variantsPagingBar.Location = new System.Drawing.Point(0, 441);
            this.variantsPagingBar.Name = "variantsPagingBar";
            this.variantsPagingBar.SetSelectedIndex(0);
            this.variantsPagingBar.Size = new System.Drawing.Size(729, 36);
            this.variantsPagingBar.TabIndex = 1;
            this.variantsPagingBar.Text = "variantsPagingBar";
            this.variantsPagingBar.SelectedIndexChanged += new System.EventHandler(this.OnVariantSelectedIndexChanged);
            this.variantsPagingBar.AddRequested += new System.EventHandler(this.OnAddVariantRequested);
            this.variantsPagingBar.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnPagingBarMouseUp);
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Controls.Add(this.calculationModeLabel);
            this.panel1.Controls.Add(this.layersToolsStrip);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.panel1, "");
            this.helpProvider.SetHelpLink(this.panel1, "");
            this.helpProvider.SetHelpTitle(this.panel1, "");
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(729, 43);
            this.panel1.TabIndex = 6;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.calculationModeComboBox);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.panel3, "");
            this.helpProvider.SetHelpLink(this.panel3, "");
            this.helpProvider.SetHelpTitle(this.panel3, "");
            this.panel3.Location = new System.Drawing.Point(440, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(289, 43);
            this.panel3.TabIndex = 7;
            // 
            // calculationModeComboBox
            // 
            this.calculationModeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.calculationModeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.calculationModeComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.calculationModeComboBox, "");
            this.helpProvider.SetHelpLink(this.calculationModeComboBox, "construction_editor.htm#calculation_mode");
            this.helpProvider.SetHelpTitle(this.calculationModeComboBox, "");
            this.calculationModeComboBox.Items.AddRange(new object[] {
            "Thickness",
            "Range"});
            this.calculationModeComboBox.Location = new System.Drawing.Point(6, 10);
            this.calculationModeComboBox.Name = "calculationModeComboBox";
            this.calculationModeComboBox.Size = new System.Drawing.Size(130, 24);
            this.calculationModeComboBox.TabIndex = 0;
            this.calculationModeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCalculationModeSelectedIndexChanged);
            // 
            // calculationModeLabel
            // 
            this.calculationModeLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.calculationModeLabel, "");
            this.helpProvider.SetHelpLink(this.calculationModeLabel, "");
            this.helpProvider.SetHelpTitle(this.calculationModeLabel, "");
            this.calculationModeLabel.Location = new System.Drawing.Point(330, 0);
            this.calculationModeLabel.Name = "calculationModeLabel";
            this.calculationModeLabel.Size = new System.Drawing.Size(110, 43);
            this.calculationModeLabel.TabIndex = 6;
            this.calculationModeLabel.Text = "К   -";
            this.calculationModeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConstructionEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBoxVariantName);
            this.Controls.Add(this.layersPanel);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.variantsPagingBar);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "ConstructionEditorForm";
            this.Size = new System.Drawing.Size(729, 477);
            this.dataGridViewContextMenuStrip.ResumeLayout(false);
            this.layersContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceLayers)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LayerTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.namesTable)).EndInit();
            this.layersPanel.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMaterialLayers)).EndInit();
            this.OptionsLayout.ResumeLayout(false);
            this.OptionsLayout.PerformLayout();
            this.calculationTypeGroupBox.ResumeLayout(false);
            this.calculationTypeGroupBox.PerformLayout();
            this.parametersGroupBox.ResumeLayout(false);
            this.parametersPanel.ResumeLayout(false);
            this.parametersPanel.PerformLayout();
            this.parametersToolStrip.ResumeLayout(false);
            this.parametersToolStrip.PerformLayout();
            this.layersToolsStrip.ResumeLayout(false);
            this.layersToolsStrip.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ContextMenuStrip dataGridViewContextMenuStrip;
        private ToolStripMenuItem addVariantToolStripMenuItem;
        private ToolStripMenuItem copyVariantToolStripMenuItem;
        private ToolStripMenuItem renameVariantToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem removeVariantToolStripMenuItem;
        private TextBox textBoxVariantName;
        private ImageList dataGridViewImages;
        private PagingBar variantsPagingBar;
        private BorderedPanel layersPanel;
        private SplitContainer splitContainer1;
        private GroupedDataGridView dataGridViewMaterialLayers;
        private ContextMenuStrip layersContextMenuStrip;
        private ToolStripMenuItem editLayerToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem removeLayerToolStripMenuItem;
        private DataSet dataSet1;
        /// <summary>
        /// Public so that other code can read the layer rows.
        /// </summary>
        public DataTable LayerTable;
        private DataColumn heightDataColumn;
        private DataColumn priceDataColumn;
        private DataColumn maxHeightDataColumn;
        private DataColumn minHeightDataColumn;
        private DataColumn stepDataColumn;
        private DataColumn materialDataColumn;
        private GroupBox parametersGroupBox;
        private Label noParametersLabel;
        private PropertyGrid parametersPropertyGrid;
        private ToolStrip layersToolsStrip;
        private ToolStripButton addNewLayerToolStripButton;
        private ToolStripButton editLayerButton;
        private ToolStripButton deleteLayerToolStripButton;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton moveLayerUpToolStripButton;
        private ToolStripButton moveLayerDownToolStripButton;
        private ToolStripSeparator toolStripSeparator3;
        private BindingSource bindingSourceLayers;
        private Panel parametersPanel;
        private ToolStrip parametersToolStrip;
        private ToolStripButton editMaterialToolStripButton;
        private HelpTooltips.HelpProvider helpProvider;
        private ToolStripButton saveToLibraryToolStripButton;
        private ToolStripButton optimizeLayersToolStripButton;
        private Panel panel1;
        private Label calculationModeLabel;
        private Panel panel3;
        private ComboBox calculationModeComboBox;
        private DataColumn layerTypeDataColumn;
        private DataTable namesTable;
        private DataColumn nameDataColumn;
        private DataColumn idDataColumn;
        private ToolStripButton replaceUndergroundToolStripButton;
        private ToolStripSeparator toolStripSeparator5;
        protected TableLayoutPanel OptionsLayout;
        private CheckBox alwaysIntersectionCheck;
        private CheckBox useDynamicModuleCheck;
        private fq.ClickableLabel intersectionHelpLabel;
        private fq.ClickableLabel dynamicModuleHelpLabel;
        private DataGridViewTextBoxColumn materialHintColumn;
        private DataGridViewTextBoxColumn materialNameColumn;
        private DataGridViewTextBoxColumn heightDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn minHeightDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn maxHeightDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn stepDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private GroupBox calculationTypeGroupBox;
        private RadioButton radioButtonFoundation;
        private RadioButton radioButtonPavement;
        private RadioButton radioButtonSubgrade;
        private fq.ClickableLabel pavementHelpLabel;
        private TextBox depthTextBox;
    }
}
