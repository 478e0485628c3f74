/*
 * Lets the user view or edit a caller-supplied double[,] (presumably three rows by at least
 * fourteen columns) through a grid bound to a 15-column DataTable. EditValues builds the dialog,
 * applies read-only mode and stores the array reference before ShowDialog. The DoInit override
 * copies each array row into a table row and numbers it. The DoCommit override writes columns 0–13
 * back into the same array, so the caller's array receives the edits. The constructor adds exactly
 * three rows, so the array's first dimension must not exceed three, or table.Rows[i] throws.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using LayerSolver;
using Messages;
using Ui.BaseDialogs;

namespace GridEditors2
{
	/// <summary>
	/// Диалог редактирования таблицы полки.
	/// </summary>
	internal class ValueGridDialog : BaseDialog
	{
		/// <summary>
		/// Таблица значений.
		/// </summary>
		private double[,] TableValues;

		/// <summary>
		/// Набор данных таблицы.
		/// </summary>
		private DataSet dataSet;

		/// <summary>
		/// Таблица значений полки.
		/// </summary>
		private DataTable table;

		#region cтолбцы таблицы
		/// <summary>
		/// Столбец номера стороны фсп.
		/// </summary>
		private DataColumn requiredSideColumn;
		/// <summary>
		/// Столбец крутизны.
		/// </summary>
		private DataColumn slopeColumn;
		/// <summary>
		/// Столбец высоты.
		/// </summary>
		private DataColumn heightColumn;
		/// <summary>
		/// Столбец ширины площадки.
		/// </summary>
		private DataColumn widthColumn;
		/// <summary>
		/// Столбец уклона.
		/// </summary>
		private DataColumn slopePColumn;
		/// <summary>
		/// Столбец ширины обочины.
		/// </summary>
		private DataColumn widthBColumn;
		/// <summary>
		/// Столбец приним. отметки бермы.
		/// </summary>
		private DataColumn offsetColumn;
		/// <summary>
		/// Столбец толщины дорожной одежды.
		/// </summary>
		private DataColumn BermDepthColumn;
		/// <summary>
		/// Столбец каюмы.
		/// </summary>
		private DataColumn cuvetteColumn;
		/// <summary>
		/// Столбец толщины УДО.
		/// </summary>
		private DataColumn depthColumn;
		/// <summary>
		/// Столбец толщины ППС.
		/// </summary>
		private DataColumn depthPPSColumn;
		/// <summary>
		/// Первый дополнительный столбец.
		/// </summary>
		private DataColumn extra1Column;
		/// <summary>
		/// Второй дополнительный столбец.
		/// </summary>
		private DataColumn extra2Column;
		/// <summary>
		/// Третий дополнительный столбец.
		/// </summary>
		private DataColumn extra3Column;
		/// <summary>
		/// Столбец номера строки.
		/// </summary>
		private DataColumn numberDataColumn;
		#endregion

		/// <summary>
		/// Grid columns bind to table columns by DataPropertyName, not by position, and the display
		/// order differs from the table order. The grid shows widthB, BermDepth, slopeP, but in the
		/// table these are ItemArray indexes 5, 6 and 4.
		/// </summary>
		private GroupBox table_groupBox;
		private DataGridView table_dataGridView;
		private DataGridViewTextBoxColumn numberColumn;
		private DataGridViewTextBoxColumn requiredSideColumn1;
		private DataGridViewTextBoxColumn slopeColumn1;
		private DataGridViewTextBoxColumn heightColumn1;
		private DataGridViewTextBoxColumn widthColumn1;
		private DataGridViewTextBoxColumn widthBColumn1;
		private DataGridViewTextBoxColumn BermDepthColumn1;
		private DataGridViewTextBoxColumn slopePColumn1;
		private DataGridViewTextBoxColumn offsetColumn1;
		private DataGridViewTextBoxColumn cuvetteColumn1;
		private DataGridViewTextBoxColumn depthColumn1;
		private DataGridViewTextBoxColumn depthPPSColumn1;
		private DataGridViewTextBoxColumn extra1Column1;
		private DataGridViewTextBoxColumn extra2Column1;
		private DataGridViewTextBoxColumn extra3Column1;

		#region Interface

		/// <summary>
		/// Конструктор.
		/// </summary>
		public ValueGridDialog()
		{
			// Must run first, because table and its columns are created inside
			// InitializeComponent.
			InitializeComponent();

			//Заносим строки в таблицу
			table.Rows.Add();
			// The row count is fixed at three, since the grid disallows adding or deleting rows.
			table.Rows.Add();
			table.Rows.Add();
		}
		/// <summary>
		/// Подтверждает таблицу.
		/// </summary>
		/// <returns>Истина, если таблица подтверждена после нажатия на кнопку ОК.</returns>
		protected override bool DoCommit()
		{
			// The bound comes from the array, so an array with fewer than three rows leaves the
			// extra table rows unread.
			for (int i = 0; i < TableValues.GetLength(0); i++)
			{
				//Возьмем значения из клеток ячейки
				TableValues[i, 0] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[0]);
				// Each index follows DataTable column order (0 requiredSide … 13 extra3), not grid
				// display order. For example, ItemArray[4] is slopeP.
				TableValues[i, 1] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[1]);
				TableValues[i, 2] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[2]);
				TableValues[i, 3] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[3]);
				TableValues[i, 4] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[4]);
				TableValues[i, 5] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[5]);
				TableValues[i, 6] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[6]);
				TableValues[i, 7] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[7]);
				TableValues[i, 8] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[8]);
				TableValues[i, 9] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[9]);
				TableValues[i, 10] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[10]);
				TableValues[i, 11] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[11]);
				TableValues[i, 12] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[12]);
				// Index 14, the row number, is display-only and is never copied back.
				TableValues[i, 13] = PavementUtilities.GetValueOrDefault<double>(table.Rows[i].ItemArray[13]);
			}
			// The array is already overwritten by this point, whatever the base method returns.
			return base.DoCommit();
		}
		/// <summary>
		/// Инициализирует таблицу значений элементами из строки предыдущих значений.
		/// </summary>
		protected override void DoInit()
		{
			// The 15th value, i + 1, fills the short "number" column, so rows show 1, 2, 3. Table
			// rows beyond the array keep the default 0 in every column.
			base.DoInit();
			//Заносим строки в таблицу
			for (int i = 0; i < TableValues.GetLength(0); i++)
			{
				//Заносим значения в ячейки
				table.Rows[i].ItemArray = new object[]{
				TableValues[i, 0], TableValues[i, 1], TableValues[i, 2],
				TableValues[i, 3], TableValues[i, 4], TableValues[i, 5],
				TableValues[i, 6], TableValues[i, 7], TableValues[i, 8],
				TableValues[i, 9], TableValues[i, 10], TableValues[i, 11],
				TableValues[i, 12], TableValues[i, 13], i + 1};
			}
		}
		/// <summary>
		/// Редактирует таблицу значений полки.
		/// </summary>
		/// <param name="data">Таблица полки дна ковша.</param>
		/// <param name="readOnly">Признак режима только для чтения.</param>
		/// <returns>Истина, если диалог закрыт кнопкой ОК.</returns>
		public static bool EditValues(double[,] data, bool readOnly)
		{
			// using disposes the dialog once it closes, but the edited data lives in the caller's
			// array, not in the dialog.
			using (ValueGridDialog dialog = new ValueGridDialog())
			{
				// In read-only mode, OK is disabled and cells cannot be edited, so the grid only
				// displays values.
				dialog.okButton.Enabled = !readOnly;
				dialog.table_dataGridView.ReadOnly = readOnly;
				// The array is assigned after construction and before ShowDialog, since both
				// DoInit and DoCommit index into it.
				dialog.TableValues = data;
				// Returns true only when the result is DialogResult.OK.
				return dialog.ShowDialog() == DialogResult.OK;
			}
		}
		/// <summary>
		/// Ошибка ввода в ячейку таблицы.
		/// </summary>
		/// <param name="sender">Обработчик события.</param>
		/// <param name="e">Аргументы события.</param>
		private void tableColumnsWidth_dataGridView_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			//Обработка ошибки ввода значения ячейки
			MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sWrongValue, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Setting Cancel after the message rejects the entered text instead of storing it in
			// the typed column. For example, letters typed into a double column are refused.
			e.Cancel = true;
		}
		/// <summary>
		/// Попытка освобождения ресурсов.
		/// </summary>
		/// <param name="disposing">Признак необходимости освободить ресурсы.</param>
		protected override void Dispose(bool disposing)
		{
			// InitializeComponent never assigns components, so the null check is what prevents a
			// NullReferenceException.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// The base disposal runs in every case, including when components is null.
			base.Dispose(disposing);
		}
        #endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			this.dataSet = new System.Data.DataSet();
			this.table = new System.Data.DataTable();
			this.requiredSideColumn = new System.Data.DataColumn();
			this.slopeColumn = new System.Data.DataColumn();
			this.heightColumn = new System.Data.DataColumn();
			this.widthColumn = new System.Data.DataColumn();
			this.slopePColumn = new System.Data.DataColumn();
			this.widthBColumn = new System.Data.DataColumn();
			this.BermDepthColumn = new System.Data.DataColumn();
			this.offsetColumn = new System.Data.DataColumn();
			this.cuvetteColumn = new System.Data.DataColumn();
			this.depthColumn = new System.Data.DataColumn();
			this.depthPPSColumn = new System.Data.DataColumn();
			this.extra1Column = new System.Data.DataColumn();
			this.extra2Column = new System.Data.DataColumn();
			this.extra3Column = new System.Data.DataColumn();
			this.numberDataColumn = new System.Data.DataColumn();
			this.table_groupBox = new System.Windows.Forms.GroupBox();
			this.table_dataGridView = new System.Windows.Forms.DataGridView();
			this.numberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.requiredSideColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.slopeColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.heightColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.widthColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.widthBColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.BermDepthColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.slopePColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.offsetColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cuvetteColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.depthColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.depthPPSColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.extra1Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.extra2Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.extra3Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
			this.table_groupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.table_dataGridView)).BeginInit();
			this.SuspendLayout();
			// 
			// dataSet
			// 
			this.dataSet.DataSetName = "AllConeTable";
			this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.table});
			// 
			// table
			// 
			this.table.Columns.AddRange(new System.Data.DataColumn[] {
            this.requiredSideColumn,
            this.slopeColumn,
            this.heightColumn,
            this.widthColumn,
            this.slopePColumn,
            this.widthBColumn,
            this.BermDepthColumn,
            this.offsetColumn,
            this.cuvetteColumn,
            this.depthColumn,
            this.depthPPSColumn,
            this.extra1Column,
            this.extra2Column,
            this.extra3Column,
            this.numberDataColumn});
			this.table.TableName = "table";
			// 
			// requiredSideColumn
			// 
			this.requiredSideColumn.AllowDBNull = false;
			this.requiredSideColumn.Caption = "Нужная сторона\r\nФСП";
			this.requiredSideColumn.ColumnName = "requiredSide";
			this.requiredSideColumn.DataType = typeof(double);
			this.requiredSideColumn.DefaultValue = 0D;
			// 
			// slopeColumn
			// 
			this.slopeColumn.AllowDBNull = false;
			this.slopeColumn.Caption = "Крутизна";
			this.slopeColumn.ColumnName = "slope";
			this.slopeColumn.DataType = typeof(double);
			this.slopeColumn.DefaultValue = 0D;
			// 
			// heightColumn
			// 
			this.heightColumn.AllowDBNull = false;
			this.heightColumn.Caption = "Высота";
			this.heightColumn.ColumnName = "height";
			this.heightColumn.DataType = typeof(double);
			this.heightColumn.DefaultValue = 0D;
			// 
			// widthColumn
			// 
			this.widthColumn.AllowDBNull = false;
			this.widthColumn.Caption = "Ширина \r\nплощадки";
			this.widthColumn.ColumnName = "width";
			this.widthColumn.DataType = typeof(double);
			this.widthColumn.DefaultValue = 0D;
			// 
			// slopePColumn
			// 
			this.slopePColumn.AllowDBNull = false;
			this.slopePColumn.Caption = "Уклон";
			this.slopePColumn.ColumnName = "slopeP";
			this.slopePColumn.DataType = typeof(double);
			this.slopePColumn.DefaultValue = 0D;
			// 
			// widthBColumn
			// 
			this.widthBColumn.AllowDBNull = false;
			this.widthBColumn.Caption = "Ширина \r\nобочины";
			this.widthBColumn.ColumnName = "widthB";
			this.widthBColumn.DataType = typeof(double);
			this.widthBColumn.DefaultValue = 0D;
			// 
			// BermDepthColumn
			// 
			this.BermDepthColumn.AllowDBNull = false;
			this.BermDepthColumn.Caption = "Толщина дор. одежды";
			this.BermDepthColumn.ColumnName = "BermDepth";
			this.BermDepthColumn.DataType = typeof(double);
			this.BermDepthColumn.DefaultValue = 0D;
			// 
			// offsetColumn
			// 
			this.offsetColumn.AllowDBNull = false;
			this.offsetColumn.Caption = "Привязка бермы";
			this.offsetColumn.ColumnName = "offset";
			this.offsetColumn.DataType = typeof(double);
			this.offsetColumn.DefaultValue = 0D;
			// 
			// cuvetteColumn
			// 
			this.cuvetteColumn.AllowDBNull = false;
			this.cuvetteColumn.ColumnName = "Cuvette";
			this.cuvetteColumn.DataType = typeof(double);
			this.cuvetteColumn.DefaultValue = 0D;
			// 
			// depthColumn
			// 
			this.depthColumn.AllowDBNull = false;
			this.depthColumn.Caption = "Толщина УДО";
			this.depthColumn.ColumnName = "depth";
			this.depthColumn.DataType = typeof(double);
			this.depthColumn.DefaultValue = 0D;
			// 
			// depthPPSColumn
			// 
			this.depthPPSColumn.AllowDBNull = false;
			this.depthPPSColumn.Caption = "Толщина ППС";
			this.depthPPSColumn.ColumnName = "depthPPS";
			this.depthPPSColumn.DataType = typeof(double);
			this.depthPPSColumn.DefaultValue = 0D;
			// 
			// extra1Column
			// 
			this.extra1Column.AllowDBNull = false;
			this.extra1Column.Caption = "Параметр 1";
			this.extra1Column.ColumnName = "extra1";
			this.extra1Column.DataType = typeof(double);
			this.extra1Column.DefaultValue = 0D;
			// 
			// extra2Column
			// 
			this.extra2Column.AllowDBNull = false;
			this.extra2Column.Caption = "Параметр 2";
			this.extra2Column.ColumnName = "extra2";
			this.extra2Column.DataType = typeof(double);
			this.extra2Column.DefaultValue = 0D;
			// 
			// extra3Column
			// 
			this.extra3Column.AllowDBNull = false;
			this.extra3Column.ColumnName = "extra3";
			this.extra3Column.DataType = typeof(double);
			this.extra3Column.DefaultValue = 0D;
			// 
			// numberDataColumn
			// 
			this.numberDataColumn.AllowDBNull = false;
			this.numberDataColumn.Caption = "Номер";
			this.numberDataColumn.ColumnName = "number";
			this.numberDataColumn.DataType = typeof(short);
			this.numberDataColumn.DefaultValue = ((short)(0));
			// 
			// table_groupBox
			// 
			this.table_groupBox.Controls.Add(this.table_dataGridView);
			this.table_groupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.table_groupBox.Location = new System.Drawing.Point(5, 5);
			this.table_groupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.table_groupBox.Name = "table_groupBox";
			this.table_groupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.table_groupBox.Size = new System.Drawing.Size(817, 140);
			this.table_groupBox.TabIndex = 40;
			this.table_groupBox.TabStop = false;
			this.table_groupBox.Text = "Таблица";
			// 
			// table_dataGridView
			// 
			this.table_dataGridView.AllowUserToAddRows = false;
			this.table_dataGridView.AllowUserToDeleteRows = false;
			this.table_dataGridView.AllowUserToResizeRows = false;
			this.table_dataGridView.AutoGenerateColumns = false;
			this.table_dataGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
			this.table_dataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.table_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.table_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.numberColumn,
            this.requiredSideColumn1,
            this.slopeColumn1,
            this.heightColumn1,
            this.widthColumn1,
            this.widthBColumn1,
            this.BermDepthColumn1,
            this.slopePColumn1,
            this.offsetColumn1,
            this.cuvetteColumn1,
            this.depthColumn1,
            this.depthPPSColumn1,
            this.extra1Column1,
            this.extra2Column1,
            this.extra3Column1});
			this.table_dataGridView.DataMember = "table";
			this.table_dataGridView.DataSource = this.dataSet;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.table_dataGridView.DefaultCellStyle = dataGridViewCellStyle2;
			this.table_dataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
			this.table_dataGridView.Location = new System.Drawing.Point(3, 20);
			this.table_dataGridView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.table_dataGridView.MultiSelect = false;
			this.table_dataGridView.Name = "table_dataGridView";
			this.table_dataGridView.RowHeadersVisible = false;
			this.table_dataGridView.RowTemplate.Height = 20;
			this.table_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
			this.table_dataGridView.Size = new System.Drawing.Size(811, 116);
			this.table_dataGridView.TabIndex = 3;
			this.table_dataGridView.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.tableColumnsWidth_dataGridView_DataError);
			// 
			// numberColumn
			// 
			this.numberColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			this.numberColumn.DataPropertyName = "number";
			this.numberColumn.HeaderText = "";
			this.numberColumn.MinimumWidth = 40;
			this.numberColumn.Name = "numberColumn";
			this.numberColumn.ReadOnly = true;
			this.numberColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.numberColumn.ToolTipText = "Номер ФСП";
			this.numberColumn.Width = 40;
			// 
			// requiredSideColumn1
			// 
			this.requiredSideColumn1.DataPropertyName = "requiredSide";
			this.requiredSideColumn1.HeaderText = "номер стороны ФСП";
			this.requiredSideColumn1.Name = "requiredSideColumn1";
			this.requiredSideColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.requiredSideColumn1.ToolTipText = "Порядковый номер стороны ФСП";
			// 
			// slopeColumn1
			// 
			this.slopeColumn1.DataPropertyName = "slope";
			this.slopeColumn1.HeaderText = "крутизна стенки полки\r\n1 : m";
			this.slopeColumn1.Name = "slopeColumn1";
			this.slopeColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.slopeColumn1.ToolTipText = "Требуемое числовое значение крутизны стенки полки";
			// 
			// heightColumn1
			// 
			this.heightColumn1.DataPropertyName = "height";
			this.heightColumn1.HeaderText = "высота полки\r\nметр";
			this.heightColumn1.Name = "heightColumn1";
			this.heightColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.heightColumn1.ToolTipText = "Требуемое числовое значение высоты полки";
			// 
			// widthColumn1
			// 
			this.widthColumn1.DataPropertyName = "width";
			this.widthColumn1.HeaderText = "ширина площадки\r\nметр";
			this.widthColumn1.Name = "widthColumn1";
			this.widthColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.widthColumn1.ToolTipText = "Требуемое числовое значение ширины площадки полки";
			// 
			// widthBColumn1
			// 
			this.widthBColumn1.DataPropertyName = "widthB";
			this.widthBColumn1.HeaderText = "ширина обочины\r\nметр";
			this.widthBColumn1.Name = "widthBColumn1";
			this.widthBColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.widthBColumn1.ToolTipText = "Требуемое числовое значение ширины обочины несущей полки";
			// 
			// BermDepthColumn1
			// 
			this.BermDepthColumn1.DataPropertyName = "BermDepth";
			this.BermDepthColumn1.HeaderText = "толщ.несущ.полки\r\nметр";
			this.BermDepthColumn1.Name = "BermDepthColumn1";
			this.BermDepthColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.BermDepthColumn1.ToolTipText = "Толщина несущей полки";
			// 
			// slopePColumn1
			// 
			this.slopePColumn1.DataPropertyName = "slopeP";
			this.slopePColumn1.HeaderText = "уклон полки\r\n%";
			this.slopePColumn1.Name = "slopePColumn1";
			this.slopePColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.slopePColumn1.ToolTipText = "Требуемое числовое значение уклона полки в процентах";
			// 
			// offsetColumn1
			// 
			this.offsetColumn1.DataPropertyName = "offset";
			this.offsetColumn1.HeaderText = "приним. отметки полки\r\nметр";
			this.offsetColumn1.Name = "offsetColumn1";
			this.offsetColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.offsetColumn1.ToolTipText = "Отметка полки, принимаемая в качестве привязки";
			// 
			// cuvetteColumn1
			// 
			this.cuvetteColumn1.DataPropertyName = "Cuvette";
			this.cuvetteColumn1.HeaderText = "каюма\r\nотм.";
			this.cuvetteColumn1.Name = "cuvetteColumn1";
			this.cuvetteColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.cuvetteColumn1.ToolTipText = "Каюма полки";
			// 
			// depthColumn1
			// 
			this.depthColumn1.DataPropertyName = "depth";
			this.depthColumn1.HeaderText = "толщина УДО\r\nметр";
			this.depthColumn1.Name = "depthColumn1";
			this.depthColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.depthColumn1.ToolTipText = "Требуемое числовое значение толщины УДО полки";
			// 
			// depthPPSColumn1
			// 
			this.depthPPSColumn1.DataPropertyName = "depthPPS";
			this.depthPPSColumn1.HeaderText = "ППС";
			this.depthPPSColumn1.Name = "depthPPSColumn1";
			this.depthPPSColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.depthPPSColumn1.ToolTipText = "ППС полки";
			// 
			// extra1Column1
			// 
			this.extra1Column1.DataPropertyName = "extra1";
			this.extra1Column1.HeaderText = "параметр 1";
			this.extra1Column1.Name = "extra1Column1";
			this.extra1Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.extra1Column1.ToolTipText = "Дополнительный параметр 1";
			// 
			// extra2Column1
			// 
			this.extra2Column1.DataPropertyName = "extra2";
			this.extra2Column1.HeaderText = "параметр 2";
			this.extra2Column1.Name = "extra2Column1";
			this.extra2Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.extra2Column1.ToolTipText = "Дополнительный параметр 2";
			// 
			// extra3Column1
			// 
			this.extra3Column1.DataPropertyName = "extra3";
			this.extra3Column1.HeaderText = "параметр 3";
			this.extra3Column1.Name = "extra3Column1";
			this.extra3Column1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
			this.extra3Column1.ToolTipText = "Дополнительный параметр 3";
			// 
			// AllConeTableDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(827, 207);
			this.Controls.Add(this.table_groupBox);
			this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.Name = "AllConeTableDialog";
			this.Padding = new System.Windows.Forms.Padding(5);
			this.Text = "Таблица ФСП";
			this.Controls.SetChildIndex(this.table_groupBox, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataSet)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
			this.table_groupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.table_dataGridView)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
