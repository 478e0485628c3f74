/*
 * A modal WinForms editor for a named SP37_13330_2012ReductionFactors collection: a header holds
 * its name and description, a tree lists its factors by key, and a ReductionFactorEditor shows the
 * selected factor. Each tree node's Text equals the factor's key in the collection, and its Tag
 * holds that factor object; add, remove and rename keep both sides in step. Leaving a node first
 * commits the editor's input through ValidateName, and the same check runs again on OK before the
 * name and description are written back. Adds, removals and renames change the passed collection
 * at once, not only on OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RoadBed.Calculations.Loadings;
using Localization;
using Messages;
using ReductionFactorInput;
using Ui.BaseDialogs;

namespace ReductionFactorGroups
{
    /// <summary>
    /// Диалоговое окно для выбора значений справочных вычислений для 
    /// Коэффициентов к таблице первоначальных объемных масс, значений коэффициентов сцепления и углов внутреннего трения 
    /// с учетом влажности и содержания органического вещества (Таблица 18) (таблица 18 СП 37.13330.2012)
    /// </summary>
    internal class ReductionFactorDialog : BaseDialog
    {
        #region Закрытые данные

        /// <summary>
        /// Optional outside check that the header name is already used elsewhere; null skips it.
        /// </summary>
        Predicate<String> match;
        /// <summary>
        /// The collection being edited, set by EditFactors after the constructor and read by
        /// DoInit, so it must be non-null before the dialog is shown.
        /// </summary>
        SP37_13330_2012ReductionFactors factors;

        private IContainer components;
        private ToolStrip tsFactors;
        private ToolStripButton btnAdd;
        private ToolStripButton btnRemove;
        private TreeView tvFactorsList;
        private TextBox txtDescription;
        private Label lblDescription;
        private TextBox txtName;
        private Label lblName;
        private SplitContainer splitContainer;
        private TableLayoutPanel tlpHeader;
        private HelpTooltips.HelpProvider helpProvider;
        /// <summary>
        /// Fills the right panel together with lblMessage; ConvertDoorDetailsTable shows only one
        /// of the two.
        /// </summary>
        private ReductionFactorEditor doorDetails;
        private Label lblMessage;

        #endregion

        #region Данные, генерируемые событиями

        private void OnAddClick(Object sender, EventArgs e)
        {
            String name = RoadBed.Properties.Resources.sDefaultNewReductionFactorName;
            // Appends a growing counter until the key is free: if the default name is taken, i = 0
            // tries suffix 1; if that is taken too, i = 1 tries 2, and so on.
            for (int i = 0; factors.ContainsKey(name); ++i)
                name = RoadBed.Properties.Resources.sDefaultNewReductionFactorName + Strings.sColon + (i + 1) + Strings.sBraceLeft;

            SP37_13330_2012ReductionFactor factor = new SP37_13330_2012ReductionFactor { P = 0, Db = 0, Df = 0 };
            // The new zeroed factor and its proposed name go to the external selector with
            // IsNameTaken; only a true result adds it, under the possibly edited name.
            if (global::Ui.ReductionFactor.ReductionFactorDialog.SelectFactor(IsNameTaken, factor, ref name))
            {
                factors.Add(name, factor);
                tvFactorsList.Nodes.Add(name).Tag = factor;
            }
        }

        private void OnRemoveClick(Object sender, EventArgs e)
        {
            if (tvFactorsList.SelectedNode == null)
                return;

            if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sDeleteReductionFactor,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            // Works because node Text is kept equal to the collection key; the node goes only if
            // the key was found.
            if (factors.Remove(tvFactorsList.SelectedNode.Text))
                tvFactorsList.Nodes.Remove(tvFactorsList.SelectedNode);
        }

        /// <summary>
        /// Переключение между сообщением и деталями
        /// </summary>
        private void ConvertDoorDetailsTable()
        {
            // Add stays enabled in both states; only Remove and the details panel depend on having
            // a selection.
            if (tvFactorsList.SelectedNode == null)
            {
                btnAdd.Enabled = true;
                btnRemove.Enabled = false;
                lblMessage.Visible = true;
                doorDetails.Visible = false;
            }
            else
            {
                btnAdd.Enabled = true;
                btnRemove.Enabled = true;
                lblMessage.Visible = false;
                doorDetails.Visible = true;
            }
        }

        private void OnTreeView_AfterSelect(Object sender, TreeViewEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                SP37_13330_2012ReductionFactor SP37_13330_2012ReductionFactor = (SP37_13330_2012ReductionFactor)e.Node.Tag;
                // Loads the factor object itself, so the editor's commits change the instance
                // already stored in the collection.
                doorDetails.LoadFactor(SP37_13330_2012ReductionFactor, e.Node.Text);
            }
            ConvertDoorDetailsTable();
        }

        private void OnTreeView_BeforeSelect(Object sender, TreeViewCancelEventArgs e)
        {
            // Cancels the move while the current node's input fails to commit, keeping the user on
            // it.
            e.Cancel = !ValidateName(tvFactorsList.SelectedNode);
        }

        #endregion

        #region Конструкторы и обработчик события отрисовки

        public ReductionFactorDialog()
        {
            // Both stay null here; EditFactors assigns factors through its object initializer.
            factors = null;
            components = null;
            InitializeComponent();
        }

        #endregion

        #region Закрыые методы

        protected override void DoInit()
        {
            base.DoInit();
            txtName.Text = factors.Name;
            txtDescription.Text = factors.Description;

            tvFactorsList.BeginUpdate();
            try
            {
                tvFactorsList.Nodes.Clear();
                foreach (var pair in factors)
                {
                    TreeNode node = tvFactorsList.Nodes.Add(pair.Key);
                    node.Tag = pair.Value;
                    // Selects the first node, which raises the selection events: BeforeSelect
                    // passes because nothing was selected yet, and AfterSelect loads the factor
                    // into the editor.
                    if (tvFactorsList.SelectedNode == null)
                        tvFactorsList.SelectedNode = node;
                }
            }
            finally
            {
                tvFactorsList.EndUpdate();
            }
            // Needed for an empty collection, where no selection event fires to toggle the panels.
            ConvertDoorDetailsTable();
        }

        bool IsNameTaken(String name)
        {
            return factors.ContainsKey(name);
        }

        bool ValidateName(TreeNode node)
        {
            if (node == null)
                return true;

            SP37_13330_2012ReductionFactor SP37_13330_2012ReductionFactor = (SP37_13330_2012ReductionFactor)node.Tag;
            String name;
            if (doorDetails.TryCommitInput(
                delegate(String nm)
                {
                    // A name counts as taken only if another key holds it, so keeping the node's
                    // own name passes.
                    return factors.ContainsKey(nm) && !nm.Equals(node.Text);
                }, SP37_13330_2012ReductionFactor, out name))
            {
                if (!name.Equals(node.Text))
                {
                    // A rename moves the same factor object from the old key to the new one and
                    // updates the node, keeping tree and collection in step.
                    factors.Remove(node.Text);
                    factors[name] = SP37_13330_2012ReductionFactor;
                    node.Text = name;
                }

                return true;
            }

            return false;
        }

        protected override bool DoCommit()
        {
            if (ValidateName(tvFactorsList.SelectedNode))
            {
                // A header name reported by the outside predicate shows an error and keeps the
                // dialog open.
                if (match != null && match(txtName.Text))
                {
                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorNameExist,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                    return false;
                }
                else
                {
                    factors.Name = txtName.Text;
                    factors.Description = txtDescription.Text;
                    return true;
                }
            }
            return base.DoCommit();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tsFactors = new ToolStrip();
            this.btnAdd = new ToolStripButton();
            this.btnRemove = new ToolStripButton();
            this.tvFactorsList = new TreeView();
            this.txtDescription = new TextBox();
            this.lblDescription = new Label();
            this.txtName = new TextBox();
            this.lblName = new Label();
            this.splitContainer = new SplitContainer();
            this.lblMessage = new Label();
            this.doorDetails = new ReductionFactorEditor();
            this.tlpHeader = new TableLayoutPanel();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.tsFactors.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.tlpHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.helpProvider.SetHelpDescription(this.buttonPanel, "");
            this.helpProvider.SetHelpLink(this.buttonPanel, "");
            this.helpProvider.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new Point(5, 400);
            this.buttonPanel.Size = new Size(614, 45);
            // 
            // tsFactors
            // 
            this.helpProvider.SetHelpDescription(this.tsFactors, "");
            this.helpProvider.SetHelpLink(this.tsFactors, "");
            this.helpProvider.SetHelpTitle(this.tsFactors, "");
            this.tsFactors.Items.AddRange(new ToolStripItem[] { this.btnAdd, this.btnRemove });
            this.tsFactors.Location = new Point(5, 68);
            this.tsFactors.Name = ResourceLookup.lty(267334);
            this.tsFactors.ShowItemToolTips = false;
            this.tsFactors.Size = new Size(614, 25);
            this.tsFactors.TabIndex = 1;
            this.tsFactors.Text = ResourceLookup.lty(267356);
            // 
            // btnAdd
            // 
            this.btnAdd.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.btnAdd, ResourceLookup.lty(267394));
            this.helpProvider.SetHelpLink(this.btnAdd, "");
            this.helpProvider.SetHelpTitle(this.btnAdd, ResourceLookup.lty(267472));
            this.btnAdd.Image = RoadBed.Properties.Resources.add_coefficient;
            this.btnAdd.ImageTransparentColor = Color.Magenta;
            this.btnAdd.Name = ResourceLookup.lty(267516);
            this.btnAdd.Size = new Size(23, 22);
            this.btnAdd.Text = ResourceLookup.lty(267546);
            this.btnAdd.Click += new EventHandler(this.OnAddClick);
            // 
            // btnRemove
            // 
            this.btnRemove.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.btnRemove, ResourceLookup.lty(267590));
            this.helpProvider.SetHelpLink(this.btnRemove, "");
            this.helpProvider.SetHelpTitle(this.btnRemove, ResourceLookup.lty(267654));
            this.btnRemove.Image = RoadBed.Properties.Resources.remove_coefficient;
            this.btnRemove.ImageTransparentColor = Color.Magenta;
            this.btnRemove.Name = ResourceLookup.lty(267696);
            this.btnRemove.Size = new Size(23, 22);
            this.btnRemove.Text = ResourceLookup.lty(267732);
            this.btnRemove.Click += new EventHandler(this.OnRemoveClick);
            // 
            // tvFactorsList
            // 
            this.tvFactorsList.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tvFactorsList, "");
            this.helpProvider.SetHelpLink(this.tvFactorsList, "");
            this.helpProvider.SetHelpTitle(this.tvFactorsList, "");
            this.tvFactorsList.HideSelection = false;
            this.tvFactorsList.Location = new Point(0, 0);
            this.tvFactorsList.Margin = new Padding(3, 4, 3, 4);
            this.tvFactorsList.Name = ResourceLookup.lty(267774);
            this.tvFactorsList.Size = new Size(376, 307);
            this.tvFactorsList.TabIndex = 2;
            this.tvFactorsList.BeforeSelect += new TreeViewCancelEventHandler(this.OnTreeView_BeforeSelect);
            this.tvFactorsList.AfterSelect += new TreeViewEventHandler(this.OnTreeView_AfterSelect);
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.txtDescription, ResourceLookup.lty(267798));
            this.helpProvider.SetHelpLink(this.txtDescription, "");
            this.helpProvider.SetHelpTitle(this.txtDescription, ResourceLookup.lty(267906));
            this.txtDescription.Location = new Point(125, 34);
            this.txtDescription.Name = ResourceLookup.lty(267926);
            this.txtDescription.Size = new Size(486, 23);
            this.txtDescription.TabIndex = 3;
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.lblDescription, ResourceLookup.lty(267956));
            this.helpProvider.SetHelpLink(this.lblDescription, "");
            this.helpProvider.SetHelpTitle(this.lblDescription, ResourceLookup.lty(268064));
            this.lblDescription.Location = new Point(3, 31);
            this.lblDescription.Name = ResourceLookup.lty(268084);
            this.lblDescription.Size = new Size(116, 32);
            this.lblDescription.TabIndex = 2;
            this.lblDescription.Text = ResourceLookup.lty(268114);
            this.lblDescription.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtName
            // 
            this.txtName.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.txtName, ResourceLookup.lty(268134));
            this.helpProvider.SetHelpLink(this.txtName, "");
            this.helpProvider.SetHelpTitle(this.txtName, ResourceLookup.lty(268250));
            this.txtName.Location = new Point(125, 3);
            this.txtName.Name = ResourceLookup.lty(268278);
            this.txtName.Size = new Size(486, 23);
            this.txtName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.lblName, ResourceLookup.lty(268294));
            this.helpProvider.SetHelpLink(this.lblName, "");
            this.helpProvider.SetHelpTitle(this.lblName, ResourceLookup.lty(268410));
            this.lblName.Location = new Point(3, 0);
            this.lblName.Name = ResourceLookup.lty(268438);
            this.lblName.Size = new Size(116, 31);
            this.lblName.TabIndex = 0;
            this.lblName.Text = ResourceLookup.lty(268454);
            this.lblName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // splitContainer
            // 
            this.splitContainer.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.splitContainer, "");
            this.helpProvider.SetHelpLink(this.splitContainer, "");
            this.helpProvider.SetHelpTitle(this.splitContainer, "");
            this.splitContainer.Location = new Point(5, 93);
            this.splitContainer.Name = ResourceLookup.lty(268482);
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.tvFactorsList);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.lblMessage);
            this.splitContainer.Panel2.Controls.Add(this.doorDetails);
            this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
            this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
            this.splitContainer.Size = new Size(614, 307);
            this.splitContainer.SplitterDistance = 376;
            this.splitContainer.TabIndex = 5;
            // 
            // lblMessage
            // 
            this.lblMessage.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.lblMessage, "");
            this.helpProvider.SetHelpLink(this.lblMessage, "");
            this.helpProvider.SetHelpTitle(this.lblMessage, "");
            this.lblMessage.Location = new Point(0, 0);
            this.lblMessage.Name = ResourceLookup.lty(268516);
            this.lblMessage.Size = new Size(234, 307);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = ResourceLookup.lty(268534);
            this.lblMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // doorDetails
            // 
            this.doorDetails.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.doorDetails, "");
            this.helpProvider.SetHelpLink(this.doorDetails, "");
            this.helpProvider.SetHelpTitle(this.doorDetails, "");
            this.doorDetails.Location = new Point(0, 0);
            this.doorDetails.Margin = new Padding(3, 4, 3, 4);
            this.doorDetails.Name = ResourceLookup.lty(268696);
            this.doorDetails.Editable = true;
            this.doorDetails.Size = new Size(234, 307);
            this.doorDetails.TabIndex = 0;
            // 
            // tlpHeader
            // 
            this.tlpHeader.ColumnCount = 2;
            this.tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            this.tlpHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            this.tlpHeader.Controls.Add(this.lblName, 0, 0);
            this.tlpHeader.Controls.Add(this.txtName, 1, 0);
            this.tlpHeader.Controls.Add(this.txtDescription, 1, 1);
            this.tlpHeader.Controls.Add(this.lblDescription, 0, 1);
            this.tlpHeader.Dock = DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.tlpHeader, "");
            this.helpProvider.SetHelpLink(this.tlpHeader, "");
            this.helpProvider.SetHelpTitle(this.tlpHeader, "");
            this.tlpHeader.Location = new Point(5, 5);
            this.tlpHeader.Name = ResourceLookup.lty(268744);
            this.tlpHeader.RowCount = 2;
            this.tlpHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpHeader.Size = new Size(614, 63);
            this.tlpHeader.TabIndex = 6;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // ReductionFactorDialog
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(624, 450);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.tsFactors);
            this.Controls.Add(this.tlpHeader);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = ResourceLookup.lty(268782);
            this.Text = ResourceLookup.lty(268832);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.tlpHeader, 0);
            this.Controls.SetChildIndex(this.tsFactors, 0);
            this.Controls.SetChildIndex(this.splitContainer, 0);
            this.tsFactors.ResumeLayout(false);
            this.tsFactors.PerformLayout();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.tlpHeader.ResumeLayout(false);
            this.tlpHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Открытые методы

        /// <summary>
        /// Диалоговое окно для редактирования списка коэффициентов
        /// </summary>
        /// <param name="factors"></param>
        /// <param name="match"></param>
        /// <returns></returns>
        public static Boolean EditFactors(SP37_13330_2012ReductionFactors factors, Predicate<String> match)
        {
            // Returns true only when the dialog closes with OK; the using block disposes the form
            // either way.
            using (ReductionFactorDialog form = new ReductionFactorDialog
            {
                factors = factors,
                match = match,
            })
                return form.ShowDialog() == DialogResult.OK;
        }

        #endregion
    }
}
