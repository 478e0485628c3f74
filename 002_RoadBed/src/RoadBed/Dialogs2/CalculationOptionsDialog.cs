/*
 * Shows a modal editor for the general calculation options of a CalculationSession. These options
 * are stored as a CalculationOptions bit set plus a numeric thickness. EditCalculation attaches
 * the session, shows the dialog and disposes it. DoInit maps the stored bits onto two check boxes,
 * a four-entry combo box and a third check box. DoCommit rebuilds the bit set from those controls
 * and appends it together with the thickness. The session field is the only state the two methods
 * share, and when it is null neither method touches a calculation.
 */
using Ui.BaseDialogs;
using fq;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Bootstrap;
using Calculations.Sessions;
using LayerSolver;
using Localization;
namespace RoadBed.Dialogs2
{
	internal class CalculationOptionsDialog : BaseDialog
	{
		/// <summary>
		/// Read by DoInit and written through by DoCommit; EditCalculation assigns it before the
		/// dialog is shown. When it is null, the controls keep their designer defaults and nothing
		/// is written.
		/// </summary>
		private CalculationSession session;
		private IContainer components;
		private HelpTooltips.HelpProvider helpProvider1;
		private ClickableLabel label1;
		private ClickableLabel label2;
		private CheckBox checkBox1;
		private CheckBox checkBox2;
		private ClickableLabel label3;
		private TableLayoutPanel tableLayoutPanel1;
		private ComboBox comboBox1;
		private Label label4;
		private ClickableLabel label5;
		private Label label7;
		private NumericUpDown numericUpDownStrokeThickness;
		private ClickableLabel label6;
		private CheckBox checkBox3;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CalculationOptionsDialog()
		{
			TypeInitializer.Trigger();
			components = null;
			InitializeComponent();
			// The thickness field accepts 1.00 to 2.00 in steps of 0.01, because new decimal(100,
			// 0, 0, false, 2) is 100 scaled by 10^-2.
			numericUpDownStrokeThickness.DecimalPlaces = 2;
			numericUpDownStrokeThickness.Minimum = new decimal(100, 0, 0, false, 2);
			numericUpDownStrokeThickness.Maximum = new decimal(200, 0, 0, false, 2);
			numericUpDownStrokeThickness.Increment = new decimal(1, 0, 0, false, 2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DoInit()
		{
			if (ResourceLookup.ltx(3736))
			{
				base.DoInit();
				CalculationSession currentSession = session;
				RoadBed.Calculations.General.GeneralCalculation calculation;
				RoadBed.Calculations.General.CalculationOptions options;
				double thickness;
				bool flag = currentSession == null;
				if (!flag)
				{
					calculation = PavementUtilities.GetGeneralCalculation(currentSession);
					flag = !calculation.TryGetValue(ResourceLookup.lty(559402), out options);
					if (!flag)
					{
						// The first check box shows the inverse of bit 1, so checked means the bit
						// is clear.
						checkBox1.Checked = !(((int)options & 1) == 1);
						checkBox2.Checked = ((int)options & 2) == 2;
						// The index starts at 0, meaning none of 16, 32 or 512 is set. Each later
						// test overrides the earlier one, so the highest mode bit wins; for
						// example, options 48 (16 | 32) selects index 2.
						comboBox1.SelectedIndex = 0;
						flag = !(((int)options & 16) == 16);
						if (!flag)
						{
							comboBox1.SelectedIndex = 1;
						}
						flag = !(((int)options & 32) == 32);
						if (!flag)
						{
							comboBox1.SelectedIndex = 2;
						}
						flag = !(((int)options & 512) == 512);
						if (!flag)
						{
							comboBox1.SelectedIndex = 3;
						}
						checkBox3.Checked = ((int)options & 1024) == 1024;
						UpdateControls();
					}
					else
					{
						// With no stored options, both check boxes are cleared and the mode combo
						// and its label are disabled. The thickness below is still loaded.
						checkBox1.Checked = false;
						checkBox2.Checked = false;
						comboBox1.Enabled = false;
						label4.Enabled = false;
						checkBox3.Checked = false;
					}
					flag = calculation.TryGetValue(ResourceLookup.lty(559444), out thickness);
					if (!flag)
					{
						// The fallback lies inside the 1.00 to 2.00 range. A stored value outside
						// that range makes the Value assignment throw ArgumentOutOfRangeException.
						thickness = 1.6;
					}
					numericUpDownStrokeThickness.Value = Convert.ToDecimal(thickness);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool DoCommit()
		{
			RoadBed.Calculations.General.GeneralCalculation calculation = default(RoadBed.Calculations.General.GeneralCalculation);
			RoadBed.Calculations.General.CalculationOptions options = default(RoadBed.Calculations.General.CalculationOptions);
			CalculationSession currentSession;
			double thickness;
			bool result, flag;
			bool skip = false;
			if (!ResourceLookup.ltx(3740))
			{
				currentSession = session;
				skip = currentSession == null;
				if (!skip)
				{
					calculation = PavementUtilities.GetGeneralCalculation(currentSession);
					// The value is built from zero, so any bit the dialog does not expose is
					// dropped from what it writes.
					options = (RoadBed.Calculations.General.CalculationOptions)0;
					flag = checkBox1.Checked;
					if (!flag)
					{
						// This is the inverse of DoInit: an unchecked first box sets bit 1.
						options |= (RoadBed.Calculations.General.CalculationOptions)1;
					}
					flag = !checkBox2.Checked;
					if (!flag)
					{
						options |= (RoadBed.Calculations.General.CalculationOptions)2;
					}
					flag = !(comboBox1.SelectedIndex == 1);
					if (!flag)
					{
						options |= (RoadBed.Calculations.General.CalculationOptions)16;
					}
				}
			}
			if (!skip)
			{
				// Combo indexes 1, 2 and 3 each set exactly one of 16, 32 and 512; index 0 sets
				// none.
				flag = !(comboBox1.SelectedIndex == 2);
				if (!flag)
				{
					options |= (RoadBed.Calculations.General.CalculationOptions)32;
				}
				flag = !(comboBox1.SelectedIndex == 3);
				if (!flag)
				{
					options |= (RoadBed.Calculations.General.CalculationOptions)512;
				}
				flag = !checkBox3.Checked;
				if (!flag)
				{
					options |= (RoadBed.Calculations.General.CalculationOptions)1024;
				}
				thickness = decimal.ToDouble(numericUpDownStrokeThickness.Value);
				// Thickness and options are both appended to the session's calculation before the
				// base commit runs.
				calculation.AppendValue(ResourceLookup.lty(559492), (object)thickness);
				calculation.AppendValue(ResourceLookup.lty(559540), (object)options);
			}
			result = base.DoCommit();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool EditCalculation(CalculationSession session)
		{
			CalculationOptionsDialog dialog = new CalculationOptionsDialog();
			try
			{
				// The session must be in place before ShowDialog so the overrides can read it. The
				// method returns true only for OK, and the finally block disposes the dialog even
				// if ShowDialog throws.
				dialog.session = session;
				return dialog.ShowDialog() == DialogResult.OK;
			}
			finally
			{
				bool isNull = dialog == null;
				if (!isNull)
				{
					dialog.Dispose();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void helpLabel_Click(object sender, EventArgs e)
		{
			// Opens the help link that SetHelpLink registered for the clicked label; only the
			// ClickableLabel help columns subscribe to this handler.
			helpProvider1.OpenHelpLink((Component)sender);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void UpdateControls()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components is disposed only on explicit disposal, not when called with disposing
			// false.
			bool skip = !disposing || components == null;
			if (!skip)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			if (ResourceLookup.ltx(3744))
			{
				return;
			}
			helpProvider1 = new HelpTooltips.HelpProvider();
			label1 = new ClickableLabel();
			label2 = new ClickableLabel();
			checkBox1 = new CheckBox();
			checkBox2 = new CheckBox();
			label3 = new ClickableLabel();
			tableLayoutPanel1 = new TableLayoutPanel();
			label6 = new ClickableLabel();
			label5 = new ClickableLabel();
			label4 = new Label();
			comboBox1 = new ComboBox();
			label7 = new Label();
			numericUpDownStrokeThickness = new NumericUpDown();
			checkBox3 = new CheckBox();
			tableLayoutPanel1.SuspendLayout();
			((ISupportInitialize)numericUpDownStrokeThickness).BeginInit();
			SuspendLayout();
			helpProvider1.SetHelpDescription(buttonPanel, "");
			helpProvider1.SetHelpLink(buttonPanel, "");
			helpProvider1.SetHelpTitle(buttonPanel, "");
			buttonPanel.Location = new System.Drawing.Point(5, 299);
			buttonPanel.Size = new System.Drawing.Size(511, 45);
			helpProvider1.BasePath = "";
			label1.AutoSize = true;
			label1.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label1, "");
			helpProvider1.SetHelpLink(label1, ResourceLookup.lty(559582));
			helpProvider1.SetHelpTitle(label1, ResourceLookup.lty(559742));
			label1.Location = new System.Drawing.Point(485, 29);
			label1.Name = ResourceLookup.lty(559800);
			label1.Size = new System.Drawing.Size(23, 58);
			label1.TabIndex = 45;
			label1.Text = ResourceLookup.lty(559824);
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label1.Click += this.helpLabel_Click;
			label2.AutoSize = true;
			label2.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label2, "");
			helpProvider1.SetHelpLink(label2, ResourceLookup.lty(559834));
			helpProvider1.SetHelpTitle(label2, ResourceLookup.lty(559978));
			label2.Location = new System.Drawing.Point(485, 0);
			label2.Name = ResourceLookup.lty(560016);
			label2.Size = new System.Drawing.Size(23, 29);
			label2.TabIndex = 44;
			label2.Text = ResourceLookup.lty(560040);
			label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label2.Click += this.helpLabel_Click;
			checkBox1.AutoSize = true;
			tableLayoutPanel1.SetColumnSpan(checkBox1, 3);
			checkBox1.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(checkBox1, "");
			helpProvider1.SetHelpLink(checkBox1, ResourceLookup.lty(560050));
			helpProvider1.SetHelpTitle(checkBox1, ResourceLookup.lty(560210));
			checkBox1.Location = new System.Drawing.Point(3, 33);
			checkBox1.Margin = new Padding(3, 4, 3, 4);
			checkBox1.Name = ResourceLookup.lty(560268);
			checkBox1.Size = new System.Drawing.Size(476, 50);
			checkBox1.TabIndex = 42;
			checkBox1.Text = ResourceLookup.lty(560298);
			checkBox1.UseVisualStyleBackColor = true;
			checkBox2.AutoSize = true;
			tableLayoutPanel1.SetColumnSpan(checkBox2, 3);
			checkBox2.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(checkBox2, "");
			helpProvider1.SetHelpLink(checkBox2, ResourceLookup.lty(560506));
			helpProvider1.SetHelpTitle(checkBox2, ResourceLookup.lty(560650));
			checkBox2.Location = new System.Drawing.Point(3, 4);
			checkBox2.Margin = new Padding(3, 4, 3, 4);
			checkBox2.Name = ResourceLookup.lty(560688);
			checkBox2.Size = new System.Drawing.Size(476, 21);
			checkBox2.TabIndex = 43;
			checkBox2.Text = ResourceLookup.lty(560710);
			checkBox2.UseVisualStyleBackColor = true;
			label3.AutoSize = true;
			label3.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label3, "");
			helpProvider1.SetHelpLink(label3, ResourceLookup.lty(560788));
			helpProvider1.SetHelpTitle(label3, ResourceLookup.lty(560922));
			label3.Location = new System.Drawing.Point(485, 87);
			label3.Name = ResourceLookup.lty(561044);
			label3.Size = new System.Drawing.Size(23, 29);
			label3.TabIndex = 48;
			label3.Text = ResourceLookup.lty(561068);
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label3.Click += this.helpLabel_Click;
			tableLayoutPanel1.ColumnCount = 4;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.Controls.Add(label6, 3, 4);
			tableLayoutPanel1.Controls.Add(label5, 3, 3);
			tableLayoutPanel1.Controls.Add(label4, 0, 2);
			tableLayoutPanel1.Controls.Add(comboBox1, 1, 2);
			tableLayoutPanel1.Controls.Add(label3, 3, 2);
			tableLayoutPanel1.Controls.Add(checkBox2, 0, 0);
			tableLayoutPanel1.Controls.Add(checkBox1, 0, 1);
			tableLayoutPanel1.Controls.Add(label2, 3, 0);
			tableLayoutPanel1.Controls.Add(label1, 3, 1);
			tableLayoutPanel1.Controls.Add(label7, 0, 3);
			tableLayoutPanel1.Controls.Add(numericUpDownStrokeThickness, 2, 3);
			tableLayoutPanel1.Controls.Add(checkBox3, 0, 4);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(tableLayoutPanel1, "");
			helpProvider1.SetHelpLink(tableLayoutPanel1, "");
			helpProvider1.SetHelpTitle(tableLayoutPanel1, "");
			tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
			tableLayoutPanel1.Name = ResourceLookup.lty(561078);
			tableLayoutPanel1.RowCount = 8;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00013f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20.00026f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00013f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 20.00006f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00013f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00013f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 10.00003f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 9.99913f));
			tableLayoutPanel1.Size = new System.Drawing.Size(511, 294);
			tableLayoutPanel1.TabIndex = 44;
			label6.AutoSize = true;
			label6.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label6, "");
			helpProvider1.SetHelpLink(label6, ResourceLookup.lty(561116));
			helpProvider1.SetHelpTitle(label6, ResourceLookup.lty(561254));
			label6.Location = new System.Drawing.Point(485, 174);
			label6.Name = ResourceLookup.lty(561348);
			label6.Size = new System.Drawing.Size(23, 29);
			label6.TabIndex = 67;
			label6.Text = ResourceLookup.lty(561372);
			label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label6.Click += this.helpLabel_Click;
			label5.AutoSize = true;
			label5.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label5, "");
			helpProvider1.SetHelpLink(label5, ResourceLookup.lty(561382));
			helpProvider1.SetHelpTitle(label5, ResourceLookup.lty(561508));
			label5.Location = new System.Drawing.Point(485, 116);
			label5.Name = ResourceLookup.lty(561586);
			label5.Size = new System.Drawing.Size(23, 58);
			label5.TabIndex = 65;
			label5.Text = ResourceLookup.lty(561610);
			label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label5.Click += this.helpLabel_Click;
			label4.AutoSize = true;
			label4.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label4, "");
			helpProvider1.SetHelpLink(label4, "");
			helpProvider1.SetHelpTitle(label4, "");
			label4.Location = new System.Drawing.Point(3, 87);
			label4.Name = ResourceLookup.lty(561620);
			label4.Size = new System.Drawing.Size(129, 29);
			label4.TabIndex = 56;
			label4.Text = ResourceLookup.lty(561666);
			label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			comboBox1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel1.SetColumnSpan(comboBox1, 2);
			comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox1.FormattingEnabled = true;
			helpProvider1.SetHelpDescription(comboBox1, "");
			helpProvider1.SetHelpLink(comboBox1, "");
			helpProvider1.SetHelpTitle(comboBox1, "");
			comboBox1.Items.AddRange(new object[4] { ResourceLookup.lty(561708), ResourceLookup.lty(561736), ResourceLookup.lty(561784), ResourceLookup.lty(561832) });
			comboBox1.Location = new System.Drawing.Point(138, 91);
			comboBox1.Name = ResourceLookup.lty(561898);
			comboBox1.Size = new System.Drawing.Size(341, 24);
			comboBox1.TabIndex = 55;
			tableLayoutPanel1.SetColumnSpan(label7, 2);
			label7.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label7, "");
			helpProvider1.SetHelpLink(label7, "");
			helpProvider1.SetHelpTitle(label7, "");
			label7.Location = new System.Drawing.Point(3, 116);
			label7.Name = ResourceLookup.lty(561942);
			label7.Size = new System.Drawing.Size(350, 58);
			label7.TabIndex = 63;
			label7.Text = ResourceLookup.lty(561984);
			label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			numericUpDownStrokeThickness.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider1.SetHelpDescription(numericUpDownStrokeThickness, "");
			helpProvider1.SetHelpLink(numericUpDownStrokeThickness, "");
			helpProvider1.SetHelpTitle(numericUpDownStrokeThickness, "");
			numericUpDownStrokeThickness.Location = new System.Drawing.Point(359, 133);
			numericUpDownStrokeThickness.Name = ResourceLookup.lty(562150);
			numericUpDownStrokeThickness.Size = new System.Drawing.Size(120, 23);
			numericUpDownStrokeThickness.TabIndex = 64;
			checkBox3.AutoSize = true;
			tableLayoutPanel1.SetColumnSpan(checkBox3, 3);
			checkBox3.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(checkBox3, "");
			helpProvider1.SetHelpLink(checkBox3, "");
			helpProvider1.SetHelpTitle(checkBox3, ResourceLookup.lty(562192));
			checkBox3.Location = new System.Drawing.Point(3, 177);
			checkBox3.Name = ResourceLookup.lty(562286);
			checkBox3.Size = new System.Drawing.Size(476, 23);
			checkBox3.TabIndex = 66;
			checkBox3.Text = ResourceLookup.lty(562306);
			checkBox3.UseVisualStyleBackColor = true;
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(521, 349);
			Controls.Add(tableLayoutPanel1);
			helpProvider1.SetHelpDescription(this, "");
			helpProvider1.SetHelpLink(this, "");
			helpProvider1.SetHelpTitle(this, "");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ResourceLookup.lty(562400);
			Text = ResourceLookup.lty(562432);
			Controls.SetChildIndex(buttonPanel, 0);
			Controls.SetChildIndex(tableLayoutPanel1, 0);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			((ISupportInitialize)numericUpDownStrokeThickness).EndInit();
			ResumeLayout(false);
		}
	}
}
