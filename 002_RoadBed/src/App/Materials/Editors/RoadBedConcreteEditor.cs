/*
 * Edits a concrete material in a panel: a single bound grid row holds three double values, and a
 * text box holds Gamma. DoInit copies the material's values into these controls and DoCommit
 * copies them back. The static TryEdit methods edit a clone and copy it onto the caller's object
 * only when the dialog returns true. The constructor leaves bmat null, so it must be assigned
 * before the host calls DoInit, DoCommit or Material.
 */
using System.Data;
using System.Windows.Forms;
using Messages;
using PanelDialogs;
using App.Controls;
using App.Materials.Ui;
using LayerSolver;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Calculations.Materials;

namespace App.Materials.Editors
{
    /// <summary>
    /// Диалог конструктора класса ZhbitonBeton.
    /// </summary>
    internal class RoadBedConcreteEditor : OptionsPanelBase
    {
        /// <summary>
        /// Материал на основе которого инициализируется данный диалог
        /// </summary>
        private RoadBedConcrete bmat = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox textGamma;
        private System.Windows.Forms.Label label1;
        private System.Data.DataSet dataSet1;
        private System.Data.DataTable tableBending;
        /// <summary>
        /// Despite its name, this column holds Ebend, not text. Like the other two columns it is
        /// typed double, defaults to 0 and rejects DBNull.
        /// </summary>
        private System.Data.DataColumn eltName;
        private System.Data.DataColumn eltb;
        private System.Data.DataColumn eltEd;
        private System.Windows.Forms.GroupBox groupBendingResistance;
        private System.Windows.Forms.DataGridView dataGridBending;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelFormBottom;
        private HelpTooltips.HelpProvider helpProviderExtender1;

        // Help link parts; like the program's resource strings, each holds its own entry name.
        private const string sHelpRbedBase = "sHelpRbedBase";
        private const string sHelpRoadBedMaterials = "sHelpRoadBedMaterials";

        /// <summary>
        /// Получить адрес для вызова справки
        /// </summary>
        /// <returns>Адрес для вызова справки</returns>
        protected internal override string GetHelpLink()
        {
            // Plain concatenation of the two constant values, with no separator between them.
            return sHelpRbedBase + sHelpRoadBedMaterials;
        }

        public RoadBedConcreteEditor()
        {
            // 
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.bmat = null;
            // With components null, Dispose skips its own component cleanup and only calls the
            // base.
            components = null;

            // Row initialization. 
            tableBending.Rows.Add(new object[] {});
        }

        #region Implemetation of virtual functions of OptionsPanelBase
        /// <summary>
        ///    Указатель на материал
        /// </summary>
        public override RoadBed.Calculations.Materials.Material Material
        {
            // During TryEdit this is the working clone, not the caller's object.
            get { return this.bmat; }
        }

        /// <summary>
        ///   Заполняется диалог данными из класса.
        /// </summary>
        protected override void DoInit()
        {
            // The order Ebend, Btb, Edispl matches the columns eltName, eltb, eltEd; DoCommit
            // reads back by the same indices 0, 1 and 2.
            tableBending.Rows[0].ItemArray = new object[] { bmat.Ebend, bmat.Btb, bmat.Edispl };
            // Formatted with FloatToStr so that DoCommit can parse it back with StrToFloat.
            textGamma.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(this.bmat.Gamma);

            base.DoInit();
        }

        /// <summary>
        ///   Обращение к диалогу для предания данным окончательной формы. 
        /// </summary>
        /// <returns>True, если получаем работоспособный боьект</returns>
        protected override bool DoCommit()
        {
                // Values are read by position from the bound row, so the three assignments must
                // keep the column order used in DoInit.
                bmat.Ebend = PavementUtilities.GetValueOrDefault<double>(tableBending.Rows[0].ItemArray[0]);
                bmat.Btb = PavementUtilities.GetValueOrDefault<double>(tableBending.Rows[0].ItemArray[1]);
                bmat.Edispl = PavementUtilities.GetValueOrDefault<double>(tableBending.Rows[0].ItemArray[2]);
            bmat.Gamma = ValueConverter.StrToFloat(textGamma.Text);
            bool result = true;

            return result;
        }
        #endregion

        /// <summary>
        /// Реализация диалога конструктора класса RoadBedReinfConcrete
        /// </summary>
        /// <param name="Material">
        /// обрабатываемый объект
        /// </param>
        /// <returns>
        /// true - если диалог завершается командой ОК.
        /// </returns>
        public static bool TryEditConcrete(RoadBedConcrete Material)
        {
            RoadBedConcreteEditor dialog = new RoadBedConcreteEditor();

            try
            {
                // The panel works on a copy, so a cancelled dialog leaves Material untouched.
                dialog.bmat = Material.Clone(string.Empty) as RoadBedConcrete;

                // Copies back only when the hosted dialog returns true.
                if (HostDialog.ShowHostedDialog(dialog, Resources.sMaterialProperties))
                {
                    // Name and Description are set explicitly before Assign copies the rest of the
                    // clone.
                    Material.Name = dialog.bmat.Name;
                    Material.Description = dialog.bmat.Description;
                    Material.Assign(dialog.bmat);

                    return true;
                }
            }
            finally
            {
                if (dialog != null)
                {
                    // Runs on OK, on cancel and on an exception, so the panel is always released.
                    dialog.Dispose();
                }
            }

            return false;
        }

