using System.Drawing;
using System.Windows.Forms;

namespace ReductionFactorUi2
{
    internal partial class ReductionFactorEditor
    {
        /// <summary>
        /// Освободить ресурсы
        /// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    	/// <summary>
    	/// Initialize components
    	/// </summary>
    	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.factorSetLabel = new System.Windows.Forms.Label();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.valuesGrid = new System.Windows.Forms.DataGridView();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.factorColumn = new Columns.SpinColumn();
            this.valueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.valuesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.toolbar = new System.Windows.Forms.ToolStrip();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.removeButton = new System.Windows.Forms.ToolStripButton();
            this.toolbarSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.saveToLibraryButton = new System.Windows.Forms.ToolStripButton();
            this.factorSetsComboBox = new System.Windows.Forms.ComboBox();
            this.propertiesLink = new fq.ClickableLabel();
            this.spareNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.spareFactorColumn = new Columns.SpinColumn();
            this.spareValueColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.warningSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.warningLabel = new System.Windows.Forms.ToolStripLabel();
            this.layoutPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valuesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesBindingSource)).BeginInit();
            this.toolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // coefficientsLabel
            // 
            this.layoutPanel.ColumnCount = 3;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.08161F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.91839F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanel.Controls.Add(this.factorSetLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.gridPanel, 0, 1);
            this.layoutPanel.Controls.Add(this.factorSetsComboBox, 1, 0);
            this.layoutPanel.Controls.Add(this.propertiesLink, 2, 0);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutPanel.Location = new System.Drawing.Point(0, 0);
            this.layoutPanel.Name = "coefficientsLabel";
            this.layoutPanel.RowCount = 2;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.layoutPanel.Size = new System.Drawing.Size(581, 397);
            this.layoutPanel.TabIndex = 10;
            // 
            // label2
            // 
            this.factorSetLabel.AutoSize = true;
            this.factorSetLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.factorSetLabel.Location = new System.Drawing.Point(3, 0);
            this.factorSetLabel.Name = "label2";
            this.factorSetLabel.Size = new System.Drawing.Size(283, 29);
            this.factorSetLabel.TabIndex = 0;
            this.factorSetLabel.Text = "Набор физических коэффициентов";
            this.factorSetLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.layoutPanel.SetColumnSpan(this.gridPanel, 3);
            this.gridPanel.Controls.Add(this.valuesGrid);
            this.gridPanel.Controls.Add(this.toolbar);
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Location = new System.Drawing.Point(3, 32);
            this.gridPanel.Name = "panel1";
            this.gridPanel.Size = new System.Drawing.Size(575, 362);
            this.gridPanel.TabIndex = 25;
            // 
            // coefficientsView
            // 
            this.valuesGrid.AllowUserToAddRows = false;
            this.valuesGrid.AllowUserToDeleteRows = false;
            this.valuesGrid.AllowUserToResizeRows = false;
            this.valuesGrid.AutoGenerateColumns = false;
            this.valuesGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.valuesGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.valuesGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameColumn,
            this.factorColumn,
            this.valueColumn});
            this.valuesGrid.DataSource = this.valuesBindingSource;
            this.valuesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.valuesGrid.Location = new System.Drawing.Point(0, 25);
            this.valuesGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.valuesGrid.MultiSelect = false;
            this.valuesGrid.Name = "coefficientsView";
            this.valuesGrid.RowHeadersVisible = false;
            this.valuesGrid.Size = new System.Drawing.Size(575, 337);
            this.valuesGrid.TabIndex = 3;
            this.valuesGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.OnCellEndEdit);
            this.valuesGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.OnDataError);
            // 
            // name
            // 
            this.nameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameColumn.DataPropertyName = "Name";
            this.nameColumn.HeaderText = "Название интенсивности";
            this.nameColumn.Name = "name";
            this.nameColumn.ReadOnly = true;
            this.nameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // factor
            // 
            this.factorColumn.DataPropertyName = "Factor";
            this.factorColumn.SetSpinEnabled(false);
            this.factorColumn.FillWeight = 150F;
            this.factorColumn.HeaderText = "Набор коэффициентов";
            this.factorColumn.Name = "factor";
            this.factorColumn.ReadOnly = true;
            this.factorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.factorColumn.Width = 150;
            // 
            // value
            // 
            this.valueColumn.DataPropertyName = "Value";
            this.valueColumn.FillWeight = 120F;
            this.valueColumn.HeaderText = "Интенсивность движения";
            this.valueColumn.Name = "value";
            this.valueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.valueColumn.Width = 120;
            // 
            // coefficientsToolbar
            // 
            this.toolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.removeButton,
            this.toolbarSeparator,
            this.saveToLibraryButton,
            this.warningSeparator,
            this.warningLabel});
            this.toolbar.Location = new System.Drawing.Point(0, 0);
            this.toolbar.Name = "coefficientsToolbar";
            this.toolbar.ShowItemToolTips = false;
            this.toolbar.Size = new System.Drawing.Size(575, 25);
            this.toolbar.TabIndex = 0;
            this.toolbar.Text = "toolStrip1";
            // 
            // addButton
            // 
            this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.addButton.Image = global::RoadBed.Properties.Resources.btnAdd;
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(23, 22);
            this.addButton.Text = "Добавить элемент";
            this.addButton.Click += new System.EventHandler(this.OnAddClick);
            // 
            // removeButton
            // 
            this.removeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.removeButton.Image = global::RoadBed.Properties.Resources.btnRemove;
            this.removeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(23, 22);
            this.removeButton.Text = "Удалить выделенные элементы";
            this.removeButton.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // toolStripSeparator1
            // 
            this.toolbarSeparator.Name = "toolStripSeparator1";
            this.toolbarSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // saveToLibrayButtom
            // 
            this.saveToLibraryButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.saveToLibraryButton.Image = global::RoadBed.Properties.Resources.coefficient_to_library;
            this.saveToLibraryButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.saveToLibraryButton.Name = "saveToLibrayButtom";
            this.saveToLibraryButton.Size = new System.Drawing.Size(23, 22);
            this.saveToLibraryButton.Text = "Сохранить в библиотеку пользователя";
            this.saveToLibraryButton.Click += new System.EventHandler(this.OnSaveToLibraryClick);
            // 
            // coefficientsCollectionCombobox
            // 
            this.factorSetsComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.factorSetsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.factorSetsComboBox.FormattingEnabled = true;
            this.factorSetsComboBox.Items.AddRange(new object[] {
            Localization.ResourceLookup.lty(40912),
            Localization.ResourceLookup.lty(40934),
            Localization.ResourceLookup.lty(40956),
            Localization.ResourceLookup.lty(40978),
            Localization.ResourceLookup.lty(41000)});
            this.factorSetsComboBox.Location = new System.Drawing.Point(292, 4);
            this.factorSetsComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.factorSetsComboBox.Name = "coefficientsCollectionCombobox";
            this.factorSetsComboBox.Size = new System.Drawing.Size(260, 21);
            this.factorSetsComboBox.TabIndex = 1;
            this.factorSetsComboBox.SelectedIndexChanged += new System.EventHandler(this.OnFactorSetChanged);
            // 
            // propertiesLink
            // 
            this.propertiesLink.AutoSize = true;
            this.propertiesLink.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertiesLink.Location = new System.Drawing.Point(558, 0);
            this.propertiesLink.Name = "propertiesLink";
            this.propertiesLink.Size = new System.Drawing.Size(20, 29);
            this.propertiesLink.TabIndex = 4;
            this.propertiesLink.Text = "...";
            this.propertiesLink.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.propertiesLink.Click += new System.EventHandler(this.OnPropertiesClick);
            // 
            // name
            // 
            this.spareNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.spareNameColumn.DataPropertyName = "Name";
            this.spareNameColumn.HeaderText = "Название интенсивности";
            this.spareNameColumn.Name = "name";
            this.spareNameColumn.ReadOnly = true;
            this.spareNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // factor
            // 
            this.spareFactorColumn.DataPropertyName = "Factor";
            this.spareFactorColumn.SetSpinEnabled(false);
            this.spareFactorColumn.FillWeight = 150F;
            this.spareFactorColumn.HeaderText = "Набор коэффициентов";
            this.spareFactorColumn.Name = "factor";
            this.spareFactorColumn.ReadOnly = true;
            this.spareFactorColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.spareFactorColumn.Width = 150;
            // 
            // value
            // 
            this.spareValueColumn.DataPropertyName = "Value";
            this.spareValueColumn.FillWeight = 120F;
            this.spareValueColumn.HeaderText = "Интенсивность движения";
            this.spareValueColumn.Name = "value";
            this.spareValueColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.spareValueColumn.Width = 120;
            // 
            // toolStripSeparator2
            // 
            this.warningSeparator.Name = "toolStripSeparator2";
            this.warningSeparator.Size = new System.Drawing.Size(6, 25);
            // 
            // alwaysSymbolsLabel
            // 
            this.warningLabel.ForeColor = System.Drawing.Color.Red;
            this.warningLabel.Name = "alwaysSymbolsLabel";
            this.warningLabel.Size = new System.Drawing.Size(404, 22);
            this.warningLabel.Text = "Функция произвола: значения интенсивности не коэффициенты без интенсивности";
            // 
            // ReductionFactorsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutPanel);
            this.Name = "ReductionFactorsControl";
            this.Size = new System.Drawing.Size(581, 397);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.gridPanel.ResumeLayout(false);
            this.gridPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.valuesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.valuesBindingSource)).EndInit();
            this.toolbar.ResumeLayout(false);
            this.toolbar.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Контейнер компонентов
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Макет
        /// </summary>
        private TableLayoutPanel layoutPanel;
        /// <summary>
        /// Таблица значений коэффициентов
        /// </summary>
        private DataGridView valuesGrid;
        /// <summary>
        /// Панель инструментов
        /// </summary>
        private ToolStrip toolbar;
        /// <summary>
        /// Кнопка добавления коэффициента
        /// </summary>
        private ToolStripButton addButton;
        /// <summary>
        /// Кнопка удаления коэффициента
        /// </summary>
        private ToolStripButton removeButton;
        /// <summary>
        /// Сепаратор панели
        /// </summary>
        private ToolStripSeparator toolbarSeparator;
        /// <summary>
        /// Кнопка сохранения в библиотеку
        /// </summary>
        private ToolStripButton saveToLibraryButton;
        /// <summary>
        /// Список доступных наборов физических коэффициентов
        /// </summary>
        private ComboBox factorSetsComboBox;
        /// <summary>
        /// Подпись
        /// </summary>
        private Label factorSetLabel;
        /// <summary>
        /// Объект ссылочной метки свойств
        /// </summary>
        private fq.ClickableLabel propertiesLink;
        /// <summary>
        /// Source for coefficientsView
        /// </summary>
        private BindingSource valuesBindingSource;
        private Panel gridPanel;
        /// <summary>
        /// Запасной столбец названия интенсивности
        /// </summary>
        private DataGridViewTextBoxColumn spareNameColumn;
        /// <summary>
        /// Запасной столбец набора коэффициентов
        /// </summary>
        private Columns.SpinColumn spareFactorColumn;
        /// <summary>
        /// Запасной столбец интенсивности движения
        /// </summary>
        private DataGridViewTextBoxColumn spareValueColumn;
        /// <summary>
        /// Сепаратор панели инструментов
        /// </summary>
        private ToolStripSeparator warningSeparator;
        /// <summary>Текст напоминания о произволе</summary>
        private ToolStripLabel warningLabel;
        /// <summary>
        /// Столбец названия интенсивности
        /// </summary>
        private DataGridViewTextBoxColumn nameColumn;
        /// <summary>
        /// text box colum with phisical coefficient
        /// </summary>
        private Columns.SpinColumn factorColumn;
        /// <summary>
        /// Столбец интенсивности движения
        /// </summary>
        private DataGridViewTextBoxColumn valueColumn;
    }
}
