/*
 * Shows a modal grid for editing a caller-supplied double[,] table with five values per row. Edit
 * passes the caller's array to the dialog by reference and then shows it. DoInit copies each array
 * row into the bound DataTable and adds the matching RoadBedLinkedGround.Westimated entry as the
 * sixth column, W. DoCommit writes columns 0–4 of each table row back into that same array. The
 * constructor creates Westimated.Length table rows, so the array must have no more rows than that,
 * or the row lookups in DoInit and DoCommit go out of range.
 */
using System.Collections.Generic;
using Ui.BaseDialogs;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using RoadBed.Calculations.Materials;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using LayerSolver;
using Messages;

namespace RoadBed.Dialogs.GroundLinks
{
    partial class GroundLinkDialog : BaseDialog
    {
        #region Поля

        /// <summary>
        /// The caller's array, assigned by Edit before the dialog is shown. Its row count drives
        /// both loops, and its column indexes 0 to 4 match the first five table columns by
        /// position.
        /// </summary>
        private double[,] values;

        #endregion

        #region Конструктор

        public GroundLinkDialog()
        {
            InitializeComponent();
            // One row for each estimated moisture W, as DoInit and DoCommit read them.
            for (int i = 0; i < RoadBedLinkedGround.Westimated.Length; i++)
            {
                dataTable.Rows.Add();
            }
        }

        #endregion

        #region Методы

        /// <summary>
        /// Копирует данные из <see cref="T:System.Windows.Forms.DataGridView"/> в массив значений.
        /// </summary>
        protected override bool DoCommit()
        {
            // Each cell goes through GetValueOrDefault and overwrites the caller's array in place,
            // so the caller sees the new values once Edit returns. Index 5, the W column, is not
            // read back, because DoInit refills it from Westimated each time.
            for (int i = 0; i < this.values.GetLength(0); i++)
            {
                values[i, 0] = PavementUtilities.GetValueOrDefault<double>(this.dataSet.Tables[0].Rows[i].ItemArray[0]);
                values[i, 1] = PavementUtilities.GetValueOrDefault<double>(this.dataSet.Tables[0].Rows[i].ItemArray[1]);
                values[i, 2] = PavementUtilities.GetValueOrDefault<double>(this.dataSet.Tables[0].Rows[i].ItemArray[2]);
                values[i, 3] = PavementUtilities.GetValueOrDefault<double>(this.dataSet.Tables[0].Rows[i].ItemArray[3]);
                values[i, 4] = PavementUtilities.GetValueOrDefault<double>(this.dataSet.Tables[0].Rows[i].ItemArray[4]);
            }
            return base.DoCommit();
        }

        protected override void DoInit()
        {
            base.DoInit();
            // For example, with a 3-row array, table rows 0–2 get the five stored values plus
            // Westimated[0], [1] and [2]. Any further table rows keep the default zeros they were
            // created with.
            for (int i = 0; i < this.values.GetLength(0); i++)
            {
                dataSet.Tables[0].Rows[i].ItemArray = new object[] { values[i, 0], values[i, 1], values[i, 2], values[i, 3], values[i, 4], RoadBedLinkedGround.Westimated[i] };
            }
        }

        /// <summary>
        /// values must be set before ShowDialog so DoInit has an array to read. With readOnly true,
        /// the OK button is disabled and the grid rejects edits. The method returns true only for
        /// DialogResult.OK, and the using block disposes the form in every case.
        /// </summary>
        public static bool Edit(double[,] arr, bool readOnly)
        {
            using (GroundLinkDialog form = new GroundLinkDialog())
            {
                form.okButton.Enabled = !readOnly;
                form.pointsDG.ReadOnly = readOnly;
                form.values = arr;
                return form.ShowDialog() == DialogResult.OK;
            }
        }

        /// <summary>
        /// Выводит сообщение об ошибке
        /// </summary>
        private void DataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // The grid raises this when typed text cannot be stored in a double column. The
            // message is shown, and Cancel is set so the entry is not accepted into the row.
            MessageBoxes.ShowMessageWithOptions(Resources.sWrongValue, MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = true;
        }

        /// <summary>
        /// Очищает ресурсы модального диалога.
        /// </summary>
        /// <param name="disposing">
        ///  true, если управляемые ресурсы должны быть уничтожены; в противном случае false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Инициализация формы

