namespace FoundationDialogs {
    partial class FoundationValuesDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code
        private System.Windows.Forms.GroupBox zone1GroupBox;
        private System.Windows.Forms.Label zone1Row1Label;
        private System.Windows.Forms.TextBox zone1R3C2TextBox;
        private System.Windows.Forms.TextBox zone1R3C1TextBox;
        private System.Windows.Forms.TextBox zone1R3C4TextBox;
        private System.Windows.Forms.TextBox zone1R3C3TextBox;
        private System.Windows.Forms.Label zone1Row3Label;
        private System.Windows.Forms.TextBox zone1R2C2TextBox;
        private System.Windows.Forms.TextBox zone1R2C1TextBox;
        private System.Windows.Forms.TextBox zone1R2C4TextBox;
        private System.Windows.Forms.TextBox zone1R2C3TextBox;
        private System.Windows.Forms.Label zone1Row2Label;
        private System.Windows.Forms.TextBox zone1R1C2TextBox;
        private System.Windows.Forms.TextBox zone1R1C1TextBox;
        private System.Windows.Forms.TextBox zone1R1C4TextBox;
        private System.Windows.Forms.TextBox zone1R1C3TextBox;
        private System.Windows.Forms.Label zone1FinLabel;
        private System.Windows.Forms.Label zone1BaseLabel;
        private System.Windows.Forms.Label zone1RowNumberLabel;
        private System.Windows.Forms.GroupBox zone2GroupBox;
        private System.Windows.Forms.Label zone2RowNumberLabel;
        private System.Windows.Forms.TextBox zone2R3C2TextBox;
        private System.Windows.Forms.TextBox zone2R3C1TextBox;
        private System.Windows.Forms.TextBox zone2R3C4TextBox;
        private System.Windows.Forms.TextBox zone2R3C3TextBox;
        private System.Windows.Forms.Label zone2Row3Label;
        private System.Windows.Forms.TextBox zone2R2C2TextBox;
        private System.Windows.Forms.TextBox zone2R2C1TextBox;
        private System.Windows.Forms.TextBox zone2R2C4TextBox;
        private System.Windows.Forms.TextBox zone2R2C3TextBox;
        private System.Windows.Forms.Label zone2Row2Label;
        private System.Windows.Forms.TextBox zone2R1C2TextBox;
        private System.Windows.Forms.TextBox zone2R1C1TextBox;
        private System.Windows.Forms.TextBox zone2R1C4TextBox;
        private System.Windows.Forms.TextBox zone2R1C3TextBox;
        private System.Windows.Forms.Label zone2FinLabel;
        private System.Windows.Forms.Label zone2BaseLabel;
        private System.Windows.Forms.Label zone2Row1Label;
        private System.Windows.Forms.GroupBox zone3GroupBox;
        private System.Windows.Forms.Label zone3RowNumberLabel;
        private System.Windows.Forms.TextBox zone3R3C2TextBox;
        private System.Windows.Forms.TextBox zone3R3C1TextBox;
        private System.Windows.Forms.TextBox zone3R3C4TextBox;
        private System.Windows.Forms.TextBox zone3R3C3TextBox;
        private System.Windows.Forms.Label zone3Row3Label;
        private System.Windows.Forms.TextBox zone3R2C2TextBox;
        private System.Windows.Forms.TextBox zone3R2C1TextBox;
        private System.Windows.Forms.TextBox zone3R2C4TextBox;
        private System.Windows.Forms.TextBox zone3R2C3TextBox;
        private System.Windows.Forms.Label zone3Row2Label;
        private System.Windows.Forms.TextBox zone3R1C2TextBox;
        private System.Windows.Forms.TextBox zone3R1C1TextBox;
        private System.Windows.Forms.TextBox zone3R1C4TextBox;
        private System.Windows.Forms.TextBox zone3R1C3TextBox;
        private System.Windows.Forms.Label zone3FinLabel;
        private System.Windows.Forms.Label zone3BaseLabel;
        private System.Windows.Forms.Label zone3Row1Label;
        private System.Windows.Forms.GroupBox zone4GroupBox;
        private System.Windows.Forms.Label zone4RowNumberLabel;
        private System.Windows.Forms.TextBox zone4R3C2TextBox;
        private System.Windows.Forms.TextBox zone4R3C1TextBox;
        private System.Windows.Forms.TextBox zone4R3C4TextBox;
        private System.Windows.Forms.TextBox zone4R3C3TextBox;
        private System.Windows.Forms.Label zone4Row3Label;
        private System.Windows.Forms.TextBox zone4R2C2TextBox;
        private System.Windows.Forms.TextBox zone4R2C1TextBox;
        private System.Windows.Forms.TextBox zone4R2C4TextBox;
        private System.Windows.Forms.TextBox zone4R2C3TextBox;
        private System.Windows.Forms.Label zone4Row2Label;
        private System.Windows.Forms.TextBox zone4R1C2TextBox;
        private System.Windows.Forms.TextBox zone4R1C1TextBox;
        private System.Windows.Forms.TextBox zone4R1C4TextBox;
        private System.Windows.Forms.TextBox zone4R1C3TextBox;
        private System.Windows.Forms.Label zone4FinLabel;
        private System.Windows.Forms.Label zone4BaseLabel;
        private System.Windows.Forms.Label zone4Row1Label;
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.zone1GroupBox = new System.Windows.Forms.GroupBox();
            this.zone1Row1Label = new System.Windows.Forms.Label();
            this.zone1BaseLabel = new System.Windows.Forms.Label();
            this.zone1FinLabel = new System.Windows.Forms.Label();
            this.zone1R1C4TextBox = new System.Windows.Forms.TextBox();
            this.zone1R1C3TextBox = new System.Windows.Forms.TextBox();
            this.zone1R1C2TextBox = new System.Windows.Forms.TextBox();
            this.zone1R1C1TextBox = new System.Windows.Forms.TextBox();
            this.zone1R2C2TextBox = new System.Windows.Forms.TextBox();
            this.zone1R2C1TextBox = new System.Windows.Forms.TextBox();
            this.zone1R2C4TextBox = new System.Windows.Forms.TextBox();
            this.zone1R2C3TextBox = new System.Windows.Forms.TextBox();
            this.zone1Row2Label = new System.Windows.Forms.Label();
            this.zone1R3C2TextBox = new System.Windows.Forms.TextBox();
            this.zone1R3C1TextBox = new System.Windows.Forms.TextBox();
            this.zone1R3C4TextBox = new System.Windows.Forms.TextBox();
            this.zone1R3C3TextBox = new System.Windows.Forms.TextBox();
            this.zone1Row3Label = new System.Windows.Forms.Label();
            this.zone1RowNumberLabel = new System.Windows.Forms.Label();
            this.zone2GroupBox = new System.Windows.Forms.GroupBox();
            this.zone2RowNumberLabel = new System.Windows.Forms.Label();
            this.zone2R3C2TextBox = new System.Windows.Forms.TextBox();
            this.zone2R3C1TextBox = new System.Windows.Forms.TextBox();
            this.zone2R3C4TextBox = new System.Windows.Forms.TextBox();
            this.zone2R3C3TextBox = new System.Windows.Forms.TextBox();
            this.zone2Row3Label = new System.Windows.Forms.Label();
            this.zone2R2C2TextBox = new System.Windows.Forms.TextBox();
            this.zone2R2C1TextBox = new System.Windows.Forms.TextBox();
            this.zone2R2C4TextBox = new System.Windows.Forms.TextBox();
            this.zone2R2C3TextBox = new System.Windows.Forms.TextBox();
            this.zone2Row2Label = new System.Windows.Forms.Label();
            this.zone2R1C2TextBox = new System.Windows.Forms.TextBox();
            this.zone2R1C1TextBox = new System.Windows.Forms.TextBox();
            this.zone2R1C4TextBox = new System.Windows.Forms.TextBox();
            this.zone2R1C3TextBox = new System.Windows.Forms.TextBox();
            this.zone2FinLabel = new System.Windows.Forms.Label();
            this.zone2BaseLabel = new System.Windows.Forms.Label();
            this.zone2Row1Label = new System.Windows.Forms.Label();
            this.zone3GroupBox = new System.Windows.Forms.GroupBox();
            this.zone3RowNumberLabel = new System.Windows.Forms.Label();
            this.zone3R3C2TextBox = new System.Windows.Forms.TextBox();
            this.zone3R3C1TextBox = new System.Windows.Forms.TextBox();
            this.zone3R3C4TextBox = new System.Windows.Forms.TextBox();
            this.zone3R3C3TextBox = new System.Windows.Forms.TextBox();
            this.zone3Row3Label = new System.Windows.Forms.Label();
            this.zone3R2C2TextBox = new System.Windows.Forms.TextBox();
            this.zone3R2C1TextBox = new System.Windows.Forms.TextBox();
            this.zone3R2C4TextBox = new System.Windows.Forms.TextBox();
            this.zone3R2C3TextBox = new System.Windows.Forms.TextBox();
            this.zone3Row2Label = new System.Windows.Forms.Label();
            this.zone3R1C2TextBox = new System.Windows.Forms.TextBox();
            this.zone3R1C1TextBox = new System.Windows.Forms.TextBox();
            this.zone3R1C4TextBox = new System.Windows.Forms.TextBox();
            this.zone3R1C3TextBox = new System.Windows.Forms.TextBox();
            this.zone3FinLabel = new System.Windows.Forms.Label();
            this.zone3BaseLabel = new System.Windows.Forms.Label();
            this.zone3Row1Label = new System.Windows.Forms.Label();
            this.zone4GroupBox = new System.Windows.Forms.GroupBox();
            this.zone4RowNumberLabel = new System.Windows.Forms.Label();
            this.zone4R3C2TextBox = new System.Windows.Forms.TextBox();
            this.zone4R3C1TextBox = new System.Windows.Forms.TextBox();
            this.zone4R3C4TextBox = new System.Windows.Forms.TextBox();
            this.zone4R3C3TextBox = new System.Windows.Forms.TextBox();
            this.zone4Row3Label = new System.Windows.Forms.Label();
            this.zone4R2C2TextBox = new System.Windows.Forms.TextBox();
            this.zone4R2C1TextBox = new System.Windows.Forms.TextBox();
            this.zone4R2C4TextBox = new System.Windows.Forms.TextBox();
            this.zone4R2C3TextBox = new System.Windows.Forms.TextBox();
            this.zone4Row2Label = new System.Windows.Forms.Label();
            this.zone4R1C2TextBox = new System.Windows.Forms.TextBox();
            this.zone4R1C1TextBox = new System.Windows.Forms.TextBox();
            this.zone4R1C4TextBox = new System.Windows.Forms.TextBox();
            this.zone4R1C3TextBox = new System.Windows.Forms.TextBox();
            this.zone4FinLabel = new System.Windows.Forms.Label();
            this.zone4BaseLabel = new System.Windows.Forms.Label();
            this.zone4Row1Label = new System.Windows.Forms.Label();
            this.zone1GroupBox.SuspendLayout();
            this.zone2GroupBox.SuspendLayout();
            this.zone3GroupBox.SuspendLayout();
            this.zone4GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.buttonPanel.Location = new System.Drawing.Point(5, 320);
            this.buttonPanel.Size = new System.Drawing.Size(774, 45);
            // 
            // zone1GroupBox
            // 
            this.zone1GroupBox.Controls.Add(this.zone1RowNumberLabel);
            this.zone1GroupBox.Controls.Add(this.zone1R3C2TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R3C1TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R3C4TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R3C3TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1Row3Label);
            this.zone1GroupBox.Controls.Add(this.zone1R2C2TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R2C1TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R2C4TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R2C3TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1Row2Label);
            this.zone1GroupBox.Controls.Add(this.zone1R1C2TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R1C1TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R1C4TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1R1C3TextBox);
            this.zone1GroupBox.Controls.Add(this.zone1FinLabel);
            this.zone1GroupBox.Controls.Add(this.zone1BaseLabel);
            this.zone1GroupBox.Controls.Add(this.zone1Row1Label);
            this.zone1GroupBox.Location = new System.Drawing.Point(8, 8);
            this.zone1GroupBox.Name = "groupBoxTitle31";
            this.zone1GroupBox.Size = new System.Drawing.Size(379, 148);
            this.zone1GroupBox.TabIndex = 4;
            this.zone1GroupBox.TabStop = false;
            this.zone1GroupBox.Text = "ЗВ1 (для Iсл Пр2,Пр3,Пр5, Iп Р2,Р3,Р5, !определенных на ПК3дор)";
            // 
            // zone1Row1Label
            // 
            this.zone1Row1Label.AutoSize = true;
            this.zone1Row1Label.Location = new System.Drawing.Point(34, 59);
            this.zone1Row1Label.Name = "label381";
            this.zone1Row1Label.Size = new System.Drawing.Size(14, 16);
            this.zone1Row1Label.TabIndex = 0;
            this.zone1Row1Label.Text = "1";
            // 
            // zone1BaseLabel
            // 
            this.zone1BaseLabel.AutoSize = true;
            this.zone1BaseLabel.Location = new System.Drawing.Point(125, 19);
            this.zone1BaseLabel.Name = "label38";
            this.zone1BaseLabel.Size = new System.Drawing.Size(67, 16);
            this.zone1BaseLabel.TabIndex = 1;
            this.zone1BaseLabel.Text = "Осн комп";
            // 
            // zone1FinLabel
            // 
            this.zone1FinLabel.Location = new System.Drawing.Point(240, 19);
            this.zone1FinLabel.Name = "label46";
            this.zone1FinLabel.Size = new System.Drawing.Size(130, 34);
            this.zone1FinLabel.TabIndex = 2;
            this.zone1FinLabel.Text = "Fin=0,15-0,30";
            this.zone1FinLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone1R1C4TextBox
            // 
            this.zone1R1C4TextBox.Location = new System.Drawing.Point(320, 56);
            this.zone1R1C4TextBox.Name = "textBox1931";
            this.zone1R1C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R1C4TextBox.TabIndex = 6;
            // 
            // zone1R1C3TextBox
            // 
            this.zone1R1C3TextBox.Location = new System.Drawing.Point(243, 56);
            this.zone1R1C3TextBox.Name = "textBox1831";
            this.zone1R1C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R1C3TextBox.TabIndex = 5;
            // 
            // zone1R1C2TextBox
            // 
            this.zone1R1C2TextBox.Location = new System.Drawing.Point(171, 56);
            this.zone1R1C2TextBox.Name = "textBox1731";
            this.zone1R1C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R1C2TextBox.TabIndex = 8;
            // 
            // zone1R1C1TextBox
            // 
            this.zone1R1C1TextBox.Location = new System.Drawing.Point(94, 56);
            this.zone1R1C1TextBox.Name = "textBox1630";
            this.zone1R1C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R1C1TextBox.TabIndex = 7;
            // 
            // zone1R2C2TextBox
            // 
            this.zone1R2C2TextBox.Location = new System.Drawing.Point(171, 85);
            this.zone1R2C2TextBox.Name = "textBox1531";
            this.zone1R2C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R2C2TextBox.TabIndex = 13;
            // 
            // zone1R2C1TextBox
            // 
            this.zone1R2C1TextBox.Location = new System.Drawing.Point(94, 85);
            this.zone1R2C1TextBox.Name = "textBox1430";
            this.zone1R2C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R2C1TextBox.TabIndex = 12;
            // 
            // zone1R2C4TextBox
            // 
            this.zone1R2C4TextBox.Location = new System.Drawing.Point(320, 85);
            this.zone1R2C4TextBox.Name = "textBox1331";
            this.zone1R2C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R2C4TextBox.TabIndex = 11;
            // 
            // zone1R2C3TextBox
            // 
            this.zone1R2C3TextBox.Location = new System.Drawing.Point(243, 85);
            this.zone1R2C3TextBox.Name = "textBox1231";
            this.zone1R2C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R2C3TextBox.TabIndex = 10;
            // 
            // zone1Row2Label
            // 
            this.zone1Row2Label.AutoSize = true;
            this.zone1Row2Label.Location = new System.Drawing.Point(34, 88);
            this.zone1Row2Label.Name = "label371";
            this.zone1Row2Label.Size = new System.Drawing.Size(14, 16);
            this.zone1Row2Label.TabIndex = 9;
            this.zone1Row2Label.Text = "2";
            // 
            // zone1R3C2TextBox
            // 
            this.zone1R3C2TextBox.Location = new System.Drawing.Point(171, 114);
            this.zone1R3C2TextBox.Name = "textBox1131";
            this.zone1R3C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R3C2TextBox.TabIndex = 18;
            // 
            // zone1R3C1TextBox
            // 
            this.zone1R3C1TextBox.Location = new System.Drawing.Point(94, 114);
            this.zone1R3C1TextBox.Name = "textBox1032";
            this.zone1R3C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R3C1TextBox.TabIndex = 17;
            // 
            // zone1R3C4TextBox
            // 
            this.zone1R3C4TextBox.Location = new System.Drawing.Point(320, 114);
            this.zone1R3C4TextBox.Name = "textBox931";
            this.zone1R3C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R3C4TextBox.TabIndex = 16;
            // 
            // zone1R3C3TextBox
            // 
            this.zone1R3C3TextBox.Location = new System.Drawing.Point(243, 114);
            this.zone1R3C3TextBox.Name = "textBox831";
            this.zone1R3C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone1R3C3TextBox.TabIndex = 15;
            // 
            // zone1Row3Label
            // 
            this.zone1Row3Label.AutoSize = true;
            this.zone1Row3Label.Location = new System.Drawing.Point(34, 117);
            this.zone1Row3Label.Name = "label361";
            this.zone1Row3Label.Size = new System.Drawing.Size(14, 16);
            this.zone1Row3Label.TabIndex = 14;
            this.zone1Row3Label.Text = "3";
            // 
            // zone1RowNumberLabel
            // 
            this.zone1RowNumberLabel.Location = new System.Drawing.Point(6, 19);
            this.zone1RowNumberLabel.Name = "label37";
            this.zone1RowNumberLabel.Size = new System.Drawing.Size(85, 34);
            this.zone1RowNumberLabel.TabIndex = 19;
            this.zone1RowNumberLabel.Text = "Номер строки";
            this.zone1RowNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone2GroupBox
            // 
            this.zone2GroupBox.Controls.Add(this.zone2RowNumberLabel);
            this.zone2GroupBox.Controls.Add(this.zone2R3C2TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R3C1TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R3C4TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R3C3TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2Row3Label);
            this.zone2GroupBox.Controls.Add(this.zone2R2C2TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R2C1TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R2C4TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R2C3TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2Row2Label);
            this.zone2GroupBox.Controls.Add(this.zone2R1C2TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R1C1TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R1C4TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2R1C3TextBox);
            this.zone2GroupBox.Controls.Add(this.zone2FinLabel);
            this.zone2GroupBox.Controls.Add(this.zone2BaseLabel);
            this.zone2GroupBox.Controls.Add(this.zone2Row1Label);
            this.zone2GroupBox.Location = new System.Drawing.Point(8, 162);
            this.zone2GroupBox.Name = "groupBoxTitle32";
            this.zone2GroupBox.Size = new System.Drawing.Size(379, 148);
            this.zone2GroupBox.TabIndex = 5;
            this.zone2GroupBox.TabStop = false;
            this.zone2GroupBox.Text = "ЗВ2 (для Iсл Пр1,Пр4, Iп Р1,Р4)";
            // 
            // zone2RowNumberLabel
            // 
            this.zone2RowNumberLabel.Location = new System.Drawing.Point(6, 19);
            this.zone2RowNumberLabel.Name = "label392";
            this.zone2RowNumberLabel.Size = new System.Drawing.Size(85, 34);
            this.zone2RowNumberLabel.TabIndex = 19;
            this.zone2RowNumberLabel.Text = "Номер строки";
            this.zone2RowNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone2R3C2TextBox
            // 
            this.zone2R3C2TextBox.Location = new System.Drawing.Point(171, 114);
            this.zone2R3C2TextBox.Name = "textBox1232";
            this.zone2R3C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R3C2TextBox.TabIndex = 18;
            // 
            // zone2R3C1TextBox
            // 
            this.zone2R3C1TextBox.Location = new System.Drawing.Point(94, 114);
            this.zone2R3C1TextBox.Name = "textBox1133";
            this.zone2R3C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R3C1TextBox.TabIndex = 17;
            // 
            // zone2R3C4TextBox
            // 
            this.zone2R3C4TextBox.Location = new System.Drawing.Point(320, 114);
            this.zone2R3C4TextBox.Name = "textBox1032";
            this.zone2R3C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R3C4TextBox.TabIndex = 16;
            // 
            // zone2R3C3TextBox
            // 
            this.zone2R3C3TextBox.Location = new System.Drawing.Point(243, 114);
            this.zone2R3C3TextBox.Name = "textBox931";
            this.zone2R3C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R3C3TextBox.TabIndex = 15;
            // 
            // zone2Row3Label
            // 
            this.zone2Row3Label.AutoSize = true;
            this.zone2Row3Label.Location = new System.Drawing.Point(34, 117);
            this.zone2Row3Label.Name = "label382";
            this.zone2Row3Label.Size = new System.Drawing.Size(14, 16);
            this.zone2Row3Label.TabIndex = 14;
            this.zone2Row3Label.Text = "3";
            // 
            // zone2R2C2TextBox
            // 
            this.zone2R2C2TextBox.Location = new System.Drawing.Point(171, 85);
            this.zone2R2C2TextBox.Name = "textBox1232";
            this.zone2R2C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R2C2TextBox.TabIndex = 13;
            // 
            // zone2R2C1TextBox
            // 
            this.zone2R2C1TextBox.Location = new System.Drawing.Point(94, 85);
            this.zone2R2C1TextBox.Name = "textBox1133";
            this.zone2R2C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R2C1TextBox.TabIndex = 12;
            // 
            // zone2R2C4TextBox
            // 
            this.zone2R2C4TextBox.Location = new System.Drawing.Point(320, 85);
            this.zone2R2C4TextBox.Name = "textBox1031";
            this.zone2R2C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R2C4TextBox.TabIndex = 11;
            // 
            // zone2R2C3TextBox
            // 
            this.zone2R2C3TextBox.Location = new System.Drawing.Point(243, 85);
            this.zone2R2C3TextBox.Name = "textBox931";
            this.zone2R2C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R2C3TextBox.TabIndex = 10;
            // 
            // zone2Row2Label
            // 
            this.zone2Row2Label.AutoSize = true;
            this.zone2Row2Label.Location = new System.Drawing.Point(34, 88);
            this.zone2Row2Label.Name = "label372";
            this.zone2Row2Label.Size = new System.Drawing.Size(14, 16);
            this.zone2Row2Label.TabIndex = 9;
            this.zone2Row2Label.Text = "2";
            // 
            // zone2R1C2TextBox
            // 
            this.zone2R1C2TextBox.Location = new System.Drawing.Point(171, 56);
            this.zone2R1C2TextBox.Name = "textBox1231";
            this.zone2R1C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R1C2TextBox.TabIndex = 8;
            // 
            // zone2R1C1TextBox
            // 
            this.zone2R1C1TextBox.Location = new System.Drawing.Point(94, 56);
            this.zone2R1C1TextBox.Name = "textBox1132";
            this.zone2R1C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R1C1TextBox.TabIndex = 7;
            // 
            // zone2R1C4TextBox
            // 
            this.zone2R1C4TextBox.Location = new System.Drawing.Point(320, 56);
            this.zone2R1C4TextBox.Name = "textBox1031";
            this.zone2R1C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R1C4TextBox.TabIndex = 6;
            // 
            // zone2R1C3TextBox
            // 
            this.zone2R1C3TextBox.Location = new System.Drawing.Point(243, 56);
            this.zone2R1C3TextBox.Name = "textBox931";
            this.zone2R1C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone2R1C3TextBox.TabIndex = 5;
            // 
            // zone2FinLabel
            // 
            this.zone2FinLabel.Location = new System.Drawing.Point(240, 19);
            this.zone2FinLabel.Name = "label47";
            this.zone2FinLabel.Size = new System.Drawing.Size(130, 34);
            this.zone2FinLabel.TabIndex = 2;
            this.zone2FinLabel.Text = "Fin=0,30-0,50";
            this.zone2FinLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone2BaseLabel
            // 
            this.zone2BaseLabel.AutoSize = true;
            this.zone2BaseLabel.Location = new System.Drawing.Point(125, 19);
            this.zone2BaseLabel.Name = "label391";
            this.zone2BaseLabel.Size = new System.Drawing.Size(67, 16);
            this.zone2BaseLabel.TabIndex = 1;
            this.zone2BaseLabel.Text = "Осн комп";
            // 
            // zone2Row1Label
            // 
            this.zone2Row1Label.AutoSize = true;
            this.zone2Row1Label.Location = new System.Drawing.Point(34, 59);
            this.zone2Row1Label.Name = "label383";
            this.zone2Row1Label.Size = new System.Drawing.Size(14, 16);
            this.zone2Row1Label.TabIndex = 0;
            this.zone2Row1Label.Text = "1";
            // 
            // zone3GroupBox
            // 
            this.zone3GroupBox.Controls.Add(this.zone3RowNumberLabel);
            this.zone3GroupBox.Controls.Add(this.zone3R3C2TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R3C1TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R3C4TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R3C3TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3Row3Label);
            this.zone3GroupBox.Controls.Add(this.zone3R2C2TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R2C1TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R2C4TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R2C3TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3Row2Label);
            this.zone3GroupBox.Controls.Add(this.zone3R1C2TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R1C1TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R1C4TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3R1C3TextBox);
            this.zone3GroupBox.Controls.Add(this.zone3FinLabel);
            this.zone3GroupBox.Controls.Add(this.zone3BaseLabel);
            this.zone3GroupBox.Controls.Add(this.zone3Row1Label);
            this.zone3GroupBox.Location = new System.Drawing.Point(393, 8);
            this.zone3GroupBox.Name = "groupBoxTitle33";
            this.zone3GroupBox.Size = new System.Drawing.Size(379, 148);
            this.zone3GroupBox.TabIndex = 6;
            this.zone3GroupBox.TabStop = false;
            this.zone3GroupBox.Text = "ЗВ3 (для Iсл Пр1, Iп Р1)";
            // 
            // zone3RowNumberLabel
            // 
            this.zone3RowNumberLabel.Location = new System.Drawing.Point(6, 19);
            this.zone3RowNumberLabel.Name = "label49";
            this.zone3RowNumberLabel.Size = new System.Drawing.Size(85, 34);
            this.zone3RowNumberLabel.TabIndex = 19;
            this.zone3RowNumberLabel.Text = "Номер строки";
            this.zone3RowNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone3R3C2TextBox
            // 
            this.zone3R3C2TextBox.Location = new System.Drawing.Point(171, 114);
            this.zone3R3C2TextBox.Name = "textBox2033";
            this.zone3R3C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R3C2TextBox.TabIndex = 18;
            // 
            // zone3R3C1TextBox
            // 
            this.zone3R3C1TextBox.Location = new System.Drawing.Point(94, 114);
            this.zone3R3C1TextBox.Name = "textBox1934";
            this.zone3R3C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R3C1TextBox.TabIndex = 17;
            // 
            // zone3R3C4TextBox
            // 
            this.zone3R3C4TextBox.Location = new System.Drawing.Point(320, 114);
            this.zone3R3C4TextBox.Name = "textBox1832";
            this.zone3R3C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R3C4TextBox.TabIndex = 16;
            // 
            // zone3R3C3TextBox
            // 
            this.zone3R3C3TextBox.Location = new System.Drawing.Point(243, 114);
            this.zone3R3C3TextBox.Name = "textBox1732";
            this.zone3R3C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R3C3TextBox.TabIndex = 15;
            // 
            // zone3Row3Label
            // 
            this.zone3Row3Label.AutoSize = true;
            this.zone3Row3Label.Location = new System.Drawing.Point(34, 117);
            this.zone3Row3Label.Name = "label50";
            this.zone3Row3Label.Size = new System.Drawing.Size(14, 16);
            this.zone3Row3Label.TabIndex = 14;
            this.zone3Row3Label.Text = "3";
            // 
            // zone3R2C2TextBox
            // 
            this.zone3R2C2TextBox.Location = new System.Drawing.Point(171, 85);
            this.zone3R2C2TextBox.Name = "textBox1932";
            this.zone3R2C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R2C2TextBox.TabIndex = 13;
            // 
            // zone3R2C1TextBox
            // 
            this.zone3R2C1TextBox.Location = new System.Drawing.Point(94, 85);
            this.zone3R2C1TextBox.Name = "textBox1832";
            this.zone3R2C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R2C1TextBox.TabIndex = 12;
            // 
            // zone3R2C4TextBox
            // 
            this.zone3R2C4TextBox.Location = new System.Drawing.Point(320, 85);
            this.zone3R2C4TextBox.Name = "textBox1731";
            this.zone3R2C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R2C4TextBox.TabIndex = 11;
            // 
            // zone3R2C3TextBox
            // 
            this.zone3R2C3TextBox.Location = new System.Drawing.Point(243, 85);
            this.zone3R2C3TextBox.Name = "textBox1632";
            this.zone3R2C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R2C3TextBox.TabIndex = 10;
            // 
            // zone3Row2Label
            // 
            this.zone3Row2Label.AutoSize = true;
            this.zone3Row2Label.Location = new System.Drawing.Point(34, 88);
            this.zone3Row2Label.Name = "label51";
            this.zone3Row2Label.Size = new System.Drawing.Size(14, 16);
            this.zone3Row2Label.TabIndex = 9;
            this.zone3Row2Label.Text = "2";
            // 
            // zone3R1C2TextBox
            // 
            this.zone3R1C2TextBox.Location = new System.Drawing.Point(171, 56);
            this.zone3R1C2TextBox.Name = "textBox1831";
            this.zone3R1C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R1C2TextBox.TabIndex = 8;
            // 
            // zone3R1C1TextBox
            // 
            this.zone3R1C1TextBox.Location = new System.Drawing.Point(94, 56);
            this.zone3R1C1TextBox.Name = "textBox1731";
            this.zone3R1C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R1C1TextBox.TabIndex = 7;
            // 
            // zone3R1C4TextBox
            // 
            this.zone3R1C4TextBox.Location = new System.Drawing.Point(320, 56);
            this.zone3R1C4TextBox.Name = "textBox1630";
            this.zone3R1C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R1C4TextBox.TabIndex = 6;
            // 
            // zone3R1C3TextBox
            // 
            this.zone3R1C3TextBox.Location = new System.Drawing.Point(243, 56);
            this.zone3R1C3TextBox.Name = "textBox1532";
            this.zone3R1C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone3R1C3TextBox.TabIndex = 5;
            // 
            // zone3FinLabel
            // 
            this.zone3FinLabel.Location = new System.Drawing.Point(240, 19);
            this.zone3FinLabel.Name = "label52";
            this.zone3FinLabel.Size = new System.Drawing.Size(130, 34);
            this.zone3FinLabel.TabIndex = 2;
            this.zone3FinLabel.Text = "Fin=0,50-0,80";
            this.zone3FinLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone3BaseLabel
            // 
            this.zone3BaseLabel.AutoSize = true;
            this.zone3BaseLabel.Location = new System.Drawing.Point(125, 19);
            this.zone3BaseLabel.Name = "label48";
            this.zone3BaseLabel.Size = new System.Drawing.Size(67, 16);
            this.zone3BaseLabel.TabIndex = 1;
            this.zone3BaseLabel.Text = "Осн комп";
            // 
            // zone3Row1Label
            // 
            this.zone3Row1Label.AutoSize = true;
            this.zone3Row1Label.Location = new System.Drawing.Point(34, 59);
            this.zone3Row1Label.Name = "label373";
            this.zone3Row1Label.Size = new System.Drawing.Size(14, 16);
            this.zone3Row1Label.TabIndex = 0;
            this.zone3Row1Label.Text = "1";
            // 
            // zone4GroupBox
            // 
            this.zone4GroupBox.Controls.Add(this.zone4RowNumberLabel);
            this.zone4GroupBox.Controls.Add(this.zone4R3C2TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R3C1TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R3C4TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R3C3TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4Row3Label);
            this.zone4GroupBox.Controls.Add(this.zone4R2C2TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R2C1TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R2C4TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R2C3TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4Row2Label);
            this.zone4GroupBox.Controls.Add(this.zone4R1C2TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R1C1TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R1C4TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4R1C3TextBox);
            this.zone4GroupBox.Controls.Add(this.zone4FinLabel);
            this.zone4GroupBox.Controls.Add(this.zone4BaseLabel);
            this.zone4GroupBox.Controls.Add(this.zone4Row1Label);
            this.zone4GroupBox.Location = new System.Drawing.Point(393, 162);
            this.zone4GroupBox.Name = "groupBoxTitle34";
            this.zone4GroupBox.Size = new System.Drawing.Size(379, 148);
            this.zone4GroupBox.TabIndex = 7;
            this.zone4GroupBox.TabStop = false;
            this.zone4GroupBox.Text = "ЗВ4 (для Iп Р1)";
            // 
            // zone4RowNumberLabel
            // 
            this.zone4RowNumberLabel.Location = new System.Drawing.Point(6, 19);
            this.zone4RowNumberLabel.Name = "label53";
            this.zone4RowNumberLabel.Size = new System.Drawing.Size(85, 34);
            this.zone4RowNumberLabel.TabIndex = 19;
            this.zone4RowNumberLabel.Text = "Номер строки";
            this.zone4RowNumberLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone4R3C2TextBox
            // 
            this.zone4R3C2TextBox.Location = new System.Drawing.Point(171, 114);
            this.zone4R3C2TextBox.Name = "textBox2034";
            this.zone4R3C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R3C2TextBox.TabIndex = 18;
            // 
            // zone4R3C1TextBox
            // 
            this.zone4R3C1TextBox.Location = new System.Drawing.Point(94, 114);
            this.zone4R3C1TextBox.Name = "textBox1935";
            this.zone4R3C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R3C1TextBox.TabIndex = 17;
            // 
            // zone4R3C4TextBox
            // 
            this.zone4R3C4TextBox.Location = new System.Drawing.Point(320, 114);
            this.zone4R3C4TextBox.Name = "textBox1833";
            this.zone4R3C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R3C4TextBox.TabIndex = 16;
            // 
            // zone4R3C3TextBox
            // 
            this.zone4R3C3TextBox.Location = new System.Drawing.Point(243, 114);
            this.zone4R3C3TextBox.Name = "textBox1733";
            this.zone4R3C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R3C3TextBox.TabIndex = 15;
            // 
            // zone4Row3Label
            // 
            this.zone4Row3Label.AutoSize = true;
            this.zone4Row3Label.Location = new System.Drawing.Point(34, 117);
            this.zone4Row3Label.Name = "label54";
            this.zone4Row3Label.Size = new System.Drawing.Size(14, 16);
            this.zone4Row3Label.TabIndex = 14;
            this.zone4Row3Label.Text = "3";
            // 
            // zone4R2C2TextBox
            // 
            this.zone4R2C2TextBox.Location = new System.Drawing.Point(171, 85);
            this.zone4R2C2TextBox.Name = "textBox1933";
            this.zone4R2C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R2C2TextBox.TabIndex = 13;
            // 
            // zone4R2C1TextBox
            // 
            this.zone4R2C1TextBox.Location = new System.Drawing.Point(94, 85);
            this.zone4R2C1TextBox.Name = "textBox1833";
            this.zone4R2C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R2C1TextBox.TabIndex = 12;
            // 
            // zone4R2C4TextBox
            // 
            this.zone4R2C4TextBox.Location = new System.Drawing.Point(320, 85);
            this.zone4R2C4TextBox.Name = "textBox1732";
            this.zone4R2C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R2C4TextBox.TabIndex = 11;
            // 
            // zone4R2C3TextBox
            // 
            this.zone4R2C3TextBox.Location = new System.Drawing.Point(243, 85);
            this.zone4R2C3TextBox.Name = "textBox1633";
            this.zone4R2C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R2C3TextBox.TabIndex = 10;
            // 
            // zone4Row2Label
            // 
            this.zone4Row2Label.AutoSize = true;
            this.zone4Row2Label.Location = new System.Drawing.Point(34, 88);
            this.zone4Row2Label.Name = "label55";
            this.zone4Row2Label.Size = new System.Drawing.Size(14, 16);
            this.zone4Row2Label.TabIndex = 9;
            this.zone4Row2Label.Text = "2";
            // 
            // zone4R1C2TextBox
            // 
            this.zone4R1C2TextBox.Location = new System.Drawing.Point(171, 56);
            this.zone4R1C2TextBox.Name = "textBox1832";
            this.zone4R1C2TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R1C2TextBox.TabIndex = 8;
            // 
            // zone4R1C1TextBox
            // 
            this.zone4R1C1TextBox.Location = new System.Drawing.Point(94, 56);
            this.zone4R1C1TextBox.Name = "textBox1732";
            this.zone4R1C1TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R1C1TextBox.TabIndex = 7;
            // 
            // zone4R1C4TextBox
            // 
            this.zone4R1C4TextBox.Location = new System.Drawing.Point(320, 56);
            this.zone4R1C4TextBox.Name = "textBox1631";
            this.zone4R1C4TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R1C4TextBox.TabIndex = 6;
            // 
            // zone4R1C3TextBox
            // 
            this.zone4R1C3TextBox.Location = new System.Drawing.Point(243, 56);
            this.zone4R1C3TextBox.Name = "textBox1533";
            this.zone4R1C3TextBox.Size = new System.Drawing.Size(50, 23);
            this.zone4R1C3TextBox.TabIndex = 5;
            // 
            // zone4FinLabel
            // 
            this.zone4FinLabel.Location = new System.Drawing.Point(240, 19);
            this.zone4FinLabel.Name = "label56";
            this.zone4FinLabel.Size = new System.Drawing.Size(130, 34);
            this.zone4FinLabel.TabIndex = 2;
            this.zone4FinLabel.Text = "Fin=0,80-1,10";
            this.zone4FinLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // zone4BaseLabel
            // 
            this.zone4BaseLabel.AutoSize = true;
            this.zone4BaseLabel.Location = new System.Drawing.Point(125, 19);
            this.zone4BaseLabel.Name = "label57";
            this.zone4BaseLabel.Size = new System.Drawing.Size(67, 16);
            this.zone4BaseLabel.TabIndex = 1;
            this.zone4BaseLabel.Text = "Осн комп";
            // 
            // zone4Row1Label
            // 
            this.zone4Row1Label.AutoSize = true;
            this.zone4Row1Label.Location = new System.Drawing.Point(34, 59);
            this.zone4Row1Label.Name = "label374";
            this.zone4Row1Label.Size = new System.Drawing.Size(14, 16);
            this.zone4Row1Label.TabIndex = 0;
            this.zone4Row1Label.Text = "1";
            // 
            // FoundationValuesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 370);
            this.Controls.Add(this.zone4GroupBox);
            this.Controls.Add(this.zone3GroupBox);
            this.Controls.Add(this.zone2GroupBox);
            this.Controls.Add(this.zone1GroupBox);
            this.Name = "SelectNewRoadParamRLDialog";
            this.Text = "Задайте коэффициенты концентрации напряжений для некоторых элементов дорожной одежды";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.zone1GroupBox, 0);
            this.Controls.SetChildIndex(this.zone2GroupBox, 0);
            this.Controls.SetChildIndex(this.zone3GroupBox, 0);
            this.Controls.SetChildIndex(this.zone4GroupBox, 0);
            this.zone1GroupBox.ResumeLayout(false);
            this.zone1GroupBox.PerformLayout();
            this.zone2GroupBox.ResumeLayout(false);
            this.zone2GroupBox.PerformLayout();
            this.zone3GroupBox.ResumeLayout(false);
            this.zone3GroupBox.PerformLayout();
            this.zone4GroupBox.ResumeLayout(false);
            this.zone4GroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
