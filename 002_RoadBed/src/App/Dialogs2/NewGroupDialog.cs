/*
 * A modal dialog asks for a new group's name, which is prefilled with a default text. It refuses
 * to commit while the name is empty. PromptForName opens the dialog and returns the entered name
 * when the user confirms.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Messages;
using RoadBed.Properties;
using Ui.BaseDialogs;

namespace App.Dialogs2
{
    internal class NewGroupDialog : BaseDialog
    {
        #region Constructor
        public NewGroupDialog()
            : base()
        {
            components = null;
            InitializeComponent();
        }
        #endregion
        #region Method
        /// <summary>
        /// An empty name shows an error and returns false without calling the base commit.
        /// </summary>
        protected override bool DoCommit()
        {
            if (this.mGroupName.Text == string.Empty)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sErrorEmptyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return base.DoCommit();
        }
        protected override void DoInit()
        {
            base.DoInit();
            this.mGroupName.Text = Resources.sDefaultNewGroupName;
        }
        #endregion
        #region Helper
        /// <summary>
        /// The name is copied while the dialog is still undisposed inside the using block; on any
        /// result other than OK, name is the empty string and false is returned.
        /// </summary>
        public static bool PromptForName(out string name)
        {
            using (NewGroupDialog dlg = new NewGroupDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    name = dlg.mGroupName.Text;
                    return true;
                }
            }
            name = string.Empty;
            return false;
        }
        #endregion
        #region Visitor
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.mGroupName = new System.Windows.Forms.TextBox();
            this.mGroupNameLabel = new System.Windows.Forms.Label();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mHelpProvider = new HelpTooltips.HelpProvider();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // buttonPanel
            this.mHelpProvider.SetHelpDescription(this.buttonPanel, "");
            this.mHelpProvider.SetHelpLink(this.buttonPanel, "");
            this.mHelpProvider.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new System.Drawing.Point(5, 48);
            this.buttonPanel.Size = new System.Drawing.Size(539, 45);
            // mGroupName
            this.mGroupName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mHelpProvider.SetHelpDescription(this.mGroupName, "Name of the group to create");
            this.mHelpProvider.SetHelpLink(this.mGroupName, "");
            this.mHelpProvider.SetHelpTitle(this.mGroupName, "Group name");
            this.mGroupName.Location = new System.Drawing.Point(137, 10);
            this.mGroupName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mGroupName.Name = "mGroupName";
            this.mGroupName.Size = new System.Drawing.Size(399, 23);
            this.mGroupName.TabIndex = 1;
            // mGroupNameLabel
            this.mGroupNameLabel.AutoSize = true;
            this.mGroupNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelpProvider.SetHelpDescription(this.mGroupNameLabel, "Name of the group to create");
            this.mHelpProvider.SetHelpLink(this.mGroupNameLabel, "");
            this.mHelpProvider.SetHelpTitle(this.mGroupNameLabel, "Group name");
            this.mGroupNameLabel.Location = new System.Drawing.Point(3, 0);
            this.mGroupNameLabel.Name = "mGroupNameLabel";
            this.mGroupNameLabel.Size = new System.Drawing.Size(128, 43);
            this.mGroupNameLabel.TabIndex = 0;
            this.mGroupNameLabel.Text = "Group Name:";
            this.mGroupNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 75F));
            this.tableLayoutPanel1.Controls.Add(this.mGroupNameLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mGroupName, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelpProvider.SetHelpDescription(this.tableLayoutPanel1, "");
            this.mHelpProvider.SetHelpLink(this.tableLayoutPanel1, "");
            this.mHelpProvider.SetHelpTitle(this.tableLayoutPanel1, "");
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(539, 43);
            this.tableLayoutPanel1.TabIndex = 2;
            // mHelpProvider
            this.mHelpProvider.BasePath = "";
            // NewGroupDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(549, 98);
            this.Controls.Add(this.tableLayoutPanel1);
            this.mHelpProvider.SetHelpDescription(this, "");
            this.mHelpProvider.SetHelpLink(this, "");
            this.mHelpProvider.SetHelpTitle(this, "");
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "AddGroup";
            this.Text = "Add Group";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region Attribut
        private IContainer components;
        private TextBox mGroupName;
        private Label mGroupNameLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private HelpTooltips.HelpProvider mHelpProvider;
        #endregion
    }
}
