/*
 * Shows a modal dialog that asks for a new group's name and description and hands them back
 * through PromptNewGroup. PromptNewGroup stores the caller's name-exists predicate on the dialog,
 * DoInit fills in default texts, and DoCommit rejects an empty or already used name before letting
 * the base dialog close. On OK both texts are returned; on any other result the out values are
 * null.
 */
using Ui.BaseDialogs;
using HelpTooltips;
using HelpProvider = HelpTooltips.HelpProvider;
using Messages;
using Bootstrap;
using Localization;
using RoadBed.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace App.GroupDialogs;

internal class GroupDialog : BaseDialog
{
	/// <summary>
	/// Caller-supplied test for names already taken; when null, any non-empty name passes.
	/// </summary>
	private Predicate<string> nameExists;

	private IContainer components;

	private TextBox textBoxName;

	private Label labelName;

	private GroupBox groupBoxDescription;

	private TextBox textBoxDescription;

	private TableLayoutPanel tableLayoutPanel;

	private HelpProvider helpProvider;

	public GroupDialog()
	{
		TypeInitializer.Trigger();
		components = null;
		InitializeComponent();
	}

	protected override bool DoCommit()
	{
		// Starts false, so the commit goes through only when the name is non-empty and not matched
		// by nameExists.
		bool nameIsFree = false;
		if (!ResourceLookup.ltx(3420))
		{
			if (textBoxName.Text == string.Empty)
			{
				MessageBoxes.ShowMessageWithOptions(Resources.sErrorEmptyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}
			nameIsFree = nameExists == null || !nameExists(textBoxName.Text);
		}
		if (!nameIsFree)
		{
			MessageBoxes.ShowMessageWithOptions(Resources.sErrorNameExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return false;
		}
		return base.DoCommit();
	}

	protected override void DoInit()
	{
		base.DoInit();
		textBoxName.Text = Resources.sDefaultNewGroupName;
		textBoxDescription.Text = Resources.sDefaultDescription;
	}

	public static bool PromptNewGroup(Predicate<string> match, out string name, out string description)
	{
		using GroupDialog dialog = new GroupDialog();
		dialog.nameExists = match;
		// Both texts are read here, before the using block disposes the dialog.
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			name = dialog.textBoxName.Text;
			description = dialog.textBoxDescription.Text;
			return true;
		}
		name = null;
		description = null;
		return false;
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
		if (ResourceLookup.ltx(3424))
		{
			textBoxName = new TextBox();
			labelName = new Label();
			groupBoxDescription = new GroupBox();
			textBoxDescription = new TextBox();
			tableLayoutPanel = new TableLayoutPanel();
			helpProvider = new HelpProvider();
			groupBoxDescription.SuspendLayout();
			tableLayoutPanel.SuspendLayout();
			base.SuspendLayout();
			helpProvider.SetHelpDescription(buttonPanel, "");
			helpProvider.SetHelpLink(buttonPanel, "");
			helpProvider.SetHelpTitle(buttonPanel, "");
			buttonPanel.Location = new Point(5, 265);
			buttonPanel.Size = new Size(539, 45);
			textBoxName.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(textBoxName, ResourceLookup.lty(501850));
			helpProvider.SetHelpLink(textBoxName, "");
			helpProvider.SetHelpTitle(textBoxName, ResourceLookup.lty(501950));
			textBoxName.Location = new Point(137, 4);
			textBoxName.Margin = new Padding(3, 4, 3, 4);
			textBoxName.Name = ResourceLookup.lty(501970);
			textBoxName.Size = new Size(399, 23);
			textBoxName.TabIndex = 1;
			labelName.AutoSize = true;
			labelName.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelName, ResourceLookup.lty(501996));
			helpProvider.SetHelpLink(labelName, "");
			helpProvider.SetHelpTitle(labelName, ResourceLookup.lty(502096));
			labelName.Location = new Point(3, 0);
			labelName.Name = ResourceLookup.lty(502116);
			labelName.Size = new Size(128, 32);
			labelName.TabIndex = 0;
			labelName.Text = ResourceLookup.lty(502148);
			labelName.TextAlign = ContentAlignment.MiddleLeft;
			tableLayoutPanel.SetColumnSpan(groupBoxDescription, 2);
			groupBoxDescription.Controls.Add(textBoxDescription);
			groupBoxDescription.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxDescription, "");
			helpProvider.SetHelpLink(groupBoxDescription, "");
			helpProvider.SetHelpTitle(groupBoxDescription, "");
			groupBoxDescription.Location = new Point(3, 36);
			groupBoxDescription.Margin = new Padding(3, 4, 3, 4);
			groupBoxDescription.Name = ResourceLookup.lty(502176);
			groupBoxDescription.Padding = new Padding(3, 4, 3, 4);
			groupBoxDescription.Size = new Size(533, 220);
			groupBoxDescription.TabIndex = 2;
			groupBoxDescription.TabStop = false;
			groupBoxDescription.Text = ResourceLookup.lty(502206);
			textBoxDescription.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(textBoxDescription, ResourceLookup.lty(502226));
			helpProvider.SetHelpLink(textBoxDescription, "");
			helpProvider.SetHelpTitle(textBoxDescription, ResourceLookup.lty(502346));
			textBoxDescription.Location = new Point(3, 20);
			textBoxDescription.Margin = new Padding(3, 4, 3, 4);
			textBoxDescription.Multiline = true;
			textBoxDescription.Name = ResourceLookup.lty(502366);
			textBoxDescription.Size = new Size(527, 196);
			textBoxDescription.TabIndex = 0;
			tableLayoutPanel.ColumnCount = 2;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
			tableLayoutPanel.Controls.Add(groupBoxDescription, 0, 1);
			tableLayoutPanel.Controls.Add(textBoxName, 1, 0);
			tableLayoutPanel.Controls.Add(labelName, 0, 0);
			tableLayoutPanel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(tableLayoutPanel, "");
			helpProvider.SetHelpLink(tableLayoutPanel, "");
			helpProvider.SetHelpTitle(tableLayoutPanel, "");
			tableLayoutPanel.Location = new Point(5, 5);
			tableLayoutPanel.Name = ResourceLookup.lty(502394);
			tableLayoutPanel.RowCount = 2;
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 12.5f));
			tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 87.5f));
			tableLayoutPanel.Size = new Size(539, 260);
			tableLayoutPanel.TabIndex = 1;
			helpProvider.BasePath = "";
			base.AutoScaleDimensions = new SizeF(7f, 16f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(549, 315);
			base.Controls.Add(tableLayoutPanel);
			helpProvider.SetHelpDescription(this, "");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			base.Margin = new Padding(3, 5, 3, 5);
			base.Name = ResourceLookup.lty(502432);
			base.Text = ResourceLookup.lty(502488);
			base.Controls.SetChildIndex(buttonPanel, 0);
			base.Controls.SetChildIndex(tableLayoutPanel, 0);
			groupBoxDescription.ResumeLayout(false);
			groupBoxDescription.PerformLayout();
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
		}
	}
}
