/*
 * Shows a calculation's loading settings in the page's controls and writes them back to the
 * document's general calculation profile. DoInit fills the loading list from the system and user
 * loading collections, with one trailing "other" entry. It also fills each text box from its
 * stored profile value and loads the reduction factor sets into the editor. DoActivate first
 * commits the other stored frames that match its filter, then rereads the road bed type and
 * recomputes the load intensity. Event handlers set isModified and call ResetGui, which switches
 * fields between editable and read-only. DoCommit stores each value, or removes its key when the
 * control holds nothing that parses, and then invalidates the document.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Reniforcment;
using System.ComponentModel;
using Forms;
using ReinforcementDocuments;
using Calculations.Sessions;
using LayerSolver;

namespace RoadBed.Loadings.Editing
{
    internal partial class LoadingsPage : ManagedForm
    {
        /// <summary>
        /// Wraps a Loading as a combo box item, with ToString giving its displayed text; a null
        /// Loading marks the trailing "other" entry, whose text comes from resources instead of a
        /// loading name.
        /// </summary>
        private struct LoadingItem
        {
            public Loading Loading;

            public override string ToString()
            {
                if (Loading == null)
                {
                    return Resources.sOtherLoading;
                }
                else
                {
                    return Loading.Name;
                }
            }
        }


        /// <summary>
        /// Set by the change handlers, cleared by DoSetModified and at the end of DoInit;
        /// DoGetModified also asks the reduction factor editor and the text boxes.
        /// </summary>
        private bool isModified = false;
        /// <summary>
        /// Stays null unless an item is selected and roadBedType is known; UpdateLoadIntensity sets
        /// it from the selected loading's Q or from the typed value for "other".
        /// </summary>
        private double? loadIntensity = null;
        /// <summary>
        /// Reread from the profile on every activation; it stays null when there is no matching
        /// document or no stored value.
        /// </summary>
        private RoadBedType? roadBedType = null;

        /// <summary>
        /// Assigned only in DoInit, and only when the page's document is a ReinforcementDocument.
        /// </summary>
        private ReinforcementDocument document;

        protected override void DoActivate()
        {
            base.DoActivate();
            roadBedType = null;
            // Each other matching frame must commit before this page reads the profile, so it sees
            // their saved values; if one refuses, that frame is restored and activation stops
            // early, leaving roadBedType null and the GUI not refreshed.
            foreach (ManagedForm tr in EnumerateStoredFrames(frame => frame is ho.GeneralCalculationEditor))
            {
                if (tr != this)
                {
                    if (!tr.Commit())
                    {
                        RestoreStoredFrame(tr);
                        return;
                    }
                }
            }
            // A missing document or profile value leaves roadBedType null, which later keeps
            // loadIntensity null as well.
            var block = GetDocument() as ReinforcementDocument;
            if (block != null)
            {
                var calcProfile = PavementUtilities.GetGeneralCalculation(block);
                if (calcProfile != null)
                {
                    RoadBedType rbt;
                    if (calcProfile.TryGetValue(Resources.DataRoadBedType, out rbt))
                    {
                        roadBedType = rbt;
                    }
                }
            }
            // Must run after roadBedType is set, because UpdateLoadIntensity leaves the intensity
            // null while the type is unknown.
            UpdateLoadIntensity();
            ResetGui();
        }



        /// <summary>
        /// Loads nothing unless the profile and all four collections exist; in that case the
        /// controls keep their current content, but the modified flag is still cleared.
        /// </summary>
        protected override void DoInit()
        {
            var ts = GetDocument() as ReinforcementDocument;
            if (ts != null)
            {
                document = ts;
                var calcHolder = ts.GetSolution().CreateModule(Resources.LoadingDesignCalcHolderSystem).GetObject<RoadBedCollection<Loading>>();
                var designCalcHolder = ts.GetSolution().CreateModule(Resources.LoadingDesignCalcHolderUser).GetObject<RoadBedCollection<Loading>>();

                var reductionsSystem = ts.GetSolution().CreateModule(Resources.ReductionsSystem).GetObject<RoadBedCollection<ReductionFactors>>();
                var reductionsUser = ts.GetSolution().CreateModule(Resources.ReductionsUser).GetObject<RoadBedCollection<ReductionFactors>>();
                var calcProfile = PavementUtilities.GetGeneralCalculation(ts);

                if ((calcProfile != null)&& (reductionsSystem!=null)&&(reductionsUser!=null) && (calcHolder!=null)&&(designCalcHolder!=null))
                {
                    LoadingOptions lo;
                    // A missing option counts as zero, so both the live-load flag and the
                    // disabled-design flag are off.
                    if (calcProfile.TryGetValue(Resources.WideLoadingOption, out lo))
                    {
                        liveLoadOnWidthCheckBox.Checked = (lo & LoadingOptions.LiveLoadOnWidth) == LoadingOptions.LiveLoadOnWidth;
                    }
                    else
                    {
                        lo = 0;
                        liveLoadOnWidthCheckBox.Checked = false;
                    }
                    Loading l;
                    if (calcProfile.TryGetValue(Resources.LoadingCalcHolderUse, out l))
                    {
                        // The disabled-design flag goes in as addAbsentElementInTop: with no
                        // stored loading, the "other" entry is selected when the flag is set, and
                        // nothing is selected otherwise.
                        ResetLoadigns(calcHolder, designCalcHolder, l, (lo & LoadingOptions.DisabledDesignValues) == LoadingOptions.DisabledDesignValues);
                    }
                    else
                    {
                        ResetLoadigns(calcHolder, designCalcHolder, null, (lo & LoadingOptions.DisabledDesignValues) == LoadingOptions.DisabledDesignValues);
                    }
                    double d;
                    // A missing value shows as empty text; DoCommit turns empty or unparsable text
                    // back into a removed key, so an absent value stays absent after a load and
                    // commit.
                    if (calcProfile.TryGetValue(Resources.DataLoadP, out d))
                    {
                        loadPTextBox.Text = ValueConverter.FloatToStr(d);
                    }
                    else
                    {
                        loadPTextBox.Text = string.Empty;
                    }
                    if (calcProfile.TryGetValue(Resources.DataLoadPRls, out d))
                    {
                        loadPRlsTextBox.Text = ValueConverter.FloatToStr(d);
                    }
                    else
                    {
                        loadPRlsTextBox.Text = string.Empty;
                    }
                    if (calcProfile.TryGetValue(Resources.DataLoadNu, out d))
                    {
                        loadNuTextBox.Text = ValueConverter.FloatToStr(d);
                    }
                    else
                    {
                        loadNuTextBox.Text = string.Empty;
                    }
                    if (calcProfile.TryGetValue(Resources.DataLoadNuRls, out d))
                    {
                        loadNuRlsTextBox.Text = ValueConverter.FloatToStr(d);
                    }
                    else
                    {
                        loadNuRlsTextBox.Text = string.Empty;
                    }
                    int i;
                    // These three values are integers; DoCommit reads them back with int.TryParse,
                    // so text such as "2.5" is dropped from the profile on commit.
                    if (calcProfile.TryGetValue(Resources.LoadingWideDesignLoadAsIs, out i))
                    {
                        wideDesignLoadAsIsTextBox.Text = i.ToString();
                    }
                    else
                    {
                        wideDesignLoadAsIsTextBox.Text = string.Empty;
                    }
                    if (calcProfile.TryGetValue(Resources.LoadingWideDesignLoadDesign, out i))
                    {
                        wideDesignLoadDesignTextBox.Text = i.ToString();
                    }
                    else
                    {
                        wideDesignLoadDesignTextBox.Text = string.Empty;
                    }
                    if (calcProfile.TryGetValue(Resources.LoadingWideLiveLoad, out i))
                    {
                        wideLiveLoadTextBox.Text = i.ToString();
                    }
                    else
                    {
                        wideLiveLoadTextBox.Text = string.Empty;
                    }
                    string unit;
                    if (!calcProfile.TryGetValue(Resources.LoadingReductionFactorCalcUnit, out unit))
                    {
                        // A missing unit becomes an empty string and a missing custom list becomes
                        // null before both are handed to the editor.
                        unit = string.Empty;
                    }
                    IList<IntensityValue> rculist;
                    if (!calcProfile.TryGetValue(Resources.LoadingReductionFactorCalcCus, out rculist))
                    {
                        rculist = null;
                    }
                    reductionFactorEditor.LoadFactorSets(reductionsSystem, reductionsUser, unit, rculist, true);
                }
            }
            // Setting Text and SelectedIndex above fires the change handlers, which set
            // isModified; clearing it here keeps a fresh load from counting as an edit.
            isModified = false;
            ResetGui();
        }

        /// <summary>
        /// Returns false and writes nothing when the document is not a ReinforcementDocument or has
        /// no profile.
        /// </summary>
        protected override bool DoCommit()
        {
            var ts = GetDocument() as ReinforcementDocument;
            if (ts != null)
            {
                var calcProfile = PavementUtilities.GetGeneralCalculation(ts);
                if (calcProfile != null)
                {
                    // The options are rebuilt from scratch. With "other" selected and the box
                    // checked, lo becomes DisabledDesignValues | LiveLoadOnWidth. With no
                    // selection, the loading key is removed and the disabled-design flag stays
                    // clear.
                    LoadingOptions lo = 0;
                    if (loadingComboBox.SelectedIndex>=0)
                    {
                        var tor = (LoadingItem) loadingComboBox.SelectedItem;
                        if (tor.Loading == null)
                        {
                            calcProfile.RemoveValue(Resources.LoadingCalcHolderUse);
                            lo |= LoadingOptions.DisabledDesignValues;
                        }
                        else
                        {
                            calcProfile.AppendValue(Resources.LoadingCalcHolderUse, tor.Loading);
                        }
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.LoadingCalcHolderUse);
                    }
                    if (liveLoadOnWidthCheckBox.Checked)
                    {
                        lo |= LoadingOptions.LiveLoadOnWidth;
                    }
                    calcProfile.AppendValue(Resources.WideLoadingOption, lo);
                    double ii;

                    // Each of the four numeric fields follows one rule: store the parsed double,
                    // or remove the key when the text does not parse, including empty text.
                    if (ValueConverter.TryStrToFloat(loadPTextBox.Text, out ii))
                    {
                        calcProfile.AppendValue(Resources.DataLoadP, ii);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.DataLoadP);
                    }

                    if (ValueConverter.TryStrToFloat(loadPRlsTextBox.Text, out ii))
                    {
                        calcProfile.AppendValue(Resources.DataLoadPRls, ii);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.DataLoadPRls);
                    }
                    if (ValueConverter.TryStrToFloat(loadNuTextBox.Text, out ii))
                    {
                        calcProfile.AppendValue(Resources.DataLoadNu, ii);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.DataLoadNu);
                    }
                    if (ValueConverter.TryStrToFloat(loadNuRlsTextBox.Text,out ii))
                    {
                        calcProfile.AppendValue(Resources.DataLoadNuRls, ii);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.DataLoadNuRls);
                    }
                    int n;
                    if (int.TryParse(wideDesignLoadAsIsTextBox.Text, out n))
                    {
                        calcProfile.AppendValue(Resources.LoadingWideDesignLoadAsIs, n);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.LoadingWideDesignLoadAsIs);
                    }
                    if (int.TryParse(wideDesignLoadDesignTextBox.Text,out n))
                    {
                        calcProfile.AppendValue(Resources.LoadingWideDesignLoadDesign, n);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.LoadingWideDesignLoadDesign);
                    }
                    if (int.TryParse(wideLiveLoadTextBox.Text, out n))
                    {
                        calcProfile.AppendValue(Resources.LoadingWideLiveLoad, n);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.LoadingWideLiveLoad);
                    }
                    IList<IntensityValue> rculist;
                    string calcRcU;
                    // The list and its unit are written or removed together, and only a null list
                    // decides which, so an empty unit can still be stored next to a list.
                    reductionFactorEditor.ReadFactorSet(out rculist, out calcRcU);

                    if (rculist != null)
                    {
                        calcProfile.AppendValue(Resources.LoadingReductionFactorCalcCus, rculist);
                        calcProfile.AppendValue(Resources.LoadingReductionFactorCalcUnit, calcRcU);
                    }
                    else
                    {
                        calcProfile.RemoveValue(Resources.LoadingReductionFactorCalcCus);
                        calcProfile.RemoveValue(Resources.LoadingReductionFactorCalcUnit);
                    }
                    // Runs only after every profile write, so the document is invalidated once per
                    // commit.
                    ts.Invalidate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reports a change when the page flag or the editor's dirty state is set; otherwise it
        /// falls back to the per-text-box check that ClearModifiedFlags resets.
        /// </summary>
        protected override bool DoGetModified()
        {
            if ((isModified)|| (reductionFactorEditor.GetIsDirty()))
            {
                return true;
            }
            return HasModifiedTextBoxes(this);
        }

        protected override void DoSetModified(bool value)
        {
            // The base call runs first, then the text box flags are cleared, then isModified takes
            // the given value, so passing true still marks the page modified.
            base.DoSetModified(value);
            ClearModifiedFlags(this);
            isModified = value;
        }

        /// <summary>
        /// The intensity is recomputed before ResetGui, because the selection decides both the
        /// intensity source and which load fields are editable.
        /// </summary>
        private void loadingComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            isModified = true;
            UpdateLoadIntensity();
            ResetGui();
        }
        private void liveLoadOnWidthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            isModified = true;
            ResetGui();
        }
        private void wideDesignLoad_TextChanged(object sender, EventArgs e)
        {
            isModified = true;
            ResetGui();
        }

        /// <summary>
        /// Changes from the reduction factor editor only mark the page modified; the editable
        /// states are left as they are.
        /// </summary>
        private void control_Changed(object sender, EventArgs e)
        {
            isModified = true;
        }

        private void helpLabel_Click(object sender, EventArgs e)
        {
            // The sender is the clicked help label, whose link was set on the help provider during
            // InitializeComponent.
            helpProvider.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Rebuilds the loading list while keeping the current choice. If "other" is selected, sl
        /// is null and canWheelDisappear is true, so "other" is selected again. With no selection,
        /// null and false are passed and nothing is selected.
        /// </summary>
        public void RefreshLoadings()
        {
            var pt = GetDocument() as ReinforcementDocument;
            if (pt != null)
            {
                bool canWheelDisappear = false;
                Loading sl = null;
                if (loadingComboBox.SelectedItem!=null)
                {
                    sl =((LoadingItem) loadingComboBox.SelectedItem).Loading;
                    canWheelDisappear = sl == null;
                }
                var sta = pt.GetSolution().CreateModule(Resources.LoadingDesignCalcHolderSystem).GetObject<RoadBedCollection<Loading>>();
                var uta = pt.GetSolution().CreateModule(Resources.LoadingDesignCalcHolderUser).GetObject<RoadBedCollection<Loading>>();
                ResetLoadigns(sta, uta, sl, canWheelDisappear);
            }
        }


        /// <summary>
        /// Acts only when the document is a CalculationSession, reloading both reduction factor
        /// collections into the editor.
        /// </summary>
        public void RefreshReductionFactors()
        {
            var pt = GetDocument() as CalculationSession;
            if (pt != null)
            {
                var sta = pt.GetSolution().CreateModule(Resources.ReductionsSystem).GetObject<RoadBedCollection<ReductionFactors>>();
                var uta = pt.GetSolution().CreateModule(Resources.ReductionsUser).GetObject<RoadBedCollection<ReductionFactors>>();
                reductionFactorEditor.ReloadFactorSets(sta, uta, true);
            }
        }

        /// <summary>
        /// For the "other" entry the intensity is parsed from loadPRlsTextBox and is null if that
        /// text does not parse; for a listed loading it is that loading's Q. The editor's warnings
        /// are refreshed in every case.
        /// </summary>
        private void UpdateLoadIntensity()
        {
            loadIntensity = null;
            if (loadingComboBox.SelectedItem != null)
            {
                var sl = ((LoadingItem) loadingComboBox.SelectedItem).Loading;
                if (roadBedType != null)
                {
                    if (sl == null)
                    {
                        loadIntensity = ValueConverter.StrToFloatNullable(loadPRlsTextBox.Text);
                    }
                    else
                    {
                        loadIntensity = sl.Q;
                    }
                }
            }
            reductionFactorEditor.RefreshWarnings();
        }

        /// <summary>
        /// Item order is all system loadings, then all user loadings, then an appended aL when
        /// needed, then the "other" entry. For example, with 3 system and 2 user loadings and aL
        /// matching user[1], index 4 is selected and "other" sits at index 5. If aL matches
        /// nothing, it is added at index 5 and "other" moves to index 6.
        /// </summary>
        private void ResetLoadigns(RoadBedCollection<Loading> system, RoadBedCollection<Loading> user, Loading aL, bool addAbsentElementInTop)
        {
            // Updates are suspended while the list is rebuilt; EndUpdate sits in finally, so the
            // combo box resumes drawing even if the rebuild throws.
            loadingComboBox.BeginUpdate();
            try
            {
                loadingComboBox.Items.Clear();
                int hasElement = -1;
                for (int i = 0; i < system.Count; i++)
                {
                    var s = system[i];
                    loadingComboBox.Items.Add(new LoadingItem() {Loading = s});
                    if (aL != null)
                    {
                        // Handles are compared without regard to case, and a later match
                        // overwrites an earlier one, so a user loading wins over a system loading
                        // with the same handle.
                        if (s.Handle.Equals(aL.Handle, StringComparison.InvariantCultureIgnoreCase))
                        {
                            hasElement = i;
                        }
                    }
                }
                for (int i = 0; i < user.Count; i++)
                {
                    var s = user[i];
                    loadingComboBox.Items.Add(new LoadingItem() {Loading = s});
                    if (aL!=null)
                    {
                        if (s.Handle.Equals(aL.Handle, StringComparison.InvariantCultureIgnoreCase))
                        {
                            hasElement = i + system.Count;
                        }
                    }
                }
                if ((hasElement< 0)&& (aL!=null))
                {
                    hasElement = loadingComboBox.Items.Count;
                    loadingComboBox.Items.Add(new LoadingItem() { Loading = aL });
                }
                // With no match and no aL, hasElement becomes the current count, which is the
                // index of the "other" entry added on the next line; otherwise it stays -1 and
                // nothing is selected.
                if ((addAbsentElementInTop) && (hasElement < 0))
                {
                    hasElement = loadingComboBox.Items.Count;
                }
                loadingComboBox.Items.Add(new LoadingItem() {Loading = null});
                loadingComboBox.SelectedIndex = hasElement;
            }
            finally
            {
                loadingComboBox.EndUpdate();
            }
        }

        /// <summary>
        /// P and PRls are editable only while "other" is selected. When live load on width is
        /// checked, Nu becomes editable and the whole reduction factor area is disabled; when it is
        /// clear, the reverse holds.
        /// </summary>
        private void ResetGui()
        {
            if ((loadingComboBox.SelectedItem!=null)&&(((LoadingItem)loadingComboBox.SelectedItem).Loading==null))
            {
                loadPLabel.Enabled = true;
                loadPTextBox.ReadOnly = false;
                loadPRlsLabel.Enabled = true;
                loadPRlsTextBox.ReadOnly = false;
            }
            else
            {
                loadPLabel.Enabled = false;
                loadPTextBox.ReadOnly = true;
                loadPRlsLabel.Enabled = false;
                loadPRlsTextBox.ReadOnly = true;
            }
            liveLoadOnWidthCheckBox.Enabled = true;
            loadNuRlsLabel.Enabled = true;
            loadNuRlsTextBox.ReadOnly = false;
            wideDesignLoadAsIsLabel.Enabled = true;
            wideDesignLoadAsIsTextBox.ReadOnly = false;
            wideDesignLoadDesignLabel.Enabled = true;
            wideDesignLoadDesignTextBox.ReadOnly = false;
            if (liveLoadOnWidthCheckBox.Checked)
            {
                loadNuTextBox.ReadOnly = false;
                reductionFactorsGroupBox.Enabled = false;
                reductionFactorEditor.Enabled = false;
            }
            else
            {
                loadNuTextBox.ReadOnly = true;
                reductionFactorsGroupBox.Enabled = true;
                reductionFactorEditor.Enabled = true;
            }
            int i1, i2;
            // Wide live load is editable only when both wide values parse and design minus as-is
            // is at most 1. For example, design 5 and as-is 4 give 1, so it is editable; design 6
            // and as-is 4 give 2, so it is read-only. Text that does not parse also makes it
            // read-only.
            if ((int.TryParse(wideDesignLoadDesignTextBox.Text,out i1))&&(int.TryParse(wideDesignLoadAsIsTextBox.Text, out i2)))
            {
                wideLiveLoadTextBox.ReadOnly = i1 - i2 > 1;
            }
            else
            {
                wideLiveLoadTextBox.ReadOnly = true;
            }
            wideLiveLoadLabel.Enabled = !wideLiveLoadTextBox.ReadOnly;
        }

        /// <summary>
        /// Returns the factor's value formatted to three decimals, or null while the intensity or
        /// road bed type is unknown.
        /// </summary>
        private string GetReductionFactorText(ReductionFactor a)
        {
            if ((loadIntensity != null) && (roadBedType!=null))
            {
                return
                    ValueConverter.FloatToStr(
                        ReniforcementBaseCalculation.GetReductionFactorValue(a, roadBedType.Value, loadIntensity.Value), 3);
            }
            return null;
        }
        /// <summary>
        /// Adds the factors to the user reductions collection and refreshes that module; it returns
        /// without doing anything when the document is not a ReinforcementDocument.
        /// </summary>
        private void AddReductionFactors(ReductionFactors factors)
        {
            var ts = GetDocument() as ReinforcementDocument;
            if (ts == null)
            {
                return;
            }
            var module = ts.GetSolution().CreateModule(Resources.ReductionsUser);
            var dlt = module.GetObject<RoadBedCollection<ReductionFactors>>();
            dlt.Add(factors);
            module.Refresh();
        }

        /// <summary>
        /// Shared by the P, PRls, Nu, NuRls and wide live load text boxes; it does not call
        /// ResetGui, so typing in these boxes never changes which fields are editable.
        /// </summary>
        void loadValue_TextChanged(object sender, EventArgs e)
        {
            isModified = true;
            // Recomputes the intensity from the current selection and road bed type, so that a
            // listed loading keeps its Q value.
            UpdateLoadIntensity();
        }
    }
}
