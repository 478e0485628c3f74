/*
 * Edits the loading and reduction-factor inputs of an embankment calculation, as a page inside a
 * managed form host. DoInit reads keyed values from the session's GeneralCalculation into the
 * combo box, check boxes, text boxes and the reduction factor editor. DoCommit writes them back
 * under the same keys, removing a key when its box is blank or does not parse, and then
 * invalidates the session. DoActivate first commits the other general calculation editors, then
 * reads the calculation type and road bed type, which decide which controls are editable. Event
 * handlers set pageModified and rerun loadingRefreshState, which applies one of three
 * enable/read-only layouts; mQ holds the load value used for reduction factor warnings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calculations.Sessions;
using fq;
using Forms;
using GeneralCalculationEditors;
using LayerSolver;
using LoadingDialogs;
using Messages;
using ReductionFactorUi2;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using Solutions3;

namespace LoadingEditors
{
    /// <summary>
    /// The controls are the working copy of the stored values; nothing reaches the
    /// GeneralCalculation until DoCommit runs.
    /// </summary>
    internal class LoadingPage : ManagedForm
    {
        /// <summary>
        /// Combo box entry that wraps one Loading. A null loading marks the trailing other-loading
        /// entry, whose Q and P come from txtQ and txtP instead of a stored Loading.
        /// </summary>
        private struct LoadingItem
        {
            public Loading loading;

            /// <summary>
            /// The combo box shows each item through ToString, so this sets the visible text: the
            /// loading's Name, or the localized other-loading caption for the null entry.
            /// </summary>
            public override string ToString()
            {
                string result;
                if (this.loading == null)
                {
                    result = RoadBed.Properties.Resources.sOtherLoading;
                }
                else
                {
                    result = this.loading.Name;
                }
                return result;
            }
        }

        /// <summary>
        /// Set by most change handlers and cleared by DoInit and DoSetModified. DoGetModified
        /// combines it with the editor's dirty flag and the per-text-box flags.
        /// </summary>
        private bool pageModified;

        /// <summary>
        /// Selects which of the three refresh layouts loadingRefreshState applies. It is reset to
        /// RoadBed on each activation and then read from the calculation.
        /// </summary>
        private CalculationType mCalculationType;

        /// <summary>
        /// VerifyUserNp leaves this null when nothing is selected, the road bed type is unknown, or
        /// the other-loading Q text does not parse. txtQ_TextChanged overwrites it from the text
        /// box on every edit.
        /// </summary>
        private double? mQ;

        /// <summary>
        /// Null until DoActivate finds a stored type. While it is null, VerifyUserNp leaves mQ null
        /// and getReductionFactorValue returns null.
        /// </summary>
        private RoadBedType? mRoadBedType;

        /// <summary>
        /// Designer component container; Dispose releases it only when it is not null.
        /// </summary>
        private IContainer components;

        private GroupBox groupBox1;

        private GroupBox grbReductionFactors;

        private TextBox txtSoilType;

        private Label label1;

        private TextBox txtTransferedLoadDistValue;

        private Label label6;

        private TextBox txtWeakSideUserNp;

        private Label label3;

        private TextBox txtNrFrom;

        private CheckBox chbRoadBedUserNp;

        private Button btnCalculateLoading;

        private TextBox txtStrongSideUserNp;

        private CheckBox chbStrongSideUserNp;

        private CheckBox chbLoadingIgnore;

        private ComboBox cbxLoading;

        private Label label2;

        private TableLayoutPanel _ReductionFactorsTableLayoutPanel;

        private TableLayoutPanel _parameterTableLayoutPanel;

        private HelpTooltips.HelpProvider mhelpProvider;

        private ClickableLabel picSoilTypeHelp;

        private ClickableLabel pictureBox6;

        private ClickableLabel pictureBox7;

        private ClickableLabel pictureBox1;

        private ClickableLabel pictureBox3;

        private ClickableLabel pictureBox8;

        private Label label7;

        private TextBox txtP;

        private Label label9;

        private TextBox txtQ;

        private ClickableLabel pictureBox9;

        private ClickableLabel pictureBox10;

        private ClickableLabel pictureBox11;

        private ClickableLabel pictureBox12;

        /// <summary>
        /// Holds the reduction factor sets. Its dirty flag feeds DoGetModified, and its Changed
        /// event only marks the page modified.
        /// </summary>
        private ReductionFactorEditor reductionFactorsControl1;

        /// <summary>
        /// Rebuilds the combo box in this order: system loadings, user loadings, the requested
        /// loading if neither list holds its handle, then one null other entry. It then selects the
        /// match. Example: with 3 system and 2 user loadings and the requested handle at user index
        /// 1, the selection is 1 + 3 = 4. With no match, the loading is appended at 5 and the other
        /// entry sits at 6.
        /// </summary>
        private void loadingComboBoxFill(RoadBedCollection<Loading> sysLoadings, RoadBedCollection<Loading> usrLoadings, Loading loading, bool loadingIgnore)
        {
            // BeginUpdate only defers repainting while items are rebuilt; EndUpdate in finally
            // runs even if filling throws.
            this.cbxLoading.BeginUpdate();
            try
            {
                this.cbxLoading.Items.Clear();
                // Stays -1 when nothing matches and no loading is given, which leaves the combo
                // box with no selection.
                int num = -1;
                int i = 0;
                while (i < sysLoadings.Count)
                {
                    Loading loading2 = sysLoadings[i];
                    this.cbxLoading.Items.Add(new LoadingItem
                    {
                        loading = loading2
                    });
                    // Handles are compared ignoring case, so the same handle in different letter
                    // case still matches. A later match overwrites an earlier one.
                    if (loading != null && ((HandledObject)loading2).Handle.Equals(((HandledObject)loading).Handle, StringComparison.InvariantCultureIgnoreCase))
                    {
                        num = i;
                    }
                    i++;
                }
                int j = 0;
                while (j < usrLoadings.Count)
                {
                    Loading loading2 = usrLoadings[j];
                    this.cbxLoading.Items.Add(new LoadingItem
                    {
                        loading = loading2
                    });
                    if (loading != null && ((HandledObject)loading2).Handle.Equals(((HandledObject)loading).Handle, StringComparison.InvariantCultureIgnoreCase))
                    {
                        num = j + sysLoadings.Count;
                    }
                    j++;
                }
                // Keeps a stored loading selectable even when it is in neither collection, by
                // adding that Loading object itself as an extra entry.
                if (num < 0 && loading != null)
                {
                    num = this.cbxLoading.Items.Count;
                    this.cbxLoading.Items.Add(new LoadingItem
                    {
                        loading = loading
                    });
                }
                // The flag overrides any match. num becomes the index the null entry is about to
                // take, because Items.Count is read before that entry is added.
                if (loadingIgnore)
                {
                    num = this.cbxLoading.Items.Count;
                }
                this.cbxLoading.Items.Add(new LoadingItem
                {
                    loading = null
                });
                // Setting SelectedIndex raises SelectedIndexChanged, which is wired to
                // chbLoading_CheckedChanged. Filling therefore also marks the page modified and
                // reruns VerifyUserNp, which can show the loading warning.
                this.cbxLoading.SelectedIndex = num;
            }
            finally
            {
                this.cbxLoading.EndUpdate();
            }
        }

        /// <summary>
        /// Layout for the RoadBed calculation type. Checking chbStrongSideUserNp makes only the
        /// strong-side value and the calculate button editable and locks the other inputs.
        /// Otherwise chbRoadBedUserNp chooses between typing txtNrFrom directly and using the
        /// reduction factor editor.
        /// </summary>
        private void controlsRefresh()
        {
            this.chbRoadBedUserNp.Text = RoadBed.Properties.Resources.sRoadBedUserNpComboBoxText;
            this.mhelpProvider.SetHelpDescription(this.chbRoadBedUserNp, RoadBed.Properties.Resources.sRoadBedUserNpHelpDescription);
            this.mhelpProvider.SetHelpTitle(this.chbRoadBedUserNp, RoadBed.Properties.Resources.sRoadBedUserNpHelpTitle);
            // In this layout the strong-side check box is always enabled; only its checked state
            // decides the rest.
            this.chbStrongSideUserNp.Enabled = true;
            if (this.chbStrongSideUserNp.Checked)
            {
                this.txtStrongSideUserNp.ReadOnly = false;
                this.btnCalculateLoading.Enabled = true;
                this.chbRoadBedUserNp.Enabled = false;
                this.txtNrFrom.ReadOnly = true;
                this.grbReductionFactors.Enabled = false;
                this.label3.Enabled = false;
                this.txtWeakSideUserNp.ReadOnly = true;
                this.label6.Enabled = false;
                this.txtTransferedLoadDistValue.ReadOnly = true;
                this.reductionFactorsControl1.Enabled = false;
            }
            else
            {
                this.txtStrongSideUserNp.ReadOnly = true;
                this.btnCalculateLoading.Enabled = false;
                this.chbRoadBedUserNp.Enabled = true;
                this.label3.Enabled = true;
                this.txtWeakSideUserNp.ReadOnly = false;
                this.label6.Enabled = true;
                this.txtTransferedLoadDistValue.ReadOnly = false;
                // Exactly one of txtNrFrom and the reduction factor group is editable at a time.
                if (this.chbRoadBedUserNp.Checked)
                {
                    this.txtNrFrom.ReadOnly = false;
                    this.grbReductionFactors.Enabled = false;
                    this.reductionFactorsControl1.Enabled = false;
                }
                else
                {
                    this.txtNrFrom.ReadOnly = true;
                    this.grbReductionFactors.Enabled = true;
                    this.reductionFactorsControl1.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Layout for the StrongSide calculation type. The strong-side check box, value and
        /// calculate button are always locked, and the caption and help texts of chbRoadBedUserNp
        /// switch to the strong-side resources. The rest matches the unchecked branch of
        /// controlsRefresh.
        /// </summary>
        private void strongSideUserNpStateRefresh()
        {
            this.chbRoadBedUserNp.Text = RoadBed.Properties.Resources.sStrongSideUserNpComboBoxText;
            this.mhelpProvider.SetHelpDescription(this.chbRoadBedUserNp, RoadBed.Properties.Resources.sStrongSideUserNpHelpDescription);
            this.mhelpProvider.SetHelpTitle(this.chbRoadBedUserNp, RoadBed.Properties.Resources.sStrongSideUserNpHelpTitle);
            this.chbStrongSideUserNp.Enabled = false;
            this.txtStrongSideUserNp.ReadOnly = true;
            this.btnCalculateLoading.Enabled = false;
            this.chbRoadBedUserNp.Enabled = true;
            this.label3.Enabled = true;
            this.txtWeakSideUserNp.ReadOnly = false;
            this.label6.Enabled = true;
            this.txtTransferedLoadDistValue.ReadOnly = false;
            if (this.chbRoadBedUserNp.Checked)
            {
                this.txtNrFrom.ReadOnly = false;
                this.grbReductionFactors.Enabled = false;
                this.reductionFactorsControl1.Enabled = false;
            }
            else
            {
                this.txtNrFrom.ReadOnly = true;
                this.grbReductionFactors.Enabled = true;
                this.reductionFactorsControl1.Enabled = true;
            }
        }

        /// <summary>
        /// Layout for the StopSide calculation type, with stop-side help texts. It does not set
        /// chbRoadBedUserNp.Enabled, so that check box keeps whatever enabled state the previous
        /// layout left.
        /// </summary>
        private void stopSideUserNpStateRefresh()
        {
            this.chbRoadBedUserNp.Text = RoadBed.Properties.Resources.sStrongSideUserNpComboBoxText;
            this.mhelpProvider.SetHelpDescription(this.chbRoadBedUserNp, RoadBed.Properties.Resources.sStopSideUserNpHelpDescription);
            this.mhelpProvider.SetHelpTitle(this.chbRoadBedUserNp, RoadBed.Properties.Resources.sStopSideUserNpHelpTitle);
            this.chbStrongSideUserNp.Enabled = false;
            this.txtStrongSideUserNp.ReadOnly = true;
            this.btnCalculateLoading.Enabled = false;
            this.label3.Enabled = true;
            this.txtWeakSideUserNp.ReadOnly = false;
            this.label6.Enabled = true;
            this.txtTransferedLoadDistValue.ReadOnly = false;
            // These three assignments give the same either/or split as the if/else in
            // strongSideUserNpStateRefresh.
            this.txtNrFrom.ReadOnly = !this.chbRoadBedUserNp.Checked;
            this.grbReductionFactors.Enabled = !this.chbRoadBedUserNp.Checked;
            this.reductionFactorsControl1.Enabled = !this.chbRoadBedUserNp.Checked;
        }

        /// <summary>
        /// Recomputes mQ from the current selection: the selected Loading's Q, or the parsed txtQ
        /// text for the other entry. mQ stays null when nothing is selected or mRoadBedType is
        /// unknown. The reduction factor editor then refreshes its warnings for the new value.
        /// </summary>
        private void VerifyUserNp()
        {
            this.mQ = null;
            if (this.cbxLoading.SelectedItem != null)
            {
                Loading loading = ((LoadingItem)this.cbxLoading.SelectedItem).loading;
                if (this.mRoadBedType.HasValue)
                {
                    if (loading == null)
                    {
                        this.mQ = ValueConverter.StrToFloatNullable(this.txtQ.Text);
                    }
                    else
                    {
                        this.mQ = new double?(loading.Q);
                        // Two specific loading handles are each checked against the road bed type:
                        // one warns when the type is not Unreinforced, the other when it is. The
                        // message only informs; the selection is kept.
                        if ((((HandledObject)loading).Handle.Equals("6242BEF9-DC2E-4d07-9043-FEE8C3251D59", StringComparison.InvariantCultureIgnoreCase) && this.mRoadBedType.Value != RoadBedType.Unreinforced) || (((HandledObject)loading).Handle.Equals("E0DE6D4C-D5FA-4a21-A41B-AEA9C4F9272D", StringComparison.InvariantCultureIgnoreCase) && this.mRoadBedType.Value == RoadBedType.Unreinforced))
                        {
                            MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sGostLoadingWarning, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        }
                    }
                }
            }
            // Runs on every path, including when mQ was just cleared to null.
            this.reductionFactorsControl1.RefreshWarnings();
        }

        /// <summary>
        /// Central refresh, called after most changes. The P and Q boxes are editable only for the
        /// other-loading entry; then the layout for the current calculation type is applied. Any
        /// other CalculationType value leaves the remaining controls as they are.
        /// </summary>
        private void loadingRefreshState()
        {
            if (this.cbxLoading.SelectedItem != null && ((LoadingItem)this.cbxLoading.SelectedItem).loading == null)
            {
                this.label7.Enabled = true;
                this.txtP.ReadOnly = false;
                this.label9.Enabled = true;
                this.txtQ.ReadOnly = false;
            }
            else
            {
                this.label7.Enabled = false;
                this.txtP.ReadOnly = true;
                this.label9.Enabled = false;
                this.txtQ.ReadOnly = true;
            }
            switch (this.mCalculationType)
            {
                case CalculationType.RoadBed:
                    this.controlsRefresh();
                    break;
                case CalculationType.StrongSide:
                    this.strongSideUserNpStateRefresh();
                    break;
                case CalculationType.StopSide:
                    this.stopSideUserNpStateRefresh();
                    break;
            }
        }

        /// <summary>
        /// Runs when the page becomes active. Other general calculation editors commit first, so
        /// the values this page reads from the GeneralCalculation are current.
        /// </summary>
        protected override void DoActivate()
        {
            base.DoActivate();
            this.mCalculationType = CalculationType.RoadBed;
            this.mRoadBedType = null;
            // If another editor refuses to commit, that editor is brought back and activation
            // stops early. mCalculationType is then left at RoadBed, mRoadBedType stays null, and
            // the control layout is not refreshed.
            foreach (ManagedForm managedForm in EnumerateStoredFrames(frame => frame is GeneralCalculationEditor))
            {
                if (managedForm != this)
                {
                    if (!managedForm.Commit())
                    {
                        RestoreStoredFrame(managedForm);
                        return;
                    }
                }
            }
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(session);
                if (generalCalculation != null)
                {
                    CalculationType calculationType;
                    // A missing key falls back to RoadBed, the same default set at the top.
                    if (!generalCalculation.TryGetValue<CalculationType>("Embankment Bearing Strength Calculation Type", out calculationType))
                    {
                        calculationType = CalculationType.RoadBed;
                    }
                    this.mCalculationType = calculationType;
                    RoadBedType value;
                    // No fallback here: a missing road bed type keeps mRoadBedType null, which
                    // stops VerifyUserNp from computing mQ.
                    if (generalCalculation.TryGetValue<RoadBedType>("EmBearingStrengthType", out value))
                    {
                        this.mRoadBedType = new RoadBedType?(value);
                    }
                }
            }
            // mQ is recomputed with the newly read road bed type before the layout refresh, so
            // activation itself may show the loading warning.
            this.VerifyUserNp();
            this.loadingRefreshState();
        }

        /// <summary>
        /// Fills the controls from the stored values. Nothing is loaded unless the session, the
        /// general calculation and all four collections are present; otherwise the controls keep
        /// their designer defaults.
        /// </summary>
        protected override void DoInit()
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                // These module names match those used by ReloadLoadings, ReloadReductionFactors
                // and reductionFactorsAppend.
                RoadBedCollection<Loading> roadBedCollection = session.GetSolution().CreateModule("SysLoadings").GetObject<RoadBedCollection<Loading>>();
                RoadBedCollection<Loading> roadBedCollection2 = session.GetSolution().CreateModule("UserRoadBedLoadings").GetObject<RoadBedCollection<Loading>>();
                RoadBedCollection<ReductionFactors> roadBedCollection3 = session.GetSolution().CreateModule("SysReductionFactors").GetObject<RoadBedCollection<ReductionFactors>>();
                RoadBedCollection<ReductionFactors> roadBedCollection4 = session.GetSolution().CreateModule("UserRoadBedReductionFactors").GetObject<RoadBedCollection<ReductionFactors>>();
                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(session);
                if (generalCalculation != null && roadBedCollection3 != null && roadBedCollection4 != null && roadBedCollection != null && roadBedCollection2 != null)
                {
                    LoadingOptions loadingOptions;
                    // LoadingOptions is tested as a mask, one flag per check box, so any
                    // combination of the three boxes can come back checked.
                    if (generalCalculation.TryGetValue<LoadingOptions>("EmRoadBedLoadingOptions", out loadingOptions))
                    {
                        this.chbLoadingIgnore.Checked = ((loadingOptions & LoadingOptions.Ignore) == LoadingOptions.Ignore);
                        this.chbStrongSideUserNp.Checked = ((loadingOptions & LoadingOptions.UseMethod) == LoadingOptions.UseMethod);
                        this.chbRoadBedUserNp.Checked = ((loadingOptions & LoadingOptions.UseUserNp) == LoadingOptions.UseUserNp);
                    }
                    else
                    {
                        // Without stored options, every box is cleared. Combine is also the base
                        // value that DoCommit ORs its flags into.
                        loadingOptions = LoadingOptions.Combine;
                        this.chbLoadingIgnore.Checked = false;
                        this.chbStrongSideUserNp.Checked = false;
                        this.chbRoadBedUserNp.Checked = false;
                    }
                    Loading userLoading;
                    if (generalCalculation.TryGetValue<Loading>("EmRoadBedLoading", out userLoading))
                    {
                        // The OtherLoading flag is passed as loadingIgnore, so a page committed
                        // with the other entry reopens with that entry selected.
                        this.loadingComboBoxFill(roadBedCollection, roadBedCollection2, userLoading, (loadingOptions & LoadingOptions.OtherLoading) == LoadingOptions.OtherLoading);
                    }
                    else
                    {
                        this.loadingComboBoxFill(roadBedCollection, roadBedCollection2, null, (loadingOptions & LoadingOptions.OtherLoading) == LoadingOptions.OtherLoading);
                    }
                    double num;
                    // Each number is formatted back with ValueConverter. An absent key leaves its
                    // box empty, and DoCommit turns an empty box back into a removed key.
                    if (generalCalculation.TryGetValue<double>("EmbankmentBedUserPd", out num))
                    {
                        this.txtP.Text = ValueConverter.FloatToStr(num);
                    }
                    else
                    {
                        this.txtP.Text = string.Empty;
                    }
                    if (generalCalculation.TryGetValue<double>("EmbankmentBedUserEkv", out num))
                    {
                        this.txtQ.Text = ValueConverter.FloatToStr(num);
                    }
                    else
                    {
                        this.txtQ.Text = string.Empty;
                    }
                    if (generalCalculation.TryGetValue<double>("EmRoadBedStrongSideUserNp", out num))
                    {
                        this.txtStrongSideUserNp.Text = ValueConverter.FloatToStr(num);
                    }
                    else
                    {
                        this.txtStrongSideUserNp.Text = string.Empty;
                    }
                    if (generalCalculation.TryGetValue<double>("EmRoadBedNrFrom", out num))
                    {
                        this.txtNrFrom.Text = ValueConverter.FloatToStr(num);
                    }
                    else
                    {
                        this.txtNrFrom.Text = string.Empty;
                    }
                    if (generalCalculation.TryGetValue<double>("EmRoadBedUserNp", out num))
                    {
                        this.txtWeakSideUserNp.Text = ValueConverter.FloatToStr(num);
                    }
                    else
                    {
                        this.txtWeakSideUserNp.Text = string.Empty;
                    }
                    int num2;
                    // Stored as an int, so it is shown with plain ToString rather than
                    // ValueConverter.
                    if (generalCalculation.TryGetValue<int>("EmRoadBedSpreading", out num2))
                    {
                        this.txtTransferedLoadDistValue.Text = num2.ToString();
                    }
                    else
                    {
                        this.txtTransferedLoadDistValue.Text = string.Empty;
                    }
                    if (generalCalculation.TryGetValue<int>("EmbankmentBedSoilType", out num2))
                    {
                        this.txtSoilType.Text = num2.ToString();
                    }
                    else
                    {
                        this.txtSoilType.Text = string.Empty;
                    }
                    string text;
                    // A missing index and a missing intensity list are passed on as an empty
                    // string and null, together with both factor collections.
                    if (!generalCalculation.TryGetValue<string>("EmRoadBedUserPdEkvIndex", out text))
                    {
                        text = string.Empty;
                    }
                    IList<IntensityValue> list;
                    if (!generalCalculation.TryGetValue<IList<IntensityValue>>("EmRoadBedIntensities", out list))
                    {
                        list = null;
                    }
                    this.reductionFactorsControl1.LoadFactorSets(roadBedCollection3, roadBedCollection4, text, list, true);
                }
            }
            // Filling the boxes above raised TextChanged and CheckedChanged handlers that set
            // pageModified. The flag is therefore cleared only after every value is in place.
            this.pageModified = false;
            this.loadingRefreshState();
        }

        /// <summary>
        /// Writes every control back to the GeneralCalculation. Returns false and writes nothing
        /// when there is no session or general calculation; otherwise returns true, even if some
        /// boxes did not parse.
        /// </summary>
        protected override bool DoCommit()
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(session);
                if (generalCalculation != null)
                {
                    double value = 0.0;
                    // Flags are ORed into Combine, mirroring how DoInit tests them.
                    LoadingOptions value2 = LoadingOptions.Combine;
                    if (this.cbxLoading.SelectedIndex >= 0)
                    {
                        LoadingItem loadingItem = (LoadingItem)this.cbxLoading.SelectedItem;
                        // The other entry stores no Loading; it is recorded as the OtherLoading
                        // flag plus the P and Q values written below.
                        if (loadingItem.loading == null)
                        {
                            generalCalculation.RemoveValue("EmRoadBedLoading");
                            value2 |= LoadingOptions.OtherLoading;
                        }
                        else
                        {
                            generalCalculation.AppendValue("EmRoadBedLoading", loadingItem.loading);
                        }
                    }
                    else
                    {
                        // With no selection, the loading key is removed and OtherLoading is not
                        // set, so DoInit later fills the combo box with nothing selected.
                        generalCalculation.RemoveValue("EmRoadBedLoading");
                    }
                    if (this.chbLoadingIgnore.Checked)
                    {
                        value2 |= LoadingOptions.Ignore;
                    }
                    if (this.chbStrongSideUserNp.Checked)
                    {
                        value2 |= LoadingOptions.UseMethod;
                    }
                    if (this.chbRoadBedUserNp.Checked)
                    {
                        value2 |= LoadingOptions.UseUserNp;
                    }
                    generalCalculation.AppendValue("EmRoadBedLoadingOptions", value2);
                    // Each numeric box follows one rule: a value that parses is stored, and
                    // anything else, including an empty box, removes the key.
                    if (ValueConverter.TryStrToFloat(this.txtP.Text, out value))
                    {
                        generalCalculation.AppendValue("EmbankmentBedUserPd", value);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmbankmentBedUserPd");
                    }
                    if (ValueConverter.TryStrToFloat(this.txtQ.Text, out value))
                    {
                        generalCalculation.AppendValue("EmbankmentBedUserEkv", value);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmbankmentBedUserEkv");
                    }
                    if (ValueConverter.TryStrToFloat(this.txtStrongSideUserNp.Text, out value))
                    {
                        generalCalculation.AppendValue("EmRoadBedStrongSideUserNp", value);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmRoadBedStrongSideUserNp");
                    }
                    if (ValueConverter.TryStrToFloat(this.txtStrongSideUserNp.Text, out value))
                    {
                        generalCalculation.AppendValue("EmRoadBedLoadingSpreading", value);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmRoadBedLoadingSpreading");
                    }
                    if (ValueConverter.TryStrToFloat(this.txtNrFrom.Text, out value))
                    {
                        generalCalculation.AppendValue("EmRoadBedNrFrom", value);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmRoadBedNrFrom");
                    }
                    if (ValueConverter.TryStrToFloat(this.txtWeakSideUserNp.Text, out value))
                    {
                        generalCalculation.AppendValue("EmRoadBedUserNp", value);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmRoadBedUserNp");
                    }
                    int value3;
                    // These two are parsed as integers with int.TryParse, so text such as 2.5
                    // removes the key instead of being rounded.
                    if (int.TryParse(this.txtTransferedLoadDistValue.Text, out value3))
                    {
                        generalCalculation.AppendValue("EmRoadBedSpreading", value3);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmRoadBedSpreading");
                    }
                    if (int.TryParse(this.txtSoilType.Text, out value3))
                    {
                        generalCalculation.AppendValue("EmbankmentBedSoilType", value3);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmbankmentBedSoilType");
                    }
                    IList<IntensityValue> value4;
                    string value5;
                    // The intensities and their index are stored or removed as a pair, depending
                    // on whether the editor returned a list.
                    this.reductionFactorsControl1.ReadFactorSet(out value4, out value5);
                    if (value4 != null)
                    {
                        generalCalculation.AppendValue("EmRoadBedIntensities", value4);
                        generalCalculation.AppendValue("EmRoadBedUserPdEkvIndex", value5);
                    }
                    else
                    {
                        generalCalculation.RemoveValue("EmRoadBedIntensities");
                        generalCalculation.RemoveValue("EmRoadBedUserPdEkvIndex");
                    }
                    // The session is invalidated once, after the last key has been written.
                    session.Invalidate();
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Checks the two flags first; only when both are clear does it scan the page's text boxes.
        /// </summary>
        protected override bool DoGetModified()
        {
            bool result;
            if (this.pageModified || this.reductionFactorsControl1.GetIsDirty())
            {
                result = true;
            }
            else
            {
                result = ManagedForm.HasModifiedTextBoxes(this);
            }
            return result;
        }

        /// <summary>
        /// Also clears the per-text-box flags. After DoSetModified(false), DoGetModified reports
        /// false unless the reduction factor editor is dirty.
        /// </summary>
        protected override void DoSetModified(bool value)
        {
            base.DoSetModified(value);
            ManagedForm.ClearModifiedFlags(this);
            this.pageModified = value;
        }

        /// <summary>
        /// Wired to the loading combo box's SelectedIndexChanged. A new selection changes mQ and
        /// may show the loading warning; the layout is then refreshed.
        /// </summary>
        private void chbLoading_CheckedChanged(object sender, EventArgs e)
        {
            this.pageModified = true;
            this.VerifyUserNp();
            this.loadingRefreshState();
        }

        /// <summary>
        /// Refreshes only the layout, without recomputing mQ.
        /// </summary>
        private void cbxLoading_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.loadingRefreshState();
        }

        /// <summary>
        /// Handler for the two user-Np check boxes; checking either changes which inputs are
        /// editable.
        /// </summary>
        private void chbNr_CheckedChanged(object sender, EventArgs e)
        {
            this.pageModified = true;
            this.loadingRefreshState();
        }

        /// <summary>
        /// Opens the loading value dialog for the selected loading and writes the distance it
        /// returns into txtStrongSideUserNp. The general calculation editors commit first so the
        /// category and safety factor read below are current; any refusal brings that editor back
        /// and stops.
        /// </summary>
        private void btnCalculateLoading_Click(object sender, EventArgs e)
        {
            foreach (ManagedForm managedForm in EnumerateStoredFrames(frame => frame is GeneralCalculationEditor))
            {
                if (!managedForm.Commit())
                {
                    RestoreStoredFrame(managedForm);
                    return;
                }
            }
            if (this.cbxLoading.SelectedIndex < 0)
            {
                MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sLoadingNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                LoadingItem loadingItem = (LoadingItem)this.cbxLoading.SelectedItem;
                CalculationSession session = GetDocument() as CalculationSession;
                if (session != null)
                {
                    GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(session);
                    Category value;
                    // StrengthFactorDeflect needs both the category and the safety factor; a
                    // missing one stops with a message.
                    if (!generalCalculation.TryGetValue<Category>("Embankment Category", out value))
                    {
                        MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sCategoryNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    else
                    {
                        double value2;
                        if (!generalCalculation.TryGetValue<double>("Embankment Safety Factor", out value2))
                        {
                            MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sSafetyFactorNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                        else
                        {
                            double distance;
                            // An empty or unparsable strong-side value starts the dialog at 0.
                            if (!ValueConverter.TryStrToFloat(this.txtStrongSideUserNp.Text, out distance))
                            {
                                distance = 0.0;
                            }
                            Loading loading = loadingItem.loading;
                            // For the other entry, a temporary Loading is built from txtQ and
                            // txtP; it is not added to any collection.
                            if (loading == null)
                            {
                                loading = new Loading("<Loading not found>");
                                double q;
                                if (!ValueConverter.TryStrToFloat(this.txtQ.Text, out q))
                                {
                                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sLoadingQNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                loading.Q = q;
                                double p;
                                if (!ValueConverter.TryStrToFloat(this.txtP.Text, out p))
                                {
                                    MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sLoadingPNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    return;
                                }
                                loading.P = p;
                                // Dstatic = round(sqrt(40·Q/(π·P))). Example: Q = 100 and P = 0.6
                                // give 4000 / 1.885 ≈ 2122.1, whose square root ≈ 46.07 rounds to
                                // 46. Ddynamic is then round(1.14·46) = round(52.44) = 52.
                                loading.Dstatic = Math.Round(Math.Pow(40.0 * loading.Q / (Math.PI * loading.P), 0.5));
                                loading.Ddynamic = Math.Round(1.14 * loading.Dstatic);
                                loading.C = Loading.CalcC(loading.Q);
                            }
                            // The dialog edits distance by reference. The text box is updated only
                            // when the dialog returns true, and its TextChanged then marks the
                            // page modified.
                            if (LoadingValueDialog.EditLoadingValue(loading, RoadBed.Calculations.Strength.RoadBedDeflectCalculation.StrengthFactorDeflect(value2, value), ref distance))
                            {
                                this.txtStrongSideUserNp.Text = ValueConverter.FloatToStr(distance);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Shared handler for most text boxes, chbLoadingIgnore and the reduction factor editor. It
        /// only marks the page modified and does not refresh the layout.
        /// </summary>
        private void chbNr_CheckedChanged_1(object sender, EventArgs e)
        {
            this.pageModified = true;
        }

        /// <summary>
        /// Every "..." help label routes here; the provider opens the link registered for the
        /// clicked component.
        /// </summary>
        private void help_Click(object sender, EventArgs e)
        {
            this.mhelpProvider.OpenHelpLink((Component)sender);
        }

        /// <summary>
        /// Marks the page modified and refreshes the layout, like chbNr_CheckedChanged.
        /// </summary>
        private void focusLost(object sender, EventArgs e)
        {
            this.pageModified = true;
            this.loadingRefreshState();
        }

        private void txtUserNp_TextChanged(object sender, EventArgs e)
        {
            this.pageModified = true;
        }

        /// <summary>
        /// Refills the combo box from the current module collections while keeping the selection.
        /// It reselects the same Loading if one is selected, the other entry if that was selected,
        /// and nothing if nothing was.
        /// </summary>
        public void ReloadLoadings()
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                RoadBedCollection<Loading> sysLoadings = session.GetSolution().CreateModule("SysLoadings").GetObject<RoadBedCollection<Loading>>();
                RoadBedCollection<Loading> usrLoadings = session.GetSolution().CreateModule("UserRoadBedLoadings").GetObject<RoadBedCollection<Loading>>();
                bool loadingIgnore = false;
                Loading userLoading = null;
                if (this.cbxLoading.SelectedItem != null)
                {
                    userLoading = ((LoadingItem)this.cbxLoading.SelectedItem).loading;
                    // A selected null entry is passed as loadingIgnore, so loadingComboBoxFill
                    // moves the selection back to the rebuilt other entry.
                    loadingIgnore = (userLoading == null);
                }
                this.loadingComboBoxFill(sysLoadings, usrLoadings, userLoading, loadingIgnore);
            }
        }

        /// <summary>
        /// Hands fresh system and user factor collections to the editor, with the same true flag
        /// DoInit passes to LoadFactorSets.
        /// </summary>
        public void ReloadReductionFactors()
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                RoadBedCollection<ReductionFactors> sysReductionFactors = session.GetSolution().CreateModule("SysReductionFactors").GetObject<RoadBedCollection<ReductionFactors>>();
                RoadBedCollection<ReductionFactors> userReductionFactors = session.GetSolution().CreateModule("UserRoadBedReductionFactors").GetObject<RoadBedCollection<ReductionFactors>>();
                this.reductionFactorsControl1.ReloadFactorSets(sysReductionFactors, userReductionFactors, true);
            }
        }

        /// <summary>
        /// Formats the factor's value for the road bed type and mQ to three decimals; returns null
        /// when either is unknown.
        /// </summary>
        private string getReductionFactorValue(ReductionFactor reductionFactor)
        {
            string result;
            if (this.mQ.HasValue && this.mRoadBedType.HasValue)
            {
                result = ValueConverter.FloatToStr(RoadBedLoadingCalculation.GetReductionFactorValue(reductionFactor, this.mRoadBedType.Value, this.mQ.Value), 3);
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Adds a factor set to the user collection and refreshes that module; nothing happens when
        /// the page has no calculation session.
        /// </summary>
        private void reductionFactorsAppend(ReductionFactors reductionFactors)
        {
            CalculationSession session = GetDocument() as CalculationSession;
            if (session != null)
            {
                SolutionBase.SolutionModule module = session.GetSolution().CreateModule("UserRoadBedReductionFactors");
                RoadBedCollection<ReductionFactors> roadBedCollection = module.GetObject<RoadBedCollection<ReductionFactors>>();
                roadBedCollection.Add(reductionFactors);
                module.Refresh();
            }
        }

        private void txtQ_TextChanged(object sender, EventArgs e)
        {
            this.pageModified = true;
            // Unlike VerifyUserNp, this sets mQ from the box on every edit, whatever the selection
            // or road bed type. Blank or invalid text makes it null.
            this.mQ = ValueConverter.StrToFloatNullable(this.txtQ.Text);
            this.reductionFactorsControl1.RefreshWarnings();
        }

        /// <summary>
        /// Designer disposal pattern: components are released only on an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Constructor the editors call (no file held it).
        public LoadingPage(Documents.CalculationDocument document)
            : base(document)
        {
            // InitializeComponent does not create the container, so components stays null and
            // Dispose skips it.
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Builds the two layout panels and wires the events. Text boxes and chbLoadingIgnore only
        /// mark the page modified; txtQ also updates mQ; the combo box runs
        /// chbLoading_CheckedChanged; the help labels open help links. The fixed combo items added
        /// here are cleared by loadingComboBoxFill.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtSoilType = new TextBox();
            this.label1 = new Label();
            this.groupBox1 = new GroupBox();
            this.grbReductionFactors = new GroupBox();
            this.reductionFactorsControl1 = new ReductionFactorEditor();
            this._ReductionFactorsTableLayoutPanel = new TableLayoutPanel();
            this.txtNrFrom = new TextBox();
            this.chbRoadBedUserNp = new CheckBox();
            this.chbLoadingIgnore = new CheckBox();
            this.chbStrongSideUserNp = new CheckBox();
            this.label6 = new Label();
            this.label3 = new Label();
            this.txtWeakSideUserNp = new TextBox();
            this.txtTransferedLoadDistValue = new TextBox();
            this.pictureBox1 = new ClickableLabel();
            this.pictureBox3 = new ClickableLabel();
            this.pictureBox8 = new ClickableLabel();
            this.pictureBox9 = new ClickableLabel();
            this.pictureBox10 = new ClickableLabel();
            this.pictureBox11 = new ClickableLabel();
            this.pictureBox7 = new ClickableLabel();
            this.pictureBox6 = new ClickableLabel();
            this.pictureBox12 = new ClickableLabel();
            this.btnCalculateLoading = new Button();
            this.txtStrongSideUserNp = new TextBox();
            this.cbxLoading = new ComboBox();
            this._parameterTableLayoutPanel = new TableLayoutPanel();
            this.label2 = new Label();
            this.picSoilTypeHelp = new ClickableLabel();
            this.label9 = new Label();
            this.txtP = new TextBox();
            this.label7 = new Label();
            this.txtQ = new TextBox();
            this.mhelpProvider = new HelpTooltips.HelpProvider();
            this.groupBox1.SuspendLayout();
            this.grbReductionFactors.SuspendLayout();
            this._ReductionFactorsTableLayoutPanel.SuspendLayout();
            this._parameterTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            this.txtSoilType.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.mhelpProvider.SetHelpDescription(this.txtSoilType, "");
            this.mhelpProvider.SetHelpLink(this.txtSoilType, "");
            this.mhelpProvider.SetHelpTitle(this.txtSoilType, "");
            this.txtSoilType.Location = new System.Drawing.Point(592, 83);
            this.txtSoilType.Margin = new Padding(3, 4, 3, 4);
            this.txtSoilType.Name = "txtSoilType";
            this.txtSoilType.Size = new System.Drawing.Size(103, 23);
            this.txtSoilType.TabIndex = 7;
            this.txtSoilType.TextChanged += new EventHandler(this.chbNr_CheckedChanged_1);
            this.label1.AutoSize = true;
            this._parameterTableLayoutPanel.SetColumnSpan(this.label1, 2);
            this.label1.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.label1, "");
            this.mhelpProvider.SetHelpLink(this.label1, "RoadBedStrengthParameterPage.Overview.SoilType");
            this.mhelpProvider.SetHelpTitle(this.label1, "RoadBedStrengthParameterPage.Overview.SoilType");
            this.label1.Location = new System.Drawing.Point(434, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(152, 38);
            this.label1.TabIndex = 6;
            this.label1.Text = "Грунт насыпи";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.groupBox1.Controls.Add(this.grbReductionFactors);
            this.groupBox1.Controls.Add(this._ReductionFactorsTableLayoutPanel);
            this.groupBox1.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.groupBox1, "");
            this.mhelpProvider.SetHelpLink(this.groupBox1, "");
            this.mhelpProvider.SetHelpTitle(this.groupBox1, "");
            this.groupBox1.Location = new System.Drawing.Point(0, 159);
            this.groupBox1.Margin = new Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(731, 327);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.grbReductionFactors.Controls.Add(this.reductionFactorsControl1);
            this.grbReductionFactors.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.grbReductionFactors, "");
            this.mhelpProvider.SetHelpLink(this.grbReductionFactors, "");
            this.mhelpProvider.SetHelpTitle(this.grbReductionFactors, "");
            this.grbReductionFactors.Location = new System.Drawing.Point(3, 95);
            this.grbReductionFactors.Margin = new Padding(3, 4, 3, 4);
            this.grbReductionFactors.Name = "grbReductionFactors";
            this.grbReductionFactors.Padding = new Padding(3, 4, 3, 4);
            this.grbReductionFactors.Size = new System.Drawing.Size(725, 228);
            this.grbReductionFactors.TabIndex = 8;
            this.grbReductionFactors.TabStop = false;
            this.grbReductionFactors.Text = "Коэффициенты снижения нагрузки";
            this.reductionFactorsControl1.SetSaveAction(null);
            this.reductionFactorsControl1.Dock = DockStyle.Fill;
            this.reductionFactorsControl1.SetFactorNameProvider(null);
            this.mhelpProvider.SetHelpDescription(this.reductionFactorsControl1, "");
            this.mhelpProvider.SetHelpLink(this.reductionFactorsControl1, "ReductionFactorsUserControl.Overview2");
            this.mhelpProvider.SetHelpTitle(this.reductionFactorsControl1, "ReductionFactorsUserControl.Overview2");
            this.reductionFactorsControl1.Location = new System.Drawing.Point(3, 20);
            this.reductionFactorsControl1.Margin = new Padding(3, 4, 3, 4);
            this.reductionFactorsControl1.Name = "reductionFactorsControl1";
            this.reductionFactorsControl1.Size = new System.Drawing.Size(719, 204);
            this.reductionFactorsControl1.TabIndex = 0;
            this.reductionFactorsControl1.Changed += new EventHandler(this.chbNr_CheckedChanged_1);
            this._ReductionFactorsTableLayoutPanel.ColumnCount = 6;
            this._ReductionFactorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this._ReductionFactorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this._ReductionFactorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._ReductionFactorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            this._ReductionFactorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20f));
            this._ReductionFactorsTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.txtNrFrom, 4, 0);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.txtTransferedLoadDistValue, 1, 1);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.chbRoadBedUserNp, 0, 0);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.label3, 3, 1);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.label6, 0, 1);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.txtWeakSideUserNp, 4, 1);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.pictureBox1, 5, 0);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.pictureBox3, 2, 1);
            this._ReductionFactorsTableLayoutPanel.Controls.Add(this.pictureBox8, 5, 1);
            this._ReductionFactorsTableLayoutPanel.Dock = DockStyle.Top;
            this.mhelpProvider.SetHelpDescription(this._ReductionFactorsTableLayoutPanel, "");
            this.mhelpProvider.SetHelpLink(this._ReductionFactorsTableLayoutPanel, "");
            this.mhelpProvider.SetHelpTitle(this._ReductionFactorsTableLayoutPanel, "");
            this._ReductionFactorsTableLayoutPanel.Location = new System.Drawing.Point(3, 20);
            this._ReductionFactorsTableLayoutPanel.Name = "_ReductionFactorsTableLayoutPanel";
            this._ReductionFactorsTableLayoutPanel.RowCount = 2;
            this._ReductionFactorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this._ReductionFactorsTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            this._ReductionFactorsTableLayoutPanel.Size = new System.Drawing.Size(725, 75);
            this._ReductionFactorsTableLayoutPanel.TabIndex = 9;
            this.txtNrFrom.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.mhelpProvider.SetHelpDescription(this.txtNrFrom, "");
            this.mhelpProvider.SetHelpLink(this.txtNrFrom, "");
            this.mhelpProvider.SetHelpTitle(this.txtNrFrom, "");
            this.txtNrFrom.Location = new System.Drawing.Point(565, 7);
            this.txtNrFrom.Margin = new Padding(3, 4, 3, 4);
            this.txtNrFrom.Name = "txtNrFrom";
            this.txtNrFrom.Size = new System.Drawing.Size(127, 23);
            this.txtNrFrom.TabIndex = 1;
            this.txtNrFrom.TextChanged += new EventHandler(this.chbNr_CheckedChanged_1);
            this.txtTransferedLoadDistValue.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.mhelpProvider.SetHelpDescription(this.txtTransferedLoadDistValue, "");
            this.mhelpProvider.SetHelpLink(this.txtTransferedLoadDistValue, "");
            this.mhelpProvider.SetHelpTitle(this.txtTransferedLoadDistValue, "");
            this.txtTransferedLoadDistValue.Location = new System.Drawing.Point(203, 44);
            this.txtTransferedLoadDistValue.Margin = new Padding(3, 4, 3, 4);
            this.txtTransferedLoadDistValue.Name = "txtTransferedLoadDistValue";
            this.txtTransferedLoadDistValue.Size = new System.Drawing.Size(127, 23);
            this.txtTransferedLoadDistValue.TabIndex = 5;
            this.txtTransferedLoadDistValue.TextChanged += new EventHandler(this.chbNr_CheckedChanged_1);
            this.chbRoadBedUserNp.AutoSize = true;
            this._ReductionFactorsTableLayoutPanel.SetColumnSpan(this.chbRoadBedUserNp, 4);
            this.chbRoadBedUserNp.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.chbRoadBedUserNp, "");
            this.mhelpProvider.SetHelpLink(this.chbRoadBedUserNp, "RoadBedStrengthParameterPage.Overview.UserNp");
            this.mhelpProvider.SetHelpTitle(this.chbRoadBedUserNp, "RoadBedStrengthParameterPage.Overview.UserNp");
            this.chbRoadBedUserNp.Location = new System.Drawing.Point(3, 4);
            this.chbRoadBedUserNp.Margin = new Padding(3, 4, 3, 4);
            this.chbRoadBedUserNp.Name = "chbRoadBedUserNp";
            this.chbRoadBedUserNp.Size = new System.Drawing.Size(556, 29);
            this.chbRoadBedUserNp.TabIndex = 0;
            this.chbRoadBedUserNp.Text = "Задать пользовательский коэффициент плотности на расчетной глубине (Пп)";
            this.chbRoadBedUserNp.UseVisualStyleBackColor = true;
            this.chbRoadBedUserNp.CheckedChanged += new EventHandler(this.chbNr_CheckedChanged);
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.label3, "");
            this.mhelpProvider.SetHelpLink(this.label3, "RoadBedStrengthParameterPage.Overview.AcceptedGroundSupportLoad");
            this.mhelpProvider.SetHelpTitle(this.label3, "RoadBedStrengthParameterPage.Overview.AcceptedGroundSupportLoad");
            this.label3.Location = new System.Drawing.Point(365, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(194, 38);
            this.label3.TabIndex = 2;
            this.label3.Text = "Допускаемая нагрузка на грунт";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.label6, "");
            this.mhelpProvider.SetHelpLink(this.label6, "RoadBedStrengthParameterPage.Overview.TransferedLoadDist");
            this.mhelpProvider.SetHelpTitle(this.label6, "RoadBedStrengthParameterPage.Overview.TransferedLoadDist");
            this.label6.Location = new System.Drawing.Point(3, 37);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(194, 38);
            this.label6.TabIndex = 4;
            this.label6.Text = "Расчетная глубина";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtWeakSideUserNp.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.mhelpProvider.SetHelpDescription(this.txtWeakSideUserNp, "");
            this.mhelpProvider.SetHelpLink(this.txtWeakSideUserNp, "");
            this.mhelpProvider.SetHelpTitle(this.txtWeakSideUserNp, "");
            this.txtWeakSideUserNp.Location = new System.Drawing.Point(565, 44);
            this.txtWeakSideUserNp.Margin = new Padding(3, 4, 3, 4);
            this.txtWeakSideUserNp.Name = "txtWeakSideUserNp";
            this.txtWeakSideUserNp.Size = new System.Drawing.Size(127, 23);
            this.txtWeakSideUserNp.TabIndex = 3;
            this.txtWeakSideUserNp.TextChanged += new EventHandler(this.chbNr_CheckedChanged_1);
            this.pictureBox1.AutoSize = true;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox1, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox1, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox1, "");
            this.pictureBox1.Location = new System.Drawing.Point(698, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 37);
            this.pictureBox1.TabIndex = 6;
            this.pictureBox1.Text = "...";
            this.pictureBox1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox1.Click += new EventHandler(this.help_Click);
            this.pictureBox3.AutoSize = true;
            this.pictureBox3.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox3, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox3, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox3, "");
            this.pictureBox3.Location = new System.Drawing.Point(336, 37);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(23, 38);
            this.pictureBox3.TabIndex = 7;
            this.pictureBox3.Text = "...";
            this.pictureBox3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox3.Click += new EventHandler(this.help_Click);
            this.pictureBox8.AutoSize = true;
            this.pictureBox8.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox8, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox8, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox8, "");
            this.pictureBox8.Location = new System.Drawing.Point(698, 37);
            this.pictureBox8.Name = "pictureBox8";
            this.pictureBox8.Size = new System.Drawing.Size(24, 38);
            this.pictureBox8.TabIndex = 8;
            this.pictureBox8.Text = "...";
            this.pictureBox8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox8.Click += new EventHandler(this.help_Click);
            this.btnCalculateLoading.AutoSize = true;
            this._parameterTableLayoutPanel.SetColumnSpan(this.btnCalculateLoading, 2);
            this.btnCalculateLoading.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.btnCalculateLoading, "");
            this.mhelpProvider.SetHelpLink(this.btnCalculateLoading, "");
            this.mhelpProvider.SetHelpTitle(this.btnCalculateLoading, "");
            this.btnCalculateLoading.Location = new System.Drawing.Point(513, 118);
            this.btnCalculateLoading.Margin = new Padding(3, 4, 3, 4);
            this.btnCalculateLoading.Name = "btnCalculateLoading";
            this.btnCalculateLoading.Size = new System.Drawing.Size(182, 30);
            this.btnCalculateLoading.TabIndex = 6;
            this.btnCalculateLoading.Text = "Расчет нагрузки на грунт";
            this.btnCalculateLoading.UseVisualStyleBackColor = true;
            this.btnCalculateLoading.Click += new EventHandler(this.btnCalculateLoading_Click);
            this.txtStrongSideUserNp.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.mhelpProvider.SetHelpDescription(this.txtStrongSideUserNp, "");
            this.mhelpProvider.SetHelpLink(this.txtStrongSideUserNp, "");
            this.mhelpProvider.SetHelpTitle(this.txtStrongSideUserNp, "");
            this.txtStrongSideUserNp.Location = new System.Drawing.Point(296, 121);
            this.txtStrongSideUserNp.Margin = new Padding(3, 4, 3, 4);
            this.txtStrongSideUserNp.Name = "txtStrongSideUserNp";
            this.txtStrongSideUserNp.Size = new System.Drawing.Size(103, 23);
            this.txtStrongSideUserNp.TabIndex = 5;
            this.txtStrongSideUserNp.TextChanged += new EventHandler(this.chbNr_CheckedChanged_1);
            this.chbStrongSideUserNp.AutoSize = true;
            this._parameterTableLayoutPanel.SetColumnSpan(this.chbStrongSideUserNp, 2);
            this.chbStrongSideUserNp.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.chbStrongSideUserNp, "");
            this.mhelpProvider.SetHelpLink(this.chbStrongSideUserNp, "RoadBedStrengthParameterPage.Overview.StrongSideUserNp");
            this.mhelpProvider.SetHelpTitle(this.chbStrongSideUserNp, "RoadBedStrengthParameterPage.Overview.StrongSideUserNp");
            this.chbStrongSideUserNp.Location = new System.Drawing.Point(3, 118);
            this.chbStrongSideUserNp.Margin = new Padding(3, 4, 3, 4);
            this.chbStrongSideUserNp.Name = "chbStrongSideUserNp";
            this._parameterTableLayoutPanel.SetRowSpan(this.chbStrongSideUserNp, 2);
            this.chbStrongSideUserNp.Size = new System.Drawing.Size(287, 37);
            this.chbStrongSideUserNp.TabIndex = 4;
            this.chbStrongSideUserNp.Text = "Задать пользовательский коэффициент плотности со стороны, \r\nдающей наибольшее паде" +
                "ние несущей способности";
            this.chbStrongSideUserNp.UseVisualStyleBackColor = true;
            this.chbStrongSideUserNp.CheckedChanged += new EventHandler(this.chbNr_CheckedChanged);
            this.chbLoadingIgnore.AutoSize = true;
            this.chbLoadingIgnore.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.chbLoadingIgnore, "");
            this.mhelpProvider.SetHelpLink(this.chbLoadingIgnore, "RoadBedStrengthParameterPage.Overview.LoadingIgnore");
            this.mhelpProvider.SetHelpTitle(this.chbLoadingIgnore, "RoadBedStrengthParameterPage.Overview.LoadingIgnore");
            this.chbLoadingIgnore.Location = new System.Drawing.Point(3, 80);
            this.chbLoadingIgnore.Margin = new Padding(3, 4, 3, 4);
            this.chbLoadingIgnore.Name = "chbLoadingIgnore";
            this.chbLoadingIgnore.Size = new System.Drawing.Size(168, 30);
            this.chbLoadingIgnore.TabIndex = 3;
            this.chbLoadingIgnore.Text = "Не учитывать нагрузку";
            this.chbLoadingIgnore.UseVisualStyleBackColor = true;
            this.chbLoadingIgnore.CheckedChanged += new EventHandler(this.chbNr_CheckedChanged_1);
            this.cbxLoading.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this._parameterTableLayoutPanel.SetColumnSpan(this.cbxLoading, 5);
            this.cbxLoading.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLoading.FormattingEnabled = true;
            this.mhelpProvider.SetHelpDescription(this.cbxLoading, "");
            this.mhelpProvider.SetHelpLink(this.cbxLoading, "");
            this.mhelpProvider.SetHelpTitle(this.cbxLoading, "");
            this.cbxLoading.Items.AddRange(new object[]
			{
				"Автомобильная арифметическая нагрузка",
				"Автомобильная геометрическая нагрузка",
				"Самоходно-колесная нагрузка",
				"Гусеничная машина на вертикальном участке",
				"Другая нагрузка"

            });
            this.cbxLoading.Location = new System.Drawing.Point(296, 4);
            this.cbxLoading.Margin = new Padding(3, 4, 3, 4);
            this.cbxLoading.Name = "cbxLoading";
            this.cbxLoading.Size = new System.Drawing.Size(399, 24);
            this.cbxLoading.TabIndex = 1;
            this.cbxLoading.SelectedIndexChanged += new EventHandler(this.chbLoading_CheckedChanged);
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.label2, "");
            this.mhelpProvider.SetHelpLink(this.label2, "RoadBedStrengthParameterPage.Overview.Loading");
            this.mhelpProvider.SetHelpTitle(this.label2, "RoadBedStrengthParameterPage.Overview.Loading");
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(168, 38);
            this.label2.TabIndex = 0;
            this.label2.Text = "Нагрузка";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this._parameterTableLayoutPanel.ColumnCount = 8;
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24f));
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22f));
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16f));
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22f));
            this._parameterTableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            this._parameterTableLayoutPanel.Controls.Add(this.label2, 0, 0);
            this._parameterTableLayoutPanel.Controls.Add(this.label1, 4, 2);
            this._parameterTableLayoutPanel.Controls.Add(this.txtSoilType, 6, 2);
            this._parameterTableLayoutPanel.Controls.Add(this.chbStrongSideUserNp, 0, 3);
            this._parameterTableLayoutPanel.Controls.Add(this.chbLoadingIgnore, 0, 2);
            this._parameterTableLayoutPanel.Controls.Add(this.cbxLoading, 2, 0);
            this._parameterTableLayoutPanel.Controls.Add(this.txtStrongSideUserNp, 2, 3);
            this._parameterTableLayoutPanel.Controls.Add(this.btnCalculateLoading, 5, 3);
            this._parameterTableLayoutPanel.Controls.Add(this.picSoilTypeHelp, 7, 0);
            this._parameterTableLayoutPanel.Controls.Add(this.pictureBox6, 7, 2);
            this._parameterTableLayoutPanel.Controls.Add(this.pictureBox7, 3, 3);
            this._parameterTableLayoutPanel.Controls.Add(this.label7, 4, 1);
            this._parameterTableLayoutPanel.Controls.Add(this.txtP, 6, 1);
            this._parameterTableLayoutPanel.Controls.Add(this.label9, 0, 1);
            this._parameterTableLayoutPanel.Controls.Add(this.txtQ, 2, 1);
            this._parameterTableLayoutPanel.Controls.Add(this.pictureBox9, 7, 1);
            this._parameterTableLayoutPanel.Controls.Add(this.pictureBox10, 3, 1);
            this._parameterTableLayoutPanel.Controls.Add(this.pictureBox11, 7, 3);
            this._parameterTableLayoutPanel.Controls.Add(this.pictureBox12, 1, 2);
            this._parameterTableLayoutPanel.Dock = DockStyle.Top;
            this.mhelpProvider.SetHelpDescription(this._parameterTableLayoutPanel, "");
            this.mhelpProvider.SetHelpLink(this._parameterTableLayoutPanel, "");
            this.mhelpProvider.SetHelpTitle(this._parameterTableLayoutPanel, "");
            this._parameterTableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this._parameterTableLayoutPanel.Name = "_parameterTableLayoutPanel";
            this._parameterTableLayoutPanel.RowCount = 5;
            this._parameterTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 24f));
            this._parameterTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 24f));
            this._parameterTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 24f));
            this._parameterTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 24f));
            this._parameterTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 4f));
            this._parameterTableLayoutPanel.Size = new System.Drawing.Size(731, 159);
            this._parameterTableLayoutPanel.TabIndex = 8;
            this.picSoilTypeHelp.AutoSize = true;
            this.picSoilTypeHelp.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.picSoilTypeHelp, "");
            this.mhelpProvider.SetHelpLink(this.picSoilTypeHelp, "RoadBedStrengthParameterPage.Overview.SoilType");
            this.mhelpProvider.SetHelpTitle(this.picSoilTypeHelp, "RoadBedStrengthParameterPage.Overview.SoilType");
            this.picSoilTypeHelp.Location = new System.Drawing.Point(701, 0);
            this.picSoilTypeHelp.Name = "picSoilTypeHelp";
            this.picSoilTypeHelp.Size = new System.Drawing.Size(27, 38);
            this.picSoilTypeHelp.TabIndex = 8;
            this.picSoilTypeHelp.Text = "...";
            this.picSoilTypeHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.picSoilTypeHelp.Click += new EventHandler(this.help_Click);
            this.pictureBox6.AutoSize = true;
            this.pictureBox6.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox6, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox6, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox6, "");
            this.pictureBox6.Location = new System.Drawing.Point(701, 76);
            this.pictureBox6.Name = "pictureBox6";
            this.pictureBox6.Size = new System.Drawing.Size(27, 38);
            this.pictureBox6.TabIndex = 9;
            this.pictureBox6.Text = "...";
            this.pictureBox6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox6.Click += new EventHandler(this.help_Click);
            this.pictureBox7.AutoSize = true;
            this.pictureBox7.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox7, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox7, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox7, "");
            this.pictureBox7.Location = new System.Drawing.Point(405, 114);
            this.pictureBox7.Name = "pictureBox7";
            this.pictureBox7.Size = new System.Drawing.Size(23, 38);
            this.pictureBox7.TabIndex = 11;
            this.pictureBox7.Text = "...";
            this.pictureBox7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox7.Click += new EventHandler(this.help_Click);
            this.label9.AutoSize = true;
            this._parameterTableLayoutPanel.SetColumnSpan(this.label9, 2);
            this.label9.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.label9, "");
            this.mhelpProvider.SetHelpLink(this.label9, "RoadBedStrengthParameterPage.Overview.P");
            this.mhelpProvider.SetHelpTitle(this.label9, "RoadBedStrengthParameterPage.Overview.P");
            this.label9.Location = new System.Drawing.Point(3, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(287, 38);
            this.label9.TabIndex = 21;
            this.label9.Text = "Условие работы на грунт";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtP.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.mhelpProvider.SetHelpDescription(this.txtP, "");
            this.mhelpProvider.SetHelpLink(this.txtP, "");
            this.mhelpProvider.SetHelpTitle(this.txtP, "");
            this.txtP.Location = new System.Drawing.Point(592, 45);
            this.txtP.Name = "txtP";
            this.txtP.Size = new System.Drawing.Size(103, 23);
            this.txtP.TabIndex = 20;
            this.txtP.TextChanged += new EventHandler(this.chbNr_CheckedChanged_1);
            this.label7.AutoSize = true;
            this._parameterTableLayoutPanel.SetColumnSpan(this.label7, 2);
            this.label7.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.label7, "");
            this.mhelpProvider.SetHelpLink(this.label7, "RoadBedStrengthParameterPage.Overview.Q");
            this.mhelpProvider.SetHelpTitle(this.label7, "RoadBedStrengthParameterPage.Overview.Q");
            this.label7.Location = new System.Drawing.Point(434, 38);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(152, 38);
            this.label7.TabIndex = 19;
            this.label7.Text = "Нагрузка от состава";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.txtQ.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
            this.mhelpProvider.SetHelpDescription(this.txtQ, "");
            this.mhelpProvider.SetHelpLink(this.txtQ, "");
            this.mhelpProvider.SetHelpTitle(this.txtQ, "");
            this.txtQ.Location = new System.Drawing.Point(296, 45);
            this.txtQ.Name = "txtQ";
            this.txtQ.Size = new System.Drawing.Size(103, 23);
            this.txtQ.TabIndex = 22;
            this.txtQ.TextChanged += new EventHandler(this.txtQ_TextChanged);
            this.pictureBox9.AutoSize = true;
            this.pictureBox9.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox9, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox9, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox9, "");
            this.pictureBox9.Location = new System.Drawing.Point(701, 38);
            this.pictureBox9.Name = "pictureBox9";
            this.pictureBox9.Size = new System.Drawing.Size(27, 38);
            this.pictureBox9.TabIndex = 23;
            this.pictureBox9.Text = "...";
            this.pictureBox9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox9.Click += new EventHandler(this.help_Click);
            this.pictureBox10.AutoSize = true;
            this.pictureBox10.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox10, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox10, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox10, "");
            this.pictureBox10.Location = new System.Drawing.Point(405, 38);
            this.pictureBox10.Name = "pictureBox10";
            this.pictureBox10.Size = new System.Drawing.Size(23, 38);
            this.pictureBox10.TabIndex = 24;
            this.pictureBox10.Text = "...";
            this.pictureBox10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox10.Click += new EventHandler(this.help_Click);
            this.pictureBox11.AutoSize = true;
            this.pictureBox11.Dock = DockStyle.Fill;
            this.mhelpProvider.SetHelpDescription(this.pictureBox11, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox11, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox11, "");
            this.pictureBox11.Location = new System.Drawing.Point(701, 114);
            this.pictureBox11.Name = "pictureBox11";
            this.pictureBox11.Size = new System.Drawing.Size(27, 38);
            this.pictureBox11.TabIndex = 25;
            this.pictureBox11.Text = "...";
            this.pictureBox11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.pictureBox11.Click += new EventHandler(this.help_Click);
            this.pictureBox12.AutoSize = true;
            this.pictureBox12.Dock = DockStyle.Left;
            this.mhelpProvider.SetHelpDescription(this.pictureBox12, "");
            this.mhelpProvider.SetHelpLink(this.pictureBox12, "");
            this.mhelpProvider.SetHelpTitle(this.pictureBox12, "");
            this.pictureBox12.Location = new System.Drawing.Point(177, 76);
            this.pictureBox12.Name = "pictureBox12";
            this.pictureBox12.Size = new System.Drawing.Size(23, 38);
            this.pictureBox12.TabIndex = 26;
            this.pictureBox12.Text = "...";
            this.pictureBox12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.pictureBox12.Click += new EventHandler(this.help_Click);
            this.mhelpProvider.BasePath = "";
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this._parameterTableLayoutPanel);
            this.mhelpProvider.SetHelpDescription(this, "");
            this.mhelpProvider.SetHelpLink(this, "");
            this.mhelpProvider.SetHelpTitle(this, "");
            this.Name = "LoadingPage";
            this.Size = new System.Drawing.Size(731, 486);
            this.groupBox1.ResumeLayout(false);
            this.grbReductionFactors.ResumeLayout(false);
            this._ReductionFactorsTableLayoutPanel.ResumeLayout(false);
            this._ReductionFactorsTableLayoutPanel.PerformLayout();
            this._parameterTableLayoutPanel.ResumeLayout(false);
            this._parameterTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
