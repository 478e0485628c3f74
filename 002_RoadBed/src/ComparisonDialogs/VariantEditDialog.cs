using System;
using System.Drawing;
using System.Windows.Forms;
using Messages;
using RoadBed.Calculations.Comparsion;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using Ui.BaseDialogs;

namespace ComparisonDialogs
{
    /// <summary>
    /// Edits the name and price of a comparison variant. The name must not be empty and must pass
    /// the caller's uniqueness check; the variant is written only on OK.
    /// </summary>
    internal class VariantEditDialog : BaseDialog
    {
        private ComparsionVariant variant;
        private Predicate<string> isUniqueName;
        private TableLayoutPanel tableLayoutPanel;
        private Label nameLabel;
        private TextBox nameTextBox;
        private Label priceLabel;
        private TextBox priceTextBox;

        public VariantEditDialog()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// variant must be set before this runs. EditVariant assigns it before ShowDialog.
        /// </summary>
        protected override void DoInit()
        {
            base.DoInit();
            nameTextBox.Text = variant.Name;
            // The price is shown with 2 decimals, so a stored price with more decimals is rounded
            // in the box. If OK is pressed, the rounded value is written back.
            priceTextBox.Text = ValueConverter.FloatToStr(variant.Price, 2);
        }

        protected override bool DoCommit()
        {
            // The trimmed name is both checked and stored, so leading and trailing spaces never
            // reach the variant.
            string name = nameTextBox.Text.Trim();
            if (name.Length == 0)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sErrorEmptyName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // A null predicate skips the uniqueness check. Whether the variant's own current name
            // counts as taken is up to the caller's predicate.
            if (isUniqueName != null && !isUniqueName(name))
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sErrorNameExist, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            double price;
            if (!ValueConverter.TryStrToFloat(priceTextBox.Text, out price))
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sErrorWrongData, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            // Both values are written only after all three checks pass, so a refused commit leaves
            // the variant unchanged.
            variant.Name = name;
            variant.Price = price;
            return base.DoCommit();
        }

        /// <summary>
        /// Shows the dialog on variant; true when OK wrote the new values into it.
        /// </summary>
        public static bool EditVariant(ComparsionVariant variant, Predicate<string> isUniqueName)
        {
            // The dialog is disposed on return. The variant is the caller's object and is changed
            // in place.
            using (VariantEditDialog dialog = new VariantEditDialog())
            {
                dialog.variant = variant;
                dialog.isUniqueName = isUniqueName;
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.nameLabel = new Label();
            this.nameTextBox = new TextBox();
            this.priceLabel = new Label();
            this.priceTextBox = new TextBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.nameLabel.Dock = DockStyle.Fill;
            this.nameLabel.Text = Resources.sName;
            this.nameLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.nameTextBox.Dock = DockStyle.Fill;
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 1;
            this.priceLabel.Dock = DockStyle.Fill;
            this.priceLabel.Text = Resources.sPrice;
            this.priceLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.priceTextBox.Dock = DockStyle.Fill;
            this.priceTextBox.Name = "priceTextBox";
            this.priceTextBox.TabIndex = 2;
            this.tableLayoutPanel.ColumnCount = 2;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 70F));
            this.tableLayoutPanel.RowCount = 2;
            this.tableLayoutPanel.Controls.Add(this.nameLabel, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.nameTextBox, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.priceLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.priceTextBox, 1, 1);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.TabIndex = 0;
            this.ClientSize = new Size(440, 120);
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "VariantEditDialog";
            this.Text = Resources.sVariant;
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
