using System.ComponentModel;
using System.Windows.Forms;


namespace RoadBedDialogs
{
	internal partial class RoadBedSettingsDialog
	{
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel;
		private Label headerLabel;
		private ComboBox soilTypeComboBox;
		private ComboBox categoryComboBox;
		private ComboBox zoneComboBox;
		private Label zoneLabel;
		private Label categoryLabel;
		private Label soilTypeLabel;
		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.soilTypeComboBox = new System.Windows.Forms.ComboBox();
			this.categoryComboBox = new System.Windows.Forms.ComboBox();
			this.zoneComboBox = new System.Windows.Forms.ComboBox();
			this.zoneLabel = new System.Windows.Forms.Label();
			this.categoryLabel = new System.Windows.Forms.Label();
			this.soilTypeLabel = new System.Windows.Forms.Label();
			this.tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			//
			// uiButtonsTableLayoutPanel
			//
			this.buttonPanel.Location = new System.Drawing.Point(5, 160);
			this.buttonPanel.Size = new System.Drawing.Size(429, 45);
			//
			// tableLayoutPanel4
			//
			this.tableLayoutPanel.ColumnCount = 2;
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 70F));
			this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
			this.tableLayoutPanel.Controls.Add(this.headerLabel, 0, 0);
			this.tableLayoutPanel.Controls.Add(this.soilTypeComboBox, 1, 3);
			this.tableLayoutPanel.Controls.Add(this.categoryComboBox, 1, 2);
			this.tableLayoutPanel.Controls.Add(this.zoneComboBox, 1, 1);
			this.tableLayoutPanel.Controls.Add(this.zoneLabel, 0, 1);
			this.tableLayoutPanel.Controls.Add(this.categoryLabel, 0, 2);
			this.tableLayoutPanel.Controls.Add(this.soilTypeLabel, 0, 3);
			this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel.Location = new System.Drawing.Point(5, 5);
			this.tableLayoutPanel.Name = "tableLayoutPanel4";
			this.tableLayoutPanel.RowCount = 4;
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33F));
			this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 34F));
			this.tableLayoutPanel.Size = new System.Drawing.Size(429, 155);
			this.tableLayoutPanel.TabIndex = 5;
			//
			// label3
			//
			this.headerLabel.AutoSize = true;
			this.tableLayoutPanel.SetColumnSpan(this.headerLabel, 2);
			this.headerLabel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerLabel.Location = new System.Drawing.Point(3, 0);
			this.headerLabel.Name = "label3";
			this.headerLabel.Size = new System.Drawing.Size(423, 48);
			this.headerLabel.TabIndex = 27;
			this.headerLabel.Text = "Укажите исходные данные для расчётов";
			//
			// comboBox3
			//
			this.soilTypeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.soilTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.soilTypeComboBox.FormattingEnabled = true;
			this.soilTypeComboBox.Items.AddRange(new object[] {
																		"I",
																		"II",
																		"III"});
			this.soilTypeComboBox.Location = new System.Drawing.Point(303, 122);
			this.soilTypeComboBox.Margin = new Padding(3, 4, 3, 4);
			this.soilTypeComboBox.Name = "comboBox3";
			this.soilTypeComboBox.Size = new System.Drawing.Size(123, 24);
			this.soilTypeComboBox.TabIndex = 26;
			//
			// comboBox2
			//
			this.categoryComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.categoryComboBox.FormattingEnabled = true;
			this.categoryComboBox.Items.AddRange(new object[] {
																		"1",
																		"2",
																		"3",
																		"4",
																		"5"});
			this.categoryComboBox.Location = new System.Drawing.Point(303, 87);
			this.categoryComboBox.Margin = new Padding(3, 4, 3, 4);
			this.categoryComboBox.Name = "comboBox2";
			this.categoryComboBox.Size = new System.Drawing.Size(123, 24);
			this.categoryComboBox.TabIndex = 20;
			//
			// comboBox1
			//
			this.zoneComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.zoneComboBox.FormattingEnabled = true;
			this.zoneComboBox.Items.AddRange(new object[] {
																		"I",
																		"II",
																		"III",
																		"IV",
																		"V",
																		"VI",
																		"VII",
																		"VIII",
																		"IX",
																		"X",
																		"XI",
																		"XII",
																		"XIII",
																		"XIV"});
			this.zoneComboBox.Location = new System.Drawing.Point(303, 52);
			this.zoneComboBox.Margin = new Padding(3, 4, 3, 4);
			this.zoneComboBox.Name = "comboBox1";
			this.zoneComboBox.Size = new System.Drawing.Size(123, 24);
			this.zoneComboBox.TabIndex = 8;
			//
			// label5
			//
			this.zoneLabel.AutoSize = true;
			this.zoneLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.zoneLabel.Location = new System.Drawing.Point(3, 48);
			this.zoneLabel.Name = "label5";
			this.zoneLabel.Size = new System.Drawing.Size(294, 35);
			this.zoneLabel.TabIndex = 0;
			this.zoneLabel.Text = "Зона увлажнения";
			this.zoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label6
			//
			this.categoryLabel.AutoSize = true;
			this.categoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.categoryLabel.Location = new System.Drawing.Point(3, 83);
			this.categoryLabel.Name = "label6";
			this.categoryLabel.Size = new System.Drawing.Size(294, 35);
			this.categoryLabel.TabIndex = 1;
			this.categoryLabel.Text = "Категория автомобильной дороги";
			this.categoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// label7
			//
			this.soilTypeLabel.AutoSize = true;
			this.soilTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.soilTypeLabel.Location = new System.Drawing.Point(3, 118);
			this.soilTypeLabel.Name = "label7";
			this.soilTypeLabel.Size = new System.Drawing.Size(294, 37);
			this.soilTypeLabel.TabIndex = 2;
			this.soilTypeLabel.Text = "Тип грунта рабочего слоя насыпи";
			this.soilTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// ReportSettingsDialog
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(439, 210);
			this.Controls.Add(this.tableLayoutPanel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportSettingsDialog";
			this.Text = "Коэффициенты уплотнения";
			this.Controls.SetChildIndex(this.buttonPanel, 0);
			this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
