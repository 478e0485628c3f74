/*
 * Edits two of the general calculation option bits of a ReinforcementDocument: bit 1, shown
 * inverted by the first check box, and bit 1024, shown by the second. EditCalculation attaches the
 * document and shows the dialog modally. DoInit reads the stored bits into the boxes, and DoCommit
 * clears and resets just those two bits on the value it reads. A null document leaves both the
 * controls and the calculation untouched.
 */
using ReinforcementDocuments;
using Ui.BaseDialogs;
using fq;
using System.Windows.Forms;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Bootstrap;
using LayerSolver;
using Localization;
namespace RoadBed.Options
{
	internal class SimpleOptionsDialog : BaseDialog
	{
		/// <summary>
		/// Source and target of the options; EditCalculation sets it before ShowDialog.
		/// </summary>
		private ReinforcementDocument document;
		private IContainer components;
		private TableLayoutPanel tableLayoutPanel1;
		private CheckBox checkBox1;
		private ClickableLabel label1;
		private HelpTooltips.HelpProvider helpProvider1;
		private ClickableLabel label3;
		private CheckBox checkBox2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimpleOptionsDialog()
		{
			TypeInitializer.Trigger();
			components = null;
			InitializeComponent();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void DoInit()
		{
			if (ResourceLookup.ltx(3748))
			{
				base.DoInit();
				ReinforcementDocument currentDocument = document;
				RoadBed.Calculations.General.GeneralCalculation calculation;
				RoadBed.Calculations.General.CalculationOptions options;
				bool flag = currentDocument == null;
				if (!flag)
				{
					calculation = PavementUtilities.GetGeneralCalculation(currentDocument);
					flag = !calculation.TryGetValue(ResourceLookup.lty(562470), out options);
					if (!flag)
					{
						// Checked means bit 1 is clear, the same inverted mapping the calculation
						// options dialog uses, while the second box mirrors bit 1024 directly.
						checkBox1.Checked = !(((int)options & 1) == 1);
						checkBox2.Checked = ((int)options & 1024) == 1024;
					}
					else
					{
						// With no stored options, both boxes start unchecked.
						checkBox1.Checked = false;
						checkBox2.Checked = false;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool DoCommit()
		{
			RoadBed.Calculations.General.GeneralCalculation calculation = default(RoadBed.Calculations.General.GeneralCalculation);
			RoadBed.Calculations.General.CalculationOptions options = default(RoadBed.Calculations.General.CalculationOptions);
			ReinforcementDocument currentDocument;
			bool result;
			bool flag = false;
			bool skip = false;
			if (!ResourceLookup.ltx(3752))
			{
				currentDocument = document;
				skip = currentDocument == null;
				if (!skip)
				{
					calculation = PavementUtilities.GetGeneralCalculation(currentDocument);
					// Starting from the stored value keeps every bit other than 1 and 1024, including the mode
					// bits 16, 32 and 512 set by the main dialog on the same calculation.
					calculation.TryGetValue(ResourceLookup.lty(562512), out options);
					// 1025 is 1 | 1024, the two bits this dialog owns. For example, a stored 1041
					// (1024 | 16 | 1) becomes 16, and then each box adds its own bit back.
					options &= ~(RoadBed.Calculations.General.CalculationOptions)1025;
					flag = checkBox1.Checked;
				}
			}
			if (!skip)
			{
				if (!flag)
				{
					// An unchecked first box sets bit 1, the inverse of DoInit.
					options |= (RoadBed.Calculations.General.CalculationOptions)1;
				}
				flag = !checkBox2.Checked;
				if (!flag)
				{
					options |= (RoadBed.Calculations.General.CalculationOptions)1024;
				}
				// The merged value is appended before the base commit runs.
				calculation.AppendValue(ResourceLookup.lty(562512), (object)options);
			}
			result = base.DoCommit();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool EditCalculation(ReinforcementDocument document)
		{
			SimpleOptionsDialog dialog = new SimpleOptionsDialog();
			try
			{
				dialog.document = document;
				// Returns true only when the dialog closes with OK; the finally block disposes it
				// in every case.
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
			// Opens the help link registered for the clicked label through SetHelpLink.
			helpProvider1.OpenHelpLink((Component)sender);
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
			if (!ResourceLookup.ltx(3756))
			{
				return;
			}
			tableLayoutPanel1 = new TableLayoutPanel();
			label3 = new ClickableLabel();
			checkBox2 = new CheckBox();
			checkBox1 = new CheckBox();
			label1 = new ClickableLabel();
			helpProvider1 = new HelpTooltips.HelpProvider();
			tableLayoutPanel1.SuspendLayout();
			SuspendLayout();
			helpProvider1.SetHelpDescription(buttonPanel, "");
			helpProvider1.SetHelpLink(buttonPanel, "");
			helpProvider1.SetHelpTitle(buttonPanel, "");
			buttonPanel.Location = new System.Drawing.Point(5, 109);
			buttonPanel.Size = new System.Drawing.Size(507, 45);
			tableLayoutPanel1.ColumnCount = 2;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel1.Controls.Add(label3, 1, 1);
			tableLayoutPanel1.Controls.Add(checkBox2, 0, 1);
			tableLayoutPanel1.Controls.Add(checkBox1, 0, 0);
			tableLayoutPanel1.Controls.Add(label1, 1, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(tableLayoutPanel1, "");
			helpProvider1.SetHelpLink(tableLayoutPanel1, "");
			helpProvider1.SetHelpTitle(tableLayoutPanel1, "");
			tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
			tableLayoutPanel1.Name = ResourceLookup.lty(562554);
			tableLayoutPanel1.RowCount = 2;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 66.66666f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableLayoutPanel1.Size = new System.Drawing.Size(507, 104);
			tableLayoutPanel1.TabIndex = 45;
			label3.AutoSize = true;
			label3.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label3, "");
			helpProvider1.SetHelpLink(label3, ResourceLookup.lty(562592));
			helpProvider1.SetHelpTitle(label3, ResourceLookup.lty(562746));
			label3.Location = new System.Drawing.Point(481, 69);
			label3.Name = ResourceLookup.lty(562840);
			label3.Size = new System.Drawing.Size(23, 35);
			label3.TabIndex = 73;
			label3.Text = ResourceLookup.lty(562864);
			label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label3.Click += this.helpLabel_Click;
			checkBox2.AutoSize = true;
			checkBox2.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(checkBox2, "");
			helpProvider1.SetHelpLink(checkBox2, "");
			helpProvider1.SetHelpTitle(checkBox2, ResourceLookup.lty(562874));
			checkBox2.Location = new System.Drawing.Point(3, 72);
			checkBox2.Name = ResourceLookup.lty(562968);
			checkBox2.Size = new System.Drawing.Size(472, 29);
			checkBox2.TabIndex = 72;
			checkBox2.Text = ResourceLookup.lty(562988);
			checkBox2.UseVisualStyleBackColor = true;
			checkBox1.AutoSize = true;
			checkBox1.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(checkBox1, "");
			helpProvider1.SetHelpLink(checkBox1, "");
			helpProvider1.SetHelpTitle(checkBox1, ResourceLookup.lty(563082));
			checkBox1.Location = new System.Drawing.Point(3, 4);
			checkBox1.Margin = new Padding(3, 4, 3, 4);
			checkBox1.Name = ResourceLookup.lty(563140);
			checkBox1.Size = new System.Drawing.Size(472, 61);
			checkBox1.TabIndex = 42;
			checkBox1.Text = ResourceLookup.lty(563170);
			checkBox1.UseVisualStyleBackColor = true;
			label1.AutoSize = true;
			label1.Dock = DockStyle.Fill;
			helpProvider1.SetHelpDescription(label1, "");
			helpProvider1.SetHelpLink(label1, ResourceLookup.lty(563370));
			helpProvider1.SetHelpTitle(label1, ResourceLookup.lty(563544));
			label1.Location = new System.Drawing.Point(481, 0);
			label1.Name = ResourceLookup.lty(563602);
			label1.Size = new System.Drawing.Size(23, 69);
			label1.TabIndex = 45;
			label1.Text = ResourceLookup.lty(563626);
			label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			label1.Click += this.helpLabel_Click;
			helpProvider1.BasePath = "";
			AutoScaleDimensions = new System.Drawing.SizeF(7f, 16f);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(517, 159);
			Controls.Add(tableLayoutPanel1);
			helpProvider1.SetHelpDescription(this, "");
			helpProvider1.SetHelpLink(this, "");
			helpProvider1.SetHelpTitle(this, "");
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ResourceLookup.lty(563636);
			Text = ResourceLookup.lty(563688);
			Controls.SetChildIndex(buttonPanel, 0);
			Controls.SetChildIndex(tableLayoutPanel1, 0);
			tableLayoutPanel1.ResumeLayout(false);
			tableLayoutPanel1.PerformLayout();
			ResumeLayout(false);
		}
	}
}
