/*
 * Shows a modal dialog for creating or editing a loading's name, description and its P, Q,
 * Ddynamic, Dstatic and C values. The numeric values travel through static fields shared by every
 * instance: EditLoading copies them from the loading before showing the dialog, DoInit writes them
 * into the text boxes, DoCommit parses the boxes back into them, and the static entry points then
 * copy them into a new or the edited Loading. C is either typed by the user or, when the manual
 * checkbox is clear, derived from Q through Loading.CalcC. Because CreateLoading does not reset
 * the statics, a new loading starts from the last committed values, or zeros before any commit.
 */
using Ui.BaseDialogs;
using HelpTooltips;
using HelpProvider = HelpTooltips.HelpProvider;
using Messages;
using Bootstrap;
using Localization;
using RoadBed.Calculations.Loadings;
using RoadBed.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.LoadingDialogs;

internal class LoadingDialog : BaseDialog
{
	/// <summary>
	/// Caller-supplied test for names already in use; null skips the duplicate check.
	/// </summary>
	private Predicate<string> nameExists;

	/// <summary>
	/// Static, so the value survives the dialog's disposal and can be read by CreateLoading and
	/// EditLoading after ShowDialog returns.
	/// </summary>
	private static double valueP;

	private static double valueQ;

	private static double valueDdynamic;

	private static double valueDstatic;

	private static double valueC;

	private static bool manualC;

	private IContainer components;

	private TextBox textBoxP;

	private Label labelP;

	private TextBox textBoxName;

	private Label labelName;

	private GroupBox groupBoxDescription;

	private TextBox textBoxDescription;

	private TextBox textBoxQ;

	private Label labelQ;

	private TextBox textBoxDdynamic;

	private Label labelDdynamic;

	private TextBox textBoxDstatic;

	private Label labelDstatic;

	private TextBox textBoxC;

	private CheckBox checkBoxManualC;

	private TableLayoutPanel tableLayoutPanel;

	private HelpProvider helpProvider;

	/// <summary>
	/// The C box is editable only while manual entry is checked.
	/// </summary>
	private void UpdateCReadOnly()
	{
		textBoxC.ReadOnly = !checkBoxManualC.Checked;
	}

	public LoadingDialog()
	{
		TypeInitializer.Trigger();
		components = null;
		InitializeComponent();
	}

	protected override void DoInit()
	{
		base.DoInit();
		textBoxP.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(valueP);
		textBoxQ.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(valueQ);
		textBoxDdynamic.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(valueDdynamic);
		textBoxDstatic.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(valueDstatic);
		textBoxC.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(valueC);
		// For an existing loading, manualC is set from whether its C differs from the value
		// computed from Q; for a new loading the checkbox reflects the last commit.
		checkBoxManualC.Checked = manualC;
		UpdateCReadOnly();
	}

