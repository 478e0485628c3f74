/*
 * Edits the general road-bed calculation settings of a calculation solution through a Windows
 * Forms page. DoInit reads drainage and arrangement flags, numeric values and a cross-road type
 * from the solution's general calculation into check boxes, text boxes and a combo box. DoCommit
 * writes them back, folding checked boxes into flag values and removing any entry whose text does
 * not parse. UpdateControlsState decides which inputs are editable from the drainage check boxes
 * and runs again whenever a drainage box or the optional-parameters box changes. A private
 * modified flag, set by the change handlers and cleared at the end of DoInit, combines with the
 * base form's text-box tracking to report unsaved edits.
 */
namespace GeneralCalculationPages
{
    using System;
    using System.Windows.Forms;
    
    internal class GeneralCalculationPage : Forms.ManagedForm
    {
        /// <summary>
        /// Set by the check box, combo box and text change handlers, and reset to false at the end
        /// of DoInit. DoGetModified reports true while it is set, even if no text box has changed.
        /// </summary>
        private bool modified;
        /// <summary>
        /// Stays null here because InitializeComponent never assigns it, so Dispose only disposes
        /// it if it is set somewhere else.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBox optionalGroupBox;
        private TextBox optional3TextBox;
        private Label optional3Label;
        private TextBox optional2TextBox;
        private Label optional2Label;
        private TextBox optional1TextBox;
        private Label optional1Label;
        private TextBox parameter8TextBox;
        private Label parameter8Label;
        /// <summary>
        /// Its SelectedIndex is cast straight to CrossRoadType and back, so list position 0 or 1
        /// must match the enum value. The list holds two items, and -1 means no type is stored.
        /// </summary>
        private ComboBox crossRoadTypeComboBox;
        private Label crossRoadTypeLabel;
        private TextBox parameter7TextBox;
        private Label parameter7Label;
        private TextBox parameter6TextBox;
        private Label parameter6Label;
        private TextBox parameter5TextBox;
        private Label parameter5Label;
        private GroupBox parametersGroupBox;
        private TextBox parameter4TextBox;
        private Label parameter4Label;
        private TextBox parameter3TextBox;
        private Label parameter3Label;
        private GroupBox arrangementsGroupBox;
        private CheckBox twoSideAutoCheckBox;
        private CheckBox oneSideAutoCheckBox;
        private TextBox parameter2TextBox;
        private Label parameter2Label;
        private TextBox parameter1TextBox;
        private Label parameter1Label;
        private GroupBox drainageGroupBox;
        private CheckBox singleSideCheckBox;
        private CheckBox primarySideCheckBox;
        private CheckBox divideCheckBox;
        private TableLayoutPanel mainLayoutPanel;
        private TableLayoutPanel optionalLayoutPanel;
        private TableLayoutPanel drainageLayoutPanel;
        private TableLayoutPanel arrangementsLayoutPanel;
        private TableLayoutPanel parametersLayoutPanel;
        /// <summary>
        /// Holds the help title, description and link set for each control in InitializeComponent.
        /// OnInfoLabelClick looks up the link by the clicked control.
        /// </summary>
        private HelpTooltips.HelpProvider helpProvider;
        private fq.ClickableLabel divideInfoLabel;
        private fq.ClickableLabel primarySideInfoLabel;
        private fq.ClickableLabel singleSideInfoLabel;
        private fq.ClickableLabel oneSideAutoInfoLabel;
        private fq.ClickableLabel twoSideAutoInfoLabel;
        private fq.ClickableLabel parameter3InfoLabel;
        private fq.ClickableLabel parameter4InfoLabel;
        private fq.ClickableLabel parameter1InfoLabel;
        private fq.ClickableLabel parameter2InfoLabel;
        private fq.ClickableLabel parameter5InfoLabel;
        private fq.ClickableLabel parameter6InfoLabel;
        private fq.ClickableLabel parameter7InfoLabel;
        private fq.ClickableLabel crossRoadTypeInfoLabel;
        private fq.ClickableLabel parameter8InfoLabel;
        private fq.ClickableLabel optional1InfoLabel;
        private fq.ClickableLabel optional2InfoLabel;
        private fq.ClickableLabel optional3InfoLabel;
        /// <summary>
        /// Wired to OnDrainageChanged instead of a handler of its own, so toggling it reruns
        /// UpdateControlsState and unlocks or locks the three optional text boxes.
        /// </summary>
        private System.Windows.Forms.CheckBox optionalParametersCheckBox;
        private fq.ClickableLabel liftingInfoLabel;
        /// <summary>
        /// Kept opposite to twoSideAutoCheckBox by OnLiftingChanged and OnTwoSideAutoChanged.
        /// Setting either one also flips the other.
        /// </summary>
        private System.Windows.Forms.CheckBox liftingCheckBox;
        
        /// <summary>
        /// Derives the editable state of every input from the three drainage check boxes. A text
        /// box is made read-only rather than disabled, following its label's Enabled value. For
        /// example, with only the single-side box checked, parameters 1 and 7 stay editable while
        /// parameters 2 to 6 and 8 become read-only. The cross-road combo and the three arrangement
        /// boxes are also disabled in that case, because they depend on the divide box alone.
        /// </summary>
        private void UpdateControlsState()
        {
            this.parameter1Label.Enabled = ((this.divideCheckBox.Checked || this.singleSideCheckBox.Checked) 
                        || this.primarySideCheckBox.Checked);
            this.parameter1TextBox.ReadOnly = (!this.parameter1Label.Enabled);
            this.parameter2Label.Enabled = (this.divideCheckBox.Checked || this.primarySideCheckBox.Checked);
            this.parameter2TextBox.ReadOnly = (!this.parameter2Label.Enabled);
            this.oneSideAutoCheckBox.Enabled = this.divideCheckBox.Checked;
            this.twoSideAutoCheckBox.Enabled = this.divideCheckBox.Checked;
            this.liftingCheckBox.Enabled = this.divideCheckBox.Checked;
            this.parameter3Label.Enabled = (this.divideCheckBox.Checked || this.primarySideCheckBox.Checked);
            this.parameter3TextBox.ReadOnly = (!this.parameter3Label.Enabled);
            this.parameter4Label.Enabled = (this.divideCheckBox.Checked || this.primarySideCheckBox.Checked);
            this.parameter4TextBox.ReadOnly = (!this.parameter4Label.Enabled);
            this.parameter5Label.Enabled = (this.divideCheckBox.Checked || this.primarySideCheckBox.Checked);
            this.parameter5TextBox.ReadOnly = (!this.parameter5Label.Enabled);
            this.parameter6Label.Enabled = (this.divideCheckBox.Checked || this.primarySideCheckBox.Checked);
            this.parameter6TextBox.ReadOnly = (!this.parameter6Label.Enabled);
            this.parameter7Label.Enabled = ((this.divideCheckBox.Checked || this.singleSideCheckBox.Checked) 
                        || this.primarySideCheckBox.Checked);
            this.parameter7TextBox.ReadOnly = (!this.parameter7Label.Enabled);
            this.crossRoadTypeLabel.Enabled = this.divideCheckBox.Checked;
            this.crossRoadTypeComboBox.Enabled = this.divideCheckBox.Checked;
            this.parameter8Label.Enabled = (this.divideCheckBox.Checked || this.primarySideCheckBox.Checked);
            this.parameter8TextBox.ReadOnly = (!this.parameter8Label.Enabled);
            // The optional inputs need both the primary-side drainage box and the
            // optional-parameters box. Without primary side, the optional-parameters box itself is
            // disabled and all three optional text boxes are locked, whatever it shows.
            if (this.primarySideCheckBox.Checked) {
                this.optionalParametersCheckBox.Enabled = true;
                this.optional1Label.Enabled = this.optionalParametersCheckBox.Checked;
                this.optional1TextBox.ReadOnly = (!this.optional1Label.Enabled);
                this.optional3Label.Enabled = this.optionalParametersCheckBox.Checked;
                this.optional3TextBox.ReadOnly = (!this.optional3Label.Enabled);
                this.optional2Label.Enabled = this.optionalParametersCheckBox.Checked;
                this.optional2TextBox.ReadOnly = (!this.optional2Label.Enabled);
            }
            else {
                this.optionalParametersCheckBox.Enabled = false;
                this.optional1Label.Enabled = false;
                this.optional1TextBox.ReadOnly = true;
                this.optional3Label.Enabled = false;
                this.optional3TextBox.ReadOnly = true;
                this.optional2Label.Enabled = false;
                this.optional2TextBox.ReadOnly = true;
            }
        }
        
        /// <summary>
        /// Calls Bootstrap.TypeInitializer.Trigger before InitializeComponent, so that call runs
        /// before any control is built. The page only reads its data later, when DoInit runs.
        /// </summary>
        public GeneralCalculationPage(CalculationSolutions2.CalculationSolution solution) : 
                base(solution)
        {
            Bootstrap.TypeInitializer.Trigger();
            this.modified = false;
            this.components = null;
            this.InitializeComponent();
        }
        
