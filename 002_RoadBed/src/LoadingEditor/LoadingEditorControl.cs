/*
 * Edits the loading settings kept in the session's general calculation: the chosen loading with
 * its P and Q, the R value, Np, period, count, coefficient and the reduction-factor set. DoInit
 * copies stored values into the controls and fills the loading list through Reset. DoCommit writes
 * the controls back, storing each value that parses and removing the key of each one that does
 * not, then invalidates the session. DoActivate and UpdateLoadingQ keep _roadbedType and _loadingQ
 * current, and DoGetReductionFactorValueString uses both to show computed reduction factors. Event
 * handlers set _modified and call UpdateControls, which switches inputs between editable and
 * read-only.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using fq;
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
using RoadBed.Editors2;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using SolutionSessions;
using Solutions3;

namespace LoadingEditor
{
	internal class LoadingEditorControl : ManagedForm
	{
		/// <summary>
		/// Q of the current loading, used to compute reduction-factor values; null when no road bed
		/// type is known or the custom Q text does not parse.
		/// </summary>
		private double? _loadingQ;

		/// <summary>
		/// Filled by DoActivate from the calculation; while null, no reduction-factor value can be
		/// computed.
		/// </summary>
		private RoadBedType? _roadbedType = null;

		/// <summary>
		/// Set by event handlers and cleared by DoInit and DoSetModified; DoGetModified combines it
		/// with other dirty checks.
		/// </summary>
		private bool _modified;

		private IContainer components;
		private TableLayoutPanel tableLayoutPanelLoading;
		private Label labelLoading;
		private Label labelCount;
		private TextBox textBoxCount;
		private CheckBox checkBoxManualR;
		private CheckBox checkBoxAutoLoading;
		private ComboBox comboBoxLoading;
		private TextBox textBoxR;
		private ClickableLabel helpLabelLoading;
		private ClickableLabel helpLabelCount;
		private ClickableLabel helpLabelR;
		private Label labelLoadingP;
		private TextBox textBoxLoadingP;
		private Label labelLoadingQ;
		private TextBox textBoxLoadingQ;
		private ClickableLabel helpLabelLoadingP;
		private ClickableLabel helpLabelLoadingQ;
		private ClickableLabel helpLabelCalculateR;
		private ClickableLabel helpLabelAutoLoading;
		private GroupBox groupBoxReduction;
		private GroupBox groupBoxReductionFactors;
		private TableLayoutPanel tableLayoutPanelNp;
		private TextBox textBoxUserNp;
		private TextBox textBoxNp;
		private CheckBox checkBoxUserNp;
		private Label labelNp;
		private ClickableLabel helpLabelUserNp;
		private ClickableLabel helpLabelNp;
		private HelpTooltips.HelpProvider helpProvider;
		private Button buttonCalculateR;
		private Label labelPeriod;
		private ClickableLabel helpLabelPeriod;
		private TextBox textBoxPeriod;
		private ClickableLabel helpLabelCoefficient;
		private TextBox textBoxCoefficient;
		private Label labelCoefficient;
		private ReductionFactorEditor reductionFactorsControl;

		/// <summary>
		/// Combo entry wrapping a loading; a null Loading marks the trailing custom entry, whose P
		/// and Q come from the text boxes.
		/// </summary>
		private struct LoadingItem
		{
			public Loading Loading;

			public override string ToString()
			{
				return Loading == null ? Resources.sOtherLoading : Loading.Name;
			}
		}

		public LoadingEditorControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Q comes from the listed loading if one is selected, otherwise from the Q text box; in
		/// every case the result is null while no road bed type is known.
		/// </summary>
		private void UpdateLoadingQ()
		{
			_loadingQ = null;
			Loading loading = null;
			if (comboBoxLoading.SelectedItem != null)
			{
				loading = ((LoadingItem)comboBoxLoading.SelectedItem).Loading;
			}

			if (loading != null && _roadbedType != null)
			{
				_loadingQ = loading.Q;
			}
			else if (_roadbedType != null)
			{
				_loadingQ = ValueConverter.StrToFloatNullable(textBoxLoadingQ.Text);
			}

			if (_roadbedType == null)
			{
				_loadingQ = null;
			}
			// The reduction-factor editor re-reads its values, which depend on _loadingQ, so it
			// must be refreshed after each change.
			reductionFactorsControl.RefreshWarnings();
		}

		/// <summary>
		/// Rebuilds the list as system loadings, then user loadings, then the selected loading if
		/// no listed handle matched, and always the custom entry last. Example: with 3 system and 2
		/// user loadings, a match at user index 1 selects index 4. With no match, the selection is
		/// appended at 5 and custom sits at 6.
		/// </summary>
		private void Reset(
			RoadBedCollection<Loading> systemLoadings,
			RoadBedCollection<Loading> userLoadings,
			Loading selectedLoading,
			bool userOnly
			)
		{
			comboBoxLoading.BeginUpdate();
			try
			{
				// заполняем выпадающий список
				comboBoxLoading.Items.Clear();

				int selectedLoadingIndex = -1;
				int index;
				for (index = 0; index < systemLoadings.Count; ++index)
				{
					Loading loading = systemLoadings[index];
					comboBoxLoading.Items.Add(new LoadingItem { Loading = loading });
					// Handles are compared case-insensitively; if several entries match, the last
					// match wins.
					if (selectedLoading != null && loading.Handle.Equals(selectedLoading.Handle, StringComparison.InvariantCultureIgnoreCase))
					{
						selectedLoadingIndex = index;
					}
				}
				for (index = 0; index < userLoadings.Count; ++index)
				{
					Loading loading = userLoadings[index];
					comboBoxLoading.Items.Add(new LoadingItem { Loading = loading });
					if (selectedLoading != null && loading.Handle.Equals(selectedLoading.Handle, StringComparison.InvariantCultureIgnoreCase))
					{
						selectedLoadingIndex = index + systemLoadings.Count;
					}
				}

				if (selectedLoadingIndex < 0 && selectedLoading != null)
				{
					// Items.Count before the Add is the index the appended item will take.
					selectedLoadingIndex = comboBoxLoading.Items.Count;
					comboBoxLoading.Items.Add(new LoadingItem { Loading = selectedLoading });
				}
				if (userOnly)
				{
					// When user loadings only are wanted, the custom entry about to be added at
					// this index is selected instead.
					selectedLoadingIndex = comboBoxLoading.Items.Count;
				}
				// custom
				comboBoxLoading.Items.Add(new LoadingItem { Loading = null });

				// Index -1, when nothing was selected and userOnly is false, leaves the list with
				// no selection.
				comboBoxLoading.SelectedIndex = selectedLoadingIndex;
			}
			finally
			{
				comboBoxLoading.EndUpdate();
			}
		}

		/// <summary>
		/// P and Q are editable only for the custom entry. A manual R disables every Np and
		/// reduction-factor input; otherwise the user Np box decides between the user Np text box
		/// and the reduction-factor editor.
		/// </summary>
		private void UpdateControls()
		{
			if (comboBoxLoading.SelectedItem == null || ((LoadingItem)comboBoxLoading.SelectedItem).Loading != null)
			{
				labelLoadingP.Enabled = false;
				textBoxLoadingP.ReadOnly = true;
				labelLoadingQ.Enabled = false;
				textBoxLoadingQ.ReadOnly = true;
			}
			else
			{
				labelLoadingP.Enabled = true;
				textBoxLoadingP.ReadOnly = false;
				labelLoadingQ.Enabled = true;
				textBoxLoadingQ.ReadOnly = false;
			}

			// Text and help of the user Np box are reloaded from resources on every call.
			checkBoxUserNp.Text = Resources.sRoadBedUserNpComboBoxText;
			helpProvider.SetHelpDescription(checkBoxUserNp, Resources.sRoadBedUserNpHelpDescription);
			helpProvider.SetHelpTitle(checkBoxUserNp, Resources.sRoadBedUserNpHelpTitle);
			checkBoxManualR.Enabled = true;

			if (checkBoxManualR.Checked)
			{
				textBoxR.ReadOnly = false;
				buttonCalculateR.Enabled = true;
				checkBoxUserNp.Enabled = false;
				textBoxUserNp.ReadOnly = true;
				groupBoxReductionFactors.Enabled = false;
				labelNp.Enabled = false;
				textBoxNp.ReadOnly = true;
				reductionFactorsControl.Enabled = false;
			}
			else
			{
				textBoxR.ReadOnly = true;
				buttonCalculateR.Enabled = false;
				checkBoxUserNp.Enabled = true;
				labelNp.Enabled = true;
				textBoxNp.ReadOnly = false;
				if (checkBoxUserNp.Checked)
				{
					textBoxUserNp.ReadOnly = false;
					groupBoxReductionFactors.Enabled = false;
					reductionFactorsControl.Enabled = false;
				}
				else
				{
					textBoxUserNp.ReadOnly = true;
					groupBoxReductionFactors.Enabled = true;
					reductionFactorsControl.Enabled = true;
				}
			}
		}

		#region ManagedForm Overrides

		/// <summary>
		/// Other road bed editor frames are committed first so the road bed type read below is
		/// current. If one fails, that frame is restored and activation stops before anything here
		/// is updated.
		/// </summary>
		protected override void DoActivate()
		{
			base.DoActivate();

			foreach (ManagedForm form in EnumerateStoredFrames(f => f is RoadBedEditor))
			{
				if (form != this && !form.Commit())
				{
					RestoreStoredFrame(form);
					return;
				}
			}

			SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
			if (session != null)
			{
				GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(session);
				RoadBedType roadbedType;
				// When the type is absent, _roadbedType keeps its previous value.
				if (calc != null && calc.TryGetValue(ResourceLookup.lty(339324), out roadbedType))
				{
					_roadbedType = roadbedType;
				}
			}

			UpdateLoadingQ();

			UpdateControls();
		}

		/// <summary>
		/// Loads stored values only when the session, the calculation and the system loadings and
		/// reduction-factor collections all exist; the modified flag is cleared either way.
		/// </summary>
		protected override void DoInit()
		{
			SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
			if (session != null)
			{
				RoadBedCollection<Loading> systemLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(339352)).GetObject<RoadBedCollection<Loading>>();
				RoadBedCollection<Loading> userLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(339372)).GetObject<RoadBedCollection<Loading>>();
				RoadBedCollection<ReductionFactors> systemReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(339402)).GetObject<RoadBedCollection<ReductionFactors>>();
				RoadBedCollection<ReductionFactors> userReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(339434)).GetObject<RoadBedCollection<ReductionFactors>>();

				GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(session);
				if (calc != null && systemReductionFactors != null && userReductionFactors != null && systemLoadings != null)
				{
					LoadingOptions loadingOptions;
					if (calc.TryGetValue(ResourceLookup.lty(339462), out loadingOptions))
					{
						// Each check box reflects one bit of the stored option flags.
						checkBoxAutoLoading.Checked = (loadingOptions & LoadingOptions.AutoSelect) == LoadingOptions.AutoSelect;
						checkBoxManualR.Checked = (loadingOptions & LoadingOptions.ManualGenerate) == LoadingOptions.ManualGenerate;
						checkBoxUserNp.Checked = (loadingOptions & LoadingOptions.NraBased) == LoadingOptions.NraBased;
					}
					else
					{
						checkBoxAutoLoading.Checked = false;
						checkBoxManualR.Checked = false;
						checkBoxUserNp.Checked = false;
					}
					// This bit makes Reset select the custom entry, matching how DoCommit stores a
					// custom selection.
					bool userOnly = (loadingOptions & LoadingOptions.UseUserLoadingsOnly) == LoadingOptions.UseUserLoadingsOnly;

					Loading loading;
					if (!calc.TryGetValue(ResourceLookup.lty(339496), out loading))
					{
						loading = null;
					}
					Reset(systemLoadings, userLoadings, loading, userOnly);

					double number;

					// A missing key leaves its box empty, so a later commit removes that key
					// again.
					if (calc.TryGetValue(ResourceLookup.lty(339514), out number))
					{
						textBoxLoadingP.Text = ValueConverter.FloatToStr(number);
					}
					else
					{
						textBoxLoadingP.Text = string.Empty;
					}

					if (calc.TryGetValue(ResourceLookup.lty(339548), out number))
					{
						textBoxLoadingQ.Text = ValueConverter.FloatToStr(number);
					}
					else
					{
						textBoxLoadingQ.Text = string.Empty;
					}

					if (calc.TryGetValue(ResourceLookup.lty(339582), out number))
					{
						textBoxR.Text = ValueConverter.FloatToStr(number);
					}
					else
					{
						textBoxR.Text = string.Empty;
					}

					if (calc.TryGetValue(ResourceLookup.lty(339608), out number))
					{
						textBoxUserNp.Text = ValueConverter.FloatToStr(number);
					}
					else
					{
						textBoxUserNp.Text = string.Empty;
					}

					if (calc.TryGetValue(ResourceLookup.lty(339626), out number))
					{
						textBoxCoefficient.Text = ValueConverter.FloatToStr(number);
					}
					else
					{
						textBoxCoefficient.Text = string.Empty;
					}

					int intValue;

					if (calc.TryGetValue(ResourceLookup.lty(339632), out intValue))
					{
						textBoxNp.Text = intValue.ToString();
					}
					else
					{
						textBoxNp.Text = string.Empty;
					}

					if (calc.TryGetValue(ResourceLookup.lty(339638), out intValue))
					{
						textBoxPeriod.Text = intValue.ToString();
					}
					else
					{
						textBoxPeriod.Text = string.Empty;
					}

					if (calc.TryGetValue(ResourceLookup.lty(339648), out intValue))
					{
						textBoxCount.Text = intValue.ToString();
					}
					else
					{
						textBoxCount.Text = string.Empty;
					}

					string reductionFactorsLocation;

					if (!calc.TryGetValue(ResourceLookup.lty(339672), out reductionFactorsLocation))
					{
						// значит просто еще нет этих данных
						reductionFactorsLocation = string.Empty;
					}

					IList<IntensityValue> intensityValues;

					// A null list is passed on when no intensity values are stored yet.
					if (!calc.TryGetValue(ResourceLookup.lty(339724), out intensityValues))
					{
						// значит просто еще нет этих данных
						intensityValues = null;
					}

					reductionFactorsControl.LoadFactorSets(
						systemReductionFactors,
						userReductionFactors,
						reductionFactorsLocation,
						intensityValues,
						true
						);
				}
			}

			// Filling the combo and text boxes fires change handlers that set _modified, so it is
			// cleared afterwards.
			_modified = false;
			UpdateControls();
		}

		/// <summary>
		/// Returns false without writing when there is no session or calculation; otherwise writes
		/// every field and returns true.
		/// </summary>
		protected override bool DoCommit()
		{
			SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
			if (session == null)
			{
				return false;
			}

			GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(session);
			if (calc == null)
			{
				return false;
			}

			LoadingOptions loadingOptions = 0;

			if (comboBoxLoading.SelectedIndex >= 0)
			{
				LoadingItem li = (LoadingItem)comboBoxLoading.SelectedItem;
				// The custom entry removes any stored loading and sets the user-only flag instead.
				if (li.Loading == null)
				{
					calc.RemoveValue(ResourceLookup.lty(339760));
					loadingOptions |= LoadingOptions.UseUserLoadingsOnly;
				}
				else
				{
					calc.AppendValue(ResourceLookup.lty(339778), li.Loading);
				}
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(339796));
			}

			if (checkBoxAutoLoading.Checked)
			{
				loadingOptions |= LoadingOptions.AutoSelect;
			}

			if (checkBoxManualR.Checked)
			{
				loadingOptions |= LoadingOptions.ManualGenerate;
			}

			if (checkBoxUserNp.Checked)
			{
				loadingOptions |= LoadingOptions.NraBased;
			}

			// The options are stored once, after every flag has been combined.
			calc.AppendValue(ResourceLookup.lty(339814), loadingOptions);

			double number;

			// Each field follows one rule: parsed text is stored, and empty or unparseable text
			// removes the key.
			if (ValueConverter.TryStrToFloat(textBoxLoadingP.Text, out number))
			{
				calc.AppendValue(ResourceLookup.lty(339848), number);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(339882));
			}

			if (ValueConverter.TryStrToFloat(textBoxLoadingQ.Text, out number))
			{
				calc.AppendValue(ResourceLookup.lty(339916), number);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(339950));
			}

			if (ValueConverter.TryStrToFloat(textBoxR.Text, out number))
			{
				calc.AppendValue(ResourceLookup.lty(339984), number);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(340010));
			}

			if (ValueConverter.TryStrToFloat(textBoxR.Text, out number))
			{
				calc.AppendValue(ResourceLookup.lty(340036), number);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(340062));
			}

			if (ValueConverter.TryStrToFloat(textBoxUserNp.Text, out number))
			{
				calc.AppendValue(ResourceLookup.lty(340088), number);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(340106));
			}

			if (ValueConverter.TryStrToFloat(textBoxCoefficient.Text, out number))
			{
				calc.AppendValue(ResourceLookup.lty(340124), number);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(340130));
			}

			int intValue;

			// Integer fields use int.TryParse, so text with decimals removes the key instead of
			// being rounded.
			if (int.TryParse(textBoxNp.Text, out intValue))
			{
				calc.AppendValue(ResourceLookup.lty(340136), intValue);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(340142));
			}

			if (int.TryParse(textBoxPeriod.Text, out intValue))
			{
				calc.AppendValue(ResourceLookup.lty(340148), intValue);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(340158));
			}

			if (int.TryParse(textBoxCount.Text, out intValue))
			{
				calc.AppendValue(ResourceLookup.lty(340168), intValue);
			}
			else
			{
				calc.RemoveValue(ResourceLookup.lty(340192));
			}

			string reductionFactorsLocation;
			IList<IntensityValue> reductionFactorsIntensityValues;

			reductionFactorsControl.ReadFactorSet(out reductionFactorsIntensityValues, out reductionFactorsLocation);

			// Intensity values and location are stored or removed together, so they never get out
			// of step.
			if (reductionFactorsIntensityValues == null)
			{
				calc.RemoveValue(ResourceLookup.lty(340216));
				calc.RemoveValue(ResourceLookup.lty(340268));
			}
			else
			{
				calc.AppendValue(ResourceLookup.lty(340304), reductionFactorsIntensityValues);
				calc.AppendValue(ResourceLookup.lty(340340), reductionFactorsLocation);
			}

			// Invalidates the session after the calculation has been changed.
			session.Invalidate();

			return true;
		}

		/// <summary>
		/// Reports a change if the flag is set, the reduction-factor editor is dirty, or any text
		/// box is marked modified.
		/// </summary>
		protected override bool DoGetModified()
		{
			bool result;
			if (_modified || reductionFactorsControl.GetIsDirty())
			{
				result = true;
			}
			else
			{
				result = ManagedForm.HasModifiedTextBoxes(this);
			}

			return result;
		}

		protected override void DoSetModified(bool value)
		{
			base.DoSetModified(value);
			// Text box modified flags are cleared along with _modified so that DoGetModified's
			// fallback agrees with the new state.
			ManagedForm.ClearModifiedFlags(this);
			_modified = value;
		}

		#endregion

		#region Processors

		/// <summary>
		/// Handles combo selection changes: Q depends on the selected entry, so it is recomputed
		/// before the controls are updated.
		/// </summary>
		private void OnChanged(object sender, EventArgs e)
		{
			_modified = true;

			UpdateLoadingQ();

			UpdateControls();
		}

		private void OnOptionChanged(object sender, EventArgs e)
		{
			_modified = true;
			UpdateControls();
		}

		/// <summary>
		/// Opens the dialog that computes R. General calculation editors are committed first so the
		/// road bed type and safety factor read here are current. It stops with a message when
		/// there is no selection, no type, or no safety factor.
		/// </summary>
		private void DoCalculatingDeflect(object sender, EventArgs e)
		{
			foreach (ManagedForm form in EnumerateStoredFrames(f => f is GeneralCalculationEditor))
			{
				if (!form.Commit())
				{
					RestoreStoredFrame(form);
					return;
				}
			}

			if (comboBoxLoading.SelectedIndex < 0)
			{
				MessageBoxes.ShowMessageWithOptions(Resources.sLoadingNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			LoadingItem li = (LoadingItem)comboBoxLoading.SelectedItem;

			SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
			if (session != null)
			{
				GeneralCalculation calc = PavementUtilities.GetGeneralCalculation(session);
				RoadBedType roadBedType;

				if (!calc.TryGetValue(ResourceLookup.lty(340392), out roadBedType))
				{
					MessageBoxes.ShowMessageWithOptions(Resources.sErrorRoadBedTypeNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				double safetyFactor;

				if (!calc.TryGetValue(ResourceLookup.lty(340420), out safetyFactor))
				{
					MessageBoxes.ShowMessageWithOptions(Resources.sSafetyFactorNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				double r;

				if (!ValueConverter.TryStrToFloat(textBoxR.Text, out r))
				{
					// An R that does not parse starts the dialog at 0.
					r = 0.0;
				}

				Loading loading = li.Loading;

				if (loading == null)
				{
					// For the custom entry a temporary loading is built from the Q and P boxes;
					// each must parse or the dialog is not shown.
					loading = new Loading(ResourceLookup.lty(340450));

					double number;
					if (!ValueConverter.TryStrToFloat(textBoxLoadingQ.Text, out number))
					{
						MessageBoxes.ShowMessageWithOptions(Resources.sLoadingQNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					loading.Q = number;

					if (!ValueConverter.TryStrToFloat(textBoxLoadingP.Text, out number))
					{
						MessageBoxes.ShowMessageWithOptions(Resources.sLoadingPNotSet, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					loading.P = number;

					// Dstatic is round(sqrt(40Q/(πP))). Example: Q=50 and P=0.6 give
					// sqrt(2000/1.885)=32.57, so Dstatic is 33; Ddynamic is then
					// round(1.14·33)=38.
					loading.Dstatic = Math.Round(Math.Pow(40.0 * loading.Q / (Math.PI * loading.P), 0.5));
					loading.Ddynamic = Math.Round(1.14 * loading.Dstatic, 0);
					loading.C = Loading.CalcC(loading.Q);
				}

				// R is passed by ref, and the text box is updated only when the dialog returns
				// true.
				if (LoadingValueDialog.EditLoadingValue(loading, PnstStrengthCalculation.StrengthFactorDeflect(safetyFactor, roadBedType), ref r))
				{
					textBoxR.Text = ValueConverter.FloatToStr(r);
				}
			}
		}

		private void OnAutoLoadingChanged(object sender, EventArgs e)
		{
			_modified = true;
		}

		private void OnHelpLabelClick(object sender, EventArgs e)
		{
			helpProvider.OpenHelpLink((Component)sender);
		}

		public void RefreshReductionFactors()
		{
			SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
			if (session != null)
			{
				RoadBedCollection<ReductionFactors> systemReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(340464)).GetObject<RoadBedCollection<ReductionFactors>>();
				RoadBedCollection<ReductionFactors> userReductionFactors = session.GetSolution().CreateModule(ResourceLookup.lty(340496)).GetObject<RoadBedCollection<ReductionFactors>>();
				reductionFactorsControl.ReloadFactorSets(systemReductionFactors, userReductionFactors, true);
			}
		}

		private void OnValueChanged(object sender, EventArgs e)
		{
			_modified = true;
		}

		/// <summary>
		/// Q is parsed straight from the text here; values are still shown only once _roadbedType
		/// is known.
		/// </summary>
		private void OnLoadingQChanged(object sender, EventArgs e)
		{
			_modified = true;
			_loadingQ = ValueConverter.StrToFloatNullable(textBoxLoadingQ.Text);
			reductionFactorsControl.RefreshWarnings();
		}

		private void OnDataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			// Grid data errors are swallowed instead of raising an exception.
			e.ThrowException = false;
		}

		private void OnCellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			_modified = true;
		}

		/// <summary>
		/// While the custom entry (always last) is selected, switching to tab 0 is cancelled.
		/// </summary>
		private void OnSelectingNewLoadingTab(object sender, TabControlCancelEventArgs e)
		{
			// вкладка добавления своего типа нагрузки
			if (comboBoxLoading.SelectedIndex == comboBoxLoading.Items.Count - 1)
			{
				e.Cancel = e.TabPageIndex == 0;
			}
		}

		/// <summary>
		/// Rebuilds the list from current collections and keeps the selection; a selected custom
		/// entry becomes userOnly, so it stays selected.
		/// </summary>
		public void RefreshLoadings()
		{
			SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
			if (session != null)
			{
				bool userOnly = false;
				Loading loading = null;
				if (comboBoxLoading.SelectedItem != null)
				{
					loading = ((LoadingItem)comboBoxLoading.SelectedItem).Loading;
					userOnly = loading == null;
				}
				RoadBedCollection<Loading> systemLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(340524)).GetObject<RoadBedCollection<Loading>>();
				RoadBedCollection<Loading> userLoadings = session.GetSolution().CreateModule(ResourceLookup.lty(340544)).GetObject<RoadBedCollection<Loading>>();
				Reset(systemLoadings, userLoadings, loading, userOnly);
			}
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		// Constructor the editors call (no file held it).
		public LoadingEditorControl(Documents.CalculationDocument document)
			: base(document)
		{
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Builds a top table of loading inputs and a filling group that holds the Np table and the
		/// reduction-factor editor. The combo is wired to OnChanged, the Q box to
		/// OnLoadingQChanged, the manual R and user Np boxes to OnOptionChanged, and the other
		/// inputs to OnValueChanged.
		/// </summary>
		private void InitializeComponent()
		{
			tableLayoutPanelLoading = new TableLayoutPanel();
			helpLabelCoefficient = new ClickableLabel();
			textBoxCoefficient = new TextBox();
			labelCoefficient = new Label();
			helpLabelPeriod = new ClickableLabel();
			textBoxPeriod = new TextBox();
			labelPeriod = new Label();
			labelLoading = new Label();
			labelCount = new Label();
			textBoxCount = new TextBox();
			checkBoxManualR = new CheckBox();
			checkBoxAutoLoading = new CheckBox();
			comboBoxLoading = new ComboBox();
			textBoxR = new TextBox();
			buttonCalculateR = new Button();
			helpLabelLoading = new ClickableLabel();
			helpLabelCount = new ClickableLabel();
			helpLabelR = new ClickableLabel();
			labelLoadingP = new Label();
			textBoxLoadingP = new TextBox();
			labelLoadingQ = new Label();
			textBoxLoadingQ = new TextBox();
			helpLabelLoadingP = new ClickableLabel();
			helpLabelLoadingQ = new ClickableLabel();
			helpLabelCalculateR = new ClickableLabel();
			helpLabelAutoLoading = new ClickableLabel();
			groupBoxReduction = new GroupBox();
			groupBoxReductionFactors = new GroupBox();
			reductionFactorsControl = new ReductionFactorEditor();
			tableLayoutPanelNp = new TableLayoutPanel();
			textBoxUserNp = new TextBox();
			textBoxNp = new TextBox();
			checkBoxUserNp = new CheckBox();
			labelNp = new Label();
			helpLabelUserNp = new ClickableLabel();
			helpLabelNp = new ClickableLabel();
			helpProvider = new HelpTooltips.HelpProvider();
			tableLayoutPanelLoading.SuspendLayout();
			groupBoxReduction.SuspendLayout();
			groupBoxReductionFactors.SuspendLayout();
			tableLayoutPanelNp.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanelLoading
			// 
			tableLayoutPanelLoading.ColumnCount = 8;
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			tableLayoutPanelLoading.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelLoading.Controls.Add(helpLabelCoefficient, 7, 2);
			tableLayoutPanelLoading.Controls.Add(textBoxCoefficient, 6, 2);
			tableLayoutPanelLoading.Controls.Add(labelCoefficient, 0, 2);
			tableLayoutPanelLoading.Controls.Add(helpLabelPeriod, 3, 3);
			tableLayoutPanelLoading.Controls.Add(textBoxPeriod, 2, 3);
			tableLayoutPanelLoading.Controls.Add(labelPeriod, 0, 3);
			tableLayoutPanelLoading.Controls.Add(labelLoading, 0, 0);
			tableLayoutPanelLoading.Controls.Add(labelCount, 4, 3);
			tableLayoutPanelLoading.Controls.Add(textBoxCount, 6, 3);
			tableLayoutPanelLoading.Controls.Add(checkBoxManualR, 0, 4);
			tableLayoutPanelLoading.Controls.Add(checkBoxAutoLoading, 4, 0);
			tableLayoutPanelLoading.Controls.Add(comboBoxLoading, 1, 0);
			tableLayoutPanelLoading.Controls.Add(textBoxR, 2, 4);
			tableLayoutPanelLoading.Controls.Add(buttonCalculateR, 4, 4);
			tableLayoutPanelLoading.Controls.Add(helpLabelLoading, 3, 0);
			tableLayoutPanelLoading.Controls.Add(helpLabelCount, 7, 3);
			tableLayoutPanelLoading.Controls.Add(helpLabelR, 3, 4);
			tableLayoutPanelLoading.Controls.Add(labelLoadingP, 4, 1);
			tableLayoutPanelLoading.Controls.Add(textBoxLoadingP, 6, 1);
			tableLayoutPanelLoading.Controls.Add(labelLoadingQ, 0, 1);
			tableLayoutPanelLoading.Controls.Add(textBoxLoadingQ, 2, 1);
			tableLayoutPanelLoading.Controls.Add(helpLabelLoadingP, 7, 1);
			tableLayoutPanelLoading.Controls.Add(helpLabelLoadingQ, 3, 1);
			tableLayoutPanelLoading.Controls.Add(helpLabelCalculateR, 7, 4);
			tableLayoutPanelLoading.Controls.Add(helpLabelAutoLoading, 7, 0);
			tableLayoutPanelLoading.Dock = DockStyle.Top;
			helpProvider.SetHelpDescription(tableLayoutPanelLoading, "");
			helpProvider.SetHelpLink(tableLayoutPanelLoading, "");
			helpProvider.SetHelpTitle(tableLayoutPanelLoading, "");
			tableLayoutPanelLoading.Location = new Point(0, 0);
			tableLayoutPanelLoading.Name = ResourceLookup.lty(340574);
			tableLayoutPanelLoading.RowCount = 6;
			tableLayoutPanelLoading.RowStyles.Add(new RowStyle());
			tableLayoutPanelLoading.RowStyles.Add(new RowStyle());
			tableLayoutPanelLoading.RowStyles.Add(new RowStyle());
			tableLayoutPanelLoading.RowStyles.Add(new RowStyle());
			tableLayoutPanelLoading.RowStyles.Add(new RowStyle());
			tableLayoutPanelLoading.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			tableLayoutPanelLoading.Size = new Size(729, 168);
			tableLayoutPanelLoading.TabIndex = 9;
			// 
			// helpLabelCoefficient
			// 
			helpLabelCoefficient.AutoSize = true;
			helpLabelCoefficient.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelCoefficient, "");
			helpProvider.SetHelpLink(helpLabelCoefficient, ResourceLookup.lty(340612));
			helpProvider.SetHelpTitle(helpLabelCoefficient, ResourceLookup.lty(340834));
			helpLabelCoefficient.Location = new Point(701, 58);
			helpLabelCoefficient.Name = ResourceLookup.lty(340906);
			helpLabelCoefficient.Size = new Size(25, 31);
			helpLabelCoefficient.TabIndex = 32;
			helpLabelCoefficient.Text = ResourceLookup.lty(340924);
			helpLabelCoefficient.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelCoefficient.Click += new EventHandler(OnHelpLabelClick);
			// 
			// textBoxCoefficient
			// 
			textBoxCoefficient.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxCoefficient, "");
			helpProvider.SetHelpLink(textBoxCoefficient, "");
			helpProvider.SetHelpTitle(textBoxCoefficient, "");
			textBoxCoefficient.Location = new Point(615, 62);
			textBoxCoefficient.Margin = new Padding(3, 4, 3, 4);
			textBoxCoefficient.Name = ResourceLookup.lty(340934);
			textBoxCoefficient.Size = new Size(80, 23);
			textBoxCoefficient.TabIndex = 31;
			textBoxCoefficient.TextChanged += new EventHandler(OnValueChanged);
			// 
			// labelCoefficient
			// 
			labelCoefficient.AutoSize = true;
			labelCoefficient.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelCoefficient, "");
			helpProvider.SetHelpLink(labelCoefficient, ResourceLookup.lty(340944));
			helpProvider.SetHelpTitle(labelCoefficient, ResourceLookup.lty(341166));
			labelCoefficient.Location = new Point(3, 58);
			labelCoefficient.Name = ResourceLookup.lty(341238);
			labelCoefficient.Size = new Size(233, 31);
			labelCoefficient.TabIndex = 30;
			labelCoefficient.Text = ResourceLookup.lty(341248);
			labelCoefficient.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// helpLabelPeriod
			// 
			helpLabelPeriod.AutoSize = true;
			helpLabelPeriod.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelPeriod, "");
			helpProvider.SetHelpLink(helpLabelPeriod, ResourceLookup.lty(341320));
			helpProvider.SetHelpTitle(helpLabelPeriod, ResourceLookup.lty(341528));
			helpLabelPeriod.Location = new Point(414, 89);
			helpLabelPeriod.Name = ResourceLookup.lty(341600);
			helpLabelPeriod.Size = new Size(23, 32);
			helpLabelPeriod.TabIndex = 29;
			helpLabelPeriod.Text = ResourceLookup.lty(341622);
			helpLabelPeriod.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelPeriod.Click += new EventHandler(OnHelpLabelClick);
			// 
			// textBoxPeriod
			// 
			textBoxPeriod.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxPeriod, "");
			helpProvider.SetHelpLink(textBoxPeriod, "");
			helpProvider.SetHelpTitle(textBoxPeriod, "");
			textBoxPeriod.Location = new Point(328, 93);
			textBoxPeriod.Margin = new Padding(3, 4, 3, 4);
			textBoxPeriod.Name = ResourceLookup.lty(341632);
			textBoxPeriod.Size = new Size(80, 23);
			textBoxPeriod.TabIndex = 28;
			textBoxPeriod.TextChanged += new EventHandler(OnValueChanged);
			// 
			// labelPeriod
			// 
			labelPeriod.AutoSize = true;
			tableLayoutPanelLoading.SetColumnSpan(labelPeriod, 2);
			labelPeriod.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelPeriod, "");
			helpProvider.SetHelpLink(labelPeriod, ResourceLookup.lty(341646));
			helpProvider.SetHelpTitle(labelPeriod, ResourceLookup.lty(341854));
			labelPeriod.Location = new Point(3, 89);
			labelPeriod.Name = ResourceLookup.lty(341926);
			labelPeriod.Size = new Size(319, 32);
			labelPeriod.TabIndex = 27;
			labelPeriod.Text = ResourceLookup.lty(341940);
			labelPeriod.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelLoading
			// 
			labelLoading.AutoSize = true;
			labelLoading.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelLoading, "");
			helpProvider.SetHelpLink(labelLoading, ResourceLookup.lty(342022));
			helpProvider.SetHelpTitle(labelLoading, ResourceLookup.lty(342238));
			labelLoading.Location = new Point(3, 0);
			labelLoading.Name = ResourceLookup.lty(342292);
			labelLoading.Size = new Size(233, 29);
			labelLoading.TabIndex = 0;
			labelLoading.Text = ResourceLookup.lty(342324);
			labelLoading.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelCount
			// 
			labelCount.AutoSize = true;
			tableLayoutPanelLoading.SetColumnSpan(labelCount, 2);
			labelCount.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelCount, "");
			helpProvider.SetHelpLink(labelCount, ResourceLookup.lty(342378));
			helpProvider.SetHelpTitle(labelCount, ResourceLookup.lty(342580));
			labelCount.Location = new Point(443, 89);
			labelCount.Name = ResourceLookup.lty(342626);
			labelCount.Size = new Size(166, 32);
			labelCount.TabIndex = 6;
			labelCount.Text = ResourceLookup.lty(342652);
			labelCount.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxCount
			// 
			textBoxCount.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxCount, "");
			helpProvider.SetHelpLink(textBoxCount, "");
			helpProvider.SetHelpTitle(textBoxCount, "");
			textBoxCount.Location = new Point(615, 93);
			textBoxCount.Margin = new Padding(3, 4, 3, 4);
			textBoxCount.Name = ResourceLookup.lty(342708);
			textBoxCount.Size = new Size(80, 23);
			textBoxCount.TabIndex = 7;
			textBoxCount.TextChanged += new EventHandler(OnValueChanged);
			// 
			// checkBoxManualR
			// 
			checkBoxManualR.AutoSize = true;
			tableLayoutPanelLoading.SetColumnSpan(checkBoxManualR, 2);
			checkBoxManualR.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxManualR, "");
			helpProvider.SetHelpLink(checkBoxManualR, ResourceLookup.lty(342734));
			helpProvider.SetHelpTitle(checkBoxManualR, ResourceLookup.lty(342954));
			checkBoxManualR.Location = new Point(3, 125);
			checkBoxManualR.Margin = new Padding(3, 4, 3, 4);
			checkBoxManualR.Name = ResourceLookup.lty(343048);
			tableLayoutPanelLoading.SetRowSpan(checkBoxManualR, 2);
			checkBoxManualR.Size = new Size(319, 39);
			checkBoxManualR.TabIndex = 4;
			checkBoxManualR.Text = ResourceLookup.lty(343068);
			checkBoxManualR.UseVisualStyleBackColor = true;
			checkBoxManualR.CheckedChanged += new EventHandler(OnOptionChanged);
			// 
			// checkBoxAutoLoading
			// 
			checkBoxAutoLoading.AutoSize = true;
			tableLayoutPanelLoading.SetColumnSpan(checkBoxAutoLoading, 3);
			checkBoxAutoLoading.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxAutoLoading, "");
			helpProvider.SetHelpLink(checkBoxAutoLoading, ResourceLookup.lty(343176));
			helpProvider.SetHelpTitle(checkBoxAutoLoading, ResourceLookup.lty(343374));
			checkBoxAutoLoading.Location = new Point(443, 4);
			checkBoxAutoLoading.Margin = new Padding(3, 4, 3, 4);
			checkBoxAutoLoading.Name = ResourceLookup.lty(343416);
			checkBoxAutoLoading.Size = new Size(252, 21);
			checkBoxAutoLoading.TabIndex = 3;
			checkBoxAutoLoading.Text = ResourceLookup.lty(343458);
			checkBoxAutoLoading.UseVisualStyleBackColor = true;
			checkBoxAutoLoading.CheckedChanged += new EventHandler(OnAutoLoadingChanged);
			// 
			// comboBoxLoading
			// 
			comboBoxLoading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanelLoading.SetColumnSpan(comboBoxLoading, 2);
			comboBoxLoading.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxLoading.FormattingEnabled = true;
			helpProvider.SetHelpDescription(comboBoxLoading, "");
			helpProvider.SetHelpLink(comboBoxLoading, "");
			helpProvider.SetHelpTitle(comboBoxLoading, "");
			comboBoxLoading.Items.AddRange(new object[] {
				ResourceLookup.lty(343500),
				ResourceLookup.lty(343522),
				ResourceLookup.lty(343544),
				ResourceLookup.lty(343566),
				ResourceLookup.lty(343588)});
			comboBoxLoading.Location = new Point(242, 4);
			comboBoxLoading.Margin = new Padding(3, 4, 3, 4);
			comboBoxLoading.Name = ResourceLookup.lty(343612);
			comboBoxLoading.Size = new Size(166, 24);
			comboBoxLoading.TabIndex = 1;
			comboBoxLoading.SelectedIndexChanged += new EventHandler(OnChanged);
			// 
			// textBoxR
			// 
			textBoxR.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxR, "");
			helpProvider.SetHelpLink(textBoxR, "");
			helpProvider.SetHelpTitle(textBoxR, "");
			textBoxR.Location = new Point(328, 126);
			textBoxR.Margin = new Padding(3, 4, 3, 4);
			textBoxR.Name = ResourceLookup.lty(343636);
			textBoxR.Size = new Size(80, 23);
			textBoxR.TabIndex = 5;
			textBoxR.TextChanged += new EventHandler(OnValueChanged);
			// 
			// buttonCalculateR
			// 
			buttonCalculateR.AutoSize = true;
			tableLayoutPanelLoading.SetColumnSpan(buttonCalculateR, 3);
			buttonCalculateR.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(buttonCalculateR, "");
			helpProvider.SetHelpLink(buttonCalculateR, "");
			helpProvider.SetHelpTitle(buttonCalculateR, "");
			buttonCalculateR.Location = new Point(443, 125);
			buttonCalculateR.Margin = new Padding(3, 4, 3, 4);
			buttonCalculateR.Name = ResourceLookup.lty(343656);
			buttonCalculateR.Size = new Size(252, 26);
			buttonCalculateR.TabIndex = 6;
			buttonCalculateR.Text = ResourceLookup.lty(343694);
			buttonCalculateR.UseVisualStyleBackColor = true;
			buttonCalculateR.Click += new EventHandler(DoCalculatingDeflect);
			// 
			// helpLabelLoading
			// 
			helpLabelLoading.AutoSize = true;
			helpLabelLoading.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelLoading, "");
			helpProvider.SetHelpLink(helpLabelLoading, ResourceLookup.lty(343742));
			helpProvider.SetHelpTitle(helpLabelLoading, ResourceLookup.lty(343958));
			helpLabelLoading.Location = new Point(414, 0);
			helpLabelLoading.Name = ResourceLookup.lty(344012);
			helpLabelLoading.Size = new Size(23, 29);
			helpLabelLoading.TabIndex = 8;
			helpLabelLoading.Text = ResourceLookup.lty(344042);
			helpLabelLoading.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelLoading.Click += new EventHandler(OnHelpLabelClick);
			// 
			// helpLabelCount
			// 
			helpLabelCount.AutoSize = true;
			helpLabelCount.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelCount, "");
			helpProvider.SetHelpLink(helpLabelCount, ResourceLookup.lty(344052));
			helpProvider.SetHelpTitle(helpLabelCount, ResourceLookup.lty(344254));
			helpLabelCount.Location = new Point(701, 89);
			helpLabelCount.Name = ResourceLookup.lty(344300);
			helpLabelCount.Size = new Size(25, 32);
			helpLabelCount.TabIndex = 9;
			helpLabelCount.Text = ResourceLookup.lty(344334);
			helpLabelCount.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelCount.Click += new EventHandler(OnHelpLabelClick);
			// 
			// helpLabelR
			// 
			helpLabelR.AutoSize = true;
			helpLabelR.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelR, "");
			helpProvider.SetHelpLink(helpLabelR, ResourceLookup.lty(344344));
			helpProvider.SetHelpTitle(helpLabelR, ResourceLookup.lty(344564));
			helpLabelR.Location = new Point(414, 121);
			helpLabelR.Name = ResourceLookup.lty(344658);
			helpLabelR.Size = new Size(23, 34);
			helpLabelR.TabIndex = 11;
			helpLabelR.Text = ResourceLookup.lty(344686);
			helpLabelR.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelR.Click += new EventHandler(OnHelpLabelClick);
			// 
			// labelLoadingP
			// 
			labelLoadingP.AutoSize = true;
			tableLayoutPanelLoading.SetColumnSpan(labelLoadingP, 2);
			labelLoadingP.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelLoadingP, "");
			helpProvider.SetHelpLink(labelLoadingP, ResourceLookup.lty(344696));
			helpProvider.SetHelpTitle(labelLoadingP, ResourceLookup.lty(344912));
			labelLoadingP.Location = new Point(443, 29);
			labelLoadingP.Name = ResourceLookup.lty(344946);
			labelLoadingP.Size = new Size(166, 29);
			labelLoadingP.TabIndex = 19;
			labelLoadingP.Text = ResourceLookup.lty(344970);
			labelLoadingP.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxLoadingP
			// 
			textBoxLoadingP.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxLoadingP, "");
			helpProvider.SetHelpLink(textBoxLoadingP, "");
			helpProvider.SetHelpTitle(textBoxLoadingP, "");
			textBoxLoadingP.Location = new Point(615, 32);
			textBoxLoadingP.Name = ResourceLookup.lty(345014);
			textBoxLoadingP.Size = new Size(80, 23);
			textBoxLoadingP.TabIndex = 20;
			textBoxLoadingP.TextChanged += new EventHandler(OnValueChanged);
			// 
			// labelLoadingQ
			// 
			labelLoadingQ.AutoSize = true;
			tableLayoutPanelLoading.SetColumnSpan(labelLoadingQ, 2);
			labelLoadingQ.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelLoadingQ, "");
			helpProvider.SetHelpLink(labelLoadingQ, ResourceLookup.lty(345038));
			helpProvider.SetHelpTitle(labelLoadingQ, ResourceLookup.lty(345254));
			labelLoadingQ.Location = new Point(3, 29);
			labelLoadingQ.Name = ResourceLookup.lty(345318);
			labelLoadingQ.Size = new Size(319, 29);
			labelLoadingQ.TabIndex = 21;
			labelLoadingQ.Text = ResourceLookup.lty(345342);
			labelLoadingQ.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxLoadingQ
			// 
			textBoxLoadingQ.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxLoadingQ, "");
			helpProvider.SetHelpLink(textBoxLoadingQ, "");
			helpProvider.SetHelpTitle(textBoxLoadingQ, "");
			textBoxLoadingQ.Location = new Point(328, 32);
			textBoxLoadingQ.Name = ResourceLookup.lty(345414);
			textBoxLoadingQ.Size = new Size(80, 23);
			textBoxLoadingQ.TabIndex = 22;
			textBoxLoadingQ.TextChanged += new EventHandler(OnLoadingQChanged);
			// 
			// helpLabelLoadingP
			// 
			helpLabelLoadingP.AutoSize = true;
			helpLabelLoadingP.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelLoadingP, "");
			helpProvider.SetHelpLink(helpLabelLoadingP, ResourceLookup.lty(345438));
			helpProvider.SetHelpTitle(helpLabelLoadingP, ResourceLookup.lty(345640));
			helpLabelLoadingP.Location = new Point(701, 29);
			helpLabelLoadingP.Name = ResourceLookup.lty(345674);
			helpLabelLoadingP.Size = new Size(25, 29);
			helpLabelLoadingP.TabIndex = 23;
			helpLabelLoadingP.Text = ResourceLookup.lty(345706);
			helpLabelLoadingP.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelLoadingP.Click += new EventHandler(OnHelpLabelClick);
			// 
			// helpLabelLoadingQ
			// 
			helpLabelLoadingQ.AutoSize = true;
			helpLabelLoadingQ.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelLoadingQ, "");
			helpProvider.SetHelpLink(helpLabelLoadingQ, ResourceLookup.lty(345716));
			helpProvider.SetHelpTitle(helpLabelLoadingQ, ResourceLookup.lty(345928));
			helpLabelLoadingQ.Location = new Point(414, 29);
			helpLabelLoadingQ.Name = ResourceLookup.lty(345992);
			helpLabelLoadingQ.Size = new Size(23, 29);
			helpLabelLoadingQ.TabIndex = 24;
			helpLabelLoadingQ.Text = ResourceLookup.lty(346024);
			helpLabelLoadingQ.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelLoadingQ.Click += new EventHandler(OnHelpLabelClick);
			// 
			// helpLabelCalculateR
			// 
			helpLabelCalculateR.AutoSize = true;
			helpLabelCalculateR.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelCalculateR, "");
			helpProvider.SetHelpLink(helpLabelCalculateR, ResourceLookup.lty(346034));
			helpProvider.SetHelpTitle(helpLabelCalculateR, ResourceLookup.lty(346230));
			helpLabelCalculateR.Location = new Point(701, 121);
			helpLabelCalculateR.Name = ResourceLookup.lty(346272);
			helpLabelCalculateR.Size = new Size(25, 34);
			helpLabelCalculateR.TabIndex = 25;
			helpLabelCalculateR.Text = ResourceLookup.lty(346308);
			helpLabelCalculateR.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelCalculateR.Click += new EventHandler(OnHelpLabelClick);
			// 
			// helpLabelAutoLoading
			// 
			helpLabelAutoLoading.AutoSize = true;
			helpLabelAutoLoading.Dock = DockStyle.Left;
			helpProvider.SetHelpDescription(helpLabelAutoLoading, "");
			helpProvider.SetHelpLink(helpLabelAutoLoading, ResourceLookup.lty(346318));
			helpProvider.SetHelpTitle(helpLabelAutoLoading, ResourceLookup.lty(346516));
			helpLabelAutoLoading.Location = new Point(701, 0);
			helpLabelAutoLoading.Name = ResourceLookup.lty(346558);
			helpLabelAutoLoading.Size = new Size(23, 29);
			helpLabelAutoLoading.TabIndex = 26;
			helpLabelAutoLoading.Text = ResourceLookup.lty(346600);
			helpLabelAutoLoading.TextAlign = ContentAlignment.MiddleLeft;
			helpLabelAutoLoading.Click += new EventHandler(OnHelpLabelClick);
			// 
			// groupBoxReduction
			// 
			groupBoxReduction.Controls.Add(groupBoxReductionFactors);
			groupBoxReduction.Controls.Add(tableLayoutPanelNp);
			groupBoxReduction.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxReduction, "");
			helpProvider.SetHelpLink(groupBoxReduction, "");
			helpProvider.SetHelpTitle(groupBoxReduction, "");
			groupBoxReduction.Location = new Point(0, 168);
			groupBoxReduction.Margin = new Padding(3, 4, 3, 4);
			groupBoxReduction.Name = ResourceLookup.lty(346610);
			groupBoxReduction.Padding = new Padding(3, 4, 3, 4);
			groupBoxReduction.Size = new Size(729, 294);
			groupBoxReduction.TabIndex = 10;
			groupBoxReduction.TabStop = false;
			// 
			// groupBoxReductionFactors
			// 
			groupBoxReductionFactors.Controls.Add(reductionFactorsControl);
			groupBoxReductionFactors.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxReductionFactors, "");
			helpProvider.SetHelpLink(groupBoxReductionFactors, "");
			helpProvider.SetHelpTitle(groupBoxReductionFactors, "");
			groupBoxReductionFactors.Location = new Point(3, 95);
			groupBoxReductionFactors.Margin = new Padding(3, 4, 3, 4);
			groupBoxReductionFactors.Name = ResourceLookup.lty(346622);
			groupBoxReductionFactors.Padding = new Padding(3, 4, 3, 4);
			groupBoxReductionFactors.Size = new Size(723, 195);
			groupBoxReductionFactors.TabIndex = 8;
			groupBoxReductionFactors.TabStop = false;
			groupBoxReductionFactors.Text = ResourceLookup.lty(346642);
			// 
			// reductionFactorsControl
			// 
			reductionFactorsControl.SetSaveAction(null);
			reductionFactorsControl.Dock = DockStyle.Fill;
			reductionFactorsControl.SetFactorNameProvider(null);
			helpProvider.SetHelpDescription(reductionFactorsControl, ResourceLookup.lty(346808));
			helpProvider.SetHelpLink(reductionFactorsControl, ResourceLookup.lty(346900));
			helpProvider.SetHelpTitle(reductionFactorsControl, ResourceLookup.lty(347106));
			reductionFactorsControl.Location = new Point(3, 20);
			reductionFactorsControl.Margin = new Padding(3, 4, 3, 4);
			reductionFactorsControl.Name = ResourceLookup.lty(347156);
			reductionFactorsControl.Size = new Size(717, 171);
			reductionFactorsControl.TabIndex = 0;
			reductionFactorsControl.Changed += new EventHandler(OnValueChanged);
			// 
			// tableLayoutPanelNp
			// 
			tableLayoutPanelNp.ColumnCount = 6;
			tableLayoutPanelNp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
			tableLayoutPanelNp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			tableLayoutPanelNp.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelNp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
			tableLayoutPanelNp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
			tableLayoutPanelNp.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelNp.Controls.Add(textBoxUserNp, 4, 0);
			tableLayoutPanelNp.Controls.Add(textBoxNp, 4, 1);
			tableLayoutPanelNp.Controls.Add(checkBoxUserNp, 0, 0);
			tableLayoutPanelNp.Controls.Add(labelNp, 0, 1);
			tableLayoutPanelNp.Controls.Add(helpLabelUserNp, 5, 0);
			tableLayoutPanelNp.Controls.Add(helpLabelNp, 5, 1);
			tableLayoutPanelNp.Dock = DockStyle.Top;
			helpProvider.SetHelpDescription(tableLayoutPanelNp, "");
			helpProvider.SetHelpLink(tableLayoutPanelNp, "");
			helpProvider.SetHelpTitle(tableLayoutPanelNp, "");
			tableLayoutPanelNp.Location = new Point(3, 20);
			tableLayoutPanelNp.Name = ResourceLookup.lty(347208);
			tableLayoutPanelNp.RowCount = 2;
			tableLayoutPanelNp.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tableLayoutPanelNp.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
			tableLayoutPanelNp.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			tableLayoutPanelNp.Size = new Size(723, 75);
			tableLayoutPanelNp.TabIndex = 9;
			// 
			// textBoxUserNp
			// 
			textBoxUserNp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxUserNp, "");
			helpProvider.SetHelpLink(textBoxUserNp, "");
			helpProvider.SetHelpTitle(textBoxUserNp, "");
			textBoxUserNp.Location = new Point(574, 7);
			textBoxUserNp.Margin = new Padding(3, 4, 3, 4);
			textBoxUserNp.Name = ResourceLookup.lty(347246);
			textBoxUserNp.Size = new Size(116, 23);
			textBoxUserNp.TabIndex = 1;
			textBoxUserNp.TextChanged += new EventHandler(OnValueChanged);
			// 
			// textBoxNp
			// 
			textBoxNp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxNp, "");
			helpProvider.SetHelpLink(textBoxNp, "");
			helpProvider.SetHelpTitle(textBoxNp, "");
			textBoxNp.Location = new Point(574, 44);
			textBoxNp.Margin = new Padding(3, 4, 3, 4);
			textBoxNp.Name = ResourceLookup.lty(347258);
			textBoxNp.Size = new Size(116, 23);
			textBoxNp.TabIndex = 5;
			textBoxNp.TextChanged += new EventHandler(OnValueChanged);
			// 
			// checkBoxUserNp
			// 
			checkBoxUserNp.AutoSize = true;
			tableLayoutPanelNp.SetColumnSpan(checkBoxUserNp, 4);
			checkBoxUserNp.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxUserNp, "");
			helpProvider.SetHelpLink(checkBoxUserNp, ResourceLookup.lty(347268));
			helpProvider.SetHelpTitle(checkBoxUserNp, ResourceLookup.lty(347488));
			checkBoxUserNp.Location = new Point(3, 4);
			checkBoxUserNp.Margin = new Padding(3, 4, 3, 4);
			checkBoxUserNp.Name = ResourceLookup.lty(347542);
			checkBoxUserNp.Size = new Size(565, 29);
			checkBoxUserNp.TabIndex = 0;
			checkBoxUserNp.Text = ResourceLookup.lty(347554);
			checkBoxUserNp.UseVisualStyleBackColor = true;
			checkBoxUserNp.CheckedChanged += new EventHandler(OnOptionChanged);
			// 
			// labelNp
			// 
			labelNp.AutoSize = true;
			tableLayoutPanelNp.SetColumnSpan(labelNp, 3);
			labelNp.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelNp, "");
			helpProvider.SetHelpLink(labelNp, ResourceLookup.lty(347674));
			helpProvider.SetHelpTitle(labelNp, ResourceLookup.lty(347892));
			labelNp.Location = new Point(3, 37);
			labelNp.Name = ResourceLookup.lty(347966);
			labelNp.Size = new Size(382, 38);
			labelNp.TabIndex = 4;
			labelNp.Text = ResourceLookup.lty(347976);
			labelNp.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// helpLabelUserNp
			// 
			helpLabelUserNp.AutoSize = true;
			helpLabelUserNp.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelUserNp, "");
			helpProvider.SetHelpLink(helpLabelUserNp, ResourceLookup.lty(348052));
			helpProvider.SetHelpTitle(helpLabelUserNp, ResourceLookup.lty(348272));
			helpLabelUserNp.Location = new Point(696, 0);
			helpLabelUserNp.Name = ResourceLookup.lty(348326);
			helpLabelUserNp.Size = new Size(24, 37);
			helpLabelUserNp.TabIndex = 6;
			helpLabelUserNp.Text = ResourceLookup.lty(348346);
			helpLabelUserNp.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelUserNp.Click += new EventHandler(OnHelpLabelClick);
			// 
			// helpLabelNp
			// 
			helpLabelNp.AutoSize = true;
			helpLabelNp.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpLabelNp, "");
			helpProvider.SetHelpLink(helpLabelNp, ResourceLookup.lty(348356));
			helpProvider.SetHelpTitle(helpLabelNp, ResourceLookup.lty(348574));
			helpLabelNp.Location = new Point(696, 37);
			helpLabelNp.Name = ResourceLookup.lty(348648);
			helpLabelNp.Size = new Size(24, 38);
			helpLabelNp.TabIndex = 7;
			helpLabelNp.Text = ResourceLookup.lty(348666);
			helpLabelNp.TextAlign = ContentAlignment.MiddleCenter;
			helpLabelNp.Click += new EventHandler(OnHelpLabelClick);
			// 
			// helpProvider
			// 
			helpProvider.BasePath = "";
			// 
			// LoadingEditorControl
			// 
			this.AutoScaleDimensions = new SizeF(7F, 16F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(groupBoxReduction);
			this.Controls.Add(tableLayoutPanelLoading);
			helpProvider.SetHelpDescription(this, "");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			this.Name = ResourceLookup.lty(348676);
			tableLayoutPanelLoading.ResumeLayout(false);
			tableLayoutPanelLoading.PerformLayout();
			groupBoxReduction.ResumeLayout(false);
			groupBoxReductionFactors.ResumeLayout(false);
			tableLayoutPanelNp.ResumeLayout(false);
			tableLayoutPanelNp.PerformLayout();
			this.ResumeLayout(false);
		}

		#region ReductionFactorDataGridView

		/// <summary>
		/// Computes a reduction factor from the current road bed type and Q and formats it with 3
		/// decimals; returns null when either is unknown.
		/// </summary>
		private string DoGetReductionFactorValueString(ReductionFactor reductionFactor)
		{
			string result;
			if (_loadingQ != null && _roadbedType != null)
			{
				result = ValueConverter.FloatToStr(PnstLoadingCalculation.GetReductionFactorValue(reductionFactor, (RoadBedType)_roadbedType, (double)_loadingQ), 3);
			}
			else
			{
				result = null;
			}

			return result;
		}

		/// <summary>
		/// Adds the set to the user reduction-factor collection and then refreshes that module;
		/// nothing happens without a session.
		/// </summary>
		private void DoAddUserReductionFactors(ReductionFactors reductionFactors)
		{
			SolutionCalculationSession session = GetDocument() as SolutionCalculationSession;
			if (session != null)
			{
				SolutionBase.SolutionModule module = session.GetSolution().CreateModule(ResourceLookup.lty(348714));
				RoadBedCollection<ReductionFactors> userReductionFactors = module.GetObject<RoadBedCollection<ReductionFactors>>();

				userReductionFactors.Add(reductionFactors);
				module.Refresh();
			}
		}
		#endregion
	}
}