	protected override bool DoCommit()
	{
		if (!ResourceLookup.ltx(3412))
		{
			if (textBoxName.Text == string.Empty)
			{
				MessageBoxes.ShowMessageWithOptions(Resources.sErrorEmptyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			if (nameExists != null && nameExists(textBoxName.Text))
			{
				MessageBoxes.ShowMessageWithOptions(Resources.sErrorNameExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			valueP = RoadBed.FoundationClasses.ValueConverter.StrToFloat(textBoxP.Text);
		}
		valueQ = RoadBed.FoundationClasses.ValueConverter.StrToFloat(textBoxQ.Text);
		valueDdynamic = RoadBed.FoundationClasses.ValueConverter.StrToFloat(textBoxDdynamic.Text);
		valueDstatic = RoadBed.FoundationClasses.ValueConverter.StrToFloat(textBoxDstatic.Text);
		manualC = checkBoxManualC.Checked;
		// When manual entry is off, any text in the C box is ignored and C follows Q, so changing
		// Q without the box checked changes C as well.
		if (manualC)
		{
			valueC = RoadBed.FoundationClasses.ValueConverter.StrToFloat(textBoxC.Text);
		}
		else
		{
			valueC = Loading.CalcC(valueQ);
		}
		return base.DoCommit();
	}

	public static Loading CreateLoading(Predicate<string> match)
	{
		using LoadingDialog dialog = new LoadingDialog();
		dialog.nameExists = match;
		dialog.textBoxName.Text = Resources.sDefaultNewLoadingName;
		dialog.textBoxDescription.Text = Resources.sDefaultDescription;
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			Loading loading = new Loading(Guid.NewGuid().ToString())
			{
				Name = dialog.textBoxName.Text,
				Description = dialog.textBoxDescription.Text,
				P = valueP,
				Q = valueQ,
				Ddynamic = valueDdynamic,
				Dstatic = valueDstatic,
				C = valueC
			};
			return loading;
		}
		return null;
	}

	public static bool EditLoading(Loading loading, Predicate<string> match)
	{
		using LoadingDialog dialog = new LoadingDialog();
		dialog.nameExists = match;
		dialog.textBoxName.Text = loading.Name;
		dialog.textBoxDescription.Text = loading.Description;
		valueP = loading.P;
		valueQ = loading.Q;
		valueDdynamic = loading.Ddynamic;
		valueDstatic = loading.Dstatic;
		valueC = loading.C;
		// Example: if the stored C equals CalcC(Q), manual entry starts off and a later commit
		// recomputes C from the new Q; any other C is treated as a manual value and kept.
		manualC = loading.C != Loading.CalcC(loading.Q);
		// On cancel the loading is left unchanged, though the statics still hold the values copied
		// from it.
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			loading.Name = dialog.textBoxName.Text;
			loading.Description = dialog.textBoxDescription.Text;
			loading.P = valueP;
			loading.Q = valueQ;
			loading.Ddynamic = valueDdynamic;
			loading.Dstatic = valueDstatic;
			loading.C = valueC;
			return true;
		}
		return false;
	}

	private void checkBoxManualC_CheckedChanged(object sender, EventArgs e)
	{
		UpdateCReadOnly();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		if (ResourceLookup.ltx(3416))
		{
			textBoxP = new TextBox();
			labelP = new Label();
			textBoxName = new TextBox();
			labelName = new Label();
			groupBoxDescription = new GroupBox();
			textBoxDescription = new TextBox();
			textBoxQ = new TextBox();
			labelQ = new Label();
			textBoxDdynamic = new TextBox();
			labelDdynamic = new Label();
			textBoxDstatic = new TextBox();
			labelDstatic = new Label();
			textBoxC = new TextBox();
			checkBoxManualC = new CheckBox();
			tableLayoutPanel = new TableLayoutPanel();
			helpProvider = new HelpProvider();
			groupBoxDescription.SuspendLayout();
			tableLayoutPanel.SuspendLayout();
			base.SuspendLayout();
			helpProvider.SetHelpDescription(buttonPanel, "");
			helpProvider.SetHelpLink(buttonPanel, "");
			helpProvider.SetHelpTitle(buttonPanel, "");
			buttonPanel.Location = new Point(5, 396);
			buttonPanel.Size = new Size(473, 45);
			textBoxP.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxP, ResourceLookup.lty(499386));
			helpProvider.SetHelpLink(textBoxP, "");
			helpProvider.SetHelpTitle(textBoxP, ResourceLookup.lty(499456));
			textBoxP.Location = new Point(381, 41);
			textBoxP.Margin = new Padding(3, 4, 3, 4);
			textBoxP.Name = ResourceLookup.lty(499490);
			textBoxP.Size = new Size(89, 23);
			textBoxP.TabIndex = 3;
			labelP.AutoSize = true;
			tableLayoutPanel.SetColumnSpan(labelP, 2);
			labelP.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelP, ResourceLookup.lty(499500));
			helpProvider.SetHelpLink(labelP, "");
			helpProvider.SetHelpTitle(labelP, ResourceLookup.lty(499570));
			labelP.Location = new Point(3, 35);
			labelP.Name = ResourceLookup.lty(499604);
			labelP.Size = new Size(372, 35);
			labelP.TabIndex = 2;
			labelP.Text = ResourceLookup.lty(499614);
			labelP.TextAlign = ContentAlignment.MiddleLeft;
			textBoxName.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel.SetColumnSpan(textBoxName, 2);
			helpProvider.SetHelpDescription(textBoxName, ResourceLookup.lty(499678));
			helpProvider.SetHelpLink(textBoxName, "");
			helpProvider.SetHelpTitle(textBoxName, ResourceLookup.lty(499760));
			textBoxName.Location = new Point(192, 6);
			textBoxName.Margin = new Padding(3, 4, 3, 4);
			textBoxName.Name = ResourceLookup.lty(499788);
			textBoxName.Size = new Size(278, 23);
			textBoxName.TabIndex = 1;
			labelName.AutoSize = true;
			labelName.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelName, ResourceLookup.lty(499818));
			helpProvider.SetHelpLink(labelName, "");
			helpProvider.SetHelpTitle(labelName, ResourceLookup.lty(499900));
			labelName.Location = new Point(3, 0);
			labelName.Name = ResourceLookup.lty(499928);
			labelName.Size = new Size(183, 35);
			labelName.TabIndex = 0;
			labelName.Text = ResourceLookup.lty(499960);
			labelName.TextAlign = ContentAlignment.MiddleLeft;
			groupBoxDescription.Controls.Add(textBoxDescription);
			groupBoxDescription.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxDescription, "");
			helpProvider.SetHelpLink(groupBoxDescription, "");
			helpProvider.SetHelpTitle(groupBoxDescription, "");
			groupBoxDescription.Location = new Point(5, 211);
			groupBoxDescription.Margin = new Padding(3, 4, 3, 4);
			groupBoxDescription.Name = ResourceLookup.lty(499988);
			groupBoxDescription.Padding = new Padding(3, 4, 3, 4);
			groupBoxDescription.Size = new Size(473, 185);
			groupBoxDescription.TabIndex = 12;
			groupBoxDescription.TabStop = false;
			groupBoxDescription.Text = ResourceLookup.lty(500018);
			textBoxDescription.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(textBoxDescription, ResourceLookup.lty(500038));
			helpProvider.SetHelpLink(textBoxDescription, "");
			helpProvider.SetHelpTitle(textBoxDescription, ResourceLookup.lty(500124));
			textBoxDescription.Location = new Point(3, 20);
			textBoxDescription.Margin = new Padding(3, 4, 3, 4);
			textBoxDescription.Multiline = true;
			textBoxDescription.Name = ResourceLookup.lty(500144);
			textBoxDescription.Size = new Size(467, 161);
			textBoxDescription.TabIndex = 0;
			textBoxQ.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxQ, ResourceLookup.lty(500172));
			helpProvider.SetHelpLink(textBoxQ, "");
			helpProvider.SetHelpTitle(textBoxQ, ResourceLookup.lty(500276));
			textBoxQ.Location = new Point(381, 76);
			textBoxQ.Margin = new Padding(3, 4, 3, 4);
			textBoxQ.Name = ResourceLookup.lty(500316);
			textBoxQ.Size = new Size(89, 23);
			textBoxQ.TabIndex = 5;
			labelQ.AutoSize = true;
			tableLayoutPanel.SetColumnSpan(labelQ, 2);
			labelQ.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelQ, ResourceLookup.lty(500326));
			helpProvider.SetHelpLink(labelQ, "");
			helpProvider.SetHelpTitle(labelQ, ResourceLookup.lty(500430));
			labelQ.Location = new Point(3, 70);
			labelQ.Name = ResourceLookup.lty(500470);
			labelQ.Size = new Size(372, 35);
			labelQ.TabIndex = 4;
			labelQ.Text = ResourceLookup.lty(500480);
			labelQ.TextAlign = ContentAlignment.MiddleLeft;
			textBoxDdynamic.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxDdynamic, ResourceLookup.lty(500576));
			helpProvider.SetHelpLink(textBoxDdynamic, "");
			helpProvider.SetHelpTitle(textBoxDdynamic, ResourceLookup.lty(500666));
			textBoxDdynamic.Location = new Point(381, 111);
			textBoxDdynamic.Margin = new Padding(3, 4, 3, 4);
			textBoxDdynamic.Name = ResourceLookup.lty(500704);
			textBoxDdynamic.Size = new Size(89, 23);
			textBoxDdynamic.TabIndex = 7;
			labelDdynamic.AutoSize = true;
			tableLayoutPanel.SetColumnSpan(labelDdynamic, 2);
			labelDdynamic.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelDdynamic, ResourceLookup.lty(500728));
			helpProvider.SetHelpLink(labelDdynamic, "");
			helpProvider.SetHelpTitle(labelDdynamic, ResourceLookup.lty(500818));
			labelDdynamic.Location = new Point(3, 105);
			labelDdynamic.Name = ResourceLookup.lty(500856);
			labelDdynamic.Size = new Size(372, 35);
			labelDdynamic.TabIndex = 6;
			labelDdynamic.Text = ResourceLookup.lty(500878);
			labelDdynamic.TextAlign = ContentAlignment.MiddleLeft;
			textBoxDstatic.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxDstatic, ResourceLookup.lty(500968));
			helpProvider.SetHelpLink(textBoxDstatic, "");
			helpProvider.SetHelpTitle(textBoxDstatic, ResourceLookup.lty(501070));
			textBoxDstatic.Location = new Point(381, 146);
			textBoxDstatic.Margin = new Padding(3, 4, 3, 4);
			textBoxDstatic.Name = ResourceLookup.lty(501108);
			textBoxDstatic.Size = new Size(89, 23);
			textBoxDstatic.TabIndex = 9;
			labelDstatic.AutoSize = true;
			tableLayoutPanel.SetColumnSpan(labelDstatic, 2);
			labelDstatic.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelDstatic, ResourceLookup.lty(501130));
			helpProvider.SetHelpLink(labelDstatic, "");
			helpProvider.SetHelpTitle(labelDstatic, ResourceLookup.lty(501232));
			labelDstatic.Location = new Point(3, 140);
			labelDstatic.Name = ResourceLookup.lty(501270);
			labelDstatic.Size = new Size(372, 35);
			labelDstatic.TabIndex = 8;
			labelDstatic.Text = ResourceLookup.lty(501292);
			labelDstatic.TextAlign = ContentAlignment.MiddleLeft;
			textBoxC.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxC, ResourceLookup.lty(501386));
			helpProvider.SetHelpLink(textBoxC, "");
			helpProvider.SetHelpTitle(textBoxC, ResourceLookup.lty(501452));
			textBoxC.Location = new Point(381, 179);
			textBoxC.Margin = new Padding(3, 4, 3, 4);
			textBoxC.Name = ResourceLookup.lty(501476);
			textBoxC.Size = new Size(89, 23);
			textBoxC.TabIndex = 11;
			checkBoxManualC.AutoSize = true;
			tableLayoutPanel.SetColumnSpan(checkBoxManualC, 2);
			checkBoxManualC.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxManualC, ResourceLookup.lty(501486));
			helpProvider.SetHelpLink(checkBoxManualC, "");
			helpProvider.SetHelpTitle(checkBoxManualC, ResourceLookup.lty(501610));
			checkBoxManualC.Location = new Point(3, 179);
			checkBoxManualC.Margin = new Padding(3, 4, 3, 4);
			checkBoxManualC.Name = ResourceLookup.lty(501634);
			checkBoxManualC.Size = new Size(372, 23);
			checkBoxManualC.TabIndex = 10;
			checkBoxManualC.Text = ResourceLookup.lty(501644);
			checkBoxManualC.UseVisualStyleBackColor = true;
			checkBoxManualC.CheckedChanged += checkBoxManualC_CheckedChanged;
			tableLayoutPanel.ColumnCount = 3;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40f));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
			tableLayoutPanel.Controls.Add(labelName, 0, 0);
			tableLayoutPanel.Controls.Add(textBoxC, 2, 5);
			tableLayoutPanel.Controls.Add(checkBoxManualC, 0, 5);
			tableLayoutPanel.Controls.Add(textBoxDstatic, 2, 4);
			tableLayoutPanel.Controls.Add(textBoxName, 1, 0);
			tableLayoutPanel.Controls.Add(textBoxDdynamic, 2, 3);
			tableLayoutPanel.Controls.Add(textBoxP, 2, 1);
			tableLayoutPanel.Controls.Add(textBoxQ, 2, 2);
			tableLayoutPanel.Controls.Add(labelDstatic, 0, 4);
			tableLayoutPanel.Controls.Add(labelP, 0, 1);
			tableLayoutPanel.Controls.Add(labelQ, 0, 2);
			tableLayoutPanel.Controls.Add(labelDdynamic, 0, 3);
			tableLayoutPanel.Dock = DockStyle.Top;
			helpProvider.SetHelpDescription(tableLayoutPanel, "");
			helpProvider.SetHelpLink(tableLayoutPanel, "");
			helpProvider.SetHelpTitle(tableLayoutPanel, "");
			tableLayoutPanel.Location = new Point(5, 5);
			tableLayoutPanel.Name = ResourceLookup.lty(501724);
			tableLayoutPanel.RowCount = 6;
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 17f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 17f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 17f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 17f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 17f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 15f));
			tableLayoutPanel.Size = new Size(473, 206);
			tableLayoutPanel.TabIndex = 13;
			helpProvider.BasePath = "";
			base.AutoScaleDimensions = new SizeF(7f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(483, 446);
			base.Controls.Add(groupBoxDescription);
			base.Controls.Add(tableLayoutPanel);
			helpProvider.SetHelpDescription(this, "");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			base.Margin = new Padding(3, 5, 3, 5);
			base.Name = ResourceLookup.lty(501762);
			base.Text = ResourceLookup.lty(501792);
			base.Controls.SetChildIndex(buttonPanel, 0);
			base.Controls.SetChildIndex(tableLayoutPanel, 0);
			base.Controls.SetChildIndex(groupBoxDescription, 0);
			groupBoxDescription.ResumeLayout(false);
			groupBoxDescription.PerformLayout();
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}

	static LoadingDialog()
	{
		TypeInitializer.Trigger();
		valueP = 0.0;
		valueQ = 0.0;
		valueDdynamic = 0.0;
		valueDstatic = 0.0;
		valueC = 0.0;
		manualC = false;
	}
}
