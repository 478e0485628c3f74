/*
 * Edits the loading settings of a calculation variant: the chosen loading, a set of option flags,
 * several numeric inputs and a reduction factor set, all kept as named values of the variant's
 * general calculation. DoInit reads those values into the controls and fills the loading list from
 * the system and user collections. DoActivate commits other open calculation editors and then
 * picks up the road bed type. DoCommit writes each control back and removes any value whose text
 * does not parse. Control events set the shared modified flag and call UpdateControls, which
 * enables inputs in the order of precedence custom value, then user value, then table factors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calculations.Variants;
using Editors2;
using Forms;
using GeneralCalculationEditors;
using LayerSolver;
using LoadingDialogs;
using Localization;
using Messages;
using ReductionFactorUi2;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using Solutions3;
using fq;

namespace cn
{
    /// <summary>
    /// Page form for the loading part of a general calculation; its state lives in the controls
    /// plus the three fields below, and the general calculation is only touched in DoInit, DoCommit
    /// and the custom value button.
    /// </summary>
    internal class LoadingEditorPage : ManagedForm
    {
        /// <summary>
        /// Axis load used to compute reduction factor text; null whenever the road bed type is
        /// unknown or no load can be read, in which case GetReductionFactorText yields null.
        /// </summary>
        private double? loadingQ;
        /// <summary>
        /// Road bed type read from the general calculation in DoActivate; it keeps its previous
        /// value if the calculation holds none, and it stays null until the first successful read.
        /// </summary>
        private RoadBedType? roadBedType;
        /// <summary>
        /// Set by every input event and cleared at the end of DoInit and by DoSetModified;
        /// DoGetModified combines it with the factor editor and text box flags.
        /// </summary>
        private bool modified;
        private IContainer components;
        private System.Windows.Forms.TableLayoutPanel mainLayoutPanel;
        private System.Windows.Forms.Label loadingLabel;
        private System.Windows.Forms.Label limitLabel;
        private System.Windows.Forms.TextBox limitTextBox;
        private System.Windows.Forms.CheckBox dynamicCheckBox;
        private System.Windows.Forms.ComboBox loadingComboBox;
        private ClickableLabel loadingHelpLabel;
        private ClickableLabel limitUnitLabel;
        private System.Windows.Forms.Label pressureLabel;
        private System.Windows.Forms.TextBox pressureTextBox;
        private System.Windows.Forms.Label axisLoadLabel;
        private System.Windows.Forms.TextBox axisLoadTextBox;
        private ClickableLabel pressureUnitLabel;
        private ClickableLabel axisLoadHelpLabel;
        private ClickableLabel dynamicUnitLabel;
        private System.Windows.Forms.GroupBox factorsGroupBox;
        private System.Windows.Forms.GroupBox tableGroupBox;
        private System.Windows.Forms.TableLayoutPanel userValueLayoutPanel;
        private System.Windows.Forms.TextBox userValueTextBox;
        private System.Windows.Forms.TextBox userCountTextBox;
        private System.Windows.Forms.CheckBox userValueCheckBox;
        private System.Windows.Forms.Label userCountLabel;
        private ClickableLabel userValueHelpLabel;
        private ClickableLabel userCountUnitLabel;
        private HelpTooltips.HelpProvider helpProvider;
        private System.Windows.Forms.Label layersLabel;
        private ClickableLabel layersHelpLabel;
        private System.Windows.Forms.TextBox layersTextBox;
        private ClickableLabel surfaceHelpLabel;
        private System.Windows.Forms.TextBox surfaceTextBox;
        private System.Windows.Forms.Label surfaceLabel;
        private ReductionFactorEditor reductionFactorEditor;
        private System.Windows.Forms.CheckBox surfaceCheckBox;
        private ClickableLabel surfaceUnitLabel;
        private System.Windows.Forms.CheckBox customValueCheckBox;
        private System.Windows.Forms.TextBox customValueTextBox;
        private System.Windows.Forms.Button customValueButton;
        private ClickableLabel customValueHelpLabel;
        private ClickableLabel customValueUnitLabel;
        private System.Windows.Forms.CheckBox tableValueCheckBox;
        private System.Windows.Forms.TextBox tableValueTextBox;
        private ClickableLabel tableValueUnitLabel;

        /// <summary>
        /// Recomputes loadingQ from the current selection: a listed loading supplies its own Q, the
        /// custom entry falls back to parsing the axis load text box, and a missing road bed type
        /// forces null in both cases.
        /// </summary>
        private void UpdateLoadingValue()
        {
            loadingQ = null;

            // получение нагрузки
            Loading loading = null;
            if (loadingComboBox.SelectedItem != null)
                loading = ((LoadingItem) loadingComboBox.SelectedItem).LoadingValue;

            // The custom entry and an empty selection both leave loading null, so they share the
            // text box branch.
            if (loading != null && roadBedType.HasValue)
                loadingQ = loading.Q;
            else
            {
                if (roadBedType.HasValue)
                    loadingQ = ValueConverter.StrToFloatNullable(axisLoadTextBox.Text);
            }

            // Repeats the null rule so that no branch above can leave a value behind when the road
            // bed type is unknown.
            if (!roadBedType.HasValue)
                loadingQ = null;

            // The factor editor's warnings depend on loadingQ, so they are refreshed only after it
            // is final.
            reductionFactorEditor.RefreshWarnings();
        }

        /// <summary>
        /// Rebuilds the combo in a fixed order: all system loadings, then all user loadings, then
        /// the selected loading if no handle matched, and finally the custom entry with a null
        /// value, which is therefore always last. For example, with 3 system and 2 user loadings
        /// and a selection whose handle matches user[1], index 4 is selected; with no match the
        /// selection is appended at 5 and the custom entry is at 6.
        /// </summary>
        private void FillLoadings(RoadBedCollection<Loading> system,
                                                        RoadBedCollection<Loading> user, Loading selected, bool selectCustom)
        {
            loadingComboBox.BeginUpdate();
            try
            {
                // Clearing also removes the designer's placeholder strings, so afterwards every
                // item is a LoadingItem, which the casts elsewhere rely on.
                loadingComboBox.Items.Clear();
                // Stays -1 when nothing is to be selected, which leaves the combo without a
                // selection.
                int selectedIndex = -1;

                for (int j = 0; j < system.Count; j++)
                {
                    Loading loading = system[j];
                    loadingComboBox.Items.Add(new LoadingItem() {LoadingValue = loading});

                    if (selected != null)
                    {
                        // Handles match case-insensitively; if several entries match, the last one
                        // wins, so a user loading overrides a system loading with the same handle.
                        if (loading.Handle.Equals(selected.Handle, StringComparison.InvariantCultureIgnoreCase))
                            // элемент уже добавлен
                            selectedIndex = j;
                    }
                }

                for (int j = 0; j < user.Count; j++)
                {
                    Loading loading = user[j];
                    loadingComboBox.Items.Add(new LoadingItem() {LoadingValue = loading});

                    if (selected != null)
                    {
                        if (loading.Handle.Equals(selected.Handle, StringComparison.InvariantCultureIgnoreCase))
                            // элемент уже добавлен
                            selectedIndex = j + system.Count;
                    }

                }

                if (selectedIndex < 0 && selected != null)
                {
                    // элемент не добавлен, а его нужно выделить - добавляем его
                    selectedIndex = loadingComboBox.Items.Count;
                    loadingComboBox.Items.Add(new LoadingItem() {LoadingValue = selected});
                }
                // Items.Count before the custom entry is added is exactly that entry's index, so
                // this overrides any match found above.
                if (selectCustom)
                    selectedIndex = loadingComboBox.Items.Count;

                // свой
                loadingComboBox.Items.Add(new LoadingItem() {LoadingValue = null});

                // Setting the index raises SelectedIndexChanged, which marks the page modified and
                // recomputes loadingQ; callers that load data reset modified afterwards.
                loadingComboBox.SelectedIndex = selectedIndex;
            }
            finally
            {
                loadingComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// Applies enablement rules. Pressure and axis load are editable only for the custom
        /// loading entry. A checked custom value locks the user value, count, factor table and
        /// table value. Otherwise a checked user value locks the factor table and table value.
        /// Otherwise the table value box follows its own checkbox. The user count stays editable
        /// unless a custom value is chosen.
        /// </summary>
        private void UpdateControls()
        {
            // если выбрана своя нагрузка
            if (loadingComboBox.SelectedItem != null && ((LoadingItem) loadingComboBox.SelectedItem).LoadingValue == null)
            {
                // делаем компоненты нагрузки активными
                pressureLabel.Enabled = true;
                pressureTextBox.ReadOnly = false;

                axisLoadLabel.Enabled = true;
                axisLoadTextBox.ReadOnly = false;
            }
            else
            {
                pressureLabel.Enabled = false;
                pressureTextBox.ReadOnly = true;
                axisLoadLabel.Enabled = false;
                axisLoadTextBox.ReadOnly = true;
            }

            // Checkbox text and help are set on every call, replacing what the designer assigned.
            userValueCheckBox.Text = RoadBed.Properties.Resources.sRoadBedUserNpComboBoxText;

            helpProvider.SetHelpDescription(userValueCheckBox, RoadBed.Properties.Resources.sRoadBedUserNpHelpDescription);
            helpProvider.SetHelpTitle(userValueCheckBox, RoadBed.Properties.Resources.sRoadBedUserNpHelpTitle);

            customValueCheckBox.Enabled = true;

            if (customValueCheckBox.Checked)
            {
                customValueTextBox.ReadOnly = false;
                customValueButton.Enabled = true;
                userValueCheckBox.Enabled = false;
                userValueTextBox.ReadOnly = true;
                tableGroupBox.Enabled = false;
                userCountLabel.Enabled = false;
                userCountTextBox.ReadOnly = true;
                reductionFactorEditor.Enabled = false;
                tableValueTextBox.ReadOnly = true;
                tableValueCheckBox.Enabled = false;
            }
            else
            {
                customValueTextBox.ReadOnly = true;
                customValueButton.Enabled = false;
                userValueCheckBox.Enabled = true;
                userCountLabel.Enabled = true;
                userCountTextBox.ReadOnly = false;

                if (userValueCheckBox.Checked)
                {
                    userValueTextBox.ReadOnly = false;
                    tableGroupBox.Enabled = false;
                    reductionFactorEditor.Enabled = false;
                    tableValueTextBox.ReadOnly = true;
                    tableValueCheckBox.Enabled = false;
                }
                else
                {
                    userValueTextBox.ReadOnly = true;
                    tableGroupBox.Enabled = true;
                    reductionFactorEditor.Enabled = true;
                    tableValueCheckBox.Enabled = true;
                    if (tableValueCheckBox.Checked)
                        tableValueTextBox.ReadOnly = false;
                    else
                        tableValueTextBox.ReadOnly = true;

                }
            }
        }

        /// <summary>
        /// Runs each time the page becomes active; the road bed type may have changed in another
        /// editor, so the derived load and the controls are refreshed here.
        /// </summary>
        protected override void DoActivate()
        {
            base.DoActivate();

            // сохранение изменений в открытых редакторах расчета
            foreach (ManagedForm form in EnumerateStoredFrames(IsCalculationEditor))
            {
                // Other calculation editors must store their edits first so that the type read
                // below is current; if one fails, its frame is brought back and activation stops
                // without refreshing anything.
                if (form != this && !form.Commit())
                {
                    RestoreStoredFrame(form);
                    return;
                }
            }

            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                GeneralCalculation general = PavementUtilities.GetGeneralCalculation(variant);
                if (general != null)
                {
                    RoadBedType type;
                    // If the type is absent, roadBedType keeps its previous value.
                    if (general.TryGetValue<RoadBedType>(ResourceLookup.GetString(90292), out type))
                    {
                        roadBedType = type;
                    }
                }
            }

            UpdateLoadingValue();
            UpdateControls();
        }

        /// <summary>
        /// Loads the page from the general calculation. Nothing is filled unless the general
        /// calculation, both factor collections and the system loadings all exist; modified is
        /// still reset and controls updated in that case.
        /// </summary>
        protected override void DoInit()
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                RoadBedCollection<Loading> systemLoadings = variant.GetSolution().CreateModule(ResourceLookup.GetString(90320)).GetObject<RoadBedCollection<Loading>>();
                RoadBedCollection<Loading> userLoadings = variant.GetSolution().CreateModule(ResourceLookup.GetString(90340)).GetObject<RoadBedCollection<Loading>>();
                RoadBedCollection<ReductionFactors> systemFactors = variant.GetSolution().CreateModule(ResourceLookup.GetString(90370)).GetObject<RoadBedCollection<ReductionFactors>>();
                RoadBedCollection<ReductionFactors> userFactors = variant.GetSolution().CreateModule(ResourceLookup.GetString(90402)).GetObject<RoadBedCollection<ReductionFactors>>();
                GeneralCalculation general = PavementUtilities.GetGeneralCalculation(variant);

                if (general != null && systemFactors != null && userFactors != null && systemLoadings != null)
                {
                    LoadingOptions options;
                    // If the options value is missing, options is left at its default of no flags,
                    // so customLoading below is false.
                    if (general.TryGetValue<LoadingOptions>(ResourceLookup.GetString(90430), out options))
                    {
                        dynamicCheckBox.Checked = (options & LoadingOptions.Dynamic) == LoadingOptions.Dynamic;
                        customValueCheckBox.Checked = (options & LoadingOptions.CustomValue) == LoadingOptions.CustomValue;
                        userValueCheckBox.Checked = (options & LoadingOptions.UserValue) == LoadingOptions.UserValue;
                        tableValueCheckBox.Checked = (options & LoadingOptions.TableValue) == LoadingOptions.TableValue;
                        surfaceCheckBox.Checked = (options & LoadingOptions.Surface) == LoadingOptions.Surface;
                    }
                    else
                    {
                        dynamicCheckBox.Checked = false;
                        customValueCheckBox.Checked = false;
                        userValueCheckBox.Checked = false;
                        tableValueCheckBox.Checked = false;
                    }

                    // CustomLoading tells FillLoadings to select the trailing custom entry even
                    // when a stored loading exists.
                    bool customLoading = (options & LoadingOptions.CustomLoading) == LoadingOptions.CustomLoading;

                    Loading selected;
                    if (!general.TryGetValue<Loading>(ResourceLookup.GetString(90464), out selected))
                        selected = null;

                    // Filling the combo and setting the text boxes below raise change events that
                    // set modified; the reset at the end of the method undoes that.
                    FillLoadings(systemLoadings, userLoadings, selected, customLoading);

                    double value;
                    // Each missing value shows as an empty box, which DoCommit in turn treats as a
                    // value to remove.
                    if (general.TryGetValue<double>(ResourceLookup.GetString(90482), out value))
                        pressureTextBox.Text = ValueConverter.FloatToStr(value);
                    else
                        pressureTextBox.Text = string.Empty;

                    if (general.TryGetValue<double>(ResourceLookup.GetString(90516), out value))
                        axisLoadTextBox.Text = ValueConverter.FloatToStr(value);
                    else
                        axisLoadTextBox.Text = string.Empty;

                    if (general.TryGetValue<double>(ResourceLookup.GetString(90550), out value))
                        customValueTextBox.Text = ValueConverter.FloatToStr(value);
                    else
                        customValueTextBox.Text = string.Empty;

                    if (general.TryGetValue<double>(ResourceLookup.GetString(90576), out value))
                        userValueTextBox.Text = ValueConverter.FloatToStr(value);
                    else
                        userValueTextBox.Text = string.Empty;

                    if (general.TryGetValue<double>(ResourceLookup.GetString(90594), out value))
                        surfaceTextBox.Text = ValueConverter.FloatToStr(value);
                    else
                        surfaceTextBox.Text = string.Empty;

                    int count;
                    if (general.TryGetValue<int>(ResourceLookup.GetString(90600), out count))
                        userCountTextBox.Text = count.ToString();
                    else
                        userCountTextBox.Text = string.Empty;

                    if (general.TryGetValue<int>(ResourceLookup.GetString(90606), out count))
                        layersTextBox.Text = count.ToString();
                    else
                        layersTextBox.Text = string.Empty;

                    if (general.TryGetValue<int>(ResourceLookup.GetString(90616), out count))
                        limitTextBox.Text = count.ToString();
                    else
                        limitTextBox.Text = string.Empty;

                    if (general.TryGetValue<double>(ResourceLookup.GetString(90640), out value))
                        tableValueTextBox.Text = ValueConverter.FloatToStr(value);
                    else
                        tableValueTextBox.Text = string.Empty;

                    string factorSetName;
                    if (!general.TryGetValue<string>(ResourceLookup.GetString(90662), out factorSetName))
                        factorSetName = string.Empty;

                    IList<IntensityValue> intensities;
                    if (!general.TryGetValue<IList<IntensityValue>>(ResourceLookup.GetString(90714), out intensities))
                        intensities = null;

                    // The stored intensities may be null; the factor set is chosen by its stored
                    // name, with an empty name if none is stored.
                    reductionFactorEditor.LoadFactorSets(systemFactors, userFactors, factorSetName, intensities, true);
                }
            }

            // Must come after all control writes above, since their events set modified to true.
            modified = false;
            UpdateControls();
        }

        /// <summary>
        /// Writes the page back into the general calculation. Returns false without writing when
        /// there is no variant or general calculation, and true after invalidating the variant
        /// otherwise.
        /// </summary>
        protected override bool DoCommit()
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant == null)
                return false;

            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(variant);
            if (general == null)
                return false;

            // Flags are rebuilt from scratch, so a cleared checkbox removes its flag.
            LoadingOptions options = 0;

            if (loadingComboBox.SelectedIndex >= 0)
            {
                LoadingItem item = (LoadingItem) loadingComboBox.SelectedItem;
                // The custom entry stores no loading object; its choice survives only through the
                // CustomLoading flag, which DoInit turns into selectCustom.
                if (item.LoadingValue == null)
                {
                    general.RemoveValue(ResourceLookup.GetString(90750));
                    options |= LoadingOptions.CustomLoading;
                }
                else
                    general.AppendValue(ResourceLookup.GetString(90768), item.LoadingValue);
            }
            else
                general.RemoveValue(ResourceLookup.GetString(90786));

            if (dynamicCheckBox.Checked)
                options |= LoadingOptions.Dynamic;
            if (customValueCheckBox.Checked)
                options |= LoadingOptions.CustomValue;
            if (userValueCheckBox.Checked)
                options |= LoadingOptions.UserValue;
            if (tableValueCheckBox.Checked)
                options |= LoadingOptions.TableValue;
            if (surfaceCheckBox.Checked)
                options |= LoadingOptions.Surface;

            general.AppendValue(ResourceLookup.GetString(90804), options);

            double value;
            // Each numeric field follows one pattern: parsable text is stored, anything else,
            // including an empty box, removes the stored value.
            if (ValueConverter.TryStrToFloat(pressureTextBox.Text, out value))
                general.AppendValue(ResourceLookup.GetString(90838), value);
            else
                general.RemoveValue(ResourceLookup.GetString(90872));

            if (ValueConverter.TryStrToFloat(axisLoadTextBox.Text, out value))
                general.AppendValue(ResourceLookup.GetString(90906), value);
            else
                general.RemoveValue(ResourceLookup.GetString(90940));

            if (ValueConverter.TryStrToFloat(customValueTextBox.Text, out value))
                general.AppendValue(ResourceLookup.GetString(90974), value);
            else
                general.RemoveValue(ResourceLookup.GetString(91000));

            // The same custom value text is stored under a second key as well.
            if (ValueConverter.TryStrToFloat(customValueTextBox.Text, out value))
                general.AppendValue(ResourceLookup.GetString(91026), value);
            else
                general.RemoveValue(ResourceLookup.GetString(91052));

            if (ValueConverter.TryStrToFloat(userValueTextBox.Text, out value))
                general.AppendValue(ResourceLookup.GetString(91078), value);
            else
                general.RemoveValue(ResourceLookup.GetString(91096));

            if (ValueConverter.TryStrToFloat(surfaceTextBox.Text, out value))
                general.AppendValue(ResourceLookup.GetString(91114), value);
            else
                general.RemoveValue(ResourceLookup.GetString(91120));

            int count;
            // Counts use int.TryParse, so text such as "2.5" removes the value rather than
            // truncating it.
            if (int.TryParse(userCountTextBox.Text, out count))
                general.AppendValue(ResourceLookup.GetString(91126), count);
            else
                general.RemoveValue(ResourceLookup.GetString(91132));

            if (int.TryParse(layersTextBox.Text, out count))
                general.AppendValue(ResourceLookup.GetString(91138), count);
            else
                general.RemoveValue(ResourceLookup.GetString(91148));

            if (int.TryParse(limitTextBox.Text, out count))
                general.AppendValue(ResourceLookup.GetString(91158), count);
            else
                general.RemoveValue(ResourceLookup.GetString(91182));

            if (ValueConverter.TryStrToFloat(tableValueTextBox.Text, out value))
                general.AppendValue(ResourceLookup.GetString(91206), value);
            else
                general.RemoveValue(ResourceLookup.GetString(91228));

            IList<IntensityValue> intensities;
            string factorSetName;
            // A null intensity list removes both the intensities and the factor set name, so the
            // two are stored or removed together.
            reductionFactorEditor.ReadFactorSet(out intensities, out factorSetName);
            if (intensities == null)
            {
                general.RemoveValue(ResourceLookup.GetString(91250));
                general.RemoveValue(ResourceLookup.GetString(91302));
            }
            else
            {
                general.AppendValue(ResourceLookup.GetString(91338), intensities);
                general.AppendValue(ResourceLookup.GetString(91374), factorSetName);
            }

            // Invalidate follows all writes so that dependent results see the complete new state.
            variant.Invalidate();
            return true;
        }

        /// <summary>
        /// Reports changes from three sources: the page's own flag, the factor editor's dirty
        /// state, and the text box flags tracked by ManagedForm.
        /// </summary>
        protected override bool DoGetModified()
        {
            bool result;

            bool changed = this.modified || reductionFactorEditor.GetIsDirty();
            if (changed)
            {
                result = true;
            }
            else
                result = ManagedForm.HasModifiedTextBoxes(this);
            return
                result;
        }

        /// <summary>
        /// Clears text box flags as well, so DoGetModified can report false right after a save or
        /// load.
        /// </summary>
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            ManagedForm.ClearModifiedFlags(this);
            this.modified = value;
        }

        /// <summary>
        /// A new selection changes which inputs are editable and where loadingQ comes from, so both
        /// are refreshed.
        /// </summary>
        private void LoadingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            modified = true;
            UpdateLoadingValue();
            UpdateControls();
        }

        /// <summary>
        /// Shared by the custom value and user value checkboxes, whose states drive the precedence
        /// in UpdateControls.
        /// </summary>
        private void OptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
            UpdateControls();
        }

        /// <summary>
        /// Opens the value dialog for the selected loading. Open general calculation editors are
        /// committed first so the category, type and safety factor read below are current. Each
        /// missing prerequisite shows a message and stops. The text box is updated only when the
        /// dialog returns true.
        /// </summary>
        private void CustomValueButton_Click(object sender, EventArgs e)
        {
            // сохранение изменений в открытых общих редакторах
            foreach (ManagedForm form in EnumerateStoredFrames(IsGeneralCalculationEditor))
            {
                if (!form.Commit())
                {
                    RestoreStoredFrame(form);
                    return;
                }
            }

            // Also reached when the combo is empty; a selected custom entry passes this check and
            // is handled below.
            if (loadingComboBox.SelectedIndex < 0)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sLoadingNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            LoadingItem item = (LoadingItem) loadingComboBox.SelectedItem;
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant == null)
                return;

            GeneralCalculation general = PavementUtilities.GetGeneralCalculation(variant);

            Category category;
            if (!general.TryGetValue<Category>(ResourceLookup.GetString(91426), out category))
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sCategoryNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            RoadBedType type;
            if (!general.TryGetValue<RoadBedType>(ResourceLookup.GetString(91446), out type))
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorRoadBedTypeNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            double safetyFactor;
            if (!general.TryGetValue<double>(ResourceLookup.GetString(91474), out safetyFactor))
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sSafetyFactorNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            double value;
            // An unparsable custom value starts the dialog at zero.
            if (!ValueConverter.TryStrToFloat(customValueTextBox.Text, out value))
                value = 0d;

            // For the custom entry a temporary loading is built from the text boxes; axis load is
            // checked before pressure, so only the first missing input is reported.
            Loading loading = item.LoadingValue;
            if (loading == null)
            {
                // своя нагрузка
                loading = new Loading(ResourceLookup.GetString(91504));

                double q;
                if (!ValueConverter.TryStrToFloat(axisLoadTextBox.Text, out q))
                {
                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sLoadingQNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                loading.Q = q;

                double p;
                if (!ValueConverter.TryStrToFloat(pressureTextBox.Text, out p))
                {
                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sLoadingPNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                loading.P = p;

                // Diameter is the rounded square root of 40·Q/(π·P); for Q = 100 and P = 0.6 that
                // is sqrt(4000 / 1.885) ≈ 46.07, so Dstatic = 46 and Ddynamic = round(1.14 × 46 =
                // 52.44) = 52. Math.Round without a mode rounds exact halves to even.
                loading.Dstatic = Math.Round(Math.Pow(40d * loading.Q / (Math.PI * loading.P), 0.5));
                loading.Ddynamic = Math.Round(1.14 * loading.Dstatic, 0);
                loading.C = Loading.CalcC(loading.Q);
            }

            try
            {
                // Any exception from the strength factor or the dialog produces the same road bed
                // type and category message, and the text box is left unchanged.
                double strengthFactor = GostP71404_2024StrengthCalculation.StrengthFactorDeflect(safetyFactor, category, type);
                if (LoadingValueDialog.EditLoadingValue(loading, strengthFactor, ref value))
                    customValueTextBox.Text = ValueConverter.FloatToStr(value);
            }
            catch
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorRoadBedTypeCategory, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The dynamic option enables no other control, so only the modified flag changes.
        /// </summary>
        private void DynamicCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        /// <summary>
        /// Shared by all clickable help and unit labels; the link comes from the value registered
        /// for the clicked control in InitializeComponent.
        /// </summary>
        private void HelpLabel_Click(object sender, EventArgs e)
        {
            helpProvider.OpenHelpLink((Component) sender);
        }

        /// <summary>
        /// Public hook that reloads both factor collections into the editor, for when they change
        /// outside this page.
        /// </summary>
        public void RefreshReductionFactors()
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                RoadBedCollection<ReductionFactors> systemFactors = variant.GetSolution().CreateModule(ResourceLookup.GetString(91518)).GetObject<RoadBedCollection<ReductionFactors>>();
                RoadBedCollection<ReductionFactors> userFactors = variant.GetSolution().CreateModule(ResourceLookup.GetString(91550)).GetObject<RoadBedCollection<ReductionFactors>>();
                reductionFactorEditor.ReloadFactorSets(systemFactors, userFactors, true);
            }
        }

        private void ValueTextBox_TextChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        /// <summary>
        /// Unlike UpdateLoadingValue, this takes the text as loadingQ without checking the
        /// selection or road bed type; the next UpdateLoadingValue, on activation or selection
        /// change, replaces it. Loading the box in DoInit also fires this handler.
        /// </summary>
        private void AxisLoadTextBox_TextChanged(object sender, EventArgs e)
        {
            modified = true;
            loadingQ = ValueConverter.StrToFloatNullable(axisLoadTextBox.Text);
            reductionFactorEditor.RefreshWarnings();
        }

        /// <summary>
        /// Marks grid data errors as handled, so the grid does not throw for them.
        /// </summary>
        private void FactorsGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void FactorsGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            modified = true;
        }

        /// <summary>
        /// The last item is always the custom entry, so while it is selected the first tab page
        /// cannot be chosen.
        /// </summary>
        private void TabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (loadingComboBox.SelectedIndex == loadingComboBox.Items.Count - 1)
            {
                e.Cancel = e.TabPageIndex == 0;
            }
        }

        /// <summary>
        /// Rebuilds the list after the loading collections change, keeping the current choice: a
        /// listed loading is reselected by handle, and the custom entry stays selected through
        /// selectCustom.
        /// </summary>
        public void RefreshLoadings()
        {
            CalculationSessionVariant variant = GetDocument() as CalculationSessionVariant;

            if (variant != null)
            {
                bool selectCustom = false;
                Loading selected = null;

                if (loadingComboBox.SelectedItem != null)
                {
                    selected = ((LoadingItem) loadingComboBox.SelectedItem).LoadingValue;
                    // A selected item with a null value is the custom entry.
                    selectCustom = selected == null;
                }

                RoadBedCollection<Loading> system =
                    variant.GetSolution().CreateModule(ResourceLookup.GetString(91578)).GetObject<RoadBedCollection<Loading>>();
                RoadBedCollection<Loading> user =
                    variant.GetSolution().CreateModule(ResourceLookup.GetString(91598)).GetObject<RoadBedCollection<Loading>>();
                FillLoadings(system, user,
                             selected, selectCustom);
            }
        }

        /// <summary>
        /// The table value box's read-only state depends on this checkbox, so controls are
        /// refreshed.
        /// </summary>
        private void TableValueCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
            UpdateControls();
        }

        /// <summary>
        /// Like the dynamic option, surface enables nothing else here.
        /// </summary>
        private void SurfaceCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            modified = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public LoadingEditorPage(Documents.CalculationDocument document)
            : base(document)
        {
            components = null;
            // Builds the controls before any of the Do methods can run, since they all read these
            // fields.
            InitializeComponent();
        }

        /// <summary>
        /// Lays out an 8-column, 7-row grid docked to the top, with the factors group filling the
        /// rest below it. The factors group holds the user value row and the factor table editor.
        /// Event wiring: option checkboxes and the table checkbox call UpdateControls, value boxes
        /// and the factor editor's Changed event only set modified, and the axis load box also
        /// recomputes loadingQ.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.tableValueUnitLabel = new ClickableLabel();
            this.tableValueTextBox = new System.Windows.Forms.TextBox();
            this.surfaceUnitLabel = new ClickableLabel();
            this.surfaceCheckBox = new System.Windows.Forms.CheckBox();
            this.surfaceHelpLabel = new ClickableLabel();
            this.surfaceTextBox = new System.Windows.Forms.TextBox();
            this.surfaceLabel = new System.Windows.Forms.Label();
            this.layersHelpLabel = new ClickableLabel();
            this.layersTextBox = new System.Windows.Forms.TextBox();
            this.layersLabel = new System.Windows.Forms.Label();
            this.loadingLabel = new System.Windows.Forms.Label();
            this.limitLabel = new System.Windows.Forms.Label();
            this.limitTextBox = new System.Windows.Forms.TextBox();
            this.customValueCheckBox = new System.Windows.Forms.CheckBox();
            this.dynamicCheckBox = new System.Windows.Forms.CheckBox();
            this.loadingComboBox = new System.Windows.Forms.ComboBox();
            this.customValueTextBox = new System.Windows.Forms.TextBox();
            this.customValueButton = new System.Windows.Forms.Button();
            this.loadingHelpLabel = new ClickableLabel();
            this.limitUnitLabel = new ClickableLabel();
            this.customValueHelpLabel = new ClickableLabel();
            this.pressureLabel = new System.Windows.Forms.Label();
            this.pressureTextBox = new System.Windows.Forms.TextBox();
            this.axisLoadLabel = new System.Windows.Forms.Label();
            this.axisLoadTextBox = new System.Windows.Forms.TextBox();
            this.pressureUnitLabel = new ClickableLabel();
            this.axisLoadHelpLabel = new ClickableLabel();
            this.customValueUnitLabel = new ClickableLabel();
            this.dynamicUnitLabel = new ClickableLabel();
            this.tableValueCheckBox = new System.Windows.Forms.CheckBox();
            this.factorsGroupBox = new System.Windows.Forms.GroupBox();
            this.tableGroupBox = new System.Windows.Forms.GroupBox();
            this.reductionFactorEditor = new ReductionFactorEditor();
            this.userValueLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.userValueTextBox = new System.Windows.Forms.TextBox();
            this.userCountTextBox = new System.Windows.Forms.TextBox();
            this.userValueCheckBox = new System.Windows.Forms.CheckBox();
            this.userCountLabel = new System.Windows.Forms.Label();
            this.userValueHelpLabel = new ClickableLabel();
            this.userCountUnitLabel = new ClickableLabel();
            this.helpProvider = new HelpTooltips.HelpProvider();
            this.mainLayoutPanel.SuspendLayout();
            this.factorsGroupBox.SuspendLayout();
            this.tableGroupBox.SuspendLayout();
            this.userValueLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainLayoutPanel
            // 
            this.mainLayoutPanel.ColumnCount = 8;
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.mainLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.mainLayoutPanel.Controls.Add(this.tableValueUnitLabel, 7, 4);
            this.mainLayoutPanel.Controls.Add(this.tableValueTextBox, 6, 4);
            this.mainLayoutPanel.Controls.Add(this.surfaceUnitLabel, 7, 2);
            this.mainLayoutPanel.Controls.Add(this.surfaceCheckBox, 4, 2);
            this.mainLayoutPanel.Controls.Add(this.surfaceHelpLabel, 3, 2);
            this.mainLayoutPanel.Controls.Add(this.surfaceTextBox, 2, 2);
            this.mainLayoutPanel.Controls.Add(this.surfaceLabel, 0, 2);
            this.mainLayoutPanel.Controls.Add(this.layersHelpLabel, 3, 3);
            this.mainLayoutPanel.Controls.Add(this.layersTextBox, 2, 3);
            this.mainLayoutPanel.Controls.Add(this.layersLabel, 0, 3);
            this.mainLayoutPanel.Controls.Add(this.loadingLabel, 0, 0);
            this.mainLayoutPanel.Controls.Add(this.limitLabel, 4, 3);
            this.mainLayoutPanel.Controls.Add(this.limitTextBox, 6, 3);
            this.mainLayoutPanel.Controls.Add(this.customValueCheckBox, 0, 5);
            this.mainLayoutPanel.Controls.Add(this.dynamicCheckBox, 4, 0);
            this.mainLayoutPanel.Controls.Add(this.loadingComboBox, 1, 0);
            this.mainLayoutPanel.Controls.Add(this.customValueTextBox, 2, 5);
            this.mainLayoutPanel.Controls.Add(this.customValueButton, 4, 5);
            this.mainLayoutPanel.Controls.Add(this.loadingHelpLabel, 3, 0);
            this.mainLayoutPanel.Controls.Add(this.limitUnitLabel, 7, 3);
            this.mainLayoutPanel.Controls.Add(this.customValueHelpLabel, 3, 5);
            this.mainLayoutPanel.Controls.Add(this.pressureLabel, 4, 1);
            this.mainLayoutPanel.Controls.Add(this.pressureTextBox, 6, 1);
            this.mainLayoutPanel.Controls.Add(this.axisLoadLabel, 0, 1);
            this.mainLayoutPanel.Controls.Add(this.axisLoadTextBox, 2, 1);
            this.mainLayoutPanel.Controls.Add(this.pressureUnitLabel, 7, 1);
            this.mainLayoutPanel.Controls.Add(this.axisLoadHelpLabel, 3, 1);
            this.mainLayoutPanel.Controls.Add(this.customValueUnitLabel, 7, 5);
            this.mainLayoutPanel.Controls.Add(this.dynamicUnitLabel, 7, 0);
            this.mainLayoutPanel.Controls.Add(this.tableValueCheckBox, 0, 4);
            this.mainLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.mainLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.mainLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.mainLayoutPanel, "");
            this.mainLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.mainLayoutPanel.Name = ResourceLookup.GetString(91628);
            this.mainLayoutPanel.RowCount = 7;
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.mainLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mainLayoutPanel.Size = new System.Drawing.Size(729, 199);
            this.mainLayoutPanel.TabIndex = 9;
            // 
            // tableValueUnitLabel
            // 
            this.tableValueUnitLabel.AutoSize = true;
            this.tableValueUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tableValueUnitLabel, "");
            this.helpProvider.SetHelpLink(this.tableValueUnitLabel, ResourceLookup.GetString(91666));
            this.helpProvider.SetHelpTitle(this.tableValueUnitLabel, "");
            this.tableValueUnitLabel.Location = new System.Drawing.Point(701, 124);
            this.tableValueUnitLabel.Name = ResourceLookup.GetString(91834);
            this.tableValueUnitLabel.Size = new System.Drawing.Size(25, 31);
            this.tableValueUnitLabel.TabIndex = 37;
            this.tableValueUnitLabel.Text = ResourceLookup.GetString(91862);
            this.tableValueUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.tableValueUnitLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // tableValueTextBox
            // 
            this.tableValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.tableValueTextBox, "");
            this.helpProvider.SetHelpLink(this.tableValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.tableValueTextBox, "");
            this.tableValueTextBox.Location = new System.Drawing.Point(615, 128);
            this.tableValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableValueTextBox.Name = ResourceLookup.GetString(91872);
            this.tableValueTextBox.Size = new System.Drawing.Size(80, 23);
            this.tableValueTextBox.TabIndex = 36;
            // 
            // surfaceUnitLabel
            // 
            this.surfaceUnitLabel.AutoSize = true;
            this.surfaceUnitLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.surfaceUnitLabel, "");
            this.helpProvider.SetHelpLink(this.surfaceUnitLabel, ResourceLookup.GetString(91900));
            this.helpProvider.SetHelpTitle(this.surfaceUnitLabel, "");
            this.surfaceUnitLabel.Location = new System.Drawing.Point(701, 61);
            this.surfaceUnitLabel.Name = ResourceLookup.GetString(92056);
            this.surfaceUnitLabel.Size = new System.Drawing.Size(23, 31);
            this.surfaceUnitLabel.TabIndex = 34;
            this.surfaceUnitLabel.Text = ResourceLookup.GetString(92076);
            this.surfaceUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.surfaceUnitLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // surfaceCheckBox
            // 
            this.surfaceCheckBox.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.surfaceCheckBox, 3);
            this.surfaceCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.surfaceCheckBox, "");
            this.helpProvider.SetHelpLink(this.surfaceCheckBox, ResourceLookup.GetString(92086));
            this.helpProvider.SetHelpTitle(this.surfaceCheckBox, "");
            this.surfaceCheckBox.Location = new System.Drawing.Point(443, 65);
            this.surfaceCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.surfaceCheckBox.Name = ResourceLookup.GetString(92242);
            this.surfaceCheckBox.Size = new System.Drawing.Size(252, 23);
            this.surfaceCheckBox.TabIndex = 33;
            this.surfaceCheckBox.Text = ResourceLookup.GetString(92262);
            this.surfaceCheckBox.UseVisualStyleBackColor = true;
            this.surfaceCheckBox.CheckedChanged += new System.EventHandler(this.SurfaceCheckBox_CheckedChanged);
            // 
            // surfaceHelpLabel
            // 
            this.surfaceHelpLabel.AutoSize = true;
            this.surfaceHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.surfaceHelpLabel, "");
            this.helpProvider.SetHelpLink(this.surfaceHelpLabel, ResourceLookup.GetString(92308));
            this.helpProvider.SetHelpTitle(this.surfaceHelpLabel, "");
            this.surfaceHelpLabel.Location = new System.Drawing.Point(414, 61);
            this.surfaceHelpLabel.Name = ResourceLookup.GetString(92474);
            this.surfaceHelpLabel.Size = new System.Drawing.Size(23, 31);
            this.surfaceHelpLabel.TabIndex = 32;
            this.surfaceHelpLabel.Text = ResourceLookup.GetString(92492);
            this.surfaceHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.surfaceHelpLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // surfaceTextBox
            // 
            this.surfaceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.surfaceTextBox, "");
            this.helpProvider.SetHelpLink(this.surfaceTextBox, "");
            this.helpProvider.SetHelpTitle(this.surfaceTextBox, "");
            this.surfaceTextBox.Location = new System.Drawing.Point(328, 65);
            this.surfaceTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.surfaceTextBox.Name = ResourceLookup.GetString(92502);
            this.surfaceTextBox.Size = new System.Drawing.Size(80, 23);
            this.surfaceTextBox.TabIndex = 31;
            this.surfaceTextBox.TextChanged += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // surfaceLabel
            // 
            this.surfaceLabel.AutoSize = true;
            this.surfaceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.surfaceLabel, "");
            this.helpProvider.SetHelpLink(this.surfaceLabel, ResourceLookup.GetString(92512));
            this.helpProvider.SetHelpTitle(this.surfaceLabel, "");
            this.surfaceLabel.Location = new System.Drawing.Point(3, 61);
            this.surfaceLabel.Name = ResourceLookup.GetString(92678);
            this.surfaceLabel.Size = new System.Drawing.Size(233, 31);
            this.surfaceLabel.TabIndex = 30;
            this.surfaceLabel.Text = ResourceLookup.GetString(92688);
            this.surfaceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // layersHelpLabel
            // 
            this.layersHelpLabel.AutoSize = true;
            this.layersHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.layersHelpLabel, "");
            this.helpProvider.SetHelpLink(this.layersHelpLabel, ResourceLookup.GetString(92760));
            this.helpProvider.SetHelpTitle(this.layersHelpLabel, "");
            this.layersHelpLabel.Location = new System.Drawing.Point(414, 92);
            this.layersHelpLabel.Name = ResourceLookup.GetString(92912);
            this.layersHelpLabel.Size = new System.Drawing.Size(23, 32);
            this.layersHelpLabel.TabIndex = 29;
            this.layersHelpLabel.Text = ResourceLookup.GetString(92934);
            this.layersHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.layersHelpLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // layersTextBox
            // 
            this.layersTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.layersTextBox, "");
            this.helpProvider.SetHelpLink(this.layersTextBox, "");
            this.helpProvider.SetHelpTitle(this.layersTextBox, "");
            this.layersTextBox.Location = new System.Drawing.Point(328, 96);
            this.layersTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.layersTextBox.Name = ResourceLookup.GetString(92944);
            this.layersTextBox.Size = new System.Drawing.Size(80, 23);
            this.layersTextBox.TabIndex = 28;
            this.layersTextBox.TextChanged += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // layersLabel
            // 
            this.layersLabel.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.layersLabel, 2);
            this.layersLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.layersLabel, "");
            this.helpProvider.SetHelpLink(this.layersLabel, ResourceLookup.GetString(92958));
            this.helpProvider.SetHelpTitle(this.layersLabel, "");
            this.layersLabel.Location = new System.Drawing.Point(3, 92);
            this.layersLabel.Name = ResourceLookup.GetString(93110);
            this.layersLabel.Size = new System.Drawing.Size(319, 32);
            this.layersLabel.TabIndex = 27;
            this.layersLabel.Text = ResourceLookup.GetString(93124);
            this.layersLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // loadingLabel
            // 
            this.loadingLabel.AutoSize = true;
            this.loadingLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadingLabel, "");
            this.helpProvider.SetHelpLink(this.loadingLabel, ResourceLookup.GetString(93206));
            this.helpProvider.SetHelpTitle(this.loadingLabel, "");
            this.loadingLabel.Location = new System.Drawing.Point(3, 0);
            this.loadingLabel.Name = ResourceLookup.GetString(93366);
            this.loadingLabel.Size = new System.Drawing.Size(233, 32);
            this.loadingLabel.TabIndex = 0;
            this.loadingLabel.Text = ResourceLookup.GetString(93398);
            this.loadingLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // limitLabel
            // 
            this.limitLabel.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.limitLabel, 2);
            this.limitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.limitLabel, "");
            this.helpProvider.SetHelpLink(this.limitLabel, ResourceLookup.GetString(93452));
            this.helpProvider.SetHelpTitle(this.limitLabel, "");
            this.limitLabel.Location = new System.Drawing.Point(443, 92);
            this.limitLabel.Name = ResourceLookup.GetString(93598);
            this.limitLabel.Size = new System.Drawing.Size(166, 32);
            this.limitLabel.TabIndex = 6;
            this.limitLabel.Text = ResourceLookup.GetString(93624);
            this.limitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // limitTextBox
            // 
            this.limitTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.limitTextBox, "");
            this.helpProvider.SetHelpLink(this.limitTextBox, "");
            this.helpProvider.SetHelpTitle(this.limitTextBox, "");
            this.limitTextBox.Location = new System.Drawing.Point(615, 96);
            this.limitTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.limitTextBox.Name = ResourceLookup.GetString(93680);
            this.limitTextBox.Size = new System.Drawing.Size(80, 23);
            this.limitTextBox.TabIndex = 7;
            this.limitTextBox.TextChanged += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // customValueCheckBox
            // 
            this.customValueCheckBox.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.customValueCheckBox, 2);
            this.customValueCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.customValueCheckBox, "");
            this.helpProvider.SetHelpLink(this.customValueCheckBox, ResourceLookup.GetString(93706));
            this.helpProvider.SetHelpTitle(this.customValueCheckBox, "");
            this.customValueCheckBox.Location = new System.Drawing.Point(3, 159);
            this.customValueCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.customValueCheckBox.Name = ResourceLookup.GetString(93870);
            this.mainLayoutPanel.SetRowSpan(this.customValueCheckBox, 2);
            this.customValueCheckBox.Size = new System.Drawing.Size(319, 36);
            this.customValueCheckBox.TabIndex = 4;
            this.customValueCheckBox.Text = ResourceLookup.GetString(93890);
            this.customValueCheckBox.UseVisualStyleBackColor = true;
            this.customValueCheckBox.CheckedChanged += new System.EventHandler(this.OptionCheckBox_CheckedChanged);
            // 
            // dynamicCheckBox
            // 
            this.dynamicCheckBox.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.dynamicCheckBox, 3);
            this.dynamicCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.dynamicCheckBox, "");
            this.helpProvider.SetHelpLink(this.dynamicCheckBox, ResourceLookup.GetString(93998));
            this.helpProvider.SetHelpTitle(this.dynamicCheckBox, "");
            this.dynamicCheckBox.Location = new System.Drawing.Point(443, 4);
            this.dynamicCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.dynamicCheckBox.Name = ResourceLookup.GetString(94140);
            this.dynamicCheckBox.Size = new System.Drawing.Size(252, 24);
            this.dynamicCheckBox.TabIndex = 3;
            this.dynamicCheckBox.Text = ResourceLookup.GetString(94182);
            this.dynamicCheckBox.UseVisualStyleBackColor = true;
            this.dynamicCheckBox.CheckedChanged += new System.EventHandler(this.DynamicCheckBox_CheckedChanged);
            // 
            // loadingComboBox
            // 
            this.loadingComboBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left 
                       | System.Windows.Forms.AnchorStyles.Right;
            this.mainLayoutPanel.SetColumnSpan(this.loadingComboBox, 2);
            this.loadingComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.loadingComboBox.FormattingEnabled = true;
            this.helpProvider.SetHelpDescription(this.loadingComboBox, "");
            this.helpProvider.SetHelpLink(this.loadingComboBox, "");
            this.helpProvider.SetHelpTitle(this.loadingComboBox, "");
            this.loadingComboBox.Items.AddRange(new object[] {
        ResourceLookup.GetString(94224),
        ResourceLookup.GetString(94246),
        ResourceLookup.GetString(94268),
        ResourceLookup.GetString(94290),
        ResourceLookup.GetString(94312)});
            this.loadingComboBox.Location = new System.Drawing.Point(242, 4);
            this.loadingComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.loadingComboBox.Name = ResourceLookup.GetString(94336);
            this.loadingComboBox.Size = new System.Drawing.Size(166, 24);
            this.loadingComboBox.TabIndex = 1;
            this.loadingComboBox.SelectedIndexChanged += new System.EventHandler(this.LoadingComboBox_SelectedIndexChanged);
            // 
            // customValueTextBox
            // 
            this.customValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.customValueTextBox, "");
            this.helpProvider.SetHelpLink(this.customValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.customValueTextBox, "");
            this.customValueTextBox.Location = new System.Drawing.Point(328, 160);
            this.customValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.customValueTextBox.Name = ResourceLookup.GetString(94360);
            this.customValueTextBox.Size = new System.Drawing.Size(80, 23);
            this.customValueTextBox.TabIndex = 5;
            this.customValueTextBox.TextChanged += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // customValueButton
            // 
            this.customValueButton.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.customValueButton, 3);
            this.customValueButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.customValueButton, "");
            this.helpProvider.SetHelpLink(this.customValueButton, "");
            this.helpProvider.SetHelpTitle(this.customValueButton, "");
            this.customValueButton.Location = new System.Drawing.Point(443, 159);
            this.customValueButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.customValueButton.Name = ResourceLookup.GetString(94380);
            this.customValueButton.Size = new System.Drawing.Size(252, 26);
            this.customValueButton.TabIndex = 6;
            this.customValueButton.Text = ResourceLookup.GetString(94418);
            this.customValueButton.UseVisualStyleBackColor = true;
            this.customValueButton.Click += new System.EventHandler(this.CustomValueButton_Click);
            // 
            // loadingHelpLabel
            // 
            this.loadingHelpLabel.AutoSize = true;
            this.loadingHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.loadingHelpLabel, "");
            this.helpProvider.SetHelpLink(this.loadingHelpLabel, ResourceLookup.GetString(94466));
            this.helpProvider.SetHelpTitle(this.loadingHelpLabel, "");
            this.loadingHelpLabel.Location = new System.Drawing.Point(414, 0);
            this.loadingHelpLabel.Name = ResourceLookup.GetString(94626);
            this.loadingHelpLabel.Size = new System.Drawing.Size(23, 32);
            this.loadingHelpLabel.TabIndex = 8;
            this.loadingHelpLabel.Text = ResourceLookup.GetString(94656);
            this.loadingHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.loadingHelpLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // limitUnitLabel
            // 
            this.limitUnitLabel.AutoSize = true;
            this.limitUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.limitUnitLabel, "");
            this.helpProvider.SetHelpLink(this.limitUnitLabel, ResourceLookup.GetString(94666));
            this.helpProvider.SetHelpTitle(this.limitUnitLabel, "");
            this.limitUnitLabel.Location = new System.Drawing.Point(701, 92);
            this.limitUnitLabel.Name = ResourceLookup.GetString(94812);
            this.limitUnitLabel.Size = new System.Drawing.Size(25, 32);
            this.limitUnitLabel.TabIndex = 9;
            this.limitUnitLabel.Text = ResourceLookup.GetString(94846);
            this.limitUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.limitUnitLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // customValueHelpLabel
            // 
            this.customValueHelpLabel.AutoSize = true;
            this.customValueHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.customValueHelpLabel, "");
            this.helpProvider.SetHelpLink(this.customValueHelpLabel, ResourceLookup.GetString(94856));
            this.helpProvider.SetHelpTitle(this.customValueHelpLabel, "");
            this.customValueHelpLabel.Location = new System.Drawing.Point(414, 155);
            this.customValueHelpLabel.Name = ResourceLookup.GetString(95020);
            this.customValueHelpLabel.Size = new System.Drawing.Size(23, 34);
            this.customValueHelpLabel.TabIndex = 11;
            this.customValueHelpLabel.Text = ResourceLookup.GetString(95048);
            this.customValueHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.customValueHelpLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // pressureLabel
            // 
            this.pressureLabel.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.pressureLabel, 2);
            this.pressureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.pressureLabel, "");
            this.helpProvider.SetHelpLink(this.pressureLabel, ResourceLookup.GetString(95058));
            this.helpProvider.SetHelpTitle(this.pressureLabel, "");
            this.pressureLabel.Location = new System.Drawing.Point(443, 32);
            this.pressureLabel.Name = ResourceLookup.GetString(95218);
            this.pressureLabel.Size = new System.Drawing.Size(166, 29);
            this.pressureLabel.TabIndex = 19;
            this.pressureLabel.Text = ResourceLookup.GetString(95242);
            this.pressureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pressureTextBox
            // 
            this.pressureTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.pressureTextBox, "");
            this.helpProvider.SetHelpLink(this.pressureTextBox, "");
            this.helpProvider.SetHelpTitle(this.pressureTextBox, "");
            this.pressureTextBox.Location = new System.Drawing.Point(615, 35);
            this.pressureTextBox.Name = ResourceLookup.GetString(95286);
            this.pressureTextBox.Size = new System.Drawing.Size(80, 23);
            this.pressureTextBox.TabIndex = 20;
            this.pressureTextBox.TextChanged += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // axisLoadLabel
            // 
            this.axisLoadLabel.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.axisLoadLabel, 2);
            this.axisLoadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.axisLoadLabel, "");
            this.helpProvider.SetHelpLink(this.axisLoadLabel, ResourceLookup.GetString(95310));
            this.helpProvider.SetHelpTitle(this.axisLoadLabel, "");
            this.axisLoadLabel.Location = new System.Drawing.Point(3, 32);
            this.axisLoadLabel.Name = ResourceLookup.GetString(95470);
            this.axisLoadLabel.Size = new System.Drawing.Size(319, 29);
            this.axisLoadLabel.TabIndex = 21;
            this.axisLoadLabel.Text = ResourceLookup.GetString(95494);
            this.axisLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // axisLoadTextBox
            // 
            this.axisLoadTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.axisLoadTextBox, "");
            this.helpProvider.SetHelpLink(this.axisLoadTextBox, "");
            this.helpProvider.SetHelpTitle(this.axisLoadTextBox, "");
            this.axisLoadTextBox.Location = new System.Drawing.Point(328, 35);
            this.axisLoadTextBox.Name = ResourceLookup.GetString(95566);
            this.axisLoadTextBox.Size = new System.Drawing.Size(80, 23);
            this.axisLoadTextBox.TabIndex = 22;
            this.axisLoadTextBox.TextChanged += new System.EventHandler(this.AxisLoadTextBox_TextChanged);
            // 
            // pressureUnitLabel
            // 
            this.pressureUnitLabel.AutoSize = true;
            this.pressureUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.pressureUnitLabel, "");
            this.helpProvider.SetHelpLink(this.pressureUnitLabel, ResourceLookup.GetString(95590));
            this.helpProvider.SetHelpTitle(this.pressureUnitLabel, "");
            this.pressureUnitLabel.Location = new System.Drawing.Point(701, 32);
            this.pressureUnitLabel.Name = ResourceLookup.GetString(95736);
            this.pressureUnitLabel.Size = new System.Drawing.Size(25, 29);
            this.pressureUnitLabel.TabIndex = 23;
            this.pressureUnitLabel.Text = ResourceLookup.GetString(95768);
            this.pressureUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pressureUnitLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // axisLoadHelpLabel
            // 
            this.axisLoadHelpLabel.AutoSize = true;
            this.axisLoadHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.axisLoadHelpLabel, "");
            this.helpProvider.SetHelpLink(this.axisLoadHelpLabel, ResourceLookup.GetString(95778));
            this.helpProvider.SetHelpTitle(this.axisLoadHelpLabel, "");
            this.axisLoadHelpLabel.Location = new System.Drawing.Point(414, 32);
            this.axisLoadHelpLabel.Name = ResourceLookup.GetString(95934);
            this.axisLoadHelpLabel.Size = new System.Drawing.Size(23, 29);
            this.axisLoadHelpLabel.TabIndex = 24;
            this.axisLoadHelpLabel.Text = ResourceLookup.GetString(95966);
            this.axisLoadHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.axisLoadHelpLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // customValueUnitLabel
            // 
            this.customValueUnitLabel.AutoSize = true;
            this.customValueUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.customValueUnitLabel, "");
            this.helpProvider.SetHelpLink(this.customValueUnitLabel, ResourceLookup.GetString(95976));
            this.helpProvider.SetHelpTitle(this.customValueUnitLabel, "");
            this.customValueUnitLabel.Location = new System.Drawing.Point(701, 155);
            this.customValueUnitLabel.Name = ResourceLookup.GetString(96116);
            this.customValueUnitLabel.Size = new System.Drawing.Size(25, 34);
            this.customValueUnitLabel.TabIndex = 25;
            this.customValueUnitLabel.Text = ResourceLookup.GetString(96152);
            this.customValueUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.customValueUnitLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // dynamicUnitLabel
            // 
            this.dynamicUnitLabel.AutoSize = true;
            this.dynamicUnitLabel.Dock = System.Windows.Forms.DockStyle.Left;
            this.helpProvider.SetHelpDescription(this.dynamicUnitLabel, "");
            this.helpProvider.SetHelpLink(this.dynamicUnitLabel, ResourceLookup.GetString(96162));
            this.helpProvider.SetHelpTitle(this.dynamicUnitLabel, "");
            this.dynamicUnitLabel.Location = new System.Drawing.Point(701, 0);
            this.dynamicUnitLabel.Name = ResourceLookup.GetString(96304);
            this.dynamicUnitLabel.Size = new System.Drawing.Size(23, 32);
            this.dynamicUnitLabel.TabIndex = 26;
            this.dynamicUnitLabel.Text = ResourceLookup.GetString(96346);
            this.dynamicUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dynamicUnitLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // tableValueCheckBox
            // 
            this.tableValueCheckBox.AutoSize = true;
            this.mainLayoutPanel.SetColumnSpan(this.tableValueCheckBox, 5);
            this.helpProvider.SetHelpDescription(this.tableValueCheckBox, "");
            this.helpProvider.SetHelpLink(this.tableValueCheckBox, ResourceLookup.GetString(96356));
            this.helpProvider.SetHelpTitle(this.tableValueCheckBox, "");
            this.tableValueCheckBox.Location = new System.Drawing.Point(3, 127);
            this.tableValueCheckBox.Name = ResourceLookup.GetString(96524);
            this.tableValueCheckBox.Size = new System.Drawing.Size(515, 20);
            this.tableValueCheckBox.TabIndex = 35;
            this.tableValueCheckBox.Text = ResourceLookup.GetString(96552);
            this.tableValueCheckBox.UseVisualStyleBackColor = true;
            this.tableValueCheckBox.CheckedChanged += new System.EventHandler(this.TableValueCheckBox_CheckedChanged);
            // 
            // factorsGroupBox
            // 
            this.factorsGroupBox.Controls.Add(this.tableGroupBox);
            this.factorsGroupBox.Controls.Add(this.userValueLayoutPanel);
            this.factorsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.factorsGroupBox, "");
            this.helpProvider.SetHelpLink(this.factorsGroupBox, "");
            this.helpProvider.SetHelpTitle(this.factorsGroupBox, "");
            this.factorsGroupBox.Location = new System.Drawing.Point(0, 199);
            this.factorsGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.factorsGroupBox.Name = ResourceLookup.GetString(96702);
            this.factorsGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.factorsGroupBox.Size = new System.Drawing.Size(729, 263);
            this.factorsGroupBox.TabIndex = 10;
            this.factorsGroupBox.TabStop = false;
            // 
            // tableGroupBox
            // 
            this.tableGroupBox.Controls.Add(this.reductionFactorEditor);
            this.tableGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.tableGroupBox, "");
            this.helpProvider.SetHelpLink(this.tableGroupBox, "");
            this.helpProvider.SetHelpTitle(this.tableGroupBox, "");
            this.tableGroupBox.Location = new System.Drawing.Point(3, 65);
            this.tableGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableGroupBox.Name = ResourceLookup.GetString(96714);
            this.tableGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tableGroupBox.Size = new System.Drawing.Size(723, 194);
            this.tableGroupBox.TabIndex = 8;
            this.tableGroupBox.TabStop = false;
            this.tableGroupBox.Text = ResourceLookup.GetString(96734);
            // 
            // reductionFactorEditor
            // 
            this.reductionFactorEditor.SetSaveAction(null);
            this.reductionFactorEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.reductionFactorEditor.SetFactorNameProvider(null);
            this.helpProvider.SetHelpDescription(this.reductionFactorEditor, "");
            this.helpProvider.SetHelpLink(this.reductionFactorEditor, ResourceLookup.GetString(96900));
            this.helpProvider.SetHelpTitle(this.reductionFactorEditor, "");
            this.reductionFactorEditor.Location = new System.Drawing.Point(3, 20);
            this.reductionFactorEditor.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.reductionFactorEditor.Name = ResourceLookup.GetString(97050);
            this.reductionFactorEditor.Size = new System.Drawing.Size(717, 170);
            this.reductionFactorEditor.TabIndex = 0;
            this.reductionFactorEditor.Changed += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // userValueLayoutPanel
            // 
            this.userValueLayoutPanel.ColumnCount = 6;
            this.userValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
            this.userValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.userValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.userValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
            this.userValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.userValueLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.userValueLayoutPanel.Controls.Add(this.userValueTextBox, 1, 0);
            this.userValueLayoutPanel.Controls.Add(this.userCountTextBox, 4, 0);
            this.userValueLayoutPanel.Controls.Add(this.userValueCheckBox, 0, 0);
            this.userValueLayoutPanel.Controls.Add(this.userCountLabel, 3, 0);
            this.userValueLayoutPanel.Controls.Add(this.userValueHelpLabel, 2, 0);
            this.userValueLayoutPanel.Controls.Add(this.userCountUnitLabel, 5, 0);
            this.userValueLayoutPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.helpProvider.SetHelpDescription(this.userValueLayoutPanel, "");
            this.helpProvider.SetHelpLink(this.userValueLayoutPanel, "");
            this.helpProvider.SetHelpTitle(this.userValueLayoutPanel, "");
            this.userValueLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this.userValueLayoutPanel.Name = ResourceLookup.GetString(97102);
            this.userValueLayoutPanel.RowCount = 1;
            this.userValueLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.userValueLayoutPanel.Size = new System.Drawing.Size(723, 45);
            this.userValueLayoutPanel.TabIndex = 9;
            // 
            // userValueTextBox
            // 
            this.userValueTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.userValueTextBox, "");
            this.helpProvider.SetHelpLink(this.userValueTextBox, "");
            this.helpProvider.SetHelpTitle(this.userValueTextBox, "");
            this.userValueTextBox.Location = new System.Drawing.Point(322, 11);
            this.userValueTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userValueTextBox.Name = ResourceLookup.GetString(97140);
            this.userValueTextBox.Size = new System.Drawing.Size(93, 23);
            this.userValueTextBox.TabIndex = 1;
            this.userValueTextBox.TextChanged += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // userCountTextBox
            // 
            this.userCountTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.helpProvider.SetHelpDescription(this.userCountTextBox, "");
            this.helpProvider.SetHelpLink(this.userCountTextBox, "");
            this.helpProvider.SetHelpTitle(this.userCountTextBox, "");
            this.userCountTextBox.Location = new System.Drawing.Point(596, 11);
            this.userCountTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userCountTextBox.Name = ResourceLookup.GetString(97152);
            this.userCountTextBox.Size = new System.Drawing.Size(93, 23);
            this.userCountTextBox.TabIndex = 5;
            this.userCountTextBox.TextChanged += new System.EventHandler(this.ValueTextBox_TextChanged);
            // 
            // userValueCheckBox
            // 
            this.userValueCheckBox.AutoSize = true;
            this.userValueCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.userValueCheckBox, "");
            this.helpProvider.SetHelpLink(this.userValueCheckBox, ResourceLookup.GetString(97162));
            this.helpProvider.SetHelpTitle(this.userValueCheckBox, ResourceLookup.GetString(97326));
            this.userValueCheckBox.Location = new System.Drawing.Point(3, 4);
            this.userValueCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.userValueCheckBox.Name = ResourceLookup.GetString(97380);
            this.userValueCheckBox.Size = new System.Drawing.Size(313, 37);
            this.userValueCheckBox.TabIndex = 0;
            this.userValueCheckBox.Text = ResourceLookup.GetString(97392);
            this.userValueCheckBox.UseVisualStyleBackColor = true;
            this.userValueCheckBox.CheckedChanged += new System.EventHandler(this.OptionCheckBox_CheckedChanged);
            // 
            // userCountLabel
            // 
            this.userCountLabel.AutoSize = true;
            this.userCountLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.userCountLabel, "");
            this.helpProvider.SetHelpLink(this.userCountLabel, ResourceLookup.GetString(97512));
            this.helpProvider.SetHelpTitle(this.userCountLabel, "");
            this.userCountLabel.Location = new System.Drawing.Point(450, 0);
            this.userCountLabel.Name = ResourceLookup.GetString(97674);
            this.userCountLabel.Size = new System.Drawing.Size(140, 45);
            this.userCountLabel.TabIndex = 4;
            this.userCountLabel.Text = ResourceLookup.GetString(97684);
            this.userCountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userValueHelpLabel
            // 
            this.userValueHelpLabel.AutoSize = true;
            this.userValueHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.userValueHelpLabel, "");
            this.helpProvider.SetHelpLink(this.userValueHelpLabel, ResourceLookup.GetString(97760));
            this.helpProvider.SetHelpTitle(this.userValueHelpLabel, "");
            this.userValueHelpLabel.Location = new System.Drawing.Point(421, 0);
            this.userValueHelpLabel.Name = ResourceLookup.GetString(97924);
            this.userValueHelpLabel.Size = new System.Drawing.Size(23, 45);
            this.userValueHelpLabel.TabIndex = 6;
            this.userValueHelpLabel.Text = ResourceLookup.GetString(97944);
            this.userValueHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userValueHelpLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // userCountUnitLabel
            // 
            this.userCountUnitLabel.AutoSize = true;
            this.userCountUnitLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.helpProvider.SetHelpDescription(this.userCountUnitLabel, "");
            this.helpProvider.SetHelpLink(this.userCountUnitLabel, ResourceLookup.GetString(97954));
            this.helpProvider.SetHelpTitle(this.userCountUnitLabel, "");
            this.userCountUnitLabel.Location = new System.Drawing.Point(695, 0);
            this.userCountUnitLabel.Name = ResourceLookup.GetString(98116);
            this.userCountUnitLabel.Size = new System.Drawing.Size(25, 45);
            this.userCountUnitLabel.TabIndex = 7;
            this.userCountUnitLabel.Text = ResourceLookup.GetString(98134);
            this.userCountUnitLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.userCountUnitLabel.Click += new System.EventHandler(this.HelpLabel_Click);
            // 
            // helpProvider
            // 
            this.helpProvider.BasePath = "";
            // 
            // LoadingEditorPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.factorsGroupBox);
            this.Controls.Add(this.mainLayoutPanel);
            this.helpProvider.SetHelpDescription(this, "");
            this.helpProvider.SetHelpLink(this, "");
            this.helpProvider.SetHelpTitle(this, "");
            this.Name = ResourceLookup.GetString(98144);
            this.mainLayoutPanel.ResumeLayout(false);
            this.mainLayoutPanel.PerformLayout();
            this.factorsGroupBox.ResumeLayout(false);
            this.tableGroupBox.ResumeLayout(false);
            this.userValueLayoutPanel.ResumeLayout(false);
            this.userValueLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Formats a factor's value to 4 digits from the current road bed type and loadingQ;
        /// returns null when either is unknown, so nothing is computed on partial input.
        /// </summary>
        private string GetReductionFactorText(ReductionFactor factor)
        {
            string result;

            bool known = this.loadingQ.HasValue && this.roadBedType.HasValue;
            if (known)
            {
                result = ValueConverter.FloatToStr(GostP71404_2024LoadingCalculation.GetReductionFactorValue(factor, this.roadBedType.Value,
                                                                                                            this.loadingQ.Value), 4);
            }
            else
            {
                result = null;
            }
            return
                result;
        }

        /// <summary>
        /// Appends a factor set to the collection held by the solution module and refreshes the
        /// module so that its other users see the addition.
        /// </summary>
        private void AddReductionFactors(ReductionFactors factors)
        {
            CalculationSessionVariant variant = this.GetDocument() as CalculationSessionVariant;
            if (variant != null)
            {
                SolutionBase.SolutionModule module = variant.GetSolution().CreateModule(ResourceLookup.GetString(98204));

                RoadBedCollection<ReductionFactors> collection =
                    module.GetObject<RoadBedCollection<ReductionFactors>>();
                collection.Add(factors);

                module.Refresh();
            }
        }

        /// <summary>
        /// Predicate for EnumerateStoredFrames in DoActivate, which selects calculation editors to
        /// commit.
        /// </summary>
        private static bool IsCalculationEditor(ManagedForm form)
        {
            bool result = form is CalculationEditorForm;
            return result;
        }

        /// <summary>
        /// Predicate for the custom value button, which selects only general calculation editors to
        /// commit.
        /// </summary>
        private static bool IsGeneralCalculationEditor(ManagedForm form)
        {
            bool result = form is GeneralCalculationEditor;
            return result;
        }

        /// <summary>
        /// Combo entry wrapping a loading; a null LoadingValue marks the custom entry that
        /// FillLoadings always places last.
        /// </summary>
        private struct LoadingItem
        {
            public Loading LoadingValue;

            /// <summary>
            /// Supplies the combo's display text: the loading name, or a fixed resource text for
            /// the custom entry.
            /// </summary>
            public override string ToString()
            {
                string result;

                bool custom = this.LoadingValue == null;
                if (custom)
                {
                    result = RoadBed.Properties.Resources.sOtherLoading;
                }
                else
                {
                    result = this.LoadingValue.Name;
                }
                return
                    result;
            }
        }
    }
}
