/*
 * Shows a modal dialog that edits the calculation option flags and a localisation factor of a
 * calculation document. EditCalculationOptions creates the dialog with the document as its session
 * and shows it. DoInit reads the "CalculationOptions" flag set and the "Localisation" value from
 * the document's general calculation into check boxes, a combo box and a numeric field. DoCommit
 * rebuilds the flags from those controls and writes both values back under the same keys.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RoadBed.Calculations.General;
using Ui.BaseDialogs;
using SolutionSessions;
using LayerSolver;
using HelpTooltips;
using fq;

namespace Options.Dialogs
{
    class CalculationOptionsDialog : BaseDialog
    {
        /// <summary>
        /// Set only through the object initializer in EditCalculationOptions; when it is null,
        /// DoInit and DoCommit leave the document untouched.
        /// </summary>
        private Documents.CalculationDocument session;
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private HelpTooltips.HelpProvider helpProvider1;
        private ClickableLabel helpLabel1;
        private CheckBox checkBox1;
        private ClickableLabel helpLabel2;
        private CheckBox checkBox2;
        private ClickableLabel helpLabel3;
        private ComboBox comboBox1;
        private Label label2;
        private ClickableLabel helpLabel4;
        private Label label3;
        private NumericUpDown numericUpDown1;
        private ClickableLabel helpLabel5;
        private CheckBox checkBox3;

        public CalculationOptionsDialog()
        {
            InitializeComponent();

			// The range is 1.00 to 2.00 in 0.01 steps. NumericUpDown.Value throws
			// ArgumentOutOfRangeException for values outside this range, so any localisation value
			// loaded in DoInit must fall inside it.
			numericUpDown1.DecimalPlaces = 2;
			numericUpDown1.Minimum = 1.00M;
			numericUpDown1.Maximum = 2.00M;
			numericUpDown1.Increment = 0.01M;
        }

        protected override void DoInit()
        {
            base.DoInit();

            var settings= session;

			if(settings!=null)
			{

				var general = PavementUtilities.GetGeneralCalculation(settings);

				CalculationOptions cal_options;
				
				// The combo index is chosen by the later checks overriding the earlier ones. If
				// the flags hold both the localisation bit and the alignment bit, the index ends
				// at 2. If none of the three bits is set, it stays 0.
				if (general.TryGetValue("CalculationOptions",out cal_options))
				{
					checkBox1.Checked = ((cal_options & CalculationOptions.CALCULATION_MIN_RADIUS_BY_SPEED) == CalculationOptions.CALCULATION_MIN_RADIUS_BY_SPEED);
					checkBox2.Checked = ((cal_options & CalculationOptions.CALCULATION_MIN_LENGTH_IN_CURVE) == CalculationOptions.CALCULATION_MIN_LENGTH_IN_CURVE);
					comboBox1.SelectedIndex = 0;
					if ((cal_options & CalculationOptions.CALCULATION_MIN_RADIUS_BY_LOCALISATION) == CalculationOptions.CALCULATION_MIN_RADIUS_BY_LOCALISATION)
					{
						comboBox1.SelectedIndex = 1;
					}
					if ((cal_options & CalculationOptions.CALCULATION_REFERECE_PROFIL_BY_ALINEMENT) == CalculationOptions.CALCULATION_REFERECE_PROFIL_BY_ALINEMENT)
					{
						comboBox1.SelectedIndex = 2;
					}
					if ((cal_options & CalculationOptions.PK_DISDANCE_BY_HEIGH_REFERENCE) == CalculationOptions.PK_DISDANCE_BY_HEIGH_REFERENCE)
					{
						comboBox1.SelectedIndex = 3;
					}
					checkBox3.Checked = ((cal_options & CalculationOptions.ANGLE_LIMIT_FOR_RANGE) == CalculationOptions.ANGLE_LIMIT_FOR_RANGE);
					UpdateControlStates();
				}
				else
				{
					// With no stored options, the combo box keeps no selection (SelectedIndex -1),
					// so DoCommit adds none of the three combo-driven flags.
					checkBox1.Checked = false;
					checkBox2.Checked = false;
					comboBox1.Enabled=false;
					label2.Enabled=false;
					checkBox3.Checked=false;
				}
				
				double locali;

				// A missing value falls back to 1.6, which lies inside the numeric range.
				if (!general.TryGetValue("Localisation", out locali))
				{
					locali = 1.6;
				}

				numericUpDown1.Value=Convert.ToDecimal(locali);
			}
        }

        protected override bool DoCommit()
        {			
			GeneralCalculation general;
			CalculationOptions cal_options;
			
			Documents.CalculationDocument settings=session;
			if(settings!=null)
			{
				general=PavementUtilities.GetGeneralCalculation(settings);

				// Starting from CALCULATION_NONE means only the options now selected are written.
				// Combo indexes 1 to 3 map back to the same bits DoInit tested, but when several
				// of those bits were stored, only the one the combo showed survives.
				cal_options=CalculationOptions.CALCULATION_NONE;

				if(checkBox1.Checked)
				{
					cal_options |= CalculationOptions.CALCULATION_MIN_RADIUS_BY_SPEED;
				}

				if(checkBox2.Checked)
				{
					cal_options |= CalculationOptions.CALCULATION_MIN_LENGTH_IN_CURVE;
				}

				if (comboBox1.SelectedIndex == 1)
				{
					cal_options |= CalculationOptions.CALCULATION_MIN_RADIUS_BY_LOCALISATION;
				}
				
				if (comboBox1.SelectedIndex == 2)
				{
					cal_options |= CalculationOptions.CALCULATION_REFERECE_PROFIL_BY_ALINEMENT;
				}
				
				if (comboBox1.SelectedIndex == 3)
				{
					cal_options |= CalculationOptions.PK_DISDANCE_BY_HEIGH_REFERENCE;
				}

				if (checkBox3.Checked)
				{
					cal_options |= CalculationOptions.ANGLE_LIMIT_FOR_RANGE;
				}
				
				general.AppendValue("CalculationOptions", cal_options);

				double locali= Convert.ToDouble(numericUpDown1.Value);
				
				general.AppendValue("Localisation", locali);
			}
			
			// The base result is returned even when no session was set.
			return base.DoCommit();
        }
        
        public static bool EditCalculationOptions(Documents.CalculationDocument settings)
        {
            // The using block disposes the form once the modal loop ends; the method returns true
            // only for DialogResult.OK.
            using (var form = new CalculationOptionsDialog 
            { 
                session=settings
            })
            {
                return form.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }
		
		/// <summary>
		/// sender is the clicked label, passed on as a Component so the provider can look up its
		/// help link.
		/// </summary>
		private void helpLabel_Click(object sender, EventArgs e)
		{
			helpProvider1.OpenHelpLink((Component)sender);
		}
		private void UpdateControlStates()
		{
		}

		private void checkBox_CheckedChanged(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays the controls out in a 4-column, 8-row table where only column 1 stretches.
        /// SuspendLayout and BeginInit hold layout and numeric initialisation until every property
        /// is set.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.helpLabel5 = new ClickableLabel();
            this.checkBox3 = new CheckBox();
            this.helpLabel4 = new ClickableLabel();
            this.helpLabel3 = new ClickableLabel();
            this.helpLabel1 = new ClickableLabel();
            this.checkBox1 = new CheckBox();
            this.helpLabel2 = new ClickableLabel();
            this.checkBox2 = new CheckBox();
            this.comboBox1 = new ComboBox();
            this.label2 = new Label();
            this.label3 = new Label();
            this.numericUpDown1 = new NumericUpDown();
            this.helpProvider1 = new HelpTooltips.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.numericUpDown1).BeginInit();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.helpProvider1.SetHelpDescription(this.buttonPanel, "");
            this.helpProvider1.SetHelpLink(this.buttonPanel, "");
            this.helpProvider1.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new Point(5, 307);
            this.buttonPanel.Size = new Size(527, 45);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.helpLabel5, 3, 4);
            this.tableLayoutPanel1.Controls.Add(this.checkBox3, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.helpLabel4, 3, 3);
            this.tableLayoutPanel1.Controls.Add(this.helpLabel3, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.helpLabel1, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.checkBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.helpLabel2, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.checkBox2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.comboBox1, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.numericUpDown1, 2, 3);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.tableLayoutPanel1, "");
            this.helpProvider1.SetHelpLink(this.tableLayoutPanel1, "");
            this.helpProvider1.SetHelpTitle(this.tableLayoutPanel1, "");
            this.tableLayoutPanel1.Location = new Point(5, 5);
            this.tableLayoutPanel1.Name = "";
            this.tableLayoutPanel1.RowCount = 8;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11148F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11148F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11148F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 22.22075F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11148F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11148F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11037F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 11.11148F));
            this.tableLayoutPanel1.Size = new Size(527, 302);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // helpLabel5
            // 
            this.helpLabel5.AutoSize = true;
            this.helpLabel5.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel5, "");
            this.helpProvider1.SetHelpLink(this.helpLabel5, "");
            this.helpProvider1.SetHelpTitle(this.helpLabel5, "");
            this.helpLabel5.Location = new Point(501, 166);
            this.helpLabel5.Name = "";
            this.helpLabel5.Size = new Size(23, 33);
            this.helpLabel5.TabIndex = 71;
            this.helpLabel5.Text = "";
            this.helpLabel5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBox3, 3);
            this.checkBox3.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.checkBox3, "");
            this.helpProvider1.SetHelpLink(this.checkBox3, "");
            this.helpProvider1.SetHelpTitle(this.checkBox3, "");
            this.checkBox3.Location = new Point(3, 169);
            this.checkBox3.Name = "";
            this.checkBox3.Size = new Size(492, 27);
            this.checkBox3.TabIndex = 70;
            this.checkBox3.Text = "";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // helpLabel4
            // 
            this.helpLabel4.AutoSize = true;
            this.helpLabel4.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel4, "");
            this.helpProvider1.SetHelpLink(this.helpLabel4, "");
            this.helpProvider1.SetHelpTitle(this.helpLabel4, "");
            this.helpLabel4.Location = new Point(501, 99);
            this.helpLabel4.Name = "";
            this.helpLabel4.Size = new Size(23, 67);
            this.helpLabel4.TabIndex = 69;
            this.helpLabel4.Text = "";
            this.helpLabel4.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel4.Click += new EventHandler(this.helpLabel_Click);
            // 
            // helpLabel3
            // 
            this.helpLabel3.AutoSize = true;
            this.helpLabel3.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel3, "");
            this.helpProvider1.SetHelpLink(this.helpLabel3, "");
            this.helpProvider1.SetHelpTitle(this.helpLabel3, "");
            this.helpLabel3.Location = new Point(501, 66);
            this.helpLabel3.Name = "";
            this.helpLabel3.Size = new Size(23, 33);
            this.helpLabel3.TabIndex = 52;
            this.helpLabel3.Text = "";
            this.helpLabel3.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel3.Click += new EventHandler(this.helpLabel_Click);
            // 
            // helpLabel1
            // 
            this.helpLabel1.AutoSize = true;
            this.helpLabel1.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel1, "");
            this.helpProvider1.SetHelpLink(this.helpLabel1, "");
            this.helpProvider1.SetHelpTitle(this.helpLabel1, "");
            this.helpLabel1.Location = new Point(501, 0);
            this.helpLabel1.Name = "";
            this.helpLabel1.Size = new Size(23, 33);
            this.helpLabel1.TabIndex = 0;
            this.helpLabel1.Text = "";
            this.helpLabel1.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel1.Click += new EventHandler(this.helpLabel_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBox1, 3);
            this.checkBox1.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.checkBox1, "");
            this.helpProvider1.SetHelpLink(this.checkBox1, "");
            this.helpProvider1.SetHelpTitle(this.checkBox1, "");
            this.checkBox1.Location = new Point(3, 3);
            this.checkBox1.Name = "";
            this.checkBox1.Size = new Size(492, 27);
            this.checkBox1.TabIndex = 1;
            this.checkBox1.Text = "";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // helpLabel2
            // 
            this.helpLabel2.AutoSize = true;
            this.helpLabel2.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.helpLabel2, "");
            this.helpProvider1.SetHelpLink(this.helpLabel2, "");
            this.helpProvider1.SetHelpTitle(this.helpLabel2, "");
            this.helpLabel2.Location = new Point(501, 33);
            this.helpLabel2.Name = "";
            this.helpLabel2.Size = new Size(23, 33);
            this.helpLabel2.TabIndex = 2;
            this.helpLabel2.Text = "";
            this.helpLabel2.TextAlign = ContentAlignment.MiddleCenter;
            this.helpLabel2.Click += new EventHandler(this.helpLabel_Click);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.checkBox2, 3);
            this.checkBox2.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.checkBox2, "");
            this.helpProvider1.SetHelpLink(this.checkBox2, "");
            this.helpProvider1.SetHelpTitle(this.checkBox2, "");
            this.checkBox2.Location = new Point(3, 36);
            this.checkBox2.Name = "";
            this.checkBox2.Size = new Size(492, 27);
            this.checkBox2.TabIndex = 3;
            this.checkBox2.Text = "";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.comboBox1, 2);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.helpProvider1.SetHelpDescription(this.comboBox1, "");
            this.helpProvider1.SetHelpLink(this.comboBox1, "");
            this.helpProvider1.SetHelpTitle(this.comboBox1, "");
            this.comboBox1.Items.AddRange(new object[] { "", "", "", "" });
            this.comboBox1.Location = new Point(138, 72);
            this.comboBox1.Name = "";
            this.comboBox1.Size = new Size(357, 24);
            this.comboBox1.TabIndex = 54;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.label2, "");
            this.helpProvider1.SetHelpLink(this.label2, "");
            this.helpProvider1.SetHelpTitle(this.label2, "");
            this.label2.Location = new Point(3, 66);
            this.label2.Name = "";
            this.label2.Size = new Size(129, 33);
            this.label2.TabIndex = 53;
            this.label2.Text = "";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.label3, 2);
            this.label3.Dock = DockStyle.Fill;
            this.helpProvider1.SetHelpDescription(this.label3, "");
            this.helpProvider1.SetHelpLink(this.label3, "");
            this.helpProvider1.SetHelpTitle(this.label3, "");
            this.label3.Location = new Point(3, 99);
            this.label3.Name = "";
            this.label3.Size = new Size(366, 67);
            this.label3.TabIndex = 67;
            this.label3.Text = "";
            this.label3.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.helpProvider1.SetHelpDescription(this.numericUpDown1, "");
            this.helpProvider1.SetHelpLink(this.numericUpDown1, "");
            this.helpProvider1.SetHelpTitle(this.numericUpDown1, "");
            this.numericUpDown1.Location = new Point(375, 121);
            this.numericUpDown1.Name = "";
            this.numericUpDown1.Size = new Size(120, 23);
            this.numericUpDown1.TabIndex = 68;
            // 
            // helpProvider1
            // 
            this.helpProvider1.BasePath = "";
            // 
            // CalculationOptionsDialog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(537, 357);
            this.Controls.Add(this.tableLayoutPanel1);
            this.helpProvider1.SetHelpDescription(this, "");
            this.helpProvider1.SetHelpLink(this, "");
            this.helpProvider1.SetHelpTitle(this, "");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "";
            this.Text = "";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this.numericUpDown1).EndInit();
            this.ResumeLayout(false);
        }
    }
}
