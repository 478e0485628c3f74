/*
 * Edits the loading settings of a calculation document on one WinForms page, reading and writing
 * values in the document's GeneralCalculation store. DoInit copies stored values into the
 * controls, and DoCommit writes the controls back, removing any key whose text box does not parse.
 * DoActivate first commits the other GeneralCalculationEditor frames, then reads the road bed type
 * and refreshes the derived factor and the control states. The loading combo holds LoadingItem
 * entries, where an entry with a null Loading stands for the "other loading" choice. The page
 * counts as modified when m_PlanchetController_Modified is set, when the reduction factor editor
 * is dirty, or when HasModifiedTextBoxes reports a change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using RoadBed;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using CalculationSolutions;
using Forms;
using LayerSolver;
using ReductionFactorUi2;
using RoadBedEditors2;
using Solutions3;
using fq;

namespace RoadBed.Ui.Loadings
{
    internal class LoadingsPage : ManagedForm
    {
        /// <summary>
        /// Q of the selected loading, set by UpdateFromLoadingFactors; null when nothing is
        /// selected, when the "other" entry is selected, or when no road bed type is known.
        /// LoLDValueToStr returns null while this is null.
        /// </summary>
        private double? m_NGLoadingFactor;
        /// <summary>
        /// Road bed type read from the GeneralCalculation in DoActivate. It stays null until a
        /// stored value is found, and it keeps its last value when a later activation finds none.
        /// </summary>
        private RoadBedType? m_RoadBedType;
        /// <summary>
        /// Page-level modified flag. Control event handlers set it, DoSetModified overwrites it,
        /// and DoInit clears it after filling the controls so that events raised while loading do
        /// not count as edits.
        /// </summary>
        private bool m_PlanchetController_Modified;

        /// <summary>
        /// Designer container; Dispose disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel m_HeaderTableLayout;
        private System.Windows.Forms.Label m_LoadingLabel;
        private System.Windows.Forms.ComboBox m_LoadingCombo;
        private ClickableLabel m_LoadingHelpLabel;
        private System.Windows.Forms.GroupBox m_NgGroupBox;
        private System.Windows.Forms.GroupBox m_NGSettingsGroupBox;
        private System.Windows.Forms.TableLayoutPanel m_NgTableLayout;
        private System.Windows.Forms.TextBox m_NgTextBox;
        private System.Windows.Forms.TextBox m_NgFactoredRoundingTextBox;
        private System.Windows.Forms.CheckBox m_NgLoadingCheckBox;
        private System.Windows.Forms.Label m_NgLabel;
        private ClickableLabel m_NgHelpLabel;
        private ClickableLabel m_NgRoundingHelpLabel;
        private HelpTooltips.HelpProvider m_HelpProvider;
        private System.Windows.Forms.Label m_UserNgFactorsRoundingLabel;
        private ClickableLabel m_UserNgFactorsRoundingHelpLabel;
        private System.Windows.Forms.TextBox m_UserNgFactorsRoundingTextBox;
        private ClickableLabel m_CalcSumFactorHelpLabel;
        private System.Windows.Forms.TextBox m_CalcSumFactorTextBox;
        private System.Windows.Forms.Label m_CalcSumFactorLabel;
        /// <summary>
        /// Reduction factor table editor. It is enabled only while m_NgLoadingCheckBox is
        /// unchecked, and its Changed event marks the page as modified.
        /// </summary>
        private ReductionFactorEditor m_ngsrTableLayout;
        private System.Windows.Forms.CheckBox m_moderateFactoredLoadingCheckBoxRoundWheel;
        private ClickableLabel m_FactoredLoadingHelpLabel;
        private System.Windows.Forms.Label m_factoredLoadingRoundingLabelRoundWheel;
        private System.Windows.Forms.TextBox m_factoredLoadingRoundingTextBoxRoundWheel;
        private ClickableLabel m_factoredLoadingRoundingHelpLabelRoundWheel;

        #region Private operations

        /// <summary>
        /// Recomputes m_NGLoadingFactor from the combo selection and then asks the factor editor to
        /// refresh its warnings. A factor is kept only when a real loading is selected and a road
        /// bed type is known. For example, a selected loading with Q = 1.2 and a known type gives
        /// 1.2, and the same loading with no type gives null.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateFromLoadingFactors()
        {
            m_NGLoadingFactor = null;

            Loading arrowLoading = null;

            if (m_LoadingCombo.SelectedItem != null)
            {
                // The "other" entry carries a null Loading, so arrowLoading can still be null here
                // even when an item is selected.
                arrowLoading = ((LoadingItem)m_LoadingCombo.SelectedItem).Loading;
            }

            if (arrowLoading != null && m_RoadBedType.HasValue)
            {
                m_NGLoadingFactor = arrowLoading.Q;
            }

            if (!m_RoadBedType.HasValue)
            {
                m_NGLoadingFactor = null;
            }

            // Runs in every case, so warnings are refreshed even when the factor has just been
            // cleared.
            m_ngsrTableLayout.RefreshWarnings();
        }

        /// <summary>
        /// Rebuilds the combo from the system list, then the optional user list, and selects the
        /// entry whose Handle matches moderateLoading, ignoring case. A moderateLoading that
        /// matches no entry is appended at the end so it stays selectable. When isOtherLoading is
        /// true, a null-Loading "other" entry is appended last and selected instead. For example,
        /// with 3 system loadings, no user list and an unmatched selection, the selection lands at
        /// index 3; if isOtherLoading is also true, index 4 is selected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AppendLoadingsToModerateCombo(RoadBedCollection<Loading> systemLoadings,
                                                   RoadBedCollection<Loading> userLoadings,
                                                   Loading moderateLoading, bool isOtherLoading)
        {
            // BeginUpdate and EndUpdate in finally keep the combo from repainting for each added
            // item, and EndUpdate still runs if an add throws.
            m_LoadingCombo.BeginUpdate();

            try
            {
                m_LoadingCombo.Items.Clear();

                int moderateLoadingIndex = -1;

                for (int i = 0; i < systemLoadings.Count; i++)
                {
                    Loading loading = systemLoadings[i];

                    m_LoadingCombo.Items.Add(new LoadingItem() { Loading = loading });

                    if (moderateLoading != null)
                    {
                        if (loading.Handle.Equals(moderateLoading.Handle, StringComparison.InvariantCultureIgnoreCase))
                        {
                            // A later duplicate Handle overwrites an earlier match, so the last
                            // matching entry wins.
                            moderateLoadingIndex = i;
                        }
                    }
                }

                if (userLoadings != null)
                {
                    for (int i = 0; i < userLoadings.Count; i++)
                    {
                        Loading loading = userLoadings[i];

                        m_LoadingCombo.Items.Add(new LoadingItem() { Loading = loading });

                        if (moderateLoading != null)
                        {
                            if (loading.Handle.Equals(moderateLoading.Handle, StringComparison.InvariantCultureIgnoreCase))
                            {
                                // User entries follow the system entries, so their combo index is
                                // offset by the system count.
                                moderateLoadingIndex = i + systemLoadings.Count;
                            }
                        }
                    }
                }

                if (moderateLoadingIndex < 0 && moderateLoading != null)
                {
                    // Count is read before Add, so it is the index the new item receives.
                    moderateLoadingIndex = m_LoadingCombo.Items.Count;
                    m_LoadingCombo.Items.Add(new LoadingItem() { Loading = moderateLoading });
                }

                if (isOtherLoading)
                {
                    // This overrides any match found above, so the "other" choice takes precedence
                    // over a stored loading.
                    moderateLoadingIndex = m_LoadingCombo.Items.Count;
                    m_LoadingCombo.Items.Add(new LoadingItem());
                }

                // When nothing matched and no entry was appended, this is -1, which leaves the
                // combo without a selection. Setting the index can raise SelectedIndexChanged,
                // which marks the page modified and recomputes the factor.
                m_LoadingCombo.SelectedIndex = moderateLoadingIndex;
            }
            finally
            {
                m_LoadingCombo.EndUpdate();
            }
        }

        /// <summary>
        /// Sets the resource texts and help for m_NgLoadingCheckBox, then applies one rule. When
        /// the box is checked, the value is typed into m_NgTextBox and the factor settings group
        /// and the editor are disabled. When it is unchecked, m_NgTextBox is read-only and the
        /// factor table is usable. The rounding box and m_NgLabel are always left enabled.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateControls()
        {
            m_NgLoadingCheckBox.Text = Resources.sRoadBedUserNpComboBoxText;
            m_HelpProvider.SetHelpDescription(m_NgLoadingCheckBox, Resources.sRoadBedUserNpHelpDescription);
            m_HelpProvider.SetHelpTitle(m_NgLoadingCheckBox, Resources.sRoadBedUserNpHelpTitle);

            m_NgLoadingCheckBox.Enabled = true;
            m_NgLabel.Enabled = true;
            m_NgFactoredRoundingTextBox.ReadOnly = false;

            if (m_NgLoadingCheckBox.Checked)
            {
                m_NgTextBox.ReadOnly = false;
                m_NGSettingsGroupBox.Enabled = false;
                m_ngsrTableLayout.Enabled = false;
            }
            else
            {
                m_NgTextBox.ReadOnly = true;
                m_NGSettingsGroupBox.Enabled = true;
                m_ngsrTableLayout.Enabled = true;
            }
        }

        #endregion

        #region Protected operations

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoActivate()
        {
            // Commits every other stored GeneralCalculationEditor frame before reading shared
            // values, so this page sees their latest road bed type. The first failed commit
            // restores that frame and returns, skipping the refresh below.
            base.DoActivate();

            foreach (ManagedForm settingsPane in EnumerateStoredFrames(x => x is GeneralCalculationEditor))
            {
                if (settingsPane != this)
                {
                    if (!settingsPane.Commit())
                    {
                        RestoreStoredFrame(settingsPane);
                        return;
                    }
                }
            }

            //Hämta ut beräkningstyp.
            CalculationSolution planchet = GetDocument() as CalculationSolution;

            if (planchet != null)
            {
                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(planchet);

                if (generalCalculation != null)
                {
                    RoadBedType roadBedType;
                    if (generalCalculation.TryGetValue(RoadData.ROAD_BED_TYPE, out roadBedType))
                    {
                        m_RoadBedType = roadBedType;
                    }
                }
            }

            // Runs after m_RoadBedType is set, because the derived factor depends on it.
            UpdateFromLoadingFactors();
            UpdateControls();
        }

        //Init-anrop

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            // Loads stored values into the controls. Each value missing from the
            // GeneralCalculation leaves its text box empty and both option checkboxes unchecked.
            // The flag reset and UpdateControls at the end always run, even when no document or
            // data is available.
            CalculationSolution planchet = GetDocument() as CalculationSolution;

            if (planchet != null)
            {
                RoadBedCollection<Loading> systemLoadings = planchet.GetSolution().CreateModule(RoadData.SYSTEM_LOADINGS).GetObject<RoadBedCollection<Loading>>();
                RoadBedCollection<Loading> userLoadings = planchet.GetSolution().CreateModule(RoadData.USER_LOADINGS).GetObject<RoadBedCollection<Loading>>();

                RoadBedCollection<ReductionFactors> ngFactors = planchet.GetSolution().CreateModule(RoadData.LOAD_NG_FACTORS).GetObject<RoadBedCollection<ReductionFactors>>();
                RoadBedCollection<ReductionFactors> userNgFactors = planchet.GetSolution().CreateModule(RoadData.LOAD_USER_NG_FACTORS).GetObject<RoadBedCollection<ReductionFactors>>();

                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(planchet);
                // All four objects must exist before any control is filled. The user loadings
                // collection is not part of this check.
                if (generalCalculation != null && ngFactors != null && userNgFactors != null && systemLoadings != null)
                {
                    LoadingOptions loadingOptions;
                    if (generalCalculation.TryGetValue(RoadData.LOAD_NG_GENERAL_OPTIONS, out loadingOptions))
                    {
                        // A bit test on the flags enum: each checkbox reflects one flag, so a
                        // stored value holding both flags checks both boxes.
                        m_NgLoadingCheckBox.Checked = (loadingOptions & LoadingOptions.CalculateWithCalcSumFactorLoading) == LoadingOptions.CalculateWithCalcSumFactorLoading;
                        m_moderateFactoredLoadingCheckBoxRoundWheel.Checked = (loadingOptions & LoadingOptions.CalculateWithNgFactoredLoading) == LoadingOptions.CalculateWithNgFactoredLoading;
                    }
                    else
                    {
                        m_NgLoadingCheckBox.Checked = false;
                        m_moderateFactoredLoadingCheckBoxRoundWheel.Checked = false;
                    }

                    // The "other" choice is stored only as a flag, not as a loading, so it is
                    // handed to the combo builder separately.
                    bool isOtherLoading = (loadingOptions & LoadingOptions.CalculateWithOtherNgLoading) == LoadingOptions.CalculateWithOtherNgLoading;

                    Loading selectedLoading;
                    if (!generalCalculation.TryGetValue(RoadData.SELECTED_MODERATE_LOADING, out selectedLoading))
                    {
                        selectedLoading = null;
                    }

                    // The user list argument is null, so the combo holds the system loadings plus,
                    // when needed, the stored selection or the "other" entry.
                    this.AppendLoadingsToModerateCombo(systemLoadings, null, selectedLoading, isOtherLoading);

                    double calcDieselSumFactor;
                    if (generalCalculation.TryGetValue(RoadData.LOAD_NG_DIESEL_FACTOR, out calcDieselSumFactor))
                    {
                        // m_NgTextBox holds the value stored under LOAD_NG_DIESEL_FACTOR; DoCommit
                        // writes it back under the same key.
                        m_NgTextBox.Text = ValueConverter.FloatToStr(calcDieselSumFactor);
                    }
                    else
                    {
                        m_NgTextBox.Text = string.Empty;
                    }

                    double calcSumFactor;
                    if (generalCalculation.TryGetValue(RoadData.LOAD_NG_TOTAL_FACTOR, out calcSumFactor))
                    {
                        // m_CalcSumFactorTextBox pairs with LOAD_NG_TOTAL_FACTOR, both here and in
                        // DoCommit.
                        m_CalcSumFactorTextBox.Text = ValueConverter.FloatToStr(calcSumFactor);
                    }
                    else
                    {
                        m_CalcSumFactorTextBox.Text = string.Empty;
                    }

                    int ngRounding;
                    if (generalCalculation.TryGetValue(RoadData.LOAD_NG_RESULTING_VALUE_ROUNDING, out ngRounding))
                    {
                        m_NgFactoredRoundingTextBox.Text = ngRounding.ToString();
                    }
                    else
                    {
                        m_NgFactoredRoundingTextBox.Text = string.Empty;
                    }

                    int userNgRounding;
                    if (generalCalculation.TryGetValue(RoadData.LOAD_NG_USER_SUM_FACTOR_ROUNDING, out userNgRounding))
                    {
                        m_UserNgFactorsRoundingTextBox.Text = userNgRounding.ToString();
                    }
                    else
                    {
                        m_UserNgFactorsRoundingTextBox.Text = string.Empty;
                    }

                    int roundWheelFactoringRounding;
                    if (generalCalculation.TryGetValue(RoadData.LOAD_NG_RESULTING_ROUND_WHEEL_ROUNDING, out roundWheelFactoringRounding))
                    {
                        m_factoredLoadingRoundingTextBoxRoundWheel.Text = roundWheelFactoringRounding.ToString();
                    }
                    else
                    {
                        m_factoredLoadingRoundingTextBoxRoundWheel.Text = string.Empty;
                    }

                    string remark;
                    if (!generalCalculation.TryGetValue(RoadData.LOAD_NG_REMARK, out remark))
                    {
                        remark = string.Empty;
                    }

                    IList<IntensityValue> userValues;
                    if (!generalCalculation.TryGetValue(RoadData.LOAD_NG_USER_VALUES, out userValues))
                    {
                        userValues = null;
                    }

                    // The stored remark and user intensity values are passed with the system
                    // factor sets; a null userValues is passed as is when none are stored.
                    m_ngsrTableLayout.LoadFactorSets(ngFactors, null, remark, userValues, false);
                }
            }

            // Filling the controls raises TextChanged, CheckedChanged and SelectedIndexChanged,
            // which set the flag, so it is cleared only after loading is complete.
            m_PlanchetController_Modified = false;

            UpdateControls();
        }

        //Commit-anrop

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            // Writes the controls into the GeneralCalculation and invalidates the document. It
            // returns true only when both the document and its GeneralCalculation are found, and
            // false otherwise without writing anything. Text that does not parse, including empty
            // text, removes the key instead of storing a value. For example, a rounding box
            // holding "2" stores 2, while a box holding "" removes the rounding entry.
            CalculationSolution planchet = GetDocument() as CalculationSolution;

            if (planchet != null)
            {
                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(planchet);

                if (generalCalculation != null)
                {
                    LoadingOptions loadingOptions = LoadingOptions.None;
                    // No selection removes the stored loading and sets no "other" flag.
                    if (m_LoadingCombo.SelectedIndex >= 0)
                    {
                        LoadingItem selectedItem = (LoadingItem)m_LoadingCombo.SelectedItem;

                        if (selectedItem.Loading == null)
                        {
                            generalCalculation.RemoveValue(RoadData.SELECTED_MODERATE_LOADING);
                            // The "other" entry is saved as a flag with no loading value, which is
                            // how DoInit later rebuilds it.
                            loadingOptions |= LoadingOptions.CalculateWithOtherNgLoading;
                        }
                        else
                        {
                            generalCalculation.AppendValue(RoadData.SELECTED_MODERATE_LOADING, selectedItem.Loading);
                        }
                    }
                    else
                    {
                        generalCalculation.RemoveValue(RoadData.SELECTED_MODERATE_LOADING);
                    }

                    if (m_NgLoadingCheckBox.Checked)
                    {
                        loadingOptions |= LoadingOptions.CalculateWithCalcSumFactorLoading;
                    }

                    if (m_moderateFactoredLoadingCheckBoxRoundWheel.Checked)
                    {
                        loadingOptions |= LoadingOptions.CalculateWithNgFactoredLoading;
                    }

                    // The options are written as one combined value. For example, the "other"
                    // entry plus a checked m_NgLoadingCheckBox gives CalculateWithOtherNgLoading |
                    // CalculateWithCalcSumFactorLoading.
                    generalCalculation.AppendValue(RoadData.LOAD_NG_GENERAL_OPTIONS, loadingOptions);

                    double calcSumFactor;
                    if (ValueConverter.TryStrToFloat(m_NgTextBox.Text, out calcSumFactor))
                    {
                        generalCalculation.AppendValue(RoadData.LOAD_NG_DIESEL_FACTOR, calcSumFactor);
                    }
                    else
                    {
                        generalCalculation.RemoveValue(RoadData.LOAD_NG_DIESEL_FACTOR);
                    }

                    double factor;
                    if (ValueConverter.TryStrToFloat(m_CalcSumFactorTextBox.Text, out factor))
                    {
                        generalCalculation.AppendValue(RoadData.LOAD_NG_TOTAL_FACTOR, factor);
                    }
                    else
                    {
                        generalCalculation.RemoveValue(RoadData.LOAD_NG_TOTAL_FACTOR);
                    }

                    int rounding;
                    if (int.TryParse(m_NgFactoredRoundingTextBox.Text, out rounding))
                    {
                        generalCalculation.AppendValue(RoadData.LOAD_NG_RESULTING_VALUE_ROUNDING, rounding);
                    }
                    else
                    {
                        generalCalculation.RemoveValue(RoadData.LOAD_NG_RESULTING_VALUE_ROUNDING);
                    }

                    // The rounding variable is reused; TryParse overwrites it on each call, so the
                    // earlier result does not leak into this one.
                    if (int.TryParse(m_UserNgFactorsRoundingTextBox.Text, out rounding))
                    {
                        generalCalculation.AppendValue(RoadData.LOAD_NG_USER_SUM_FACTOR_ROUNDING, rounding);
                    }
                    else
                    {
                        generalCalculation.RemoveValue(RoadData.LOAD_NG_USER_SUM_FACTOR_ROUNDING);
                    }

                    int roundWheelFactoredRounding;
                    if (int.TryParse(m_factoredLoadingRoundingTextBoxRoundWheel.Text, out roundWheelFactoredRounding))
                    {
                        generalCalculation.AppendValue(RoadData.LOAD_NG_RESULTING_ROUND_WHEEL_ROUNDING, roundWheelFactoredRounding);
                    }
                    else
                    {
                        generalCalculation.RemoveValue(RoadData.LOAD_NG_RESULTING_ROUND_WHEEL_ROUNDING);
                    }

                    IList<IntensityValue> intensityValues;
                    string remark;

                    m_ngsrTableLayout.ReadFactorSet(out intensityValues, out remark);

                    // Remark and user values are stored or removed together, so the stored data
                    // never holds one without the other.
                    if (intensityValues == null)
                    {
                        generalCalculation.RemoveValue(RoadData.LOAD_NG_REMARK);
                        generalCalculation.RemoveValue(RoadData.LOAD_NG_USER_VALUES);
                    }
                    else
                    {
                        generalCalculation.AppendValue(RoadData.LOAD_NG_USER_VALUES, intensityValues);
                        generalCalculation.AppendValue(RoadData.LOAD_NG_REMARK, remark);
                    }

                    // Called after all writes so that dependents see the full new state.
                    planchet.Invalidate();

                    return true;
                }
            }

            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DoGetModified()
        {
            // The editor's own dirty state is checked as well, because its grid edits do not
            // necessarily pass through this page's text boxes.
            if (m_PlanchetController_Modified || m_ngsrTableLayout.GetIsDirty())
            {
                return true;
            }

            return HasModifiedTextBoxes(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoSetModified(bool value)
        {
            // After the base call, the text box modified markers are cleared for any value, and
            // the page flag takes the given value.
            base.DoSetModified(value);

            ClearModifiedFlags(this);

            m_PlanchetController_Modified = value;
        }

        #endregion

        #region Private controls events

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any selection change marks the page modified. This includes selection changes made
            // by AppendLoadingsToModerateCombo.
            m_PlanchetController_Modified = true;

            UpdateFromLoadingFactors();
            UpdateControls();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void NgLoadingCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            m_PlanchetController_Modified = true;
            UpdateControls();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void HelpLabel_Click(object sender, EventArgs e)
        {
            // The sender must be a Component, since it is cast directly; every help label wired in
            // InitializeComponent is a ClickableLabel.
            m_HelpProvider.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Reloads the factor table from the document's LOAD_NG_FACTORS module, passing null for
        /// the second set argument, like DoInit.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RefreshReductionFactors()
        {
            CalculationSolution planchet = GetDocument() as CalculationSolution;

            if (planchet != null)
            {
                RoadBedCollection<ReductionFactors> factors =
                    planchet.GetSolution().CreateModule(RoadData.LOAD_NG_FACTORS).GetObject<RoadBedCollection<ReductionFactors>>();

                RoadBedCollection<ReductionFactors> userFactors =
                    planchet.GetSolution().CreateModule(RoadData.LOAD_USER_NG_FACTORS).GetObject<RoadBedCollection<ReductionFactors>>();

                m_ngsrTableLayout.ReloadFactorSets(factors, null, false);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLoadingFactor_TextChanged(object sender, EventArgs e)
        {
            m_PlanchetController_Modified = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLoadingFactor_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Stops the grid from throwing on a cell data error, so the bad value is ignored
            // rather than raised.
            e.ThrowException = false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void m_LoadingTabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The last combo entry is where AppendLoadingsToModerateCombo places the "other" entry
            // when it adds one. While that entry is selected, moving to the tab at index 0 is
            // cancelled, and other tabs are allowed.
            if (m_LoadingCombo.SelectedIndex == m_LoadingCombo.Items.Count - 1)
            {
                e.Cancel = e.TabPageIndex == 0;
            }
        }

        /// <summary>
        /// Rebuilds the combo from the document while keeping the current choice. A selected real
        /// loading is matched again by Handle, and a selected "other" entry is recreated. With no
        /// selection, the rebuilt combo has none either.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RebuildLoadings()
        {
            CalculationSolution planchet = GetDocument() as CalculationSolution;

            if (planchet != null)
            {
                bool isOtherLoading = false;
                Loading selectedLoading = null;

                if (m_LoadingCombo.SelectedItem != null)
                {
                    selectedLoading = ((LoadingItem)m_LoadingCombo.SelectedItem).Loading;
                    // Only the "other" entry has a null Loading, so a null here identifies it.
                    isOtherLoading = (selectedLoading == null);
                }

                RoadBedCollection<Loading> systemLoadings =
                    planchet.GetSolution().CreateModule(RoadData.SYSTEM_LOADINGS).GetObject<RoadBedCollection<Loading>>();

                RoadBedCollection<Loading> userLoadings =
                    planchet.GetSolution().CreateModule(RoadData.USER_LOADINGS).GetObject<RoadBedCollection<Loading>>();

                this.AppendLoadingsToModerateCombo(systemLoadings, null, selectedLoading, isOtherLoading);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLoadingFactorRound_CheckedChanged(object sender, EventArgs e)
        {
            m_PlanchetController_Modified = true;
            // This shares the same refresh path as m_NgLoadingCheckBox.
            UpdateControls();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLoadingFactorRound_TextChanged(object sender, EventArgs e)
        {
            m_PlanchetController_Modified = true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLoadingFactor_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            m_PlanchetController_Modified = true;
        }

        #endregion

        #region Component

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; the child controls are released
            // through the base Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public LoadingsPage(Documents.CalculationDocument document)
            : base(document)
        {
            // components starts as null, so Dispose skips it unless the designer code assigns it.
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the control tree with layout suspended, then resumes each container. Text boxes
        /// and the factor editor's Changed event mark the page modified, the combo drives selection
        /// updates, and every help label opens its help link. The five empty combo items are
        /// placeholders that AppendLoadingsToModerateCombo clears.
        /// m_factoredLoadingRoundingTextBoxRoundWheel gets no TextChanged handler here, so editing
        /// it does not set the page flag.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            m_HeaderTableLayout = new System.Windows.Forms.TableLayoutPanel();
            m_FactoredLoadingHelpLabel = new ClickableLabel();
            m_moderateFactoredLoadingCheckBoxRoundWheel = new System.Windows.Forms.CheckBox();
            m_CalcSumFactorHelpLabel = new ClickableLabel();
            m_CalcSumFactorTextBox = new System.Windows.Forms.TextBox();
            m_CalcSumFactorLabel = new System.Windows.Forms.Label();
            m_UserNgFactorsRoundingHelpLabel = new ClickableLabel();
            m_UserNgFactorsRoundingTextBox = new System.Windows.Forms.TextBox();
            m_UserNgFactorsRoundingLabel = new System.Windows.Forms.Label();
            m_LoadingLabel = new System.Windows.Forms.Label();
            m_LoadingCombo = new System.Windows.Forms.ComboBox();
            m_LoadingHelpLabel = new ClickableLabel();
            m_NgGroupBox = new System.Windows.Forms.GroupBox();
            m_NGSettingsGroupBox = new System.Windows.Forms.GroupBox();
            m_ngsrTableLayout = new ReductionFactorEditor();
            m_NgTableLayout = new System.Windows.Forms.TableLayoutPanel();
            m_NgTextBox = new System.Windows.Forms.TextBox();
            m_NgFactoredRoundingTextBox = new System.Windows.Forms.TextBox();
            m_NgLoadingCheckBox = new System.Windows.Forms.CheckBox();
            m_NgLabel = new System.Windows.Forms.Label();
            m_NgHelpLabel = new ClickableLabel();
            m_NgRoundingHelpLabel = new ClickableLabel();
            m_HelpProvider = new HelpTooltips.HelpProvider();
            m_factoredLoadingRoundingLabelRoundWheel = new System.Windows.Forms.Label();
            m_factoredLoadingRoundingTextBoxRoundWheel = new System.Windows.Forms.TextBox();
            m_factoredLoadingRoundingHelpLabelRoundWheel = new ClickableLabel();
            m_HeaderTableLayout.SuspendLayout();
            m_NgGroupBox.SuspendLayout();
            m_NGSettingsGroupBox.SuspendLayout();
            m_NgTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_HeaderTableLayout
            // 
            m_HeaderTableLayout.ColumnCount = 8;
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            m_HeaderTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_HeaderTableLayout.Controls.Add(m_factoredLoadingRoundingLabelRoundWheel, 4, 3);
            m_HeaderTableLayout.Controls.Add(m_factoredLoadingRoundingTextBoxRoundWheel, 6, 3);
            m_HeaderTableLayout.Controls.Add(m_factoredLoadingRoundingHelpLabelRoundWheel, 7, 3);
            m_HeaderTableLayout.Controls.Add(m_FactoredLoadingHelpLabel, 6, 4);
            m_HeaderTableLayout.Controls.Add(m_moderateFactoredLoadingCheckBoxRoundWheel, 0, 4);
            m_HeaderTableLayout.Controls.Add(m_CalcSumFactorHelpLabel, 7, 2);
            m_HeaderTableLayout.Controls.Add(m_CalcSumFactorTextBox, 6, 2);
            m_HeaderTableLayout.Controls.Add(m_CalcSumFactorLabel, 0, 2);
            m_HeaderTableLayout.Controls.Add(m_UserNgFactorsRoundingHelpLabel, 3, 3);
            m_HeaderTableLayout.Controls.Add(m_UserNgFactorsRoundingTextBox, 2, 3);
            m_HeaderTableLayout.Controls.Add(m_UserNgFactorsRoundingLabel, 0, 3);
            m_HeaderTableLayout.Controls.Add(m_LoadingLabel, 0, 0);
            m_HeaderTableLayout.Controls.Add(m_LoadingCombo, 4, 0);
            m_HeaderTableLayout.Controls.Add(m_LoadingHelpLabel, 7, 0);
            m_HeaderTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            m_HelpProvider.SetHelpDescription(m_HeaderTableLayout, "");
            m_HelpProvider.SetHelpLink(m_HeaderTableLayout, "");
            m_HelpProvider.SetHelpTitle(m_HeaderTableLayout, "");
            m_HeaderTableLayout.Location = new System.Drawing.Point(0, 0);
            m_HeaderTableLayout.Name = "m_HeaderTableLayout";
            m_HeaderTableLayout.RowCount = 6;
            m_HeaderTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_HeaderTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_HeaderTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_HeaderTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_HeaderTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            m_HeaderTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_HeaderTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            m_HeaderTableLayout.Size = new System.Drawing.Size(729, 135);
            m_HeaderTableLayout.TabIndex = 9;
            // 
            // m_FactoredLoadingHelpLabel
            // 
            m_FactoredLoadingHelpLabel.AutoSize = true;
            m_FactoredLoadingHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_FactoredLoadingHelpLabel, "");
            m_HelpProvider.SetHelpLink(m_FactoredLoadingHelpLabel, "");
            m_HelpProvider.SetHelpTitle(m_FactoredLoadingHelpLabel, "");
            m_FactoredLoadingHelpLabel.Location = new System.Drawing.Point(701, 95);
            m_FactoredLoadingHelpLabel.Name = "m_FactoredLoadingHelpLabel";
            m_FactoredLoadingHelpLabel.Size = new System.Drawing.Size(25, 26);
            m_FactoredLoadingHelpLabel.TabIndex = 39;
            m_FactoredLoadingHelpLabel.Text = "";
            m_FactoredLoadingHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_FactoredLoadingHelpLabel.Click += new System.EventHandler(HelpLabel_Click);
            // 
            // m_moderateFactoredLoadingCheckBoxRoundWheel
            // 
            m_moderateFactoredLoadingCheckBoxRoundWheel.AutoSize = true;
            m_HeaderTableLayout.SetColumnSpan(m_moderateFactoredLoadingCheckBoxRoundWheel, 7);
            m_HelpProvider.SetHelpDescription(m_moderateFactoredLoadingCheckBoxRoundWheel, "");
            m_HelpProvider.SetHelpLink(m_moderateFactoredLoadingCheckBoxRoundWheel, "");
            m_HelpProvider.SetHelpTitle(m_moderateFactoredLoadingCheckBoxRoundWheel, "");
            m_moderateFactoredLoadingCheckBoxRoundWheel.Location = new System.Drawing.Point(3, 98);
            m_moderateFactoredLoadingCheckBoxRoundWheel.Name = "m_moderateFactoredLoadingCheckBoxRoundWheel";
            m_moderateFactoredLoadingCheckBoxRoundWheel.Size = new System.Drawing.Size(656, 20);
            m_moderateFactoredLoadingCheckBoxRoundWheel.TabIndex = 38;
            m_moderateFactoredLoadingCheckBoxRoundWheel.Text = "";
            m_moderateFactoredLoadingCheckBoxRoundWheel.UseVisualStyleBackColor = true;
            m_moderateFactoredLoadingCheckBoxRoundWheel.CheckedChanged += new System.EventHandler(OnLoadingFactorRound_CheckedChanged);
            // 
            // m_CalcSumFactorHelpLabel
            // 
            m_CalcSumFactorHelpLabel.AutoSize = true;
            m_CalcSumFactorHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CalcSumFactorHelpLabel, "");
            m_HelpProvider.SetHelpLink(m_CalcSumFactorHelpLabel, "");
            m_HelpProvider.SetHelpTitle(m_CalcSumFactorHelpLabel, "");
            m_CalcSumFactorHelpLabel.Location = new System.Drawing.Point(701, 32);
            m_CalcSumFactorHelpLabel.Name = "m_CalcSumFactorHelpLabel";
            m_CalcSumFactorHelpLabel.Size = new System.Drawing.Size(25, 31);
            m_CalcSumFactorHelpLabel.TabIndex = 32;
            m_CalcSumFactorHelpLabel.Text = "";
            m_CalcSumFactorHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_CalcSumFactorHelpLabel.Click += new System.EventHandler(HelpLabel_Click);
            // 
            // m_CalcSumFactorTextBox
            // 
            m_CalcSumFactorTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_CalcSumFactorTextBox, "");
            m_HelpProvider.SetHelpLink(m_CalcSumFactorTextBox, "");
            m_HelpProvider.SetHelpTitle(m_CalcSumFactorTextBox, "");
            m_CalcSumFactorTextBox.Location = new System.Drawing.Point(615, 36);
            m_CalcSumFactorTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_CalcSumFactorTextBox.Name = "m_CalcSumFactorTextBox";
            m_CalcSumFactorTextBox.Size = new System.Drawing.Size(80, 23);
            m_CalcSumFactorTextBox.TabIndex = 31;
            m_CalcSumFactorTextBox.TextChanged += new System.EventHandler(OnLoadingFactor_TextChanged);
            // 
            // m_CalcSumFactorLabel
            // 
            m_CalcSumFactorLabel.AutoSize = true;
            m_CalcSumFactorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_CalcSumFactorLabel, "");
            m_HelpProvider.SetHelpLink(m_CalcSumFactorLabel, "");
            m_HelpProvider.SetHelpTitle(m_CalcSumFactorLabel, "");
            m_CalcSumFactorLabel.Location = new System.Drawing.Point(3, 32);
            m_CalcSumFactorLabel.Name = "m_CalcSumFactorLabel";
            m_CalcSumFactorLabel.Size = new System.Drawing.Size(233, 31);
            m_CalcSumFactorLabel.TabIndex = 30;
            m_CalcSumFactorLabel.Text = "";
            m_CalcSumFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_UserNgFactorsRoundingHelpLabel
            // 
            m_UserNgFactorsRoundingHelpLabel.AutoSize = true;
            m_UserNgFactorsRoundingHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_UserNgFactorsRoundingHelpLabel, "");
            m_HelpProvider.SetHelpLink(m_UserNgFactorsRoundingHelpLabel, "");
            m_HelpProvider.SetHelpTitle(m_UserNgFactorsRoundingHelpLabel, "");
            m_UserNgFactorsRoundingHelpLabel.Location = new System.Drawing.Point(414, 63);
            m_UserNgFactorsRoundingHelpLabel.Name = "m_UserNgFactorsRoundingHelpLabel";
            m_UserNgFactorsRoundingHelpLabel.Size = new System.Drawing.Size(23, 32);
            m_UserNgFactorsRoundingHelpLabel.TabIndex = 29;
            m_UserNgFactorsRoundingHelpLabel.Text = "";
            m_UserNgFactorsRoundingHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_UserNgFactorsRoundingHelpLabel.Click += new System.EventHandler(HelpLabel_Click);
            // 
            // m_UserNgFactorsRoundingTextBox
            // 
            m_UserNgFactorsRoundingTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_UserNgFactorsRoundingTextBox, "");
            m_HelpProvider.SetHelpLink(m_UserNgFactorsRoundingTextBox, "");
            m_HelpProvider.SetHelpTitle(m_UserNgFactorsRoundingTextBox, "");
            m_UserNgFactorsRoundingTextBox.Location = new System.Drawing.Point(328, 67);
            m_UserNgFactorsRoundingTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_UserNgFactorsRoundingTextBox.Name = "m_UserNgFactorsRoundingTextBox";
            m_UserNgFactorsRoundingTextBox.Size = new System.Drawing.Size(80, 23);
            m_UserNgFactorsRoundingTextBox.TabIndex = 28;
            m_UserNgFactorsRoundingTextBox.TextChanged += new System.EventHandler(OnLoadingFactor_TextChanged);
            // 
            // m_UserNgFactorsRoundingLabel
            // 
            m_UserNgFactorsRoundingLabel.AutoSize = true;
            m_HeaderTableLayout.SetColumnSpan(m_UserNgFactorsRoundingLabel, 2);
            m_UserNgFactorsRoundingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_UserNgFactorsRoundingLabel, "");
            m_HelpProvider.SetHelpLink(m_UserNgFactorsRoundingLabel, "");
            m_HelpProvider.SetHelpTitle(m_UserNgFactorsRoundingLabel, "");
            m_UserNgFactorsRoundingLabel.Location = new System.Drawing.Point(3, 63);
            m_UserNgFactorsRoundingLabel.Name = "m_UserNgFactorsRoundingLabel";
            m_UserNgFactorsRoundingLabel.Size = new System.Drawing.Size(319, 32);
            m_UserNgFactorsRoundingLabel.TabIndex = 27;
            m_UserNgFactorsRoundingLabel.Text = "";
            m_UserNgFactorsRoundingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LoadingLabel
            // 
            m_LoadingLabel.AutoSize = true;
            m_LoadingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LoadingLabel, "");
            m_HelpProvider.SetHelpLink(m_LoadingLabel, "");
            m_HelpProvider.SetHelpTitle(m_LoadingLabel, "");
            m_LoadingLabel.Location = new System.Drawing.Point(3, 0);
            m_LoadingLabel.Name = "m_LoadingLabel";
            m_LoadingLabel.Size = new System.Drawing.Size(233, 32);
            m_LoadingLabel.TabIndex = 0;
            m_LoadingLabel.Text = "";
            m_LoadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_LoadingCombo
            // 
            m_LoadingCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_HeaderTableLayout.SetColumnSpan(m_LoadingCombo, 3);
            m_LoadingCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            m_LoadingCombo.FormattingEnabled = true;
            m_HelpProvider.SetHelpDescription(m_LoadingCombo, "");
            m_HelpProvider.SetHelpLink(m_LoadingCombo, "");
            m_HelpProvider.SetHelpTitle(m_LoadingCombo, "");
            m_LoadingCombo.Items.AddRange(new object[] { "", "", "", "", "" });
            m_LoadingCombo.Location = new System.Drawing.Point(443, 4);
            m_LoadingCombo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_LoadingCombo.Name = "m_LoadingCombo";
            m_LoadingCombo.Size = new System.Drawing.Size(252, 24);
            m_LoadingCombo.TabIndex = 1;
            m_LoadingCombo.SelectedIndexChanged += new System.EventHandler(LoadingComboBox_SelectedIndexChanged);
            // 
            // m_LoadingHelpLabel
            // 
            m_LoadingHelpLabel.AutoSize = true;
            m_LoadingHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_LoadingHelpLabel, "");
            m_HelpProvider.SetHelpLink(m_LoadingHelpLabel, "");
            m_HelpProvider.SetHelpTitle(m_LoadingHelpLabel, "");
            m_LoadingHelpLabel.Location = new System.Drawing.Point(701, 0);
            m_LoadingHelpLabel.Name = "m_LoadingHelpLabel";
            m_LoadingHelpLabel.Size = new System.Drawing.Size(25, 32);
            m_LoadingHelpLabel.TabIndex = 8;
            m_LoadingHelpLabel.Text = "";
            m_LoadingHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_LoadingHelpLabel.Click += new System.EventHandler(HelpLabel_Click);
            // 
            // m_NgGroupBox
            // 
            m_NgGroupBox.Controls.Add(m_NGSettingsGroupBox);
            m_NgGroupBox.Controls.Add(m_NgTableLayout);
            m_NgGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_NgGroupBox, "");
            m_HelpProvider.SetHelpLink(m_NgGroupBox, "");
            m_HelpProvider.SetHelpTitle(m_NgGroupBox, "");
            m_NgGroupBox.Location = new System.Drawing.Point(0, 135);
            m_NgGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_NgGroupBox.Name = "m_NgGroupBox";
            m_NgGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_NgGroupBox.Size = new System.Drawing.Size(729, 327);
            m_NgGroupBox.TabIndex = 10;
            m_NgGroupBox.TabStop = false;
            // 
            // m_NGSettingsGroupBox
            // 
            m_NGSettingsGroupBox.Controls.Add(m_ngsrTableLayout);
            m_NGSettingsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_NGSettingsGroupBox, "");
            m_HelpProvider.SetHelpLink(m_NGSettingsGroupBox, "");
            m_HelpProvider.SetHelpTitle(m_NGSettingsGroupBox, "");
            m_NGSettingsGroupBox.Location = new System.Drawing.Point(3, 65);
            m_NGSettingsGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_NGSettingsGroupBox.Name = "m_NGSettingsGroupBox";
            m_NGSettingsGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_NGSettingsGroupBox.Size = new System.Drawing.Size(723, 258);
            m_NGSettingsGroupBox.TabIndex = 8;
            m_NGSettingsGroupBox.TabStop = false;
            m_NGSettingsGroupBox.Text = "";
            // 
            // m_ngsrTableLayout
            // 
            m_ngsrTableLayout.SetSaveAction(null);
            m_ngsrTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            m_ngsrTableLayout.SetFactorNameProvider(null);
            m_HelpProvider.SetHelpDescription(m_ngsrTableLayout, "");
            m_HelpProvider.SetHelpLink(m_ngsrTableLayout, "");
            m_HelpProvider.SetHelpTitle(m_ngsrTableLayout, "");
            m_ngsrTableLayout.Location = new System.Drawing.Point(3, 20);
            m_ngsrTableLayout.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_ngsrTableLayout.Name = "m_ngsrTableLayout";
            m_ngsrTableLayout.Size = new System.Drawing.Size(717, 234);
            m_ngsrTableLayout.TabIndex = 0;
            m_ngsrTableLayout.Changed += new System.EventHandler(OnLoadingFactor_TextChanged);
            // 
            // m_NgTableLayout
            // 
            m_NgTableLayout.ColumnCount = 6;
            m_NgTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
            m_NgTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            m_NgTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_NgTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            m_NgTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            m_NgTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            m_NgTableLayout.Controls.Add(m_NgTextBox, 1, 0);
            m_NgTableLayout.Controls.Add(m_NgFactoredRoundingTextBox, 4, 0);
            m_NgTableLayout.Controls.Add(m_NgLoadingCheckBox, 0, 0);
            m_NgTableLayout.Controls.Add(m_NgLabel, 3, 0);
            m_NgTableLayout.Controls.Add(m_NgHelpLabel, 2, 0);
            m_NgTableLayout.Controls.Add(m_NgRoundingHelpLabel, 5, 0);
            m_NgTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            m_HelpProvider.SetHelpDescription(m_NgTableLayout, "");
            m_HelpProvider.SetHelpLink(m_NgTableLayout, "");
            m_HelpProvider.SetHelpTitle(m_NgTableLayout, "");
            m_NgTableLayout.Location = new System.Drawing.Point(3, 20);
            m_NgTableLayout.Name = "m_NgTableLayout";
            m_NgTableLayout.RowCount = 1;
            m_NgTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            m_NgTableLayout.Size = new System.Drawing.Size(723, 45);
            m_NgTableLayout.TabIndex = 9;
            // 
            // m_NgTextBox
            // 
            m_NgTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_NgTextBox, "");
            m_HelpProvider.SetHelpLink(m_NgTextBox, "");
            m_HelpProvider.SetHelpTitle(m_NgTextBox, "");
            m_NgTextBox.Location = new System.Drawing.Point(322, 11);
            m_NgTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_NgTextBox.Name = "m_NgTextBox";
            m_NgTextBox.Size = new System.Drawing.Size(93, 23);
            m_NgTextBox.TabIndex = 1;
            m_NgTextBox.TextChanged += new System.EventHandler(OnLoadingFactor_TextChanged);
            // 
            // m_NgFactoredRoundingTextBox
            // 
            m_NgFactoredRoundingTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_NgFactoredRoundingTextBox, "");
            m_HelpProvider.SetHelpLink(m_NgFactoredRoundingTextBox, "");
            m_HelpProvider.SetHelpTitle(m_NgFactoredRoundingTextBox, "");
            m_NgFactoredRoundingTextBox.Location = new System.Drawing.Point(596, 11);
            m_NgFactoredRoundingTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_NgFactoredRoundingTextBox.Name = "m_NgFactoredRoundingTextBox";
            m_NgFactoredRoundingTextBox.Size = new System.Drawing.Size(93, 23);
            m_NgFactoredRoundingTextBox.TabIndex = 5;
            m_NgFactoredRoundingTextBox.TextChanged += new System.EventHandler(OnLoadingFactor_TextChanged);
            // 
            // m_NgLoadingCheckBox
            // 
            m_NgLoadingCheckBox.AutoSize = true;
            m_NgLoadingCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_NgLoadingCheckBox, "");
            m_HelpProvider.SetHelpLink(m_NgLoadingCheckBox, "");
            m_HelpProvider.SetHelpTitle(m_NgLoadingCheckBox, "");
            m_NgLoadingCheckBox.Location = new System.Drawing.Point(3, 4);
            m_NgLoadingCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_NgLoadingCheckBox.Name = "m_NgLoadingCheckBox";
            m_NgLoadingCheckBox.Size = new System.Drawing.Size(313, 37);
            m_NgLoadingCheckBox.TabIndex = 0;
            m_NgLoadingCheckBox.Text = "";
            m_NgLoadingCheckBox.UseVisualStyleBackColor = true;
            m_NgLoadingCheckBox.CheckedChanged += new System.EventHandler(NgLoadingCheckBox_CheckedChanged);
            // 
            // m_NgLabel
            // 
            m_NgLabel.AutoSize = true;
            m_NgLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_NgLabel, "");
            m_HelpProvider.SetHelpLink(m_NgLabel, "");
            m_HelpProvider.SetHelpTitle(m_NgLabel, "");
            m_NgLabel.Location = new System.Drawing.Point(450, 0);
            m_NgLabel.Name = "m_NgLabel";
            m_NgLabel.Size = new System.Drawing.Size(140, 45);
            m_NgLabel.TabIndex = 4;
            m_NgLabel.Text = "";
            m_NgLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_NgHelpLabel
            // 
            m_NgHelpLabel.AutoSize = true;
            m_NgHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_NgHelpLabel, "");
            m_HelpProvider.SetHelpLink(m_NgHelpLabel, "");
            m_HelpProvider.SetHelpTitle(m_NgHelpLabel, "");
            m_NgHelpLabel.Location = new System.Drawing.Point(421, 0);
            m_NgHelpLabel.Name = "m_NgHelpLabel";
            m_NgHelpLabel.Size = new System.Drawing.Size(23, 45);
            m_NgHelpLabel.TabIndex = 6;
            m_NgHelpLabel.Text = "";
            m_NgHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_NgHelpLabel.Click += new System.EventHandler(HelpLabel_Click);
            // 
            // m_NgRoundingHelpLabel
            // 
            m_NgRoundingHelpLabel.AutoSize = true;
            m_NgRoundingHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_NgRoundingHelpLabel, "");
            m_HelpProvider.SetHelpLink(m_NgRoundingHelpLabel, "");
            m_HelpProvider.SetHelpTitle(m_NgRoundingHelpLabel, "");
            m_NgRoundingHelpLabel.Location = new System.Drawing.Point(695, 0);
            m_NgRoundingHelpLabel.Name = "m_NgRoundingHelpLabel";
            m_NgRoundingHelpLabel.Size = new System.Drawing.Size(25, 45);
            m_NgRoundingHelpLabel.TabIndex = 7;
            m_NgRoundingHelpLabel.Text = "";
            m_NgRoundingHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_NgRoundingHelpLabel.Click += new System.EventHandler(HelpLabel_Click);
            // 
            // m_HelpProvider
            // 
            m_HelpProvider.BasePath = "";
            // 
            // m_factoredLoadingRoundingLabelRoundWheel
            // 
            m_factoredLoadingRoundingLabelRoundWheel.AutoSize = true;
            m_HeaderTableLayout.SetColumnSpan(m_factoredLoadingRoundingLabelRoundWheel, 2);
            m_factoredLoadingRoundingLabelRoundWheel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_factoredLoadingRoundingLabelRoundWheel, "");
            m_HelpProvider.SetHelpLink(m_factoredLoadingRoundingLabelRoundWheel, "");
            m_HelpProvider.SetHelpTitle(m_factoredLoadingRoundingLabelRoundWheel, "");
            m_factoredLoadingRoundingLabelRoundWheel.Location = new System.Drawing.Point(443, 63);
            m_factoredLoadingRoundingLabelRoundWheel.Name = "m_factoredLoadingRoundingLabelRoundWheel";
            m_factoredLoadingRoundingLabelRoundWheel.Size = new System.Drawing.Size(166, 32);
            m_factoredLoadingRoundingLabelRoundWheel.TabIndex = 40;
            m_factoredLoadingRoundingLabelRoundWheel.Text = "";
            m_factoredLoadingRoundingLabelRoundWheel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_factoredLoadingRoundingTextBoxRoundWheel
            // 
            m_factoredLoadingRoundingTextBoxRoundWheel.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            m_HelpProvider.SetHelpDescription(m_factoredLoadingRoundingTextBoxRoundWheel, "");
            m_HelpProvider.SetHelpLink(m_factoredLoadingRoundingTextBoxRoundWheel, "");
            m_HelpProvider.SetHelpTitle(m_factoredLoadingRoundingTextBoxRoundWheel, "");
            m_factoredLoadingRoundingTextBoxRoundWheel.Location = new System.Drawing.Point(615, 67);
            m_factoredLoadingRoundingTextBoxRoundWheel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            m_factoredLoadingRoundingTextBoxRoundWheel.Name = "m_factoredLoadingRoundingTextBoxRoundWheel";
            m_factoredLoadingRoundingTextBoxRoundWheel.Size = new System.Drawing.Size(80, 23);
            m_factoredLoadingRoundingTextBoxRoundWheel.TabIndex = 41;
            // 
            // m_factoredLoadingRoundingHelpLabelRoundWheel
            // 
            m_factoredLoadingRoundingHelpLabelRoundWheel.AutoSize = true;
            m_factoredLoadingRoundingHelpLabelRoundWheel.Dock = System.Windows.Forms.DockStyle.Fill;
            m_HelpProvider.SetHelpDescription(m_factoredLoadingRoundingHelpLabelRoundWheel, "");
            m_HelpProvider.SetHelpLink(m_factoredLoadingRoundingHelpLabelRoundWheel, "");
            m_HelpProvider.SetHelpTitle(m_factoredLoadingRoundingHelpLabelRoundWheel, "");
            m_factoredLoadingRoundingHelpLabelRoundWheel.Location = new System.Drawing.Point(701, 63);
            m_factoredLoadingRoundingHelpLabelRoundWheel.Name = "m_factoredLoadingRoundingHelpLabelRoundWheel";
            m_factoredLoadingRoundingHelpLabelRoundWheel.Size = new System.Drawing.Size(25, 32);
            m_factoredLoadingRoundingHelpLabelRoundWheel.TabIndex = 42;
            m_factoredLoadingRoundingHelpLabelRoundWheel.Text = "";
            m_factoredLoadingRoundingHelpLabelRoundWheel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            m_factoredLoadingRoundingHelpLabelRoundWheel.Click += new System.EventHandler(HelpLabel_Click);
            // 
            // LoadingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(m_NgGroupBox);
            this.Controls.Add(m_HeaderTableLayout);
            m_HelpProvider.SetHelpDescription(this, "");
            m_HelpProvider.SetHelpLink(this, "");
            m_HelpProvider.SetHelpTitle(this, "");
            this.Name = "LoadingsPage";
            m_HeaderTableLayout.ResumeLayout(false);
            m_HeaderTableLayout.PerformLayout();
            m_NgGroupBox.ResumeLayout(false);
            m_NGSettingsGroupBox.ResumeLayout(false);
            m_NgTableLayout.ResumeLayout(false);
            m_NgTableLayout.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Formats the value of a reduction factor from GostP71244_2024LoadingCalculation at the
        /// current loading factor, passing 4 to ValueConverter.FloatToStr. It returns null while
        /// either the factor or the road bed type is unknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string LoLDValueToStr(ReductionFactor ngp)
        {
            if (m_NGLoadingFactor.HasValue && m_RoadBedType.HasValue)
            {
                return ValueConverter.FloatToStr(GostP71244_2024LoadingCalculation.GetReductionFactorValue(ngp, m_NGLoadingFactor.Value), 4);
            }

            return null;
        }

        /// <summary>
        /// Appends a factor set to the document's LOAD_NG_FACTORS collection and then refreshes
        /// that module, so that readers of the module see the addition.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddNgFactor(ReductionFactors ngFactor)
        {
            CalculationSolution planchet = GetDocument() as CalculationSolution;

            if (planchet != null)
            {
                SolutionBase.SolutionModule dataSet = planchet.GetSolution().CreateModule(RoadData.LOAD_NG_FACTORS);
                RoadBedCollection<ReductionFactors> factors = dataSet.GetObject<RoadBedCollection<ReductionFactors>>();

                factors.Add(ngFactor);

                dataSet.Refresh();
            }
        }

        #endregion

        /// <summary>
        /// Combo entry wrapping a Loading; the default value, with a null Loading, is the "other
        /// loading" choice. As a struct, the entry is cast back from SelectedItem by value.
        /// </summary>
        private struct LoadingItem
        {
            public Loading Loading;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override string ToString()
            {
                // The "other" entry shows the resource text, and real loadings show their Name.
                if (Loading == null)
                {
                    return Resources.sOtherLoading;
                }

                return Loading.Name;
            }
        }
    }
};