        /// <summary>
        /// Инициализирует окно.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataSet = new System.Data.DataSet();
            this.dataTable = new System.Data.DataTable();
            this.pointIdMainColumn = new System.Data.DataColumn();
            this.denColumn = new System.Data.DataColumn();
            this.pDenColumn = new System.Data.DataColumn();
            this.nColumn = new System.Data.DataColumn();
            this.pColumn = new System.Data.DataColumn();
            this.WColumn = new System.Data.DataColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pointsDG = new System.Windows.Forms.DataGridView();
            this.pointIDIMNColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.denDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pDenDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.WDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pointsDG)).BeginInit();
            this.SuspendLayout();
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "dataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataTable});
            // 
            // dataTable
            // 
            this.dataTable.Columns.AddRange(new System.Data.DataColumn[] {
            this.pointIdMainColumn,
            this.denColumn,
            this.pDenColumn,
            this.nColumn,
            this.pColumn,
            this.WColumn});
            this.dataTable.TableName = "Рассчитываемые точки";
            // 
            // pointIdMainColumn
            // 
            this.pointIdMainColumn.AllowDBNull = false;
            this.pointIdMainColumn.Caption = "Идентификатор песчаного грунта";
            this.pointIdMainColumn.ColumnName = "Id3";
            this.pointIdMainColumn.DataType = typeof(double);
            this.pointIdMainColumn.DefaultValue = 0D;
            // 
            // denColumn
            // 
            this.denColumn.AllowDBNull = false;
            this.denColumn.Caption = "ρ_s, g/cm^3";
            this.denColumn.ColumnName = "PointDen";
            this.denColumn.DataType = typeof(double);
            this.denColumn.DefaultValue = 0D;
            // 
            // pDenColumn
            // 
            this.pDenColumn.AllowDBNull = false;
            this.pDenColumn.Caption = "ρ, g/cm^3";
            this.pDenColumn.ColumnName = "PointPDen";
            this.pDenColumn.DataType = typeof(double);
            this.pDenColumn.DefaultValue = 0D;
            // 
            // nColumn
            // 
            this.nColumn.AllowDBNull = false;
            this.nColumn.Caption = "n";
            this.nColumn.ColumnName = "PointN";
            this.nColumn.DataType = typeof(double);
            this.nColumn.DefaultValue = 0D;
            // 
            // pColumn
            // 
            this.pColumn.AllowDBNull = false;
            this.pColumn.Caption = "ρ_d, g/cm^3";
            this.pColumn.ColumnName = "PointP";
            this.pColumn.DataType = typeof(double);
            this.pColumn.DefaultValue = 0D;
            // 
            // WColumn
            // 
            this.WColumn.AllowDBNull = false;
            this.WColumn.Caption = "W, %";
            this.WColumn.ColumnName = "PointW";
            this.WColumn.DataType = typeof(double);
            this.WColumn.DefaultValue = 0D;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.pointsDG);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(5, 5);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(476, 243);
            this.groupBox1.TabIndex = 35;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Точки, в которых проводится определение характеристик";
            // 
            // pointsDG
            // 
            this.pointsDG.AllowUserToAddRows = false;
            this.pointsDG.AllowUserToDeleteRows = false;
            this.pointsDG.AllowUserToResizeRows = false;
            this.pointsDG.AutoGenerateColumns = false;
            this.pointsDG.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.pointsDG.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.pointsDG.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.pointsDG.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pointIDIMNColumn,
            this.denDataGridViewTextBoxColumn,
            this.pDenDataGridViewTextBoxColumn,
            this.nDataGridViewTextBoxColumn,
            this.pDataGridViewTextBoxColumn,
            this.WDataGridViewTextBoxColumn});
            this.pointsDG.DataMember = "Рассчитываемые точки";
            this.pointsDG.DataSource = this.dataSet;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.pointsDG.DefaultCellStyle = dataGridViewCellStyle1;
            this.pointsDG.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pointsDG.Location = new System.Drawing.Point(3, 20);
            this.pointsDG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pointsDG.MultiSelect = false;
            this.pointsDG.Name = "pointsDG";
            this.pointsDG.RowHeadersVisible = false;
            this.pointsDG.RowTemplate.Height = 20;
            this.pointsDG.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.pointsDG.Size = new System.Drawing.Size(470, 219);
            this.pointsDG.TabIndex = 3;
            this.pointsDG.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.DataGridView_DataError);
            // 
            // pointIDIMNColumn
            // 
            this.pointIDIMNColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.pointIDIMNColumn.DataPropertyName = "Id3";
            this.pointIDIMNColumn.FillWeight = 60.9137F;
            this.pointIDIMNColumn.HeaderText = "";
            this.pointIDIMNColumn.MinimumWidth = 40;
            this.pointIDIMNColumn.Name = "pointIDIMNColumn";
            this.pointIDIMNColumn.ReadOnly = true;
            this.pointIDIMNColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pointIDIMNColumn.ToolTipText = "Номер точки";
            this.pointIDIMNColumn.Width = 40;
            // 
            // denDataGridViewTextBoxColumn
            // 
            this.denDataGridViewTextBoxColumn.DataPropertyName = "PointDen";
            this.denDataGridViewTextBoxColumn.FillWeight = 107.8173F;
            this.denDataGridViewTextBoxColumn.HeaderText = "ρ_s, g/cm^3";
            this.denDataGridViewTextBoxColumn.Name = "denDataGridViewTextBoxColumn";
            this.denDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.denDataGridViewTextBoxColumn.ToolTipText = "Плотность частиц грунта";
            // 
            // pDenDataGridViewTextBoxColumn
            // 
            this.pDenDataGridViewTextBoxColumn.DataPropertyName = "PointPDen";
            this.pDenDataGridViewTextBoxColumn.FillWeight = 107.8173F;
            this.pDenDataGridViewTextBoxColumn.HeaderText = "ρ, g/cm^3";
            this.pDenDataGridViewTextBoxColumn.Name = "pDenDataGridViewTextBoxColumn";
            this.pDenDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pDenDataGridViewTextBoxColumn.ToolTipText = "Плотность грунта";
            // 
            // nDataGridViewTextBoxColumn
            // 
            this.nDataGridViewTextBoxColumn.DataPropertyName = "PointN";
            this.nDataGridViewTextBoxColumn.FillWeight = 107.8173F;
            this.nDataGridViewTextBoxColumn.HeaderText = "n";
            this.nDataGridViewTextBoxColumn.Name = "nDataGridViewTextBoxColumn";
            this.nDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nDataGridViewTextBoxColumn.ToolTipText = "Пористость";
            // 
            // pDataGridViewTextBoxColumn
            // 
            this.pDataGridViewTextBoxColumn.DataPropertyName = "PointP";
            this.pDataGridViewTextBoxColumn.FillWeight = 107.8173F;
            this.pDataGridViewTextBoxColumn.HeaderText = "ρ_d, g/cm^3";
            this.pDataGridViewTextBoxColumn.Name = "pDataGridViewTextBoxColumn";
            this.pDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.pDataGridViewTextBoxColumn.ToolTipText = "Плотность сухого грунта";
            // 
            // WDataGridViewTextBoxColumn
            // 
            this.WDataGridViewTextBoxColumn.DataPropertyName = "PointW";
            this.WDataGridViewTextBoxColumn.FillWeight = 107.8173F;
            this.WDataGridViewTextBoxColumn.HeaderText = "W, %";
            this.WDataGridViewTextBoxColumn.Name = "WDataGridViewTextBoxColumn";
            this.WDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.WDataGridViewTextBoxColumn.ToolTipText = "Влажность грунта";
            // 
            // GroundLinkDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 310);
            this.Controls.Add(this.groupBox1);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "LInkedGroundSandDialog";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Text = "Рассчитываемые точки";
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTable)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pointsDG)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region Элементы управления

        /// <summary>
        /// Stays null unless something assigns it, which is why Dispose checks it before disposing.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Table 0 of this set is bound to pointsDG through the table name given in DataMember.
        /// DoInit and DoCommit read and write this table by column position, not by column name.
        /// </summary>
        private DataSet dataSet;
        private DataTable dataTable;
        private DataColumn pointIdMainColumn;
        private DataColumn denColumn;
        private DataColumn pDenColumn;
        private DataColumn nColumn;
        private DataColumn pColumn;
        private DataColumn WColumn;
        private GroupBox groupBox1;
        private System.Windows.Forms.DataGridView pointsDG;
        private System.Windows.Forms.DataGridViewTextBoxColumn pointIDIMNColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn denDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDenDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn WDataGridViewTextBoxColumn;

        #endregion
    }
}