        /// <summary>
        /// Writes every input back into the general calculation and returns true. If the document
        /// is not a CalculationSolution or has no general calculation, it also returns true without
        /// writing anything.
        /// </summary>
        protected override bool DoCommit()
        {
            CalculationSolutions2.CalculationSolution solution;
            RoadBed.Calculations.General.GeneralCalculation calculation;
            RoadBed.Calculations.General.ArrangementsType arrangements;
            RoadBed.Calculations.General.DrainageType drainage;
            double value;
            bool parsed;
            solution = this.GetDocument() as CalculationSolutions2.CalculationSolution;
            if (solution == null) {
                return true;
            }
            calculation = LayerSolver.PavementUtilities.GetGeneralCalculation(solution);
            if (calculation == null) {
                return true;
            }
            // Starts from no flags and ORs in one DrainageType bit per checked box. With divide
            // and primary side checked, the stored value is Divide | PrimarySide. With nothing
            // checked, the stored value is zero, and it is still appended.
            drainage = 0;
            if (this.singleSideCheckBox.Checked) {
                drainage = (drainage | RoadBed.Calculations.General.DrainageType.SingleSide);
            }
            if (this.divideCheckBox.Checked) {
                drainage = (drainage 
                            | RoadBed.Calculations.General.DrainageType.Divide);
            }
            if (this.primarySideCheckBox.Checked) {
                drainage = (drainage 
                            | RoadBed.Calculations.General.DrainageType.PrimarySide);
            }
            // The optional-parameters state is stored even when the box is disabled, so its last
            // checked state is kept across commits.
            calculation.AppendValue(Localization.ResourceLookup.lty(136240), this.optionalParametersCheckBox.Checked);
            calculation.AppendValue(Localization.ResourceLookup.lty(136266), drainage);
            // Each numeric field follows the same rule: text that TryStrToFloat accepts is
            // appended as a double, and text it rejects causes a RemoveValue call. The value is
            // written whether or not the text box is read-only at the time.
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter1TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136296), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136330));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter2TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136364), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136412));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter3TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136460), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136504));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter4TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136548), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136592));
            }
            // Built the same way as the drainage flags. Because lifting and two-side are kept
            // opposite by their handlers, a committed value normally holds exactly one of those
            // two bits, plus OneSideAuto if that box is checked.
            arrangements = 0;
            if (this.oneSideAutoCheckBox.Checked) {
                arrangements = (arrangements | RoadBed.Calculations.General.ArrangementsType.OneSideAuto);
            }
            if (this.twoSideAutoCheckBox.Checked) {
                arrangements = (arrangements 
                            | RoadBed.Calculations.General.ArrangementsType.TwoSideAuto);
            }
            if (this.liftingCheckBox.Checked) {
                arrangements = (arrangements 
                            | RoadBed.Calculations.General.ArrangementsType.Lifting);
            }
            calculation.AppendValue(Localization.ResourceLookup.lty(136636), arrangements);
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter5TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136664), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136702));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter6TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136740), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136764));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter7TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136788), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136826));
            }
            // A negative SelectedIndex means no type is chosen, so the entry is removed. Otherwise
            // index 0 or 1 is stored as the matching CrossRoadType value.
            if (this.crossRoadTypeComboBox.SelectedIndex >= 0) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136864), ((RoadBed.Calculations.General.CrossRoadType)(this.crossRoadTypeComboBox.SelectedIndex)));
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136898));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.parameter8TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(136932), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(136970));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.optional1TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(137008), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(137036));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.optional2TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(137064), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(137090));
            }
            parsed = RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(this.optional3TextBox.Text, out value);
            if (parsed) {
                calculation.AppendValue(Localization.ResourceLookup.lty(137116), value);
            }
            else {
                calculation.RemoveValue(Localization.ResourceLookup.lty(137146));
            }
            // Invalidate is called once on the solution, after all values have been appended or
            // removed.
            solution.Invalidate();
            return true;
        }
        
        /// <summary>
        /// Fills the controls from the stored calculation, clearing any control whose value is
        /// absent. The checkbox and text assignments raise the change handlers, and those set
        /// modified, so the flag is reset afterwards. UpdateControlsState then runs once with the
        /// loaded drainage state.
        /// </summary>
        protected override void DoInit()
        {
            CalculationSolutions2.CalculationSolution solution = this.GetDocument() as CalculationSolutions2.CalculationSolution;
            if (solution != null) {
                RoadBed.Calculations.General.GeneralCalculation calculation = LayerSolver.PavementUtilities.GetGeneralCalculation(solution);
                if (calculation != null) {
                    RoadBed.Calculations.General.DrainageType drainage;
                    // The optional-parameters state is only read when drainage flags are present.
                    // Without them, all three drainage boxes and the optional box are unchecked.
                    if (calculation.TryGetValue<RoadBed.Calculations.General.DrainageType>(Localization.ResourceLookup.lty(137176), out drainage)) {
                        this.singleSideCheckBox.Checked = ((drainage 
                                    & RoadBed.Calculations.General.DrainageType.SingleSide) 
                                    == RoadBed.Calculations.General.DrainageType.SingleSide);
                        this.divideCheckBox.Checked = ((drainage & RoadBed.Calculations.General.DrainageType.Divide) 
                                    == RoadBed.Calculations.General.DrainageType.Divide);
                        this.primarySideCheckBox.Checked = ((drainage 
                                    & RoadBed.Calculations.General.DrainageType.PrimarySide) 
                                    == RoadBed.Calculations.General.DrainageType.PrimarySide);
                        bool optionalEnabled;
                        if (calculation.TryGetValue<bool>(Localization.ResourceLookup.lty(137206), out optionalEnabled)) {
                            this.optionalParametersCheckBox.Checked = optionalEnabled;
                        }
                        else {
                            this.optionalParametersCheckBox.Checked = false;
                        }
                    }
                    else {
                        this.singleSideCheckBox.Checked = false;
                        this.divideCheckBox.Checked = false;
                        this.primarySideCheckBox.Checked = false;
                        this.optionalParametersCheckBox.Checked = false;
                    }
                    double value;
                    // The same out variable is reused for every double lookup. Each branch either
                    // formats the stored value with FloatToStr or empties the text box, so no
                    // field keeps text from an earlier load.
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137232), out value)) {
                        this.parameter1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter1TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137266), out value)) {
                        this.parameter2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter2TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137314), out value)) {
                        this.parameter3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter3TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137358), out value)) {
                        this.parameter4TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter4TextBox.Text = string.Empty;
                    }
                    RoadBed.Calculations.General.ArrangementsType arrangements;
                    // These assignments run in order, and the last two trigger each other's
                    // handlers. The value given to liftingCheckBox therefore decides both boxes.
                    // For example, stored flags with neither bit leave two-side checked and
                    // lifting unchecked once the handlers settle.
                    if (calculation.TryGetValue<RoadBed.Calculations.General.ArrangementsType>(Localization.ResourceLookup.lty(137402), out arrangements)) {
                        this.oneSideAutoCheckBox.Checked = ((arrangements 
                                    & RoadBed.Calculations.General.ArrangementsType.OneSideAuto) 
                                    == RoadBed.Calculations.General.ArrangementsType.OneSideAuto);
                        this.twoSideAutoCheckBox.Checked = ((arrangements 
                                    & RoadBed.Calculations.General.ArrangementsType.TwoSideAuto) 
                                    == RoadBed.Calculations.General.ArrangementsType.TwoSideAuto);
                        this.liftingCheckBox.Checked = ((arrangements 
                                    & RoadBed.Calculations.General.ArrangementsType.Lifting) 
                                    == RoadBed.Calculations.General.ArrangementsType.Lifting);
                    }
                    else {
                        this.oneSideAutoCheckBox.Checked = false;
                        this.twoSideAutoCheckBox.Checked = false;
                        this.liftingCheckBox.Checked = false;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137430), out value)) {
                        this.parameter5TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter5TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137468), out value)) {
                        this.parameter6TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter6TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137492), out value)) {
                        this.parameter7TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter7TextBox.Text = string.Empty;
                    }
                    RoadBed.Calculations.General.CrossRoadType crossRoadType;
                    if (calculation.TryGetValue<RoadBed.Calculations.General.CrossRoadType>(Localization.ResourceLookup.lty(137530), out crossRoadType)) {
                        // The combo holds two items, so the stored enum must convert to 0 or 1.
                        // Setting any other index above -1 makes ComboBox throw
                        // ArgumentOutOfRangeException.
                        this.crossRoadTypeComboBox.SelectedIndex = ((int)(crossRoadType));
                    }
                    else {
                        this.crossRoadTypeComboBox.SelectedIndex = -1;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137564), out value)) {
                        this.parameter8TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.parameter8TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137602), out value)) {
                        this.optional1TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.optional1TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137630), out value)) {
                        this.optional2TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.optional2TextBox.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>(Localization.ResourceLookup.lty(137656), out value)) {
                        this.optional3TextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(value);
                    }
                    else {
                        this.optional3TextBox.Text = string.Empty;
                    }
                }
            }
            // Must come after all assignments above, because their change events set modified back
            // to true.
            this.modified = false;
            this.UpdateControlsState();
        }
        
        /// <summary>
        /// Reports unsaved edits if a handler set the private flag, or if the base form's
        /// HasModifiedTextBoxes finds an edited text box.
        /// </summary>
        protected override bool DoGetModified()
        {
            if (this.modified) {
                return true;
            }
            return Forms.ManagedForm.HasModifiedTextBoxes(this);
        }
        
        /// <summary>
        /// Calls the base implementation, clears the text-box flags through ClearModifiedFlags,
        /// then stores the new value. Passing false therefore resets both sources that
        /// DoGetModified checks.
        /// </summary>
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            Forms.ManagedForm.ClearModifiedFlags(this);
            this.modified = value;
        }
        
        /// <summary>
        /// Shared by the three drainage boxes and the optional-parameters box, because each of them
        /// changes which inputs UpdateControlsState unlocks.
        /// </summary>
        private void OnDrainageChanged(object sender, System.EventArgs e)
        {
            this.modified = true;
            this.UpdateControlsState();
        }
        
        private void OnOneSideAutoChanged(object sender, System.EventArgs e)
        {
            this.modified = true;
        }
        
        private void OnCrossRoadTypeChanged(object sender, System.EventArgs e)
        {
            this.modified = true;
        }
        
        /// <summary>
        /// Only wired to the ClickableLabel Click events, so sender is always one of those labels,
        /// and its help link was registered in InitializeComponent.
        /// </summary>
        private void OnInfoLabelClick(object sender, System.EventArgs e)
        {
            this.helpProvider.OpenHelpLink(((System.ComponentModel.Component)(sender)));
        }
        
        private void OnValueTextChanged(object sender, System.EventArgs e)
        {
            this.modified = true;
        }
        
        /// <summary>
        /// Checking two-side unchecks lifting, and the reverse. The echo from OnLiftingChanged sets
        /// two-side to the value it already has, so no further event fires and the loop ends.
        /// </summary>
        private void OnTwoSideAutoChanged(object sender, System.EventArgs e)
        {
            this.modified = true;
            this.liftingCheckBox.Checked = (!this.twoSideAutoCheckBox.Checked);
        }
        
        /// <summary>
        /// Mirror of OnTwoSideAutoChanged: lifting and two-side always end up with opposite checked
        /// states after either one changes.
        /// </summary>
        private void OnLiftingChanged(object sender, System.EventArgs e)
        {
            this.modified = true;
            this.twoSideAutoCheckBox.Checked = (!this.liftingCheckBox.Checked);
        }
        
        /// <summary>
        /// Disposes components only when called from Dispose, not from a finalizer, and only if it
        /// was ever assigned. Base disposal runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds all controls, places them in an eight-column main table with nested tables inside
        /// the group boxes, and wires their events. Layout is suspended on every container first
        /// and resumed at the end, so the table is arranged once instead of after each control is
        /// added.
        /// </summary>
        private void InitializeComponent()
        {
            this.optionalGroupBox = new GroupBox();
            this.optionalLayoutPanel = new TableLayoutPanel();
            this.optional1TextBox = new TextBox();
            this.optional3TextBox = new TextBox();
            this.optional1Label = new Label();
            this.optional3Label = new Label();
            this.optional2Label = new Label();
            this.optional2TextBox = new TextBox();
            this.optional1InfoLabel = new fq.ClickableLabel();
            this.optional2InfoLabel = new fq.ClickableLabel();
            this.optional3InfoLabel = new fq.ClickableLabel();
            this.parameter8TextBox = new TextBox();
            this.parameter8Label = new Label();
            this.crossRoadTypeComboBox = new ComboBox();
            this.crossRoadTypeLabel = new Label();
            this.parameter7TextBox = new TextBox();
            this.parameter7Label = new Label();
            this.parameter6TextBox = new TextBox();
            this.parameter6Label = new Label();
            this.parameter5TextBox = new TextBox();
            this.parameter5Label = new Label();
            this.parametersGroupBox = new GroupBox();
            this.parametersLayoutPanel = new TableLayoutPanel();
            this.parameter3Label = new Label();
            this.parameter4Label = new Label();
            this.parameter4TextBox = new TextBox();
            this.parameter3TextBox = new TextBox();
            this.parameter3InfoLabel = new fq.ClickableLabel();
            this.parameter4InfoLabel = new fq.ClickableLabel();
            this.arrangementsGroupBox = new GroupBox();
            this.arrangementsLayoutPanel = new TableLayoutPanel();
            this.liftingInfoLabel = new fq.ClickableLabel();
            this.liftingCheckBox = new CheckBox();
            this.oneSideAutoCheckBox = new CheckBox();
            this.twoSideAutoCheckBox = new CheckBox();
            this.oneSideAutoInfoLabel = new fq.ClickableLabel();
            this.twoSideAutoInfoLabel = new fq.ClickableLabel();
            this.parameter2TextBox = new TextBox();
            this.parameter2Label = new Label();
            this.parameter1TextBox = new TextBox();
            this.parameter1Label = new Label();
            this.drainageGroupBox = new GroupBox();
            this.drainageLayoutPanel = new TableLayoutPanel();
            this.divideCheckBox = new CheckBox();
            this.primarySideCheckBox = new CheckBox();
            this.singleSideCheckBox = new CheckBox();
            this.divideInfoLabel = new fq.ClickableLabel();
            this.primarySideInfoLabel = new fq.ClickableLabel();
            this.singleSideInfoLabel = new fq.ClickableLabel();
            this.mainLayoutPanel = new TableLayoutPanel();
            this.parameter1InfoLabel = new fq.ClickableLabel();
            this.parameter2InfoLabel = new fq.ClickableLabel();
            this.parameter5InfoLabel = new fq.ClickableLabel();
            this.parameter6InfoLabel = new fq.ClickableLabel();
            this.parameter7InfoLabel = new fq.ClickableLabel();
            this.crossRoadTypeInfoLabel = new fq.ClickableLabel();
            this.parameter8InfoLabel = new fq.ClickableLabel();
            this.optionalParametersCheckBox = new System.Windows.Forms.CheckBox();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.optionalGroupBox.SuspendLayout();
            this.optionalLayoutPanel.SuspendLayout();
            this.parametersGroupBox.SuspendLayout();
            this.parametersLayoutPanel.SuspendLayout();
            this.arrangementsGroupBox.SuspendLayout();
            this.arrangementsLayoutPanel.SuspendLayout();
            this.drainageGroupBox.SuspendLayout();
            this.drainageLayoutPanel.SuspendLayout();
            this.mainLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.mainLayoutPanel.SetColumnSpan(this.optionalGroupBox, 8);
            this.optionalGroupBox.Controls.Add(this.optionalLayoutPanel);
            this.optionalGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionalGroupBox, "");
            this.helpProvider.SetHelpLink(this.optionalGroupBox, "");
            this.helpProvider.SetHelpTitle(this.optionalGroupBox, "");
            this.optionalGroupBox.Location = new System.Drawing.Point(3, 387);
            this.optionalGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.optionalGroupBox.Name = Localization.ResourceLookup.lty(137686);
            this.optionalGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.optionalGroupBox.Size = new System.Drawing.Size(723, 84);
            this.optionalGroupBox.TabIndex = 19;
            this.optionalGroupBox.TabStop = false;
            this.optionalGroupBox.Text = Localization.ResourceLookup.lty(137706);
            this.optionalLayoutPanel.ColumnCount = 6;
            this.optionalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306F));
            this.optionalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694F));
            this.optionalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306F));
            this.optionalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694F));
            this.optionalLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionalLayoutPanel.Controls.Add(this.optional1TextBox, 1, 0);
            this.optionalLayoutPanel.Controls.Add(this.optional3TextBox, 1, 1);
            this.optionalLayoutPanel.Controls.Add(this.optional1Label, 0, 0);
            this.optionalLayoutPanel.Controls.Add(this.optional3Label, 0, 1);
            this.optionalLayoutPanel.Controls.Add(this.optional2Label, 3, 0);
            this.optionalLayoutPanel.Controls.Add(this.optional2TextBox, 4, 0);
            this.optionalLayoutPanel.Controls.Add(this.optional1InfoLabel, 2, 0);
            this.optionalLayoutPanel.Controls.Add(this.optional2InfoLabel, 5, 0);
            this.optionalLayoutPanel.Controls.Add(this.optional3InfoLabel, 2, 1);
            this.optionalLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionalLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.optionalLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.optionalLayoutPanel, "");
            this.optionalLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.optionalLayoutPanel.Name = Localization.ResourceLookup.lty(137744);
            this.optionalLayoutPanel.RowCount = 2;
            this.optionalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.optionalLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.optionalLayoutPanel.Size = new System.Drawing.Size(717, 60);
            this.optionalLayoutPanel.TabIndex = 6;
            this.optional1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.optional1TextBox, "");
            this.helpProvider.SetHelpLink(this.optional1TextBox, "");
            this.helpProvider.SetHelpTitle(this.optional1TextBox, "");
            this.optional1TextBox.Location = new System.Drawing.Point(217, 4);
            this.optional1TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.optional1TextBox.Name = Localization.ResourceLookup.lty(137782);
            this.optional1TextBox.Size = new System.Drawing.Size(107, 23);
            this.optional1TextBox.TabIndex = 1;
            this.optional1TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.optional3TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.optional3TextBox, "");
            this.helpProvider.SetHelpLink(this.optional3TextBox, "");
            this.helpProvider.SetHelpTitle(this.optional3TextBox, "");
            this.optional3TextBox.Location = new System.Drawing.Point(217, 34);
            this.optional3TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.optional3TextBox.Name = Localization.ResourceLookup.lty(137812);
            this.optional3TextBox.Size = new System.Drawing.Size(107, 23);
            this.optional3TextBox.TabIndex = 5;
            this.optional3TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.optional1Label.AutoSize = true;
            this.optional1Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optional1Label, Localization.ResourceLookup.lty(137842));
            this.helpProvider.SetHelpLink(this.optional1Label, Localization.ResourceLookup.lty(137896));
            this.helpProvider.SetHelpTitle(this.optional1Label, Localization.ResourceLookup.lty(138104));
            this.optional1Label.Location = new System.Drawing.Point(3, 0);
            this.optional1Label.Name = Localization.ResourceLookup.lty(138136);
            this.optional1Label.Size = new System.Drawing.Size(208, 30);
            this.optional1Label.TabIndex = 0;
            this.optional1Label.Text = Localization.ResourceLookup.lty(138166);
            this.optional1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optional3Label.AutoSize = true;
            this.optional3Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optional3Label, Localization.ResourceLookup.lty(138200));
            this.helpProvider.SetHelpLink(this.optional3Label, Localization.ResourceLookup.lty(138254));
            this.helpProvider.SetHelpTitle(this.optional3Label, Localization.ResourceLookup.lty(138462));
            this.optional3Label.Location = new System.Drawing.Point(3, 30);
            this.optional3Label.Name = Localization.ResourceLookup.lty(138494);
            this.optional3Label.Size = new System.Drawing.Size(208, 30);
            this.optional3Label.TabIndex = 4;
            this.optional3Label.Text = Localization.ResourceLookup.lty(138524);
            this.optional3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.optional2Label.AutoSize = true;
            this.optional2Label.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpProvider.SetHelpDescription(this.optional2Label, Localization.ResourceLookup.lty(138554));
            this.helpProvider.SetHelpLink(this.optional2Label, Localization.ResourceLookup.lty(138608));
            this.helpProvider.SetHelpTitle(this.optional2Label, Localization.ResourceLookup.lty(138816));
            this.optional2Label.Location = new System.Drawing.Point(424, 0);
            this.optional2Label.Name = Localization.ResourceLookup.lty(138848);
            this.optional2Label.Size = new System.Drawing.Size(144, 30);
            this.optional2Label.TabIndex = 2;
            this.optional2Label.Text = Localization.ResourceLookup.lty(138876);
            this.optional2Label.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.optional2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.optional2TextBox, "");
            this.helpProvider.SetHelpLink(this.optional2TextBox, "");
            this.helpProvider.SetHelpTitle(this.optional2TextBox, "");
            this.optional2TextBox.Location = new System.Drawing.Point(574, 4);
            this.optional2TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.optional2TextBox.Name = Localization.ResourceLookup.lty(138922);
            this.optional2TextBox.Size = new System.Drawing.Size(107, 23);
            this.optional2TextBox.TabIndex = 3;
            this.optional2TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.optional1InfoLabel.AutoSize = true;
            this.optional1InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optional1InfoLabel, Localization.ResourceLookup.lty(138950));
            this.helpProvider.SetHelpLink(this.optional1InfoLabel, Localization.ResourceLookup.lty(139004));
            this.helpProvider.SetHelpTitle(this.optional1InfoLabel, Localization.ResourceLookup.lty(139212));
            this.optional1InfoLabel.Location = new System.Drawing.Point(330, 0);
            this.optional1InfoLabel.Name = Localization.ResourceLookup.lty(139244);
            this.optional1InfoLabel.Size = new System.Drawing.Size(24, 30);
            this.optional1InfoLabel.TabIndex = 6;
            this.optional1InfoLabel.Text = Localization.ResourceLookup.lty(139282);
            this.optional1InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optional1InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.optional2InfoLabel.AutoSize = true;
            this.optional2InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optional2InfoLabel, Localization.ResourceLookup.lty(139292));
            this.helpProvider.SetHelpLink(this.optional2InfoLabel, Localization.ResourceLookup.lty(139346));
            this.helpProvider.SetHelpTitle(this.optional2InfoLabel, Localization.ResourceLookup.lty(139554));
            this.optional2InfoLabel.Location = new System.Drawing.Point(687, 0);
            this.optional2InfoLabel.Name = Localization.ResourceLookup.lty(139586);
            this.optional2InfoLabel.Size = new System.Drawing.Size(27, 30);
            this.optional2InfoLabel.TabIndex = 7;
            this.optional2InfoLabel.Text = Localization.ResourceLookup.lty(139622);
            this.optional2InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optional2InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.optional3InfoLabel.AutoSize = true;
            this.optional3InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optional3InfoLabel, Localization.ResourceLookup.lty(139632));
            this.helpProvider.SetHelpLink(this.optional3InfoLabel, Localization.ResourceLookup.lty(139686));
            this.helpProvider.SetHelpTitle(this.optional3InfoLabel, Localization.ResourceLookup.lty(139894));
            this.optional3InfoLabel.Location = new System.Drawing.Point(330, 30);
            this.optional3InfoLabel.Name = Localization.ResourceLookup.lty(139926);
            this.optional3InfoLabel.Size = new System.Drawing.Size(24, 30);
            this.optional3InfoLabel.TabIndex = 8;
            this.optional3InfoLabel.Text = Localization.ResourceLookup.lty(139964);
            this.optional3InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.optional3InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter8TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter8TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter8TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter8TextBox, "");
            this.parameter8TextBox.Location = new System.Drawing.Point(598, 320);
            this.parameter8TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter8TextBox.Name = Localization.ResourceLookup.lty(139974);
            this.parameter8TextBox.Size = new System.Drawing.Size(96, 23);
            this.parameter8TextBox.TabIndex = 16;
            this.parameter8TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter8Label.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.parameter8Label, 2);
            this.parameter8Label.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpProvider.SetHelpDescription(this.parameter8Label, Localization.ResourceLookup.lty(140014));
            this.helpProvider.SetHelpLink(this.parameter8Label, Localization.ResourceLookup.lty(140092));
            this.helpProvider.SetHelpTitle(this.parameter8Label, Localization.ResourceLookup.lty(140316));
            this.parameter8Label.Location = new System.Drawing.Point(425, 315);
            this.parameter8Label.Name = Localization.ResourceLookup.lty(140362);
            this.parameter8Label.Size = new System.Drawing.Size(167, 34);
            this.parameter8Label.TabIndex = 15;
            this.parameter8Label.Text = Localization.ResourceLookup.lty(140402);
            this.parameter8Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crossRoadTypeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.crossRoadTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.crossRoadTypeComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.crossRoadTypeComboBox, "");
            this.helpProvider.SetHelpLink(this.crossRoadTypeComboBox, "");
            this.helpProvider.SetHelpTitle(this.crossRoadTypeComboBox, "");
            this.crossRoadTypeComboBox.Items.AddRange(new object[] {
                        Localization.ResourceLookup.lty(140454),
                        Localization.ResourceLookup.lty(140480)});
            this.crossRoadTypeComboBox.Location = new System.Drawing.Point(226, 320);
            this.crossRoadTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.crossRoadTypeComboBox.Name = Localization.ResourceLookup.lty(140504);
            this.crossRoadTypeComboBox.Size = new System.Drawing.Size(96, 24);
            this.crossRoadTypeComboBox.TabIndex = 14;
            this.crossRoadTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnCrossRoadTypeChanged);
            this.crossRoadTypeLabel.AutoSize = true;
            this.crossRoadTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.crossRoadTypeLabel, Localization.ResourceLookup.lty(140530));
            this.helpProvider.SetHelpLink(this.crossRoadTypeLabel, Localization.ResourceLookup.lty(140608));
            this.helpProvider.SetHelpTitle(this.crossRoadTypeLabel, Localization.ResourceLookup.lty(140828));
            this.crossRoadTypeLabel.Location = new System.Drawing.Point(3, 315);
            this.crossRoadTypeLabel.Name = Localization.ResourceLookup.lty(140862);
            this.crossRoadTypeLabel.Size = new System.Drawing.Size(217, 34);
            this.crossRoadTypeLabel.TabIndex = 13;
            this.crossRoadTypeLabel.Text = Localization.ResourceLookup.lty(140888);
            this.crossRoadTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.parameter7TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter7TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter7TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter7TextBox, "");
            this.parameter7TextBox.Location = new System.Drawing.Point(598, 286);
            this.parameter7TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter7TextBox.Name = Localization.ResourceLookup.lty(140922);
            this.parameter7TextBox.Size = new System.Drawing.Size(96, 23);
            this.parameter7TextBox.TabIndex = 12;
            this.parameter7TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter7Label.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.parameter7Label, 3);
            this.parameter7Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter7Label, Localization.ResourceLookup.lty(140962));
            this.helpProvider.SetHelpLink(this.parameter7Label, Localization.ResourceLookup.lty(141016));
            this.helpProvider.SetHelpTitle(this.parameter7Label, Localization.ResourceLookup.lty(141232));
            this.parameter7Label.Location = new System.Drawing.Point(3, 281);
            this.parameter7Label.Name = Localization.ResourceLookup.lty(141256);
            this.parameter7Label.Size = new System.Drawing.Size(349, 34);
            this.parameter7Label.TabIndex = 11;
            this.parameter7Label.Text = Localization.ResourceLookup.lty(141296);
            this.parameter7Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.parameter6TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter6TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter6TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter6TextBox, "");
            this.parameter6TextBox.Location = new System.Drawing.Point(598, 252);
            this.parameter6TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter6TextBox.Name = Localization.ResourceLookup.lty(141356);
            this.parameter6TextBox.Size = new System.Drawing.Size(96, 23);
            this.parameter6TextBox.TabIndex = 10;
            this.parameter6TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter6Label.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.parameter6Label, 2);
            this.parameter6Label.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpProvider.SetHelpDescription(this.parameter6Label, Localization.ResourceLookup.lty(141382));
            this.helpProvider.SetHelpLink(this.parameter6Label, Localization.ResourceLookup.lty(141436));
            this.helpProvider.SetHelpTitle(this.parameter6Label, Localization.ResourceLookup.lty(141658));
            this.parameter6Label.Location = new System.Drawing.Point(421, 247);
            this.parameter6Label.Name = Localization.ResourceLookup.lty(141698);
            this.parameter6Label.Size = new System.Drawing.Size(171, 34);
            this.parameter6Label.TabIndex = 9;
            this.parameter6Label.Text = Localization.ResourceLookup.lty(141724);
            this.parameter6Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.parameter5TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter5TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter5TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter5TextBox, "");
            this.parameter5TextBox.Location = new System.Drawing.Point(226, 252);
            this.parameter5TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter5TextBox.Name = Localization.ResourceLookup.lty(141778);
            this.parameter5TextBox.Size = new System.Drawing.Size(96, 23);
            this.parameter5TextBox.TabIndex = 8;
            this.parameter5TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter5Label.AutoSize = true;
            this.parameter5Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter5Label, Localization.ResourceLookup.lty(141818));
            this.helpProvider.SetHelpLink(this.parameter5Label, Localization.ResourceLookup.lty(141920));
            this.helpProvider.SetHelpTitle(this.parameter5Label, Localization.ResourceLookup.lty(142138));
            this.parameter5Label.Location = new System.Drawing.Point(3, 247);
            this.parameter5Label.Name = Localization.ResourceLookup.lty(142186);
            this.parameter5Label.Size = new System.Drawing.Size(217, 34);
            this.parameter5Label.TabIndex = 7;
            this.parameter5Label.Text = Localization.ResourceLookup.lty(142226);
            this.parameter5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mainLayoutPanel.SetColumnSpan(this.parametersGroupBox, 5);
            this.parametersGroupBox.Controls.Add(this.parametersLayoutPanel);
            this.parametersGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parametersGroupBox, "");
            this.helpProvider.SetHelpLink(this.parametersGroupBox, "");
            this.helpProvider.SetHelpTitle(this.parametersGroupBox, "");
            this.parametersGroupBox.Location = new System.Drawing.Point(358, 130);
            this.parametersGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parametersGroupBox.Name = Localization.ResourceLookup.lty(142292);
            this.parametersGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parametersGroupBox.Size = new System.Drawing.Size(368, 113);
            this.parametersGroupBox.TabIndex = 6;
            this.parametersGroupBox.TabStop = false;
            this.parametersGroupBox.Text = Localization.ResourceLookup.lty(142328);
            this.parametersLayoutPanel.ColumnCount = 3;
            this.parametersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
            this.parametersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
            this.parametersLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.parametersLayoutPanel.Controls.Add(this.parameter3Label, 0, 0);
            this.parametersLayoutPanel.Controls.Add(this.parameter4Label, 0, 1);
            this.parametersLayoutPanel.Controls.Add(this.parameter4TextBox, 1, 1);
            this.parametersLayoutPanel.Controls.Add(this.parameter3TextBox, 1, 0);
            this.parametersLayoutPanel.Controls.Add(this.parameter3InfoLabel, 2, 0);
            this.parametersLayoutPanel.Controls.Add(this.parameter4InfoLabel, 2, 1);
            this.parametersLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parametersLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.parametersLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.parametersLayoutPanel, "");
            this.parametersLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.parametersLayoutPanel.Name = Localization.ResourceLookup.lty(142372);
            this.parametersLayoutPanel.RowCount = 3;
            this.parametersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.parametersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.parametersLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.parametersLayoutPanel.Size = new System.Drawing.Size(362, 89);
            this.parametersLayoutPanel.TabIndex = 4;
            this.parameter3Label.AutoSize = true;
            this.parameter3Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter3Label, Localization.ResourceLookup.lty(142410));
            this.helpProvider.SetHelpLink(this.parameter3Label, Localization.ResourceLookup.lty(142464));
            this.helpProvider.SetHelpTitle(this.parameter3Label, Localization.ResourceLookup.lty(142692));
            this.parameter3Label.Location = new System.Drawing.Point(3, 0);
            this.parameter3Label.Name = Localization.ResourceLookup.lty(142730);
            this.parameter3Label.Size = new System.Drawing.Size(199, 29);
            this.parameter3Label.TabIndex = 0;
            this.parameter3Label.Text = Localization.ResourceLookup.lty(142774);
            this.parameter3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.parameter4Label.AutoSize = true;
            this.parameter4Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter4Label, Localization.ResourceLookup.lty(142820));
            this.helpProvider.SetHelpLink(this.parameter4Label, Localization.ResourceLookup.lty(142874));
            this.helpProvider.SetHelpTitle(this.parameter4Label, Localization.ResourceLookup.lty(143102));
            this.parameter4Label.Location = new System.Drawing.Point(3, 29);
            this.parameter4Label.Name = Localization.ResourceLookup.lty(143140);
            this.parameter4Label.Size = new System.Drawing.Size(199, 29);
            this.parameter4Label.TabIndex = 1;
            this.parameter4Label.Text = Localization.ResourceLookup.lty(143184);
            this.parameter4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.parameter4TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter4TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter4TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter4TextBox, "");
            this.parameter4TextBox.Location = new System.Drawing.Point(208, 33);
            this.parameter4TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter4TextBox.Name = Localization.ResourceLookup.lty(143230);
            this.parameter4TextBox.Size = new System.Drawing.Size(120, 23);
            this.parameter4TextBox.TabIndex = 3;
            this.parameter4TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter3TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter3TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter3TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter3TextBox, "");
            this.parameter3TextBox.Location = new System.Drawing.Point(208, 4);
            this.parameter3TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter3TextBox.Name = Localization.ResourceLookup.lty(143274);
            this.parameter3TextBox.Size = new System.Drawing.Size(120, 23);
            this.parameter3TextBox.TabIndex = 2;
            this.parameter3TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter3InfoLabel.AutoSize = true;
            this.parameter3InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter3InfoLabel, Localization.ResourceLookup.lty(143318));
            this.helpProvider.SetHelpLink(this.parameter3InfoLabel, Localization.ResourceLookup.lty(143372));
            this.helpProvider.SetHelpTitle(this.parameter3InfoLabel, Localization.ResourceLookup.lty(143600));
            this.parameter3InfoLabel.Location = new System.Drawing.Point(334, 0);
            this.parameter3InfoLabel.Name = Localization.ResourceLookup.lty(143638);
            this.parameter3InfoLabel.Size = new System.Drawing.Size(25, 29);
            this.parameter3InfoLabel.TabIndex = 4;
            this.parameter3InfoLabel.Text = Localization.ResourceLookup.lty(143690);
            this.parameter3InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter3InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter4InfoLabel.AutoSize = true;
            this.parameter4InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter4InfoLabel, Localization.ResourceLookup.lty(143700));
            this.helpProvider.SetHelpLink(this.parameter4InfoLabel, Localization.ResourceLookup.lty(143754));
            this.helpProvider.SetHelpTitle(this.parameter4InfoLabel, Localization.ResourceLookup.lty(143982));
            this.parameter4InfoLabel.Location = new System.Drawing.Point(334, 29);
            this.parameter4InfoLabel.Name = Localization.ResourceLookup.lty(144020);
            this.parameter4InfoLabel.Size = new System.Drawing.Size(25, 29);
            this.parameter4InfoLabel.TabIndex = 5;
            this.parameter4InfoLabel.Text = Localization.ResourceLookup.lty(144072);
            this.parameter4InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter4InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.mainLayoutPanel.SetColumnSpan(this.arrangementsGroupBox, 3);
            this.arrangementsGroupBox.Controls.Add(this.arrangementsLayoutPanel);
            this.arrangementsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.arrangementsGroupBox, "");
            this.helpProvider.SetHelpLink(this.arrangementsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.arrangementsGroupBox, "");
            this.arrangementsGroupBox.Location = new System.Drawing.Point(3, 130);
            this.arrangementsGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrangementsGroupBox.Name = Localization.ResourceLookup.lty(144082);
            this.arrangementsGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.arrangementsGroupBox.Size = new System.Drawing.Size(349, 113);
            this.arrangementsGroupBox.TabIndex = 5;
            this.arrangementsGroupBox.TabStop = false;
            this.arrangementsGroupBox.Text = Localization.ResourceLookup.lty(144114);
            this.arrangementsLayoutPanel.ColumnCount = 2;
            this.arrangementsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.arrangementsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.arrangementsLayoutPanel.Controls.Add(this.liftingInfoLabel, 1, 2);
            this.arrangementsLayoutPanel.Controls.Add(this.liftingCheckBox, 0, 2);
            this.arrangementsLayoutPanel.Controls.Add(this.oneSideAutoCheckBox, 0, 0);
            this.arrangementsLayoutPanel.Controls.Add(this.twoSideAutoCheckBox, 0, 1);
            this.arrangementsLayoutPanel.Controls.Add(this.oneSideAutoInfoLabel, 1, 0);
            this.arrangementsLayoutPanel.Controls.Add(this.twoSideAutoInfoLabel, 1, 1);
            this.arrangementsLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.arrangementsLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.arrangementsLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.arrangementsLayoutPanel, "");
            this.arrangementsLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.arrangementsLayoutPanel.Name = Localization.ResourceLookup.lty(144206);
            this.arrangementsLayoutPanel.RowCount = 3;
            this.arrangementsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.arrangementsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.arrangementsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.arrangementsLayoutPanel.Size = new System.Drawing.Size(343, 89);
            this.arrangementsLayoutPanel.TabIndex = 2;
            this.liftingInfoLabel.AutoSize = true;
            this.liftingInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.liftingInfoLabel, Localization.ResourceLookup.lty(144244));
            this.helpProvider.SetHelpLink(this.liftingInfoLabel, Localization.ResourceLookup.lty(144298));
            this.helpProvider.SetHelpTitle(this.liftingInfoLabel, Localization.ResourceLookup.lty(144522));
            this.liftingInfoLabel.Location = new System.Drawing.Point(316, 58);
            this.liftingInfoLabel.Name = Localization.ResourceLookup.lty(144614);
            this.liftingInfoLabel.Size = new System.Drawing.Size(24, 31);
            this.liftingInfoLabel.TabIndex = 5;
            this.liftingInfoLabel.Text = Localization.ResourceLookup.lty(144666);
            this.liftingInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.liftingInfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.liftingCheckBox.AutoSize = true;
            this.liftingCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.liftingCheckBox, Localization.ResourceLookup.lty(144676));
            this.helpProvider.SetHelpLink(this.liftingCheckBox, Localization.ResourceLookup.lty(144730));
            this.helpProvider.SetHelpTitle(this.liftingCheckBox, Localization.ResourceLookup.lty(144954));
            this.liftingCheckBox.Location = new System.Drawing.Point(3, 62);
            this.liftingCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.liftingCheckBox.Name = Localization.ResourceLookup.lty(145046);
            this.liftingCheckBox.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.liftingCheckBox.Size = new System.Drawing.Size(307, 23);
            this.liftingCheckBox.TabIndex = 4;
            this.liftingCheckBox.Text = Localization.ResourceLookup.lty(145090);
            this.liftingCheckBox.UseVisualStyleBackColor = true;
            this.liftingCheckBox.CheckedChanged += new System.EventHandler(this.OnLiftingChanged);
            this.oneSideAutoCheckBox.AutoSize = true;
            this.oneSideAutoCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.oneSideAutoCheckBox, Localization.ResourceLookup.lty(145154));
            this.helpProvider.SetHelpLink(this.oneSideAutoCheckBox, Localization.ResourceLookup.lty(145208));
            this.helpProvider.SetHelpTitle(this.oneSideAutoCheckBox, Localization.ResourceLookup.lty(145432));
            this.oneSideAutoCheckBox.Location = new System.Drawing.Point(3, 4);
            this.oneSideAutoCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oneSideAutoCheckBox.Name = Localization.ResourceLookup.lty(145524);
            this.oneSideAutoCheckBox.Size = new System.Drawing.Size(307, 21);
            this.oneSideAutoCheckBox.TabIndex = 0;
            this.oneSideAutoCheckBox.Text = Localization.ResourceLookup.lty(145568);
            this.oneSideAutoCheckBox.UseVisualStyleBackColor = true;
            this.oneSideAutoCheckBox.CheckedChanged += new System.EventHandler(this.OnOneSideAutoChanged);
            this.twoSideAutoCheckBox.AutoSize = true;
            this.twoSideAutoCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.twoSideAutoCheckBox, Localization.ResourceLookup.lty(145606));
            this.helpProvider.SetHelpLink(this.twoSideAutoCheckBox, Localization.ResourceLookup.lty(145660));
            this.helpProvider.SetHelpTitle(this.twoSideAutoCheckBox, Localization.ResourceLookup.lty(145884));
            this.twoSideAutoCheckBox.Location = new System.Drawing.Point(3, 33);
            this.twoSideAutoCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.twoSideAutoCheckBox.Name = Localization.ResourceLookup.lty(145976);
            this.twoSideAutoCheckBox.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.twoSideAutoCheckBox.Size = new System.Drawing.Size(307, 21);
            this.twoSideAutoCheckBox.TabIndex = 1;
            this.twoSideAutoCheckBox.Text = Localization.ResourceLookup.lty(146016);
            this.twoSideAutoCheckBox.UseVisualStyleBackColor = true;
            this.twoSideAutoCheckBox.CheckedChanged += new System.EventHandler(this.OnTwoSideAutoChanged);
            this.oneSideAutoInfoLabel.AutoSize = true;
            this.oneSideAutoInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.oneSideAutoInfoLabel, Localization.ResourceLookup.lty(146072));
            this.helpProvider.SetHelpLink(this.oneSideAutoInfoLabel, Localization.ResourceLookup.lty(146126));
            this.helpProvider.SetHelpTitle(this.oneSideAutoInfoLabel, Localization.ResourceLookup.lty(146350));
            this.oneSideAutoInfoLabel.Location = new System.Drawing.Point(316, 0);
            this.oneSideAutoInfoLabel.Name = Localization.ResourceLookup.lty(146442);
            this.oneSideAutoInfoLabel.Size = new System.Drawing.Size(24, 29);
            this.oneSideAutoInfoLabel.TabIndex = 2;
            this.oneSideAutoInfoLabel.Text = Localization.ResourceLookup.lty(146494);
            this.oneSideAutoInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.oneSideAutoInfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.twoSideAutoInfoLabel.AutoSize = true;
            this.twoSideAutoInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.twoSideAutoInfoLabel, Localization.ResourceLookup.lty(146504));
            this.helpProvider.SetHelpLink(this.twoSideAutoInfoLabel, Localization.ResourceLookup.lty(146558));
            this.helpProvider.SetHelpTitle(this.twoSideAutoInfoLabel, Localization.ResourceLookup.lty(146782));
            this.twoSideAutoInfoLabel.Location = new System.Drawing.Point(316, 29);
            this.twoSideAutoInfoLabel.Name = Localization.ResourceLookup.lty(146874);
            this.twoSideAutoInfoLabel.Size = new System.Drawing.Size(24, 29);
            this.twoSideAutoInfoLabel.TabIndex = 3;
            this.twoSideAutoInfoLabel.Text = Localization.ResourceLookup.lty(146922);
            this.twoSideAutoInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.twoSideAutoInfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter2TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter2TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter2TextBox, "");
            this.parameter2TextBox.Location = new System.Drawing.Point(598, 97);
            this.parameter2TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter2TextBox.Name = Localization.ResourceLookup.lty(146932);
            this.parameter2TextBox.Size = new System.Drawing.Size(96, 23);
            this.parameter2TextBox.TabIndex = 4;
            this.parameter2TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter2Label.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.parameter2Label, 3);
            this.parameter2Label.Dock = System.Windows.Forms.DockStyle.Right;
            this.helpProvider.SetHelpDescription(this.parameter2Label, Localization.ResourceLookup.lty(146980));
            this.helpProvider.SetHelpLink(this.parameter2Label, Localization.ResourceLookup.lty(147058));
            this.helpProvider.SetHelpTitle(this.parameter2Label, Localization.ResourceLookup.lty(147274));
            this.parameter2Label.Location = new System.Drawing.Point(370, 92);
            this.parameter2Label.Name = Localization.ResourceLookup.lty(147324);
            this.parameter2Label.Size = new System.Drawing.Size(222, 34);
            this.parameter2Label.TabIndex = 3;
            this.parameter2Label.Text = Localization.ResourceLookup.lty(147372);
            this.parameter2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.parameter1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.parameter1TextBox, "");
            this.helpProvider.SetHelpLink(this.parameter1TextBox, "");
            this.helpProvider.SetHelpTitle(this.parameter1TextBox, "");
            this.parameter1TextBox.Location = new System.Drawing.Point(226, 97);
            this.parameter1TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.parameter1TextBox.Name = Localization.ResourceLookup.lty(147438);
            this.parameter1TextBox.Size = new System.Drawing.Size(96, 23);
            this.parameter1TextBox.TabIndex = 2;
            this.parameter1TextBox.TextChanged += new System.EventHandler(this.OnValueTextChanged);
            this.parameter1Label.AutoSize = true;
            this.parameter1Label.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter1Label, Localization.ResourceLookup.lty(147474));
            this.helpProvider.SetHelpLink(this.parameter1Label, Localization.ResourceLookup.lty(147528));
            this.helpProvider.SetHelpTitle(this.parameter1Label, Localization.ResourceLookup.lty(147754));
            this.parameter1Label.Location = new System.Drawing.Point(3, 92);
            this.parameter1Label.Name = Localization.ResourceLookup.lty(147802);
            this.parameter1Label.Size = new System.Drawing.Size(217, 34);
            this.parameter1Label.TabIndex = 1;
            this.parameter1Label.Text = Localization.ResourceLookup.lty(147838);
            this.parameter1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mainLayoutPanel.SetColumnSpan(this.drainageGroupBox, 8);
            this.drainageGroupBox.Controls.Add(this.drainageLayoutPanel);
            this.drainageGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.drainageGroupBox, "");
            this.helpProvider.SetHelpLink(this.drainageGroupBox, "");
            this.helpProvider.SetHelpTitle(this.drainageGroupBox, "");
            this.drainageGroupBox.Location = new System.Drawing.Point(3, 4);
            this.drainageGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.drainageGroupBox.Name = Localization.ResourceLookup.lty(147892);
            this.drainageGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.drainageGroupBox.Size = new System.Drawing.Size(723, 84);
            this.drainageGroupBox.TabIndex = 0;
            this.drainageGroupBox.TabStop = false;
            this.drainageGroupBox.Text = Localization.ResourceLookup.lty(147924);
            this.drainageLayoutPanel.ColumnCount = 6;
            this.drainageLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.drainageLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.drainageLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.drainageLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.drainageLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.drainageLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.drainageLayoutPanel.Controls.Add(this.divideCheckBox, 0, 0);
            this.drainageLayoutPanel.Controls.Add(this.primarySideCheckBox, 0, 1);
            this.drainageLayoutPanel.Controls.Add(this.singleSideCheckBox, 3, 0);
            this.drainageLayoutPanel.Controls.Add(this.divideInfoLabel, 1, 0);
            this.drainageLayoutPanel.Controls.Add(this.primarySideInfoLabel, 1, 1);
            this.drainageLayoutPanel.Controls.Add(this.singleSideInfoLabel, 5, 0);
            this.drainageLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.drainageLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.drainageLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.drainageLayoutPanel, "");
            this.drainageLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.drainageLayoutPanel.Name = Localization.ResourceLookup.lty(147956);
            this.drainageLayoutPanel.RowCount = 2;
            this.drainageLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.drainageLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.drainageLayoutPanel.Size = new System.Drawing.Size(717, 60);
            this.drainageLayoutPanel.TabIndex = 4;
            this.divideCheckBox.AutoSize = true;
            this.divideCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.divideCheckBox, Localization.ResourceLookup.lty(147994));
            this.helpProvider.SetHelpLink(this.divideCheckBox, Localization.ResourceLookup.lty(148064));
            this.helpProvider.SetHelpTitle(this.divideCheckBox, Localization.ResourceLookup.lty(148288));
            this.divideCheckBox.Location = new System.Drawing.Point(3, 4);
            this.divideCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.divideCheckBox.Name = Localization.ResourceLookup.lty(148320);
            this.divideCheckBox.Size = new System.Drawing.Size(216, 22);
            this.divideCheckBox.TabIndex = 0;
            this.divideCheckBox.Text = Localization.ResourceLookup.lty(148344);
            this.divideCheckBox.UseVisualStyleBackColor = true;
            this.divideCheckBox.CheckedChanged += new System.EventHandler(this.OnDrainageChanged);
            this.primarySideCheckBox.AutoSize = true;
            this.primarySideCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.primarySideCheckBox, Localization.ResourceLookup.lty(148364));
            this.helpProvider.SetHelpLink(this.primarySideCheckBox, Localization.ResourceLookup.lty(148434));
            this.helpProvider.SetHelpTitle(this.primarySideCheckBox, Localization.ResourceLookup.lty(148658));
            this.primarySideCheckBox.Location = new System.Drawing.Point(3, 34);
            this.primarySideCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.primarySideCheckBox.Name = Localization.ResourceLookup.lty(148690);
            this.primarySideCheckBox.Size = new System.Drawing.Size(216, 22);
            this.primarySideCheckBox.TabIndex = 1;
            this.primarySideCheckBox.Text = Localization.ResourceLookup.lty(148710);
            this.primarySideCheckBox.UseVisualStyleBackColor = true;
            this.primarySideCheckBox.CheckedChanged += new System.EventHandler(this.OnDrainageChanged);
            this.singleSideCheckBox.AutoSize = true;
            this.singleSideCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.singleSideCheckBox, Localization.ResourceLookup.lty(148770));
            this.helpProvider.SetHelpLink(this.singleSideCheckBox, Localization.ResourceLookup.lty(148840));
            this.helpProvider.SetHelpTitle(this.singleSideCheckBox, Localization.ResourceLookup.lty(149064));
            this.singleSideCheckBox.Location = new System.Drawing.Point(354, 4);
            this.singleSideCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.singleSideCheckBox.Name = Localization.ResourceLookup.lty(149096);
            this.singleSideCheckBox.Size = new System.Drawing.Size(230, 22);
            this.singleSideCheckBox.TabIndex = 3;
            this.singleSideCheckBox.Text = Localization.ResourceLookup.lty(149124);
            this.singleSideCheckBox.UseVisualStyleBackColor = true;
            this.singleSideCheckBox.CheckedChanged += new System.EventHandler(this.OnDrainageChanged);
            this.divideInfoLabel.AutoSize = true;
            this.divideInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.divideInfoLabel, Localization.ResourceLookup.lty(149188));
            this.helpProvider.SetHelpLink(this.divideInfoLabel, Localization.ResourceLookup.lty(149258));
            this.helpProvider.SetHelpTitle(this.divideInfoLabel, Localization.ResourceLookup.lty(149482));
            this.divideInfoLabel.Location = new System.Drawing.Point(225, 0);
            this.divideInfoLabel.Name = Localization.ResourceLookup.lty(149514);
            this.divideInfoLabel.Size = new System.Drawing.Size(24, 30);
            this.divideInfoLabel.TabIndex = 4;
            this.divideInfoLabel.Text = Localization.ResourceLookup.lty(149546);
            this.divideInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.divideInfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.primarySideInfoLabel.AutoSize = true;
            this.primarySideInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.primarySideInfoLabel, Localization.ResourceLookup.lty(149556));
            this.helpProvider.SetHelpLink(this.primarySideInfoLabel, Localization.ResourceLookup.lty(149626));
            this.helpProvider.SetHelpTitle(this.primarySideInfoLabel, Localization.ResourceLookup.lty(149850));
            this.primarySideInfoLabel.Location = new System.Drawing.Point(225, 30);
            this.primarySideInfoLabel.Name = Localization.ResourceLookup.lty(149882);
            this.primarySideInfoLabel.Size = new System.Drawing.Size(24, 30);
            this.primarySideInfoLabel.TabIndex = 5;
            this.primarySideInfoLabel.Text = Localization.ResourceLookup.lty(149910);
            this.primarySideInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.primarySideInfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.singleSideInfoLabel.AutoSize = true;
            this.singleSideInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.singleSideInfoLabel, Localization.ResourceLookup.lty(149920));
            this.helpProvider.SetHelpLink(this.singleSideInfoLabel, Localization.ResourceLookup.lty(149990));
            this.helpProvider.SetHelpTitle(this.singleSideInfoLabel, Localization.ResourceLookup.lty(150214));
            this.singleSideInfoLabel.Location = new System.Drawing.Point(689, 0);
            this.singleSideInfoLabel.Name = Localization.ResourceLookup.lty(150246);
            this.singleSideInfoLabel.Size = new System.Drawing.Size(25, 30);
            this.singleSideInfoLabel.TabIndex = 7;
            this.singleSideInfoLabel.Text = Localization.ResourceLookup.lty(150282);
            this.singleSideInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.singleSideInfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.mainLayoutPanel.ColumnCount = 8;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayoutPanel.Controls.Add(this.drainageGroupBox, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.optionalGroupBox, 0, 7);
            this.mainLayoutPanel.Controls.Add(this.parameter1Label, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.parameter1TextBox, 1, 1);
            this.mainLayoutPanel.Controls.Add(this.parameter2Label, 3, 1);
            this.mainLayoutPanel.Controls.Add(this.parameter8TextBox, 6, 5);
            this.mainLayoutPanel.Controls.Add(this.parameter2TextBox, 6, 1);
            this.mainLayoutPanel.Controls.Add(this.parameter8Label, 4, 5);
            this.mainLayoutPanel.Controls.Add(this.arrangementsGroupBox, 0, 2);
            this.mainLayoutPanel.Controls.Add(this.crossRoadTypeComboBox, 1, 5);
            this.mainLayoutPanel.Controls.Add(this.parametersGroupBox, 3, 2);
            this.mainLayoutPanel.Controls.Add(this.crossRoadTypeLabel, 0, 5);
            this.mainLayoutPanel.Controls.Add(this.parameter5Label, 0, 3);
            this.mainLayoutPanel.Controls.Add(this.parameter5TextBox, 1, 3);
            this.mainLayoutPanel.Controls.Add(this.parameter7Label, 0, 4);
            this.mainLayoutPanel.Controls.Add(this.parameter6Label, 4, 3);
            this.mainLayoutPanel.Controls.Add(this.parameter6TextBox, 6, 3);
            this.mainLayoutPanel.Controls.Add(this.parameter7TextBox, 6, 4);
            this.mainLayoutPanel.Controls.Add(this.parameter1InfoLabel, 2, 1);
            this.mainLayoutPanel.Controls.Add(this.parameter2InfoLabel, 7, 1);
            this.mainLayoutPanel.Controls.Add(this.parameter5InfoLabel, 2, 3);
            this.mainLayoutPanel.Controls.Add(this.parameter6InfoLabel, 7, 3);
            this.mainLayoutPanel.Controls.Add(this.parameter7InfoLabel, 7, 4);
            this.mainLayoutPanel.Controls.Add(this.crossRoadTypeInfoLabel, 2, 5);
            this.mainLayoutPanel.Controls.Add(this.parameter8InfoLabel, 7, 5);
            this.mainLayoutPanel.Controls.Add(this.optionalParametersCheckBox, 0, 6);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.mainLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.mainLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.mainLayoutPanel, "");
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = Localization.ResourceLookup.lty(150292);
            this.mainLayoutPanel.RowCount = 9;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
            this.mainLayoutPanel.Size = new System.Drawing.Size(729, 486);
            this.mainLayoutPanel.TabIndex = 20;
            this.parameter1InfoLabel.AutoSize = true;
            this.parameter1InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter1InfoLabel, Localization.ResourceLookup.lty(150330));
            this.helpProvider.SetHelpLink(this.parameter1InfoLabel, Localization.ResourceLookup.lty(150384));
            this.helpProvider.SetHelpTitle(this.parameter1InfoLabel, Localization.ResourceLookup.lty(150610));
            this.parameter1InfoLabel.Location = new System.Drawing.Point(328, 92);
            this.parameter1InfoLabel.Name = Localization.ResourceLookup.lty(150658);
            this.parameter1InfoLabel.Size = new System.Drawing.Size(24, 34);
            this.parameter1InfoLabel.TabIndex = 20;
            this.parameter1InfoLabel.Text = Localization.ResourceLookup.lty(150702);
            this.parameter1InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter1InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter2InfoLabel.AutoSize = true;
            this.parameter2InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter2InfoLabel, Localization.ResourceLookup.lty(150712));
            this.helpProvider.SetHelpLink(this.parameter2InfoLabel, Localization.ResourceLookup.lty(150790));
            this.helpProvider.SetHelpTitle(this.parameter2InfoLabel, Localization.ResourceLookup.lty(151006));
            this.parameter2InfoLabel.Location = new System.Drawing.Point(700, 92);
            this.parameter2InfoLabel.Name = Localization.ResourceLookup.lty(151056);
            this.parameter2InfoLabel.Size = new System.Drawing.Size(26, 34);
            this.parameter2InfoLabel.TabIndex = 21;
            this.parameter2InfoLabel.Text = Localization.ResourceLookup.lty(151112);
            this.parameter2InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter2InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter5InfoLabel.AutoSize = true;
            this.parameter5InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter5InfoLabel, Localization.ResourceLookup.lty(151122));
            this.helpProvider.SetHelpLink(this.parameter5InfoLabel, Localization.ResourceLookup.lty(151224));
            this.helpProvider.SetHelpTitle(this.parameter5InfoLabel, Localization.ResourceLookup.lty(151442));
            this.parameter5InfoLabel.Location = new System.Drawing.Point(328, 247);
            this.parameter5InfoLabel.Name = Localization.ResourceLookup.lty(151490);
            this.parameter5InfoLabel.Size = new System.Drawing.Size(24, 34);
            this.parameter5InfoLabel.TabIndex = 22;
            this.parameter5InfoLabel.Text = Localization.ResourceLookup.lty(151538);
            this.parameter5InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter5InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter6InfoLabel.AutoSize = true;
            this.parameter6InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter6InfoLabel, Localization.ResourceLookup.lty(151548));
            this.helpProvider.SetHelpLink(this.parameter6InfoLabel, Localization.ResourceLookup.lty(151602));
            this.helpProvider.SetHelpTitle(this.parameter6InfoLabel, Localization.ResourceLookup.lty(151824));
            this.parameter6InfoLabel.Location = new System.Drawing.Point(700, 247);
            this.parameter6InfoLabel.Name = Localization.ResourceLookup.lty(151864);
            this.parameter6InfoLabel.Size = new System.Drawing.Size(26, 34);
            this.parameter6InfoLabel.TabIndex = 23;
            this.parameter6InfoLabel.Text = Localization.ResourceLookup.lty(151898);
            this.parameter6InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter6InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter7InfoLabel.AutoSize = true;
            this.parameter7InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter7InfoLabel, Localization.ResourceLookup.lty(151908));
            this.helpProvider.SetHelpLink(this.parameter7InfoLabel, Localization.ResourceLookup.lty(151962));
            this.helpProvider.SetHelpTitle(this.parameter7InfoLabel, Localization.ResourceLookup.lty(152178));
            this.parameter7InfoLabel.Location = new System.Drawing.Point(700, 281);
            this.parameter7InfoLabel.Name = Localization.ResourceLookup.lty(152202);
            this.parameter7InfoLabel.Size = new System.Drawing.Size(26, 34);
            this.parameter7InfoLabel.TabIndex = 24;
            this.parameter7InfoLabel.Text = Localization.ResourceLookup.lty(152250);
            this.parameter7InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter7InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.crossRoadTypeInfoLabel.AutoSize = true;
            this.crossRoadTypeInfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.crossRoadTypeInfoLabel, Localization.ResourceLookup.lty(152260));
            this.helpProvider.SetHelpLink(this.crossRoadTypeInfoLabel, Localization.ResourceLookup.lty(152338));
            this.helpProvider.SetHelpTitle(this.crossRoadTypeInfoLabel, Localization.ResourceLookup.lty(152558));
            this.crossRoadTypeInfoLabel.Location = new System.Drawing.Point(328, 315);
            this.crossRoadTypeInfoLabel.Name = Localization.ResourceLookup.lty(152592);
            this.crossRoadTypeInfoLabel.Size = new System.Drawing.Size(24, 34);
            this.crossRoadTypeInfoLabel.TabIndex = 25;
            this.crossRoadTypeInfoLabel.Text = Localization.ResourceLookup.lty(152626);
            this.crossRoadTypeInfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.crossRoadTypeInfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.parameter8InfoLabel.AutoSize = true;
            this.parameter8InfoLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.parameter8InfoLabel, Localization.ResourceLookup.lty(152636));
            this.helpProvider.SetHelpLink(this.parameter8InfoLabel, Localization.ResourceLookup.lty(152714));
            this.helpProvider.SetHelpTitle(this.parameter8InfoLabel, Localization.ResourceLookup.lty(152938));
            this.parameter8InfoLabel.Location = new System.Drawing.Point(700, 315);
            this.parameter8InfoLabel.Name = Localization.ResourceLookup.lty(152984);
            this.parameter8InfoLabel.Size = new System.Drawing.Size(26, 34);
            this.parameter8InfoLabel.TabIndex = 26;
            this.parameter8InfoLabel.Text = Localization.ResourceLookup.lty(153032);
            this.parameter8InfoLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.parameter8InfoLabel.Click += new System.EventHandler(this.OnInfoLabelClick);
            this.optionalParametersCheckBox.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.optionalParametersCheckBox, 8);
            this.optionalParametersCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.optionalParametersCheckBox, "");
            this.helpProvider.SetHelpLink(this.optionalParametersCheckBox, "");
            this.helpProvider.SetHelpTitle(this.optionalParametersCheckBox, "");
            this.optionalParametersCheckBox.Location = new System.Drawing.Point(3, 352);
            this.optionalParametersCheckBox.Name = Localization.ResourceLookup.lty(153042);
            this.optionalParametersCheckBox.Size = new System.Drawing.Size(723, 28);
            this.optionalParametersCheckBox.TabIndex = 27;
            this.optionalParametersCheckBox.Text = Localization.ResourceLookup.lty(153110);
            this.optionalParametersCheckBox.UseVisualStyleBackColor = true;
            this.optionalParametersCheckBox.CheckedChanged += new System.EventHandler(this.OnDrainageChanged);
            this.helpProvider.BasePath = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mainLayoutPanel);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = Localization.ResourceLookup.lty(153286);
            this.Size = new System.Drawing.Size(729, 486);
            this.optionalGroupBox.ResumeLayout(false);
            this.optionalLayoutPanel.ResumeLayout(false);
            this.optionalLayoutPanel.PerformLayout();
            this.parametersGroupBox.ResumeLayout(false);
            this.parametersLayoutPanel.ResumeLayout(false);
            this.parametersLayoutPanel.PerformLayout();
            this.arrangementsGroupBox.ResumeLayout(false);
            this.arrangementsLayoutPanel.ResumeLayout(false);
            this.arrangementsLayoutPanel.PerformLayout();
            this.drainageGroupBox.ResumeLayout(false);
            this.drainageLayoutPanel.ResumeLayout(false);
            this.drainageLayoutPanel.PerformLayout();
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
