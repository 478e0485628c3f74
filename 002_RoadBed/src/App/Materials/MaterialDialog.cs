/*
 * A modal dialog creates a new material from a chosen type, a name and a description. On commit it
 * checks the name against a set of names already taken, then builds the material of the selected
 * type with a fresh GUID. It then hands the material to that type's own editor, whose result
 * decides the commit. ShowMaterialDialog supplies the taken names and returns the built material,
 * or null when the dialog is not confirmed. The last committed type index is kept in a static
 * field and preselected on the next opening.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Materials.Editors;
using AsphaltEditors;
using Editors.GroundMaterials;
using MaterialEditing;
using MaterialEditors;
using MaterialEditors2;
using Messages;
using RoadBed.Calculations.Materials;
using RoadBed.Properties;
using RoadBed.StoneMaterialDialogs;
using RoadBedEditors;
using Ui.BaseDialogs;

namespace App.Materials
{
    internal class MaterialDialog : BaseDialog
    {
        /// <summary>
        /// Shared by all instances: it keeps the type index of the last commit that passed the name
        /// checks for the rest of the process. It starts at 0, so the first dialog preselects the
        /// first list entry, "Asphalt".
        /// </summary>
        private static int                  msSelectedIndex;
        #region Constructor
        public MaterialDialog()
            : base()
        {
            mMaterial = null;
            mValidator = null;
            components = null;
            InitializeComponent();
        }
        #endregion
        #region Method
        protected override void DoInit()
        {
            base.DoInit();
            this.mName.Text = Resources.sDefaultMaterialName;
            this.mDescription.Text = Resources.sDefaultDescription;
            // Restores the type chosen at the last commit, and clears any material left from an
            // earlier attempt.
            this.mType.SelectedIndex = msSelectedIndex;
            this.mMaterial = null;
        }
        protected override bool DoCommit()
        {
            bool status;
            if (this.mName.Text == string.Empty)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sErrorEmptyName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // mValidator must be set before commit, which ShowMaterialDialog does; a name already
            // in the set is refused with a warning.
            if (mValidator.Contains(mName.Text))
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sErrorNameExist, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            // Saved before the type editor runs, so the choice is remembered even if that editor
            // then returns false.
            msSelectedIndex = this.mType.SelectedIndex;
            // Case numbers follow the order of the items in mType. For example, index 7 is
            // "Geosynthetics" and builds a RoadBedGeosynthetics edited by GeosyntheticEditor. A
            // new type needs both a list item and a case here, or the default throws
            // NotSupportedException.
            switch (this.mType.SelectedIndex)
            {
                case 0:
                    mMaterial = new RoadBedAsphalt(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = RoadBedAsphaltEditor.EditMaterial(mMaterial as RoadBedAsphalt);
                    break;
                case 1:
                    mMaterial = new RoadBedConcrete(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = RoadBedConcreteEditor.TryEditConcrete(mMaterial as RoadBedConcrete);
                    break;
                case 2:
                    mMaterial = new RoadbedReinforcedConcrete(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = ReinforcedConcreteEditor.EditMaterial(mMaterial as RoadbedReinforcedConcrete);
                    break;
                case 3:
                    mMaterial = new RoadbedPCP(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = RoadbedPcpEditor.EditPcpMaterial(mMaterial as RoadbedPCP);
                    break;
                case 4:
                    mMaterial = new RoadBedStone(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = StoneMaterialPage.EditStone(mMaterial as RoadBedStone);
                    break;
                case 5:
                    mMaterial = new RoadBedLinkedGround(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = LinkedGroundEditor.TryEditLinkedGround(mMaterial as RoadBedLinkedGround);
                    break;
                case 6:
                    mMaterial = new RoadBedNotLinkedGround(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = GroundMaterialEditor.EditMaterial(mMaterial as RoadBedNotLinkedGround);
                    break;
                case 7:
                    mMaterial = new RoadBedGeosynthetics(Guid.NewGuid().ToString());
                    mMaterial.Name = this.mName.Text;
                    mMaterial.Description = this.mDescription.Text;
                    status = GeosyntheticEditor.TryEditMaterial(mMaterial as RoadBedGeosynthetics);
                    break;
                default:
                    throw new NotSupportedException();
            }
            // The editor's return value is the commit result, so the dialog commits only when the
            // type editor reports success.
            return status;
        }
        #endregion
        #region Helper
        /// <summary>
        /// validator holds the names already in use. The returned material has already been through
        /// its type editor; null means the dialog ended with any result other than OK.
        /// </summary>
        public static Material ShowMaterialDialog(HashSet<string> validator)
        {
            using (MaterialDialog dlg = new MaterialDialog())
            {
                dlg.mValidator = validator;
                if (dlg.ShowDialog() == DialogResult.OK) { return dlg.mMaterial; }
                else { return null; }
            }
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
            this.mTypeLabel = new System.Windows.Forms.Label();
            this.mName = new System.Windows.Forms.TextBox();
            this.mDescriptionGroup = new System.Windows.Forms.GroupBox();
            this.mDescription = new System.Windows.Forms.TextBox();
            this.mDescriptionLabel = new System.Windows.Forms.Label();
            this.mType = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.mHelpProvider = new HelpTooltips.HelpProvider();
            this.mDescriptionGroup.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // buttonPanel
            this.mHelpProvider.SetHelpDescription(this.buttonPanel, "");
            this.mHelpProvider.SetHelpLink(this.buttonPanel, "");
            this.mHelpProvider.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new System.Drawing.Point(5, 304);
            this.buttonPanel.Size = new System.Drawing.Size(625, 45);
            // mTypeLabel
            this.mTypeLabel.AutoSize = true;
            this.mTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelpProvider.SetHelpDescription(this.mTypeLabel, "Name of the new material");
            this.mHelpProvider.SetHelpLink(this.mTypeLabel, "");
            this.mHelpProvider.SetHelpTitle(this.mTypeLabel, "Material name");
            this.mTypeLabel.Location = new System.Drawing.Point(3, 0);
            this.mTypeLabel.Name = "mTypeLabel";
            this.mTypeLabel.Size = new System.Drawing.Size(119, 33);
            this.mTypeLabel.TabIndex = 0;
            this.mTypeLabel.Text = "Material type:";
            this.mTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // mName
            this.mName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelpProvider.SetHelpDescription(this.mName, "Name of the new material");
            this.mHelpProvider.SetHelpLink(this.mName, "");
            this.mHelpProvider.SetHelpTitle(this.mName, "Material name");
            this.mName.Location = new System.Drawing.Point(128, 4);
            this.mName.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mName.Name = "mName";
            this.mName.Size = new System.Drawing.Size(494, 23);
            this.mName.TabIndex = 1;
            // mDescriptionGroup
            this.mDescriptionGroup.Controls.Add(this.mDescription);
            this.mDescriptionGroup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelpProvider.SetHelpDescription(this.mDescriptionGroup, "");
            this.mHelpProvider.SetHelpLink(this.mDescriptionGroup, "");
            this.mHelpProvider.SetHelpTitle(this.mDescriptionGroup, "");
            this.mDescriptionGroup.Location = new System.Drawing.Point(5, 72);
            this.mDescriptionGroup.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mDescriptionGroup.Name = "mDescriptionGroup";
            this.mDescriptionGroup.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mDescriptionGroup.Size = new System.Drawing.Size(625, 232);
            this.mDescriptionGroup.TabIndex = 4;
            this.mDescriptionGroup.TabStop = false;
            this.mDescriptionGroup.Text = "Description";
            // mDescription
            this.mDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelpProvider.SetHelpDescription(this.mDescription, "Description of the new material");
            this.mHelpProvider.SetHelpLink(this.mDescription, "");
            this.mHelpProvider.SetHelpTitle(this.mDescription, "Description");
            this.mDescription.Location = new System.Drawing.Point(3, 20);
            this.mDescription.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mDescription.Multiline = true;
            this.mDescription.Name = "mDescription";
            this.mDescription.Size = new System.Drawing.Size(619, 208);
            this.mDescription.TabIndex = 0;
            // mDescriptionLabel
            this.mDescriptionLabel.AutoSize = true;
            this.mDescriptionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mHelpProvider.SetHelpDescription(this.mDescriptionLabel, "Type of the new material");
            this.mHelpProvider.SetHelpLink(this.mDescriptionLabel, "");
            this.mHelpProvider.SetHelpTitle(this.mDescriptionLabel, "Material type");
            this.mDescriptionLabel.Location = new System.Drawing.Point(3, 33);
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.Size = new System.Drawing.Size(119, 34);
            this.mDescriptionLabel.TabIndex = 2;
            this.mDescriptionLabel.Text = "Manufacturer:";
            this.mDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // mType
            this.mType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mType.FormattingEnabled = true;
            this.mHelpProvider.SetHelpDescription(this.mType, "Type of the new material");
            this.mHelpProvider.SetHelpLink(this.mType, "");
            this.mHelpProvider.SetHelpTitle(this.mType, "Material type");
            this.mType.Items.AddRange(new object[] {
            "Asphalt",
            "Concrete",
            "Reinforced concrete",
            "PCP",
            "Stone",
            "LinkedGround",
            "NotLinkedGround",
            "Geosynthetics"});
            this.mType.Location = new System.Drawing.Point(128, 37);
            this.mType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.mType.Name = "mType";
            this.mType.Size = new System.Drawing.Size(494, 24);
            this.mType.TabIndex = 3;
            // tableLayoutPanel1
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.Controls.Add(this.mTypeLabel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mType, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.mName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.mDescriptionLabel, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.mHelpProvider.SetHelpDescription(this.tableLayoutPanel1, "");
            this.mHelpProvider.SetHelpLink(this.tableLayoutPanel1, "");
            this.mHelpProvider.SetHelpTitle(this.tableLayoutPanel1, "");
            this.tableLayoutPanel1.Location = new System.Drawing.Point(5, 5);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(625, 67);
            this.tableLayoutPanel1.TabIndex = 6;
            // mHelpProvider
            this.mHelpProvider.BasePath = "";
            // MaterialDialog
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(635, 354);
            this.Controls.Add(this.mDescriptionGroup);
            this.Controls.Add(this.tableLayoutPanel1);
            this.mHelpProvider.SetHelpDescription(this, "");
            this.mHelpProvider.SetHelpLink(this, "");
            this.mHelpProvider.SetHelpTitle(this, "");
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "AddMaterial";
            this.Text = "Add Material";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.Controls.SetChildIndex(this.mDescriptionGroup, 0);
            this.mDescriptionGroup.ResumeLayout(false);
            this.mDescriptionGroup.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #region Attribut
        private IContainer components;
        private Label mTypeLabel;
        private TextBox mName;
        private GroupBox mDescriptionGroup;
        private TextBox mDescription;
        private Label mDescriptionLabel;
        private ComboBox mType;
        private TableLayoutPanel tableLayoutPanel1;
        private HelpTooltips.HelpProvider mHelpProvider;
        /// <summary>
        /// Names already taken, set only by ShowMaterialDialog.
        /// </summary>
        private HashSet<string> mValidator;
        /// <summary>
        /// Set during commit to the material being built; DoInit resets it to null.
        /// </summary>
        private Material mMaterial;
        #endregion
    }
}
