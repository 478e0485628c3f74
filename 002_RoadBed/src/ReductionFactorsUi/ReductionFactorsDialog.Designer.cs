using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ReductionFactorInput;

namespace ReductionFactorsUi
{
  internal partial class ReductionFactorsDialog
  {
    #region Поля

    private System.ComponentModel.IContainer components = null;

    private System.Windows.Forms.SplitContainer splitContainer;

    private System.Windows.Forms.TreeView reductionFactorsTreeView;

    private System.Windows.Forms.ToolStrip reductionFactorsToolStrip;

    private System.Windows.Forms.ToolStripButton newCollectionToolStripButton;

    private System.Windows.Forms.ToolStripButton deleteReductionFactorsCollectionToolStripButton;

    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

    private System.Windows.Forms.ToolStripButton newReductionFactorToolStripButton;

    private System.Windows.Forms.ToolStripButton deleteReductionFactorToolStripButton;

    private HelpTooltips.HelpProvider helpProvider;

    private System.Windows.Forms.PropertyGrid reductionFactorsPropertyGrid;

    private ReductionFactorEditor reductionFactorPropertyGrid;

    private System.Windows.Forms.Label messageLabel;

    #endregion Поля


    #region Методы

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region InitializeComponent

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    private void InitializeComponent()
    {
      ComponentResourceManager resources = new ComponentResourceManager(typeof(ReductionFactorsDialog));
      this.splitContainer = new System.Windows.Forms.SplitContainer();
      this.reductionFactorsTreeView = new System.Windows.Forms.TreeView();
      this.messageLabel = new System.Windows.Forms.Label();
      this.reductionFactorPropertyGrid = new ReductionFactorEditor();
      this.reductionFactorsPropertyGrid = new System.Windows.Forms.PropertyGrid();
      this.reductionFactorsToolStrip = new System.Windows.Forms.ToolStrip();
      this.newCollectionToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.deleteReductionFactorsCollectionToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.newReductionFactorToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.deleteReductionFactorToolStripButton = new System.Windows.Forms.ToolStripButton();
      this.helpProvider = new HelpTooltips.HelpProvider();
      this.splitContainer.Panel1.SuspendLayout();
      this.splitContainer.Panel2.SuspendLayout();
      this.splitContainer.SuspendLayout();
      this.reductionFactorsToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // buttonPanel
      // 
      this.helpProvider.SetHelpDescription(this.buttonPanel, "");
      this.helpProvider.SetHelpLink(this.buttonPanel, "");
      this.helpProvider.SetHelpTitle(this.buttonPanel, "");
      this.buttonPanel.Location = new System.Drawing.Point(2, 371);
      this.buttonPanel.Size = new System.Drawing.Size(645, 45);
      // 
      // splitContainer
      // 
      this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.splitContainer, "");
      this.helpProvider.SetHelpLink(this.splitContainer, "");
      this.helpProvider.SetHelpTitle(this.splitContainer, "");
      this.splitContainer.Location = new System.Drawing.Point(2, 27);
      this.splitContainer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.splitContainer.Name = "splitContainer";
      // 
      // splitContainer.Panel1
      // 
      this.splitContainer.Panel1.Controls.Add(this.reductionFactorsTreeView);
      this.helpProvider.SetHelpDescription(this.splitContainer.Panel1, "");
      this.helpProvider.SetHelpLink(this.splitContainer.Panel1, "");
      this.helpProvider.SetHelpTitle(this.splitContainer.Panel1, "");
      // 
      // splitContainer.Panel2
      // 
      this.splitContainer.Panel2.Controls.Add(this.messageLabel);
      this.splitContainer.Panel2.Controls.Add(this.reductionFactorPropertyGrid);
      this.splitContainer.Panel2.Controls.Add(this.reductionFactorsPropertyGrid);
      this.helpProvider.SetHelpDescription(this.splitContainer.Panel2, "");
      this.helpProvider.SetHelpLink(this.splitContainer.Panel2, "");
      this.helpProvider.SetHelpTitle(this.splitContainer.Panel2, "");
      this.splitContainer.Size = new System.Drawing.Size(645, 344);
      this.splitContainer.SplitterDistance = 358;
      this.splitContainer.SplitterWidth = 5;
      this.splitContainer.TabIndex = 8;
      // 
      // reductionFactorsTreeView
      // 
      this.reductionFactorsTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.reductionFactorsTreeView, "");
      this.helpProvider.SetHelpLink(this.reductionFactorsTreeView, "");
      this.helpProvider.SetHelpTitle(this.reductionFactorsTreeView, "");
      this.reductionFactorsTreeView.HideSelection = false;
      this.reductionFactorsTreeView.Location = new System.Drawing.Point(0, 0);
      this.reductionFactorsTreeView.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.reductionFactorsTreeView.Name = "reductionFactorsTreeView";
      this.reductionFactorsTreeView.Size = new System.Drawing.Size(358, 344);
      this.reductionFactorsTreeView.TabIndex = 0;
      this.reductionFactorsTreeView.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.reductionFactorsTreeView_BeforeSelect);
      this.reductionFactorsTreeView.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.reductionFactorsTreeView_AfterSelect);
      // 
      // messageLabel
      // 
      this.messageLabel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.messageLabel, "");
      this.helpProvider.SetHelpLink(this.messageLabel, "");
      this.helpProvider.SetHelpTitle(this.messageLabel, "");
      this.messageLabel.Location = new System.Drawing.Point(0, 0);
      this.messageLabel.Name = "messageLabel";
      this.messageLabel.Size = new System.Drawing.Size(282, 344);
      this.messageLabel.TabIndex = 2;
      this.messageLabel.Text = "Выберите продольный уклон для редактирования";
      this.messageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // reductionFactorPropertyGrid
      // 
      this.reductionFactorPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.reductionFactorPropertyGrid, "");
      this.helpProvider.SetHelpLink(this.reductionFactorPropertyGrid, "");
      this.helpProvider.SetHelpTitle(this.reductionFactorPropertyGrid, "");
      this.reductionFactorPropertyGrid.Location = new System.Drawing.Point(0, 0);
      this.reductionFactorPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.reductionFactorPropertyGrid.Name = "reductionFactorPropertyGrid";
      this.reductionFactorPropertyGrid.Size = new System.Drawing.Size(282, 344);
      this.reductionFactorPropertyGrid.TabIndex = 1;
      // 
      // reductionFactorsPropertyGrid
      // 
      this.reductionFactorsPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.helpProvider.SetHelpDescription(this.reductionFactorsPropertyGrid, "");
      this.helpProvider.SetHelpLink(this.reductionFactorsPropertyGrid, "");
      this.helpProvider.SetHelpTitle(this.reductionFactorsPropertyGrid, "");
      this.reductionFactorsPropertyGrid.Location = new System.Drawing.Point(0, 0);
      this.reductionFactorsPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
      this.reductionFactorsPropertyGrid.Name = "reductionFactorsPropertyGrid";
      this.reductionFactorsPropertyGrid.Size = new System.Drawing.Size(282, 344);
      this.reductionFactorsPropertyGrid.TabIndex = 0;
      this.reductionFactorsPropertyGrid.ToolbarVisible = false;
      this.reductionFactorsPropertyGrid.PropertyValueChanged += new System.Windows.Forms.PropertyValueChangedEventHandler(this.reductionFactorPropertyGrid_PropertyValueChanged);
      // 
      // reductionFactorsToolStrip
      // 
      this.helpProvider.SetHelpDescription(this.reductionFactorsToolStrip, "");
      this.helpProvider.SetHelpLink(this.reductionFactorsToolStrip, "");
      this.helpProvider.SetHelpTitle(this.reductionFactorsToolStrip, "");
      this.reductionFactorsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newCollectionToolStripButton,
            this.deleteReductionFactorsCollectionToolStripButton,
            this.toolStripSeparator1,
            this.newReductionFactorToolStripButton,
            this.deleteReductionFactorToolStripButton});
      this.reductionFactorsToolStrip.Location = new System.Drawing.Point(2, 2);
      this.reductionFactorsToolStrip.Name = "reductionFactorsToolStrip";
      this.reductionFactorsToolStrip.ShowItemToolTips = false;
      this.reductionFactorsToolStrip.Size = new System.Drawing.Size(645, 25);
      this.reductionFactorsToolStrip.TabIndex = 0;
      this.reductionFactorsToolStrip.Text = "reductionFactorsToolStrip";
      // 
      // addReductionFactorsCollectionToolStripButton
      // 
      this.newCollectionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.newCollectionToolStripButton.Image = RoadBed.Properties.Resources.add_coefficient_group;
      this.newCollectionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.helpProvider.SetHelpDescription(this.newCollectionToolStripButton, "");
      this.helpProvider.SetHelpLink(this.newCollectionToolStripButton, "");
      this.helpProvider.SetHelpTitle(this.newCollectionToolStripButton, "");
      this.newCollectionToolStripButton.Name = "newReductionFactorsCollectionToolStripButton";
      this.newCollectionToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.newCollectionToolStripButton.Text = "newReductionFactorsCollectionToolStripButton";
      this.newCollectionToolStripButton.ToolTipText = "Добавить новую группу продольных уклонов";
      this.newCollectionToolStripButton.Click += new System.EventHandler(this.AddReductionFactorsCollectionToolStripButton_Click);
      // 
      // deleteReductionFactorsCollectionToolStripButton
      // 
      this.deleteReductionFactorsCollectionToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.helpProvider.SetHelpDescription(this.deleteReductionFactorsCollectionToolStripButton, "");
      this.helpProvider.SetHelpLink(this.deleteReductionFactorsCollectionToolStripButton, "");
      this.helpProvider.SetHelpTitle(this.deleteReductionFactorsCollectionToolStripButton, "");
      this.deleteReductionFactorsCollectionToolStripButton.Image = RoadBed.Properties.Resources.remove_coefficient_group;
      this.deleteReductionFactorsCollectionToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.deleteReductionFactorsCollectionToolStripButton.Name = "DeleteReductionFactorsCollectionToolStripButton";
      this.deleteReductionFactorsCollectionToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.deleteReductionFactorsCollectionToolStripButton.Text = "DeleteReductionFactorsCollectionToolStripButton";
      this.deleteReductionFactorsCollectionToolStripButton.Click += new System.EventHandler(this.DeleteReductionFactorsCollectionToolStripButton_Click);
      // 
      // toolStripSeparator1
      // 
      this.helpProvider.SetHelpDescription(this.toolStripSeparator1, "");
      this.helpProvider.SetHelpLink(this.toolStripSeparator1, "");
      this.helpProvider.SetHelpTitle(this.toolStripSeparator1, "");
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
      // 
      // addReductionFactorToolStripButton
      // 
      this.newReductionFactorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.helpProvider.SetHelpDescription(this.newReductionFactorToolStripButton, "");
      this.helpProvider.SetHelpLink(this.newReductionFactorToolStripButton, "");
      this.helpProvider.SetHelpTitle(this.newReductionFactorToolStripButton, "");
      this.newReductionFactorToolStripButton.Image = RoadBed.Properties.Resources.add_coefficient;
      this.newReductionFactorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.newReductionFactorToolStripButton.Name = "newReductionFactorToolStripButton";
      this.newReductionFactorToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.newReductionFactorToolStripButton.Text = "newReductionFactorToolStripButton";
      this.newReductionFactorToolStripButton.Click += new System.EventHandler(this.AddReductionFactorToolStripButton_Click);
      // 
      // deleteReductionFactorToolStripButton
      // 
      this.deleteReductionFactorToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.helpProvider.SetHelpDescription(this.deleteReductionFactorToolStripButton, "");
      this.helpProvider.SetHelpLink(this.deleteReductionFactorToolStripButton, "");
      this.helpProvider.SetHelpTitle(this.deleteReductionFactorToolStripButton, "");
      this.deleteReductionFactorToolStripButton.Image = RoadBed.Properties.Resources.remove_coefficient;
      this.deleteReductionFactorToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.deleteReductionFactorToolStripButton.Name = "DeleteReductionFactorToolStripButton";
      this.deleteReductionFactorToolStripButton.Size = new System.Drawing.Size(23, 22);
      this.deleteReductionFactorToolStripButton.Text = "DeleteReductionFactorToolStripButton";
      this.deleteReductionFactorToolStripButton.Click += new System.EventHandler(this.DeleteReductionFactorToolStripButton_Click);
      // 
      // helpProvider
      // 
      this.helpProvider.BasePath = "";
      // 
      // ReductionFactorsDialog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(649, 418);
      this.Controls.Add(this.splitContainer);
      this.Controls.Add(this.reductionFactorsToolStrip);
      this.helpProvider.SetHelpDescription(this, "");
      this.helpProvider.SetHelpLink(this, "");
      this.helpProvider.SetHelpTitle(this, "");
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "SP37_13330_2012ReductionFactors";
      this.Padding = new System.Windows.Forms.Padding(2);
      this.Text = "Редактор продольных уклонов";
      this.Controls.SetChildIndex(this.buttonPanel, 0);
      this.Controls.SetChildIndex(this.reductionFactorsToolStrip, 0);
      this.Controls.SetChildIndex(this.splitContainer, 0);
      this.splitContainer.Panel1.ResumeLayout(false);
      this.splitContainer.Panel2.ResumeLayout(false);
      this.splitContainer.ResumeLayout(false);
      this.reductionFactorsToolStrip.ResumeLayout(false);
      this.reductionFactorsToolStrip.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion InitializeComponent

    #endregion Методы
  }
}
