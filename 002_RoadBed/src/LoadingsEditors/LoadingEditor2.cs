/*
 * Edits the loading settings of a road-bed general calculation stored in the document. DoInit
 * reads keyed values from the GeneralCalculation into the controls, and DoCommit writes them back
 * under the same keys, removing a key whenever its box does not parse. The loading combo box lists
 * the loadings from two collections and ends with an entry whose loading is null; selecting that
 * entry makes the manual P/Q boxes editable. _roadBedType and _safetyFactor are refreshed on
 * activation and on selection or text changes, and they feed GetReductionFactorText and the
 * warnings in the reduction-factor grid. UpdateControlsEnabled is rerun after every state change
 * so the read-only states follow the combo box and the two method check boxes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CalculationSolutions2;
using db;
using Forms;
using GeneralCalculationEditors;
using LayerSolver;
using LoadingDialogs;
using Messages;
using ReductionFactorUi2;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using Solutions3;

namespace LoadingsEditors
{
    internal class LoadingEditor2 : ManagedForm
    {
        /// <summary>
        /// Load value used by GetReductionFactorText. It is null whenever the road-bed type is
        /// unknown, so no factor text is produced then.
        /// </summary>
        private double? _safetyFactor;
        /// <summary>
        /// Assigned only in DoActivate when the calculation holds a road-bed type, and never
        /// cleared, so a value read earlier is kept if a later lookup fails.
        /// </summary>
        private RoadBedType? _roadBedType;
        /// <summary>
        /// Set by the change handlers and combined with the text-box and grid dirty states in
        /// DoGetModified.
        /// </summary>
        private bool _modified;
        private System.ComponentModel.IContainer _components;
        private TableLayoutPanel _tlpMain;
        private Label _lLoading;
        private Label _lFirstPass;
        private TextBox _tbFirstPass;
        private CheckBox _chkAlternativeMethod;
        private CheckBox _chkIsNp;
        private ComboBox _cbLoading;
        private TextBox _tbSafetyFactor;
        private fq.ClickableLabel _hlLoading;
        private fq.ClickableLabel _hlFirstPass;
        private fq.ClickableLabel _hlSafetyFactor;
        private Label _lQ;
        private TextBox _tbQ;
        private Label _lfQ;
        private TextBox _tbfQ;
        private fq.ClickableLabel _hlQ;
        private fq.ClickableLabel _hlfQ;
        private fq.ClickableLabel _hlSafetyFactorCalculation;
        private fq.ClickableLabel _hlIsNp;
        private GroupBox _gbMain;
        private GroupBox _gbReductionFactor;
        private TableLayoutPanel _tlpThickness;
        private TextBox _tbZ;
        private TextBox _tbDdynamic;
        private CheckBox _chkPlainBase;
        private Label _lDdynamic;
        private fq.ClickableLabel _hlZ;
        private fq.ClickableLabel _hlDdynamic;
        private HelpTooltips.HelpProvider _helpProvider;
        private Button _bSafetyFactorCalculation;
        private Label _lVoids;
        private fq.ClickableLabel _hlVoids;
        private TextBox _tbVoids;
        private fq.ClickableLabel _hlr2p;
        private TextBox _tbr2p;
        private Label _lr2p;
        private ReductionFactorEditor _dgvDamage2;

        /// <summary>
        /// Combo box entry wrapping one loading. An entry with null loadingData stands for the
        /// user-entered loading, and FillComboBoxLoadings always adds it last.
        /// </summary>
        private struct LoadingItem
        {
            public RoadBed.Calculations.Loadings.Loading loadingData;

            /// <summary>
            /// Display text for the combo box: the resource text for the user entry, otherwise the
            /// loading's name.
            /// </summary>
            public override string ToString()
            {
                if (loadingData == null)
                    return Resources.sOtherLoading;
                return loadingData.Name;
            }
        }

        /// <summary>
        /// Recomputes _safetyFactor: Q of the selected catalog loading, else the parsed fQ box, and
        /// null when the road-bed type is unknown. The grid warnings are then refreshed so they use
        /// the new value.
        /// </summary>
        private void ActualizeSafetyFactor()
        {
            _safetyFactor = null;
            Loading loading = null;
            if (_cbLoading.SelectedItem != null)
            {
                // SelectedItem is unboxed into a copy of the struct; only its loadingData
                // reference is read.
                loading = ((LoadingItem)_cbLoading.SelectedItem).loadingData;
            }
            if (loading != null && _roadBedType.HasValue)
            {
                _safetyFactor = loading.Q;
            }
            else
            {
                if (_roadBedType.HasValue)
                {
                    // StrToFloatNullable is used so that an empty or unparsable box gives null
                    // rather than a number.
                    _safetyFactor = ValueConverter.StrToFloatNullable(_tbfQ.Text);
                }
            }
            if (!_roadBedType.HasValue)
            {
                _safetyFactor = null;
            }
            _dgvDamage2.RefreshWarnings();
        }

        /// <summary>
        /// Rebuilds the combo box as loadings1, then loadings2, then the stored loading if neither
        /// collection contains its handle, then the null user entry. Handles are compared
        /// case-insensitively, and a later match overwrites an earlier one. Example: with 2 and 3
        /// items and a match at loadings2[1], index 1+2=3 is selected. With no match, the stored
        /// loading goes at 5 and the user entry at 6. When select is true the user entry is chosen
        /// instead. When loading is null and select is false, nothing is selected (-1).
        /// </summary>
        private void FillComboBoxLoadings(RoadBed.FoundationClasses.RoadBedCollection<Loading> loadings1, RoadBed.FoundationClasses.RoadBedCollection<Loading> loadings2, RoadBed.Calculations.Loadings.Loading loading, bool select)
        {
            // BeginUpdate/EndUpdate in try/finally keep the list from redrawing during the
            // rebuild, even if an add throws.
            _cbLoading.BeginUpdate();
            try
            {
                _cbLoading.Items.Clear();
                int indexSelected = -1;
                for (int i = 0; i < loadings1.Count; i++)
                {
                    Loading l = loadings1[i];
                    _cbLoading.Items.Add(
                        new LoadingItem
                        {
                            loadingData = l
                        }
                    );
                    if (loading != null)
                    {
                        if (l.Handle.Equals(loading.Handle, StringComparison.InvariantCultureIgnoreCase))
                            indexSelected = i;
                    }
                }
                for (int i = 0; i < loadings2.Count; i++)
                {
                    Loading l = loadings2[i];
                    _cbLoading.Items.Add(
                        new LoadingItem
                        {
                            loadingData = l
                        }
                    );
                    if (loading != null)
                    {
                        if (l.Handle.Equals(loading.Handle, StringComparison.InvariantCultureIgnoreCase))
                            indexSelected = i + loadings1.Count;
                    }
                }
                if ((indexSelected < 0) && (loading != null))
                {
                    indexSelected = _cbLoading.Items.Count;
                    _cbLoading.Items.Add(
                        new LoadingItem
                        {
                            loadingData = loading
                        }
                    );
                }
                // Items.Count here is the index the user entry is about to take, because it is
                // added on the next step.
                if (select)
                    indexSelected = _cbLoading.Items.Count;
                _cbLoading.Items.Add(
                    new LoadingItem
                    {
                        loadingData = null
                    }
                );
                // Setting SelectedIndex raises SelectedIndexChanged, which marks the form
                // modified. DoInit resets the flag afterwards.
                _cbLoading.SelectedIndex = indexSelected;
            }
            finally
            {
                _cbLoading.EndUpdate();
            }
        }

        /// <summary>
        /// Applies the editing rules. P and Q are editable only while the user entry is selected.
        /// The alternative-method box makes the safety-factor box and the calculation button active
        /// and disables the plain-base branch. Otherwise the plain-base box decides whether Z or
        /// the reduction-factor grid is editable.
        /// </summary>
        private void UpdateControlsEnabled()
        {
            // No selection is treated like a catalog loading, so the manual fields stay read-only.
            if ((_cbLoading.SelectedItem == null) || (((LoadingItem)_cbLoading.SelectedItem).loadingData != null))
            {
                _lQ.Enabled = false;
                _tbQ.ReadOnly = true;
                _lfQ.Enabled = false;
                _tbfQ.ReadOnly = true;
            }
            else
            {
                _lQ.Enabled = true;
                _tbQ.ReadOnly = false;
                _lfQ.Enabled = true;
                _tbfQ.ReadOnly = false;
            }
            // The plain-base check box text and help are reset from resources on every call,
            // replacing the designer text.
            _chkPlainBase.Text = Resources.sRoadBedUserNpComboBoxText;
            _helpProvider.SetHelpDescription(_chkPlainBase, Resources.sRoadBedUserNpHelpDescription);
            _helpProvider.SetHelpTitle(_chkPlainBase, Resources.sRoadBedUserNpHelpTitle);
            _chkAlternativeMethod.Enabled = true;
            if (_chkAlternativeMethod.Checked)
            {
                _tbSafetyFactor.ReadOnly = false;
                _bSafetyFactorCalculation.Enabled = true;
                _chkPlainBase.Enabled = false;
                _tbZ.ReadOnly = true;
                _gbReductionFactor.Enabled = false;
                _lDdynamic.Enabled = false;
                _tbDdynamic.ReadOnly = true;
                _dgvDamage2.Enabled = false;
            }
            else
            {
                _tbSafetyFactor.ReadOnly = true;
                _bSafetyFactorCalculation.Enabled = false;
                _chkPlainBase.Enabled = true;
                _lDdynamic.Enabled = true;
                _tbDdynamic.ReadOnly = false;
                if (_chkPlainBase.Checked)
                {
                    _tbZ.ReadOnly = false;
                    _gbReductionFactor.Enabled = false;
                    _dgvDamage2.Enabled = false;
                }
                else
                {
                    _tbZ.ReadOnly = true;
                    _gbReductionFactor.Enabled = true;
                    _dgvDamage2.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Before reading the road-bed type, commits every other stored GeneralCommand frame so the
        /// calculation holds their latest values. If a commit fails, that frame is restored and
        /// this method returns without refreshing the safety factor or the controls.
        /// </summary>
        protected override void DoActivate()
        {
            base.DoActivate();
            foreach (ManagedForm frame in EnumerateStoredFrames(f => f is GeneralCommand))
            {
                if (!ReferenceEquals(frame, this))
                {
                    if (!frame.Commit())
                    {
                        RestoreStoredFrame(frame);
                        return;
                    }
                }
            }
            CalculationSolution document = GetDocument() as CalculationSolution;
            if (document != null)
            {
                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
                if (calculation != null)
                {
                    if (calculation.TryGetValue<RoadBedType>(RoadBed.Calculations.General.Names.RoadBedType, out RoadBedType roadBedType))
                    {
                        _roadBedType = roadBedType;
                    }
                }
            }
            // The safety factor is recomputed before the enabled states are set, because it
            // depends on the road-bed type just read.
            ActualizeSafetyFactor();
            UpdateControlsEnabled();
        }

        /// <summary>
        /// Loads the control values from the GeneralCalculation. This needs the calculation, both
        /// reduction-factor collections and loadings1; if any is null the controls keep their
        /// current contents. A missing numeric key leaves its box empty.
        /// </summary>
        protected override void DoInit()
        {
            CalculationSolution document = GetDocument() as CalculationSolution;
            if (document != null)
            {
                RoadBed.FoundationClasses.RoadBedCollection<Loading> loadings1 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.Loadings1Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<Loading>>();
                RoadBed.FoundationClasses.RoadBedCollection<Loading> loadings2 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.Loadings2Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<Loading>>();
                RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> reductionFactors1 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.ReductionFactors1Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors>>();
                RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> reductionFactors2 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.ReductionFactors2Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors>>();

                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
                if ((calculation != null) && (reductionFactors1 != null) && (reductionFactors2 != null) && (loadings1 != null))
                {
                    // LoadingOptions is a bit set; each check box reflects one flag.
                    if (calculation.TryGetValue<RoadBed.Calculations.General.LoadingOptions>("LoadingOptions", out RoadBed.Calculations.General.LoadingOptions options))
                    {
                        _chkIsNp.Checked = (options & RoadBed.Calculations.General.LoadingOptions.Rename) == RoadBed.Calculations.General.LoadingOptions.Rename;
                        _chkAlternativeMethod.Checked = (options & RoadBed.Calculations.General.LoadingOptions.AlternativeMethod) == RoadBed.Calculations.General.LoadingOptions.AlternativeMethod;
                        _chkPlainBase.Checked = (options & RoadBed.Calculations.General.LoadingOptions.PlainBase) == RoadBed.Calculations.General.LoadingOptions.PlainBase;
                    }
                    else
                    {
                        _chkIsNp.Checked = false;
                        _chkAlternativeMethod.Checked = false;
                        _chkPlainBase.Checked = false;
                    }
                    // The Standard flag is what DoCommit stores when the user entry was selected.
                    // Passing it as select reselects that entry on reload.
                    bool select = (options & RoadBed.Calculations.General.LoadingOptions.Standard) == RoadBed.Calculations.General.LoadingOptions.Standard;
                    if (!calculation.TryGetValue<Loading>("Loading", out Loading loading))
                    {
                        loading = null;
                    }
                    FillComboBoxLoadings(loadings1, loadings2, loading, select);
                    if (calculation.TryGetValue<double>("P", out double p))
                    {
                        _tbQ.Text = ValueConverter.FloatToStr(p);
                    }
                    else
                    {
                        _tbQ.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>("fQ", out double fQ))
                    {
                        _tbfQ.Text = ValueConverter.FloatToStr(fQ);
                    }
                    else
                    {
                        _tbfQ.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>("SafetyFactor", out double safetyFactor))
                    {
                        _tbSafetyFactor.Text = ValueConverter.FloatToStr(safetyFactor);
                    }
                    else
                    {
                        _tbSafetyFactor.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>("Z", out double z))
                    {
                        _tbZ.Text = ValueConverter.FloatToStr(z);
                    }
                    else
                    {
                        _tbZ.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<double>("r2p", out double r2p))
                    {
                        _tbr2p.Text = ValueConverter.FloatToStr(r2p);
                    }
                    else
                    {
                        _tbr2p.Text = string.Empty;
                    }
                    // Ddynamic, VoidsCount and FirstPass are stored as integers; the other boxes
                    // hold doubles formatted by ValueConverter.
                    if (calculation.TryGetValue<int>("Ddynamic", out int dynamic))
                    {
                        _tbDdynamic.Text = dynamic.ToString();
                    }
                    else
                    {
                        _tbDdynamic.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<int>("VoidsCount", out int voidsCount))
                    {
                        _tbVoids.Text = voidsCount.ToString();
                    }
                    else
                    {
                        _tbVoids.Text = string.Empty;
                    }
                    if (calculation.TryGetValue<int>("FirstPass", out int firstPass))
                    {
                        _tbFirstPass.Text = firstPass.ToString();
                    }
                    else
                    {
                        _tbFirstPass.Text = string.Empty;
                    }
                    // A missing Layers2 becomes an empty string, while a missing Intensity2 stays
                    // null. Both are handed to the grid with the reduction-factor sets.
                    if (!calculation.TryGetValue<string>("Layers2", out string text))
                    {
                        text = string.Empty;
                    }

                    if (!calculation.TryGetValue<IList<RoadBed.Calculations.Loadings.IntensityValue>>("Intensity2", out IList<RoadBed.Calculations.Loadings.IntensityValue> intensity2))
                    {
                        intensity2 = null;
                    }

                    _dgvDamage2.LoadFactorSets(reductionFactors1, reductionFactors2, text, intensity2, true);
                }
            }
            // Cleared last because the check box, combo and text assignments above raise handlers
            // that set _modified.
            _modified = false;
            UpdateControlsEnabled();
        }

        /// <summary>
        /// Writes the controls back to the calculation and invalidates the document. It returns
        /// false only when there is no document or calculation. The options are rebuilt from None,
        /// so flags not set here are dropped.
        /// </summary>
        protected override bool DoCommit()
        {
            CalculationSolution document = GetDocument() as CalculationSolution;
            if (document != null)
            {
                GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);

                if (calculation != null)
                {
                    RoadBed.Calculations.General.LoadingOptions options = RoadBed.Calculations.General.LoadingOptions.None;
                    // Three cases: the user entry removes Loading and sets Standard; a catalog
                    // loading is stored; no selection removes Loading without Standard.
                    if (_cbLoading.SelectedIndex >= 0)
                    {
                        LoadingItem slot = (LoadingItem)_cbLoading.SelectedItem;
                        if (slot.loadingData == null)
                        {
                            calculation.RemoveValue("Loading");
                            options |= RoadBed.Calculations.General.LoadingOptions.Standard;
                        }
                        else
                        {
                            calculation.AppendValue("Loading", slot.loadingData);
                        }
                    }
                    else
                    {
                        calculation.RemoveValue("Loading");
                    }
                    if (_chkIsNp.Checked)
                    {
                        options |= RoadBed.Calculations.General.LoadingOptions.Rename;
                    }
                    if (_chkAlternativeMethod.Checked)
                    {
                        options |= RoadBed.Calculations.General.LoadingOptions.AlternativeMethod;
                    }
                    if (_chkPlainBase.Checked)
                    {
                        options |= RoadBed.Calculations.General.LoadingOptions.PlainBase;
                    }
                    calculation.AppendValue("LoadingOptions", options);
                    // Each box follows the same rule: a parsed value is stored, and an empty or
                    // unparsable box removes the key, so clearing a box deletes the value.
                    if (ValueConverter.TryStrToFloat(_tbQ.Text, out double f))
                    {
                        calculation.AppendValue("P", f);
                    }
                    else
                    {
                        calculation.RemoveValue("P");
                    }
                    if (ValueConverter.TryStrToFloat(_tbfQ.Text, out f))
                    {
                        calculation.AppendValue("fQ", f);
                    }
                    else
                    {
                        calculation.RemoveValue("fQ");
                    }
                    if (ValueConverter.TryStrToFloat(_tbSafetyFactor.Text, out f))
                    {
                        calculation.AppendValue("SafetyFactor", f);
                    }
                    else
                    {
                        calculation.RemoveValue("SafetyFactor");
                    }
                    if (ValueConverter.TryStrToFloat(_tbSafetyFactor.Text, out f))
                    {
                        calculation.AppendValue("SafetyFactor", f);
                    }
                    else
                    {
                        calculation.RemoveValue("SafetyFactor");
                    }
                    if (ValueConverter.TryStrToFloat(_tbZ.Text, out f))
                    {
                        calculation.AppendValue("Z", f);
                    }
                    else
                    {
                        calculation.RemoveValue("Z");
                    }
                    if (ValueConverter.TryStrToFloat(_tbr2p.Text, out f))
                    {
                        calculation.AppendValue("r2p", f);
                    }
                    else
                    {
                        calculation.RemoveValue("r2p");
                    }
                    // int.TryParse uses the current culture and rejects decimal text such as
                    // "2.5", which then removes the key.
                    if (int.TryParse(_tbDdynamic.Text, out int i))
                    {
                        calculation.AppendValue("Ddynamic", i);
                    }
                    else
                    {
                        calculation.RemoveValue("Ddynamic");
                    }
                    if (int.TryParse(_tbVoids.Text, out i))
                    {
                        calculation.AppendValue("VoidsCount", i);
                    }
                    else
                    {
                        calculation.RemoveValue("VoidsCount");
                    }
                    if (int.TryParse(_tbFirstPass.Text, out i))
                    {
                        calculation.AppendValue("FirstPass", i);
                    }
                    else
                    {
                        calculation.RemoveValue("FirstPass");
                    }
                    // A null intensity list from the grid removes both grid keys together, so
                    // Layers2 and Intensity2 are either both present or both absent.
                    _dgvDamage2.ReadFactorSet(out IList<RoadBed.Calculations.Loadings.IntensityValue> intensityValues, out string layers);
                    if (intensityValues == null)
                    {
                        calculation.RemoveValue("Layers2");
                        calculation.RemoveValue("Intensity2");
                    }
                    else
                    {
                        calculation.AppendValue("Intensity2", intensityValues);
                        calculation.AppendValue("Layers2", layers);
                    }
                    document.Invalidate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The form counts as modified if a handler set the flag, the grid reports unsaved edits,
        /// or any text box is flagged as changed.
        /// </summary>
        protected override bool DoGetModified()
        {
            if (_modified || _dgvDamage2.GetIsDirty())
            {
                return true;
            }
            return ManagedForm.HasModifiedTextBoxes(this);
        }

        /// <summary>
        /// Resets the text-box flags too, so DoGetModified does not report an old edit after a
        /// save.
        /// </summary>
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            ManagedForm.ClearModifiedFlags(this);
            _modified = value;
        }

        /// <summary>
        /// A new selection can switch between catalog and manual load values, so both the safety
        /// factor and the editable fields are recomputed.
        /// </summary>
        private void _cbLoading_SelectedIndexChanged(object sender, EventArgs e)
        {
            _modified = true;
            ActualizeSafetyFactor();
            UpdateControlsEnabled();
        }

        /// <summary>
        /// Also wired to the alternative-method check box, so toggling either box reruns the
        /// enabling rules.
        /// </summary>
        private void _chkPlainBase_CheckedChanged(object sender, EventArgs e)
        {
            _modified = true;
            UpdateControlsEnabled();
        }

        /// <summary>
        /// Opens the loading value dialog to pick a safety factor. It first commits the stored
        /// GeneralCalculationEditor frames; the first failure restores that frame and stops. It
        /// then requires a selection, a RoadBedType and a UserSafetyFactor in the calculation,
        /// showing an error for the first one missing.
        /// </summary>
        private void _bSafetyFactorCalculation_Click(object sender, EventArgs e)
        {
            foreach (ManagedForm frame in EnumerateStoredFrames(f => f is GeneralCalculationEditor))
            {
                if (!frame.Commit())
                {
                    RestoreStoredFrame(frame);
                    return;
                }
            }
            if (_cbLoading.SelectedIndex < 0)
            {
                MessageBoxes.ShowMessageWithOptions(Resources.sLoadingNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                LoadingItem slot = (LoadingItem)_cbLoading.SelectedItem;
                CalculationSolution document = GetDocument() as CalculationSolution;
                if (document != null)
                {
                    GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(document);
                    if (!calculation.TryGetValue<RoadBedType>("RoadBedType", out RoadBedType type))
                    {
                        MessageBoxes.ShowMessageWithOptions(Resources.sErrorRoadBedTypeNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        if (!calculation.TryGetValue<double>("UserSafetyFactor", out double factor))
                        {
                            MessageBoxes.ShowMessageWithOptions(Resources.sSafetyFactorNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            // An unparsable safety-factor box starts the dialog at 0.
                            if (!ValueConverter.TryStrToFloat(_tbSafetyFactor.Text, out double value))
                            {
                                value = 0d;
                            }
                            Loading loading = slot.loadingData;
                            // For the user entry a temporary loading is built from the boxes: fQ
                            // gives Q and the Q box gives P. It is passed only to the dialog and
                            // is not stored in the calculation.
                            if (loading == null)
                            {
                                loading = new Loading("UserInf");
                                if (!ValueConverter.TryStrToFloat(_tbfQ.Text, out double q))
                                {
                                    MessageBoxes.ShowMessageWithOptions(Resources.sLoadingQNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                loading.Q = q;
                                if (!ValueConverter.TryStrToFloat(_tbQ.Text, out double p))
                                {
                                    MessageBoxes.ShowMessageWithOptions(Resources.sLoadingPNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    return;
                                }
                                loading.P = p;
                                // Example: Q=100, P=0.8 gives 4000/(π·0.8)≈1591.5, and its square
                                // root ≈39.9 rounds to Dstatic=40. Ddynamic is then 1.14·40=45.6,
                                // which rounds to 46. Math.Round rounds midpoints to even.
                                loading.Dstatic = Math.Round(Math.Pow(40 * loading.Q / (Math.PI * loading.P), 0.5));
                                loading.Ddynamic = Math.Round(1.14 * loading.Dstatic, 0);
                                loading.C = RoadBed.Calculations.Loadings.Loading.CalcC(loading.Q);
                            }
                            // The value is written back only if the dialog returns true. The text
                            // change then marks the form modified.
                            if (LoadingValueDialog.EditLoadingValue(loading, RoadBed.Calculations.Strength.Pnst2021StrengthCalculation.StrengthFactorDeflect(factor, type), ref value))
                            {
                                _tbSafetyFactor.Text = ValueConverter.FloatToStr(value);
                            }
                        }
                    }
                }
            }
        }

        private void _chkIsNp_CheckedChanged(object sender, EventArgs e)
        {
            _modified = true;
        }

        /// <summary>
        /// Shared click handler for all help labels; it opens the help link registered for
        /// whichever label raised the event.
        /// </summary>
        private void _lLoading_Click(object sender, EventArgs e)
        {
            _helpProvider.OpenHelpLink((System.ComponentModel.Component)sender);
        }

        /// <summary>
        /// Reloads the grid's factor sets from both reduction-factor collections without rereading
        /// the calculation.
        /// </summary>
        public void RefreshReductionFactors()
        {
            CalculationSolution document = GetDocument() as CalculationSolution;
            if (document != null)
            {
                RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> reductionFactors1 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.ReductionFactors1Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors>>();
                RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> reductionFactors2 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.ReductionFactors2Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors>>();
                _dgvDamage2.ReloadFactorSets(reductionFactors1, reductionFactors2, true);
            }
        }

        private void _textBox_TextChanged(object sender, EventArgs e)
        {
            _modified = true;
        }

        /// <summary>
        /// Overwrites _safetyFactor with the parsed box even when a catalog loading is selected.
        /// ActualizeSafetyFactor applies the full rule again the next time it runs.
        /// </summary>
        private void _tbfQ_TextChanged(object sender, EventArgs e)
        {
            _modified = true;
            _safetyFactor = ValueConverter.StrToFloatNullable(_tbfQ.Text);
            _dgvDamage2.RefreshWarnings();
        }

        /// <summary>
        /// Suppresses the grid's data-error exception, so a cell with an invalid value does not
        /// throw.
        /// </summary>
        private void _dgvDamage2_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
        }

        private void _dgvDamage2_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            _modified = true;
        }

        /// <summary>
        /// While the last combo entry is selected (the user entry after any fill), switching to tab
        /// page 0 is cancelled; other pages are allowed.
        /// </summary>
        private void _tabControl_Selecting(object sender, TabControlCancelEventArgs e)
        {
            if (_cbLoading.SelectedIndex == (_cbLoading.Items.Count - 1))
            {
                e.Cancel = e.TabPageIndex == 0;
            }
        }

        /// <summary>
        /// Refills the combo box from the current collections and keeps the selection. The user
        /// entry stays selected through select. A catalog loading is found again by handle, or
        /// appended if it is no longer in either collection. With no selection, none is restored.
        /// The refill marks the form modified.
        /// </summary>
        public void RefreshLoadings()
        {
            CalculationSolution document = GetDocument() as CalculationSolution;
            if (document != null)
            {
                bool select = false;
                Loading loading = null;
                if (_cbLoading.SelectedItem != null)
                {
                    loading = ((LoadingItem)_cbLoading.SelectedItem).loadingData;
                    select = loading == null;
                }
                RoadBed.FoundationClasses.RoadBedCollection<Loading> loadings1 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.Loadings1Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<Loading>>();
                RoadBed.FoundationClasses.RoadBedCollection<Loading> loadings2 = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.Loadings2Collection).GetObject<RoadBed.FoundationClasses.RoadBedCollection<Loading>>();
                FillComboBoxLoadings(loadings1, loadings2, loading, select);
            }
        }

        /// <summary>
        /// Disposes _components, which stays null unless set elsewhere, and then lets the base
        /// class dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public LoadingEditor2(Documents.CalculationDocument document)
            : base(document)
        {
            _components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the two table layouts and the grid group. The placeholder strings added to the
        /// combo box are replaced by FillComboBoxLoadings, which clears the list. All "?" labels
        /// share the _lLoading_Click help handler, and the grid's Changed event reuses
        /// _textBox_TextChanged to set _modified.
        /// </summary>
        private void InitializeComponent()
        {
            _tlpMain = new TableLayoutPanel();
            _hlr2p = new fq.ClickableLabel();
            _tbr2p = new TextBox();
            _lr2p = new Label();
            _hlVoids = new fq.ClickableLabel();
            _tbVoids = new TextBox();
            _lVoids = new Label();
            _lLoading = new Label();
            _lFirstPass = new Label();
            _tbFirstPass = new TextBox();
            _chkAlternativeMethod = new CheckBox();
            _chkIsNp = new CheckBox();
            _cbLoading = new ComboBox();
            _tbSafetyFactor = new TextBox();
            _bSafetyFactorCalculation = new Button();
            _hlLoading = new fq.ClickableLabel();
            _hlFirstPass = new fq.ClickableLabel();
            _hlSafetyFactor = new fq.ClickableLabel();
            _lQ = new Label();
            _tbQ = new TextBox();
            _lfQ = new Label();
            _tbfQ = new TextBox();
            _hlQ = new fq.ClickableLabel();
            _hlfQ = new fq.ClickableLabel();
            _hlSafetyFactorCalculation = new fq.ClickableLabel();
            _hlIsNp = new fq.ClickableLabel();
            _gbMain = new GroupBox();
            _gbReductionFactor = new GroupBox();
            _dgvDamage2 = new ReductionFactorEditor();
            _tlpThickness = new TableLayoutPanel();
            _tbZ = new TextBox();
            _tbDdynamic = new TextBox();
            _chkPlainBase = new CheckBox();
            _lDdynamic = new Label();
            _hlZ = new fq.ClickableLabel();
            _hlDdynamic = new fq.ClickableLabel();
            _helpProvider = new HelpTooltips.HelpProvider();
            _tlpMain.SuspendLayout();
            _gbMain.SuspendLayout();
            _gbReductionFactor.SuspendLayout();
            _tlpThickness.SuspendLayout();
            SuspendLayout();
            // 
            // _tlpMain
            // 
            _tlpMain.ColumnCount = 8;
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle());
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle());
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _ = _tlpMain.ColumnStyles.Add(new ColumnStyle());
            _tlpMain.Controls.Add(_hlr2p, 7, 2);
            _tlpMain.Controls.Add(_tbr2p, 6, 2);
            _tlpMain.Controls.Add(_lr2p, 0, 2);
            _tlpMain.Controls.Add(_hlVoids, 3, 3);
            _tlpMain.Controls.Add(_tbVoids, 2, 3);
            _tlpMain.Controls.Add(_lVoids, 0, 3);
            _tlpMain.Controls.Add(_lLoading, 0, 0);
            _tlpMain.Controls.Add(_lFirstPass, 4, 3);
            _tlpMain.Controls.Add(_tbFirstPass, 6, 3);
            _tlpMain.Controls.Add(_chkAlternativeMethod, 0, 4);
            _tlpMain.Controls.Add(_chkIsNp, 4, 0);
            _tlpMain.Controls.Add(_cbLoading, 1, 0);
            _tlpMain.Controls.Add(_tbSafetyFactor, 2, 4);
            _tlpMain.Controls.Add(_bSafetyFactorCalculation, 4, 4);
            _tlpMain.Controls.Add(_hlLoading, 3, 0);
            _tlpMain.Controls.Add(_hlFirstPass, 7, 3);
            _tlpMain.Controls.Add(_hlSafetyFactor, 3, 4);
            _tlpMain.Controls.Add(_lQ, 4, 1);
            _tlpMain.Controls.Add(_tbQ, 6, 1);
            _tlpMain.Controls.Add(_lfQ, 0, 1);
            _tlpMain.Controls.Add(_tbfQ, 2, 1);
            _tlpMain.Controls.Add(_hlQ, 7, 1);
            _tlpMain.Controls.Add(_hlfQ, 3, 1);
            _tlpMain.Controls.Add(_hlSafetyFactorCalculation, 7, 4);
            _tlpMain.Controls.Add(_hlIsNp, 7, 0);
            _tlpMain.Dock = DockStyle.Top;
            _helpProvider.SetHelpDescription(_tlpMain, "");
            _helpProvider.SetHelpLink(_tlpMain, "");
            _helpProvider.SetHelpTitle(_tlpMain, "");
            _tlpMain.Location = new Point(0, 0);
            _tlpMain.Name = "_tlpMain";
            _tlpMain.RowCount = 6;
            _ = _tlpMain.RowStyles.Add(new RowStyle());
            _ = _tlpMain.RowStyles.Add(new RowStyle());
            _ = _tlpMain.RowStyles.Add(new RowStyle());
            _ = _tlpMain.RowStyles.Add(new RowStyle());
            _ = _tlpMain.RowStyles.Add(new RowStyle());
            _ = _tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tlpMain.Size = new Size(729, 168);
            _tlpMain.TabIndex = 9;
            // 
            // _hlr2p
            // 
            _hlr2p.AutoSize = true;
            _hlr2p.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlr2p, "");
            _helpProvider.SetHelpLink(_hlr2p, "f");
            _helpProvider.SetHelpTitle(_hlr2p, "");
            _hlr2p.Location = new Point(701, 61);
            _hlr2p.Name = "_lfQ2";
            _hlr2p.Size = new Size(25, 31);
            _hlr2p.TabIndex = 32;
            _hlr2p.Text = "?";
            _hlr2p.TextAlign = ContentAlignment.MiddleCenter;
            _hlr2p.Click += new EventHandler(_lLoading_Click);
            // 
            // _tbr2p
            // 
            _tbr2p.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbr2p, "");
            _helpProvider.SetHelpLink(_tbr2p, "");
            _helpProvider.SetHelpTitle(_tbr2p, "");
            _tbr2p.Location = new Point(615, 65);
            _tbr2p.Margin = new Padding(3, 4, 3, 4);
            _tbr2p.Name = "_tbfQ2";
            _tbr2p.Size = new Size(80, 23);
            _tbr2p.TabIndex = 31;
            _tbr2p.TextChanged += new EventHandler(_textBox_TextChanged);
            // 
            // _lr2p
            // 
            _lr2p.AutoSize = true;
            _lr2p.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_lr2p, "");
            _helpProvider.SetHelpLink(_lr2p, "f");
            _helpProvider.SetHelpTitle(_lr2p, "");
            _lr2p.Location = new Point(3, 61);
            _lr2p.Name = "_lVoids2";
            _lr2p.Size = new Size(233, 31);
            _lr2p.TabIndex = 30;
            _lr2p.Text = "Average minimum frost heaving coefficient (Kfr)";
            _lr2p.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _hlVoids
            // 
            _hlVoids.AutoSize = true;
            _hlVoids.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlVoids, "");
            _helpProvider.SetHelpLink(_hlVoids, "r");
            _helpProvider.SetHelpTitle(_hlVoids, "");
            _hlVoids.Location = new Point(414, 92);
            _hlVoids.Name = "_lr2p";
            _hlVoids.Size = new Size(23, 32);
            _hlVoids.TabIndex = 29;
            _hlVoids.Text = "?";
            _hlVoids.TextAlign = ContentAlignment.MiddleCenter;
            _hlVoids.Click += new EventHandler(_lLoading_Click);
            // 
            // _tbVoids
            // 
            _tbVoids.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbVoids, "");
            _helpProvider.SetHelpLink(_tbVoids, "");
            _helpProvider.SetHelpTitle(_tbVoids, "");
            _tbVoids.Location = new Point(328, 96);
            _tbVoids.Margin = new Padding(3, 4, 3, 4);
            _tbVoids.Name = "_hlr2p";
            _tbVoids.Size = new Size(80, 23);
            _tbVoids.TabIndex = 28;
            _tbVoids.TextChanged += new EventHandler(_textBox_TextChanged);
            // 
            // _lVoids
            // 
            _lVoids.AutoSize = true;
            _tlpMain.SetColumnSpan(_lVoids, 2);
            _lVoids.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_lVoids, "");
            _helpProvider.SetHelpLink(_lVoids, "Z");
            _helpProvider.SetHelpTitle(_lVoids, "");
            _lVoids.Location = new Point(3, 92);
            _lVoids.Name = "_hlZ";
            _lVoids.Size = new Size(319, 32);
            _lVoids.TabIndex = 27;
            _lVoids.Text = "Base thickness (Hb):";
            _lVoids.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lLoading
            // 
            _lLoading.AutoSize = true;
            _lLoading.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_lLoading, "");
            _helpProvider.SetHelpLink(_lLoading, "Q");
            _helpProvider.SetHelpTitle(_lLoading, "");
            _lLoading.Location = new Point(3, 0);
            _lLoading.Name = "_lQ";
            _lLoading.Size = new Size(233, 32);
            _lLoading.TabIndex = 0;
            _lLoading.Text = "Loading:";
            _lLoading.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lFirstPass
            // 
            _lFirstPass.AutoSize = true;
            _tlpMain.SetColumnSpan(_lFirstPass, 2);
            _lFirstPass.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_lFirstPass, "");
            _helpProvider.SetHelpLink(_lFirstPass, "DDynamic");
            _helpProvider.SetHelpTitle(_lFirstPass, "");
            _lFirstPass.Location = new Point(443, 92);
            _lFirstPass.Name = "_lDdynamic";
            _lFirstPass.Size = new Size(166, 32);
            _lFirstPass.TabIndex = 6;
            _lFirstPass.Text = "Dynamic penetration:";
            _lFirstPass.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _tbFirstPass
            // 
            _tbFirstPass.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbFirstPass, "");
            _helpProvider.SetHelpLink(_tbFirstPass, "");
            _helpProvider.SetHelpTitle(_tbFirstPass, "");
            _tbFirstPass.Location = new Point(615, 96);
            _tbFirstPass.Margin = new Padding(3, 4, 3, 4);
            _tbFirstPass.Name = "_tbr2p";
            _tbFirstPass.Size = new Size(80, 23);
            _tbFirstPass.TabIndex = 7;
            _tbFirstPass.TextChanged += new EventHandler(_textBox_TextChanged);
            // 
            // _chkAlternativeMethod
            // 
            _chkAlternativeMethod.AutoSize = true;
            _tlpMain.SetColumnSpan(_chkAlternativeMethod, 2);
            _chkAlternativeMethod.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_chkAlternativeMethod, "");
            _helpProvider.SetHelpLink(_chkAlternativeMethod, "Np");
            _helpProvider.SetHelpTitle(_chkAlternativeMethod, "");
            _chkAlternativeMethod.Location = new Point(3, 128);
            _chkAlternativeMethod.Margin = new Padding(3, 4, 3, 4);
            _chkAlternativeMethod.Name = "_chkPlainBase";
            _tlpMain.SetRowSpan(_chkAlternativeMethod, 2);
            _chkAlternativeMethod.Size = new Size(319, 36);
            _chkAlternativeMethod.TabIndex = 4;
            _chkAlternativeMethod.Text = "Designed for unbond permanent reinforced concrete base";
            _chkAlternativeMethod.UseVisualStyleBackColor = true;
            _chkAlternativeMethod.CheckedChanged += new EventHandler(_chkPlainBase_CheckedChanged);
            // 
            // _chkIsNp
            // 
            _chkIsNp.AutoSize = true;
            _tlpMain.SetColumnSpan(_chkIsNp, 3);
            _chkIsNp.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_chkIsNp, "");
            _helpProvider.SetHelpLink(_chkIsNp, "f");
            _helpProvider.SetHelpTitle(_chkIsNp, "");
            _chkIsNp.Location = new Point(443, 4);
            _chkIsNp.Margin = new Padding(3, 4, 3, 4);
            _chkIsNp.Name = "_chkIsNp";
            _chkIsNp.Size = new Size(252, 24);
            _chkIsNp.TabIndex = 3;
            _chkIsNp.Text = "Consider loading as triple (d55)";
            _chkIsNp.UseVisualStyleBackColor = true;
            _chkIsNp.CheckedChanged += new EventHandler(_chkIsNp_CheckedChanged);
            // 
            // _cbLoading
            // 
            _cbLoading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _tlpMain.SetColumnSpan(_cbLoading, 2);
            _cbLoading.DropDownStyle = ComboBoxStyle.DropDownList;
            _cbLoading.FormattingEnabled = true;
            _helpProvider.SetHelpDescription(_cbLoading, "");
            _helpProvider.SetHelpLink(_cbLoading, "");
            _helpProvider.SetHelpTitle(_cbLoading, "");
            _cbLoading.Items.AddRange(new object[] { "Unknown", "VSP-01", "VSP-02", "VSP-03", "Other" });
            _cbLoading.Location = new Point(242, 4);
            _cbLoading.Margin = new Padding(3, 4, 3, 4);
            _cbLoading.Name = "_cbLoading";
            _cbLoading.Size = new Size(166, 24);
            _cbLoading.TabIndex = 1;
            _cbLoading.SelectedIndexChanged += new EventHandler(_cbLoading_SelectedIndexChanged);
            // 
            // _tbSafetyFactor
            // 
            _tbSafetyFactor.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbSafetyFactor, "");
            _helpProvider.SetHelpLink(_tbSafetyFactor, "");
            _helpProvider.SetHelpTitle(_tbSafetyFactor, "");
            _tbSafetyFactor.Location = new Point(328, 129);
            _tbSafetyFactor.Margin = new Padding(3, 4, 3, 4);
            _tbSafetyFactor.Name = "_tbSafetyFactor";
            _tbSafetyFactor.Size = new Size(80, 23);
            _tbSafetyFactor.TabIndex = 5;
            _tbSafetyFactor.TextChanged += new EventHandler(_textBox_TextChanged);
            // 
            // _bSafetyFactorCalculation
            // 
            _bSafetyFactorCalculation.AutoSize = true;
            _tlpMain.SetColumnSpan(_bSafetyFactorCalculation, 3);
            _bSafetyFactorCalculation.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_bSafetyFactorCalculation, "");
            _helpProvider.SetHelpLink(_bSafetyFactorCalculation, "");
            _helpProvider.SetHelpTitle(_bSafetyFactorCalculation, "");
            _bSafetyFactorCalculation.Location = new Point(443, 128);
            _bSafetyFactorCalculation.Margin = new Padding(3, 4, 3, 4);
            _bSafetyFactorCalculation.Name = "_bSafetyFactorCalculation";
            _bSafetyFactorCalculation.Size = new Size(252, 26);
            _bSafetyFactorCalculation.TabIndex = 6;
            _bSafetyFactorCalculation.Text = "Select calculation method...";
            _bSafetyFactorCalculation.UseVisualStyleBackColor = true;
            _bSafetyFactorCalculation.Click += new EventHandler(_bSafetyFactorCalculation_Click);
            // 
            // _hlLoading
            // 
            _hlLoading.AutoSize = true;
            _hlLoading.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlLoading, "");
            _helpProvider.SetHelpLink(_hlLoading, "f");
            _helpProvider.SetHelpTitle(_hlLoading, "");
            _hlLoading.Location = new Point(414, 0);
            _hlLoading.Name = "_hlIsNp";
            _hlLoading.Size = new Size(23, 32);
            _hlLoading.TabIndex = 8;
            _hlLoading.Text = "?";
            _hlLoading.TextAlign = ContentAlignment.MiddleCenter;
            _hlLoading.Click += new EventHandler(_lLoading_Click);
            // 
            // _hlFirstPass
            // 
            _hlFirstPass.AutoSize = true;
            _hlFirstPass.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlFirstPass, "");
            _helpProvider.SetHelpLink(_hlFirstPass, "f");
            _helpProvider.SetHelpTitle(_hlFirstPass, "");
            _hlFirstPass.Location = new Point(701, 92);
            _hlFirstPass.Name = "_hlFirstPass";
            _hlFirstPass.Size = new Size(25, 32);
            _hlFirstPass.TabIndex = 9;
            _hlFirstPass.Text = "?";
            _hlFirstPass.TextAlign = ContentAlignment.MiddleCenter;
            _hlFirstPass.Click += new EventHandler(_lLoading_Click);
            // 
            // _hlSafetyFactor
            // 
            _hlSafetyFactor.AutoSize = true;
            _hlSafetyFactor.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlSafetyFactor, "");
            _helpProvider.SetHelpLink(_hlSafetyFactor, "l");
            _helpProvider.SetHelpTitle(_hlSafetyFactor, "");
            _hlSafetyFactor.Location = new Point(414, 124);
            _hlSafetyFactor.Name = "_hlDdynamic";
            _hlSafetyFactor.Size = new Size(23, 34);
            _hlSafetyFactor.TabIndex = 11;
            _hlSafetyFactor.Text = "?";
            _hlSafetyFactor.TextAlign = ContentAlignment.MiddleCenter;
            _hlSafetyFactor.Click += new EventHandler(_lLoading_Click);
            // 
            // _lQ
            // 
            _lQ.AutoSize = true;
            _tlpMain.SetColumnSpan(_lQ, 2);
            _lQ.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_lQ, "");
            _helpProvider.SetHelpLink(_lQ, "Void");
            _helpProvider.SetHelpTitle(_lQ, "");
            _lQ.Location = new Point(443, 32);
            _lQ.Name = "_lfQ";
            _lQ.Size = new Size(166, 29);
            _lQ.TabIndex = 19;
            _lQ.Text = "Minimum Q+q+f:";
            _lQ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _tbQ
            // 
            _tbQ.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbQ, "");
            _helpProvider.SetHelpLink(_tbQ, "");
            _helpProvider.SetHelpTitle(_tbQ, "");
            _tbQ.Location = new Point(615, 35);
            _tbQ.Name = "_tbQ";
            _tbQ.Size = new Size(80, 23);
            _tbQ.TabIndex = 20;
            _tbQ.TextChanged += new EventHandler(_textBox_TextChanged);
            // 
            // _lfQ
            // 
            _lfQ.AutoSize = true;
            _tlpMain.SetColumnSpan(_lfQ, 2);
            _lfQ.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_lfQ, "");
            _helpProvider.SetHelpLink(_lfQ, "P");
            _helpProvider.SetHelpTitle(_lfQ, "");
            _lfQ.Location = new Point(3, 32);
            _lfQ.Name = "_lQ";
            _lfQ.Size = new Size(319, 29);
            _lfQ.TabIndex = 21;
            _lfQ.Text = "Воздействие P:";
            _lfQ.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _tbfQ
            // 
            _tbfQ.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbfQ, "");
            _helpProvider.SetHelpLink(_tbfQ, "");
            _helpProvider.SetHelpTitle(_tbfQ, "");
            _tbfQ.Location = new Point(328, 35);
            _tbfQ.Name = "_hlQ";
            _tbfQ.Size = new Size(80, 23);
            _tbfQ.TabIndex = 22;
            _tbfQ.TextChanged += new EventHandler(_tbfQ_TextChanged);
            // 
            // _hlQ
            // 
            _hlQ.AutoSize = true;
            _hlQ.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlQ, "");
            _helpProvider.SetHelpLink(_hlQ, "f");
            _helpProvider.SetHelpTitle(_hlQ, "");
            _hlQ.Location = new Point(701, 32);
            _hlQ.Name = "_hlVoids";
            _hlQ.Size = new Size(25, 29);
            _hlQ.TabIndex = 23;
            _hlQ.Text = "?";
            _hlQ.TextAlign = ContentAlignment.MiddleCenter;
            _hlQ.Click += new EventHandler(_lLoading_Click);
            // 
            // _hlfQ
            // 
            _hlfQ.AutoSize = true;
            _hlfQ.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlfQ, "");
            _helpProvider.SetHelpLink(_hlfQ, "l");
            _helpProvider.SetHelpTitle(_hlfQ, "");
            _hlfQ.Location = new Point(414, 32);
            _hlfQ.Name = "_lQ";
            _hlfQ.Size = new Size(23, 29);
            _hlfQ.TabIndex = 24;
            _hlfQ.Text = "?";
            _hlfQ.TextAlign = ContentAlignment.MiddleCenter;
            _hlfQ.Click += new EventHandler(_lLoading_Click);
            // 
            // _hlSafetyFactorCalculation
            // 
            _hlSafetyFactorCalculation.AutoSize = true;
            _hlSafetyFactorCalculation.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlSafetyFactorCalculation, "");
            _helpProvider.SetHelpLink(_hlSafetyFactorCalculation, "");
            _helpProvider.SetHelpTitle(_hlSafetyFactorCalculation, "");
            _hlSafetyFactorCalculation.Location = new Point(701, 124);
            _hlSafetyFactorCalculation.Name = "_hlSafetyFactorCalculation";
            _hlSafetyFactorCalculation.Size = new Size(25, 34);
            _hlSafetyFactorCalculation.TabIndex = 25;
            _hlSafetyFactorCalculation.Text = "?";
            _hlSafetyFactorCalculation.TextAlign = ContentAlignment.MiddleCenter;
            _hlSafetyFactorCalculation.Click += new EventHandler(_lLoading_Click);
            // 
            // _hlIsNp
            // 
            _hlIsNp.AutoSize = true;
            _hlIsNp.Dock = DockStyle.Left;
            _helpProvider.SetHelpDescription(_hlIsNp, "");
            _helpProvider.SetHelpLink(_hlIsNp, "r");
            _helpProvider.SetHelpTitle(_hlIsNp, "");
            _hlIsNp.Location = new Point(701, 0);
            _hlIsNp.Name = "_lZ";
            _hlIsNp.Size = new Size(23, 32);
            _hlIsNp.TabIndex = 26;
            _hlIsNp.Text = "?";
            _hlIsNp.TextAlign = ContentAlignment.MiddleLeft;
            _hlIsNp.Click += new EventHandler(_lLoading_Click);
            // 
            // _gbMain
            // 
            _gbMain.Controls.Add(_gbReductionFactor);
            _gbMain.Controls.Add(_tlpThickness);
            _gbMain.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_gbMain, "");
            _helpProvider.SetHelpLink(_gbMain, "");
            _helpProvider.SetHelpTitle(_gbMain, "");
            _gbMain.Location = new Point(0, 168);
            _gbMain.Margin = new Padding(3, 4, 3, 4);
            _gbMain.Name = "_gbReductionFactor";
            _gbMain.Padding = new Padding(3, 4, 3, 4);
            _gbMain.Size = new Size(729, 294);
            _gbMain.TabIndex = 10;
            _gbMain.TabStop = false;
            // 
            // _gbReductionFactor
            // 
            _gbReductionFactor.Controls.Add(_dgvDamage2);
            _gbReductionFactor.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_gbReductionFactor, "");
            _helpProvider.SetHelpLink(_gbReductionFactor, "");
            _helpProvider.SetHelpTitle(_gbReductionFactor, "");
            _gbReductionFactor.Location = new Point(3, 95);
            _gbReductionFactor.Margin = new Padding(3, 4, 3, 4);
            _gbReductionFactor.Name = "_gbInnerDD";
            _gbReductionFactor.Padding = new Padding(3, 4, 3, 4);
            _gbReductionFactor.Size = new Size(723, 195);
            _gbReductionFactor.TabIndex = 8;
            _gbReductionFactor.TabStop = false;
            _gbReductionFactor.Text = "Damage to the pavement layers";
            // 
            // _dgvDamage2
            // 
            _dgvDamage2.SetSaveAction(null);
            _dgvDamage2.Dock = DockStyle.Fill;
            _dgvDamage2.SetFactorNameProvider(null);
            _helpProvider.SetHelpDescription(_dgvDamage2, "_dgvDamage");
            _helpProvider.SetHelpLink(_dgvDamage2, "f");
            _helpProvider.SetHelpTitle(_dgvDamage2, "");
            _dgvDamage2.Location = new Point(3, 20);
            _dgvDamage2.Margin = new Padding(3, 4, 3, 4);
            _dgvDamage2.Name = "_dgvDamage2";
            _dgvDamage2.Size = new Size(717, 171);
            _dgvDamage2.TabIndex = 0;
            _dgvDamage2.Changed += new EventHandler(_textBox_TextChanged);
            // 
            // _tlpThickness
            // 
            _tlpThickness.ColumnCount = 6;
            _ = _tlpThickness.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            _ = _tlpThickness.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _ = _tlpThickness.ColumnStyles.Add(new ColumnStyle());
            _ = _tlpThickness.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            _ = _tlpThickness.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _ = _tlpThickness.ColumnStyles.Add(new ColumnStyle());
            _tlpThickness.Controls.Add(_tbZ, 4, 0);
            _tlpThickness.Controls.Add(_tbDdynamic, 4, 1);
            _tlpThickness.Controls.Add(_chkPlainBase, 0, 0);
            _tlpThickness.Controls.Add(_lDdynamic, 0, 1);
            _tlpThickness.Controls.Add(_hlZ, 5, 0);
            _tlpThickness.Controls.Add(_hlDdynamic, 5, 1);
            _tlpThickness.Dock = DockStyle.Top;
            _helpProvider.SetHelpDescription(_tlpThickness, "");
            _helpProvider.SetHelpLink(_tlpThickness, "");
            _helpProvider.SetHelpTitle(_tlpThickness, "");
            _tlpThickness.Location = new Point(3, 20);
            _tlpThickness.Name = "_tlpThickness";
            _tlpThickness.RowCount = 2;
            _tlpThickness.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _tlpThickness.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            _tlpThickness.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _tlpThickness.Size = new Size(723, 75);
            _tlpThickness.TabIndex = 9;
            // 
            // _tbZ
            // 
            _tbZ.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbZ, "");
            _helpProvider.SetHelpLink(_tbZ, "");
            _helpProvider.SetHelpTitle(_tbZ, "");
            _tbZ.Location = new Point(574, 7);
            _tbZ.Margin = new Padding(3, 4, 3, 4);
            _tbZ.Name = "_tbr2p";
            _tbZ.Size = new Size(116, 23);
            _tbZ.TabIndex = 1;
            _tbZ.TextChanged += new EventHandler(_textBox_TextChanged);
            // 
            // _tbDdynamic
            // 
            _tbDdynamic.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            _helpProvider.SetHelpDescription(_tbDdynamic, "");
            _helpProvider.SetHelpLink(_tbDdynamic, "");
            _helpProvider.SetHelpTitle(_tbDdynamic, "");
            _tbDdynamic.Location = new Point(574, 44);
            _tbDdynamic.Margin = new Padding(3, 4, 3, 4);
            _tbDdynamic.Name = "_tbVoids2";
            _tbDdynamic.Size = new Size(116, 23);
            _tbDdynamic.TabIndex = 5;
            _tbDdynamic.TextChanged += new EventHandler(_textBox_TextChanged);
            // 
            // _chkPlainBase
            // 
            _chkPlainBase.AutoSize = true;
            _tlpThickness.SetColumnSpan(_chkPlainBase, 4);
            _chkPlainBase.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_chkPlainBase, "");
            _helpProvider.SetHelpLink(_chkPlainBase, "balt");
            _helpProvider.SetHelpTitle(_chkPlainBase, "");
            _chkPlainBase.Location = new Point(3, 4);
            _chkPlainBase.Margin = new Padding(3, 4, 3, 4);
            _chkPlainBase.Name = "_chkAlternativeMethod";
            _chkPlainBase.Size = new Size(565, 29);
            _chkPlainBase.TabIndex = 0;
            _chkPlainBase.Text = "Compute by alternative methodology";
            _chkPlainBase.UseVisualStyleBackColor = true;
            _chkPlainBase.CheckedChanged += new EventHandler(_chkPlainBase_CheckedChanged);
            // 
            // _lDdynamic
            // 
            _lDdynamic.AutoSize = true;
            _tlpThickness.SetColumnSpan(_lDdynamic, 3);
            _lDdynamic.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_lDdynamic, "");
            _helpProvider.SetHelpLink(_lDdynamic, "");
            _helpProvider.SetHelpTitle(_lDdynamic, "");
            _lDdynamic.Location = new Point(3, 37);
            _lDdynamic.Name = "_lQ";
            _lDdynamic.Size = new Size(382, 38);
            _lDdynamic.TabIndex = 4;
            _lDdynamic.Text = "Dynamical target reliability coefficient r2p (for 20 years):";
            _lDdynamic.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _hlZ
            // 
            _hlZ.AutoSize = true;
            _hlZ.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlZ, "");
            _helpProvider.SetHelpLink(_hlZ, "");
            _helpProvider.SetHelpTitle(_hlZ, "");
            _hlZ.Location = new Point(696, 0);
            _hlZ.Name = "_hlZ";
            _hlZ.Size = new Size(24, 37);
            _hlZ.TabIndex = 6;
            _hlZ.Text = "?";
            _hlZ.TextAlign = ContentAlignment.MiddleCenter;
            _hlZ.Click += new EventHandler(_lLoading_Click);
            // 
            // _hlDdynamic
            // 
            _hlDdynamic.AutoSize = true;
            _hlDdynamic.Dock = DockStyle.Fill;
            _helpProvider.SetHelpDescription(_hlDdynamic, "");
            _helpProvider.SetHelpLink(_hlDdynamic, "f");
            _helpProvider.SetHelpTitle(_hlDdynamic, "");
            _hlDdynamic.Location = new Point(696, 37);
            _hlDdynamic.Name = "_lDdynamic";
            _hlDdynamic.Size = new Size(24, 38);
            _hlDdynamic.TabIndex = 7;
            _hlDdynamic.Text = "?";
            _hlDdynamic.TextAlign = ContentAlignment.MiddleCenter;
            _hlDdynamic.Click += new EventHandler(_lLoading_Click);
            // 
            // _helpProvider
            // 
            _helpProvider.BasePath = "";
            // 
            // _DmFinderForm
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_gbMain);
            Controls.Add(_tlpMain);
            _helpProvider.SetHelpDescription(this, "");
            _helpProvider.SetHelpLink(this, "");
            _helpProvider.SetHelpTitle(this, "");
            Name = "_DmFinderForm";
            _tlpMain.ResumeLayout(false);
            _tlpMain.PerformLayout();
            _gbMain.ResumeLayout(false);
            _gbReductionFactor.ResumeLayout(false);
            _tlpThickness.ResumeLayout(false);
            _tlpThickness.PerformLayout();
            ResumeLayout(false);
        }

        /// <summary>
        /// Returns the reduction-factor value as text, with 4 passed to FloatToStr. It returns null
        /// unless both the safety factor and the road-bed type are known, because
        /// GetReductionFactorValue needs both.
        /// </summary>
        private string GetReductionFactorText(ReductionFactor factor)
        {
            if (_safetyFactor.HasValue && _roadBedType.HasValue)
            {
                return ValueConverter.FloatToStr(Pnst2021LoadingCalculation.GetReductionFactorValue(factor, _roadBedType.Value, _safetyFactor.Value), 4);
            }
            return null;
        }

        /// <summary>
        /// Adds a reduction-factor set to the first collection only, then refreshes its module so
        /// the change takes effect in the solution. It does nothing without a CalculationSolution
        /// document.
        /// </summary>
        private void AddReductionFactors(ReductionFactors rfs)
        {
            CalculationSolution document = GetDocument() as CalculationSolution;
            if (document != null)
            {
                SolutionBase.SolutionModule module = document.GetSolution().CreateModule(RoadBed.Calculations.General.Names.ReductionFactors1Collection);
                RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors> reductionFactors1 = module.GetObject<RoadBed.FoundationClasses.RoadBedCollection<ReductionFactors>>();
                reductionFactors1.Add(rfs);
                module.Refresh();
            }
        }
    }
}
