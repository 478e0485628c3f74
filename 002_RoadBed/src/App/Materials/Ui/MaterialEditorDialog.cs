/*
 * Wraps a material options panel in a modal dialog that adds name and description fields above it.
 * ShowEditor docks the panel into HostPanel and shows the dialog. DoInit copies the panel's
 * Material name and description into the text boxes, and DoCommit writes the edited text back
 * before the base commit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using App.Controls;
using HelpTooltips;
using HelpProvider = HelpTooltips.HelpProvider;
using Localization;
using PanelDialogs;
using RoadBed.Calculations.Materials;

namespace App.Materials.Ui
{
    internal class MaterialEditorDialog : HostDialog
    {
        private IContainer components = null;
        private TextBox descriptionTextBox;
        private Label descriptionLabel;
        private TextBox nameTextBox;
        private Label nameLabel;
        private TableLayoutPanel tableLayoutPanel;
        private HelpProvider helpProvider;

        public MaterialEditorDialog()
            : base()
        {
            this.InitializeComponent();
        }

        protected override bool DoCommit()
        {
            // Only an OptionsPanelBase as first hosted control is read; otherwise just the base
            // commit runs.
            if (this.HostPanel.Controls.Count > 0 && this.HostPanel.Controls[0] is OptionsPanelBase)
            {
                OptionsPanelBase matEditor = (OptionsPanelBase)this.HostPanel.Controls[0];
                Material mat = matEditor.Material;
                mat.Name = this.nameTextBox.Text;
                mat.Description = this.descriptionTextBox.Text;
            }
            // The Material already holds the edited name and description when the base commit
            // runs.
            return base.DoCommit();
        }

        protected override void DoInit()
        {
            base.DoInit();
            if (this.HostPanel.Controls.Count > 0 && this.HostPanel.Controls[0] is OptionsPanelBase)
            {
                OptionsPanelBase matEditor = (OptionsPanelBase)this.HostPanel.Controls[0];
                Material mat = matEditor.Material;
                this.nameTextBox.Text = mat.Name;
                this.descriptionTextBox.Text = mat.Description;
            }
        }

        public static bool ShowEditor(OptionsPanelBase mater, string caption)
        {
            using (MaterialEditorDialog dialog = new MaterialEditorDialog())
            {
                // Adds 16 to the panel's width and 170 to its height, e.g. a 510x321 panel gives a
                // 526x491 dialog.
                dialog.Size = new Size(mater.Width + 16, mater.Height + 160 + 10);
                dialog.Text = caption;
                // All four name and description controls share the hosted panel's help link.
                dialog.helpProvider.SetHelpLink(dialog.nameLabel, mater.GetHelpLink());
                dialog.helpProvider.SetHelpLink(dialog.nameTextBox, mater.GetHelpLink());
                dialog.helpProvider.SetHelpLink(dialog.descriptionLabel, mater.GetHelpLink());
                dialog.helpProvider.SetHelpLink(dialog.descriptionTextBox, mater.GetHelpLink());
                mater.Dock = DockStyle.Fill;
                mater.Show();
                dialog.HostPanel.Controls.Add(mater);
                dialog.HostPanel.ResumeLayout(false);
                dialog.HostPanel.PerformLayout();
                // Only OK returns true; the using block disposes the dialog either way.
                if (dialog.ShowDialog() == DialogResult.OK)
                    return true;
                else
                    return false;
            }
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are built only when ResourceLookup.IsReady(3640) is true. Name controls fill
        /// row 0 and description controls row 1 of a 25/75 two-column table.
        /// </summary>
        private void InitializeComponent()
        {
            if (ResourceLookup.IsReady(3640))
            {
                this.descriptionTextBox = new TextBox();
                this.descriptionLabel = new Label();
                this.nameTextBox = new TextBox();
                this.nameLabel = new Label();
                this.tableLayoutPanel = new TableLayoutPanel();
                this.helpProvider = new HelpProvider();
                this.tableLayoutPanel.SuspendLayout();
                this.SuspendLayout();
                this.helpProvider.SetHelpDescription(this.HostPanel, "");
                this.helpProvider.SetHelpLink(this.HostPanel, "");
                this.helpProvider.SetHelpTitle(this.HostPanel, "");
                this.HostPanel.Location = new Point(5, 68);
                this.HostPanel.Size = new Size(510, 321);
                this.helpProvider.SetHelpDescription(this.buttonPanel, "");
                this.helpProvider.SetHelpLink(this.buttonPanel, "");
                this.helpProvider.SetHelpTitle(this.buttonPanel, "");
                this.descriptionTextBox.Dock = DockStyle.Fill;
                this.helpProvider.SetHelpDescription(this.descriptionTextBox, ResourceLookup.GetString(544426));
                this.helpProvider.SetHelpLink(this.descriptionTextBox, "");
                this.helpProvider.SetHelpTitle(this.descriptionTextBox, ResourceLookup.GetString(544482));
                this.descriptionTextBox.Location = new Point(130, 34);
                this.descriptionTextBox.Name = ResourceLookup.GetString(544502);
                this.descriptionTextBox.Size = new Size(377, 23);
                this.descriptionTextBox.TabIndex = 3;
                this.descriptionLabel.AutoSize = true;
                this.descriptionLabel.Dock = DockStyle.Fill;
                this.helpProvider.SetHelpDescription(this.descriptionLabel, ResourceLookup.GetString(544532));
                this.helpProvider.SetHelpLink(this.descriptionLabel, "");
                this.helpProvider.SetHelpTitle(this.descriptionLabel, ResourceLookup.GetString(544588));
                this.descriptionLabel.Location = new Point(3, 31);
                this.descriptionLabel.Name = ResourceLookup.GetString(544608);
                this.descriptionLabel.Size = new Size(121, 32);
                this.descriptionLabel.TabIndex = 2;
                this.descriptionLabel.Text = ResourceLookup.GetString(544638);
                this.descriptionLabel.TextAlign = ContentAlignment.MiddleLeft;
                this.nameTextBox.Dock = DockStyle.Fill;
                this.helpProvider.SetHelpDescription(this.nameTextBox, ResourceLookup.GetString(544658));
                this.helpProvider.SetHelpLink(this.nameTextBox, "");
                this.helpProvider.SetHelpTitle(this.nameTextBox, ResourceLookup.GetString(544722));
                this.nameTextBox.Location = new Point(130, 3);
                this.nameTextBox.Name = ResourceLookup.GetString(544750);
                this.nameTextBox.Size = new Size(377, 23);
                this.nameTextBox.TabIndex = 1;
                this.nameLabel.AutoSize = true;
                this.nameLabel.Dock = DockStyle.Fill;
                this.helpProvider.SetHelpDescription(this.nameLabel, ResourceLookup.GetString(544766));
                this.helpProvider.SetHelpLink(this.nameLabel, "");
                this.helpProvider.SetHelpTitle(this.nameLabel, ResourceLookup.GetString(544830));
                this.nameLabel.Location = new Point(3, 0);
                this.nameLabel.Name = ResourceLookup.GetString(544858);
                this.nameLabel.Size = new Size(121, 31);
                this.nameLabel.TabIndex = 0;
                this.nameLabel.Text = ResourceLookup.GetString(544874);
                this.nameLabel.TextAlign = ContentAlignment.MiddleLeft;
                this.tableLayoutPanel.ColumnCount = 2;
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
                this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75f));
                this.tableLayoutPanel.Controls.Add(this.descriptionTextBox, 1, 1);
                this.tableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
                this.tableLayoutPanel.Controls.Add(this.descriptionLabel, 0, 1);
                this.tableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
                this.tableLayoutPanel.Dock = DockStyle.Top;
                this.helpProvider.SetHelpDescription(this.tableLayoutPanel, "");
                this.helpProvider.SetHelpLink(this.tableLayoutPanel, "");
                this.helpProvider.SetHelpTitle(this.tableLayoutPanel, "");
                this.tableLayoutPanel.Location = new Point(5, 5);
                this.tableLayoutPanel.Name = ResourceLookup.GetString(544902);
                this.tableLayoutPanel.RowCount = 2;
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
                this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
                this.tableLayoutPanel.Size = new Size(510, 63);
                this.tableLayoutPanel.TabIndex = 0;
                this.helpProvider.BasePath = "";
                this.AutoScaleDimensions = new SizeF(7f, 16f);
                this.AutoScaleMode = AutoScaleMode.Font;
                this.ClientSize = new Size(520, 439);
                this.Controls.Add(this.tableLayoutPanel);
                this.helpProvider.SetHelpDescription(this, "");
                this.helpProvider.SetHelpLink(this, "");
                this.helpProvider.SetHelpTitle(this, "");
                this.Name = ResourceLookup.GetString(544940);
                this.Text = ResourceLookup.GetString(544986);
                this.Controls.SetChildIndex(this.buttonPanel, 0);
                this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
                this.Controls.SetChildIndex(this.HostPanel, 0);
                this.tableLayoutPanel.ResumeLayout(false);
                this.tableLayoutPanel.PerformLayout();
                this.ResumeLayout(false);
            }
        }
    }
}
