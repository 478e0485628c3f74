/*
 * Edits the road bed settings of a calculation variant: drainage modes, side arrangements, widths,
 * spacing values, a cross road type and pass geometry. DoInit copies values from the variant's
 * GeneralCalculation into the controls, and DoCommit writes the controls back and invalidates the
 * variant. Change handlers set the shared modified field, and the drainage and sidesAxis check
 * boxes also rerun UpdateControlsState, which enables or locks fields based on those boxes.
 * DoGetModified and DoSetModified report and reset modified together with the base form's
 * per-text-box flags.
 */
using System;
using System.Windows.Forms;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using Documents;
using Calculations.Variants;
using Forms;
using LayerSolver;
using Localization;
using fq;
using HelpProvider = HelpTooltips.HelpProvider;

namespace RoadBed.Editors
{
    internal class RoadBedSettingsPage : ManagedForm
    {
        /// <summary>
        /// Set by every change handler. DoInit and DoSetModified reset it, and DoGetModified reads
        /// it together with the text box flags from ManagedForm.
        /// </summary>
        private bool modified;
        private System.ComponentModel.IContainer components;
        private GroupBox passGroupBox;
        private TextBox passBaseTextBox;
        private Label passBaseLabel;
        private TextBox passAngleBTextBox;
        private Label passAngleBLabel;
        private TextBox passAngleATextBox;
        private Label passAngleALabel;
        private TextBox passHeightTextBox;
        private Label passHeightLabel;
        private ComboBox roadWayComboBox;
        private Label roadWayLabel;
        private TextBox spacingRoadTextBox;
        private Label spacingRoadLabel;
        private TextBox intervalPlacementTextBox;
        private Label intervalPlacementLabel;
        private TextBox intervalRoadTextBox;
        private Label intervalRoadLabel;
        private GroupBox widthGroupBox;
        private TextBox platformWidthTextBox;
        private Label platformWidthLabel;
        private TextBox sidewalkWidthTextBox;
        private Label sidewalkWidthLabel;
        private GroupBox arrangementGroupBox;
        private CheckBox rightSideCheckBox;
        private CheckBox leftSideCheckBox;
        private TextBox roadWidthTextBox;
        private Label roadWidthLabel;
        private TextBox roadBaseTextBox;
        private Label roadBaseLabel;
        private GroupBox drainageGroupBox;
        private CheckBox gutterCheckBox;
        private CheckBox roadSidesCheckBox;
        private CheckBox centerRoadCheckBox;
        private TableLayoutPanel mainTableLayoutPanel;
        private TableLayoutPanel passTableLayoutPanel;
        private TableLayoutPanel drainageTableLayoutPanel;
        private TableLayoutPanel arrangementTableLayoutPanel;
        private TableLayoutPanel widthTableLayoutPanel;
        private HelpProvider helpProvider;
        private ClickableLabel centerRoadHelpLabel;
        private ClickableLabel roadSidesHelpLabel;
        private ClickableLabel gutterHelpLabel;
        private ClickableLabel leftSideHelpLabel;
        private ClickableLabel rightSideHelpLabel;
        private ClickableLabel sidewalkWidthHelpLabel;
        private ClickableLabel platformWidthHelpLabel;
        private ClickableLabel roadBaseHelpLabel;
        private ClickableLabel roadWidthHelpLabel;
        private ClickableLabel intervalRoadHelpLabel;
        private ClickableLabel intervalPlacementHelpLabel;
        private ClickableLabel spacingRoadHelpLabel;
        private ClickableLabel roadWayHelpLabel;
        private ClickableLabel passHeightHelpLabel;
        private ClickableLabel passAngleAHelpLabel;
        private ClickableLabel passAngleBHelpLabel;
        private ClickableLabel passBaseHelpLabel;
        /// <summary>
        /// Enabled only while roadSidesCheckBox is checked. While checked, it unlocks the two pass
        /// angle fields and the pass base field.
        /// </summary>
        private CheckBox sidesAxisCheckBox;
        private ClickableLabel topSideHelpLabel;
        private CheckBox topSideCheckBox;
        /// <summary>
        /// Placed directly in mainTableLayoutPanel rather than in arrangementGroupBox. It still
        /// feeds the bottomSide bit of the arrangements value in DoCommit and DoInit.
        /// </summary>
        private CheckBox bottomSideCheckBox;
        private ClickableLabel bottomSideHelpLabel;
        /// <summary>
        /// Derives each control's enabled or read-only state from the drainage check boxes. Text
        /// boxes are made read-only rather than disabled, so text already loaded stays visible and
        /// is still committed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateControlsState()
        {
            // For example, with only gutter checked, road base and spacing stay editable, while
            // road width, sidewalk, platform, interval and pass height fields become read-only.
            roadBaseLabel.Enabled = centerRoadCheckBox.Checked || gutterCheckBox.Checked || roadSidesCheckBox.Checked;
            roadBaseTextBox.ReadOnly = !roadBaseLabel.Enabled;
            roadWidthLabel.Enabled = centerRoadCheckBox.Checked || roadSidesCheckBox.Checked;
            roadWidthTextBox.ReadOnly = !roadWidthLabel.Enabled;
            // The left, right and top side boxes depend on center road drainage alone.
            // bottomSideCheckBox is not touched here and stays enabled.
            leftSideCheckBox.Enabled = centerRoadCheckBox.Checked;
            rightSideCheckBox.Enabled = centerRoadCheckBox.Checked;
            topSideCheckBox.Enabled = centerRoadCheckBox.Checked;
            sidewalkWidthLabel.Enabled = centerRoadCheckBox.Checked || roadSidesCheckBox.Checked;
            sidewalkWidthTextBox.ReadOnly = !sidewalkWidthLabel.Enabled;
            platformWidthLabel.Enabled = centerRoadCheckBox.Checked || roadSidesCheckBox.Checked;
            platformWidthTextBox.ReadOnly = !platformWidthLabel.Enabled;
            intervalRoadLabel.Enabled = centerRoadCheckBox.Checked || roadSidesCheckBox.Checked;
            intervalRoadTextBox.ReadOnly = !intervalRoadLabel.Enabled;
            intervalPlacementLabel.Enabled = centerRoadCheckBox.Checked || roadSidesCheckBox.Checked;
            intervalPlacementTextBox.ReadOnly = !intervalPlacementLabel.Enabled;
            spacingRoadLabel.Enabled = centerRoadCheckBox.Checked || gutterCheckBox.Checked || roadSidesCheckBox.Checked;
            spacingRoadTextBox.ReadOnly = !spacingRoadLabel.Enabled;
            // The cross road combo is disabled, not just locked, when center road drainage is off,
            // because a combo box has no read-only mode.
            roadWayLabel.Enabled = centerRoadCheckBox.Checked;
            roadWayComboBox.Enabled = centerRoadCheckBox.Checked;
            passHeightLabel.Enabled = centerRoadCheckBox.Checked || roadSidesCheckBox.Checked;
            passHeightTextBox.ReadOnly = !passHeightLabel.Enabled;
            // The pass angle and base fields need two conditions: road sides drainage on and
            // sidesAxisCheckBox checked. Without road sides the axis box is disabled and the three
            // fields are locked whatever the axis box state.
            if (roadSidesCheckBox.Checked)
            {
                sidesAxisCheckBox.Enabled = true;
                passAngleALabel.Enabled = sidesAxisCheckBox.Checked;
                passAngleATextBox.ReadOnly = !passAngleALabel.Enabled;
                passBaseLabel.Enabled = sidesAxisCheckBox.Checked;
                passBaseTextBox.ReadOnly = !passBaseLabel.Enabled;
                passAngleBLabel.Enabled = sidesAxisCheckBox.Checked;
                passAngleBTextBox.ReadOnly = !passAngleBLabel.Enabled;
            }
            else
            {
                sidesAxisCheckBox.Enabled = false;
                passAngleALabel.Enabled = false;
                passAngleATextBox.ReadOnly = true;
                passBaseLabel.Enabled = false;
                passBaseTextBox.ReadOnly = true;
                passAngleBLabel.Enabled = false;
                passAngleBTextBox.ReadOnly = true;
            }
        }
        /// <summary>
        /// Passes the variant to the base form as its document, which DoInit and DoCommit later
        /// read back through GetDocument. All controls and event handlers exist once
        /// InitializeComponent returns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public RoadBedSettingsPage(CalculationSessionVariant variant) : base((CalculationDocument) variant)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns true on every path, so a missing variant or calculation ends the commit without
        /// writing anything. It never reports a failed commit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            CalculationSessionVariant variant;
            GeneralCalculation calculation;
            ArrangementsType arrangements;
            DrainageType drainage;
            double value;
            variant = GetDocument() as CalculationSessionVariant;
            if (variant == null)
            {
                return true;
            }
            calculation = PavementUtilities.GetGeneralCalculation(variant);
            if (calculation == null)
            {
                return true;
            }
            // The three drainage boxes are combined into one flag value. With gutter and road
            // sides checked, drainage becomes gutter | roadSides, and DoInit later splits it back
            // by testing each bit.
            drainage = 0;
            if (gutterCheckBox.Checked)
            {
                drainage |= DrainageType.gutter;
            }
            if (centerRoadCheckBox.Checked)
            {
                drainage |= DrainageType.centerRoad;
            }
            if (roadSidesCheckBox.Checked)
            {
                drainage |= DrainageType.roadSides;
            }
            // The axis flag and drainage flags are always stored, even when their controls are
            // disabled, so a locked state still keeps its last value.
            calculation.AppendValue(ResourceLookup.lty(98232), sidesAxisCheckBox.Checked);
            calculation.AppendValue(ResourceLookup.lty(98258), drainage);
            // Each numeric field follows the same rule: text that TryStrToFloat accepts is
            // appended as a double, and otherwise RemoveValue is called instead of storing a zero
            // or a default.
            if (ValueConverter.TryStrToFloat(roadBaseTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98288), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98322));
            }
            if (ValueConverter.TryStrToFloat(roadWidthTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98356), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98404));
            }
            if (ValueConverter.TryStrToFloat(sidewalkWidthTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98452), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98496));
            }
            if (ValueConverter.TryStrToFloat(platformWidthTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98540), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98584));
            }
            // Built from four boxes like drainage and stored even when none is checked. In that
            // case the stored value is 0, and DoInit reads it back as four cleared boxes.
            arrangements = 0;
            if (leftSideCheckBox.Checked)
            {
                arrangements |= ArrangementsType.leftSide;
            }
            if (rightSideCheckBox.Checked)
            {
                arrangements |= ArrangementsType.rightSide;
            }
            if (topSideCheckBox.Checked)
            {
                arrangements |= ArrangementsType.topSide;
            }
            if (bottomSideCheckBox.Checked)
            {
                arrangements |= ArrangementsType.bottomSide;
            }
            calculation.AppendValue(ResourceLookup.lty(98628), arrangements);
            if (ValueConverter.TryStrToFloat(intervalRoadTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98656), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98694));
            }
            if (ValueConverter.TryStrToFloat(intervalPlacementTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98732), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98756));
            }
            if (ValueConverter.TryStrToFloat(spacingRoadTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98780), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98818));
            }
            // The combo index is cast directly to CrossRoadType, so the item order added in
            // InitializeComponent must match the enum order. For example, index 1 is stored as
            // (CrossRoadType)1, and DoInit restores it with SelectedIndex = 1. With no selection
            // (-1), RemoveValue is called.
            if (roadWayComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(98856), (CrossRoadType) roadWayComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98890));
            }
            if (ValueConverter.TryStrToFloat(passHeightTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(98924), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(98962));
            }
            if (ValueConverter.TryStrToFloat(passAngleATextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(99000), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(99028));
            }
            if (ValueConverter.TryStrToFloat(passAngleBTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(99056), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(99082));
            }
            if (ValueConverter.TryStrToFloat(passBaseTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(99108), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(99138));
            }
            // Called after all writes so that consumers of the variant see the complete new
            // settings at once.
            variant.Invalidate();
            return true;
        }
        /// <summary>
        /// Loads every control from the calculation. When there is no variant or calculation, the
        /// controls keep their current contents, and only the modified reset and state update run.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            GeneralCalculation calculation;
            DrainageType drainage;
            bool flag;
            double value;
            ArrangementsType arrangements;
            CrossRoadType roadWay;
            if (variant != null)
            {
                calculation = PavementUtilities.GetGeneralCalculation(variant);
                if (calculation != null)
                {
                    // sidesAxis is read only when a drainage value exists. Without drainage, all
                    // four state boxes, including the axis box, are cleared.
                    if (calculation.TryGetValue<DrainageType>(ResourceLookup.lty(99168), out drainage))
                    {
                        gutterCheckBox.Checked = (drainage & DrainageType.gutter) == DrainageType.gutter;
                        centerRoadCheckBox.Checked = (drainage & DrainageType.centerRoad) == DrainageType.centerRoad;
                        roadSidesCheckBox.Checked = (drainage & DrainageType.roadSides) == DrainageType.roadSides;
                        if (calculation.TryGetValue<bool>(ResourceLookup.lty(99198), out flag))
                        {
                            sidesAxisCheckBox.Checked = flag;
                        }
                        else
                        {
                            sidesAxisCheckBox.Checked = false;
                        }
                    }
                    else
                    {
                        gutterCheckBox.Checked = false;
                        centerRoadCheckBox.Checked = false;
                        roadSidesCheckBox.Checked = false;
                        sidesAxisCheckBox.Checked = false;
                    }
                    // Numeric keys map one to one to text boxes. A missing key clears the box, so
                    // values from an earlier load cannot linger.
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99224), out value))
                    {
                        roadBaseTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        roadBaseTextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99258), out value))
                    {
                        roadWidthTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        roadWidthTextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99306), out value))
                    {
                        sidewalkWidthTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        sidewalkWidthTextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99350), out value))
                    {
                        platformWidthTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        platformWidthTextBox.Text = string.Empty;
                    }
                    // Bits are tested one by one, so an arrangements value of leftSide | topSide
                    // checks the left and top boxes and clears right and bottom.
                    if (calculation.TryGetValue<ArrangementsType>(ResourceLookup.lty(99394), out arrangements))
                    {
                        leftSideCheckBox.Checked = (arrangements & ArrangementsType.leftSide) == ArrangementsType.leftSide;
                        rightSideCheckBox.Checked = (arrangements & ArrangementsType.rightSide) == ArrangementsType.rightSide;
                        topSideCheckBox.Checked = (arrangements & ArrangementsType.topSide) == ArrangementsType.topSide;
                        bottomSideCheckBox.Checked = (arrangements & ArrangementsType.bottomSide) == ArrangementsType.bottomSide;
                    }
                    else
                    {
                        leftSideCheckBox.Checked = false;
                        rightSideCheckBox.Checked = false;
                        topSideCheckBox.Checked = false;
                        bottomSideCheckBox.Checked = false;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99422), out value))
                    {
                        intervalRoadTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        intervalRoadTextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99460), out value))
                    {
                        intervalPlacementTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        intervalPlacementTextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99484), out value))
                    {
                        spacingRoadTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        spacingRoadTextBox.Text = string.Empty;
                    }
                    // SelectedIndex = -1 leaves the combo empty, and DoCommit then calls
                    // RemoveValue for this setting.
                    if (calculation.TryGetValue<CrossRoadType>(ResourceLookup.lty(99522), out roadWay))
                    {
                        roadWayComboBox.SelectedIndex = (int) roadWay;
                    }
                    else
                    {
                        roadWayComboBox.SelectedIndex = -1;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99556), out value))
                    {
                        passHeightTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        passHeightTextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99594), out value))
                    {
                        passAngleATextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        passAngleATextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99622), out value))
                    {
                        passAngleBTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        passAngleBTextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(ResourceLookup.lty(99648), out value))
                    {
                        passBaseTextBox.Text = ValueConverter.FloatToStr(value);
                    }
                    else
                    {
                        passBaseTextBox.Text = string.Empty;
                    }
                }
            }
            // Setting Checked, Text and SelectedIndex above fires the change handlers, which set
            // modified. This reset must come after all loading, or a freshly loaded page would
            // report itself as modified.
            modified = false;
            // Runs last so that enabled and read-only states match the loaded check boxes even
            // when no handler fired, for example when a box kept its value.
            UpdateControlsState();
        }
        /// <summary>
        /// Reports a change if a handler set modified, or if the base form's HasModifiedTextBoxes
        /// finds a change in any text box.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DoGetModified()
        {
            if (modified)
            {
                return true;
            }
            return ManagedForm.HasModifiedTextBoxes(this);
        }
        /// <summary>
        /// Clears the per-text-box flags before storing the new value. After DoSetModified(false),
        /// DoGetModified returns false until the next edit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            ManagedForm.ClearModifiedFlags(this);
            modified = value;
        }
        /// <summary>
        /// Shared by centerRoad, roadSides, gutter and sidesAxis. Besides marking the page
        /// modified, it recomputes which dependent fields are editable.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnStateCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
            UpdateControlsState();
        }
        /// <summary>
        /// The arrangement, road way and value text handlers only set modified, because none of
        /// those controls affects the state of other controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLeftSideCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRoadWaySelectedIndexChanged(object sender, EventArgs e)
        {
            modified = true;
        }
        /// <summary>
        /// Wired to every ClickableLabel. The sender is passed to helpProvider, which opens the
        /// link registered for that label through SetHelpLink.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnHelpLabelClick(object sender, EventArgs e)
        {
            helpProvider.OpenHelpLink((System.ComponentModel.Component) sender);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnValueTextChanged(object sender, EventArgs e)
        {
            modified = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRightSideCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnTopSideCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnBottomSideCheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }
        /// <summary>
        /// Disposes components only for a managed disposal and only when the container exists, then
        /// lets the base form release the rest.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout: an 8-column, 9-row main table holding the drainage group at the top
        /// and the pass group in row 7, with the arrangement and width groups in row 2. Nested
        /// tables arrange the controls in each group. Layout is suspended while the controls are
        /// set up and resumed at the end. Event handlers are attached here, so later assignments to
        /// Text or Checked, as in DoInit, fire them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            passGroupBox = new GroupBox();
            passTableLayoutPanel = new TableLayoutPanel();
            passAngleATextBox = new TextBox();
            passBaseTextBox = new TextBox();
            passAngleALabel = new Label();
            passBaseLabel = new Label();
            passAngleBLabel = new Label();
            passAngleBTextBox = new TextBox();
            passAngleAHelpLabel = new ClickableLabel();
            passAngleBHelpLabel = new ClickableLabel();
            passBaseHelpLabel = new ClickableLabel();
            passHeightTextBox = new TextBox();
            passHeightLabel = new Label();
            roadWayComboBox = new ComboBox();
            roadWayLabel = new Label();
            spacingRoadTextBox = new TextBox();
            spacingRoadLabel = new Label();
            intervalPlacementTextBox = new TextBox();
            intervalPlacementLabel = new Label();
            intervalRoadTextBox = new TextBox();
            intervalRoadLabel = new Label();
            widthGroupBox = new GroupBox();
            widthTableLayoutPanel = new TableLayoutPanel();
            sidewalkWidthLabel = new Label();
            platformWidthLabel = new Label();
            platformWidthTextBox = new TextBox();
            sidewalkWidthTextBox = new TextBox();
            sidewalkWidthHelpLabel = new ClickableLabel();
            platformWidthHelpLabel = new ClickableLabel();
            arrangementGroupBox = new GroupBox();
            arrangementTableLayoutPanel = new TableLayoutPanel();
            topSideHelpLabel = new ClickableLabel();
            topSideCheckBox = new CheckBox();
            leftSideCheckBox = new CheckBox();
            rightSideCheckBox = new CheckBox();
            leftSideHelpLabel = new ClickableLabel();
            rightSideHelpLabel = new ClickableLabel();
            roadWidthTextBox = new TextBox();
            roadWidthLabel = new Label();
            roadBaseTextBox = new TextBox();
            roadBaseLabel = new Label();
            drainageGroupBox = new GroupBox();
            drainageTableLayoutPanel = new TableLayoutPanel();
            centerRoadCheckBox = new CheckBox();
            roadSidesCheckBox = new CheckBox();
            gutterCheckBox = new CheckBox();
            centerRoadHelpLabel = new ClickableLabel();
            roadSidesHelpLabel = new ClickableLabel();
            gutterHelpLabel = new ClickableLabel();
            mainTableLayoutPanel = new TableLayoutPanel();
            bottomSideHelpLabel = new ClickableLabel();
            roadBaseHelpLabel = new ClickableLabel();
            roadWidthHelpLabel = new ClickableLabel();
            intervalRoadHelpLabel = new ClickableLabel();
            intervalPlacementHelpLabel = new ClickableLabel();
            spacingRoadHelpLabel = new ClickableLabel();
            roadWayHelpLabel = new ClickableLabel();
            passHeightHelpLabel = new ClickableLabel();
            sidesAxisCheckBox = new CheckBox();
            bottomSideCheckBox = new CheckBox();
            helpProvider = new HelpProvider();
            passGroupBox.SuspendLayout();
            passTableLayoutPanel.SuspendLayout();
            widthGroupBox.SuspendLayout();
            widthTableLayoutPanel.SuspendLayout();
            arrangementGroupBox.SuspendLayout();
            arrangementTableLayoutPanel.SuspendLayout();
            drainageGroupBox.SuspendLayout();
            drainageTableLayoutPanel.SuspendLayout();
            mainTableLayoutPanel.SuspendLayout();
            SuspendLayout();
            mainTableLayoutPanel.SetColumnSpan(passGroupBox, 8);
            passGroupBox.Controls.Add(passTableLayoutPanel);
            passGroupBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passGroupBox, "");
            helpProvider.SetHelpLink(passGroupBox, "");
            helpProvider.SetHelpTitle(passGroupBox, "");
            passGroupBox.Location = new System.Drawing.Point(3, 387);
            passGroupBox.Margin = new Padding(3, 4, 3, 4);
            passGroupBox.Name = ResourceLookup.lty(99678);
            passGroupBox.Padding = new Padding(3, 4, 3, 4);
            passGroupBox.Size = new System.Drawing.Size(723, 84);
            passGroupBox.TabIndex = 19;
            passGroupBox.TabStop = false;
            passGroupBox.Text = ResourceLookup.lty(99698);
            passTableLayoutPanel.ColumnCount = 6;
            passTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.65306f));
            passTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.34694f));
            passTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            passTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.65306f));
            passTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.34694f));
            passTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            passTableLayoutPanel.Controls.Add(passAngleATextBox, 1, 0);
            passTableLayoutPanel.Controls.Add(passBaseTextBox, 1, 1);
            passTableLayoutPanel.Controls.Add(passAngleALabel, 0, 0);
            passTableLayoutPanel.Controls.Add(passBaseLabel, 0, 1);
            passTableLayoutPanel.Controls.Add(passAngleBLabel, 3, 0);
            passTableLayoutPanel.Controls.Add(passAngleBTextBox, 4, 0);
            passTableLayoutPanel.Controls.Add(passAngleAHelpLabel, 2, 0);
            passTableLayoutPanel.Controls.Add(passAngleBHelpLabel, 5, 0);
            passTableLayoutPanel.Controls.Add(passBaseHelpLabel, 2, 1);
            passTableLayoutPanel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passTableLayoutPanel, "");
            helpProvider.SetHelpLink(passTableLayoutPanel, "");
            helpProvider.SetHelpTitle(passTableLayoutPanel, "");
            passTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            passTableLayoutPanel.Name = ResourceLookup.lty(99736);
            passTableLayoutPanel.RowCount = 2;
            passTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            passTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            passTableLayoutPanel.Size = new System.Drawing.Size(717, 60);
            passTableLayoutPanel.TabIndex = 6;
            passAngleATextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(passAngleATextBox, "");
            helpProvider.SetHelpLink(passAngleATextBox, "");
            helpProvider.SetHelpTitle(passAngleATextBox, "");
            passAngleATextBox.Location = new System.Drawing.Point(218, 4);
            passAngleATextBox.Margin = new Padding(3, 4, 3, 4);
            passAngleATextBox.Name = ResourceLookup.lty(99774);
            passAngleATextBox.Size = new System.Drawing.Size(108, 23);
            passAngleATextBox.TabIndex = 1;
            passAngleATextBox.TextChanged += new EventHandler(OnValueTextChanged);
            passBaseTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(passBaseTextBox, "");
            helpProvider.SetHelpLink(passBaseTextBox, "");
            helpProvider.SetHelpTitle(passBaseTextBox, "");
            passBaseTextBox.Location = new System.Drawing.Point(218, 34);
            passBaseTextBox.Margin = new Padding(3, 4, 3, 4);
            passBaseTextBox.Name = ResourceLookup.lty(99804);
            passBaseTextBox.Size = new System.Drawing.Size(108, 23);
            passBaseTextBox.TabIndex = 5;
            passBaseTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            passAngleALabel.AutoSize = true;
            passAngleALabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passAngleALabel, "");
            helpProvider.SetHelpLink(passAngleALabel, ResourceLookup.lty(99834));
            helpProvider.SetHelpTitle(passAngleALabel, "");
            passAngleALabel.Location = new System.Drawing.Point(3, 0);
            passAngleALabel.Name = ResourceLookup.lty(99986);
            passAngleALabel.Size = new System.Drawing.Size(209, 30);
            passAngleALabel.TabIndex = 0;
            passAngleALabel.Text = ResourceLookup.lty(100016);
            passAngleALabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            passBaseLabel.AutoSize = true;
            passBaseLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passBaseLabel, "");
            helpProvider.SetHelpLink(passBaseLabel, ResourceLookup.lty(100050));
            helpProvider.SetHelpTitle(passBaseLabel, "");
            passBaseLabel.Location = new System.Drawing.Point(3, 30);
            passBaseLabel.Name = ResourceLookup.lty(100202);
            passBaseLabel.Size = new System.Drawing.Size(209, 30);
            passBaseLabel.TabIndex = 4;
            passBaseLabel.Text = ResourceLookup.lty(100232);
            passBaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            passAngleBLabel.AutoSize = true;
            passAngleBLabel.Dock = DockStyle.Right;
            helpProvider.SetHelpDescription(passAngleBLabel, "");
            helpProvider.SetHelpLink(passAngleBLabel, ResourceLookup.lty(100262));
            helpProvider.SetHelpTitle(passAngleBLabel, "");
            passAngleBLabel.Location = new System.Drawing.Point(427, 0);
            passAngleBLabel.Name = ResourceLookup.lty(100414);
            passAngleBLabel.Size = new System.Drawing.Size(143, 30);
            passAngleBLabel.TabIndex = 2;
            passAngleBLabel.Text = ResourceLookup.lty(100442);
            passAngleBLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            passAngleBTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(passAngleBTextBox, "");
            helpProvider.SetHelpLink(passAngleBTextBox, "");
            helpProvider.SetHelpTitle(passAngleBTextBox, "");
            passAngleBTextBox.Location = new System.Drawing.Point(576, 4);
            passAngleBTextBox.Margin = new Padding(3, 4, 3, 4);
            passAngleBTextBox.Name = ResourceLookup.lty(100488);
            passAngleBTextBox.Size = new System.Drawing.Size(108, 23);
            passAngleBTextBox.TabIndex = 3;
            passAngleBTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            passAngleAHelpLabel.AutoSize = true;
            passAngleAHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passAngleAHelpLabel, "");
            helpProvider.SetHelpLink(passAngleAHelpLabel, ResourceLookup.lty(100516));
            helpProvider.SetHelpTitle(passAngleAHelpLabel, "");
            passAngleAHelpLabel.Location = new System.Drawing.Point(332, 0);
            passAngleAHelpLabel.Name = ResourceLookup.lty(100668);
            passAngleAHelpLabel.Size = new System.Drawing.Size(23, 30);
            passAngleAHelpLabel.TabIndex = 6;
            passAngleAHelpLabel.Text = ResourceLookup.lty(100706);
            passAngleAHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            passAngleAHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            passAngleBHelpLabel.AutoSize = true;
            passAngleBHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passAngleBHelpLabel, "");
            helpProvider.SetHelpLink(passAngleBHelpLabel, ResourceLookup.lty(100716));
            helpProvider.SetHelpTitle(passAngleBHelpLabel, "");
            passAngleBHelpLabel.Location = new System.Drawing.Point(690, 0);
            passAngleBHelpLabel.Name = ResourceLookup.lty(100868);
            passAngleBHelpLabel.Size = new System.Drawing.Size(24, 30);
            passAngleBHelpLabel.TabIndex = 7;
            passAngleBHelpLabel.Text = ResourceLookup.lty(100904);
            passAngleBHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            passAngleBHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            passBaseHelpLabel.AutoSize = true;
            passBaseHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passBaseHelpLabel, "");
            helpProvider.SetHelpLink(passBaseHelpLabel, ResourceLookup.lty(100914));
            helpProvider.SetHelpTitle(passBaseHelpLabel, "");
            passBaseHelpLabel.Location = new System.Drawing.Point(332, 30);
            passBaseHelpLabel.Name = ResourceLookup.lty(101066);
            passBaseHelpLabel.Size = new System.Drawing.Size(23, 30);
            passBaseHelpLabel.TabIndex = 8;
            passBaseHelpLabel.Text = ResourceLookup.lty(101104);
            passBaseHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            passBaseHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            passHeightTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(passHeightTextBox, "");
            helpProvider.SetHelpLink(passHeightTextBox, "");
            helpProvider.SetHelpTitle(passHeightTextBox, "");
            passHeightTextBox.Location = new System.Drawing.Point(598, 286);
            passHeightTextBox.Margin = new Padding(3, 4, 3, 4);
            passHeightTextBox.Name = ResourceLookup.lty(101114);
            passHeightTextBox.Size = new System.Drawing.Size(97, 23);
            passHeightTextBox.TabIndex = 16;
            passHeightTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            passHeightLabel.AutoSize = true;
            mainTableLayoutPanel.SetColumnSpan(passHeightLabel, 2);
            passHeightLabel.Dock = DockStyle.Right;
            helpProvider.SetHelpDescription(passHeightLabel, "");
            helpProvider.SetHelpLink(passHeightLabel, ResourceLookup.lty(101154));
            helpProvider.SetHelpTitle(passHeightLabel, "");
            passHeightLabel.Location = new System.Drawing.Point(426, 281);
            passHeightLabel.Name = ResourceLookup.lty(101322);
            passHeightLabel.Size = new System.Drawing.Size(166, 34);
            passHeightLabel.TabIndex = 15;
            passHeightLabel.Text = ResourceLookup.lty(101362);
            passHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            roadWayComboBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            roadWayComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            roadWayComboBox.FormattingEnabled = true;
            helpProvider.SetHelpDescription(roadWayComboBox, "");
            helpProvider.SetHelpLink(roadWayComboBox, "");
            helpProvider.SetHelpTitle(roadWayComboBox, "");
            roadWayComboBox.Items.AddRange(new object[] {ResourceLookup.lty(101414), ResourceLookup.lty(101440)});
            roadWayComboBox.Location = new System.Drawing.Point(225, 320);
            roadWayComboBox.Margin = new Padding(3, 4, 3, 4);
            roadWayComboBox.Name = ResourceLookup.lty(101464);
            roadWayComboBox.Size = new System.Drawing.Size(97, 24);
            roadWayComboBox.TabIndex = 14;
            roadWayComboBox.SelectedIndexChanged += new EventHandler(OnRoadWaySelectedIndexChanged);
            roadWayLabel.AutoSize = true;
            roadWayLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(roadWayLabel, "");
            helpProvider.SetHelpLink(roadWayLabel, ResourceLookup.lty(101490));
            helpProvider.SetHelpTitle(roadWayLabel, "");
            roadWayLabel.Location = new System.Drawing.Point(3, 315);
            roadWayLabel.Name = ResourceLookup.lty(101654);
            roadWayLabel.Size = new System.Drawing.Size(216, 34);
            roadWayLabel.TabIndex = 13;
            roadWayLabel.Text = ResourceLookup.lty(101680);
            roadWayLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            spacingRoadTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(spacingRoadTextBox, "");
            helpProvider.SetHelpLink(spacingRoadTextBox, "");
            helpProvider.SetHelpTitle(spacingRoadTextBox, "");
            spacingRoadTextBox.Location = new System.Drawing.Point(225, 286);
            spacingRoadTextBox.Margin = new Padding(3, 4, 3, 4);
            spacingRoadTextBox.Name = ResourceLookup.lty(101714);
            spacingRoadTextBox.Size = new System.Drawing.Size(97, 23);
            spacingRoadTextBox.TabIndex = 12;
            spacingRoadTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            spacingRoadLabel.AutoSize = true;
            spacingRoadLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(spacingRoadLabel, "");
            helpProvider.SetHelpLink(spacingRoadLabel, ResourceLookup.lty(101754));
            helpProvider.SetHelpTitle(spacingRoadLabel, "");
            spacingRoadLabel.Location = new System.Drawing.Point(3, 281);
            spacingRoadLabel.Name = ResourceLookup.lty(101914);
            spacingRoadLabel.Size = new System.Drawing.Size(216, 34);
            spacingRoadLabel.TabIndex = 11;
            spacingRoadLabel.Text = ResourceLookup.lty(101954);
            spacingRoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            intervalPlacementTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(intervalPlacementTextBox, "");
            helpProvider.SetHelpLink(intervalPlacementTextBox, "");
            helpProvider.SetHelpTitle(intervalPlacementTextBox, "");
            intervalPlacementTextBox.Location = new System.Drawing.Point(598, 252);
            intervalPlacementTextBox.Margin = new Padding(3, 4, 3, 4);
            intervalPlacementTextBox.Name = ResourceLookup.lty(102000);
            intervalPlacementTextBox.Size = new System.Drawing.Size(97, 23);
            intervalPlacementTextBox.TabIndex = 10;
            intervalPlacementTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            intervalPlacementLabel.AutoSize = true;
            mainTableLayoutPanel.SetColumnSpan(intervalPlacementLabel, 2);
            intervalPlacementLabel.Dock = DockStyle.Right;
            helpProvider.SetHelpDescription(intervalPlacementLabel, "");
            helpProvider.SetHelpLink(intervalPlacementLabel, ResourceLookup.lty(102026));
            helpProvider.SetHelpTitle(intervalPlacementLabel, "");
            intervalPlacementLabel.Location = new System.Drawing.Point(422, 247);
            intervalPlacementLabel.Name = ResourceLookup.lty(102192);
            intervalPlacementLabel.Size = new System.Drawing.Size(170, 34);
            intervalPlacementLabel.TabIndex = 9;
            intervalPlacementLabel.Text = ResourceLookup.lty(102218);
            intervalPlacementLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            intervalRoadTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(intervalRoadTextBox, "");
            helpProvider.SetHelpLink(intervalRoadTextBox, "");
            helpProvider.SetHelpTitle(intervalRoadTextBox, "");
            intervalRoadTextBox.Location = new System.Drawing.Point(225, 252);
            intervalRoadTextBox.Margin = new Padding(3, 4, 3, 4);
            intervalRoadTextBox.Name = ResourceLookup.lty(102272);
            intervalRoadTextBox.Size = new System.Drawing.Size(97, 23);
            intervalRoadTextBox.TabIndex = 8;
            intervalRoadTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            intervalRoadLabel.AutoSize = true;
            intervalRoadLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(intervalRoadLabel, "");
            helpProvider.SetHelpLink(intervalRoadLabel, ResourceLookup.lty(102312));
            helpProvider.SetHelpTitle(intervalRoadLabel, "");
            intervalRoadLabel.Location = new System.Drawing.Point(3, 247);
            intervalRoadLabel.Name = ResourceLookup.lty(102474);
            intervalRoadLabel.Size = new System.Drawing.Size(216, 34);
            intervalRoadLabel.TabIndex = 7;
            intervalRoadLabel.Text = ResourceLookup.lty(102514);
            intervalRoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            mainTableLayoutPanel.SetColumnSpan(widthGroupBox, 5);
            widthGroupBox.Controls.Add(widthTableLayoutPanel);
            widthGroupBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(widthGroupBox, "");
            helpProvider.SetHelpLink(widthGroupBox, "");
            helpProvider.SetHelpTitle(widthGroupBox, "");
            widthGroupBox.Location = new System.Drawing.Point(357, 130);
            widthGroupBox.Margin = new Padding(3, 4, 3, 4);
            widthGroupBox.Name = ResourceLookup.lty(102580);
            widthGroupBox.Padding = new Padding(3, 4, 3, 4);
            widthGroupBox.Size = new System.Drawing.Size(369, 113);
            widthGroupBox.TabIndex = 6;
            widthGroupBox.TabStop = false;
            widthGroupBox.Text = ResourceLookup.lty(102616);
            widthTableLayoutPanel.ColumnCount = 3;
            widthTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62f));
            widthTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38f));
            widthTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            widthTableLayoutPanel.Controls.Add(sidewalkWidthLabel, 0, 0);
            widthTableLayoutPanel.Controls.Add(platformWidthLabel, 0, 1);
            widthTableLayoutPanel.Controls.Add(platformWidthTextBox, 1, 1);
            widthTableLayoutPanel.Controls.Add(sidewalkWidthTextBox, 1, 0);
            widthTableLayoutPanel.Controls.Add(sidewalkWidthHelpLabel, 2, 0);
            widthTableLayoutPanel.Controls.Add(platformWidthHelpLabel, 2, 1);
            widthTableLayoutPanel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(widthTableLayoutPanel, "");
            helpProvider.SetHelpLink(widthTableLayoutPanel, "");
            helpProvider.SetHelpTitle(widthTableLayoutPanel, "");
            widthTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            widthTableLayoutPanel.Name = ResourceLookup.lty(102660);
            widthTableLayoutPanel.RowCount = 3;
            widthTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            widthTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            widthTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            widthTableLayoutPanel.Size = new System.Drawing.Size(363, 89);
            widthTableLayoutPanel.TabIndex = 4;
            sidewalkWidthLabel.AutoSize = true;
            sidewalkWidthLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(sidewalkWidthLabel, "");
            helpProvider.SetHelpLink(sidewalkWidthLabel, ResourceLookup.lty(102698));
            helpProvider.SetHelpTitle(sidewalkWidthLabel, "");
            sidewalkWidthLabel.Location = new System.Drawing.Point(3, 0);
            sidewalkWidthLabel.Name = ResourceLookup.lty(102870);
            sidewalkWidthLabel.Size = new System.Drawing.Size(201, 29);
            sidewalkWidthLabel.TabIndex = 0;
            sidewalkWidthLabel.Text = ResourceLookup.lty(102914);
            sidewalkWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            platformWidthLabel.AutoSize = true;
            platformWidthLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(platformWidthLabel, "");
            helpProvider.SetHelpLink(platformWidthLabel, ResourceLookup.lty(102960));
            helpProvider.SetHelpTitle(platformWidthLabel, "");
            platformWidthLabel.Location = new System.Drawing.Point(3, 29);
            platformWidthLabel.Name = ResourceLookup.lty(103132);
            platformWidthLabel.Size = new System.Drawing.Size(201, 29);
            platformWidthLabel.TabIndex = 1;
            platformWidthLabel.Text = ResourceLookup.lty(103176);
            platformWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            platformWidthTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(platformWidthTextBox, "");
            helpProvider.SetHelpLink(platformWidthTextBox, "");
            helpProvider.SetHelpTitle(platformWidthTextBox, "");
            platformWidthTextBox.Location = new System.Drawing.Point(210, 33);
            platformWidthTextBox.Margin = new Padding(3, 4, 3, 4);
            platformWidthTextBox.Name = ResourceLookup.lty(103222);
            platformWidthTextBox.Size = new System.Drawing.Size(120, 23);
            platformWidthTextBox.TabIndex = 3;
            platformWidthTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            sidewalkWidthTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(sidewalkWidthTextBox, "");
            helpProvider.SetHelpLink(sidewalkWidthTextBox, "");
            helpProvider.SetHelpTitle(sidewalkWidthTextBox, "");
            sidewalkWidthTextBox.Location = new System.Drawing.Point(210, 4);
            sidewalkWidthTextBox.Margin = new Padding(3, 4, 3, 4);
            sidewalkWidthTextBox.Name = ResourceLookup.lty(103266);
            sidewalkWidthTextBox.Size = new System.Drawing.Size(120, 23);
            sidewalkWidthTextBox.TabIndex = 2;
            sidewalkWidthTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            sidewalkWidthHelpLabel.AutoSize = true;
            sidewalkWidthHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(sidewalkWidthHelpLabel, "");
            helpProvider.SetHelpLink(sidewalkWidthHelpLabel, ResourceLookup.lty(103310));
            helpProvider.SetHelpTitle(sidewalkWidthHelpLabel, "");
            sidewalkWidthHelpLabel.Location = new System.Drawing.Point(336, 0);
            sidewalkWidthHelpLabel.Name = ResourceLookup.lty(103482);
            sidewalkWidthHelpLabel.Size = new System.Drawing.Size(24, 29);
            sidewalkWidthHelpLabel.TabIndex = 4;
            sidewalkWidthHelpLabel.Text = ResourceLookup.lty(103534);
            sidewalkWidthHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            sidewalkWidthHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            platformWidthHelpLabel.AutoSize = true;
            platformWidthHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(platformWidthHelpLabel, "");
            helpProvider.SetHelpLink(platformWidthHelpLabel, ResourceLookup.lty(103544));
            helpProvider.SetHelpTitle(platformWidthHelpLabel, "");
            platformWidthHelpLabel.Location = new System.Drawing.Point(336, 29);
            platformWidthHelpLabel.Name = ResourceLookup.lty(103716);
            platformWidthHelpLabel.Size = new System.Drawing.Size(24, 29);
            platformWidthHelpLabel.TabIndex = 5;
            platformWidthHelpLabel.Text = ResourceLookup.lty(103768);
            platformWidthHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            platformWidthHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            mainTableLayoutPanel.SetColumnSpan(arrangementGroupBox, 3);
            arrangementGroupBox.Controls.Add(arrangementTableLayoutPanel);
            arrangementGroupBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(arrangementGroupBox, "");
            helpProvider.SetHelpLink(arrangementGroupBox, "");
            helpProvider.SetHelpTitle(arrangementGroupBox, "");
            arrangementGroupBox.Location = new System.Drawing.Point(3, 130);
            arrangementGroupBox.Margin = new Padding(3, 4, 3, 4);
            arrangementGroupBox.Name = ResourceLookup.lty(103778);
            arrangementGroupBox.Padding = new Padding(3, 4, 3, 4);
            arrangementGroupBox.Size = new System.Drawing.Size(348, 113);
            arrangementGroupBox.TabIndex = 5;
            arrangementGroupBox.TabStop = false;
            arrangementGroupBox.Text = ResourceLookup.lty(103810);
            arrangementTableLayoutPanel.ColumnCount = 2;
            arrangementTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
            arrangementTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            arrangementTableLayoutPanel.Controls.Add(topSideHelpLabel, 1, 2);
            arrangementTableLayoutPanel.Controls.Add(topSideCheckBox, 0, 2);
            arrangementTableLayoutPanel.Controls.Add(leftSideCheckBox, 0, 0);
            arrangementTableLayoutPanel.Controls.Add(rightSideCheckBox, 0, 1);
            arrangementTableLayoutPanel.Controls.Add(leftSideHelpLabel, 1, 0);
            arrangementTableLayoutPanel.Controls.Add(rightSideHelpLabel, 1, 1);
            arrangementTableLayoutPanel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(arrangementTableLayoutPanel, "");
            helpProvider.SetHelpLink(arrangementTableLayoutPanel, "");
            helpProvider.SetHelpTitle(arrangementTableLayoutPanel, "");
            arrangementTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            arrangementTableLayoutPanel.Name = ResourceLookup.lty(103902);
            arrangementTableLayoutPanel.RowCount = 3;
            arrangementTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            arrangementTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            arrangementTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
            arrangementTableLayoutPanel.Size = new System.Drawing.Size(342, 89);
            arrangementTableLayoutPanel.TabIndex = 2;
            topSideHelpLabel.AutoSize = true;
            topSideHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(topSideHelpLabel, "");
            helpProvider.SetHelpLink(topSideHelpLabel, ResourceLookup.lty(103940));
            helpProvider.SetHelpTitle(topSideHelpLabel, "");
            topSideHelpLabel.Location = new System.Drawing.Point(316, 58);
            topSideHelpLabel.Name = ResourceLookup.lty(104108);
            topSideHelpLabel.Size = new System.Drawing.Size(23, 31);
            topSideHelpLabel.TabIndex = 5;
            topSideHelpLabel.Text = ResourceLookup.lty(104160);
            topSideHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            topSideHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            topSideCheckBox.AutoSize = true;
            topSideCheckBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(topSideCheckBox, "");
            helpProvider.SetHelpLink(topSideCheckBox, ResourceLookup.lty(104170));
            helpProvider.SetHelpTitle(topSideCheckBox, "");
            topSideCheckBox.Location = new System.Drawing.Point(3, 62);
            topSideCheckBox.Margin = new Padding(3, 4, 3, 4);
            topSideCheckBox.Name = ResourceLookup.lty(104338);
            topSideCheckBox.Padding = new Padding(0, 0, 20, 0);
            topSideCheckBox.Size = new System.Drawing.Size(307, 23);
            topSideCheckBox.TabIndex = 4;
            topSideCheckBox.Text = ResourceLookup.lty(104382);
            topSideCheckBox.UseVisualStyleBackColor = true;
            topSideCheckBox.CheckedChanged += new EventHandler(OnTopSideCheckedChanged);
            leftSideCheckBox.AutoSize = true;
            leftSideCheckBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(leftSideCheckBox, "");
            helpProvider.SetHelpLink(leftSideCheckBox, ResourceLookup.lty(104446));
            helpProvider.SetHelpTitle(leftSideCheckBox, "");
            leftSideCheckBox.Location = new System.Drawing.Point(3, 4);
            leftSideCheckBox.Margin = new Padding(3, 4, 3, 4);
            leftSideCheckBox.Name = ResourceLookup.lty(104614);
            leftSideCheckBox.Size = new System.Drawing.Size(307, 21);
            leftSideCheckBox.TabIndex = 0;
            leftSideCheckBox.Text = ResourceLookup.lty(104658);
            leftSideCheckBox.UseVisualStyleBackColor = true;
            leftSideCheckBox.CheckedChanged += new EventHandler(OnLeftSideCheckedChanged);
            rightSideCheckBox.AutoSize = true;
            rightSideCheckBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(rightSideCheckBox, "");
            helpProvider.SetHelpLink(rightSideCheckBox, ResourceLookup.lty(104696));
            helpProvider.SetHelpTitle(rightSideCheckBox, "");
            rightSideCheckBox.Location = new System.Drawing.Point(3, 33);
            rightSideCheckBox.Margin = new Padding(3, 4, 3, 4);
            rightSideCheckBox.Name = ResourceLookup.lty(104864);
            rightSideCheckBox.Padding = new Padding(0, 0, 20, 0);
            rightSideCheckBox.Size = new System.Drawing.Size(307, 21);
            rightSideCheckBox.TabIndex = 1;
            rightSideCheckBox.Text = ResourceLookup.lty(104904);
            rightSideCheckBox.UseVisualStyleBackColor = true;
            rightSideCheckBox.CheckedChanged += new EventHandler(OnRightSideCheckedChanged);
            leftSideHelpLabel.AutoSize = true;
            leftSideHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(leftSideHelpLabel, "");
            helpProvider.SetHelpLink(leftSideHelpLabel, ResourceLookup.lty(104960));
            helpProvider.SetHelpTitle(leftSideHelpLabel, "");
            leftSideHelpLabel.Location = new System.Drawing.Point(316, 0);
            leftSideHelpLabel.Name = ResourceLookup.lty(105128);
            leftSideHelpLabel.Size = new System.Drawing.Size(23, 29);
            leftSideHelpLabel.TabIndex = 2;
            leftSideHelpLabel.Text = ResourceLookup.lty(105180);
            leftSideHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            leftSideHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            rightSideHelpLabel.AutoSize = true;
            rightSideHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(rightSideHelpLabel, "");
            helpProvider.SetHelpLink(rightSideHelpLabel, ResourceLookup.lty(105190));
            helpProvider.SetHelpTitle(rightSideHelpLabel, "");
            rightSideHelpLabel.Location = new System.Drawing.Point(316, 29);
            rightSideHelpLabel.Name = ResourceLookup.lty(105358);
            rightSideHelpLabel.Size = new System.Drawing.Size(23, 29);
            rightSideHelpLabel.TabIndex = 3;
            rightSideHelpLabel.Text = ResourceLookup.lty(105406);
            rightSideHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            rightSideHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            roadWidthTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(roadWidthTextBox, "");
            helpProvider.SetHelpLink(roadWidthTextBox, "");
            helpProvider.SetHelpTitle(roadWidthTextBox, "");
            roadWidthTextBox.Location = new System.Drawing.Point(598, 97);
            roadWidthTextBox.Margin = new Padding(3, 4, 3, 4);
            roadWidthTextBox.Name = ResourceLookup.lty(105416);
            roadWidthTextBox.Size = new System.Drawing.Size(97, 23);
            roadWidthTextBox.TabIndex = 4;
            roadWidthTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            roadWidthLabel.AutoSize = true;
            mainTableLayoutPanel.SetColumnSpan(roadWidthLabel, 3);
            roadWidthLabel.Dock = DockStyle.Right;
            helpProvider.SetHelpDescription(roadWidthLabel, "");
            helpProvider.SetHelpLink(roadWidthLabel, ResourceLookup.lty(105464));
            helpProvider.SetHelpTitle(roadWidthLabel, "");
            roadWidthLabel.Location = new System.Drawing.Point(371, 92);
            roadWidthLabel.Name = ResourceLookup.lty(105624);
            roadWidthLabel.Size = new System.Drawing.Size(221, 34);
            roadWidthLabel.TabIndex = 3;
            roadWidthLabel.Text = ResourceLookup.lty(105672);
            roadWidthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            roadBaseTextBox.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            helpProvider.SetHelpDescription(roadBaseTextBox, "");
            helpProvider.SetHelpLink(roadBaseTextBox, "");
            helpProvider.SetHelpTitle(roadBaseTextBox, "");
            roadBaseTextBox.Location = new System.Drawing.Point(225, 97);
            roadBaseTextBox.Margin = new Padding(3, 4, 3, 4);
            roadBaseTextBox.Name = ResourceLookup.lty(105738);
            roadBaseTextBox.Size = new System.Drawing.Size(97, 23);
            roadBaseTextBox.TabIndex = 2;
            roadBaseTextBox.TextChanged += new EventHandler(OnValueTextChanged);
            roadBaseLabel.AutoSize = true;
            roadBaseLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(roadBaseLabel, "");
            helpProvider.SetHelpLink(roadBaseLabel, ResourceLookup.lty(105774));
            helpProvider.SetHelpTitle(roadBaseLabel, "");
            roadBaseLabel.Location = new System.Drawing.Point(3, 92);
            roadBaseLabel.Name = ResourceLookup.lty(105944);
            roadBaseLabel.Size = new System.Drawing.Size(216, 34);
            roadBaseLabel.TabIndex = 1;
            roadBaseLabel.Text = ResourceLookup.lty(105980);
            roadBaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            mainTableLayoutPanel.SetColumnSpan(drainageGroupBox, 8);
            drainageGroupBox.Controls.Add(drainageTableLayoutPanel);
            drainageGroupBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(drainageGroupBox, "");
            helpProvider.SetHelpLink(drainageGroupBox, "");
            helpProvider.SetHelpTitle(drainageGroupBox, "");
            drainageGroupBox.Location = new System.Drawing.Point(3, 4);
            drainageGroupBox.Margin = new Padding(3, 4, 3, 4);
            drainageGroupBox.Name = ResourceLookup.lty(106034);
            drainageGroupBox.Padding = new Padding(3, 4, 3, 4);
            drainageGroupBox.Size = new System.Drawing.Size(723, 84);
            drainageGroupBox.TabIndex = 0;
            drainageGroupBox.TabStop = false;
            drainageGroupBox.Text = ResourceLookup.lty(106066);
            drainageTableLayoutPanel.ColumnCount = 6;
            drainageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            drainageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            drainageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            drainageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            drainageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
            drainageTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            drainageTableLayoutPanel.Controls.Add(centerRoadCheckBox, 0, 0);
            drainageTableLayoutPanel.Controls.Add(roadSidesCheckBox, 0, 1);
            drainageTableLayoutPanel.Controls.Add(gutterCheckBox, 3, 0);
            drainageTableLayoutPanel.Controls.Add(centerRoadHelpLabel, 1, 0);
            drainageTableLayoutPanel.Controls.Add(roadSidesHelpLabel, 1, 1);
            drainageTableLayoutPanel.Controls.Add(gutterHelpLabel, 5, 0);
            drainageTableLayoutPanel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(drainageTableLayoutPanel, "");
            helpProvider.SetHelpLink(drainageTableLayoutPanel, "");
            helpProvider.SetHelpTitle(drainageTableLayoutPanel, "");
            drainageTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            drainageTableLayoutPanel.Name = ResourceLookup.lty(106098);
            drainageTableLayoutPanel.RowCount = 2;
            drainageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            drainageTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            drainageTableLayoutPanel.Size = new System.Drawing.Size(717, 60);
            drainageTableLayoutPanel.TabIndex = 4;
            centerRoadCheckBox.AutoSize = true;
            centerRoadCheckBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(centerRoadCheckBox, "");
            helpProvider.SetHelpLink(centerRoadCheckBox, ResourceLookup.lty(106136));
            helpProvider.SetHelpTitle(centerRoadCheckBox, "");
            centerRoadCheckBox.Location = new System.Drawing.Point(3, 4);
            centerRoadCheckBox.Margin = new Padding(3, 4, 3, 4);
            centerRoadCheckBox.Name = ResourceLookup.lty(106304);
            centerRoadCheckBox.Size = new System.Drawing.Size(215, 22);
            centerRoadCheckBox.TabIndex = 0;
            centerRoadCheckBox.Text = ResourceLookup.lty(106328);
            centerRoadCheckBox.UseVisualStyleBackColor = true;
            centerRoadCheckBox.CheckedChanged += new EventHandler(OnStateCheckedChanged);
            roadSidesCheckBox.AutoSize = true;
            roadSidesCheckBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(roadSidesCheckBox, "");
            helpProvider.SetHelpLink(roadSidesCheckBox, ResourceLookup.lty(106348));
            helpProvider.SetHelpTitle(roadSidesCheckBox, "");
            roadSidesCheckBox.Location = new System.Drawing.Point(3, 34);
            roadSidesCheckBox.Margin = new Padding(3, 4, 3, 4);
            roadSidesCheckBox.Name = ResourceLookup.lty(106516);
            roadSidesCheckBox.Size = new System.Drawing.Size(215, 22);
            roadSidesCheckBox.TabIndex = 1;
            roadSidesCheckBox.Text = ResourceLookup.lty(106536);
            roadSidesCheckBox.UseVisualStyleBackColor = true;
            roadSidesCheckBox.CheckedChanged += new EventHandler(OnStateCheckedChanged);
            gutterCheckBox.AutoSize = true;
            gutterCheckBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(gutterCheckBox, "");
            helpProvider.SetHelpLink(gutterCheckBox, ResourceLookup.lty(106596));
            helpProvider.SetHelpTitle(gutterCheckBox, "");
            gutterCheckBox.Location = new System.Drawing.Point(354, 4);
            gutterCheckBox.Margin = new Padding(3, 4, 3, 4);
            gutterCheckBox.Name = ResourceLookup.lty(106764);
            gutterCheckBox.Size = new System.Drawing.Size(229, 22);
            gutterCheckBox.TabIndex = 3;
            gutterCheckBox.Text = ResourceLookup.lty(106792);
            gutterCheckBox.UseVisualStyleBackColor = true;
            gutterCheckBox.CheckedChanged += new EventHandler(OnStateCheckedChanged);
            centerRoadHelpLabel.AutoSize = true;
            centerRoadHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(centerRoadHelpLabel, "");
            helpProvider.SetHelpLink(centerRoadHelpLabel, ResourceLookup.lty(106856));
            helpProvider.SetHelpTitle(centerRoadHelpLabel, "");
            centerRoadHelpLabel.Location = new System.Drawing.Point(224, 0);
            centerRoadHelpLabel.Name = ResourceLookup.lty(107024);
            centerRoadHelpLabel.Size = new System.Drawing.Size(23, 30);
            centerRoadHelpLabel.TabIndex = 4;
            centerRoadHelpLabel.Text = ResourceLookup.lty(107056);
            centerRoadHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            centerRoadHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            roadSidesHelpLabel.AutoSize = true;
            roadSidesHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(roadSidesHelpLabel, "");
            helpProvider.SetHelpLink(roadSidesHelpLabel, ResourceLookup.lty(107066));
            helpProvider.SetHelpTitle(roadSidesHelpLabel, "");
            roadSidesHelpLabel.Location = new System.Drawing.Point(224, 30);
            roadSidesHelpLabel.Name = ResourceLookup.lty(107234);
            roadSidesHelpLabel.Size = new System.Drawing.Size(23, 30);
            roadSidesHelpLabel.TabIndex = 5;
            roadSidesHelpLabel.Text = ResourceLookup.lty(107262);
            roadSidesHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            roadSidesHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            gutterHelpLabel.AutoSize = true;
            gutterHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(gutterHelpLabel, "");
            helpProvider.SetHelpLink(gutterHelpLabel, ResourceLookup.lty(107272));
            helpProvider.SetHelpTitle(gutterHelpLabel, "");
            gutterHelpLabel.Location = new System.Drawing.Point(690, 0);
            gutterHelpLabel.Name = ResourceLookup.lty(107440);
            gutterHelpLabel.Size = new System.Drawing.Size(24, 30);
            gutterHelpLabel.TabIndex = 7;
            gutterHelpLabel.Text = ResourceLookup.lty(107476);
            gutterHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            gutterHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            mainTableLayoutPanel.ColumnCount = 8;
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23f));
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6f));
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37f));
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11f));
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23f));
            mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            mainTableLayoutPanel.Controls.Add(bottomSideHelpLabel, 6, 5);
            mainTableLayoutPanel.Controls.Add(drainageGroupBox, 0, 0);
            mainTableLayoutPanel.Controls.Add(passGroupBox, 0, 7);
            mainTableLayoutPanel.Controls.Add(roadBaseLabel, 0, 1);
            mainTableLayoutPanel.Controls.Add(roadBaseTextBox, 1, 1);
            mainTableLayoutPanel.Controls.Add(roadWidthLabel, 3, 1);
            mainTableLayoutPanel.Controls.Add(passHeightTextBox, 6, 4);
            mainTableLayoutPanel.Controls.Add(roadWidthTextBox, 6, 1);
            mainTableLayoutPanel.Controls.Add(passHeightLabel, 4, 4);
            mainTableLayoutPanel.Controls.Add(arrangementGroupBox, 0, 2);
            mainTableLayoutPanel.Controls.Add(roadWayComboBox, 1, 5);
            mainTableLayoutPanel.Controls.Add(widthGroupBox, 3, 2);
            mainTableLayoutPanel.Controls.Add(roadWayLabel, 0, 5);
            mainTableLayoutPanel.Controls.Add(intervalRoadLabel, 0, 3);
            mainTableLayoutPanel.Controls.Add(intervalRoadTextBox, 1, 3);
            mainTableLayoutPanel.Controls.Add(spacingRoadLabel, 0, 4);
            mainTableLayoutPanel.Controls.Add(intervalPlacementLabel, 4, 3);
            mainTableLayoutPanel.Controls.Add(intervalPlacementTextBox, 6, 3);
            mainTableLayoutPanel.Controls.Add(spacingRoadTextBox, 1, 4);
            mainTableLayoutPanel.Controls.Add(roadBaseHelpLabel, 2, 1);
            mainTableLayoutPanel.Controls.Add(roadWidthHelpLabel, 7, 1);
            mainTableLayoutPanel.Controls.Add(intervalRoadHelpLabel, 2, 3);
            mainTableLayoutPanel.Controls.Add(intervalPlacementHelpLabel, 7, 3);
            mainTableLayoutPanel.Controls.Add(spacingRoadHelpLabel, 2, 4);
            mainTableLayoutPanel.Controls.Add(roadWayHelpLabel, 2, 5);
            mainTableLayoutPanel.Controls.Add(passHeightHelpLabel, 7, 4);
            mainTableLayoutPanel.Controls.Add(sidesAxisCheckBox, 0, 6);
            mainTableLayoutPanel.Controls.Add(bottomSideCheckBox, 4, 5);
            mainTableLayoutPanel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(mainTableLayoutPanel, "");
            helpProvider.SetHelpLink(mainTableLayoutPanel, "");
            helpProvider.SetHelpTitle(mainTableLayoutPanel, "");
            mainTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            mainTableLayoutPanel.Name = ResourceLookup.lty(107486);
            mainTableLayoutPanel.RowCount = 9;
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 19f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 19f));
            mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 2f));
            mainTableLayoutPanel.Size = new System.Drawing.Size(729, 486);
            mainTableLayoutPanel.TabIndex = 20;
            bottomSideHelpLabel.AutoSize = true;
            bottomSideHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(bottomSideHelpLabel, "");
            helpProvider.SetHelpLink(bottomSideHelpLabel, ResourceLookup.lty(107524));
            helpProvider.SetHelpTitle(bottomSideHelpLabel, "");
            bottomSideHelpLabel.Location = new System.Drawing.Point(701, 315);
            bottomSideHelpLabel.Name = ResourceLookup.lty(107708);
            bottomSideHelpLabel.Size = new System.Drawing.Size(25, 34);
            bottomSideHelpLabel.TabIndex = 29;
            bottomSideHelpLabel.Text = ResourceLookup.lty(107736);
            bottomSideHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            bottomSideHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            roadBaseHelpLabel.AutoSize = true;
            roadBaseHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(roadBaseHelpLabel, "");
            helpProvider.SetHelpLink(roadBaseHelpLabel, ResourceLookup.lty(107746));
            helpProvider.SetHelpTitle(roadBaseHelpLabel, "");
            roadBaseHelpLabel.Location = new System.Drawing.Point(328, 92);
            roadBaseHelpLabel.Name = ResourceLookup.lty(107916);
            roadBaseHelpLabel.Size = new System.Drawing.Size(23, 34);
            roadBaseHelpLabel.TabIndex = 20;
            roadBaseHelpLabel.Text = ResourceLookup.lty(107960);
            roadBaseHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            roadBaseHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            roadWidthHelpLabel.AutoSize = true;
            roadWidthHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(roadWidthHelpLabel, "");
            helpProvider.SetHelpLink(roadWidthHelpLabel, ResourceLookup.lty(107970));
            helpProvider.SetHelpTitle(roadWidthHelpLabel, "");
            roadWidthHelpLabel.Location = new System.Drawing.Point(701, 92);
            roadWidthHelpLabel.Name = ResourceLookup.lty(108130);
            roadWidthHelpLabel.Size = new System.Drawing.Size(25, 34);
            roadWidthHelpLabel.TabIndex = 21;
            roadWidthHelpLabel.Text = ResourceLookup.lty(108186);
            roadWidthHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            roadWidthHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            intervalRoadHelpLabel.AutoSize = true;
            intervalRoadHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(intervalRoadHelpLabel, "");
            helpProvider.SetHelpLink(intervalRoadHelpLabel, ResourceLookup.lty(108196));
            helpProvider.SetHelpTitle(intervalRoadHelpLabel, "");
            intervalRoadHelpLabel.Location = new System.Drawing.Point(328, 247);
            intervalRoadHelpLabel.Name = ResourceLookup.lty(108358);
            intervalRoadHelpLabel.Size = new System.Drawing.Size(23, 34);
            intervalRoadHelpLabel.TabIndex = 22;
            intervalRoadHelpLabel.Text = ResourceLookup.lty(108406);
            intervalRoadHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            intervalRoadHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            intervalPlacementHelpLabel.AutoSize = true;
            intervalPlacementHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(intervalPlacementHelpLabel, "");
            helpProvider.SetHelpLink(intervalPlacementHelpLabel, ResourceLookup.lty(108416));
            helpProvider.SetHelpTitle(intervalPlacementHelpLabel, "");
            intervalPlacementHelpLabel.Location = new System.Drawing.Point(701, 247);
            intervalPlacementHelpLabel.Name = ResourceLookup.lty(108582);
            intervalPlacementHelpLabel.Size = new System.Drawing.Size(25, 34);
            intervalPlacementHelpLabel.TabIndex = 23;
            intervalPlacementHelpLabel.Text = ResourceLookup.lty(108616);
            intervalPlacementHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            intervalPlacementHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            spacingRoadHelpLabel.AutoSize = true;
            spacingRoadHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(spacingRoadHelpLabel, "");
            helpProvider.SetHelpLink(spacingRoadHelpLabel, ResourceLookup.lty(108626));
            helpProvider.SetHelpTitle(spacingRoadHelpLabel, "");
            spacingRoadHelpLabel.Location = new System.Drawing.Point(328, 281);
            spacingRoadHelpLabel.Name = ResourceLookup.lty(108786);
            spacingRoadHelpLabel.Size = new System.Drawing.Size(23, 34);
            spacingRoadHelpLabel.TabIndex = 24;
            spacingRoadHelpLabel.Text = ResourceLookup.lty(108834);
            spacingRoadHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            spacingRoadHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            roadWayHelpLabel.AutoSize = true;
            roadWayHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(roadWayHelpLabel, "");
            helpProvider.SetHelpLink(roadWayHelpLabel, ResourceLookup.lty(108844));
            helpProvider.SetHelpTitle(roadWayHelpLabel, "");
            roadWayHelpLabel.Location = new System.Drawing.Point(328, 315);
            roadWayHelpLabel.Name = ResourceLookup.lty(109008);
            roadWayHelpLabel.Size = new System.Drawing.Size(23, 34);
            roadWayHelpLabel.TabIndex = 25;
            roadWayHelpLabel.Text = ResourceLookup.lty(109042);
            roadWayHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            roadWayHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            passHeightHelpLabel.AutoSize = true;
            passHeightHelpLabel.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(passHeightHelpLabel, "");
            helpProvider.SetHelpLink(passHeightHelpLabel, ResourceLookup.lty(109052));
            helpProvider.SetHelpTitle(passHeightHelpLabel, "");
            passHeightHelpLabel.Location = new System.Drawing.Point(701, 281);
            passHeightHelpLabel.Name = ResourceLookup.lty(109220);
            passHeightHelpLabel.Size = new System.Drawing.Size(25, 34);
            passHeightHelpLabel.TabIndex = 26;
            passHeightHelpLabel.Text = ResourceLookup.lty(109268);
            passHeightHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            passHeightHelpLabel.Click += new EventHandler(OnHelpLabelClick);
            sidesAxisCheckBox.AutoSize = true;
            mainTableLayoutPanel.SetColumnSpan(sidesAxisCheckBox, 8);
            sidesAxisCheckBox.Dock = DockStyle.Fill;
            helpProvider.SetHelpDescription(sidesAxisCheckBox, "");
            helpProvider.SetHelpLink(sidesAxisCheckBox, "");
            helpProvider.SetHelpTitle(sidesAxisCheckBox, "");
            sidesAxisCheckBox.Location = new System.Drawing.Point(3, 352);
            sidesAxisCheckBox.Name = ResourceLookup.lty(109278);
            sidesAxisCheckBox.Size = new System.Drawing.Size(723, 28);
            sidesAxisCheckBox.TabIndex = 27;
            sidesAxisCheckBox.Text = ResourceLookup.lty(109346);
            sidesAxisCheckBox.UseVisualStyleBackColor = true;
            sidesAxisCheckBox.CheckedChanged += new EventHandler(OnStateCheckedChanged);
            bottomSideCheckBox.AutoSize = true;
            mainTableLayoutPanel.SetColumnSpan(bottomSideCheckBox, 3);
            bottomSideCheckBox.Dock = DockStyle.Right;
            helpProvider.SetHelpDescription(bottomSideCheckBox, "");
            helpProvider.SetHelpLink(bottomSideCheckBox, ResourceLookup.lty(109522));
            helpProvider.SetHelpTitle(bottomSideCheckBox, "");
            bottomSideCheckBox.Location = new System.Drawing.Point(406, 318);
            bottomSideCheckBox.Name = ResourceLookup.lty(109706);
            bottomSideCheckBox.Size = new System.Drawing.Size(289, 28);
            bottomSideCheckBox.TabIndex = 28;
            bottomSideCheckBox.Text = ResourceLookup.lty(109734);
            bottomSideCheckBox.UseVisualStyleBackColor = true;
            bottomSideCheckBox.CheckedChanged += new EventHandler(OnBottomSideCheckedChanged);
            helpProvider.BasePath = "";
            AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            AutoScaleMode = AutoScaleMode.Dpi;
            Controls.Add(mainTableLayoutPanel);
            helpProvider.SetHelpDescription(this, "");
            helpProvider.SetHelpLink(this, "");
            helpProvider.SetHelpTitle(this, "");
            Name = ResourceLookup.lty(109816);
            Size = new System.Drawing.Size(729, 486);
            passGroupBox.ResumeLayout(false);
            passTableLayoutPanel.ResumeLayout(false);
            passTableLayoutPanel.PerformLayout();
            widthGroupBox.ResumeLayout(false);
            widthTableLayoutPanel.ResumeLayout(false);
            widthTableLayoutPanel.PerformLayout();
            arrangementGroupBox.ResumeLayout(false);
            arrangementTableLayoutPanel.ResumeLayout(false);
            arrangementTableLayoutPanel.PerformLayout();
            drainageGroupBox.ResumeLayout(false);
            drainageTableLayoutPanel.ResumeLayout(false);
            drainageTableLayoutPanel.PerformLayout();
            mainTableLayoutPanel.ResumeLayout(false);
            mainTableLayoutPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
