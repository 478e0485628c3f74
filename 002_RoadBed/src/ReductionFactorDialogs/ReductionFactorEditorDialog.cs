/*
 * A modal editor for a named catalogue of reduction factors. ShowEditor hands in the collection
 * and an optional catalogue-name checker. DoInit then fills the tree with one node per entry,
 * using the key as the node text and the factor object as the tag, and selects the first node. The
 * side editor control shows the selected factor. Before the selection moves and on commit,
 * RefreshCoef writes the editor's values back and may rename the key; if it fails, the move or
 * commit is refused. Add and remove change the collection and the tree together, so node text
 * stays equal to the collection key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Loadings.Editing;
using Messages;
using RoadBed.Ui.ReductionDialogs;
using Ui.BaseDialogs;


namespace ReductionFactorDialogs
{
    using Loadings = RoadBed.Calculations.Loadings;

    /// <summary>
    /// Диалог управления коэффициентами.
    /// </summary>
    internal class ReductionFactorEditorDialog : BaseDialog
    {
        /// <summary>
        /// Set only by ShowEditor and may be null, in which case DoCommit skips the catalogue-name
        /// check; a true result means the entered name is taken.
        /// </summary>
        private Predicate<string> m_nameChecker;

        /// <summary>
        /// Null until ShowEditor assigns it, yet DoInit and every handler dereference it, so the
        /// dialog has to be opened through ShowEditor.
        /// </summary>
        private RoadBed.Calculations.Loadings.ReductionFactors rfsColl = null;

        private IContainer components = null;
        private ToolStrip tsBaseButtons;
        private ToolStripButton tsbAddCoef;
        private ToolStripButton tsbRemCoef;
        private TreeView tvCoefList;
        private TextBox tbDescription;
        private Label label2;
        private TextBox tbCatalogName;
        private Label label1;
        private SplitContainer scMainDivider;
        private TableLayoutPanel TableLayout;
        private HelpTooltips.HelpProvider helpProvider;
        private ReductionFactorEditor rfControl;
        private Label lEmptyState;

        /// <summary>
        /// Обработчик нажатия на кнопку "Создать"
        /// </summary>
        private void tsbAddCoef_Click(object sender, EventArgs e)
        {
            string name = RoadBed.Properties.Resources.sDefaultNewReductionFactorName;

            // Picks the first free name by appending a space, a counter and a closing parenthesis,
            // e.g. if the base name and the name with 1 are taken, the loop stops at counter 2.
            int nameCounter=0;
            // Проверка на уникальность имени добавляемого коэфициента
            while(rfsColl.ContainsKey(name))
            {
                name = RoadBed.Properties.Resources.sDefaultNewReductionFactorName + " " + ++nameCounter + ")";
            }

            // A new factor starts with a user value of 0.0 that is marked as set.
            Loadings.ReductionFactor rf = new Loadings.ReductionFactor();
            rf.UserValue= 0.0;
            rf.HasUserValue= true;
            // The sub-dialog may change the name through ref and uses IsRFName to reject
            // duplicates; only on a true result does the factor enter the collection and the tree,
            // and the new node is not selected.
            if (ReductionFactorDialog.ShowReductionDialog(new Predicate<string>(IsRFName), rf, ref name))
            {
                rfsColl.Add(name, rf);
                tvCoefList.Nodes.Add(name).Tag = rf;
            }
        }

        /// <summary> Проверка имя коэффициента на существование в каталоге. 
        /// </summary>
        private bool IsRFName(string text)
        {
            return rfsColl.ContainsKey(text);
        }
        /// <summary>
        /// Обработчик нажатия на кнопку "Удалить"
        /// </summary>
        private void tsbRemCoef_Click(object sender, EventArgs e)
        {
            if (tvCoefList.SelectedNode != null) 
            {
                // The tree node is removed only if the collection removal by node text succeeded,
                // so a node whose text no longer matches a key stays visible.
                if (MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sDeleteReductionFactor, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    if (rfsColl.Remove(tvCoefList.SelectedNode.Text))
                        tvCoefList.Nodes.Remove(tvCoefList.SelectedNode);
            }
        }

        /// <summary>
        /// Обновить состояние элементов управления.
        /// </summary>
        private void RefreshControlsState()
        {
            // Toggles between the empty-state label and the editor so exactly one of them is
            // visible; remove is only possible with a selection.
            TreeNode node = this.tvCoefList.SelectedNode;
            // Если узел не выбран, показать только сообщение о том, что коэффициент не выбран
            if (node == null)
            {
                // With no selection the add button stays enabled, so a new factor can still be
                // created from an empty catalogue through this button.
                this.tsbAddCoef.Enabled = true;
                this.tsbRemCoef.Enabled = false;
                this.lEmptyState.Visible = true;
                this.rfControl.Visible = false;
            }
            // Если узел выбран, показать редактируемый коэффициент
            else
            {
                this.tsbAddCoef.Enabled = true;
                this.tsbRemCoef.Enabled = true;
                this.lEmptyState.Visible = false;
                this.rfControl.Visible = true;
            }
        }
        /// <summary>
        /// Обработчик события выделения
        /// </summary>
        private void tvCoefList_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Untagged nodes skip loading, but the controls are still refreshed.
            if (e.Node.Tag != null)
            {
                RoadBed.Calculations.Loadings.ReductionFactor rf = (RoadBed.Calculations.Loadings.ReductionFactor)e.Node.Tag;
                this.rfControl.LoadFactor(rf, e.Node.Text);
            }
            RefreshControlsState();
        }
        public ReductionFactorEditorDialog()
        {
            this.rfsColl = null;
            this.components = null;
            InitializeComponent();
        }
        protected override void DoInit()
        {
            base.DoInit();
            // Relies on ShowEditor having assigned the collection before the dialog is shown.
            this.tbCatalogName.Text = rfsColl.Name;
            this.tbDescription.Text = rfsColl.Description;
            // Отменить перерисовку дерева
            this.tvCoefList.BeginUpdate();
            try
            {
                // Очистить дерево
                this.tvCoefList.Nodes.Clear();
                // The first node added becomes the selection because SelectedNode is still null
                // only at that point.
                foreach (KeyValuePair<string, Loadings.ReductionFactor> item in rfsColl)
                {
                    // Создать узел
                    TreeNode node = this.tvCoefList.Nodes.Add(item.Key);
                    node.Tag = item.Value;
                    // Если еще не задано текущее значение узла дерева
                    if (this.tvCoefList.SelectedNode == null)
                        // Задать текущим узлом данный
                        this.tvCoefList.SelectedNode = node;
                }
            }
            finally
            {
                // Восновить перерисовку дерева
                this.tvCoefList.EndUpdate();
            }
            // Обновить состояние формы
            RefreshControlsState();
        }
        /// <summary>
        /// Применить изменения коэффициента узла.
        /// </summary>
        private bool RefreshCoef(TreeNode node)
        {
            // A null node has nothing to apply and counts as success, which lets the first
            // selection and a commit with no selection proceed.
            if ((node != null))
            {
                Loadings.ReductionFactor rf = (RoadBed.Calculations.Loadings.ReductionFactor)node.Tag;
                string text;
                //   вызвать обработчик проверки имени с параметром - логическое выражение
                if (rfControl.TryApply(name => rfsColl.ContainsKey(name) && !name.Equals(node.Text), rf, out text))
                {
                    // Если введенное имя НЕ совпадает с первоначальным 
                    if (!text.Equals(node.Text))
                    {
                        // Renaming moves the same object to the new key and updates the node text,
                        // e.g. "A" to "B": key "A" removed, "B" added, node text "B", so later
                        // removal by text still finds it.
                        rfsColl.Remove(node.Text);
                        rfsColl[text] = rf;
                        node.Text = text;
                    }
                }
                else
                    return false;
            }
            return true;
        }


        protected override bool DoCommit()
        {
            // The selected factor is applied first; if that fails, the result is whatever the base
            // class's DoCommit returns.
            if (RefreshCoef(tvCoefList.SelectedNode))
            {
                // Установить значения коэффициентам
                if (m_nameChecker != null && m_nameChecker(tbCatalogName.Text))
                {
                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorNameExist, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // Name and description reach the collection only here, after the name check
                // passed.
                rfsColl.Name = tbCatalogName.Text;
                rfsColl.Description = tbDescription.Text;
                return true;
            }
            return base.DoCommit();
        }

        /// <summary> Вызов редактирования каталога коэффициентов
        /// </summary>
        public static bool ShowEditor(Loadings.ReductionFactors collection, Predicate<string> match)
        {
            // The fields are set before ShowDialog so DoInit sees them; additions, removals and
            // applied factor edits change the passed collection as they happen, so a result other
            // than OK does not undo them.
            using (ReductionFactorEditorDialog dialog = new ReductionFactorEditorDialog())
            {
                dialog.rfsColl = collection;
                dialog.m_nameChecker = match;
                return dialog.ShowDialog() == DialogResult.OK;
            }
        }

        private void tvCoefList_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Keeps the user on the current node while its editor values cannot be applied, e.g.
            // when the name collides with another factor.
            e.Cancel = !RefreshCoef(tvCoefList.SelectedNode);
        }
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        #region Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tsBaseButtons = new System.Windows.Forms.ToolStrip();
            this.tsbAddCoef = new System.Windows.Forms.ToolStripButton();
            this.tsbRemCoef = new System.Windows.Forms.ToolStripButton();
            this.tvCoefList = new System.Windows.Forms.TreeView();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tbCatalogName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.scMainDivider = new System.Windows.Forms.SplitContainer();
            this.lEmptyState = new System.Windows.Forms.Label();
            this.rfControl = new ReductionFactorEditor();
            this.TableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.tsBaseButtons.SuspendLayout();
            this.scMainDivider.Panel1.SuspendLayout();
            this.scMainDivider.Panel2.SuspendLayout();
            this.scMainDivider.SuspendLayout();
            this.TableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this.helpProvider.SetHelpDescription(this.buttonPanel, "");
            this.helpProvider.SetHelpLink(this.buttonPanel, "");
            this.helpProvider.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new System.Drawing.Point(5, 400);
            this.buttonPanel.Size = new System.Drawing.Size(614, 45);
            // 
            // tsBaseButtons
            // 
            this.helpProvider.SetHelpDescription(this.tsBaseButtons, "");
            this.helpProvider.SetHelpLink(this.tsBaseButtons, "");
            this.helpProvider.SetHelpTitle(this.tsBaseButtons, "");
            this.tsBaseButtons.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbAddCoef,
            this.tsbRemCoef});
            this.tsBaseButtons.Location = new System.Drawing.Point(5, 68);
            this.tsBaseButtons.Name = "tsBaseButtons";
            this.tsBaseButtons.ShowItemToolTips = false;
            this.tsBaseButtons.Size = new System.Drawing.Size(614, 25);
            this.tsBaseButtons.TabIndex = 1;
            this.tsBaseButtons.Text = "toolStrip1";
            // 
            // tsbAddCoef
            // 
            this.tsbAddCoef.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbAddCoef, "");
            this.helpProvider.SetHelpLink(this.tsbAddCoef, "");
            this.helpProvider.SetHelpTitle(this.tsbAddCoef, "");
            this.tsbAddCoef.Image = global::RoadBed.Properties.Resources.add_coefficient;
            this.tsbAddCoef.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbAddCoef.Name = "tsbAddCoef";
            this.tsbAddCoef.Size = new System.Drawing.Size(23, 22);
            this.tsbAddCoef.Text = "Добавить коэффициенты";
            this.tsbAddCoef.Click += new System.EventHandler(this.tsbAddCoef_Click);
            // 
            // tsbRemCoef
            // 
            this.tsbRemCoef.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.helpProvider.SetHelpDescription(this.tsbRemCoef, "");
            this.helpProvider.SetHelpLink(this.tsbRemCoef, "");
            this.helpProvider.SetHelpTitle(this.tsbRemCoef, "");
            this.tsbRemCoef.Image = global::RoadBed.Properties.Resources.remove_coefficient;
            this.tsbRemCoef.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbRemCoef.Name = "tsbRemCoef";
            this.tsbRemCoef.Size = new System.Drawing.Size(23, 22);
            this.tsbRemCoef.Text = "Удалить коэффициенты";
            this.tsbRemCoef.Click += new System.EventHandler(this.tsbRemCoef_Click);
            // 
            // tvCoefList
            // 
            this.tvCoefList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tvCoefList, "");
            this.helpProvider.SetHelpLink(this.tvCoefList, "");
            this.helpProvider.SetHelpTitle(this.tvCoefList, "");
            this.tvCoefList.HideSelection = false;
            this.tvCoefList.Location = new System.Drawing.Point(0, 0);
            this.tvCoefList.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tvCoefList.Name = "tvCoefList";
            this.tvCoefList.Size = new System.Drawing.Size(376, 307);
            this.tvCoefList.TabIndex = 2;
            this.tvCoefList.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.tvCoefList_BeforeSelect);
            this.tvCoefList.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.tvCoefList_AfterSelect);
            // 
            // tbDescription
            // 
            this.tbDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tbDescription, "");
            this.helpProvider.SetHelpLink(this.tbDescription, "");
            this.helpProvider.SetHelpTitle(this.tbDescription, "");
            this.tbDescription.Location = new System.Drawing.Point(125, 34);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(486, 23);
            this.tbDescription.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.label2, "");
            this.helpProvider.SetHelpLink(this.label2, "");
            this.helpProvider.SetHelpTitle(this.label2, "");
            this.label2.Location = new System.Drawing.Point(3, 31);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(116, 32);
            this.label2.TabIndex = 2;
            this.label2.Text = "Описание";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbCatalogName
            // 
            this.tbCatalogName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tbCatalogName, "");
            this.helpProvider.SetHelpLink(this.tbCatalogName, "");
            this.helpProvider.SetHelpTitle(this.tbCatalogName, "");
            this.tbCatalogName.Location = new System.Drawing.Point(125, 3);
            this.tbCatalogName.Name = "tbCatalogName";
            this.tbCatalogName.Size = new System.Drawing.Size(486, 23);
            this.tbCatalogName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.label1, "");
            this.helpProvider.SetHelpLink(this.label1, "");
            this.helpProvider.SetHelpTitle(this.label1, "");
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 31);
            this.label1.TabIndex = 0;
            this.label1.Text = "Имя";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // scMainDivider
            // 
            this.scMainDivider.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.scMainDivider, "");
            this.helpProvider.SetHelpLink(this.scMainDivider, "");
            this.helpProvider.SetHelpTitle(this.scMainDivider, "");
            this.scMainDivider.Location = new System.Drawing.Point(5, 93);
            this.scMainDivider.Name = "scMainDivider";
            // 
            // scMainDivider.Panel1
            // 
            this.scMainDivider.Panel1.Controls.Add(this.tvCoefList);
            this.helpProvider.SetHelpDescription(this.scMainDivider.Panel1, "");
            this.helpProvider.SetHelpLink(this.scMainDivider.Panel1, "");
            this.helpProvider.SetHelpTitle(this.scMainDivider.Panel1, "");
            // 
            // scMainDivider.Panel2
            // 
            this.scMainDivider.Panel2.Controls.Add(this.lEmptyState);
            this.scMainDivider.Panel2.Controls.Add(this.rfControl);
            this.helpProvider.SetHelpDescription(this.scMainDivider.Panel2, "");
            this.helpProvider.SetHelpLink(this.scMainDivider.Panel2, "");
            this.helpProvider.SetHelpTitle(this.scMainDivider.Panel2, "");
            this.scMainDivider.Size = new System.Drawing.Size(614, 307);
            this.scMainDivider.SplitterDistance = 376;
            this.scMainDivider.TabIndex = 5;
            // 
            // lEmptyState
            // 
            this.lEmptyState.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.lEmptyState, "");
            this.helpProvider.SetHelpLink(this.lEmptyState, "");
            this.helpProvider.SetHelpTitle(this.lEmptyState, "");
            this.lEmptyState.Location = new System.Drawing.Point(0, 0);
            this.lEmptyState.Name = "lEmptyState";
            this.lEmptyState.Size = new System.Drawing.Size(234, 307);
            this.lEmptyState.TabIndex = 1;
            this.lEmptyState.Text = "Коэффициент не выбран";
            this.lEmptyState.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rfControl
            // 
            this.rfControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.rfControl, "");
            this.helpProvider.SetHelpLink(this.rfControl, "");
            this.helpProvider.SetHelpTitle(this.rfControl, "");
            this.rfControl.Location = new System.Drawing.Point(0, 0);
            this.rfControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rfControl.Name = "rfControl";
            this.rfControl.SetEditMode(false);
            this.rfControl.Size = new System.Drawing.Size(234, 307);
            this.rfControl.TabIndex = 0;
            // 
            // TableLayout
            // 
            this.TableLayout.ColumnCount = 2;
            this.TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.TableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.TableLayout.Controls.Add(this.label1, 0, 0);
            this.TableLayout.Controls.Add(this.tbCatalogName, 1, 0);
            this.TableLayout.Controls.Add(this.tbDescription, 1, 1);
            this.TableLayout.Controls.Add(this.label2, 0, 1);
            this.TableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.TableLayout, "");
            this.helpProvider.SetHelpLink(this.TableLayout, "");
            this.helpProvider.SetHelpTitle(this.TableLayout, "");
            this.TableLayout.Location = new System.Drawing.Point(5, 5);
            this.TableLayout.Name = "TableLayout";
            this.TableLayout.RowCount = 2;
            this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TableLayout.Size = new System.Drawing.Size(614, 63);
            this.TableLayout.TabIndex = 6;
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // ReductionFactorsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 450);
            this.Controls.Add(this.scMainDivider);
            this.Controls.Add(this.tsBaseButtons);
            this.Controls.Add(this.TableLayout);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = "ReductionFactorsDialog";
            this.Text = "Каталог коэффициентов";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.TableLayout, 0);
            this.Controls.SetChildIndex(this.tsBaseButtons, 0);
            this.Controls.SetChildIndex(this.scMainDivider, 0);
            this.tsBaseButtons.ResumeLayout(false);
            this.tsBaseButtons.PerformLayout();
            this.scMainDivider.Panel1.ResumeLayout(false);
            this.scMainDivider.Panel2.ResumeLayout(false);
            this.scMainDivider.ResumeLayout(false);
            this.TableLayout.ResumeLayout(false);
            this.TableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
