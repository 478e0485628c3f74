/*
 * Hosts a WinForms editor page that shows and edits the loading settings of the general
 * calculation held by the current calculation session. DoInit reads the stored values into a
 * loading combo box, text boxes, option check boxes and a reduction-factor editor, and DoCommit
 * writes them back, appending values that parse and removing keys whose text is empty or does not
 * parse. The fields roadBedType and currentComboBoxCoef are shared by DoActivate, the combo and
 * text handlers and GetTextBoxNpComboBoxText, so the coefficient is recomputed whenever the
 * selection or the road bed type changes. EnableUserNpHardCoefCheckBox runs after each change to
 * the loading selection or to the option check boxes, and fModified, together with the intensity
 * editor and the text box flags, reports unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using CalculationSessions2;
using LayerSolver;
using Localization;
using Solutions3;

namespace LoadingEditors2
{
	/// <summary>
	/// Page driven by the host through the DoInit, DoActivate, DoCommit, DoGetModified and
	/// DoSetModified overrides; it reads and writes its data only through the GeneralCalculation
	/// found from GetDocument().
	/// </summary>
	internal class LoadingsEditor : Forms.ManagedForm
	{
		/// <summary>
		/// Coefficient used by GetTextBoxNpComboBoxText; null whenever the road bed type is
		/// unknown, so no formatted value is produced then.
		/// </summary>
		private double? currentComboBoxCoef;
		/// <summary>
		/// Road bed type read from the calculation in DoActivate; stays null until a value is found
		/// and keeps its last value if a later activation finds none.
		/// </summary>
		private RoadBedType? roadBedType;
		/// <summary>
		/// Set by every change handler and cleared by DoInit and DoSetModified; one of three
		/// sources combined in DoGetModified.
		/// </summary>
		private bool fModified;

		#region Private Methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void UpdateCurrentComboBoxCoef()
		{
			// Reset first so that every path which finds no value leaves the coefficient null.
			currentComboBoxCoef = null;
			Loading lLoading = null;
			if (cmbLoading.SelectedItem != null)
				lLoading = ((LoadingItem)cmbLoading.SelectedItem).Loading;

			// With a known road bed type, a real loading supplies its Q value; the "other" entry
			// (null Loading) falls back to the typed text box value instead.
			if (lLoading != null && roadBedType.HasValue)
				currentComboBoxCoef = lLoading.Q;
			else if (roadBedType.HasValue)
				currentComboBoxCoef = ValueConverter.StrToFloatNullable(textBoxReductionCoefNpComboBox.Text);

			// The intensity editor re-reads its warnings after each recomputation so that they
			// match the new coefficient.
			loadingIntensity.RefreshWarnings();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitComboBoxLoading(RoadBedCollection<Loading> systemLoadings, RoadBedCollection<Loading> userLoadings, Loading selectedLoading, bool forcedSelectLoadings)
		{
			// BeginUpdate/EndUpdate in try/finally keeps the list from redrawing during the
			// rebuild and restores drawing even if an item fails.
			cmbLoading.BeginUpdate();
			try
			{
				// Clearing also drops the placeholder strings added in InitializeComponent, so
				// after this call every item is a LoadingItem, which later casts rely on.
				cmbLoading.Items.Clear();
				// Stays -1 (no selection) when nothing matches, no loading was passed and no
				// forced selection is requested.
				int index = -1;
				for (int i = 0; i < systemLoadings.Count; i++)
				{
					Loading loading = systemLoadings[i];
					cmbLoading.Items.Add(new LoadingItem { Loading = loading });
					// Handles are compared case-insensitively; if the same handle is in both
					// lists, the later user-list match wins.
					if (selectedLoading != null && loading.Handle.Equals(selectedLoading.Handle, StringComparison.InvariantCultureIgnoreCase))
					{
						index = i;
					}
				}
				// A null user list is allowed and simply adds nothing.
				for (int i = 0; userLoadings != null && i < userLoadings.Count; i++)
				{
					Loading loading = userLoadings[i];
					cmbLoading.Items.Add(new LoadingItem { Loading = loading });
					if (selectedLoading != null && loading.Handle.Equals(selectedLoading.Handle, StringComparison.InvariantCultureIgnoreCase))
					{
						// User items follow the system items, so their index is offset: with 3
						// system loadings, user item 1 lands at index 4.
						index = i + systemLoadings.Count;
					}
				}

				// A stored loading found in neither list is appended so that it still shows as
				// selected; e.g. 3 system and 2 user items give index 5 for it.
				if (index < 0 && selectedLoading != null)
				{
					index = cmbLoading.Items.Count;
					cmbLoading.Items.Add(new LoadingItem { Loading = selectedLoading });
				}

				// Forcing points at the index the trailing "other" entry is about to take,
				// overriding any match found above.
				if (forcedSelectLoadings)
				{
					index = cmbLoading.Items.Count;
				}

				// The trailing null entry is always last; DoCommit maps it to the
				// UserReductionCoefNp flag and RefreshLoadings keeps it selected.
				cmbLoading.Items.Add(new LoadingItem { Loading = null });


				// Setting the index raises SelectedIndexChanged, which marks the page modified and
				// recomputes the coefficient.
				cmbLoading.SelectedIndex = index;
			}
			finally
			{
				cmbLoading.EndUpdate();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void EnableUserNpHardCoefCheckBox()
		{
			// The manual coefficient boxes are editable only when the trailing "other" entry is
			// chosen; a real loading or no selection makes them read-only.
			if (cmbLoading.SelectedItem == null || ((LoadingItem)cmbLoading.SelectedItem).Loading != null)
			{
				lblUserNpHardTxt.Enabled = false;
				textBoxReductionCoefNpHard.ReadOnly = true;
				lblUserNpComboBoxTxt.Enabled = false;
				textBoxReductionCoefNpComboBox.ReadOnly = true;
			}
			else
			{
				lblUserNpHardTxt.Enabled = true;
				textBoxReductionCoefNpHard.ReadOnly = false;
				lblUserNpComboBoxTxt.Enabled = true;
				textBoxReductionCoefNpComboBox.ReadOnly = false;
			}



			// Text and help of chkUserNpComboBox are reset from resources on every call, replacing
			// the designer values.
			chkUserNpComboBox.Text = Resources.sRoadBedUserNpComboBoxText;

			componentHelpProvider.SetHelpDescription(chkUserNpComboBox, Resources.sRoadBedUserNpHelpDescription);
			componentHelpProvider.SetHelpTitle(chkUserNpComboBox, Resources.sRoadBedUserNpHelpTitle);

			chkEnableNwNpSNiP2.Enabled = true;

			// The EnableNwNpSNiP2 option takes precedence: while checked only textBoxEX is
			// editable and the user Np, intensity and standard NwNp controls are all locked.
			if (chkEnableNwNpSNiP2.Checked)
			{
				textBoxEX.ReadOnly = false;
				chkUserNpComboBox.Enabled = false;
				textBoxUserNp.ReadOnly = true;
				grpReductionCoefficients.Enabled = false;
				lblHardTypeExpanded.Enabled = false;
				textBoxIxMP.ReadOnly = true;
				loadingIntensity.Enabled = false;
				textBoxNwNpStandard.ReadOnly = true;
				chkUserNpStandardNwNp.Enabled = false;
			}
			else
			{
				textBoxEX.ReadOnly = true;
				chkUserNpComboBox.Enabled = true;
				lblHardTypeExpanded.Enabled = true;
				textBoxIxMP.ReadOnly = false;

				// With the user Np option on, only textBoxUserNp is editable and the intensity
				// editor is disabled.
				if (chkUserNpComboBox.Checked)
				{
					textBoxUserNp.ReadOnly = false;
					grpReductionCoefficients.Enabled = false;
					loadingIntensity.Enabled = false;
					textBoxNwNpStandard.ReadOnly = true;
					chkUserNpStandardNwNp.Enabled = false;
				}
				else
				{
					textBoxUserNp.ReadOnly = true;
					grpReductionCoefficients.Enabled = true;
					loadingIntensity.Enabled = true;
					chkUserNpStandardNwNp.Enabled = true;

					// Without the user Np option, the standard NwNp box follows its own check box.
					if (chkUserNpStandardNwNp.Checked)
					{
						textBoxNwNpStandard.ReadOnly = false;
					}
					else
					{
						textBoxNwNpStandard.ReadOnly = true;
					}
				}
			}
		}

		#endregion

		#region overrides DoActivate()

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoActivate()
		{
			// Other stored loading pages are committed first; if one refuses, it is brought back
			// and this page stops without refreshing its state.
			base.DoActivate();

			foreach (Forms.ManagedForm frame in EnumerateStoredFrames((p) => p is dp.LoadingsPage))
			{
				if ((frame != this) && (!frame.Commit()))
				{
					RestoreStoredFrame(frame);
					return;
				}
			}

			CalculationSession session = (GetDocument() as CalculationSession);
			if (session != null)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
				if (calculation != null)
				{
					RoadBedType value;
					// If no road bed type is stored, roadBedType keeps whatever it held before.
					if (calculation.TryGetValue(ResourceLookup.lty(244294), out value))
						roadBedType = value;
				}
			}

			// Order matters: the coefficient is recomputed before the control states are
			// refreshed.
			UpdateCurrentComboBoxCoef();
			EnableUserNpHardCoefCheckBox();
		}

		#endregion

		#region overrides DoInit()

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoInit()
		{
			CalculationSession session = (GetDocument() as CalculationSession);
			if( session != null )
			{
				// Four collections come from solution modules: system and user loadings, plus
				// combo-box and user reduction factors for the intensity editor.
				RoadBedCollection<Loading> systemLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(244322)).GetObject<RoadBedCollection<Loading>>();
				RoadBedCollection<Loading> userLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(244342)).GetObject<RoadBedCollection<Loading>>();
				RoadBedCollection<ReductionFactors> comboBoxReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(244372)).GetObject<RoadBedCollection<ReductionFactors>>();
				RoadBedCollection<ReductionFactors> userReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(244404)).GetObject<RoadBedCollection<ReductionFactors>>();
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
				// All controls are filled only when the calculation and the required collections
				// exist; the user loadings list may be null.
				if ((calculation != null) && (comboBoxReductionFactors != null) && (userReductionFactors != null) && (systemLoadings != null))
				{
					// LoadingOptions
					LoadingOptions lOptions;
					bool lForcedSelectLoadings;
					// Each option check box mirrors one bit of the stored LoadingOptions flags.
					if (calculation.TryGetValue(ResourceLookup.lty(244432), out lOptions))
					{
						this.chkEnableNwNpSNiP2.Checked = (lOptions & LoadingOptions.EnableNwNpSNiP2) == LoadingOptions.EnableNwNpSNiP2;
						this.chkUserNpComboBox.Checked = (lOptions & LoadingOptions.UseUserReductionCoeficientForComboBoxType) == LoadingOptions.UseUserReductionCoeficientForComboBoxType;
						this.chkUserNpStandardNwNp.Checked = (lOptions & LoadingOptions.UseRoadBedMarksProperty) == LoadingOptions.UseRoadBedMarksProperty;
						this.chkUserNpHard.Checked = (lOptions & LoadingOptions.UseUserLoading) == LoadingOptions.UseUserLoading;
					}
					else
					{
						this.chkEnableNwNpSNiP2.Checked = false;
						this.chkUserNpComboBox.Checked = false;
						this.chkUserNpStandardNwNp.Checked = false;
					}
					// The UserReductionCoefNp bit, which DoCommit sets when the "other" entry was
					// chosen, makes the combo box reselect that entry.
					lForcedSelectLoadings = (lOptions & LoadingOptions.UserReductionCoefNp) == LoadingOptions.UserReductionCoefNp;


					Loading selectedLoading;
					if (!calculation.TryGetValue(ResourceLookup.lty(244466), out selectedLoading))
						selectedLoading = null;

					InitComboBoxLoading(systemLoadings, userLoadings, selectedLoading, lForcedSelectLoadings);

					double Value;
					// Each stored number is shown through ValueConverter; a missing key leaves the
					// box empty, which DoCommit turns back into a removed key.
					if (calculation.TryGetValue(ResourceLookup.lty(244484), out Value))
						textBoxReductionCoefNpHard.Text = ValueConverter.FloatToStr(Value);
					else
						textBoxReductionCoefNpHard.Text = string.Empty;

					if (calculation.TryGetValue(ResourceLookup.lty(244518), out Value))
						textBoxEX.Text = ValueConverter.FloatToStr(Value);
					else
						textBoxEX.Text = string.Empty;

					if (calculation.TryGetValue(ResourceLookup.lty(244544), out Value))
						textBoxReductionCoefNpComboBox.Text = ValueConverter.FloatToStr(Value);
					else
						textBoxReductionCoefNpComboBox.Text = string.Empty;

					if (calculation.TryGetValue(ResourceLookup.lty(244578), out Value))
						textBoxUserNp.Text = ValueConverter.FloatToStr(Value);
					else
						textBoxUserNp.Text = string.Empty;

					if (calculation.TryGetValue(ResourceLookup.lty(244596), out Value))
						textBoxMinNp.Text = ValueConverter.FloatToStr(Value);
					else
						textBoxMinNp.Text = string.Empty;

					int iValue;
					// The IxMP, PuMP and SnMP values are integers and are shown with int.ToString,
					// matching the int.TryParse used in DoCommit.
					if (calculation.TryGetValue(ResourceLookup.lty(244602), out iValue))
						textBoxIxMP.Text = iValue.ToString();
					else
						textBoxIxMP.Text = string.Empty;

					if (calculation.TryGetValue(ResourceLookup.lty(244608), out iValue))
						textBoxPuMP.Text = iValue.ToString();
					else
						textBoxPuMP.Text = string.Empty;

					if (calculation.TryGetValue(ResourceLookup.lty(244618), out iValue))
						textBoxSnMP.Text = iValue.ToString();
					else
						textBoxSnMP.Text = string.Empty;
							

					if (calculation.TryGetValue(ResourceLookup.lty(244642), out Value))
						textBoxNwNpStandard.Text = ValueConverter.FloatToStr(Value);
					else
						textBoxNwNpStandard.Text = string.Empty;

					string loadingType;
					if (!calculation.TryGetValue(ResourceLookup.lty(244664), out loadingType))
						loadingType = string.Empty;

					IList<IntensityValue> udlCoefs;
					if( !calculation.TryGetValue(ResourceLookup.lty(244716), out udlCoefs) )
						udlCoefs = null;

					// The stored intensity values and loading type are passed with the two factor
					// collections; a missing value is passed as null.
					loadingIntensity.LoadFactorSets(comboBoxReductionFactors, userReductionFactors, loadingType, udlCoefs, true);
				}
			}

			// Cleared after filling because the assignments above raise change handlers that set
			// it to true.
			fModified = false;
			EnableUserNpHardCoefCheckBox();
		}
		#endregion

		#region overrides DoCommit()

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool DoCommit()
		{
			CalculationSession session = (GetDocument() as CalculationSession);
			if( session != null)
			{
				GeneralCalculation calculation = PavementUtilities.GetGeneralCalculation(session);
				if (calculation != null)
				{
					double Value;

					#region Set loading options

					// Flags start at zero and are combined from the selection and the four check
					// boxes before being stored in one value.
					LoadingOptions loading_options = 0;

					if (cmbLoading.SelectedIndex >= 0)
					{
						var lLoadingItem = (LoadingItem)cmbLoading.SelectedItem;

						// The trailing "other" entry removes the stored loading and records the
						// UserReductionCoefNp flag instead.
						if (lLoadingItem.Loading == null)
						{
							calculation.RemoveValue(ResourceLookup.lty(244752));
							loading_options |= LoadingOptions.UserReductionCoefNp;
						}
						else
						{
							calculation.AppendValue(ResourceLookup.lty(244770), lLoadingItem.Loading);
						}
					}
					else
					{
						// No selection removes the stored loading without setting the flag.
						calculation.RemoveValue(ResourceLookup.lty(244788));
					}

					if (chkEnableNwNpSNiP2.Checked)
						loading_options |= LoadingOptions.EnableNwNpSNiP2;

					if (chkUserNpComboBox.Checked)
						loading_options |= LoadingOptions.UseUserReductionCoeficientForComboBoxType;

					if (chkUserNpStandardNwNp.Checked)
						loading_options |= LoadingOptions.UseRoadBedMarksProperty;

					if (chkUserNpHard.Checked)
						loading_options |= LoadingOptions.UseUserLoading;

					calculation.AppendValue(ResourceLookup.lty(244806), loading_options);

					#endregion

					// Each box follows the same rule: text that parses is appended, anything else
					// (including empty text) removes the key.
					if (ValueConverter.TryStrToFloat(textBoxReductionCoefNpHard.Text, out Value))
						calculation.AppendValue(ResourceLookup.lty(244840), Value);
					else
						calculation.RemoveValue(ResourceLookup.lty(244874));

					if (ValueConverter.TryStrToFloat(textBoxReductionCoefNpComboBox.Text, out Value))
						calculation.AppendValue(ResourceLookup.lty(244908), Value);
					else
						calculation.RemoveValue(ResourceLookup.lty(244942));

					if (ValueConverter.TryStrToFloat(textBoxUserNp.Text, out Value))
						calculation.AppendValue(ResourceLookup.lty(244976), Value);
					else
						calculation.RemoveValue(ResourceLookup.lty(244994));

					if (ValueConverter.TryStrToFloat(textBoxEX.Text, out Value))
						calculation.AppendValue(ResourceLookup.lty(245012), Value);
					else
						calculation.RemoveValue(ResourceLookup.lty(245038));

					if (ValueConverter.TryStrToFloat(textBoxMinNp.Text, out Value))
						calculation.AppendValue(ResourceLookup.lty(245064), Value);
					else
						calculation.RemoveValue(ResourceLookup.lty(245070));

					int iValue;
					if (int.TryParse(textBoxIxMP.Text, out iValue))
						calculation.AppendValue(ResourceLookup.lty(245076), iValue);
					else
						calculation.RemoveValue(ResourceLookup.lty(245082));

					if (int.TryParse(textBoxPuMP.Text, out iValue))
						calculation.AppendValue(ResourceLookup.lty(245088), iValue);
					else
						calculation.RemoveValue(ResourceLookup.lty(245098));

					if (int.TryParse(textBoxSnMP.Text, out iValue))
						calculation.AppendValue(ResourceLookup.lty(245108), iValue);
					else
						calculation.RemoveValue(ResourceLookup.lty(245132));

					if (ValueConverter.TryStrToFloat(textBoxNwNpStandard.Text, out Value))
						calculation.AppendValue(ResourceLookup.lty(245156), Value);
					else
						calculation.RemoveValue(ResourceLookup.lty(245178));

					IList<IntensityValue> intencity;
					string loadingIntencityType;
					// The intensity editor returns its values and type together; a null list
					// removes both stored keys.
					loadingIntensity.ReadFactorSet(out intencity, out loadingIntencityType);
					if( intencity == null)
					{
						calculation.RemoveValue(ResourceLookup.lty(245200));
						calculation.RemoveValue(ResourceLookup.lty(245252));	
					}
					else
					{
						calculation.AppendValue(ResourceLookup.lty(245288), intencity);
						calculation.AppendValue(ResourceLookup.lty(245324), loadingIntencityType);
					}

					// The session is invalidated only after all values are written; the method
					// returns true only on this path.
					session.Invalidate();
					return true;
				}
			}
			// No session or no general calculation means nothing was saved.
			return false;
		}
		#endregion

		#region overrides DoGetModified()

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool DoGetModified()
		{
			// The page counts as modified if the local flag, the intensity editor or any tracked
			// text box reports a change.
			return fModified ||
						 this.loadingIntensity.GetIsDirty() ||
						 HasModifiedTextBoxes(this);
		}
		#endregion

		#region overrides DoSetModified()

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoSetModified(bool Value)
		{
			// Per-text-box change flags are cleared so that DoGetModified then depends on the
			// passed value and the intensity editor.
			base.DoSetModified(Value);
			ClearModifiedFlags(this);
			fModified = Value;
		}
		#endregion

		#region Handlers

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ComboBoxNpHardLoading_SelectedIndexChanged(object Sender, EventArgs Args)
		{
			// Any new selection marks the page modified, recomputes the coefficient and then
			// refreshes the control states.
			fModified = true;
			UpdateCurrentComboBoxCoef();
			EnableUserNpHardCoefCheckBox();
		}

		/// <summary>
		/// Shared by the SNiP2 and user Np combo box check boxes, since both change which controls
		/// are enabled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void chkUserNpExpanded_CheckStateChanged(object Sender, EventArgs Args)
		{
			fModified = true;
			EnableUserNpHardCoefCheckBox();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void loadingIntensity_ComboBoxTypeChanged(object sender, EventArgs e)
		{
			fModified = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Button_Click(object Sender, EventArgs Args)
		{
			// Each help label opens the help link registered for it in InitializeComponent.
			componentHelpProvider.OpenHelpLink((Component)Sender);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadReductionFactors()
		{
			CalculationSession session = (GetDocument() as CalculationSession);
			if (session != null)
			{
				RoadBedCollection<ReductionFactors> comboBoxReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(245376)).GetObject<RoadBedCollection<ReductionFactors>>();
				RoadBedCollection<ReductionFactors> userReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(245408)).GetObject<RoadBedCollection<ReductionFactors>>();

				loadingIntensity.ReloadFactorSets(comboBoxReductionFactors, userReductionFactors, true);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void Any_TextChanged(object Sender, EventArgs Args)
		{
			fModified = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void textBoxAnyNpComboBoxType_TextChanged(object Sender, EventArgs Args)
		{
			fModified = true;
			// The typed value feeds the coefficient directly; text that does not parse gives null.
			currentComboBoxCoef = ValueConverter.StrToFloatNullable(textBoxReductionCoefNpComboBox.Text);

			loadingIntensity.RefreshWarnings();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void componentIntegersOnly_DataError(object Sender, System.Windows.Forms.DataGridViewDataErrorEventArgs Args)
		{
			// Suppresses the exception for grid data errors so that an invalid cell entry does not
			// raise.
			Args.ThrowException = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FillReductionCoefsModifier(object Sender, DataGridViewCellEventArgs e)
		{
			fModified = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void tabReductionCoef_Selecting(object Sender, TabControlCancelEventArgs Args)
		{
			// While the last (the "other") entry is selected, the first tab page cannot be
			// selected.
			if (cmbLoading.SelectedIndex == (cmbLoading.Items.Count - 1))
				Args.Cancel = (Args.TabPageIndex == 0);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RefreshLoadings()
		{
			CalculationSession session = (GetDocument() as CalculationSession);
			if( session != null )
			{
				bool lForcedSelectLoadings = false;
				Loading lLoading = null;
				if (cmbLoading.SelectedItem != null) 
				{
					lLoading = ((LoadingItem)cmbLoading.SelectedItem).Loading;
					lForcedSelectLoadings = lLoading == null;
				}

				RoadBedCollection<Loading> systemLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(245436)).GetObject<RoadBedCollection<Loading>>();
				RoadBedCollection<Loading> userLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(245456)).GetObject<RoadBedCollection<Loading>>();
				InitComboBoxLoading(systemLoadings, userLoadings, lLoading, lForcedSelectLoadings);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void chkUserNpComboBoxType_CheckedChanged(object Sender, EventArgs Args)
		{
			fModified = true;

			// Used by chkUserNpStandardNwNp, whose state decides whether textBoxNwNpStandard is
			// editable.
			EnableUserNpHardCoefCheckBox();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void chkUserNpHard_CheckedChanged(object Sender, EventArgs Args)
		{
			fModified = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool Disposing)
		{
			// The designer container is disposed only on explicit disposal and only if it was
			// created.
			if (Disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(Disposing);
		}

		#endregion

		#region Windows Form Designer generated code

		// Constructor the editors call (no file held it).
		public LoadingsEditor(Documents.CalculationDocument document)
			: base(document)
		{
			// No designer container is created, so Dispose skips it.
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Builds the layout: an eight-column grid docked at the top holds the loading, coefficient
		/// and option controls, and a group below holds the user coefficient row and the
		/// reduction-factor editor; each help label is wired to Button_Click and each editable box
		/// to a change handler.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.tlpCommonProperty = new System.Windows.Forms.TableLayoutPanel();
			this.chkEnableNwNpSNiP2 = new System.Windows.Forms.CheckBox();
			this.textBoxEX = new System.Windows.Forms.TextBox();
			this.btnUserEX = new fq.ClickableLabel();
			this.btnUserNwix = new fq.ClickableLabel();
			this.textBoxNwNpStandard = new System.Windows.Forms.TextBox();
			this.btnUserNpHardHelp = new fq.ClickableLabel();
			this.chkUserNpHard = new System.Windows.Forms.CheckBox();
			this.btHardHelp = new fq.ClickableLabel();
			this.textBoxMinNp = new System.Windows.Forms.TextBox();
			this.lblLength = new System.Windows.Forms.Label();
			this.btComboBoxHelp = new fq.ClickableLabel();
			this.textBoxPuMP = new System.Windows.Forms.TextBox();
			this.lblPuMP = new System.Windows.Forms.Label();
			this.lblLoading = new System.Windows.Forms.Label();
			this.lblComboBoxType = new System.Windows.Forms.Label();
			this.textBoxSnMP = new System.Windows.Forms.TextBox();
			this.cmbLoading = new System.Windows.Forms.ComboBox();
			this.btnLoadingHelp = new fq.ClickableLabel();
			this.btnUserNp2 = new fq.ClickableLabel();
			this.lblUserNpHardTxt = new System.Windows.Forms.Label();
			this.textBoxReductionCoefNpHard = new System.Windows.Forms.TextBox();
			this.lblUserNpComboBoxTxt = new System.Windows.Forms.Label();
			this.textBoxReductionCoefNpComboBox = new System.Windows.Forms.TextBox();
			this.btnUserNp = new fq.ClickableLabel();
			this.btnUserNpComboBox = new fq.ClickableLabel();
			this.chkUserNpStandardNwNp = new System.Windows.Forms.CheckBox();
			this.panelCommonProperty = new System.Windows.Forms.GroupBox();
			this.grpReductionCoefficients = new System.Windows.Forms.GroupBox();
			this.loadingIntensity = new ReductionFactorUi2.ReductionFactorEditor();
			this.tlpUserCoefs = new System.Windows.Forms.TableLayoutPanel();
			this.textBoxUserNp = new System.Windows.Forms.TextBox();
			this.textBoxIxMP = new System.Windows.Forms.TextBox();
			this.chkUserNpComboBox = new System.Windows.Forms.CheckBox();
			this.lblHardTypeExpanded = new System.Windows.Forms.Label();
			this.btnUserPntk = new fq.ClickableLabel();
			this.btnReductionCoef = new fq.ClickableLabel();
			this.componentHelpProvider = new HelpTooltips.HelpProvider();
			this.tlpCommonProperty.SuspendLayout();
			this.panelCommonProperty.SuspendLayout();
			this.grpReductionCoefficients.SuspendLayout();
			this.tlpUserCoefs.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpCommonProperty
			// 
			this.tlpCommonProperty.ColumnCount = 8;
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
			this.tlpCommonProperty.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpCommonProperty.Controls.Add(this.chkEnableNwNpSNiP2, 0, 6);
			this.tlpCommonProperty.Controls.Add(this.textBoxEX, 6, 6);
			this.tlpCommonProperty.Controls.Add(this.btnUserEX, 7, 6);
			this.tlpCommonProperty.Controls.Add(this.btnUserNwix, 7, 4);
			this.tlpCommonProperty.Controls.Add(this.textBoxNwNpStandard, 6, 4);
			this.tlpCommonProperty.Controls.Add(this.btnUserNpHardHelp, 7, 2);
			this.tlpCommonProperty.Controls.Add(this.chkUserNpHard, 4, 2);
			this.tlpCommonProperty.Controls.Add(this.btHardHelp, 3, 2);
			this.tlpCommonProperty.Controls.Add(this.textBoxMinNp, 2, 2);
			this.tlpCommonProperty.Controls.Add(this.lblLength, 0, 2);
			this.tlpCommonProperty.Controls.Add(this.btComboBoxHelp, 3, 3);
			this.tlpCommonProperty.Controls.Add(this.textBoxPuMP, 2, 3);
			this.tlpCommonProperty.Controls.Add(this.lblPuMP, 0, 3);
			this.tlpCommonProperty.Controls.Add(this.lblLoading, 0, 0);
			this.tlpCommonProperty.Controls.Add(this.lblComboBoxType, 4, 3);
			this.tlpCommonProperty.Controls.Add(this.textBoxSnMP, 6, 3);
			this.tlpCommonProperty.Controls.Add(this.cmbLoading, 4, 0);
			this.tlpCommonProperty.Controls.Add(this.btnLoadingHelp, 7, 0);
			this.tlpCommonProperty.Controls.Add(this.btnUserNp2, 7, 3);
			this.tlpCommonProperty.Controls.Add(this.lblUserNpHardTxt, 4, 1);
			this.tlpCommonProperty.Controls.Add(this.textBoxReductionCoefNpHard, 6, 1);
			this.tlpCommonProperty.Controls.Add(this.lblUserNpComboBoxTxt, 0, 1);
			this.tlpCommonProperty.Controls.Add(this.textBoxReductionCoefNpComboBox, 2, 1);
			this.tlpCommonProperty.Controls.Add(this.btnUserNp, 7, 1);
			this.tlpCommonProperty.Controls.Add(this.btnUserNpComboBox, 3, 1);
			this.tlpCommonProperty.Controls.Add(this.chkUserNpStandardNwNp, 0, 4);
			this.tlpCommonProperty.Dock = System.Windows.Forms.DockStyle.Top;
			this.componentHelpProvider.SetHelpDescription(this.tlpCommonProperty, "");
			this.componentHelpProvider.SetHelpLink(this.tlpCommonProperty, "");
			this.componentHelpProvider.SetHelpTitle(this.tlpCommonProperty, "");
			this.tlpCommonProperty.Location = new System.Drawing.Point(0, 0);
			this.tlpCommonProperty.Name = ResourceLookup.lty(245486);
			this.tlpCommonProperty.RowCount = 8;
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpCommonProperty.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tlpCommonProperty.Size = new System.Drawing.Size(729, 201);
			this.tlpCommonProperty.TabIndex = 9;
			// 
			// chkEnableNwNpSNiP2
			// 
			this.chkEnableNwNpSNiP2.AutoSize = true;
			this.tlpCommonProperty.SetColumnSpan(this.chkEnableNwNpSNiP2, 5);
			this.chkEnableNwNpSNiP2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.chkEnableNwNpSNiP2, "");
			this.componentHelpProvider.SetHelpLink(this.chkEnableNwNpSNiP2, ResourceLookup.lty(245524));
			this.componentHelpProvider.SetHelpTitle(this.chkEnableNwNpSNiP2, "");
			this.chkEnableNwNpSNiP2.Location = new System.Drawing.Point(3, 159);
			this.chkEnableNwNpSNiP2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chkEnableNwNpSNiP2.Name = ResourceLookup.lty(245684);
			this.chkEnableNwNpSNiP2.Size = new System.Drawing.Size(520, 23);
			this.chkEnableNwNpSNiP2.TabIndex = 38;
			this.chkEnableNwNpSNiP2.Text = ResourceLookup.lty(245704);
			this.chkEnableNwNpSNiP2.UseVisualStyleBackColor = true;
			this.chkEnableNwNpSNiP2.CheckStateChanged += new System.EventHandler(this.chkUserNpExpanded_CheckStateChanged);
			// 
			// textBoxEX
			// 
			this.textBoxEX.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxEX, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxEX, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxEX, "");
			this.textBoxEX.Location = new System.Drawing.Point(615, 159);
			this.textBoxEX.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxEX.Name = ResourceLookup.lty(245812);
			this.textBoxEX.Size = new System.Drawing.Size(80, 23);
			this.textBoxEX.TabIndex = 39;
			// 
			// btnUserEX
			// 
			this.btnUserEX.AutoSize = true;
			this.btnUserEX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnUserEX, "");
			this.componentHelpProvider.SetHelpLink(this.btnUserEX, ResourceLookup.lty(245832));
			this.componentHelpProvider.SetHelpTitle(this.btnUserEX, "");
			this.btnUserEX.Location = new System.Drawing.Point(701, 155);
			this.btnUserEX.Name = ResourceLookup.lty(245992);
			this.btnUserEX.Size = new System.Drawing.Size(25, 31);
			this.btnUserEX.TabIndex = 42;
			this.btnUserEX.Text = ResourceLookup.lty(246028);
			this.btnUserEX.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUserEX.Click += new System.EventHandler(this.Button_Click);
			// 
			// btnUserNwix
			// 
			this.btnUserNwix.AutoSize = true;
			this.btnUserNwix.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnUserNwix, "");
			this.componentHelpProvider.SetHelpLink(this.btnUserNwix, ResourceLookup.lty(246038));
			this.componentHelpProvider.SetHelpTitle(this.btnUserNwix, "");
			this.btnUserNwix.Location = new System.Drawing.Point(701, 124);
			this.btnUserNwix.Name = ResourceLookup.lty(246202);
			this.btnUserNwix.Size = new System.Drawing.Size(25, 31);
			this.btnUserNwix.TabIndex = 37;
			this.btnUserNwix.Text = ResourceLookup.lty(246230);
			this.btnUserNwix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUserNwix.Click += new System.EventHandler(this.Button_Click);
			// 
			// textBoxNwNpStandard
			// 
			this.textBoxNwNpStandard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxNwNpStandard, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxNwNpStandard, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxNwNpStandard, "");
			this.textBoxNwNpStandard.Location = new System.Drawing.Point(615, 128);
			this.textBoxNwNpStandard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxNwNpStandard.Name = ResourceLookup.lty(246240);
			this.textBoxNwNpStandard.Size = new System.Drawing.Size(80, 23);
			this.textBoxNwNpStandard.TabIndex = 36;
			// 
			// btnUserNpHardHelp
			// 
			this.btnUserNpHardHelp.AutoSize = true;
			this.btnUserNpHardHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.componentHelpProvider.SetHelpDescription(this.btnUserNpHardHelp, "");
			this.componentHelpProvider.SetHelpLink(this.btnUserNpHardHelp, ResourceLookup.lty(246268));
			this.componentHelpProvider.SetHelpTitle(this.btnUserNpHardHelp, "");
			this.btnUserNpHardHelp.Location = new System.Drawing.Point(701, 61);
			this.btnUserNpHardHelp.Name = ResourceLookup.lty(246420);
			this.btnUserNpHardHelp.Size = new System.Drawing.Size(23, 31);
			this.btnUserNpHardHelp.TabIndex = 34;
			this.btnUserNpHardHelp.Text = ResourceLookup.lty(246440);
			this.btnUserNpHardHelp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnUserNpHardHelp.Click += new System.EventHandler(this.Button_Click);
			// 
			// chkUserNpHard
			// 
			this.chkUserNpHard.AutoSize = true;
			this.tlpCommonProperty.SetColumnSpan(this.chkUserNpHard, 3);
			this.chkUserNpHard.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.chkUserNpHard, "");
			this.componentHelpProvider.SetHelpLink(this.chkUserNpHard, ResourceLookup.lty(246450));
			this.componentHelpProvider.SetHelpTitle(this.chkUserNpHard, "");
			this.chkUserNpHard.Location = new System.Drawing.Point(443, 65);
			this.chkUserNpHard.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chkUserNpHard.Name = ResourceLookup.lty(246602);
			this.chkUserNpHard.Size = new System.Drawing.Size(252, 23);
			this.chkUserNpHard.TabIndex = 33;
			this.chkUserNpHard.Text = ResourceLookup.lty(246622);
			this.chkUserNpHard.UseVisualStyleBackColor = true;
			this.chkUserNpHard.CheckedChanged += new System.EventHandler(this.chkUserNpHard_CheckedChanged);
			// 
			// btHardHelp
			// 
			this.btHardHelp.AutoSize = true;
			this.btHardHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btHardHelp, "");
			this.componentHelpProvider.SetHelpLink(this.btHardHelp, ResourceLookup.lty(246668));
			this.componentHelpProvider.SetHelpTitle(this.btHardHelp, "");
			this.btHardHelp.Location = new System.Drawing.Point(414, 61);
			this.btHardHelp.Name = ResourceLookup.lty(246830);
			this.btHardHelp.Size = new System.Drawing.Size(23, 31);
			this.btHardHelp.TabIndex = 32;
			this.btHardHelp.Text = ResourceLookup.lty(246848);
			this.btHardHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btHardHelp.Click += new System.EventHandler(this.Button_Click);
			// 
			// textBoxMinNp
			// 
			this.textBoxMinNp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxMinNp, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxMinNp, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxMinNp, "");
			this.textBoxMinNp.Location = new System.Drawing.Point(328, 65);
			this.textBoxMinNp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxMinNp.Name = ResourceLookup.lty(246858);
			this.textBoxMinNp.Size = new System.Drawing.Size(80, 23);
			this.textBoxMinNp.TabIndex = 31;
			this.textBoxMinNp.TextChanged += new System.EventHandler(this.Any_TextChanged);
			// 
			// lblLength
			// 
			this.lblLength.AutoSize = true;
			this.lblLength.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.lblLength, "");
			this.componentHelpProvider.SetHelpLink(this.lblLength, ResourceLookup.lty(246868));
			this.componentHelpProvider.SetHelpTitle(this.lblLength, "");
			this.lblLength.Location = new System.Drawing.Point(3, 61);
			this.lblLength.Name = ResourceLookup.lty(247030);
			this.lblLength.Size = new System.Drawing.Size(233, 31);
			this.lblLength.TabIndex = 30;
			this.lblLength.Text = ResourceLookup.lty(247040);
			this.lblLength.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btComboBoxHelp
			// 
			this.btComboBoxHelp.AutoSize = true;
			this.btComboBoxHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btComboBoxHelp, "");
			this.componentHelpProvider.SetHelpLink(this.btComboBoxHelp, ResourceLookup.lty(247112));
			this.componentHelpProvider.SetHelpTitle(this.btComboBoxHelp, "");
			this.btComboBoxHelp.Location = new System.Drawing.Point(414, 92);
			this.btComboBoxHelp.Name = ResourceLookup.lty(247260);
			this.btComboBoxHelp.Size = new System.Drawing.Size(23, 32);
			this.btComboBoxHelp.TabIndex = 29;
			this.btComboBoxHelp.Text = ResourceLookup.lty(247282);
			this.btComboBoxHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btComboBoxHelp.Click += new System.EventHandler(this.Button_Click);
			// 
			// textBoxPuMP
			// 
			this.textBoxPuMP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxPuMP, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxPuMP, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxPuMP, "");
			this.textBoxPuMP.Location = new System.Drawing.Point(328, 96);
			this.textBoxPuMP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxPuMP.Name = ResourceLookup.lty(247292);
			this.textBoxPuMP.Size = new System.Drawing.Size(80, 23);
			this.textBoxPuMP.TabIndex = 28;
			this.textBoxPuMP.TextChanged += new System.EventHandler(this.Any_TextChanged);
			// 
			// lblPuMP
			// 
			this.lblPuMP.AutoSize = true;
			this.tlpCommonProperty.SetColumnSpan(this.lblPuMP, 2);
			this.lblPuMP.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.lblPuMP, "");
			this.componentHelpProvider.SetHelpLink(this.lblPuMP, ResourceLookup.lty(247306));
			this.componentHelpProvider.SetHelpTitle(this.lblPuMP, "");
			this.lblPuMP.Location = new System.Drawing.Point(3, 92);
			this.lblPuMP.Name = ResourceLookup.lty(247454);
			this.lblPuMP.Size = new System.Drawing.Size(319, 32);
			this.lblPuMP.TabIndex = 27;
			this.lblPuMP.Text = ResourceLookup.lty(247468);
			this.lblPuMP.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblLoading
			// 
			this.lblLoading.AutoSize = true;
			this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.lblLoading, "");
			this.componentHelpProvider.SetHelpLink(this.lblLoading, ResourceLookup.lty(247550));
			this.componentHelpProvider.SetHelpTitle(this.lblLoading, "");
			this.lblLoading.Location = new System.Drawing.Point(3, 0);
			this.lblLoading.Name = ResourceLookup.lty(247706);
			this.lblLoading.Size = new System.Drawing.Size(233, 32);
			this.lblLoading.TabIndex = 0;
			this.lblLoading.Text = ResourceLookup.lty(247738);
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblComboBoxType
			// 
			this.lblComboBoxType.AutoSize = true;
			this.tlpCommonProperty.SetColumnSpan(this.lblComboBoxType, 2);
			this.lblComboBoxType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.lblComboBoxType, "");
			this.componentHelpProvider.SetHelpLink(this.lblComboBoxType, ResourceLookup.lty(247792));
			this.componentHelpProvider.SetHelpTitle(this.lblComboBoxType, "");
			this.lblComboBoxType.Location = new System.Drawing.Point(443, 92);
			this.lblComboBoxType.Name = ResourceLookup.lty(247934);
			this.lblComboBoxType.Size = new System.Drawing.Size(166, 32);
			this.lblComboBoxType.TabIndex = 6;
			this.lblComboBoxType.Text = ResourceLookup.lty(247960);
			this.lblComboBoxType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxSnMP
			// 
			this.textBoxSnMP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxSnMP, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxSnMP, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxSnMP, "");
			this.textBoxSnMP.Location = new System.Drawing.Point(615, 96);
			this.textBoxSnMP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxSnMP.Name = ResourceLookup.lty(248016);
			this.textBoxSnMP.Size = new System.Drawing.Size(80, 23);
			this.textBoxSnMP.TabIndex = 7;
			this.textBoxSnMP.TextChanged += new System.EventHandler(this.Any_TextChanged);
			// 
			// cmbLoading
			// 
			this.cmbLoading.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tlpCommonProperty.SetColumnSpan(this.cmbLoading, 3);
			this.cmbLoading.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbLoading.FormattingEnabled = true;
			this.componentHelpProvider.SetHelpDescription(this.cmbLoading, "");
			this.componentHelpProvider.SetHelpLink(this.cmbLoading, "");
			this.componentHelpProvider.SetHelpTitle(this.cmbLoading, "");
			this.cmbLoading.Items.AddRange(new object[] {
            ResourceLookup.lty(248042),
            ResourceLookup.lty(248064),
            ResourceLookup.lty(248086),
            ResourceLookup.lty(248108),
            ResourceLookup.lty(248130)});
			this.cmbLoading.Location = new System.Drawing.Point(443, 4);
			this.cmbLoading.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmbLoading.Name = ResourceLookup.lty(248154);
			this.cmbLoading.Size = new System.Drawing.Size(252, 24);
			this.cmbLoading.TabIndex = 1;
			this.cmbLoading.SelectedIndexChanged += new System.EventHandler(this.ComboBoxNpHardLoading_SelectedIndexChanged);
			// 
			// btnLoadingHelp
			// 
			this.btnLoadingHelp.AutoSize = true;
			this.btnLoadingHelp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnLoadingHelp, "");
			this.componentHelpProvider.SetHelpLink(this.btnLoadingHelp, ResourceLookup.lty(248178));
			this.componentHelpProvider.SetHelpTitle(this.btnLoadingHelp, "");
			this.btnLoadingHelp.Location = new System.Drawing.Point(701, 0);
			this.btnLoadingHelp.Name = ResourceLookup.lty(248334);
			this.btnLoadingHelp.Size = new System.Drawing.Size(25, 32);
			this.btnLoadingHelp.TabIndex = 8;
			this.btnLoadingHelp.Text = ResourceLookup.lty(248364);
			this.btnLoadingHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnLoadingHelp.Click += new System.EventHandler(this.Button_Click);
			// 
			// btnUserNp2
			// 
			this.btnUserNp2.AutoSize = true;
			this.btnUserNp2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnUserNp2, "");
			this.componentHelpProvider.SetHelpLink(this.btnUserNp2, ResourceLookup.lty(248374));
			this.componentHelpProvider.SetHelpTitle(this.btnUserNp2, "");
			this.btnUserNp2.Location = new System.Drawing.Point(701, 92);
			this.btnUserNp2.Name = ResourceLookup.lty(248516);
			this.btnUserNp2.Size = new System.Drawing.Size(25, 32);
			this.btnUserNp2.TabIndex = 9;
			this.btnUserNp2.Text = ResourceLookup.lty(248550);
			this.btnUserNp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUserNp2.Click += new System.EventHandler(this.Button_Click);
			// 
			// lblUserNpHardTxt
			// 
			this.lblUserNpHardTxt.AutoSize = true;
			this.tlpCommonProperty.SetColumnSpan(this.lblUserNpHardTxt, 2);
			this.lblUserNpHardTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.lblUserNpHardTxt, "");
			this.componentHelpProvider.SetHelpLink(this.lblUserNpHardTxt, ResourceLookup.lty(248560));
			this.componentHelpProvider.SetHelpTitle(this.lblUserNpHardTxt, "");
			this.lblUserNpHardTxt.Location = new System.Drawing.Point(443, 32);
			this.lblUserNpHardTxt.Name = ResourceLookup.lty(248716);
			this.lblUserNpHardTxt.Size = new System.Drawing.Size(166, 29);
			this.lblUserNpHardTxt.TabIndex = 19;
			this.lblUserNpHardTxt.Text = ResourceLookup.lty(248740);
			this.lblUserNpHardTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxReductionCoefNpHard
			// 
			this.textBoxReductionCoefNpHard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxReductionCoefNpHard, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxReductionCoefNpHard, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxReductionCoefNpHard, "");
			this.textBoxReductionCoefNpHard.Location = new System.Drawing.Point(615, 35);
			this.textBoxReductionCoefNpHard.Name = ResourceLookup.lty(248784);
			this.textBoxReductionCoefNpHard.Size = new System.Drawing.Size(80, 23);
			this.textBoxReductionCoefNpHard.TabIndex = 20;
			this.textBoxReductionCoefNpHard.TextChanged += new System.EventHandler(this.Any_TextChanged);
			// 
			// lblUserNpComboBoxTxt
			// 
			this.lblUserNpComboBoxTxt.AutoSize = true;
			this.tlpCommonProperty.SetColumnSpan(this.lblUserNpComboBoxTxt, 2);
			this.lblUserNpComboBoxTxt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.lblUserNpComboBoxTxt, "");
			this.componentHelpProvider.SetHelpLink(this.lblUserNpComboBoxTxt, ResourceLookup.lty(248808));
			this.componentHelpProvider.SetHelpTitle(this.lblUserNpComboBoxTxt, "");
			this.lblUserNpComboBoxTxt.Location = new System.Drawing.Point(3, 32);
			this.lblUserNpComboBoxTxt.Name = ResourceLookup.lty(248964);
			this.lblUserNpComboBoxTxt.Size = new System.Drawing.Size(319, 29);
			this.lblUserNpComboBoxTxt.TabIndex = 21;
			this.lblUserNpComboBoxTxt.Text = ResourceLookup.lty(248988);
			this.lblUserNpComboBoxTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxReductionCoefNpComboBox
			// 
			this.textBoxReductionCoefNpComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxReductionCoefNpComboBox, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxReductionCoefNpComboBox, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxReductionCoefNpComboBox, "");
			this.textBoxReductionCoefNpComboBox.Location = new System.Drawing.Point(328, 35);
			this.textBoxReductionCoefNpComboBox.Name = ResourceLookup.lty(249060);
			this.textBoxReductionCoefNpComboBox.Size = new System.Drawing.Size(80, 23);
			this.textBoxReductionCoefNpComboBox.TabIndex = 22;
			this.textBoxReductionCoefNpComboBox.TextChanged += new System.EventHandler(this.textBoxAnyNpComboBoxType_TextChanged);
			// 
			// btnUserNp
			// 
			this.btnUserNp.AutoSize = true;
			this.btnUserNp.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnUserNp, "");
			this.componentHelpProvider.SetHelpLink(this.btnUserNp, ResourceLookup.lty(249084));
			this.componentHelpProvider.SetHelpTitle(this.btnUserNp, "");
			this.btnUserNp.Location = new System.Drawing.Point(701, 32);
			this.btnUserNp.Name = ResourceLookup.lty(249226);
			this.btnUserNp.Size = new System.Drawing.Size(25, 29);
			this.btnUserNp.TabIndex = 23;
			this.btnUserNp.Text = ResourceLookup.lty(249258);
			this.btnUserNp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUserNp.Click += new System.EventHandler(this.Button_Click);
			// 
			// btnUserNpComboBox
			// 
			this.btnUserNpComboBox.AutoSize = true;
			this.btnUserNpComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnUserNpComboBox, "");
			this.componentHelpProvider.SetHelpLink(this.btnUserNpComboBox, ResourceLookup.lty(249268));
			this.componentHelpProvider.SetHelpTitle(this.btnUserNpComboBox, "");
			this.btnUserNpComboBox.Location = new System.Drawing.Point(414, 32);
			this.btnUserNpComboBox.Name = ResourceLookup.lty(249420);
			this.btnUserNpComboBox.Size = new System.Drawing.Size(23, 29);
			this.btnUserNpComboBox.TabIndex = 24;
			this.btnUserNpComboBox.Text = ResourceLookup.lty(249452);
			this.btnUserNpComboBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUserNpComboBox.Click += new System.EventHandler(this.Button_Click);
			// 
			// chkUserNpStandardNwNp
			// 
			this.chkUserNpStandardNwNp.AutoSize = true;
			this.tlpCommonProperty.SetColumnSpan(this.chkUserNpStandardNwNp, 5);
			this.componentHelpProvider.SetHelpDescription(this.chkUserNpStandardNwNp, "");
			this.componentHelpProvider.SetHelpLink(this.chkUserNpStandardNwNp, ResourceLookup.lty(249462));
			this.componentHelpProvider.SetHelpTitle(this.chkUserNpStandardNwNp, "");
			this.chkUserNpStandardNwNp.Location = new System.Drawing.Point(3, 127);
			this.chkUserNpStandardNwNp.Name = ResourceLookup.lty(249626);
			this.chkUserNpStandardNwNp.Size = new System.Drawing.Size(515, 20);
			this.chkUserNpStandardNwNp.TabIndex = 35;
			this.chkUserNpStandardNwNp.Text = ResourceLookup.lty(249654);
			this.chkUserNpStandardNwNp.UseVisualStyleBackColor = true;
			this.chkUserNpStandardNwNp.CheckedChanged += new System.EventHandler(this.chkUserNpComboBoxType_CheckedChanged);
			// 
			// panelCommonProperty
			// 
			this.panelCommonProperty.Controls.Add(this.grpReductionCoefficients);
			this.panelCommonProperty.Controls.Add(this.tlpUserCoefs);
			this.panelCommonProperty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.panelCommonProperty, "");
			this.componentHelpProvider.SetHelpLink(this.panelCommonProperty, "");
			this.componentHelpProvider.SetHelpTitle(this.panelCommonProperty, "");
			this.panelCommonProperty.Location = new System.Drawing.Point(0, 201);
			this.panelCommonProperty.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelCommonProperty.Name = ResourceLookup.lty(249804);
			this.panelCommonProperty.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panelCommonProperty.Size = new System.Drawing.Size(729, 261);
			this.panelCommonProperty.TabIndex = 10;
			this.panelCommonProperty.TabStop = false;
			// 
			// grpReductionCoefficients
			// 
			this.grpReductionCoefficients.Controls.Add(this.loadingIntensity);
			this.grpReductionCoefficients.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.grpReductionCoefficients, "");
			this.componentHelpProvider.SetHelpLink(this.grpReductionCoefficients, "");
			this.componentHelpProvider.SetHelpTitle(this.grpReductionCoefficients, "");
			this.grpReductionCoefficients.Location = new System.Drawing.Point(3, 65);
			this.grpReductionCoefficients.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grpReductionCoefficients.Name = ResourceLookup.lty(249816);
			this.grpReductionCoefficients.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.grpReductionCoefficients.Size = new System.Drawing.Size(723, 192);
			this.grpReductionCoefficients.TabIndex = 8;
			this.grpReductionCoefficients.TabStop = false;
			this.grpReductionCoefficients.Text = ResourceLookup.lty(249836);
			// 
			// loadingIntensity
			// 
			this.loadingIntensity.SetSaveAction(null);
			this.loadingIntensity.Dock = System.Windows.Forms.DockStyle.Fill;
			this.loadingIntensity.SetFactorNameProvider(null);
			this.componentHelpProvider.SetHelpDescription(this.loadingIntensity, "");
			this.componentHelpProvider.SetHelpLink(this.loadingIntensity, ResourceLookup.lty(250002));
			this.componentHelpProvider.SetHelpTitle(this.loadingIntensity, "");
			this.loadingIntensity.Location = new System.Drawing.Point(3, 20);
			this.loadingIntensity.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.loadingIntensity.Name = ResourceLookup.lty(250148);
			this.loadingIntensity.Size = new System.Drawing.Size(717, 168);
			this.loadingIntensity.TabIndex = 0;
			this.loadingIntensity.Changed += new System.EventHandler(this.loadingIntensity_ComboBoxTypeChanged);
			// 
			// tlpUserCoefs
			// 
			this.tlpUserCoefs.ColumnCount = 6;
			this.tlpUserCoefs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 48F));
			this.tlpUserCoefs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlpUserCoefs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpUserCoefs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22F));
			this.tlpUserCoefs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
			this.tlpUserCoefs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tlpUserCoefs.Controls.Add(this.textBoxUserNp, 1, 0);
			this.tlpUserCoefs.Controls.Add(this.textBoxIxMP, 4, 0);
			this.tlpUserCoefs.Controls.Add(this.chkUserNpComboBox, 0, 0);
			this.tlpUserCoefs.Controls.Add(this.lblHardTypeExpanded, 3, 0);
			this.tlpUserCoefs.Controls.Add(this.btnUserPntk, 2, 0);
			this.tlpUserCoefs.Controls.Add(this.btnReductionCoef, 5, 0);
			this.tlpUserCoefs.Dock = System.Windows.Forms.DockStyle.Top;
			this.componentHelpProvider.SetHelpDescription(this.tlpUserCoefs, "");
			this.componentHelpProvider.SetHelpLink(this.tlpUserCoefs, "");
			this.componentHelpProvider.SetHelpTitle(this.tlpUserCoefs, "");
			this.tlpUserCoefs.Location = new System.Drawing.Point(3, 20);
			this.tlpUserCoefs.Name = ResourceLookup.lty(250200);
			this.tlpUserCoefs.RowCount = 1;
			this.tlpUserCoefs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpUserCoefs.Size = new System.Drawing.Size(723, 45);
			this.tlpUserCoefs.TabIndex = 9;
			// 
			// textBoxUserNp
			// 
			this.textBoxUserNp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxUserNp, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxUserNp, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxUserNp, "");
			this.textBoxUserNp.Location = new System.Drawing.Point(322, 11);
			this.textBoxUserNp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxUserNp.Name = ResourceLookup.lty(250238);
			this.textBoxUserNp.Size = new System.Drawing.Size(93, 23);
			this.textBoxUserNp.TabIndex = 1;
			this.textBoxUserNp.TextChanged += new System.EventHandler(this.Any_TextChanged);
			// 
			// textBoxIxMP
			// 
			this.textBoxIxMP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.componentHelpProvider.SetHelpDescription(this.textBoxIxMP, "");
			this.componentHelpProvider.SetHelpLink(this.textBoxIxMP, "");
			this.componentHelpProvider.SetHelpTitle(this.textBoxIxMP, "");
			this.textBoxIxMP.Location = new System.Drawing.Point(596, 11);
			this.textBoxIxMP.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.textBoxIxMP.Name = ResourceLookup.lty(250250);
			this.textBoxIxMP.Size = new System.Drawing.Size(93, 23);
			this.textBoxIxMP.TabIndex = 5;
			this.textBoxIxMP.TextChanged += new System.EventHandler(this.Any_TextChanged);
			// 
			// chkUserNpComboBox
			// 
			this.chkUserNpComboBox.AutoSize = true;
			this.chkUserNpComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.chkUserNpComboBox, "");
			this.componentHelpProvider.SetHelpLink(this.chkUserNpComboBox, ResourceLookup.lty(250260));
			this.componentHelpProvider.SetHelpTitle(this.chkUserNpComboBox, ResourceLookup.lty(250420));
			this.chkUserNpComboBox.Location = new System.Drawing.Point(3, 4);
			this.chkUserNpComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chkUserNpComboBox.Name = ResourceLookup.lty(250474);
			this.chkUserNpComboBox.Size = new System.Drawing.Size(313, 37);
			this.chkUserNpComboBox.TabIndex = 0;
			this.chkUserNpComboBox.Text = ResourceLookup.lty(250486);
			this.chkUserNpComboBox.UseVisualStyleBackColor = true;
			this.chkUserNpComboBox.CheckedChanged += new System.EventHandler(this.chkUserNpExpanded_CheckStateChanged);
			// 
			// lblHardTypeExpanded
			// 
			this.lblHardTypeExpanded.AutoSize = true;
			this.lblHardTypeExpanded.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.lblHardTypeExpanded, "");
			this.componentHelpProvider.SetHelpLink(this.lblHardTypeExpanded, ResourceLookup.lty(250606));
			this.componentHelpProvider.SetHelpTitle(this.lblHardTypeExpanded, "");
			this.lblHardTypeExpanded.Location = new System.Drawing.Point(450, 0);
			this.lblHardTypeExpanded.Name = ResourceLookup.lty(250764);
			this.lblHardTypeExpanded.Size = new System.Drawing.Size(140, 45);
			this.lblHardTypeExpanded.TabIndex = 4;
			this.lblHardTypeExpanded.Text = ResourceLookup.lty(250774);
			this.lblHardTypeExpanded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnUserPntk
			// 
			this.btnUserPntk.AutoSize = true;
			this.btnUserPntk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnUserPntk, "");
			this.componentHelpProvider.SetHelpLink(this.btnUserPntk, ResourceLookup.lty(250850));
			this.componentHelpProvider.SetHelpTitle(this.btnUserPntk, "");
			this.btnUserPntk.Location = new System.Drawing.Point(421, 0);
			this.btnUserPntk.Name = ResourceLookup.lty(251010);
			this.btnUserPntk.Size = new System.Drawing.Size(23, 45);
			this.btnUserPntk.TabIndex = 6;
			this.btnUserPntk.Text = ResourceLookup.lty(251030);
			this.btnUserPntk.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnUserPntk.Click += new System.EventHandler(this.Button_Click);
			// 
			// btnReductionCoef
			// 
			this.btnReductionCoef.AutoSize = true;
			this.btnReductionCoef.Dock = System.Windows.Forms.DockStyle.Fill;
			this.componentHelpProvider.SetHelpDescription(this.btnReductionCoef, "");
			this.componentHelpProvider.SetHelpLink(this.btnReductionCoef, ResourceLookup.lty(251040));
			this.componentHelpProvider.SetHelpTitle(this.btnReductionCoef, "");
			this.btnReductionCoef.Location = new System.Drawing.Point(695, 0);
			this.btnReductionCoef.Name = ResourceLookup.lty(251198);
			this.btnReductionCoef.Size = new System.Drawing.Size(25, 45);
			this.btnReductionCoef.TabIndex = 7;
			this.btnReductionCoef.Text = ResourceLookup.lty(251216);
			this.btnReductionCoef.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.btnReductionCoef.Click += new System.EventHandler(this.Button_Click);
			// 
			// componentHelpProvider
			// 
			this.componentHelpProvider.BasePath = "Elvora Help *.htm|*.htm|All Files (*.*)|*.*";
			// 
			// LoadingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.panelCommonProperty);
			this.Controls.Add(this.tlpCommonProperty);
			this.componentHelpProvider.SetHelpDescription(this, "");
			this.componentHelpProvider.SetHelpLink(this, "");
			this.componentHelpProvider.SetHelpTitle(this, "");
			this.Name = ResourceLookup.lty(251226);
			this.tlpCommonProperty.ResumeLayout(false);
			this.tlpCommonProperty.PerformLayout();
			this.panelCommonProperty.ResumeLayout(false);
			this.grpReductionCoefficients.ResumeLayout(false);
			this.tlpUserCoefs.ResumeLayout(false);
			this.tlpUserCoefs.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string GetTextBoxNpComboBoxText(ReductionFactor reductionFactor)
		{
			// Both the coefficient and the road bed type must be known; the factor value is then
			// formatted to 4 decimals, otherwise null is returned.
			if (currentComboBoxCoef != null && roadBedType.HasValue)
				return ValueConverter.FloatToStr(PnstHardLoadingCalculation.GetReductionFactorValue(reductionFactor, roadBedType.Value, currentComboBoxCoef.Value), 4);
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddReductionFactor(ReductionFactors reductionFactors)
		{
			CalculationSession session = (GetDocument() as CalculationSession);
			if (session != null)
			{
				// The new factor set is added to the user collection and the module is refreshed
				// so that the change is picked up.
				SolutionBase.SolutionModule module = session.GetSolution().CreateModule(ResourceLookup.lty(251272));
				RoadBedCollection<ReductionFactors> userReductionFactors = module.GetObject<RoadBedCollection<ReductionFactors>>();
				userReductionFactors.Add(reductionFactors);
				module.Refresh();
			}
		}

		#region Private Types

		/// <summary>
		/// Combo box entry wrapping a Loading; a null Loading is the trailing "other" entry.
		/// </summary>
		private struct LoadingItem
		{
			public Loading Loading;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override string ToString()
			{
				// The combo box shows this text, so the "other" entry gets a resource string and
				// real loadings show their Name.
				if (Loading == null)
				{
					return Resources.sOtherLoading;
				}
				return Loading.Name;
			}
		}
		#endregion

		#region Designer Support

		/// <summary>
		/// Checked in Dispose; the constructor leaves it null.
		/// </summary>
		private System.ComponentModel.IContainer components; 
		private System.Windows.Forms.TableLayoutPanel tlpCommonProperty;
		private System.Windows.Forms.Label lblLoading;
		private System.Windows.Forms.Label lblComboBoxType;
		private System.Windows.Forms.TextBox textBoxSnMP;
		private System.Windows.Forms.ComboBox cmbLoading;
		private fq.ClickableLabel btnLoadingHelp;
		private fq.ClickableLabel btnUserNp2;
		private System.Windows.Forms.Label lblUserNpHardTxt;
		private System.Windows.Forms.TextBox textBoxReductionCoefNpHard;
		private System.Windows.Forms.Label lblUserNpComboBoxTxt;
		private System.Windows.Forms.TextBox textBoxReductionCoefNpComboBox;
		private fq.ClickableLabel btnUserNp;
		private fq.ClickableLabel btnUserNpComboBox;
		private System.Windows.Forms.GroupBox panelCommonProperty;
		private System.Windows.Forms.GroupBox grpReductionCoefficients;
		private System.Windows.Forms.TableLayoutPanel tlpUserCoefs;
		private System.Windows.Forms.TextBox textBoxUserNp;
		private System.Windows.Forms.TextBox textBoxIxMP;
		private System.Windows.Forms.CheckBox chkUserNpComboBox;
		private System.Windows.Forms.Label lblHardTypeExpanded;
		private fq.ClickableLabel btnUserPntk;
		private fq.ClickableLabel btnReductionCoef;
		private HelpTooltips.HelpProvider componentHelpProvider;
		private System.Windows.Forms.Label lblPuMP;
		private fq.ClickableLabel btComboBoxHelp;
		private System.Windows.Forms.TextBox textBoxPuMP;
		private fq.ClickableLabel btHardHelp;
		private System.Windows.Forms.TextBox textBoxMinNp;
		private System.Windows.Forms.Label lblLength;
		/// <summary>
		/// Reduction-factor editor whose values, type and dirty state are read by DoCommit and
		/// DoGetModified.
		/// </summary>
		private ReductionFactorUi2.ReductionFactorEditor loadingIntensity;
		private System.Windows.Forms.CheckBox chkUserNpHard;
		private fq.ClickableLabel btnUserNpHardHelp;
		private System.Windows.Forms.CheckBox chkUserNpStandardNwNp;
		private System.Windows.Forms.TextBox textBoxNwNpStandard;
		private fq.ClickableLabel btnUserNwix;
		private System.Windows.Forms.CheckBox chkEnableNwNpSNiP2;
		private System.Windows.Forms.TextBox textBoxEX;
		private fq.ClickableLabel btnUserEX;

		#endregion
	}
}