        /// <summary>
        /// Диалог редактирования иллюстративного материала
        /// </summary>
        /// <param name="Material">
        /// обрабатываемый объект
        /// </param>
        /// <returns>
        /// true - если диалог завершается командой ОК.
        /// </returns>
        public static bool TryEditConcreteLegacy(RoadBedConcrete Material)
        {
            RoadBedConcreteEditor dialog = new RoadBedConcreteEditor();

            try
            {
                dialog.bmat = Material.Clone(string.Empty) as RoadBedConcrete;

                // Same clone, edit and copy-back flow as TryEditConcrete, but shown through
                // MaterialEditorDialog.ShowEditor instead of HostDialog.
                if (MaterialEditorDialog.ShowEditor(dialog, Resources.sMaterialProperties))
                {
                    Material.Name = dialog.bmat.Name;
                    Material.Description = dialog.bmat.Description;
                    Material.Assign(dialog.bmat);

                    return true;
                }
            }
            finally
            {
                if (dialog != null)
                {
                    dialog.Dispose();
                }
            }

            return false;

        }

        /// <summary>
        /// Raised by the grid when a cell value cannot be handled, for example text that does not
        /// fit the double columns. It reports sWrongValue and sets e.Cancel on the failed
        /// operation.
        /// </summary>
        private void Grid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBoxes.ShowMessageWithOptions(Resources.sWrongValue, MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
        }

