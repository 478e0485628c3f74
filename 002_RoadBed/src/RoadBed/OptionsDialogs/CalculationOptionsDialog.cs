/*
 * Shows a modal dialog that maps a calculation session's option flags onto checkboxes and a
 * two-entry combo box, then writes them back as one flags value. EditOptions creates the dialog,
 * hands it the session, shows it and disposes it. DoInit and DoCommit, overrides of the base
 * dialog's hooks, load and save the values. Both fetch the general calculation from the session
 * and skip it entirely when no session was set. Loading tests one flag per control; saving
 * rebuilds the value from zero.
 */
namespace RoadBed.OptionsDialogs
{
    using Bootstrap;
    using CalculationSessions2;
    using fq;
    using LayerSolver;
    using Localization;
    using RoadBed.Calculations.General;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using global::Ui.BaseDialogs;

    internal class CalculationOptionsDialog : BaseDialog
    {
        /// <summary>
        /// Set only by EditOptions, before ShowDialog; when null the controls keep their designer
        /// state and nothing is saved.
        /// </summary>
        private CalculationSession session;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private HelpTooltips.HelpProvider helpProvider;
        private ClickableLabel showStationsHelpLabel;
        private CheckBox showStationsCheckBox;
        private Label stationFormatLabel;
        private ComboBox stationFormatComboBox;
        private ClickableLabel stationFormatHelpLabel;
        private CheckBox fiveDigitsCheckBox;
        private CheckBox imperfectPerformanceCheckBox;
        private CheckBox circleShinningCheckBox;
        private CheckBox whiteBackgroundCheckBox;
        private Label noteLabel;
        private ClickableLabel noteHelpLabel;
        private ClickableLabel fiveDigitsHelpLabel;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationOptionsDialog()
        {
            TypeInitializer.Trigger();
            this.components = null;
            this.InitializeComponent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            base.DoInit();
            CalculationSession currentSession = this.session;
            if (currentSession == null)
            {
                return;
            }
            GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(currentSession);
            CalculationOptions calculationOptions;
            // When no value is found, every checkbox is cleared but the combo box is left alone,
            // so it stays unselected (index -1) unless the user picks an entry.
            if (generalCalculation.TryGetValue<CalculationOptions>(ResourceLookup.lty(276502), out calculationOptions))
            {
                // Each test is (options & F) == F, so a flag counts only when all of its bits are
                // present.
                this.showStationsCheckBox.Checked = ((calculationOptions & CalculationOptions.ShowAlignmentStations) == CalculationOptions.ShowAlignmentStations);
                // Index 0 is the fallback; index 1 is chosen only when the two-digit station flag
                // is set. For example, options holding only that flag give an unchecked stations
                // box and index 1.
                this.stationFormatComboBox.SelectedIndex = 0;
                if ((calculationOptions & CalculationOptions.ShowAlignmentStations2Digits) == CalculationOptions.ShowAlignmentStations2Digits)
                {
                    this.stationFormatComboBox.SelectedIndex = 1;
                }
                this.fiveDigitsCheckBox.Checked = ((calculationOptions & CalculationOptions.Show5DigitsInProfilers) == CalculationOptions.Show5DigitsInProfilers);
                this.whiteBackgroundCheckBox.Checked = ((calculationOptions & CalculationOptions.WhiteBackground) == CalculationOptions.WhiteBackground);
                this.circleShinningCheckBox.Checked = ((calculationOptions & CalculationOptions.CircleShinning) == CalculationOptions.CircleShinning);
                this.imperfectPerformanceCheckBox.Checked = ((calculationOptions & CalculationOptions.ImperfectPerformance) == CalculationOptions.ImperfectPerformance);
                this.UpdateControls();
            }
            else
            {
                this.showStationsCheckBox.Checked = false;
                this.fiveDigitsCheckBox.Checked = false;
                this.whiteBackgroundCheckBox.Checked = false;
                this.circleShinningCheckBox.Checked = false;
                this.imperfectPerformanceCheckBox.Checked = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            CalculationSession currentSession = this.session;
            if (currentSession != null)
            {
                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(currentSession);
                // Starting from zero means the stored value holds only the flags these controls
                // can express; any other bits stored earlier are not carried over.
                CalculationOptions calculationOptions = (CalculationOptions)0;
                if (this.showStationsCheckBox.Checked)
                {
                    calculationOptions |= CalculationOptions.ShowAlignmentStations;
                }
                // Index 0 and index -1 (no selection) both add no station-format flag.
                if (this.stationFormatComboBox.SelectedIndex == 1)
                {
                    calculationOptions |= CalculationOptions.ShowAlignmentStations2Digits;
                }
                if (this.fiveDigitsCheckBox.Checked)
                {
                    calculationOptions |= CalculationOptions.Show5DigitsInProfilers;
                }
                if (this.whiteBackgroundCheckBox.Checked)
                {
                    calculationOptions |= CalculationOptions.WhiteBackground;
                }
                if (this.circleShinningCheckBox.Checked)
                {
                    calculationOptions |= CalculationOptions.CircleShinning;
                }
                if (this.imperfectPerformanceCheckBox.Checked)
                {
                    calculationOptions |= CalculationOptions.ImperfectPerformance;
                }
                generalCalculation.AppendValue(ResourceLookup.lty(276544), calculationOptions);
            }
            // Runs whether or not a session exists; the result comes from the base commit.
            return base.DoCommit();
        }

        /// <summary>
        /// Returns true only when the dialog closes with OK; a null session still shows the dialog
        /// but loads and saves nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool EditOptions(CalculationSession session)
        {
            CalculationOptionsDialog dialog = new CalculationOptionsDialog();
            try
            {
                dialog.session = session;
                return (dialog.ShowDialog() == DialogResult.OK);
            }
            finally
            {
                // The finally block disposes the dialog even when ShowDialog throws.
                if (dialog != null)
                {
                    ((IDisposable)dialog).Dispose();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnHelpLabelClick(object sender, EventArgs e)
        {
            // The sender is one of the four help labels wired up in InitializeComponent, each with
            // its own help link.
            this.helpProvider.OpenHelpLink((Component)sender);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateControls()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Within this class, components is only ever assigned null, so normally only the base
            // dispose does work.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a four-column, eight-row table. Column 1 stretches and the last row absorbs extra
        /// height. Help labels sit in column 3, and the lower three checkboxes span all columns
        /// with a 26-pixel left margin. The SetChildIndex calls fix the order of the table and the
        /// button panel among the form's controls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.tableLayoutPanel = new TableLayoutPanel();
            this.noteHelpLabel = new ClickableLabel();
            this.fiveDigitsHelpLabel = new ClickableLabel();
            this.imperfectPerformanceCheckBox = new CheckBox();
            this.circleShinningCheckBox = new CheckBox();
            this.whiteBackgroundCheckBox = new CheckBox();
            this.fiveDigitsCheckBox = new CheckBox();
            this.stationFormatLabel = new Label();
            this.stationFormatComboBox = new ComboBox();
            this.stationFormatHelpLabel = new ClickableLabel();
            this.showStationsHelpLabel = new ClickableLabel();
            this.showStationsCheckBox = new CheckBox();
            this.noteLabel = new Label();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.helpProvider.SetHelpDescription(this.buttonPanel, "");
            this.helpProvider.SetHelpLink(this.buttonPanel, "");
            this.helpProvider.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new Point(5, 248);
            this.buttonPanel.Size = new Size(527, 45);
            this.tableLayoutPanel.ColumnCount = 4;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel.Controls.Add(this.noteHelpLabel, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.fiveDigitsHelpLabel, 3, 2);
            this.tableLayoutPanel.Controls.Add(this.imperfectPerformanceCheckBox, 0, 6);
            this.tableLayoutPanel.Controls.Add(this.circleShinningCheckBox, 0, 5);
            this.tableLayoutPanel.Controls.Add(this.whiteBackgroundCheckBox, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.fiveDigitsCheckBox, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.stationFormatLabel, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.stationFormatComboBox, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.stationFormatHelpLabel, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.showStationsHelpLabel, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.showStationsCheckBox, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.noteLabel, 0, 3);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tableLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.tableLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.tableLayoutPanel, "");
            this.tableLayoutPanel.Location = new Point(5, 5);
            this.tableLayoutPanel.Name = ResourceLookup.lty(276586);
            this.tableLayoutPanel.RowCount = 8;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
            this.tableLayoutPanel.Size = new Size(527, 243);
            this.tableLayoutPanel.TabIndex = 4;
            this.noteHelpLabel.AutoSize = true;
            this.noteHelpLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.noteHelpLabel, "");
            this.helpProvider.SetHelpLink(this.noteHelpLabel, ResourceLookup.lty(276624));
            this.helpProvider.SetHelpTitle(this.noteHelpLabel, "");
            this.noteHelpLabel.Location = new Point(501, 92);
            this.noteHelpLabel.Name = ResourceLookup.lty(276760);
            this.noteHelpLabel.Size = new Size(23, 39);
            this.noteHelpLabel.TabIndex = 87;
            this.noteHelpLabel.Text = ResourceLookup.lty(276784);
            this.noteHelpLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.noteHelpLabel.Click += new EventHandler(this.OnHelpLabelClick);
            this.fiveDigitsHelpLabel.AutoSize = true;
            this.fiveDigitsHelpLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.fiveDigitsHelpLabel, "");
            this.helpProvider.SetHelpLink(this.fiveDigitsHelpLabel, ResourceLookup.lty(276794));
            this.helpProvider.SetHelpTitle(this.fiveDigitsHelpLabel, "");
            this.fiveDigitsHelpLabel.Location = new Point(501, 66);
            this.fiveDigitsHelpLabel.Name = ResourceLookup.lty(276936);
            this.fiveDigitsHelpLabel.Size = new Size(23, 26);
            this.fiveDigitsHelpLabel.TabIndex = 86;
            this.fiveDigitsHelpLabel.Text = ResourceLookup.lty(276992);
            this.fiveDigitsHelpLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.fiveDigitsHelpLabel.Click += new EventHandler(this.OnHelpLabelClick);
            this.imperfectPerformanceCheckBox.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.imperfectPerformanceCheckBox, 4);
            this.imperfectPerformanceCheckBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.imperfectPerformanceCheckBox, ResourceLookup.lty(277002));
            this.helpProvider.SetHelpLink(this.imperfectPerformanceCheckBox, "");
            this.helpProvider.SetHelpTitle(this.imperfectPerformanceCheckBox, ResourceLookup.lty(277290));
            this.imperfectPerformanceCheckBox.Location = new Point(26, 186);
            this.imperfectPerformanceCheckBox.Margin = new Padding(26, 3, 3, 3);
            this.imperfectPerformanceCheckBox.Name = ResourceLookup.lty(277356);
            this.imperfectPerformanceCheckBox.Size = new Size(498, 20);
            this.imperfectPerformanceCheckBox.TabIndex = 84;
            this.imperfectPerformanceCheckBox.Text = ResourceLookup.lty(277370);
            this.imperfectPerformanceCheckBox.UseVisualStyleBackColor = true;
            this.circleShinningCheckBox.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.circleShinningCheckBox, 4);
            this.circleShinningCheckBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.circleShinningCheckBox, ResourceLookup.lty(277436));
            this.helpProvider.SetHelpLink(this.circleShinningCheckBox, "");
            this.helpProvider.SetHelpTitle(this.circleShinningCheckBox, ResourceLookup.lty(277562));
            this.circleShinningCheckBox.Location = new Point(26, 160);
            this.circleShinningCheckBox.Margin = new Padding(26, 3, 3, 3);
            this.circleShinningCheckBox.Name = ResourceLookup.lty(277628);
            this.circleShinningCheckBox.Size = new Size(498, 20);
            this.circleShinningCheckBox.TabIndex = 83;
            this.circleShinningCheckBox.Text = ResourceLookup.lty(277640);
            this.circleShinningCheckBox.UseVisualStyleBackColor = true;
            this.whiteBackgroundCheckBox.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.whiteBackgroundCheckBox, 4);
            this.whiteBackgroundCheckBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.whiteBackgroundCheckBox, ResourceLookup.lty(277706));
            this.helpProvider.SetHelpLink(this.whiteBackgroundCheckBox, "");
            this.helpProvider.SetHelpTitle(this.whiteBackgroundCheckBox, ResourceLookup.lty(278028));
            this.whiteBackgroundCheckBox.Location = new Point(26, 134);
            this.whiteBackgroundCheckBox.Margin = new Padding(26, 3, 3, 3);
            this.whiteBackgroundCheckBox.Name = ResourceLookup.lty(278096);
            this.whiteBackgroundCheckBox.Size = new Size(498, 20);
            this.whiteBackgroundCheckBox.TabIndex = 82;
            this.whiteBackgroundCheckBox.Text = ResourceLookup.lty(278110);
            this.whiteBackgroundCheckBox.UseVisualStyleBackColor = true;
            this.fiveDigitsCheckBox.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.fiveDigitsCheckBox, 3);
            this.fiveDigitsCheckBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.fiveDigitsCheckBox, "");
            this.helpProvider.SetHelpLink(this.fiveDigitsCheckBox, "");
            this.helpProvider.SetHelpTitle(this.fiveDigitsCheckBox, "");
            this.fiveDigitsCheckBox.Location = new Point(3, 69);
            this.fiveDigitsCheckBox.Name = ResourceLookup.lty(278178);
            this.fiveDigitsCheckBox.Size = new Size(492, 20);
            this.fiveDigitsCheckBox.TabIndex = 81;
            this.fiveDigitsCheckBox.Text = ResourceLookup.lty(278226);
            this.fiveDigitsCheckBox.UseVisualStyleBackColor = true;
            this.stationFormatLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.stationFormatLabel, "");
            this.helpProvider.SetHelpLink(this.stationFormatLabel, ResourceLookup.lty(278344));
            this.helpProvider.SetHelpTitle(this.stationFormatLabel, "");
            this.stationFormatLabel.Location = new Point(3, 26);
            this.stationFormatLabel.Name = ResourceLookup.lty(278478);
            this.stationFormatLabel.Size = new Size(160, 40);
            this.stationFormatLabel.TabIndex = 79;
            this.stationFormatLabel.Text = ResourceLookup.lty(278494);
            this.stationFormatLabel.TextAlign = ContentAlignment.MiddleLeft;
            this.stationFormatComboBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.tableLayoutPanel.SetColumnSpan(this.stationFormatComboBox, 2);
            this.stationFormatComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.stationFormatComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.stationFormatComboBox, "");
            this.helpProvider.SetHelpLink(this.stationFormatComboBox, ResourceLookup.lty(278524));
            this.helpProvider.SetHelpTitle(this.stationFormatComboBox, "");
            this.stationFormatComboBox.Items.AddRange(new object[]
            {
                ResourceLookup.lty(278658),
                ResourceLookup.lty(278760)
            });
            this.stationFormatComboBox.Location = new Point(169, 35);
            this.stationFormatComboBox.Name = ResourceLookup.lty(278834);
            this.stationFormatComboBox.Size = new Size(326, 24);
            this.stationFormatComboBox.TabIndex = 80;
            this.stationFormatHelpLabel.AutoSize = true;
            this.stationFormatHelpLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.stationFormatHelpLabel, "");
            this.helpProvider.SetHelpLink(this.stationFormatHelpLabel, ResourceLookup.lty(278868));
            this.helpProvider.SetHelpTitle(this.stationFormatHelpLabel, "");
            this.stationFormatHelpLabel.Location = new Point(501, 26);
            this.stationFormatHelpLabel.Name = ResourceLookup.lty(279002);
            this.stationFormatHelpLabel.Size = new Size(23, 40);
            this.stationFormatHelpLabel.TabIndex = 78;
            this.stationFormatHelpLabel.Text = ResourceLookup.lty(279026);
            this.stationFormatHelpLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.stationFormatHelpLabel.Click += new EventHandler(this.OnHelpLabelClick);
            this.showStationsHelpLabel.AutoSize = true;
            this.showStationsHelpLabel.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.showStationsHelpLabel, "");
            this.helpProvider.SetHelpLink(this.showStationsHelpLabel, ResourceLookup.lty(279036));
            this.helpProvider.SetHelpTitle(this.showStationsHelpLabel, "");
            this.showStationsHelpLabel.Location = new Point(501, 0);
            this.showStationsHelpLabel.Name = ResourceLookup.lty(279176);
            this.showStationsHelpLabel.Size = new Size(23, 26);
            this.showStationsHelpLabel.TabIndex = 2;
            this.showStationsHelpLabel.Text = ResourceLookup.lty(279200);
            this.showStationsHelpLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.showStationsHelpLabel.Click += new EventHandler(this.OnHelpLabelClick);
            this.showStationsCheckBox.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.showStationsCheckBox, 3);
            this.showStationsCheckBox.Dock = DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.showStationsCheckBox, "");
            this.helpProvider.SetHelpLink(this.showStationsCheckBox, ResourceLookup.lty(279210));
            this.helpProvider.SetHelpTitle(this.showStationsCheckBox, "");
            this.showStationsCheckBox.Location = new Point(3, 3);
            this.showStationsCheckBox.Name = ResourceLookup.lty(279350);
            this.showStationsCheckBox.Size = new Size(492, 20);
            this.showStationsCheckBox.TabIndex = 3;
            this.showStationsCheckBox.Text = ResourceLookup.lty(279374);
            this.showStationsCheckBox.UseVisualStyleBackColor = true;
            this.noteLabel.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.tableLayoutPanel.SetColumnSpan(this.noteLabel, 3);
            this.helpProvider.SetHelpDescription(this.noteLabel, "");
            this.helpProvider.SetHelpLink(this.noteLabel, "");
            this.helpProvider.SetHelpTitle(this.noteLabel, "");
            this.noteLabel.Location = new Point(3, 92);
            this.noteLabel.Name = ResourceLookup.lty(279458);
            this.noteLabel.Size = new Size(492, 39);
            this.noteLabel.TabIndex = 85;
            this.noteLabel.Text = ResourceLookup.lty(279474);
            this.helpProvider.BasePath = "";
            this.AutoScaleDimensions = new SizeF(7f, 16f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(537, 298);
            this.Controls.Add(this.tableLayoutPanel);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = ResourceLookup.lty(279654);
            this.Text = ResourceLookup.lty(279696);
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this.tableLayoutPanel, 0);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
