using System;
using System.Drawing;
using System.Windows.Forms;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using System.ComponentModel;
using ReductionFactorUi2;

namespace RoadBed.Loadings.Editing
{
    partial class LoadingsPage
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox reductionFactorsGroupBox;
        private TextBox loadNuTextBox;
        private TextBox wideDesignLoadDesignTextBox;
        private TextBox wideDesignLoadAsIsTextBox;
        private TextBox loadNuRlsTextBox;
        private System.Windows.Forms.ComboBox loadingComboBox;
        private Label wideDesignLoadDesignLabel;
        private Label wideDesignLoadAsIsLabel;
        private Label loadNuRlsLabel;
        private CheckBox liveLoadOnWidthCheckBox;
        private Label loadingLabel;
        private Label loadPRlsLabel;
        private TextBox loadPRlsTextBox;
        private Label loadPLabel;
        private TextBox loadPTextBox;
        private TextBox wideLiveLoadTextBox;
        private Label wideLiveLoadLabel;
        private TableLayoutPanel layoutPanel;
        private HelpTooltips.HelpProvider helpProvider;
        private fq.ClickableLabel loadingHelpLabel;
        private fq.ClickableLabel loadPHelpLabel;
        private fq.ClickableLabel loadPRlsHelpLabel;
        private fq.ClickableLabel loadNuHelpLabel;
        private fq.ClickableLabel loadNuRlsHelpLabel;
        private fq.ClickableLabel wideDesignLoadAsIsHelpLabel;
        private fq.ClickableLabel wideDesignLoadDesignHelpLabel;
        private fq.ClickableLabel wideLiveLoadHelpLabel;
        private ReductionFactorEditor reductionFactorEditor;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public LoadingsPage(Documents.CalculationDocument document)
            : base(document)
        {
            components = null;
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.reductionFactorsGroupBox = new System.Windows.Forms.GroupBox();
            this.reductionFactorEditor = new ReductionFactorEditor();
            this.loadingComboBox = new System.Windows.Forms.ComboBox();
            this.wideDesignLoadDesignLabel = new System.Windows.Forms.Label();
            this.wideDesignLoadAsIsLabel = new System.Windows.Forms.Label();
            this.loadNuRlsLabel = new System.Windows.Forms.Label();
            this.liveLoadOnWidthCheckBox = new System.Windows.Forms.CheckBox();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.wideLiveLoadTextBox = new System.Windows.Forms.TextBox();
            this.wideLiveLoadLabel = new System.Windows.Forms.Label();
            this.wideDesignLoadDesignTextBox = new System.Windows.Forms.TextBox();
            this.wideDesignLoadAsIsTextBox = new System.Windows.Forms.TextBox();
            this.loadNuTextBox = new System.Windows.Forms.TextBox();
            this.loadNuRlsTextBox = new System.Windows.Forms.TextBox();
            this.loadPRlsLabel = new System.Windows.Forms.Label();
            this.loadPRlsTextBox = new System.Windows.Forms.TextBox();
            this.loadPLabel = new System.Windows.Forms.Label();
            this.loadPTextBox = new System.Windows.Forms.TextBox();
            this.loadingHelpLabel = new fq.ClickableLabel();
            this.loadPHelpLabel = new fq.ClickableLabel();
            this.loadPRlsHelpLabel = new fq.ClickableLabel();
            this.loadNuHelpLabel = new fq.ClickableLabel();
            this.loadNuRlsHelpLabel = new fq.ClickableLabel();
            this.wideDesignLoadAsIsHelpLabel = new fq.ClickableLabel();
            this.wideDesignLoadDesignHelpLabel = new fq.ClickableLabel();
            this.wideLiveLoadHelpLabel = new fq.ClickableLabel();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.reductionFactorsGroupBox.SuspendLayout();
            this.layoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // reductionFactorsGroupBox
            // 
            this.reductionFactorsGroupBox.Controls.Add(this.reductionFactorEditor);
            this.reductionFactorsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.reductionFactorsGroupBox, "");
            this.helpProvider.SetHelpLink(this.reductionFactorsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.reductionFactorsGroupBox, "");
            this.reductionFactorsGroupBox.Location = new System.Drawing.Point(5, 221);
            this.reductionFactorsGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reductionFactorsGroupBox.Name = Localization.ResourceLookup.lty(493446);
            this.reductionFactorsGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reductionFactorsGroupBox.Size = new System.Drawing.Size(714, 254);
            this.reductionFactorsGroupBox.TabIndex = 20;
            this.reductionFactorsGroupBox.TabStop = false;
            this.reductionFactorsGroupBox.Text = Localization.ResourceLookup.lty(493466);
            // 
            // reductionFactorEditor
            // 
            this.reductionFactorEditor.SetSaveAction(null);
            this.reductionFactorEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reductionFactorEditor.SetFactorNameProvider(null);
            this.helpProvider.SetHelpDescription(this.reductionFactorEditor, Localization.ResourceLookup.lty(493598));
            this.helpProvider.SetHelpLink(this.reductionFactorEditor, Localization.ResourceLookup.lty(493690));
            this.helpProvider.SetHelpTitle(this.reductionFactorEditor, Localization.ResourceLookup.lty(493918));
            this.reductionFactorEditor.Location = new System.Drawing.Point(3, 20);
            this.reductionFactorEditor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reductionFactorEditor.Name = Localization.ResourceLookup.lty(493968);
            this.reductionFactorEditor.Size = new System.Drawing.Size(708, 230);
            this.reductionFactorEditor.TabIndex = 0;
            this.reductionFactorEditor.Changed += new System.EventHandler(this.control_Changed);
            // 
            // loadingComboBox
            // 
            this.loadingComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.layoutPanel.SetColumnSpan(this.loadingComboBox, 3);
            this.loadingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.loadingComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.loadingComboBox, "");
            this.helpProvider.SetHelpLink(this.loadingComboBox, "");
            this.helpProvider.SetHelpTitle(this.loadingComboBox, "");
            this.loadingComboBox.Items.AddRange(new object[]
            {
                Localization.ResourceLookup.lty(494020),
                Localization.ResourceLookup.lty(494042),
                Localization.ResourceLookup.lty(494064),
                Localization.ResourceLookup.lty(494086),
                Localization.ResourceLookup.lty(494108)
            });
            this.loadingComboBox.Location = new System.Drawing.Point(330, 4);
            this.loadingComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.loadingComboBox.Name = Localization.ResourceLookup.lty(494132);
            this.loadingComboBox.Size = new System.Drawing.Size(350, 24);
            this.loadingComboBox.TabIndex = 11;
            this.loadingComboBox.SelectedIndexChanged += new System.EventHandler(this.loadingComboBox_SelectedIndexChanged);
            // 
            // wideDesignLoadDesignLabel
            // 
            this.wideDesignLoadDesignLabel.AutoSize = true;
            this.layoutPanel.SetColumnSpan(this.wideDesignLoadDesignLabel, 3);
            this.wideDesignLoadDesignLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.wideDesignLoadDesignLabel, "");
            this.helpProvider.SetHelpLink(this.wideDesignLoadDesignLabel, Localization.ResourceLookup.lty(494156));
            this.helpProvider.SetHelpTitle(this.wideDesignLoadDesignLabel, Localization.ResourceLookup.lty(494392));
            this.wideDesignLoadDesignLabel.Location = new System.Drawing.Point(3, 154);
            this.wideDesignLoadDesignLabel.Name = Localization.ResourceLookup.lty(494418);
            this.wideDesignLoadDesignLabel.Size = new System.Drawing.Size(350, 31);
            this.wideDesignLoadDesignLabel.TabIndex = 18;
            this.wideDesignLoadDesignLabel.Text = Localization.ResourceLookup.lty(494432);
            this.wideDesignLoadDesignLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wideDesignLoadAsIsLabel
            // 
            this.wideDesignLoadAsIsLabel.AutoSize = true;
            this.layoutPanel.SetColumnSpan(this.wideDesignLoadAsIsLabel, 4);
            this.wideDesignLoadAsIsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.wideDesignLoadAsIsLabel, "");
            this.helpProvider.SetHelpLink(this.wideDesignLoadAsIsLabel, Localization.ResourceLookup.lty(494520));
            this.helpProvider.SetHelpTitle(this.wideDesignLoadAsIsLabel, Localization.ResourceLookup.lty(494762));
            this.wideDesignLoadAsIsLabel.Location = new System.Drawing.Point(3, 123);
            this.wideDesignLoadAsIsLabel.Name = Localization.ResourceLookup.lty(494798);
            this.wideDesignLoadAsIsLabel.Size = new System.Drawing.Size(579, 31);
            this.wideDesignLoadAsIsLabel.TabIndex = 16;
            this.wideDesignLoadAsIsLabel.Text = Localization.ResourceLookup.lty(494808);
            this.wideDesignLoadAsIsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loadNuRlsLabel
            // 
            this.loadNuRlsLabel.AutoSize = true;
            this.layoutPanel.SetColumnSpan(this.loadNuRlsLabel, 3);
            this.loadNuRlsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadNuRlsLabel, "");
            this.helpProvider.SetHelpLink(this.loadNuRlsLabel, "");
            this.helpProvider.SetHelpTitle(this.loadNuRlsLabel, Localization.ResourceLookup.lty(494962));
            this.loadNuRlsLabel.Location = new System.Drawing.Point(3, 92);
            this.loadNuRlsLabel.Name = Localization.ResourceLookup.lty(495034);
            this.loadNuRlsLabel.Size = new System.Drawing.Size(350, 31);
            this.loadNuRlsLabel.TabIndex = 14;
            this.loadNuRlsLabel.Text = Localization.ResourceLookup.lty(495044);
            this.loadNuRlsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // liveLoadOnWidthCheckBox
            // 
            this.liveLoadOnWidthCheckBox.AutoSize = true;
            this.layoutPanel.SetColumnSpan(this.liveLoadOnWidthCheckBox, 4);
            this.liveLoadOnWidthCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.liveLoadOnWidthCheckBox, "");
            this.helpProvider.SetHelpLink(this.liveLoadOnWidthCheckBox, Localization.ResourceLookup.lty(495116));
            this.helpProvider.SetHelpTitle(this.liveLoadOnWidthCheckBox, Localization.ResourceLookup.lty(495358));
            this.liveLoadOnWidthCheckBox.Location = new System.Drawing.Point(3, 65);
            this.liveLoadOnWidthCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.liveLoadOnWidthCheckBox.Name = Localization.ResourceLookup.lty(495412);
            this.liveLoadOnWidthCheckBox.Size = new System.Drawing.Size(579, 23);
            this.liveLoadOnWidthCheckBox.TabIndex = 9;
            this.liveLoadOnWidthCheckBox.Text = Localization.ResourceLookup.lty(495424);
            this.liveLoadOnWidthCheckBox.UseVisualStyleBackColor = true;
            this.liveLoadOnWidthCheckBox.CheckedChanged += new System.EventHandler(this.liveLoadOnWidthCheckBox_CheckedChanged);
            // 
            // loadingLabel
            // 
            this.loadingLabel.AutoSize = true;
            this.layoutPanel.SetColumnSpan(this.loadingLabel, 2);
            this.loadingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadingLabel, "");
            this.helpProvider.SetHelpLink(this.loadingLabel, Localization.ResourceLookup.lty(495556));
            this.helpProvider.SetHelpTitle(this.loadingLabel, Localization.ResourceLookup.lty(495794));
            this.loadingLabel.Location = new System.Drawing.Point(3, 0);
            this.loadingLabel.Name = Localization.ResourceLookup.lty(495848);
            this.loadingLabel.Size = new System.Drawing.Size(321, 32);
            this.loadingLabel.TabIndex = 10;
            this.loadingLabel.Text = Localization.ResourceLookup.lty(495880);
            this.loadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layoutPanel
            // 
            this.layoutPanel.ColumnCount = 6;
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 35F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.layoutPanel.Controls.Add(this.wideLiveLoadTextBox, 4, 6);
            this.layoutPanel.Controls.Add(this.wideLiveLoadLabel, 0, 6);
            this.layoutPanel.Controls.Add(this.loadingLabel, 0, 0);
            this.layoutPanel.Controls.Add(this.loadingComboBox, 2, 0);
            this.layoutPanel.Controls.Add(this.wideDesignLoadDesignTextBox, 4, 5);
            this.layoutPanel.Controls.Add(this.wideDesignLoadDesignLabel, 0, 5);
            this.layoutPanel.Controls.Add(this.liveLoadOnWidthCheckBox, 0, 2);
            this.layoutPanel.Controls.Add(this.wideDesignLoadAsIsTextBox, 4, 4);
            this.layoutPanel.Controls.Add(this.loadNuTextBox, 4, 2);
            this.layoutPanel.Controls.Add(this.wideDesignLoadAsIsLabel, 0, 4);
            this.layoutPanel.Controls.Add(this.loadNuRlsLabel, 0, 3);
            this.layoutPanel.Controls.Add(this.loadNuRlsTextBox, 4, 3);
            this.layoutPanel.Controls.Add(this.loadPRlsLabel, 3, 1);
            this.layoutPanel.Controls.Add(this.loadPRlsTextBox, 4, 1);
            this.layoutPanel.Controls.Add(this.loadPLabel, 0, 1);
            this.layoutPanel.Controls.Add(this.loadPTextBox, 1, 1);
            this.layoutPanel.Controls.Add(this.loadingHelpLabel, 5, 0);
            this.layoutPanel.Controls.Add(this.loadPHelpLabel, 2, 1);
            this.layoutPanel.Controls.Add(this.loadPRlsHelpLabel, 5, 1);
            this.layoutPanel.Controls.Add(this.loadNuHelpLabel, 5, 2);
            this.layoutPanel.Controls.Add(this.loadNuRlsHelpLabel, 5, 3);
            this.layoutPanel.Controls.Add(this.wideDesignLoadAsIsHelpLabel, 5, 4);
            this.layoutPanel.Controls.Add(this.wideDesignLoadDesignHelpLabel, 5, 5);
            this.layoutPanel.Controls.Add(this.wideLiveLoadHelpLabel, 5, 6);
            this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.layoutPanel, "");
            this.helpProvider.SetHelpLink(this.layoutPanel, "");
            this.helpProvider.SetHelpTitle(this.layoutPanel, "");
            this.layoutPanel.Location = new System.Drawing.Point(5, 5);
            this.layoutPanel.Name = Localization.ResourceLookup.lty(495934);
            this.layoutPanel.RowCount = 7;
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.layoutPanel.Size = new System.Drawing.Size(714, 216);
            this.layoutPanel.TabIndex = 21;
            // 
            // wideLiveLoadTextBox
            // 
            this.wideLiveLoadTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.wideLiveLoadTextBox, "");
            this.helpProvider.SetHelpLink(this.wideLiveLoadTextBox, "");
            this.helpProvider.SetHelpTitle(this.wideLiveLoadTextBox, "");
            this.wideLiveLoadTextBox.Location = new System.Drawing.Point(588, 189);
            this.wideLiveLoadTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wideLiveLoadTextBox.Name = Localization.ResourceLookup.lty(495972);
            this.wideLiveLoadTextBox.Size = new System.Drawing.Size(92, 23);
            this.wideLiveLoadTextBox.TabIndex = 21;
            this.wideLiveLoadTextBox.TextChanged += new System.EventHandler(this.loadValue_TextChanged);
            // 
            // wideLiveLoadLabel
            // 
            this.wideLiveLoadLabel.AutoSize = true;
            this.layoutPanel.SetColumnSpan(this.wideLiveLoadLabel, 3);
            this.wideLiveLoadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.wideLiveLoadLabel, "");
            this.helpProvider.SetHelpLink(this.wideLiveLoadLabel, Localization.ResourceLookup.lty(495990));
            this.helpProvider.SetHelpTitle(this.wideLiveLoadLabel, Localization.ResourceLookup.lty(496230));
            this.wideLiveLoadLabel.Location = new System.Drawing.Point(3, 185);
            this.wideLiveLoadLabel.Name = Localization.ResourceLookup.lty(496268);
            this.wideLiveLoadLabel.Size = new System.Drawing.Size(350, 31);
            this.wideLiveLoadLabel.TabIndex = 20;
            this.wideLiveLoadLabel.Text = Localization.ResourceLookup.lty(496286);
            this.wideLiveLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // wideDesignLoadDesignTextBox
            // 
            this.wideDesignLoadDesignTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.wideDesignLoadDesignTextBox, "");
            this.helpProvider.SetHelpLink(this.wideDesignLoadDesignTextBox, "");
            this.helpProvider.SetHelpTitle(this.wideDesignLoadDesignTextBox, "");
            this.wideDesignLoadDesignTextBox.Location = new System.Drawing.Point(588, 158);
            this.wideDesignLoadDesignTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wideDesignLoadDesignTextBox.Name = Localization.ResourceLookup.lty(496390);
            this.wideDesignLoadDesignTextBox.Size = new System.Drawing.Size(92, 23);
            this.wideDesignLoadDesignTextBox.TabIndex = 19;
            this.wideDesignLoadDesignTextBox.TextChanged += new System.EventHandler(this.wideDesignLoad_TextChanged);
            // 
            // wideDesignLoadAsIsTextBox
            // 
            this.wideDesignLoadAsIsTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.wideDesignLoadAsIsTextBox, "");
            this.helpProvider.SetHelpLink(this.wideDesignLoadAsIsTextBox, "");
            this.helpProvider.SetHelpTitle(this.wideDesignLoadAsIsTextBox, "");
            this.wideDesignLoadAsIsTextBox.Location = new System.Drawing.Point(588, 127);
            this.wideDesignLoadAsIsTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.wideDesignLoadAsIsTextBox.Name = Localization.ResourceLookup.lty(496404);
            this.wideDesignLoadAsIsTextBox.Size = new System.Drawing.Size(92, 23);
            this.wideDesignLoadAsIsTextBox.TabIndex = 17;
            this.wideDesignLoadAsIsTextBox.TextChanged += new System.EventHandler(this.wideDesignLoad_TextChanged);
            // 
            // loadNuTextBox
            // 
            this.loadNuTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.loadNuTextBox, "");
            this.helpProvider.SetHelpLink(this.loadNuTextBox, "");
            this.helpProvider.SetHelpTitle(this.loadNuTextBox, "");
            this.loadNuTextBox.Location = new System.Drawing.Point(588, 65);
            this.loadNuTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.loadNuTextBox.Name = Localization.ResourceLookup.lty(496414);
            this.loadNuTextBox.Size = new System.Drawing.Size(92, 23);
            this.loadNuTextBox.TabIndex = 12;
            this.loadNuTextBox.TextChanged += new System.EventHandler(this.loadValue_TextChanged);
            // 
            // loadNuRlsTextBox
            // 
            this.loadNuRlsTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.loadNuRlsTextBox, "");
            this.helpProvider.SetHelpLink(this.loadNuRlsTextBox, "");
            this.helpProvider.SetHelpTitle(this.loadNuRlsTextBox, "");
            this.loadNuRlsTextBox.Location = new System.Drawing.Point(588, 96);
            this.loadNuRlsTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.loadNuRlsTextBox.Name = Localization.ResourceLookup.lty(496426);
            this.loadNuRlsTextBox.Size = new System.Drawing.Size(92, 23);
            this.loadNuRlsTextBox.TabIndex = 15;
            this.loadNuRlsTextBox.TextChanged += new System.EventHandler(this.loadValue_TextChanged);
            // 
            // loadPRlsLabel
            // 
            this.loadPRlsLabel.AutoSize = true;
            this.loadPRlsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadPRlsLabel, "");
            this.helpProvider.SetHelpLink(this.loadPRlsLabel, "");
            this.helpProvider.SetHelpTitle(this.loadPRlsLabel, Localization.ResourceLookup.lty(496436));
            this.loadPRlsLabel.Location = new System.Drawing.Point(359, 32);
            this.loadPRlsLabel.Name = Localization.ResourceLookup.lty(496500);
            this.loadPRlsLabel.Size = new System.Drawing.Size(223, 29);
            this.loadPRlsLabel.TabIndex = 22;
            this.loadPRlsLabel.Text = Localization.ResourceLookup.lty(496524);
            this.loadPRlsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loadPRlsTextBox
            // 
            this.loadPRlsTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.loadPRlsTextBox, "");
            this.helpProvider.SetHelpLink(this.loadPRlsTextBox, "");
            this.helpProvider.SetHelpTitle(this.loadPRlsTextBox, "");
            this.loadPRlsTextBox.Location = new System.Drawing.Point(588, 35);
            this.loadPRlsTextBox.Name = Localization.ResourceLookup.lty(496596);
            this.loadPRlsTextBox.Size = new System.Drawing.Size(92, 23);
            this.loadPRlsTextBox.TabIndex = 23;
            this.loadPRlsTextBox.TextChanged += new System.EventHandler(this.loadValue_TextChanged);
            // 
            // loadPLabel
            // 
            this.loadPLabel.AutoSize = true;
            this.loadPLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadPLabel, "");
            this.helpProvider.SetHelpLink(this.loadPLabel, "");
            this.helpProvider.SetHelpTitle(this.loadPLabel, Localization.ResourceLookup.lty(496620));
            this.loadPLabel.Location = new System.Drawing.Point(3, 32);
            this.loadPLabel.Name = Localization.ResourceLookup.lty(496654);
            this.loadPLabel.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.loadPLabel.Size = new System.Drawing.Size(223, 29);
            this.loadPLabel.TabIndex = 24;
            this.loadPLabel.Text = Localization.ResourceLookup.lty(496678);
            this.loadPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loadPTextBox
            // 
            this.loadPTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.loadPTextBox, "");
            this.helpProvider.SetHelpLink(this.loadPTextBox, "");
            this.helpProvider.SetHelpTitle(this.loadPTextBox, "");
            this.loadPTextBox.Location = new System.Drawing.Point(232, 35);
            this.loadPTextBox.Name = Localization.ResourceLookup.lty(496722);
            this.loadPTextBox.Size = new System.Drawing.Size(92, 23);
            this.loadPTextBox.TabIndex = 25;
            this.loadPTextBox.TextChanged += new System.EventHandler(this.loadValue_TextChanged);
            // 
            // loadingHelpLabel
            // 
            this.loadingHelpLabel.AutoSize = true;
            this.loadingHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadingHelpLabel, "");
            this.helpProvider.SetHelpLink(this.loadingHelpLabel, Localization.ResourceLookup.lty(496746));
            this.helpProvider.SetHelpTitle(this.loadingHelpLabel, Localization.ResourceLookup.lty(496984));
            this.loadingHelpLabel.Location = new System.Drawing.Point(686, 0);
            this.loadingHelpLabel.Name = Localization.ResourceLookup.lty(497038);
            this.loadingHelpLabel.Size = new System.Drawing.Size(25, 32);
            this.loadingHelpLabel.TabIndex = 26;
            this.loadingHelpLabel.Text = Localization.ResourceLookup.lty(497068);
            this.loadingHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loadingHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // loadPHelpLabel
            // 
            this.loadPHelpLabel.AutoSize = true;
            this.loadPHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadPHelpLabel, "");
            this.helpProvider.SetHelpLink(this.loadPHelpLabel, Localization.ResourceLookup.lty(497078));
            this.helpProvider.SetHelpTitle(this.loadPHelpLabel, Localization.ResourceLookup.lty(497302));
            this.loadPHelpLabel.Location = new System.Drawing.Point(330, 32);
            this.loadPHelpLabel.Name = Localization.ResourceLookup.lty(497336);
            this.loadPHelpLabel.Size = new System.Drawing.Size(23, 29);
            this.loadPHelpLabel.TabIndex = 27;
            this.loadPHelpLabel.Text = Localization.ResourceLookup.lty(497368);
            this.loadPHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loadPHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // loadPRlsHelpLabel
            // 
            this.loadPRlsHelpLabel.AutoSize = true;
            this.loadPRlsHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadPRlsHelpLabel, "");
            this.helpProvider.SetHelpLink(this.loadPRlsHelpLabel, Localization.ResourceLookup.lty(497378));
            this.helpProvider.SetHelpTitle(this.loadPRlsHelpLabel, Localization.ResourceLookup.lty(497612));
            this.loadPRlsHelpLabel.Location = new System.Drawing.Point(686, 32);
            this.loadPRlsHelpLabel.Name = Localization.ResourceLookup.lty(497676);
            this.loadPRlsHelpLabel.Size = new System.Drawing.Size(25, 29);
            this.loadPRlsHelpLabel.TabIndex = 28;
            this.loadPRlsHelpLabel.Text = Localization.ResourceLookup.lty(497708);
            this.loadPRlsHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loadPRlsHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // loadNuHelpLabel
            // 
            this.loadNuHelpLabel.AutoSize = true;
            this.loadNuHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadNuHelpLabel, "");
            this.helpProvider.SetHelpLink(this.loadNuHelpLabel, Localization.ResourceLookup.lty(497718));
            this.helpProvider.SetHelpTitle(this.loadNuHelpLabel, Localization.ResourceLookup.lty(497960));
            this.loadNuHelpLabel.Location = new System.Drawing.Point(686, 61);
            this.loadNuHelpLabel.Name = Localization.ResourceLookup.lty(498014);
            this.loadNuHelpLabel.Size = new System.Drawing.Size(25, 31);
            this.loadNuHelpLabel.TabIndex = 29;
            this.loadNuHelpLabel.Text = Localization.ResourceLookup.lty(498034);
            this.loadNuHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loadNuHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // loadNuRlsHelpLabel
            // 
            this.loadNuRlsHelpLabel.AutoSize = true;
            this.loadNuRlsHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadNuRlsHelpLabel, "");
            this.helpProvider.SetHelpLink(this.loadNuRlsHelpLabel, Localization.ResourceLookup.lty(498044));
            this.helpProvider.SetHelpTitle(this.loadNuRlsHelpLabel, Localization.ResourceLookup.lty(498288));
            this.loadNuRlsHelpLabel.Location = new System.Drawing.Point(686, 92);
            this.loadNuRlsHelpLabel.Name = Localization.ResourceLookup.lty(498360);
            this.loadNuRlsHelpLabel.Size = new System.Drawing.Size(25, 31);
            this.loadNuRlsHelpLabel.TabIndex = 30;
            this.loadNuRlsHelpLabel.Text = Localization.ResourceLookup.lty(498378);
            this.loadNuRlsHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loadNuRlsHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // wideDesignLoadAsIsHelpLabel
            // 
            this.wideDesignLoadAsIsHelpLabel.AutoSize = true;
            this.wideDesignLoadAsIsHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.wideDesignLoadAsIsHelpLabel, "");
            this.helpProvider.SetHelpLink(this.wideDesignLoadAsIsHelpLabel, Localization.ResourceLookup.lty(498388));
            this.helpProvider.SetHelpTitle(this.wideDesignLoadAsIsHelpLabel, Localization.ResourceLookup.lty(498630));
            this.wideDesignLoadAsIsHelpLabel.Location = new System.Drawing.Point(686, 123);
            this.wideDesignLoadAsIsHelpLabel.Name = Localization.ResourceLookup.lty(498666);
            this.wideDesignLoadAsIsHelpLabel.Size = new System.Drawing.Size(25, 31);
            this.wideDesignLoadAsIsHelpLabel.TabIndex = 31;
            this.wideDesignLoadAsIsHelpLabel.Text = Localization.ResourceLookup.lty(498684);
            this.wideDesignLoadAsIsHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wideDesignLoadAsIsHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // wideDesignLoadDesignHelpLabel
            // 
            this.wideDesignLoadDesignHelpLabel.AutoSize = true;
            this.wideDesignLoadDesignHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.wideDesignLoadDesignHelpLabel, "");
            this.helpProvider.SetHelpLink(this.wideDesignLoadDesignHelpLabel, Localization.ResourceLookup.lty(498694));
            this.helpProvider.SetHelpTitle(this.wideDesignLoadDesignHelpLabel, Localization.ResourceLookup.lty(498930));
            this.wideDesignLoadDesignHelpLabel.Location = new System.Drawing.Point(686, 154);
            this.wideDesignLoadDesignHelpLabel.Name = Localization.ResourceLookup.lty(498956);
            this.wideDesignLoadDesignHelpLabel.Size = new System.Drawing.Size(25, 31);
            this.wideDesignLoadDesignHelpLabel.TabIndex = 32;
            this.wideDesignLoadDesignHelpLabel.Text = Localization.ResourceLookup.lty(498978);
            this.wideDesignLoadDesignHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wideDesignLoadDesignHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // wideLiveLoadHelpLabel
            // 
            this.wideLiveLoadHelpLabel.AutoSize = true;
            this.wideLiveLoadHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.wideLiveLoadHelpLabel, "");
            this.helpProvider.SetHelpLink(this.wideLiveLoadHelpLabel, Localization.ResourceLookup.lty(498988));
            this.helpProvider.SetHelpTitle(this.wideLiveLoadHelpLabel, Localization.ResourceLookup.lty(499228));
            this.wideLiveLoadHelpLabel.Location = new System.Drawing.Point(686, 185);
            this.wideLiveLoadHelpLabel.Name = Localization.ResourceLookup.lty(499266);
            this.wideLiveLoadHelpLabel.Size = new System.Drawing.Size(25, 31);
            this.wideLiveLoadHelpLabel.TabIndex = 33;
            this.wideLiveLoadHelpLabel.Text = Localization.ResourceLookup.lty(499292);
            this.wideLiveLoadHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.wideLiveLoadHelpLabel.Click += new System.EventHandler(this.helpLabel_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // LoadingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.reductionFactorsGroupBox);
            this.Controls.Add(this.layoutPanel);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = Localization.ResourceLookup.lty(499302);
            this.Padding = new System.Windows.Forms.Padding(5);
            this.Size = new System.Drawing.Size(724, 480);
            this.reductionFactorsGroupBox.ResumeLayout(false);
            this.layoutPanel.ResumeLayout(false);
            this.layoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
