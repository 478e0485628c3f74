/*
 * Binds the general calculation parameters of a CalculationSession to a grid of WinForms controls
 * and writes them back. DoInit fetches the GeneralCalculation through
 * PavementUtilities.GetGeneralCalculation and reads each value by key. Enum values become combo
 * SelectedIndex values, doubles become text through ValueConverter.FloatToStr, and missing keys
 * clear the control. DoCommit runs the same mapping in reverse: a value that parses or is selected
 * is appended, anything else is removed, and then the session is invalidated. Change handlers
 * raise m_modified, and DoGetModified and DoSetModified combine it with the base form's text-box
 * tracking. The repair-type combo switches a group of dependent controls on or off.
 */
using Bootstrap;
using Calculations.Sessions;
using ComboBoxHooks;
using LayerSolver;
using Localization;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace GeneralCalculationEditors
{
    /// <summary>
    /// Editor form whose controls are created in InitializeComponent, loaded in DoInit and saved in
    /// DoCommit; the base ManagedForm supplies the document through GetDocument.
    /// </summary>
    internal class GeneralCalculationEditor : Forms.ManagedForm
    {
        /// <summary>
        /// Set to true by every change handler, cleared at the end of DoInit and by DoSetModified,
        /// and read by DoGetModified.
        /// </summary>
        private bool m_modified;
        /// <summary>
        /// Disposed in Dispose only when it is non-null; the constructor sets it to null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox m_phosphogypsumAmountTextBox;
        private System.Windows.Forms.ComboBox m_surfaceRepairComboBox;
        private System.Windows.Forms.Label m_phosphogypsumAmountLabel;
        private System.Windows.Forms.Label m_samplePayMaterialNameLabel;
        private System.Windows.Forms.ComboBox m_resolutionWZPComboBox;
        private System.Windows.Forms.Label m_resolutionWZPLabel;
        private System.Windows.Forms.Label m_repairZoneLabel;
        private System.Windows.Forms.ComboBox m_rebuildTypeComboBox;
        private System.Windows.Forms.Label m_upgradeCategoryLabel;
        private System.Windows.Forms.ComboBox m_committeeComboBox;
        private System.Windows.Forms.Label m_committeeLabel;
        private System.Windows.Forms.ComboBox m_strpComboBox;
        private System.Windows.Forms.Label m_strpLabel;
        private System.Windows.Forms.ComboBox m_capitalRepairCategoryComboBox;
        private System.Windows.Forms.Label m_capitalRepairCategoryLabel;
        private System.Windows.Forms.Label m_coefBonusLabel;
        private System.Windows.Forms.TextBox m_minQualityMWMTextBox;
        private System.Windows.Forms.TextBox m_repairWorkamountDiscountTextBox;
        private System.Windows.Forms.TextBox m_payRollNameTextBox;
        private System.Windows.Forms.TextBox m_samplePayRollNameTextBox;
        private System.Windows.Forms.Label m_minQualityMWMLabel;
        private System.Windows.Forms.ComboBox m_regionDaysNumberComboBox;
        private System.Windows.Forms.Label m_repairWorkDiscountLabel;
        private System.Windows.Forms.Label m_earthBedDegreeLabel;
        private System.Windows.Forms.ComboBox m_reliefComboBox;
        private System.Windows.Forms.Label m_reliefTypeLabel;
        private System.Windows.Forms.ComboBox m_terraComboBox;
        private System.Windows.Forms.Label m_seasonalFactorLabel;
        private System.Windows.Forms.ComboBox m_parallelPlaneComboBox;
        private System.Windows.Forms.Label m_relievingFactorLabel;
        private System.Windows.Forms.Label m_designLengthLabel;
        private System.Windows.Forms.Label m_planchetNameLabel;
        /// <summary>
        /// Six-column, thirteen-row grid holding every control: labels sit in columns 0 and 3,
        /// editors in 1 and 4, and "?" help labels in 2 and 5.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel m_shortRegionCalculationPanel;
        /// <summary>
        /// Editable ListHookComboBox with no DropDownList style, so DoInit and DoCommit treat it as
        /// a number in Text rather than as a SelectedIndex; it raises both SelectedIndexChanged and
        /// TextChanged.
        /// </summary>
        private ListHookComboBox m_repairZoneTextBox;
        /// <summary>
        /// Editable list of preset values, also handled through Text as a double; only its
        /// TextChanged event is wired.
        /// </summary>
        private ListHookComboBox m_coefBonusTextBox;
        private System.Windows.Forms.Label m_repairTypeLabel;
        /// <summary>
        /// Its selection is cast to and from CalculationType, and its own handler also refreshes
        /// the controls that depend on repair type.
        /// </summary>
        private System.Windows.Forms.ComboBox m_repairTypeComboBox;
        private System.Windows.Forms.TextBox m_maximumRoadSlopeTextBox;
        private System.Windows.Forms.Label m_maximumRoadSlopeLabel;
        /// <summary>
        /// Holds the title, description and link registered for each control in
        /// InitializeComponent, and opens the link when a help label is clicked.
        /// </summary>
        private HelpTooltips.HelpProvider m_helpProvider;
        /// <summary>
        /// The nineteen help-label fields each route Click to OnHelpIconLabelClick.
        /// </summary>
        private fq.ClickableLabel m_helpIconLabel1;
        private fq.ClickableLabel m_helpIconLabel2;
        private fq.ClickableLabel m_helpIconLabel3;
        private fq.ClickableLabel m_helpIconLabel4;
        private fq.ClickableLabel m_helpIconLabel5;
        private fq.ClickableLabel m_helpIconLabel6;
        private fq.ClickableLabel m_helpIconLabel7;
        private fq.ClickableLabel m_helpIconLabel10;
        private fq.ClickableLabel m_helpIconLabel11;
        private fq.ClickableLabel m_helpIconLabel12;
        private fq.ClickableLabel m_helpIconLabel13;
        private fq.ClickableLabel m_helpIconLabel14;
        private fq.ClickableLabel m_helpIconLabel15;
        private fq.ClickableLabel m_helpIconLabel16;
        private fq.ClickableLabel m_helpIconLabel17;
        private fq.ClickableLabel m_helpIconLabel18;
        private fq.ClickableLabel m_helpIconLabel19;
        private fq.ClickableLabel m_helpIconLabel8;
        private fq.ClickableLabel m_helpIconLabel9;

        /// <summary>
        /// Builds the controls and wires their handlers; no calculation values are loaded here,
        /// only in DoInit.
        /// </summary>
        public GeneralCalculationEditor(CalculationSession session)
            : base(session)
        {
            TypeInitializer.Trigger();
            // Cleared before InitializeComponent, so any handler that fires while controls are set
            // up starts from a clean flag.
            this.m_modified = false;
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Index 0 of the repair-type combo enables the strip and committee controls and makes the
        /// discount box editable; any other index, including -1 for no selection, disables them.
        /// </summary>
        private void UpdateRepairTypeDependentControls()
        {
            // The whole body runs only when ResourceLookup.ltx(2872) returns true.
            if (ResourceLookup.ltx(2872))
            {
                bool enabled = this.m_repairTypeComboBox.SelectedIndex == 0;
                if (enabled)
                {
                    this.m_earthBedDegreeLabel.Enabled = true;
                    // The discount box is made read-only rather than disabled, so its text stays
                    // visible and DoCommit still parses and stores it.
                    this.m_repairWorkamountDiscountTextBox.ReadOnly = false;
                    this.m_strpLabel.Enabled = true;
                    this.m_strpComboBox.Enabled = true;
                    this.m_committeeLabel.Enabled = true;
                    this.m_committeeComboBox.Enabled = true;
                }
                else
                {
                    this.m_earthBedDegreeLabel.Enabled = false;
                    this.m_repairWorkamountDiscountTextBox.ReadOnly = true;
                    // Disabled combos keep their SelectedIndex, and DoCommit still writes their
                    // value because it checks only the index.
                    this.m_strpLabel.Enabled = false;
                    this.m_strpComboBox.Enabled = false;
                    this.m_committeeLabel.Enabled = false;
                    this.m_committeeComboBox.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Moves focus to the pay roll name box after the base activation has run.
        /// </summary>
        protected override void DoActivate()
        {
            base.DoActivate();
            this.m_payRollNameTextBox.Focus();
        }

        /// <summary>
        /// Copies the stored calculation values into the controls. Each key is read with
        /// TryGetValue, and a missing key clears the control: SelectedIndex becomes -1 or Text
        /// becomes empty.
        /// </summary>
        protected override void DoInit()
        {
            // Loading and the reset of m_modified happen only when ResourceLookup.ltx(2876)
            // returns true.
            if (ResourceLookup.ltx(2876))
            {
                // With no CalculationSession or no GeneralCalculation the controls keep their
                // current contents, but m_modified is still reset below.
                CalculationSession session = this.GetDocument() as CalculationSession;
                if (session != null)
                {
                    GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
                    if (calculation != null)
                    {
                        string text;
                        Zone zone;
                        CalculationType calculationType;
                        TerraType terraType;
                        ReliefType reliefType;
                        double value;
                        RegionDaysNumber regionDaysNumber;
                        Category category;
                        Strips strips;
                        StripNumber stripNumber;
                        RoadBedType roadBedType;
                        EarthBedType earthBedType;
                        CompactionFactor compactionFactor;

                        if (calculation.TryGetValue<string>(ResourceLookup.lty(411798), out text))
                        {
                            this.m_samplePayRollNameTextBox.Text = text;
                        }
                        else
                        {
                            this.m_samplePayRollNameTextBox.Text = string.Empty;
                        }
                        if (calculation.TryGetValue<string>(ResourceLookup.lty(411824), out text))
                        {
                            this.m_payRollNameTextBox.Text = text;
                        }
                        else
                        {
                            this.m_payRollNameTextBox.Text = string.Empty;
                        }
                        // Enum values map straight to item positions. For example, a stored Zone
                        // of 3 selects the fourth item of m_parallelPlaneComboBox, so the item
                        // order set in InitializeComponent must match each enum.
                        if (calculation.TryGetValue<Zone>(ResourceLookup.lty(411850), out zone))
                        {
                            this.m_parallelPlaneComboBox.SelectedIndex = (int)zone;
                        }
                        else
                        {
                            this.m_parallelPlaneComboBox.SelectedIndex = -1;
                        }
                        if (calculation.TryGetValue<CalculationType>(ResourceLookup.lty(411862), out calculationType))
                        {
                            this.m_repairTypeComboBox.SelectedIndex = (int)calculationType;
                        }
                        else
                        {
                            this.m_repairTypeComboBox.SelectedIndex = -1;
                        }
                        if (calculation.TryGetValue<TerraType>(ResourceLookup.lty(411898), out terraType))
                        {
                            this.m_terraComboBox.SelectedIndex = (int)terraType;
                        }
                        else
                        {
                            this.m_terraComboBox.SelectedIndex = -1;
                        }
                        if (calculation.TryGetValue<ReliefType>(ResourceLookup.lty(411922), out reliefType))
                        {
                            this.m_reliefComboBox.SelectedIndex = (int)reliefType;
                        }
                        else
                        {
                            this.m_reliefComboBox.SelectedIndex = -1;
                        }
                        // Doubles are shown through ValueConverter.FloatToStr, and DoCommit reads
                        // them back with ValueConverter.TryStrToFloat.
                        if (calculation.TryGetValue<double>(ResourceLookup.lty(411948), out value))
                        {
                            this.m_repairWorkamountDiscountTextBox.Text = ValueConverter.FloatToStr(value);
                        }
                        else
                        {
                            // Unlike the other numeric boxes, a missing discount falls back to the
                            // string from ResourceLookup.lty(411984) instead of an empty box.
                            this.m_repairWorkamountDiscountTextBox.Text = ResourceLookup.lty(411984);
                        }
                        if (calculation.TryGetValue<double>(ResourceLookup.lty(411990), out value))
                        {
                            this.m_maximumRoadSlopeTextBox.Text = ValueConverter.FloatToStr(value);
                        }
                        else
                        {
                            this.m_maximumRoadSlopeTextBox.Text = string.Empty;
                        }
                        if (calculation.TryGetValue<RegionDaysNumber>(ResourceLookup.lty(412028), out regionDaysNumber))
                        {
                            this.m_regionDaysNumberComboBox.SelectedIndex = (int)regionDaysNumber;
                        }
                        else
                        {
                            this.m_regionDaysNumberComboBox.SelectedIndex = -1;
                        }
                        // The editable combo is refreshed between BeginUpdate and EndUpdate, with
                        // EndUpdate in finally so drawing resumes even if setting Text throws.
                        // SelectedIndex is cleared first so a previously chosen list item does not
                        // stay selected alongside the new text.
                        if (calculation.TryGetValue<double>(ResourceLookup.lty(412068), out value))
                        {
                            this.m_coefBonusTextBox.BeginUpdate();
                            try
                            {
                                this.m_coefBonusTextBox.SelectedIndex = -1;
                                this.m_coefBonusTextBox.Text = ValueConverter.FloatToStr(value);
                            }
                            finally
                            {
                                this.m_coefBonusTextBox.EndUpdate();
                            }
                        }
                        else
                        {
                            this.m_coefBonusTextBox.Text = string.Empty;
                        }
                        if (calculation.TryGetValue<Category>(ResourceLookup.lty(412112), out category))
                        {
                            this.m_capitalRepairCategoryComboBox.SelectedIndex = (int)category;
                        }
                        else
                        {
                            this.m_capitalRepairCategoryComboBox.SelectedIndex = -1;
                        }
                        if (calculation.TryGetValue<Strips>(ResourceLookup.lty(412132), out strips))
                        {
                            this.m_strpComboBox.SelectedIndex = (int)strips;
                        }
                        else
                        {
                            this.m_strpComboBox.SelectedIndex = -1;
                        }
                        if (calculation.TryGetValue<StripNumber>(ResourceLookup.lty(412148), out stripNumber))
                        {
                            this.m_committeeComboBox.SelectedIndex = (int)stripNumber;
                        }
                        else
                        {
                            this.m_committeeComboBox.SelectedIndex = -1;
                        }
                        if (calculation.TryGetValue<RoadBedType>(ResourceLookup.lty(412176), out roadBedType))
                        {
                            this.m_rebuildTypeComboBox.SelectedIndex = (int)roadBedType;
                        }
                        else
                        {
                            this.m_rebuildTypeComboBox.SelectedIndex = -1;
                        }
                        // The repair zone is an editable combo, but it is stored as a double and
                        // written through Text, not SelectedIndex.
                        if (calculation.TryGetValue<double>(ResourceLookup.lty(412204), out value))
                        {
                            this.m_repairZoneTextBox.Text = ValueConverter.FloatToStr(value);
                        }
                        else
                        {
                            this.m_repairZoneTextBox.Text = string.Empty;
                        }
                        if (calculation.TryGetValue<EarthBedType>(ResourceLookup.lty(412234), out earthBedType))
                        {
                            this.m_resolutionWZPComboBox.SelectedIndex = (int)earthBedType;
                        }
                        else
                        {
                            this.m_resolutionWZPComboBox.SelectedIndex = -1;
                        }
                        if (calculation.TryGetValue<double>(ResourceLookup.lty(412266), out value))
                        {
                            this.m_minQualityMWMTextBox.Text = ValueConverter.FloatToStr(value);
                        }
                        else
                        {
                            this.m_minQualityMWMTextBox.Text = string.Empty;
                        }
                        if (calculation.TryGetValue<double>(ResourceLookup.lty(412298), out value))
                        {
                            this.m_phosphogypsumAmountTextBox.Text = ValueConverter.FloatToStr(value);
                        }
                        else
                        {
                            this.m_phosphogypsumAmountTextBox.Text = string.Empty;
                        }
                        if (calculation.TryGetValue<CompactionFactor>(ResourceLookup.lty(412326), out compactionFactor))
                        {
                            this.m_surfaceRepairComboBox.SelectedIndex = (int)compactionFactor;
                        }
                        else
                        {
                            this.m_surfaceRepairComboBox.SelectedIndex = -1;
                        }
                        // Called explicitly because setting SelectedIndex to the value it already
                        // has raises no SelectedIndexChanged, which would leave the dependent
                        // controls out of step with the loaded repair type.
                        this.UpdateRepairTypeDependentControls();
                    }
                }
                // Assigning Text and SelectedIndex above fires the change handlers, which set
                // m_modified; resetting it here keeps a freshly loaded form from reporting edits.
                this.m_modified = false;
            }
        }

        /// <summary>
        /// Writes the control values back into the GeneralCalculation and returns true. It returns
        /// false, writing nothing, when there is no session or no calculation.
        /// </summary>
        protected override bool DoCommit()
        {
            CalculationSession session = this.GetDocument() as CalculationSession;
            if (session == null)
            {
                return false;
            }
            GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
            if (calculation == null)
            {
                return false;
            }
            double value;
            // The two name strings are appended unconditionally, so an empty box stores an empty
            // string rather than removing the key.
            calculation.AppendValue(ResourceLookup.lty(412364), this.m_samplePayRollNameTextBox.Text);
            calculation.AppendValue(ResourceLookup.lty(412390), this.m_payRollNameTextBox.Text);
            // A selection of 0 or more is cast to its enum and appended; -1, meaning no selection,
            // removes the stored value instead.
            if (this.m_repairTypeComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(412416), (CalculationType)this.m_repairTypeComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412452));
            }
            if (this.m_parallelPlaneComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(412488), (Zone)this.m_parallelPlaneComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412500));
            }
            if (this.m_terraComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(412512), (TerraType)this.m_terraComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412536));
            }
            if (this.m_reliefComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(412560), (ReliefType)this.m_reliefComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412586));
            }
            // Text that TryStrToFloat accepts is stored as a double; text it rejects removes the
            // key, so an unparsable entry drops the value rather than keeping the old one.
            if (ValueConverter.TryStrToFloat(this.m_repairWorkamountDiscountTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(412612), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412648));
            }
            if (ValueConverter.TryStrToFloat(this.m_maximumRoadSlopeTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(412684), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412722));
            }
            if (this.m_regionDaysNumberComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(412760), (RegionDaysNumber)this.m_regionDaysNumberComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412800));
            }
            // The bonus coefficient is read from Text whether the user picked a preset or typed a
            // value.
            if (ValueConverter.TryStrToFloat(this.m_coefBonusTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(412840), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412884));
            }
            if (this.m_capitalRepairCategoryComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(412928), (Category)this.m_capitalRepairCategoryComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412948));
            }
            if (this.m_strpComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(412968), (Strips)this.m_strpComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(412984));
            }
            if (this.m_committeeComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(413000), (StripNumber)this.m_committeeComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(413028));
            }
            if (this.m_rebuildTypeComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(413056), (RoadBedType)this.m_rebuildTypeComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(413084));
            }
            if (ValueConverter.TryStrToFloat(this.m_repairZoneTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(413112), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(413142));
            }
            if (this.m_resolutionWZPComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(413172), (EarthBedType)this.m_resolutionWZPComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(413204));
            }
            if (ValueConverter.TryStrToFloat(this.m_minQualityMWMTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(413236), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(413268));
            }
            if (ValueConverter.TryStrToFloat(this.m_phosphogypsumAmountTextBox.Text, out value))
            {
                calculation.AppendValue(ResourceLookup.lty(413300), value);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(413328));
            }
            if (this.m_surfaceRepairComboBox.SelectedIndex >= 0)
            {
                calculation.AppendValue(ResourceLookup.lty(413356), (CompactionFactor)this.m_surfaceRepairComboBox.SelectedIndex);
            }
            else
            {
                calculation.RemoveValue(ResourceLookup.lty(413394));
            }
            // The session is invalidated only after every value has been appended or removed, so
            // anything that reacts to it sees the complete set.
            session.Invalidate();
            return true;
        }

        /// <summary>
        /// The form counts as modified if any handler fired since the last reset, or if
        /// Forms.ManagedForm.HasModifiedTextBoxes reports a change.
        /// </summary>
        protected override bool DoGetModified()
        {
            if (this.m_modified)
            {
                return true;
            }
            return Forms.ManagedForm.HasModifiedTextBoxes(this);
        }

        /// <summary>
        /// Resets both tracking sources: it clears the base flags and the text-box flags, then
        /// stores the given value in m_modified.
        /// </summary>
        protected override void DoSetModified(bool modified)
        {
            base.DoSetModified(modified);
            Forms.ManagedForm.ClearModifiedFlags(this);
            this.m_modified = modified;
        }

        /// <summary>
        /// Shared by the DropDownList combos and by m_repairZoneTextBox.
        /// </summary>
        private void OnComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_modified = true;
        }

        /// <summary>
        /// Shared by the text boxes and by both ListHookComboBox fields.
        /// </summary>
        private void OnTextChanged(object sender, EventArgs e)
        {
            this.m_modified = true;
        }

        /// <summary>
        /// Wired only to m_repairTypeComboBox; it also refreshes the enabled state of the dependent
        /// controls.
        /// </summary>
        private void OnRepairTypeComboBoxSelectedIndexChanged(object sender, EventArgs e)
        {
            this.m_modified = true;
            this.UpdateRepairTypeDependentControls();
        }

        /// <summary>
        /// Passes the clicked label to m_helpProvider.OpenHelpLink; each label received its own
        /// link through SetHelpLink in InitializeComponent.
        /// </summary>
        private void OnHelpIconLabelClick(object sender, EventArgs e)
        {
            this.m_helpProvider.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Disposes the components container when disposing and it exists, then always defers to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Runs only when ResourceLookup.ltx(2884) returns true. Creates every control, places it
        /// in the panel grid (name boxes and wide labels span four columns), registers its help
        /// texts, fills the combo lists whose item order fixes the enum mapping, and wires the
        /// change and click handlers between SuspendLayout and ResumeLayout.
        /// </summary>
        private void InitializeComponent()
        {
            if (ResourceLookup.ltx(2884))
            {
                m_shortRegionCalculationPanel = new System.Windows.Forms.TableLayoutPanel();
                m_samplePayRollNameTextBox = new System.Windows.Forms.TextBox();
                m_designLengthLabel = new System.Windows.Forms.Label();
                m_surfaceRepairComboBox = new System.Windows.Forms.ComboBox();
                m_phosphogypsumAmountTextBox = new System.Windows.Forms.TextBox();
                m_phosphogypsumAmountLabel = new System.Windows.Forms.Label();
                m_payRollNameTextBox = new System.Windows.Forms.TextBox();
                m_planchetNameLabel = new System.Windows.Forms.Label();
                m_relievingFactorLabel = new System.Windows.Forms.Label();
                m_samplePayMaterialNameLabel = new System.Windows.Forms.Label();
                m_minQualityMWMTextBox = new System.Windows.Forms.TextBox();
                m_resolutionWZPComboBox = new System.Windows.Forms.ComboBox();
                m_minQualityMWMLabel = new System.Windows.Forms.Label();
                m_seasonalFactorLabel = new System.Windows.Forms.Label();
                m_resolutionWZPLabel = new System.Windows.Forms.Label();
                m_terraComboBox = new System.Windows.Forms.ComboBox();
                m_repairZoneTextBox = new ListHookComboBox();
                m_reliefTypeLabel = new System.Windows.Forms.Label();
                m_repairZoneLabel = new System.Windows.Forms.Label();
                m_reliefComboBox = new System.Windows.Forms.ComboBox();
                m_rebuildTypeComboBox = new System.Windows.Forms.ComboBox();
                m_earthBedDegreeLabel = new System.Windows.Forms.Label();
                m_upgradeCategoryLabel = new System.Windows.Forms.Label();
                m_repairWorkamountDiscountTextBox = new System.Windows.Forms.TextBox();
                m_committeeComboBox = new System.Windows.Forms.ComboBox();
                m_repairWorkDiscountLabel = new System.Windows.Forms.Label();
                m_committeeLabel = new System.Windows.Forms.Label();
                m_regionDaysNumberComboBox = new System.Windows.Forms.ComboBox();
                m_strpComboBox = new System.Windows.Forms.ComboBox();
                m_coefBonusLabel = new System.Windows.Forms.Label();
                m_strpLabel = new System.Windows.Forms.Label();
                m_coefBonusTextBox = new ListHookComboBox();
                m_capitalRepairCategoryComboBox = new System.Windows.Forms.ComboBox();
                m_capitalRepairCategoryLabel = new System.Windows.Forms.Label();
                m_parallelPlaneComboBox = new System.Windows.Forms.ComboBox();
                m_repairTypeLabel = new System.Windows.Forms.Label();
                m_repairTypeComboBox = new System.Windows.Forms.ComboBox();
                m_maximumRoadSlopeTextBox = new System.Windows.Forms.TextBox();
                m_maximumRoadSlopeLabel = new System.Windows.Forms.Label();
                m_helpIconLabel1 = new fq.ClickableLabel();
                m_helpIconLabel2 = new fq.ClickableLabel();
                m_helpIconLabel3 = new fq.ClickableLabel();
                m_helpIconLabel4 = new fq.ClickableLabel();
                m_helpIconLabel5 = new fq.ClickableLabel();
                m_helpIconLabel6 = new fq.ClickableLabel();
                m_helpIconLabel7 = new fq.ClickableLabel();
                m_helpIconLabel8 = new fq.ClickableLabel();
                m_helpIconLabel9 = new fq.ClickableLabel();
                m_helpIconLabel10 = new fq.ClickableLabel();
                m_helpIconLabel11 = new fq.ClickableLabel();
                m_helpIconLabel12 = new fq.ClickableLabel();
                m_helpIconLabel13 = new fq.ClickableLabel();
                m_helpIconLabel14 = new fq.ClickableLabel();
                m_helpIconLabel15 = new fq.ClickableLabel();
                m_helpIconLabel16 = new fq.ClickableLabel();
                m_helpIconLabel17 = new fq.ClickableLabel();
                m_helpIconLabel18 = new fq.ClickableLabel();
                m_helpIconLabel19 = new fq.ClickableLabel();
                m_helpProvider = new HelpTooltips.HelpProvider();
                this.m_shortRegionCalculationPanel.SuspendLayout();
                this.SuspendLayout();
                // 
                // m_shortRegionCalculationPanel
                // 
                this.m_shortRegionCalculationPanel.ColumnCount = 6;
                this.m_shortRegionCalculationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.m_shortRegionCalculationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.m_shortRegionCalculationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.m_shortRegionCalculationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.m_shortRegionCalculationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
                this.m_shortRegionCalculationPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_samplePayRollNameTextBox, 1, 0);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_designLengthLabel, 0, 1);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_surfaceRepairComboBox, 4, 9);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_phosphogypsumAmountTextBox, 4, 8);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_phosphogypsumAmountLabel, 0, 9);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_payRollNameTextBox, 1, 1);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_planchetNameLabel, 0, 0);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_relievingFactorLabel, 3, 2);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_samplePayMaterialNameLabel, 3, 8);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_minQualityMWMTextBox, 1, 8);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_resolutionWZPComboBox, 4, 7);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_minQualityMWMLabel, 0, 8);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_seasonalFactorLabel, 3, 3);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_resolutionWZPLabel, 3, 7);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_terraComboBox, 4, 3);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_repairZoneTextBox, 1, 7);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_reliefTypeLabel, 0, 3);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_repairZoneLabel, 0, 7);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_reliefComboBox, 1, 3);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_rebuildTypeComboBox, 4, 6);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_earthBedDegreeLabel, 3, 4);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_upgradeCategoryLabel, 3, 6);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_repairWorkamountDiscountTextBox, 4, 4);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_committeeComboBox, 1, 6);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_repairWorkDiscountLabel, 0, 4);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_committeeLabel, 0, 6);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_regionDaysNumberComboBox, 1, 4);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_strpComboBox, 4, 5);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_coefBonusLabel, 0, 11);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_strpLabel, 3, 5);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_coefBonusTextBox, 4, 11);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_capitalRepairCategoryComboBox, 1, 5);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_capitalRepairCategoryLabel, 0, 5);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_parallelPlaneComboBox, 4, 2);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_repairTypeLabel, 0, 2);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_repairTypeComboBox, 1, 2);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_maximumRoadSlopeTextBox, 4, 10);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_maximumRoadSlopeLabel, 0, 10);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel1, 2, 2);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel2, 2, 3);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel3, 2, 4);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel4, 2, 5);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel5, 2, 6);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel6, 2, 7);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel7, 2, 8);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel8, 5, 0);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel9, 5, 1);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel10, 5, 2);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel11, 5, 3);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel12, 5, 4);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel13, 5, 5);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel14, 5, 6);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel15, 5, 7);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel16, 5, 8);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel17, 5, 9);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel18, 5, 10);
                this.m_shortRegionCalculationPanel.Controls.Add(this.m_helpIconLabel19, 5, 11);
                this.m_shortRegionCalculationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_shortRegionCalculationPanel, "");
                this.m_helpProvider.SetHelpLink(this.m_shortRegionCalculationPanel, "");
                this.m_helpProvider.SetHelpTitle(this.m_shortRegionCalculationPanel, "");
                this.m_shortRegionCalculationPanel.Location = new System.Drawing.Point(0, 0);
                this.m_shortRegionCalculationPanel.Name = "m_shortRegionCalculationPanel";
                this.m_shortRegionCalculationPanel.RowCount = 13;
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.799999F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.799999F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.799999F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.8F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.8F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.8F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.799999F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.8F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.799999F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7.799999F));
                this.m_shortRegionCalculationPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
                this.m_shortRegionCalculationPanel.Size = new System.Drawing.Size(724, 480);
                this.m_shortRegionCalculationPanel.TabIndex = 38;
                // 
                // m_samplePayRollNameTextBox
                // 
                this.m_samplePayRollNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_shortRegionCalculationPanel.SetColumnSpan(this.m_samplePayRollNameTextBox, 4);
                this.m_helpProvider.SetHelpDescription(this.m_samplePayRollNameTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_samplePayRollNameTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_samplePayRollNameTextBox, "");
                this.m_samplePayRollNameTextBox.Location = new System.Drawing.Point(169, 7);
                this.m_samplePayRollNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_samplePayRollNameTextBox.Name = "m_samplePayRollNameTextBox";
                this.m_samplePayRollNameTextBox.Size = new System.Drawing.Size(521, 23);
                this.m_samplePayRollNameTextBox.TabIndex = 3;
                this.m_samplePayRollNameTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // label5
                // 
                this.m_designLengthLabel.AutoSize = true;
                this.m_designLengthLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_designLengthLabel, "");
                this.m_helpProvider.SetHelpLink(this.m_designLengthLabel, "lbl:rb_vsplan_length");
                this.m_helpProvider.SetHelpTitle(this.m_designLengthLabel, ResourceLookup.lty(413724));
                this.m_designLengthLabel.Location = new System.Drawing.Point(3, 37);
                this.m_designLengthLabel.Name = "label5";
                this.m_designLengthLabel.Size = new System.Drawing.Size(160, 37);
                this.m_designLengthLabel.TabIndex = 4;
                this.m_designLengthLabel.Text = "Длина проектируемого участка (м.n):";
                this.m_designLengthLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // m_surfaceRepairComboBox
                // 
                this.m_surfaceRepairComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_surfaceRepairComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_surfaceRepairComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_surfaceRepairComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_surfaceRepairComboBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_surfaceRepairComboBox, "");
                this.m_surfaceRepairComboBox.Items.AddRange(new object[] {
            "Механизированное",
            "Спец. Техника",
            "Ручное бутовой каменной кладкой",
            "Ручное камнями",
            "Ручное каменным щебнем"});
                this.m_surfaceRepairComboBox.Location = new System.Drawing.Point(530, 361);
                this.m_surfaceRepairComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_surfaceRepairComboBox.Name = "m_surfaceRepairComboBox";
                this.m_surfaceRepairComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_surfaceRepairComboBox.TabIndex = 35;
                this.m_surfaceRepairComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // m_phosphogypsumAmountTextBox
                // 
                this.m_phosphogypsumAmountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_helpProvider.SetHelpDescription(this.m_phosphogypsumAmountTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_phosphogypsumAmountTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_phosphogypsumAmountTextBox, "");
                this.m_phosphogypsumAmountTextBox.Location = new System.Drawing.Point(530, 319);
                this.m_phosphogypsumAmountTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_phosphogypsumAmountTextBox.Name = "m_phosphogypsumAmountTextBox";
                this.m_phosphogypsumAmountTextBox.Size = new System.Drawing.Size(160, 23);
                this.m_phosphogypsumAmountTextBox.TabIndex = 33;
                this.m_phosphogypsumAmountTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // m_phosphogypsumAmountLabel
                // 
                this.m_phosphogypsumAmountLabel.AutoSize = true;
                this.m_shortRegionCalculationPanel.SetColumnSpan(this.m_phosphogypsumAmountLabel, 4);
                this.m_phosphogypsumAmountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_phosphogypsumAmountLabel, "lbl:ph_amo");
                this.m_helpProvider.SetHelpLink(this.m_phosphogypsumAmountLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.PhosphogypsumAmoun" +
                        "t.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_phosphogypsumAmountLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.PhosphogypsumAmou" +
                        "nt.ToolTip");
                this.m_phosphogypsumAmountLabel.Location = new System.Drawing.Point(3, 355);
                this.m_phosphogypsumAmountLabel.Name = "m_phosphogypsumAmountLabel";
                this.m_phosphogypsumAmountLabel.Size = new System.Drawing.Size(521, 37);
                this.m_phosphogypsumAmountLabel.TabIndex = 34;
                this.m_phosphogypsumAmountLabel.Text = "Содержание фосфогипса или аналога (фактическое содержание), г/m3:";
                this.m_phosphogypsumAmountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_payRollNameTextBox
                // 
                this.m_payRollNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_shortRegionCalculationPanel.SetColumnSpan(this.m_payRollNameTextBox, 4);
                this.m_helpProvider.SetHelpDescription(this.m_payRollNameTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_payRollNameTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_payRollNameTextBox, "");
                this.m_payRollNameTextBox.Location = new System.Drawing.Point(169, 44);
                this.m_payRollNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_payRollNameTextBox.Name = "m_payRollNameTextBox";
                this.m_payRollNameTextBox.Size = new System.Drawing.Size(521, 23);
                this.m_payRollNameTextBox.TabIndex = 5;
                this.m_payRollNameTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // m_planchetNameLabel
                // 
                this.m_planchetNameLabel.AutoSize = true;
                this.m_planchetNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_planchetNameLabel, "");
                this.m_helpProvider.SetHelpLink(this.m_planchetNameLabel, "lbl:m_planchetNameLabel");
                this.m_helpProvider.SetHelpTitle(this.m_planchetNameLabel, ResourceLookup.lty(414720));
                this.m_planchetNameLabel.Location = new System.Drawing.Point(3, 0);
                this.m_planchetNameLabel.Name = "m_planchetNameLabel";
                this.m_planchetNameLabel.Size = new System.Drawing.Size(160, 37);
                this.m_planchetNameLabel.TabIndex = 2;
                this.m_planchetNameLabel.Text = "Наименование чертежа:";
                this.m_planchetNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label4
                // 
                this.m_relievingFactorLabel.AutoSize = true;
                this.m_relievingFactorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_relievingFactorLabel, "lbl:re_f");
                this.m_helpProvider.SetHelpLink(this.m_relievingFactorLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RelievingFacto" +
                        "r.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_relievingFactorLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RelievingFactor.To" +
                        "olTip");
                this.m_relievingFactorLabel.Location = new System.Drawing.Point(364, 74);
                this.m_relievingFactorLabel.Name = "label4";
                this.m_relievingFactorLabel.Size = new System.Drawing.Size(160, 37);
                this.m_relievingFactorLabel.TabIndex = 6;
                this.m_relievingFactorLabel.Text = "Коэффициент разуплотнения";
                this.m_relievingFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_samplePayMaterialNameLabel
                // 
                this.m_samplePayMaterialNameLabel.AutoSize = true;
                this.m_samplePayMaterialNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_samplePayMaterialNameLabel, "lbl:s_pay_m_");
                this.m_helpProvider.SetHelpLink(this.m_samplePayMaterialNameLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.SamplePayMater" +
                        "ialName.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_samplePayMaterialNameLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.SamplePayMaterial" +
                        "Name.ToolTip");
                this.m_samplePayMaterialNameLabel.Location = new System.Drawing.Point(364, 307);
                this.m_samplePayMaterialNameLabel.Name = "m_samplePayMaterialNameLabel";
                this.m_samplePayMaterialNameLabel.Size = new System.Drawing.Size(160, 48);
                this.m_samplePayMaterialNameLabel.TabIndex = 32;
                this.m_samplePayMaterialNameLabel.Text = "Наименование строительного материала";
                this.m_samplePayMaterialNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_minQualityMWMTextBox
                // 
                this.m_minQualityMWMTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_helpProvider.SetHelpDescription(this.m_minQualityMWMTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_minQualityMWMTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_minQualityMWMTextBox, "");
                this.m_minQualityMWMTextBox.Location = new System.Drawing.Point(169, 319);
                this.m_minQualityMWMTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_minQualityMWMTextBox.Name = "m_minQualityMWMTextBox";
                this.m_minQualityMWMTextBox.Size = new System.Drawing.Size(160, 23);
                this.m_minQualityMWMTextBox.TabIndex = 31;
                this.m_minQualityMWMTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // m_resolutionWZPComboBox
                // 
                this.m_resolutionWZPComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_resolutionWZPComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_resolutionWZPComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_resolutionWZPComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_resolutionWZPComboBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_resolutionWZPComboBox, "");
                this.m_resolutionWZPComboBox.Items.AddRange(new object[] {
            "ДА",
            "НЕТ",
            "НЕКАТЕГОРИРОВАННАЯ ДОРОГА"});
                this.m_resolutionWZPComboBox.Location = new System.Drawing.Point(530, 276);
                this.m_resolutionWZPComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_resolutionWZPComboBox.Name = "m_resolutionWZPComboBox";
                this.m_resolutionWZPComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_resolutionWZPComboBox.TabIndex = 29;
                this.m_resolutionWZPComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // m_minQualityMWMLabel
                // 
                this.m_minQualityMWMLabel.AutoSize = true;
                this.m_minQualityMWMLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_minQualityMWMLabel, "lbl:min_qual");
                this.m_helpProvider.SetHelpLink(this.m_minQualityMWMLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MinimalQualit" +
                        "yMWM.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_minQualityMWMLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MinimalQualityMWM" +
                        ".ToolTip");
                this.m_minQualityMWMLabel.Location = new System.Drawing.Point(3, 307);
                this.m_minQualityMWMLabel.Name = "m_minQualityMWMLabel";
                this.m_minQualityMWMLabel.Size = new System.Drawing.Size(160, 48);
                this.m_minQualityMWMLabel.TabIndex = 30;
                this.m_minQualityMWMLabel.Text = "Минимальное качество МВМ (1-е дни):";
                this.m_minQualityMWMLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label8
                // 
                this.m_seasonalFactorLabel.AutoSize = true;
                this.m_seasonalFactorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_seasonalFactorLabel, "lbl:se_bas");
                this.m_helpProvider.SetHelpLink(this.m_seasonalFactorLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.SeasonalBasis" +
                        "Factor.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_seasonalFactorLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.SeasonalBasisFact" +
                        "or.ToolTip");
                this.m_seasonalFactorLabel.Location = new System.Drawing.Point(364, 111);
                this.m_seasonalFactorLabel.Name = "label8";
                this.m_seasonalFactorLabel.Size = new System.Drawing.Size(160, 37);
                this.m_seasonalFactorLabel.TabIndex = 8;
                this.m_seasonalFactorLabel.Text = "Сезонный коэффициент";
                this.m_seasonalFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_resolutionWZPLabel
                // 
                this.m_resolutionWZPLabel.AutoSize = true;
                this.m_resolutionWZPLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_resolutionWZPLabel, "lbl:res_wz");
                this.m_helpProvider.SetHelpLink(this.m_resolutionWZPLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.ResolutionWZP" +
                        ".ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_resolutionWZPLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.ResolutionWZP.Too" +
                        "lTip");
                this.m_resolutionWZPLabel.Location = new System.Drawing.Point(364, 270);
                this.m_resolutionWZPLabel.Name = "m_resolutionWZPLabel";
                this.m_resolutionWZPLabel.Size = new System.Drawing.Size(160, 37);
                this.m_resolutionWZPLabel.TabIndex = 28;
                this.m_resolutionWZPLabel.Text = "Разрешены ли ЗП на дороге?";
                this.m_resolutionWZPLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_terraComboBox
                // 
                this.m_terraComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_terraComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_terraComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_terraComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_terraComboBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_terraComboBox, "");
                this.m_terraComboBox.Items.AddRange(new object[] {
            "Карьерный грунт",
            "МПГ",
            "Другой грунт"});
                this.m_terraComboBox.Location = new System.Drawing.Point(530, 117);
                this.m_terraComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_terraComboBox.Name = "m_terraComboBox";
                this.m_terraComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_terraComboBox.TabIndex = 9;
                this.m_terraComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // m_repairZoneTextBox
                // 
                this.m_repairZoneTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_repairZoneTextBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_repairZoneTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_repairZoneTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_repairZoneTextBox, "");
                this.m_repairZoneTextBox.Items.AddRange(new object[] {
            "Предыдущий",
            "9 отделов",
            "12 отделов",
            "15 отделов",
            "18 отделов",
            "21 отделов"});
                this.m_repairZoneTextBox.Location = new System.Drawing.Point(169, 276);
                this.m_repairZoneTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_repairZoneTextBox.Name = "m_repairZoneTextBox";
                this.m_repairZoneTextBox.Size = new System.Drawing.Size(160, 24);
                this.m_repairZoneTextBox.TabIndex = 27;
                this.m_repairZoneTextBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                this.m_repairZoneTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // m_reliefTypeLabel
                // 
                this.m_reliefTypeLabel.AutoSize = true;
                this.m_reliefTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_reliefTypeLabel, "lbl:rf_ty");
                this.m_helpProvider.SetHelpLink(this.m_reliefTypeLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.Terra.Extende" +
                        "dHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_reliefTypeLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.Terra.ToolTip");
                this.m_reliefTypeLabel.Location = new System.Drawing.Point(3, 111);
                this.m_reliefTypeLabel.Name = "m_reliefTypeLabel";
                this.m_reliefTypeLabel.Size = new System.Drawing.Size(160, 37);
                this.m_reliefTypeLabel.TabIndex = 10;
                this.m_reliefTypeLabel.Text = "Грунт";
                this.m_reliefTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_repairZoneLabel
                // 
                this.m_repairZoneLabel.AutoSize = true;
                this.m_repairZoneLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_repairZoneLabel, "lbl:rep_zone");
                this.m_helpProvider.SetHelpLink(this.m_repairZoneLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairZone.Ext" +
                        "endedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_repairZoneLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairZone.ToolTip" +
                        "");
                this.m_repairZoneLabel.Location = new System.Drawing.Point(3, 270);
                this.m_repairZoneLabel.Name = "m_repairZoneLabel";
                this.m_repairZoneLabel.Size = new System.Drawing.Size(160, 37);
                this.m_repairZoneLabel.TabIndex = 26;
                this.m_repairZoneLabel.Text = "Размер одного ремонтного участка:";
                this.m_repairZoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_reliefComboBox
                // 
                this.m_reliefComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_reliefComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_reliefComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_reliefComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_reliefComboBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_reliefComboBox, "");
                this.m_reliefComboBox.Items.AddRange(new object[] {
            "Равнинный",
            "Всхолмленный",
            "Горный"});
                this.m_reliefComboBox.Location = new System.Drawing.Point(169, 117);
                this.m_reliefComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_reliefComboBox.Name = "m_reliefComboBox";
                this.m_reliefComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_reliefComboBox.TabIndex = 11;
                this.m_reliefComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // m_rebuildTypeComboBox
                // 
                this.m_rebuildTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_rebuildTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_rebuildTypeComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_rebuildTypeComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_rebuildTypeComboBox, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairType.Ext" +
                        "endedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_rebuildTypeComboBox, "");
                this.m_rebuildTypeComboBox.Items.AddRange(new object[] {
            "Технический ремонт",
            "Капитальный ремонт",
            "Капитальный ремонт с ЗП"});
                this.m_rebuildTypeComboBox.Location = new System.Drawing.Point(530, 239);
                this.m_rebuildTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_rebuildTypeComboBox.Name = "m_rebuildTypeComboBox";
                this.m_rebuildTypeComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_rebuildTypeComboBox.TabIndex = 25;
                this.m_rebuildTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // label1
                // 
                this.m_earthBedDegreeLabel.AutoSize = true;
                this.m_earthBedDegreeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_earthBedDegreeLabel, "lbl:m_earthBedDegreeLabel");
                this.m_helpProvider.SetHelpLink(this.m_earthBedDegreeLabel, "");
                this.m_helpProvider.SetHelpTitle(this.m_earthBedDegreeLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.EarthBedDegree.Too" +
                        "lTip");
                this.m_earthBedDegreeLabel.Location = new System.Drawing.Point(364, 148);
                this.m_earthBedDegreeLabel.Name = "label1";
                this.m_earthBedDegreeLabel.Size = new System.Drawing.Size(160, 48);
                this.m_earthBedDegreeLabel.TabIndex = 12;
                this.m_earthBedDegreeLabel.Text = "Степень уплотнения земляного полотна к оптимальной влажности";
                this.m_earthBedDegreeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_upgradeCategoryLabel
                // 
                this.m_upgradeCategoryLabel.AutoSize = true;
                this.m_upgradeCategoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_upgradeCategoryLabel, "lbl:s_n_cat");
                this.m_helpProvider.SetHelpLink(this.m_upgradeCategoryLabel, "");
                this.m_helpProvider.SetHelpTitle(this.m_upgradeCategoryLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.UpgradeCategor" +
                        "y.ExtendedHelpPageText");
                this.m_upgradeCategoryLabel.Location = new System.Drawing.Point(364, 233);
                this.m_upgradeCategoryLabel.Name = "m_upgradeCategoryLabel";
                this.m_upgradeCategoryLabel.Size = new System.Drawing.Size(160, 37);
                this.m_upgradeCategoryLabel.TabIndex = 24;
                this.m_upgradeCategoryLabel.Text = "Категория после реконструкции";
                this.m_upgradeCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_repairWorkamountDiscountTextBox
                // 
                this.m_repairWorkamountDiscountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_helpProvider.SetHelpDescription(this.m_repairWorkamountDiscountTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_repairWorkamountDiscountTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_repairWorkamountDiscountTextBox, "");
                this.m_repairWorkamountDiscountTextBox.Location = new System.Drawing.Point(530, 160);
                this.m_repairWorkamountDiscountTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_repairWorkamountDiscountTextBox.Name = "m_repairWorkamountDiscountTextBox";
                this.m_repairWorkamountDiscountTextBox.Size = new System.Drawing.Size(160, 23);
                this.m_repairWorkamountDiscountTextBox.TabIndex = 13;
                this.m_repairWorkamountDiscountTextBox.Text = "0";
                this.m_repairWorkamountDiscountTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // m_committeeComboBox
                // 
                this.m_committeeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_committeeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_committeeComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_committeeComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_committeeComboBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_committeeComboBox, "");
                this.m_committeeComboBox.Items.AddRange(new object[] {
            "---",
            "Принят",
            "Не принят"});
                this.m_committeeComboBox.Location = new System.Drawing.Point(169, 239);
                this.m_committeeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_committeeComboBox.Name = "m_committeeComboBox";
                this.m_committeeComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_committeeComboBox.TabIndex = 23;
                this.m_committeeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // label6
                // 
                this.m_repairWorkDiscountLabel.AutoSize = true;
                this.m_repairWorkDiscountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_repairWorkDiscountLabel, "lbl:r_b_w_c");
                this.m_helpProvider.SetHelpLink(this.m_repairWorkDiscountLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairWorkHal" +
                        "fPrice.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_repairWorkDiscountLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairWorkHalfPric" +
                        "e.ToolTip");
                this.m_repairWorkDiscountLabel.Location = new System.Drawing.Point(3, 148);
                this.m_repairWorkDiscountLabel.Name = "label6";
                this.m_repairWorkDiscountLabel.Size = new System.Drawing.Size(160, 48);
                this.m_repairWorkDiscountLabel.TabIndex = 14;
                this.m_repairWorkDiscountLabel.Text = "Скидка на дополнительные работы по планировке и укаткедорожных одежд (%)";
                this.m_repairWorkDiscountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_committeeLabel
                // 
                this.m_committeeLabel.AutoSize = true;
                this.m_committeeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_committeeLabel, "lbl:m_gKRLabel");
                this.m_helpProvider.SetHelpLink(this.m_committeeLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.GKR.Extended" +
                        "HelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_committeeLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.GKR.ToolTip");
                this.m_committeeLabel.Location = new System.Drawing.Point(3, 233);
                this.m_committeeLabel.Name = "m_committeeLabel";
                this.m_committeeLabel.Size = new System.Drawing.Size(160, 37);
                this.m_committeeLabel.TabIndex = 22;
                this.m_committeeLabel.Text = "ГКР";
                this.m_committeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // cb_cveTerrType
                // 
                this.m_regionDaysNumberComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_regionDaysNumberComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_regionDaysNumberComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_regionDaysNumberComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_regionDaysNumberComboBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_regionDaysNumberComboBox, "");
                this.m_regionDaysNumberComboBox.Items.AddRange(new object[] {
            "1-я",
            "2-я",
            "3-я",
            "4-я",
            "5-я",
            "6-я",
            "7-я",
            "8-я"});
                this.m_regionDaysNumberComboBox.Location = new System.Drawing.Point(169, 160);
                this.m_regionDaysNumberComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_regionDaysNumberComboBox.Name = "cb_cveTerrType";
                this.m_regionDaysNumberComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_regionDaysNumberComboBox.TabIndex = 15;
                this.m_regionDaysNumberComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // m_strpComboBox
                // 
                this.m_strpComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_strpComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_strpComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_strpComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_strpComboBox, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.Strpn.Extended" +
                        "HelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_strpComboBox, "");
                this.m_strpComboBox.Items.AddRange(new object[] {
            "---",
            "М1",
            "М2",
            "М3",
            "М4"});
                this.m_strpComboBox.Location = new System.Drawing.Point(530, 202);
                this.m_strpComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_strpComboBox.Name = "m_strpComboBox";
                this.m_strpComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_strpComboBox.TabIndex = 21;
                this.m_strpComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // label2
                // 
                this.m_coefBonusLabel.AutoSize = true;
                this.m_shortRegionCalculationPanel.SetColumnSpan(this.m_coefBonusLabel, 4);
                this.m_coefBonusLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_coefBonusLabel, "lbl:preferential_price");
                this.m_helpProvider.SetHelpLink(this.m_coefBonusLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.CoefBonus.Exten" +
                        "dedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_coefBonusLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.CoefBonus.ToolTip");
                this.m_coefBonusLabel.Location = new System.Drawing.Point(3, 429);
                this.m_coefBonusLabel.Name = "label2";
                this.m_coefBonusLabel.Size = new System.Drawing.Size(521, 37);
                this.m_coefBonusLabel.TabIndex = 16;
                this.m_coefBonusLabel.Text = "Коэффициент льготного ценообразования";
                this.m_coefBonusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label3
                // 
                this.m_strpLabel.AutoSize = true;
                this.m_strpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_strpLabel, "lbl:m_strpLabel");
                this.m_helpProvider.SetHelpLink(this.m_strpLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.Strpn.Extende" +
                        "dHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_strpLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.Strpn.ToolTip");
                this.m_strpLabel.Location = new System.Drawing.Point(364, 196);
                this.m_strpLabel.Name = "label3";
                this.m_strpLabel.Size = new System.Drawing.Size(160, 37);
                this.m_strpLabel.TabIndex = 20;
                this.m_strpLabel.Text = "Полоса";
                this.m_strpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_coefBonusTextBox
                // 
                this.m_coefBonusTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_coefBonusTextBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_coefBonusTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_coefBonusTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_coefBonusTextBox, "");
                this.m_coefBonusTextBox.Items.AddRange(new object[] {
            "1",
            "1.05",
            "1.10",
            "1.15",
            "1.20",
            "1.25"});
                this.m_coefBonusTextBox.Location = new System.Drawing.Point(530, 435);
                this.m_coefBonusTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_coefBonusTextBox.Name = "m_coefBonusTextBox";
                this.m_coefBonusTextBox.Size = new System.Drawing.Size(160, 24);
                this.m_coefBonusTextBox.TabIndex = 17;
                this.m_coefBonusTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // m_capitalRepairCategoryComboBox
                // 
                this.m_capitalRepairCategoryComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_capitalRepairCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_capitalRepairCategoryComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_capitalRepairCategoryComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_capitalRepairCategoryComboBox, ResourceLookup.lty(421584));
                this.m_helpProvider.SetHelpTitle(this.m_capitalRepairCategoryComboBox, "");
                this.m_capitalRepairCategoryComboBox.Items.AddRange(new object[] {
            "I",
            "II",
            "III",
            "IV",
            "V"});
                this.m_capitalRepairCategoryComboBox.Location = new System.Drawing.Point(169, 202);
                this.m_capitalRepairCategoryComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_capitalRepairCategoryComboBox.Name = "m_capitalRepairCategoryComboBox";
                this.m_capitalRepairCategoryComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_capitalRepairCategoryComboBox.TabIndex = 19;
                this.m_capitalRepairCategoryComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // label7
                // 
                this.m_capitalRepairCategoryLabel.AutoSize = true;
                this.m_capitalRepairCategoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_capitalRepairCategoryLabel, "");
                this.m_helpProvider.SetHelpLink(this.m_capitalRepairCategoryLabel, "lbl:m_capitalRepairCategoryLabel");
                this.m_helpProvider.SetHelpTitle(this.m_capitalRepairCategoryLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.OldCategory.T" +
                        "oolTip");
                this.m_capitalRepairCategoryLabel.Location = new System.Drawing.Point(3, 196);
                this.m_capitalRepairCategoryLabel.Name = "label7";
                this.m_capitalRepairCategoryLabel.Size = new System.Drawing.Size(160, 37);
                this.m_capitalRepairCategoryLabel.TabIndex = 18;
                this.m_capitalRepairCategoryLabel.Text = "Категория после капитального ремонта";
                this.m_capitalRepairCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_parallelPlaneComboBox
                // 
                this.m_parallelPlaneComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_parallelPlaneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_parallelPlaneComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_parallelPlaneComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_parallelPlaneComboBox, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RegionType.Ex" +
                        "tendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_parallelPlaneComboBox, "");
                this.m_parallelPlaneComboBox.Items.AddRange(new object[] {
            "1-я параллель",
            "2-я параллель",
            "3-я параллель 1-я зона",
            "3-я параллель 2-я зона",
            "4-я параллель 1-я зона",
            "4-я параллель 2-я зона",
            "4-я параллель 3-я зона",
            "5-я и 6-я параллели 1-я зона",
            "5-я и 6-я параллели 2-я зона",
            "5-я и 6-я параллели 3-я зона",
            "7-я параллель 1-я зона",
            "7-я параллель 2-я зона",
            "8-я параллель 1-я зона",
            "8-я параллель 2-я зона"});
                this.m_parallelPlaneComboBox.Location = new System.Drawing.Point(530, 80);
                this.m_parallelPlaneComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
                this.m_parallelPlaneComboBox.Name = "m_parallelPlaneComboBox";
                this.m_parallelPlaneComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_parallelPlaneComboBox.TabIndex = 7;
                this.m_parallelPlaneComboBox.SelectedIndexChanged += new System.EventHandler(this.OnComboBoxSelectedIndexChanged);
                // 
                // label10
                // 
                this.m_repairTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_repairTypeLabel, "");
                this.m_helpProvider.SetHelpLink(this.m_repairTypeLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairType.Ext" +
                        "endedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_repairTypeLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairType.ToolTip" +
                        "");
                this.m_repairTypeLabel.Location = new System.Drawing.Point(3, 74);
                this.m_repairTypeLabel.Name = "label10";
                this.m_repairTypeLabel.Size = new System.Drawing.Size(160, 37);
                this.m_repairTypeLabel.TabIndex = 38;
                this.m_repairTypeLabel.Text = "Вид ремонта:";
                this.m_repairTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // m_repairTypeComboBox
                // 
                this.m_repairTypeComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_repairTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.m_repairTypeComboBox.FormattingEnabled = true;
                this.m_helpProvider.SetHelpDescription(this.m_repairTypeComboBox, "");
                this.m_helpProvider.SetHelpLink(this.m_repairTypeComboBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_repairTypeComboBox, "");
                this.m_repairTypeComboBox.Items.AddRange(new object[] {
            "Текущий",
            "Средний",
            "Капитальный"});
                this.m_repairTypeComboBox.Location = new System.Drawing.Point(169, 80);
                this.m_repairTypeComboBox.Name = "m_repairTypeComboBox";
                this.m_repairTypeComboBox.Size = new System.Drawing.Size(160, 24);
                this.m_repairTypeComboBox.TabIndex = 39;
                this.m_repairTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.OnRepairTypeComboBoxSelectedIndexChanged);
                // 
                // m_maximumRoadSlopeTextBox
                // 
                this.m_maximumRoadSlopeTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
                this.m_helpProvider.SetHelpDescription(this.m_maximumRoadSlopeTextBox, "");
                this.m_helpProvider.SetHelpLink(this.m_maximumRoadSlopeTextBox, "");
                this.m_helpProvider.SetHelpTitle(this.m_maximumRoadSlopeTextBox, "");
                this.m_maximumRoadSlopeTextBox.Location = new System.Drawing.Point(530, 399);
                this.m_maximumRoadSlopeTextBox.Name = "m_maximumRoadSlopeTextBox";
                this.m_maximumRoadSlopeTextBox.Size = new System.Drawing.Size(160, 23);
                this.m_maximumRoadSlopeTextBox.TabIndex = 41;
                this.m_maximumRoadSlopeTextBox.TextChanged += new System.EventHandler(this.OnTextChanged);
                // 
                // m_maximumRoadSlopeLabel
                // 
                this.m_shortRegionCalculationPanel.SetColumnSpan(this.m_maximumRoadSlopeLabel, 4);
                this.m_maximumRoadSlopeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_maximumRoadSlopeLabel, "lbl:max_sl");
                this.m_helpProvider.SetHelpLink(this.m_maximumRoadSlopeLabel, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MaxSlope.Exten" +
                        "dedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_maximumRoadSlopeLabel, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MaxSlope.ToolTip");
                this.m_maximumRoadSlopeLabel.Location = new System.Drawing.Point(3, 392);
                this.m_maximumRoadSlopeLabel.Name = "m_maximumRoadSlopeLabel";
                this.m_maximumRoadSlopeLabel.Size = new System.Drawing.Size(521, 37);
                this.m_maximumRoadSlopeLabel.TabIndex = 40;
                this.m_maximumRoadSlopeLabel.Text = "Максимальный продольный уклон в пределах ремонтируемого участка, м./км.:";
                this.m_maximumRoadSlopeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                // 
                // label11
                // 
                this.m_helpIconLabel1.AutoSize = true;
                this.m_helpIconLabel1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel1, "");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel1, "lbl:m_helpIconLabel1");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel1, ResourceLookup.lty(423932));
                this.m_helpIconLabel1.Location = new System.Drawing.Point(332, 74);
                this.m_helpIconLabel1.Margin = new System.Windows.Forms.Padding(0);
                this.m_helpIconLabel1.Name = "label11";
                this.m_helpIconLabel1.Size = new System.Drawing.Size(29, 37);
                this.m_helpIconLabel1.TabIndex = 42;
                this.m_helpIconLabel1.Text = "?";
                this.m_helpIconLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel1.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label12
                // 
                this.m_helpIconLabel2.AutoSize = true;
                this.m_helpIconLabel2.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel2, "lbl:m_helpIconLabel2");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel2, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.SeasonalBasis" +
                        "Factor.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel2, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.SeasonalBasisFact" +
                        "or.ToolTip");
                this.m_helpIconLabel2.Location = new System.Drawing.Point(335, 111);
                this.m_helpIconLabel2.Name = "label12";
                this.m_helpIconLabel2.Size = new System.Drawing.Size(23, 37);
                this.m_helpIconLabel2.TabIndex = 43;
                this.m_helpIconLabel2.Text = "?";
                this.m_helpIconLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel2.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label13
                // 
                this.m_helpIconLabel3.AutoSize = true;
                this.m_helpIconLabel3.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel3, "lbl:m_helpIconLabel3");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel3, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RelievingFacto" +
                        "r.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel3, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RelievingFactor.To" +
                        "olTip");
                this.m_helpIconLabel3.Location = new System.Drawing.Point(335, 148);
                this.m_helpIconLabel3.Name = "label13";
                this.m_helpIconLabel3.Size = new System.Drawing.Size(23, 48);
                this.m_helpIconLabel3.TabIndex = 44;
                this.m_helpIconLabel3.Text = "?";
                this.m_helpIconLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel3.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label14
                // 
                this.m_helpIconLabel4.AutoSize = true;
                this.m_helpIconLabel4.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel4, "");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel4, "lbl:m_helpIconLabel4");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel4, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.Terra.ToolTip");
                this.m_helpIconLabel4.Location = new System.Drawing.Point(335, 196);
                this.m_helpIconLabel4.Name = "label14";
                this.m_helpIconLabel4.Size = new System.Drawing.Size(23, 37);
                this.m_helpIconLabel4.TabIndex = 45;
                this.m_helpIconLabel4.Text = "?";
                this.m_helpIconLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel4.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label15
                // 
                this.m_helpIconLabel5.AutoSize = true;
                this.m_helpIconLabel5.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel5, "lbl:m_helpIconLabel5");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel5, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.OldCategory.T" +
                        "oolTip");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel5, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.OldCategory.ToolT" +
                        "ip");
                this.m_helpIconLabel5.Location = new System.Drawing.Point(335, 233);
                this.m_helpIconLabel5.Name = "label15";
                this.m_helpIconLabel5.Size = new System.Drawing.Size(23, 37);
                this.m_helpIconLabel5.TabIndex = 46;
                this.m_helpIconLabel5.Text = "?";
                this.m_helpIconLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel5.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label16
                // 
                this.m_helpIconLabel6.AutoSize = true;
                this.m_helpIconLabel6.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel6, "lbl:m_helpIconLabel6");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel6, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.OldCategory.T" +
                        "oolTip");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel6, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.OldCategory.ToolT" +
                        "ip");
                this.m_helpIconLabel6.Location = new System.Drawing.Point(335, 270);
                this.m_helpIconLabel6.Name = "label16";
                this.m_helpIconLabel6.Size = new System.Drawing.Size(23, 37);
                this.m_helpIconLabel6.TabIndex = 47;
                this.m_helpIconLabel6.Text = "?";
                this.m_helpIconLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel6.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label17
                // 
                this.m_helpIconLabel7.AutoSize = true;
                this.m_helpIconLabel7.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel7, "lbl:m_helpIconLabel7");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel7, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairWorkHal" +
                        "fPrice.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel7, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairWorkHalfPric" +
                        "e.ToolTip");
                this.m_helpIconLabel7.Location = new System.Drawing.Point(335, 307);
                this.m_helpIconLabel7.Name = "label17";
                this.m_helpIconLabel7.Size = new System.Drawing.Size(23, 48);
                this.m_helpIconLabel7.TabIndex = 48;
                this.m_helpIconLabel7.Text = "?";
                this.m_helpIconLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel7.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label18
                // 
                this.m_helpIconLabel8.AutoSize = true;
                this.m_helpIconLabel8.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel8, "");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel8, "lbl:m_helpIconLabel8");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel8, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.PlanchetName." +
                        "ToolTip");
                this.m_helpIconLabel8.Location = new System.Drawing.Point(696, 0);
                this.m_helpIconLabel8.Name = "label18";
                this.m_helpIconLabel8.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel8.TabIndex = 49;
                this.m_helpIconLabel8.Text = "?";
                this.m_helpIconLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel8.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label19
                // 
                this.m_helpIconLabel9.AutoSize = true;
                this.m_helpIconLabel9.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel9, "");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel9, "lbl:m_helpIconLabel9");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel9, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.PayRollName.T" +
                        "oolTip");
                this.m_helpIconLabel9.Location = new System.Drawing.Point(696, 37);
                this.m_helpIconLabel9.Name = "label19";
                this.m_helpIconLabel9.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel9.TabIndex = 50;
                this.m_helpIconLabel9.Text = "?";
                this.m_helpIconLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel9.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label20
                // 
                this.m_helpIconLabel10.AutoSize = true;
                this.m_helpIconLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel10, "lbl:m_helpIconLabel10");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel10, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.TemperatureZon" +
                        "e.ToolTip");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel10, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.PavementTemperature" +
                        "Zone.ToolTip");
                this.m_helpIconLabel10.Location = new System.Drawing.Point(696, 74);
                this.m_helpIconLabel10.Name = "label20";
                this.m_helpIconLabel10.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel10.TabIndex = 51;
                this.m_helpIconLabel10.Text = "?";
                this.m_helpIconLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel10.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label21
                // 
                this.m_helpIconLabel11.AutoSize = true;
                this.m_helpIconLabel11.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel11, "lbl:m_helpIconLabel11");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel11, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.ParallelPlane" +
                        ".ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel11, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.ParallelPlane.Too" +
                        "lTip");
                this.m_helpIconLabel11.Location = new System.Drawing.Point(696, 111);
                this.m_helpIconLabel11.Name = "label21";
                this.m_helpIconLabel11.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel11.TabIndex = 52;
                this.m_helpIconLabel11.Text = "?";
                this.m_helpIconLabel11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel11.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label22
                // 
                this.m_helpIconLabel12.AutoSize = true;
                this.m_helpIconLabel12.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel12, "lbl:m_helpIconLabel12");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel12, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.StrpnComboBox." +
                        "ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel12, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.StrpnComboBox.Tool" +
                        "Tip");
                this.m_helpIconLabel12.Location = new System.Drawing.Point(696, 148);
                this.m_helpIconLabel12.Name = "label22";
                this.m_helpIconLabel12.Size = new System.Drawing.Size(25, 48);
                this.m_helpIconLabel12.TabIndex = 53;
                this.m_helpIconLabel12.Text = "?";
                this.m_helpIconLabel12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel12.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label23
                // 
                this.m_helpIconLabel13.AutoSize = true;
                this.m_helpIconLabel13.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel13, "lbl:m_helpIconLabel13");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel13, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RebuildTypeCo" +
                        "mboBox.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel13, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RebuildTypeCombo" +
                        "Box.ToolTip");
                this.m_helpIconLabel13.Location = new System.Drawing.Point(696, 196);
                this.m_helpIconLabel13.Name = "label23";
                this.m_helpIconLabel13.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel13.TabIndex = 54;
                this.m_helpIconLabel13.Text = "?";
                this.m_helpIconLabel13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel13.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label24
                // 
                this.m_helpIconLabel14.AutoSize = true;
                this.m_helpIconLabel14.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel14, "lbl:m_helpIconLabel14");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel14, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairWorkHal" +
                        "fPrice.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel14, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairWorkHalfPric" +
                        "e.ToolTip");
                this.m_helpIconLabel14.Location = new System.Drawing.Point(696, 233);
                this.m_helpIconLabel14.Name = "label24";
                this.m_helpIconLabel14.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel14.TabIndex = 55;
                this.m_helpIconLabel14.Text = "?";
                this.m_helpIconLabel14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel14.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label25
                // 
                this.m_helpIconLabel15.AutoSize = true;
                this.m_helpIconLabel15.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel15, "lbl:m_helpIconLabel15");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel15, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.GKR.Extended" +
                        "HelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel15, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.GKR.ToolTip");
                this.m_helpIconLabel15.Location = new System.Drawing.Point(696, 270);
                this.m_helpIconLabel15.Name = "label25";
                this.m_helpIconLabel15.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel15.TabIndex = 56;
                this.m_helpIconLabel15.Text = "?";
                this.m_helpIconLabel15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel15.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label26
                // 
                this.m_helpIconLabel16.AutoSize = true;
                this.m_helpIconLabel16.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel16, "lbl:m_helpIconLabel16");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel16, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairZone.Ext" +
                        "endedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel16, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.RepairZone.ToolTip" +
                        "");
                this.m_helpIconLabel16.Location = new System.Drawing.Point(696, 307);
                this.m_helpIconLabel16.Name = "label26";
                this.m_helpIconLabel16.Size = new System.Drawing.Size(25, 48);
                this.m_helpIconLabel16.TabIndex = 57;
                this.m_helpIconLabel16.Text = "?";
                this.m_helpIconLabel16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel16.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label27
                // 
                this.m_helpIconLabel17.AutoSize = true;
                this.m_helpIconLabel17.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel17, "lbl:m_helpIconLabel17");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel17, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MinimalQualit" +
                        "yMWM.ExtendedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel17, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MinimalQualityMWM" +
                        ".ToolTip");
                this.m_helpIconLabel17.Location = new System.Drawing.Point(696, 355);
                this.m_helpIconLabel17.Name = "label27";
                this.m_helpIconLabel17.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel17.TabIndex = 58;
                this.m_helpIconLabel17.Text = "?";
                this.m_helpIconLabel17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel17.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label28
                // 
                this.m_helpIconLabel18.AutoSize = true;
                this.m_helpIconLabel18.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel18, "lbl:m_helpIconLabel18");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel18, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MaxSlope.Exten" +
                        "dedHelpPageText");
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel18, "Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.MaxSlope.ToolTip");
                this.m_helpIconLabel18.Location = new System.Drawing.Point(696, 392);
                this.m_helpIconLabel18.Name = "label28";
                this.m_helpIconLabel18.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel18.TabIndex = 59;
                this.m_helpIconLabel18.Text = "?";
                this.m_helpIconLabel18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel18.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // label29
                // 
                this.m_helpIconLabel19.AutoSize = true;
                this.m_helpIconLabel19.Dock = System.Windows.Forms.DockStyle.Fill;
                this.m_helpProvider.SetHelpDescription(this.m_helpIconLabel19, "lbl:m_helpIconLabel19");
                this.m_helpProvider.SetHelpLink(this.m_helpIconLabel19, ResourceLookup.lty(430610));
                this.m_helpProvider.SetHelpTitle(this.m_helpIconLabel19, "ctl:Desktop.GeneralParameterItem.Calculations.CalculationParameters.RoadBed.PhosphogypsumA" +
                        "mount.ExtendedHelpPageText");
                this.m_helpIconLabel19.Location = new System.Drawing.Point(696, 429);
                this.m_helpIconLabel19.Name = "label29";
                this.m_helpIconLabel19.Size = new System.Drawing.Size(25, 37);
                this.m_helpIconLabel19.TabIndex = 60;
                this.m_helpIconLabel19.Text = "?";
                this.m_helpIconLabel19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                this.m_helpIconLabel19.Click += new System.EventHandler(this.OnHelpIconLabelClick);
                // 
                // styleProvider1
                // 
                this.m_helpProvider.BasePath = "";
                // 
                // GeneralCalculationItemForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
                this.Controls.Add(this.m_shortRegionCalculationPanel);
                this.m_helpProvider.SetHelpDescription(this, "");
                this.m_helpProvider.SetHelpLink(this, "");
                this.m_helpProvider.SetHelpTitle(this, "");
                this.Name = "GeneralCalculationItemForm";
                this.Size = new System.Drawing.Size(724, 480);
                this.m_shortRegionCalculationPanel.ResumeLayout(false);
                this.m_shortRegionCalculationPanel.PerformLayout();
                this.ResumeLayout(false);
            }
        }
    }
}