        /// <summary>
        /// Корректное освобождение ресурсов диалога.
        /// </summary>
        /// <param name="disposing">
        /// Managed/unmanaged objects.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the managed components container is released here, and only when called with
            // disposing true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Designer generated code
        /// <summary>
        /// Окно диалога ввода характеристик материала - бетон.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.textGamma = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.dataSet1 = new System.Data.DataSet();
            this.tableBending = new System.Data.DataTable();
            this.eltName = new System.Data.DataColumn();
            this.eltb = new System.Data.DataColumn();
            this.eltEd = new System.Data.DataColumn();
            this.groupBendingResistance = new System.Windows.Forms.GroupBox();
            this.dataGridBending = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanelFormBottom = new System.Windows.Forms.TableLayoutPanel();
            this.helpProviderExtender1 = new HelpTooltips.HelpProvider();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBending)).BeginInit();
            this.groupBendingResistance.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridBending)).BeginInit();
            this.tableLayoutPanelFormBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // textGamma
            // 
            this.textGamma.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.helpProviderExtender1.SetHelpDescription(this.textGamma, "rbed/usage/materials/ZhelezobetonForm.htm");
            this.helpProviderExtender1.SetHelpLink(this.textGamma, "");
            this.helpProviderExtender1.SetHelpTitle(this.textGamma, "Средний удельный вес конструкции");
            this.textGamma.Location = new System.Drawing.Point(521, 6);
            this.textGamma.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.textGamma.Name = "textGamma";
            this.textGamma.Size = new System.Drawing.Size(125, 23);
            this.textGamma.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProviderExtender1.SetHelpDescription(this.label1, "rbed/usage/materials/ZhelezobetonForm.htm");
            this.helpProviderExtender1.SetHelpLink(this.label1, "");
            this.helpProviderExtender1.SetHelpTitle(this.label1, "Средний удельный вес конструкции");
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(318, 36);
            this.label1.TabIndex = 1;
            this.label1.Text = "Средний удельный вес конструкции";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dataSet1
            // 
            this.dataSet1.DataSetName = "DataSet1";
            this.dataSet1.Tables.AddRange(new System.Data.DataTable[] {
            this.tableBending});
            // 
            // tableBending
            // 
            this.tableBending.Columns.AddRange(new System.Data.DataColumn[] {
            this.eltName,
            this.eltb,
            this.eltEd});
            this.tableBending.TableName = "tableBending";
            // 
            // eltName
            // 
            this.eltName.AllowDBNull = false;
            this.eltName.Caption = "Класс бетона:";
            this.eltName.ColumnName = "eltName";
            this.eltName.DataType = typeof(double);
            this.eltName.DefaultValue = 0D;
            // 
            // eltb
            // 
            this.eltb.AllowDBNull = false;
            this.eltb.Caption = "Расчетное сопротивление изгибу:";
            this.eltb.ColumnName = "eltb";
            this.eltb.DataType = typeof(double);
            this.eltb.DefaultValue = 0D;
            // 
            // eltEd
            // 
            this.eltEd.AllowDBNull = false;
            this.eltEd.Caption = "Расчетное объемное сжатие грунта:";
            this.eltEd.ColumnName = "eltEd";
            this.eltEd.DataType = typeof(double);
            this.eltEd.DefaultValue = 0D;
            // 
            // groupBendingResistance
            // 
            this.groupBendingResistance.Controls.Add(this.dataGridBending);
            this.groupBendingResistance.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProviderExtender1.SetHelpDescription(this.groupBendingResistance, "rbed/usage/materials/ZhelezobetonForm.htm");
            this.helpProviderExtender1.SetHelpLink(this.groupBendingResistance, "");
            this.helpProviderExtender1.SetHelpTitle(this.groupBendingResistance, "Расчетные характеристики бетона");
            this.groupBendingResistance.Location = new System.Drawing.Point(0, 0);
            this.groupBendingResistance.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBendingResistance.Name = "groupBendingResistance";
            this.groupBendingResistance.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBendingResistance.Size = new System.Drawing.Size(649, 101);
            this.groupBendingResistance.TabIndex = 0;
            this.groupBendingResistance.TabStop = false;
            this.groupBendingResistance.Text = "Расчетные характеристики бетона";
            // 
            // dataGridBending
            // 
            this.dataGridBending.AllowUserToAddRows = false;
            this.dataGridBending.AllowUserToDeleteRows = false;
            this.dataGridBending.AllowUserToResizeRows = false;
            this.dataGridBending.AutoGenerateColumns = false;
            this.dataGridBending.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridBending.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridBending.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridBending.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridBending.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3});
            this.dataGridBending.DataMember = "tableBending";
            this.dataGridBending.DataSource = this.dataSet1;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridBending.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridBending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProviderExtender1.SetHelpDescription(this.dataGridBending, "");
            this.helpProviderExtender1.SetHelpLink(this.dataGridBending, "");
            this.helpProviderExtender1.SetHelpTitle(this.dataGridBending, "");
            this.dataGridBending.Location = new System.Drawing.Point(3, 20);
            this.dataGridBending.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dataGridBending.MultiSelect = false;
            this.dataGridBending.Name = "dataGridBending";
            this.dataGridBending.RowHeadersVisible = false;
            this.dataGridBending.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridBending.Size = new System.Drawing.Size(643, 77);
            this.dataGridBending.TabIndex = 0;
            this.dataGridBending.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.Grid_DataError);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.DataPropertyName = "eltName";
            this.dataGridViewTextBoxColumn1.HeaderText = "Класс бетона:";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.ToolTipText = "Класс бетона монолитного рбд";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.DataPropertyName = "eltb";
            this.dataGridViewTextBoxColumn2.HeaderText = "R изгиб (МПа):";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.ToolTipText = "W";
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.DataPropertyName = "eltEd";
            this.dataGridViewTextBoxColumn3.HeaderText = "М.Е.О. (МПа):";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.ToolTipText = "Для определения осадки рбд";
            // 
            // tableLayoutPanelFormBottom
            // 
            this.tableLayoutPanelFormBottom.ColumnCount = 3;
            this.tableLayoutPanelFormBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelFormBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelFormBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelFormBottom.Controls.Add(this.textGamma, 2, 0);
            this.tableLayoutPanelFormBottom.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanelFormBottom.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProviderExtender1.SetHelpDescription(this.tableLayoutPanelFormBottom, "");
            this.helpProviderExtender1.SetHelpLink(this.tableLayoutPanelFormBottom, "");
            this.helpProviderExtender1.SetHelpTitle(this.tableLayoutPanelFormBottom, "");
            this.tableLayoutPanelFormBottom.Location = new System.Drawing.Point(0, 101);
            this.tableLayoutPanelFormBottom.Name = "tableLayoutPanelFormBottom";
            this.tableLayoutPanelFormBottom.RowCount = 1;
            this.tableLayoutPanelFormBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelFormBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFormBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFormBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelFormBottom.Size = new System.Drawing.Size(649, 36);
            this.tableLayoutPanelFormBottom.TabIndex = 9;
            // 
            // helpProviderExtender1
            // 
            this.helpProviderExtender1.BasePath = "";
            // 
            // RoadBedConcreteEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelFormBottom);
            this.Controls.Add(this.groupBendingResistance);
            this.helpProviderExtender1.SetHelpDescription(this, "");
            this.helpProviderExtender1.SetHelpLink(this, "");
            this.helpProviderExtender1.SetHelpTitle(this, "");
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "ZhelezobetonForm";
            this.Size = new System.Drawing.Size(649, 238);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tableBending)).EndInit();
            this.groupBendingResistance.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridBending)).EndInit();
            this.tableLayoutPanelFormBottom.ResumeLayout(false);
            this.tableLayoutPanelFormBottom.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
