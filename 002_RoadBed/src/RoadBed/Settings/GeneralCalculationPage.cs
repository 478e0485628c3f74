/*
 * Shows and edits one calculation document's general settings: drainage kinds, arrangement
 * options, ditch and bottom-drain values, side and road levels, a cross-road choice and bank
 * widths. DoInit copies the stored values into the controls, clears the dirty state and calls
 * ReViewModify. ReViewModify unlocks or locks each input according to which drainage check boxes
 * are ticked. Every edit sets the shared modified flag, and DoGetModified combines that flag with
 * the text boxes' own change tracking. DoCommit parses the controls back into the calculation,
 * drops entries whose text does not parse, and invalidates the document.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using RoadBed.FoundationClasses;

using RoadBed.Calculations.General;

namespace RoadBed.Settings
{
	/// <summary>
	/// The protected Do overrides below are the hooks this page supplies to ManagedForm; the base
	/// class decides when they are called.
	/// </summary>
	internal class GeneralCalculationPage : Forms.ManagedForm
	{

		/// <summary>
		/// Dirty flag for check boxes, the combo box and typed text; text boxes are also tracked
		/// separately through ManagedForm, see DoGetModified.
		/// </summary>
		private bool modified;

		private IContainer components;
		private GroupBox groupBoxBanks;
		private TextBox textBoxBackSidePartWidth;
		private Label labelBackSidePartWidth;
		private TextBox textBoxRoadWidth;
		private Label labelRoadWidth;
		private TextBox textBoxFrontSidePartWidth;
		private Label labelFrontSidePartWidth;
		private TextBox textBoxRoadHeight;
		private Label labelRoadHeight;
		/// <summary>
		/// The selected index is stored directly as a CrossRoadType value, so the order of the two
		/// items must match that enum.
		/// </summary>
		private ComboBox comboBoxCrossRoadSydle;
		private Label labelCrossRoad;
		private TextBox textBoxRoadLevel;
		private Label labelRoadLevel;
		private TextBox textBoxBackSideLevel;
		private Label labelBackSideLevel;
		private TextBox textBoxFrontSideLevel;
		private Label labelFrontSideLevel;
		private GroupBox groupBoxBottomDrain;
		private TextBox textBoxBotDrainDepth;
		private Label labelBotDrainDepth;
		private TextBox textBoxBotDrainSlope;
		private Label labelBotDrainSlope;
		private GroupBox groupBoxArrangements;
		private CheckBox checkBoxWindProtection;
		private CheckBox checkBoxAircraftDisplay;
		private TextBox textBoxOutDitchSlope;
		private Label labelOutDitchSlope;
		private TextBox textBoxDescLength;
		private Label labelDescLength;
		private GroupBox groupBoxDrainage;
		private CheckBox checkBoxHydromech;
		private CheckBox checkBoxCurveDitches;
		private CheckBox checkBoxAngleDitches;
		private TableLayoutPanel tableLayoutPanelMain;
		private TableLayoutPanel tableLayoutPanelBanks;
		private TableLayoutPanel tableLayoutPanelDrainage;
		private TableLayoutPanel tableLayoutPanelArrangements;
		private TableLayoutPanel tableLayoutPanelBottomDrain;
		private HelpTooltips.HelpProvider helpProvider;
		private fq.ClickableLabel helpAngleDitches;
		private fq.ClickableLabel helpCurveDitches;
		private fq.ClickableLabel helpHydromech;
		private fq.ClickableLabel helpAircraftDisplay;
		private fq.ClickableLabel helpWindProtection;
		private fq.ClickableLabel helpBotDrainSlope;
		private fq.ClickableLabel helpBotDrainDepth;
		private fq.ClickableLabel helpDescLength;
		private fq.ClickableLabel helpOutDitchSlope;
		private fq.ClickableLabel helpFrontSideLevel;
		private fq.ClickableLabel helpBackSideLevel;
		private fq.ClickableLabel helpRoadLevel;
		private fq.ClickableLabel helpCrossRoad;
		private fq.ClickableLabel helpRoadHeight;
		private fq.ClickableLabel helpFrontSidePartWidth;
		private fq.ClickableLabel helpRoadWidth;
		private fq.ClickableLabel helpBackSidePartWidth;
		private CheckBox checkBoxBanks;
		private fq.ClickableLabel helpTwoSideApproach;
		private CheckBox checkBoxTwoSideApproach;
		private CheckBox checkBoxTwoSideExit;
		private fq.ClickableLabel helpTwoSideExit;

		/// <summary>
		/// Recomputes which inputs can be edited from the drainage and banks check boxes; it only
		/// changes editability and never changes values.
		/// </summary>
		private void ReViewModify()
		{
			// Descent length and road level need any one of the three drainage kinds; most other
			// values need angle or curve ditches. For example, with only hydromech ticked, descent
			// length and road level are editable while the ditch slope, bottom drain, side levels
			// and road height are read-only.
			labelDescLength.Enabled = checkBoxAngleDitches.Checked || checkBoxHydromech.Checked || checkBoxCurveDitches.Checked;
			// Text boxes are made read-only rather than disabled, so they keep their text;
			// DoCommit reads Text whatever this state is, so locked values are still written.
			textBoxDescLength.ReadOnly = !labelDescLength.Enabled;
			labelOutDitchSlope.Enabled = checkBoxAngleDitches.Checked || checkBoxCurveDitches.Checked;
			textBoxOutDitchSlope.ReadOnly = !labelOutDitchSlope.Enabled;
			// The arrangement check boxes depend only on angle ditches; checkBoxTwoSideExit is
			// never touched here, so it stays editable in every state.
			checkBoxAircraftDisplay.Enabled = checkBoxAngleDitches.Checked;
			checkBoxWindProtection.Enabled = checkBoxAngleDitches.Checked;
			checkBoxTwoSideApproach.Enabled = checkBoxAngleDitches.Checked;
			labelBotDrainSlope.Enabled = checkBoxAngleDitches.Checked || checkBoxCurveDitches.Checked;
			textBoxBotDrainSlope.ReadOnly = !labelBotDrainSlope.Enabled;
			labelBotDrainDepth.Enabled = checkBoxAngleDitches.Checked || checkBoxCurveDitches.Checked;
			textBoxBotDrainDepth.ReadOnly = !labelBotDrainDepth.Enabled;
			labelFrontSideLevel.Enabled = checkBoxAngleDitches.Checked || checkBoxCurveDitches.Checked;
			textBoxFrontSideLevel.ReadOnly = !labelFrontSideLevel.Enabled;
			labelBackSideLevel.Enabled = checkBoxAngleDitches.Checked || checkBoxCurveDitches.Checked;
			textBoxBackSideLevel.ReadOnly = !labelBackSideLevel.Enabled;
			labelRoadLevel.Enabled = checkBoxAngleDitches.Checked || checkBoxHydromech.Checked || checkBoxCurveDitches.Checked;
			textBoxRoadLevel.ReadOnly = !labelRoadLevel.Enabled;
			labelCrossRoad.Enabled = checkBoxAngleDitches.Checked;
			comboBoxCrossRoadSydle.Enabled = checkBoxAngleDitches.Checked;
			labelRoadHeight.Enabled = checkBoxAngleDitches.Checked || checkBoxCurveDitches.Checked;
			textBoxRoadHeight.ReadOnly = !labelRoadHeight.Enabled;

			// Bank widths are gated twice: curve ditches enables the banks check box, and a ticked
			// banks box then unlocks the three widths. Without curve ditches everything is locked,
			// but checkBoxBanks.Checked is kept as it was.
			if (checkBoxCurveDitches.Checked)
			{
				checkBoxBanks.Enabled = true;
				labelFrontSidePartWidth.Enabled = checkBoxBanks.Checked;
				textBoxFrontSidePartWidth.ReadOnly = !labelFrontSidePartWidth.Enabled;
				labelBackSidePartWidth.Enabled = checkBoxBanks.Checked;
				textBoxBackSidePartWidth.ReadOnly = !labelBackSidePartWidth.Enabled;
				labelRoadWidth.Enabled = checkBoxBanks.Checked;
				textBoxRoadWidth.ReadOnly = !labelRoadWidth.Enabled;
			}
			else
			{
				checkBoxBanks.Enabled = false;
				labelFrontSidePartWidth.Enabled = false;
				textBoxFrontSidePartWidth.ReadOnly = true;
				labelBackSidePartWidth.Enabled = false;
				textBoxBackSidePartWidth.ReadOnly = true;
				labelRoadWidth.Enabled = false;
				textBoxRoadWidth.ReadOnly = true;
			}
		}

		public GeneralCalculationPage(CalculationSessions.CalculationDocument document)
			: base(document)
		{
			// Runs before InitializeComponent, so whatever it sets up exists before any control is
			// created.
			Bootstrap.TypeInitializer.Trigger();
			modified = false;
			components = null;
			InitializeComponent();
		}

		/// <summary>
		/// Always reports success. When no document or no general calculation is found, it returns
		/// without writing anything.
		/// </summary>
		protected override bool DoCommit()
		{
			CalculationSessions.CalculationDocument document = GetDocument() as CalculationSessions.CalculationDocument;
			if (document == null)
				return true;

			GeneralCalculation calculation = LayerSolver.PavementUtilities.GetGeneralCalculation(document);
			if (calculation == null)
				return true;

			/// Drainage

			DrainageType drainage = 0;

			// Drainage kinds are OR-combined flags. For example, angle plus curve ditches gives
			// Ditches | Bilge, and with nothing ticked 0 is still stored.
			if (checkBoxHydromech.Checked)
				drainage |= DrainageType.Hydromech;

			if(checkBoxAngleDitches.Checked)
				drainage |= DrainageType.Ditches;

			if(checkBoxCurveDitches.Checked)
				drainage |= DrainageType.Bilge;

			// The banks flag is stored even while its check box is disabled because curve ditches
			// is off.
			calculation.AppendValue(Localization.ResourceLookup.lty(68926), checkBoxBanks.Checked);

			calculation.AppendValue(Localization.ResourceLookup.lty(68952), drainage);

			// Each numeric box follows the same rule: a parsed number is stored, otherwise the
			// entry is removed. Clearing a box or typing non-numeric text therefore deletes the
			// value instead of keeping the old one.
			if (ValueConverter.TryStrToFloat(textBoxDescLength.Text, out var value))
				calculation.AppendValue(Localization.ResourceLookup.lty(68982), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69016));

			if (ValueConverter.TryStrToFloat(textBoxOutDitchSlope.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69050), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69098));

			if (ValueConverter.TryStrToFloat(textBoxBotDrainSlope.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69146), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69190));

			if (ValueConverter.TryStrToFloat(textBoxBotDrainDepth.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69234), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69278));

			// Built the same way as the drainage flags. The value is always stored, even when it
			// is 0.
			ArrangementsType arrangements = 0;

			if (checkBoxAircraftDisplay.Checked)
				arrangements |= ArrangementsType.AircraftDisplay;

			if (checkBoxWindProtection.Checked)
				arrangements |= ArrangementsType.WindProtection;

			if (checkBoxTwoSideApproach.Checked)
				arrangements |= ArrangementsType.TwoSideApproach;

			if (checkBoxTwoSideExit.Checked)
				arrangements |= ArrangementsType.TwoSideExit;

			calculation.AppendValue(Localization.ResourceLookup.lty(69322), arrangements);

			if (ValueConverter.TryStrToFloat(textBoxFrontSideLevel.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69350), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69388));

			if (ValueConverter.TryStrToFloat(textBoxBackSideLevel.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69426), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69450));

			if (ValueConverter.TryStrToFloat(textBoxRoadLevel.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69474), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69512));

			// Index -1 means no item is selected and removes the entry; index 0 or 1 is cast
			// directly to CrossRoadType.
			if (comboBoxCrossRoadSydle.SelectedIndex >= 0)
				calculation.AppendValue(Localization.ResourceLookup.lty(69550), (CrossRoadType)comboBoxCrossRoadSydle.SelectedIndex);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69584));

			if (ValueConverter.TryStrToFloat(textBoxRoadHeight.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69618), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69656));

			if (ValueConverter.TryStrToFloat(textBoxFrontSidePartWidth.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69694), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69722));

			if (ValueConverter.TryStrToFloat(textBoxRoadWidth.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69750), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69776));

			if (ValueConverter.TryStrToFloat(textBoxBackSidePartWidth.Text, out value))
				calculation.AppendValue(Localization.ResourceLookup.lty(69802), value);
			else
				calculation.RemoveValue(Localization.ResourceLookup.lty(69832));

			// Invalidate runs only after every value has been written, so whatever it triggers
			// sees the complete set.
			document.Invalidate();
			return true;
		}

		/// <summary>
		/// Loads the controls from the stored calculation. Any value that is missing resets its
		/// control to unchecked, empty text or no selection.
		/// </summary>
		protected override void DoInit()
		{
			var document = GetDocument() as CalculationSessions.CalculationDocument;
			if (document != null)
			{
				var calculation = LayerSolver.PavementUtilities.GetGeneralCalculation(document);
				if (calculation != null)
				{
					/// Drainage

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(69862), out DrainageType drainage))
					{
						checkBoxHydromech.Checked = (drainage & DrainageType.Hydromech) == DrainageType.Hydromech;
						checkBoxAngleDitches.Checked = (drainage & DrainageType.Ditches) == DrainageType.Ditches;
						checkBoxCurveDitches.Checked = (drainage & DrainageType.Bilge) == DrainageType.Bilge;
						// Banks is read only when a drainage value exists; without one, all four
						// drainage-related boxes are cleared together.
						if (calculation.TryGetValue(Localization.ResourceLookup.lty(69892), out bool banks))
							checkBoxBanks.Checked = banks;
						else
							checkBoxBanks.Checked = false;
					}
					else
					{
						checkBoxHydromech.Checked = false;
						checkBoxAngleDitches.Checked = false;
						checkBoxCurveDitches.Checked = false;
						checkBoxBanks.Checked = false;
					}

					// The same out variable is reused for every numeric entry. Empty text for a
					// missing value means a later commit removes it again.
					if (calculation.TryGetValue(Localization.ResourceLookup.lty(69918), out double value))
						textBoxDescLength.Text = ValueConverter.FloatToStr(value);
					else
						textBoxDescLength.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(69952), out value))
						textBoxOutDitchSlope.Text = ValueConverter.FloatToStr(value);
					else
						textBoxOutDitchSlope.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70000), out value))
						textBoxBotDrainSlope.Text = ValueConverter.FloatToStr(value);
					else
						textBoxBotDrainSlope.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70044), out value))
						textBoxBotDrainDepth.Text = ValueConverter.FloatToStr(value);
					else
						textBoxBotDrainDepth.Text = string.Empty;

					/// ArrangementOptions

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70088), out ArrangementsType arrangements))
					{
						checkBoxAircraftDisplay.Checked = (arrangements & ArrangementsType.AircraftDisplay) == ArrangementsType.AircraftDisplay;
						checkBoxWindProtection.Checked = (arrangements & ArrangementsType.WindProtection) == ArrangementsType.WindProtection;
						checkBoxTwoSideApproach.Checked = (arrangements & ArrangementsType.TwoSideApproach) == ArrangementsType.TwoSideApproach;
						checkBoxTwoSideExit.Checked = (arrangements & ArrangementsType.TwoSideExit) == ArrangementsType.TwoSideExit;
					}
					else
					{
						checkBoxAircraftDisplay.Checked = false;
						checkBoxWindProtection.Checked = false;
						checkBoxTwoSideApproach.Checked = false;
						checkBoxTwoSideExit.Checked = false;
					}

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70116), out value))
						textBoxFrontSideLevel.Text = ValueConverter.FloatToStr(value);
					else
						textBoxFrontSideLevel.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70154), out value))
						textBoxBackSideLevel.Text = ValueConverter.FloatToStr(value);
					else
						textBoxBackSideLevel.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70178), out value))
						textBoxRoadLevel.Text = ValueConverter.FloatToStr(value);
					else
						textBoxRoadLevel.Text = string.Empty;

					// This reverses DoCommit's cast: the stored CrossRoadType becomes the combo
					// box index.
					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70216), out CrossRoadType crossRoad))
						comboBoxCrossRoadSydle.SelectedIndex = (int)crossRoad;
					else
						comboBoxCrossRoadSydle.SelectedIndex = -1;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70250), out value))
						textBoxRoadHeight.Text = ValueConverter.FloatToStr(value);
					else
						textBoxRoadHeight.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70288), out value))
						textBoxFrontSidePartWidth.Text = ValueConverter.FloatToStr(value);
					else
						textBoxFrontSidePartWidth.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70316), out value))
						textBoxRoadWidth.Text = ValueConverter.FloatToStr(value);
					else
						textBoxRoadWidth.Text = string.Empty;

					if (calculation.TryGetValue(Localization.ResourceLookup.lty(70342), out value))
						textBoxBackSidePartWidth.Text = ValueConverter.FloatToStr(value);
					else
						textBoxBackSidePartWidth.Text = string.Empty;
				}
			}
			// Setting Text and Checked above fires the change handlers, which set modified, so the
			// flag is reset afterwards. ReViewModify is called explicitly because CheckedChanged
			// does not fire when a value is unchanged, and nothing fires at all when no document
			// was found.
			modified = false;
			ReViewModify();
		}

		protected override bool DoGetModified()
		{
			// The page counts as changed if either its own flag or any text box's tracked change
			// is set.
			return modified || Forms.ManagedForm.HasModifiedTextBoxes(this);
		}

		/// <summary>
		/// Text box flags must be cleared here as well; otherwise DoGetModified would still report
		/// true after the page is marked unmodified.
		/// </summary>
		protected override void DoSetModified(bool value)
		{
			base.DoSetModified(value);
			Forms.ManagedForm.ClearModifiedFlags(this);
			modified = value;
		}

		/// <summary>
		/// Wired to the three drainage check boxes and to banks, the only controls that change
		/// which inputs are editable.
		/// </summary>
		private void _cbx_CheckedChanged(object sender, EventArgs e)
		{
			modified = true;
			ReViewModify();
		}

		/// <summary>
		/// Wired to the aircraft display check box; it only marks the page dirty.
		/// </summary>
		private void _rb_CheckedChanged(object sender, EventArgs e)
		{
			modified = true;
		}

		private void _cmb_SelectedIndexChanged(object sender, EventArgs e)
		{
			modified = true;
		}

		/// <summary>
		/// Shared by every help label. The sender is the clicked label, whose link was registered
		/// with helpProvider in InitializeComponent.
		/// </summary>
		private void _lbl_Click(object sender, EventArgs e)
		{
			helpProvider.OpenHelpLink((Component)sender);
		}

		private void _tbx_TextChanged(object sender, EventArgs e)
		{
			modified = true;
		}

		private void _cbxWindProtection_CheckedChanged(object sender, EventArgs e)
		{
			modified = true;
		}

		private void _cbxTwoSideApproach_CheckedChanged(object sender, EventArgs e)
		{
			modified = true;
		}

		private void _cbxTwoSideExit_CheckedChanged(object sender, EventArgs e)
		{
			modified = true;
		}

		protected override void Dispose(bool disposing)
		{
			// Only the components container is disposed here; the child controls are released
			// through the base Dispose.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds an 8-column main table: drainage in row 0, arrangements and bottom drain in row
		/// 2, level rows, banks in row 7. It registers help links and wires each input's change
		/// event to one of the dirty-flag handlers. Layout is suspended during construction and
		/// resumed at the end.
		/// </summary>
		private void InitializeComponent()
		{
			groupBoxBanks = new GroupBox();
			tableLayoutPanelBanks = new TableLayoutPanel();
			textBoxFrontSidePartWidth = new TextBox();
			textBoxBackSidePartWidth = new TextBox();
			labelFrontSidePartWidth = new Label();
			labelBackSidePartWidth = new Label();
			labelRoadWidth = new Label();
			textBoxRoadWidth = new TextBox();
			helpFrontSidePartWidth = new fq.ClickableLabel();
			helpRoadWidth = new fq.ClickableLabel();
			helpBackSidePartWidth = new fq.ClickableLabel();
			textBoxRoadHeight = new TextBox();
			labelRoadHeight = new Label();
			comboBoxCrossRoadSydle = new ComboBox();
			labelCrossRoad = new Label();
			textBoxRoadLevel = new TextBox();
			labelRoadLevel = new Label();
			textBoxBackSideLevel = new TextBox();
			labelBackSideLevel = new Label();
			textBoxFrontSideLevel = new TextBox();
			labelFrontSideLevel = new Label();
			groupBoxBottomDrain = new GroupBox();
			tableLayoutPanelBottomDrain = new TableLayoutPanel();
			labelBotDrainSlope = new Label();
			labelBotDrainDepth = new Label();
			textBoxBotDrainDepth = new TextBox();
			textBoxBotDrainSlope = new TextBox();
			helpBotDrainSlope = new fq.ClickableLabel();
			helpBotDrainDepth = new fq.ClickableLabel();
			groupBoxArrangements = new GroupBox();
			tableLayoutPanelArrangements = new TableLayoutPanel();
			helpTwoSideApproach = new fq.ClickableLabel();
			checkBoxTwoSideApproach = new CheckBox();
			checkBoxAircraftDisplay = new CheckBox();
			checkBoxWindProtection = new CheckBox();
			helpAircraftDisplay = new fq.ClickableLabel();
			helpWindProtection = new fq.ClickableLabel();
			textBoxOutDitchSlope = new TextBox();
			labelOutDitchSlope = new Label();
			textBoxDescLength = new TextBox();
			labelDescLength = new Label();
			groupBoxDrainage = new GroupBox();
			tableLayoutPanelDrainage = new TableLayoutPanel();
			checkBoxAngleDitches = new CheckBox();
			checkBoxCurveDitches = new CheckBox();
			checkBoxHydromech = new CheckBox();
			helpAngleDitches = new fq.ClickableLabel();
			helpCurveDitches = new fq.ClickableLabel();
			helpHydromech = new fq.ClickableLabel();
			tableLayoutPanelMain = new TableLayoutPanel();
			helpTwoSideExit = new fq.ClickableLabel();
			helpDescLength = new fq.ClickableLabel();
			helpOutDitchSlope = new fq.ClickableLabel();
			helpFrontSideLevel = new fq.ClickableLabel();
			helpBackSideLevel = new fq.ClickableLabel();
			helpRoadLevel = new fq.ClickableLabel();
			helpCrossRoad = new fq.ClickableLabel();
			helpRoadHeight = new fq.ClickableLabel();
			checkBoxBanks = new CheckBox();
			checkBoxTwoSideExit = new CheckBox();
			helpProvider = new HelpTooltips.HelpProvider();
			groupBoxBanks.SuspendLayout();
			tableLayoutPanelBanks.SuspendLayout();
			groupBoxBottomDrain.SuspendLayout();
			tableLayoutPanelBottomDrain.SuspendLayout();
			groupBoxArrangements.SuspendLayout();
			tableLayoutPanelArrangements.SuspendLayout();
			groupBoxDrainage.SuspendLayout();
			tableLayoutPanelDrainage.SuspendLayout();
			tableLayoutPanelMain.SuspendLayout();
			SuspendLayout();
			// 
			// groupBoxBanks
			// 
			tableLayoutPanelMain.SetColumnSpan(groupBoxBanks, 8);
			groupBoxBanks.Controls.Add(tableLayoutPanelBanks);
			groupBoxBanks.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxBanks, "");
			helpProvider.SetHelpLink(groupBoxBanks, "");
			helpProvider.SetHelpTitle(groupBoxBanks, "");
			groupBoxBanks.Location = new Point(3, 387);
			groupBoxBanks.Margin = new Padding(3, 4, 3, 4);
			groupBoxBanks.Name = Localization.ResourceLookup.lty(70372);
			groupBoxBanks.Padding = new Padding(3, 4, 3, 4);
			groupBoxBanks.Size = new Size(723, 84);
			groupBoxBanks.TabIndex = 19;
			groupBoxBanks.TabStop = false;
			groupBoxBanks.Text = Localization.ResourceLookup.lty(70392);
			// 
			// tableLayoutPanelBanks
			// 
			tableLayoutPanelBanks.ColumnCount = 6;
			tableLayoutPanelBanks.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.65306f));
			tableLayoutPanelBanks.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.34694f));
			tableLayoutPanelBanks.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelBanks.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.65306f));
			tableLayoutPanelBanks.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 17.34694f));
			tableLayoutPanelBanks.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelBanks.Controls.Add(textBoxFrontSidePartWidth, 1, 0);
			tableLayoutPanelBanks.Controls.Add(textBoxBackSidePartWidth, 1, 1);
			tableLayoutPanelBanks.Controls.Add(labelFrontSidePartWidth, 0, 0);
			tableLayoutPanelBanks.Controls.Add(labelBackSidePartWidth, 0, 1);
			tableLayoutPanelBanks.Controls.Add(labelRoadWidth, 3, 0);
			tableLayoutPanelBanks.Controls.Add(textBoxRoadWidth, 4, 0);
			tableLayoutPanelBanks.Controls.Add(helpFrontSidePartWidth, 2, 0);
			tableLayoutPanelBanks.Controls.Add(helpRoadWidth, 5, 0);
			tableLayoutPanelBanks.Controls.Add(helpBackSidePartWidth, 2, 1);
			tableLayoutPanelBanks.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(tableLayoutPanelBanks, "");
			helpProvider.SetHelpLink(tableLayoutPanelBanks, "");
			helpProvider.SetHelpTitle(tableLayoutPanelBanks, "");
			tableLayoutPanelBanks.Location = new Point(3, 20);
			tableLayoutPanelBanks.Name = Localization.ResourceLookup.lty(70430);
			tableLayoutPanelBanks.RowCount = 2;
			tableLayoutPanelBanks.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanelBanks.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanelBanks.Size = new Size(717, 60);
			tableLayoutPanelBanks.TabIndex = 6;
			// 
			// textBoxFrontSidePartWidth
			// 
			textBoxFrontSidePartWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxFrontSidePartWidth, "");
			helpProvider.SetHelpLink(textBoxFrontSidePartWidth, "");
			helpProvider.SetHelpTitle(textBoxFrontSidePartWidth, "");
			textBoxFrontSidePartWidth.Location = new Point(218, 4);
			textBoxFrontSidePartWidth.Margin = new Padding(3, 4, 3, 4);
			textBoxFrontSidePartWidth.Name = Localization.ResourceLookup.lty(70468);
			textBoxFrontSidePartWidth.Size = new Size(108, 23);
			textBoxFrontSidePartWidth.TabIndex = 1;
			textBoxFrontSidePartWidth.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// textBoxBackSidePartWidth
			// 
			textBoxBackSidePartWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxBackSidePartWidth, "");
			helpProvider.SetHelpLink(textBoxBackSidePartWidth, "");
			helpProvider.SetHelpTitle(textBoxBackSidePartWidth, "");
			textBoxBackSidePartWidth.Location = new Point(218, 34);
			textBoxBackSidePartWidth.Margin = new Padding(3, 4, 3, 4);
			textBoxBackSidePartWidth.Name = Localization.ResourceLookup.lty(70498);
			textBoxBackSidePartWidth.Size = new Size(108, 23);
			textBoxBackSidePartWidth.TabIndex = 5;
			textBoxBackSidePartWidth.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// labelFrontSidePartWidth
			// 
			labelFrontSidePartWidth.AutoSize = true;
			labelFrontSidePartWidth.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelFrontSidePartWidth, "");
			helpProvider.SetHelpLink(labelFrontSidePartWidth, Localization.ResourceLookup.lty(70528));
			helpProvider.SetHelpTitle(labelFrontSidePartWidth, "");
			labelFrontSidePartWidth.Location = new Point(3, 0);
			labelFrontSidePartWidth.Name = Localization.ResourceLookup.lty(70688);
			labelFrontSidePartWidth.Size = new Size(209, 30);
			labelFrontSidePartWidth.TabIndex = 0;
			labelFrontSidePartWidth.Text = Localization.ResourceLookup.lty(70718);
			labelFrontSidePartWidth.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelBackSidePartWidth
			// 
			labelBackSidePartWidth.AutoSize = true;
			labelBackSidePartWidth.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelBackSidePartWidth, "");
			helpProvider.SetHelpLink(labelBackSidePartWidth, Localization.ResourceLookup.lty(70752));
			helpProvider.SetHelpTitle(labelBackSidePartWidth, "");
			labelBackSidePartWidth.Location = new Point(3, 30);
			labelBackSidePartWidth.Name = Localization.ResourceLookup.lty(70912);
			labelBackSidePartWidth.Size = new Size(209, 30);
			labelBackSidePartWidth.TabIndex = 4;
			labelBackSidePartWidth.Text = Localization.ResourceLookup.lty(70942);
			labelBackSidePartWidth.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelRoadWidth
			// 
			labelRoadWidth.AutoSize = true;
			labelRoadWidth.Dock = DockStyle.Right;
			helpProvider.SetHelpDescription(labelRoadWidth, "");
			helpProvider.SetHelpLink(labelRoadWidth, Localization.ResourceLookup.lty(70972));
			helpProvider.SetHelpTitle(labelRoadWidth, "");
			labelRoadWidth.Location = new Point(427, 0);
			labelRoadWidth.Name = Localization.ResourceLookup.lty(71132);
			labelRoadWidth.Size = new Size(143, 30);
			labelRoadWidth.TabIndex = 2;
			labelRoadWidth.Text = Localization.ResourceLookup.lty(71160);
			labelRoadWidth.TextAlign = ContentAlignment.MiddleRight;
			// 
			// textBoxRoadWidth
			// 
			textBoxRoadWidth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxRoadWidth, "");
			helpProvider.SetHelpLink(textBoxRoadWidth, "");
			helpProvider.SetHelpTitle(textBoxRoadWidth, "");
			textBoxRoadWidth.Location = new Point(576, 4);
			textBoxRoadWidth.Margin = new Padding(3, 4, 3, 4);
			textBoxRoadWidth.Name = Localization.ResourceLookup.lty(71206);
			textBoxRoadWidth.Size = new Size(108, 23);
			textBoxRoadWidth.TabIndex = 3;
			textBoxRoadWidth.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// helpFrontSidePartWidth
			// 
			helpFrontSidePartWidth.AutoSize = true;
			helpFrontSidePartWidth.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpFrontSidePartWidth, "");
			helpProvider.SetHelpLink(helpFrontSidePartWidth, Localization.ResourceLookup.lty(71234));
			helpProvider.SetHelpTitle(helpFrontSidePartWidth, "");
			helpFrontSidePartWidth.Location = new Point(332, 0);
			helpFrontSidePartWidth.Name = Localization.ResourceLookup.lty(71394);
			helpFrontSidePartWidth.Size = new Size(23, 30);
			helpFrontSidePartWidth.TabIndex = 6;
			helpFrontSidePartWidth.Text = Localization.ResourceLookup.lty(71432);
			helpFrontSidePartWidth.TextAlign = ContentAlignment.MiddleCenter;
			helpFrontSidePartWidth.Click += new EventHandler(_lbl_Click);
			// 
			// helpRoadWidth
			// 
			helpRoadWidth.AutoSize = true;
			helpRoadWidth.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpRoadWidth, "");
			helpProvider.SetHelpLink(helpRoadWidth, Localization.ResourceLookup.lty(71442));
			helpProvider.SetHelpTitle(helpRoadWidth, "");
			helpRoadWidth.Location = new Point(690, 0);
			helpRoadWidth.Name = Localization.ResourceLookup.lty(71602);
			helpRoadWidth.Size = new Size(24, 30);
			helpRoadWidth.TabIndex = 7;
			helpRoadWidth.Text = Localization.ResourceLookup.lty(71638);
			helpRoadWidth.TextAlign = ContentAlignment.MiddleCenter;
			helpRoadWidth.Click += new EventHandler(_lbl_Click);
			// 
			// helpBackSidePartWidth
			// 
			helpBackSidePartWidth.AutoSize = true;
			helpBackSidePartWidth.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpBackSidePartWidth, "");
			helpProvider.SetHelpLink(helpBackSidePartWidth, Localization.ResourceLookup.lty(71648));
			helpProvider.SetHelpTitle(helpBackSidePartWidth, "");
			helpBackSidePartWidth.Location = new Point(332, 30);
			helpBackSidePartWidth.Name = Localization.ResourceLookup.lty(71808);
			helpBackSidePartWidth.Size = new Size(23, 30);
			helpBackSidePartWidth.TabIndex = 8;
			helpBackSidePartWidth.Text = Localization.ResourceLookup.lty(71846);
			helpBackSidePartWidth.TextAlign = ContentAlignment.MiddleCenter;
			helpBackSidePartWidth.Click += new EventHandler(_lbl_Click);
			// 
			// textBoxRoadHeight
			// 
			textBoxRoadHeight.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxRoadHeight, "");
			helpProvider.SetHelpLink(textBoxRoadHeight, "");
			helpProvider.SetHelpTitle(textBoxRoadHeight, "");
			textBoxRoadHeight.Location = new Point(598, 286);
			textBoxRoadHeight.Margin = new Padding(3, 4, 3, 4);
			textBoxRoadHeight.Name = Localization.ResourceLookup.lty(71856);
			textBoxRoadHeight.Size = new Size(97, 23);
			textBoxRoadHeight.TabIndex = 16;
			textBoxRoadHeight.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// labelRoadHeight
			// 
			labelRoadHeight.AutoSize = true;
			tableLayoutPanelMain.SetColumnSpan(labelRoadHeight, 2);
			labelRoadHeight.Dock = DockStyle.Right;
			helpProvider.SetHelpDescription(labelRoadHeight, "");
			helpProvider.SetHelpLink(labelRoadHeight, Localization.ResourceLookup.lty(71896));
			helpProvider.SetHelpTitle(labelRoadHeight, "");
			labelRoadHeight.Location = new Point(426, 281);
			labelRoadHeight.Name = Localization.ResourceLookup.lty(72072);
			labelRoadHeight.Size = new Size(166, 34);
			labelRoadHeight.TabIndex = 15;
			labelRoadHeight.Text = Localization.ResourceLookup.lty(72112);
			labelRoadHeight.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// comboBoxCrossRoadSydle
			// 
			comboBoxCrossRoadSydle.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			comboBoxCrossRoadSydle.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBoxCrossRoadSydle.FormattingEnabled = true;
			helpProvider.SetHelpDescription(comboBoxCrossRoadSydle, "");
			helpProvider.SetHelpLink(comboBoxCrossRoadSydle, "");
			helpProvider.SetHelpTitle(comboBoxCrossRoadSydle, "");
			comboBoxCrossRoadSydle.Items.AddRange(new object[] {
				Localization.ResourceLookup.lty(72164),
				Localization.ResourceLookup.lty(72190)});
			comboBoxCrossRoadSydle.Location = new Point(225, 320);
			comboBoxCrossRoadSydle.Margin = new Padding(3, 4, 3, 4);
			comboBoxCrossRoadSydle.Name = Localization.ResourceLookup.lty(72214);
			comboBoxCrossRoadSydle.Size = new Size(97, 24);
			comboBoxCrossRoadSydle.TabIndex = 14;
			comboBoxCrossRoadSydle.SelectedIndexChanged += new EventHandler(_cmb_SelectedIndexChanged);
			// 
			// labelCrossRoad
			// 
			labelCrossRoad.AutoSize = true;
			labelCrossRoad.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelCrossRoad, "");
			helpProvider.SetHelpLink(labelCrossRoad, Localization.ResourceLookup.lty(72240));
			helpProvider.SetHelpTitle(labelCrossRoad, "");
			labelCrossRoad.Location = new Point(3, 315);
			labelCrossRoad.Name = Localization.ResourceLookup.lty(72412);
			labelCrossRoad.Size = new Size(216, 34);
			labelCrossRoad.TabIndex = 13;
			labelCrossRoad.Text = Localization.ResourceLookup.lty(72438);
			labelCrossRoad.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxRoadLevel
			// 
			textBoxRoadLevel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxRoadLevel, "");
			helpProvider.SetHelpLink(textBoxRoadLevel, "");
			helpProvider.SetHelpTitle(textBoxRoadLevel, "");
			textBoxRoadLevel.Location = new Point(225, 286);
			textBoxRoadLevel.Margin = new Padding(3, 4, 3, 4);
			textBoxRoadLevel.Name = Localization.ResourceLookup.lty(72472);
			textBoxRoadLevel.Size = new Size(97, 23);
			textBoxRoadLevel.TabIndex = 12;
			textBoxRoadLevel.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// labelRoadLevel
			// 
			labelRoadLevel.AutoSize = true;
			labelRoadLevel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelRoadLevel, "");
			helpProvider.SetHelpLink(labelRoadLevel, Localization.ResourceLookup.lty(72512));
			helpProvider.SetHelpTitle(labelRoadLevel, "");
			labelRoadLevel.Location = new Point(3, 281);
			labelRoadLevel.Name = Localization.ResourceLookup.lty(72680);
			labelRoadLevel.Size = new Size(216, 34);
			labelRoadLevel.TabIndex = 11;
			labelRoadLevel.Text = Localization.ResourceLookup.lty(72720);
			labelRoadLevel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxBackSideLevel
			// 
			textBoxBackSideLevel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxBackSideLevel, "");
			helpProvider.SetHelpLink(textBoxBackSideLevel, "");
			helpProvider.SetHelpTitle(textBoxBackSideLevel, "");
			textBoxBackSideLevel.Location = new Point(598, 252);
			textBoxBackSideLevel.Margin = new Padding(3, 4, 3, 4);
			textBoxBackSideLevel.Name = Localization.ResourceLookup.lty(72766);
			textBoxBackSideLevel.Size = new Size(97, 23);
			textBoxBackSideLevel.TabIndex = 10;
			textBoxBackSideLevel.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// labelBackSideLevel
			// 
			labelBackSideLevel.AutoSize = true;
			tableLayoutPanelMain.SetColumnSpan(labelBackSideLevel, 2);
			labelBackSideLevel.Dock = DockStyle.Right;
			helpProvider.SetHelpDescription(labelBackSideLevel, "");
			helpProvider.SetHelpLink(labelBackSideLevel, Localization.ResourceLookup.lty(72792));
			helpProvider.SetHelpTitle(labelBackSideLevel, "");
			labelBackSideLevel.Location = new Point(422, 247);
			labelBackSideLevel.Name = Localization.ResourceLookup.lty(72966);
			labelBackSideLevel.Size = new Size(170, 34);
			labelBackSideLevel.TabIndex = 9;
			labelBackSideLevel.Text = Localization.ResourceLookup.lty(72992);
			labelBackSideLevel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxFrontSideLevel
			// 
			textBoxFrontSideLevel.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxFrontSideLevel, "");
			helpProvider.SetHelpLink(textBoxFrontSideLevel, "");
			helpProvider.SetHelpTitle(textBoxFrontSideLevel, "");
			textBoxFrontSideLevel.Location = new Point(225, 252);
			textBoxFrontSideLevel.Margin = new Padding(3, 4, 3, 4);
			textBoxFrontSideLevel.Name = Localization.ResourceLookup.lty(73046);
			textBoxFrontSideLevel.Size = new Size(97, 23);
			textBoxFrontSideLevel.TabIndex = 8;
			textBoxFrontSideLevel.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// labelFrontSideLevel
			// 
			labelFrontSideLevel.AutoSize = true;
			labelFrontSideLevel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelFrontSideLevel, "");
			helpProvider.SetHelpLink(labelFrontSideLevel, Localization.ResourceLookup.lty(73086));
			helpProvider.SetHelpTitle(labelFrontSideLevel, "");
			labelFrontSideLevel.Location = new Point(3, 247);
			labelFrontSideLevel.Name = Localization.ResourceLookup.lty(73256);
			labelFrontSideLevel.Size = new Size(216, 34);
			labelFrontSideLevel.TabIndex = 7;
			labelFrontSideLevel.Text = Localization.ResourceLookup.lty(73296);
			labelFrontSideLevel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// groupBoxBottomDrain
			// 
			tableLayoutPanelMain.SetColumnSpan(groupBoxBottomDrain, 5);
			groupBoxBottomDrain.Controls.Add(tableLayoutPanelBottomDrain);
			groupBoxBottomDrain.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxBottomDrain, "");
			helpProvider.SetHelpLink(groupBoxBottomDrain, "");
			helpProvider.SetHelpTitle(groupBoxBottomDrain, "");
			groupBoxBottomDrain.Location = new Point(357, 130);
			groupBoxBottomDrain.Margin = new Padding(3, 4, 3, 4);
			groupBoxBottomDrain.Name = Localization.ResourceLookup.lty(73362);
			groupBoxBottomDrain.Padding = new Padding(3, 4, 3, 4);
			groupBoxBottomDrain.Size = new Size(369, 113);
			groupBoxBottomDrain.TabIndex = 6;
			groupBoxBottomDrain.TabStop = false;
			groupBoxBottomDrain.Text = Localization.ResourceLookup.lty(73398);
			// 
			// tableLayoutPanelBottomDrain
			// 
			tableLayoutPanelBottomDrain.ColumnCount = 3;
			tableLayoutPanelBottomDrain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 62f));
			tableLayoutPanelBottomDrain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 38f));
			tableLayoutPanelBottomDrain.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelBottomDrain.Controls.Add(labelBotDrainSlope, 0, 0);
			tableLayoutPanelBottomDrain.Controls.Add(labelBotDrainDepth, 0, 1);
			tableLayoutPanelBottomDrain.Controls.Add(textBoxBotDrainDepth, 1, 1);
			tableLayoutPanelBottomDrain.Controls.Add(textBoxBotDrainSlope, 1, 0);
			tableLayoutPanelBottomDrain.Controls.Add(helpBotDrainSlope, 2, 0);
			tableLayoutPanelBottomDrain.Controls.Add(helpBotDrainDepth, 2, 1);
			tableLayoutPanelBottomDrain.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(tableLayoutPanelBottomDrain, "");
			helpProvider.SetHelpLink(tableLayoutPanelBottomDrain, "");
			helpProvider.SetHelpTitle(tableLayoutPanelBottomDrain, "");
			tableLayoutPanelBottomDrain.Location = new Point(3, 20);
			tableLayoutPanelBottomDrain.Name = Localization.ResourceLookup.lty(73442);
			tableLayoutPanelBottomDrain.RowCount = 3;
			tableLayoutPanelBottomDrain.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanelBottomDrain.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanelBottomDrain.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanelBottomDrain.Size = new Size(363, 89);
			tableLayoutPanelBottomDrain.TabIndex = 4;
			// 
			// labelBotDrainSlope
			// 
			labelBotDrainSlope.AutoSize = true;
			labelBotDrainSlope.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelBotDrainSlope, "");
			helpProvider.SetHelpLink(labelBotDrainSlope, Localization.ResourceLookup.lty(73480));
			helpProvider.SetHelpTitle(labelBotDrainSlope, "");
			labelBotDrainSlope.Location = new Point(3, 0);
			labelBotDrainSlope.Name = Localization.ResourceLookup.lty(73660);
			labelBotDrainSlope.Size = new Size(201, 29);
			labelBotDrainSlope.TabIndex = 0;
			labelBotDrainSlope.Text = Localization.ResourceLookup.lty(73704);
			labelBotDrainSlope.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// labelBotDrainDepth
			// 
			labelBotDrainDepth.AutoSize = true;
			labelBotDrainDepth.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelBotDrainDepth, "");
			helpProvider.SetHelpLink(labelBotDrainDepth, Localization.ResourceLookup.lty(73750));
			helpProvider.SetHelpTitle(labelBotDrainDepth, "");
			labelBotDrainDepth.Location = new Point(3, 29);
			labelBotDrainDepth.Name = Localization.ResourceLookup.lty(73930);
			labelBotDrainDepth.Size = new Size(201, 29);
			labelBotDrainDepth.TabIndex = 1;
			labelBotDrainDepth.Text = Localization.ResourceLookup.lty(73974);
			labelBotDrainDepth.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxBotDrainDepth
			// 
			textBoxBotDrainDepth.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxBotDrainDepth, "");
			helpProvider.SetHelpLink(textBoxBotDrainDepth, "");
			helpProvider.SetHelpTitle(textBoxBotDrainDepth, "");
			textBoxBotDrainDepth.Location = new Point(210, 33);
			textBoxBotDrainDepth.Margin = new Padding(3, 4, 3, 4);
			textBoxBotDrainDepth.Name = Localization.ResourceLookup.lty(74020);
			textBoxBotDrainDepth.Size = new Size(120, 23);
			textBoxBotDrainDepth.TabIndex = 3;
			textBoxBotDrainDepth.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// textBoxBotDrainSlope
			// 
			textBoxBotDrainSlope.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxBotDrainSlope, "");
			helpProvider.SetHelpLink(textBoxBotDrainSlope, "");
			helpProvider.SetHelpTitle(textBoxBotDrainSlope, "");
			textBoxBotDrainSlope.Location = new Point(210, 4);
			textBoxBotDrainSlope.Margin = new Padding(3, 4, 3, 4);
			textBoxBotDrainSlope.Name = Localization.ResourceLookup.lty(74064);
			textBoxBotDrainSlope.Size = new Size(120, 23);
			textBoxBotDrainSlope.TabIndex = 2;
			textBoxBotDrainSlope.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// helpBotDrainSlope
			// 
			helpBotDrainSlope.AutoSize = true;
			helpBotDrainSlope.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpBotDrainSlope, "");
			helpProvider.SetHelpLink(helpBotDrainSlope, Localization.ResourceLookup.lty(74108));
			helpProvider.SetHelpTitle(helpBotDrainSlope, "");
			helpBotDrainSlope.Location = new Point(336, 0);
			helpBotDrainSlope.Name = Localization.ResourceLookup.lty(74288);
			helpBotDrainSlope.Size = new Size(24, 29);
			helpBotDrainSlope.TabIndex = 4;
			helpBotDrainSlope.Text = Localization.ResourceLookup.lty(74340);
			helpBotDrainSlope.TextAlign = ContentAlignment.MiddleCenter;
			helpBotDrainSlope.Click += new EventHandler(_lbl_Click);
			// 
			// helpBotDrainDepth
			// 
			helpBotDrainDepth.AutoSize = true;
			helpBotDrainDepth.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpBotDrainDepth, "");
			helpProvider.SetHelpLink(helpBotDrainDepth, Localization.ResourceLookup.lty(74350));
			helpProvider.SetHelpTitle(helpBotDrainDepth, "");
			helpBotDrainDepth.Location = new Point(336, 29);
			helpBotDrainDepth.Name = Localization.ResourceLookup.lty(74530);
			helpBotDrainDepth.Size = new Size(24, 29);
			helpBotDrainDepth.TabIndex = 5;
			helpBotDrainDepth.Text = Localization.ResourceLookup.lty(74582);
			helpBotDrainDepth.TextAlign = ContentAlignment.MiddleCenter;
			helpBotDrainDepth.Click += new EventHandler(_lbl_Click);
			// 
			// groupBoxArrangements
			// 
			tableLayoutPanelMain.SetColumnSpan(groupBoxArrangements, 3);
			groupBoxArrangements.Controls.Add(tableLayoutPanelArrangements);
			groupBoxArrangements.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxArrangements, "");
			helpProvider.SetHelpLink(groupBoxArrangements, "");
			helpProvider.SetHelpTitle(groupBoxArrangements, "");
			groupBoxArrangements.Location = new Point(3, 130);
			groupBoxArrangements.Margin = new Padding(3, 4, 3, 4);
			groupBoxArrangements.Name = Localization.ResourceLookup.lty(74592);
			groupBoxArrangements.Padding = new Padding(3, 4, 3, 4);
			groupBoxArrangements.Size = new Size(348, 113);
			groupBoxArrangements.TabIndex = 5;
			groupBoxArrangements.TabStop = false;
			groupBoxArrangements.Text = Localization.ResourceLookup.lty(74624);
			// 
			// tableLayoutPanelArrangements
			// 
			tableLayoutPanelArrangements.ColumnCount = 2;
			tableLayoutPanelArrangements.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
			tableLayoutPanelArrangements.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelArrangements.Controls.Add(helpTwoSideApproach, 1, 2);
			tableLayoutPanelArrangements.Controls.Add(checkBoxTwoSideApproach, 0, 2);
			tableLayoutPanelArrangements.Controls.Add(checkBoxAircraftDisplay, 0, 0);
			tableLayoutPanelArrangements.Controls.Add(checkBoxWindProtection, 0, 1);
			tableLayoutPanelArrangements.Controls.Add(helpAircraftDisplay, 1, 0);
			tableLayoutPanelArrangements.Controls.Add(helpWindProtection, 1, 1);
			tableLayoutPanelArrangements.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(tableLayoutPanelArrangements, "");
			helpProvider.SetHelpLink(tableLayoutPanelArrangements, "");
			helpProvider.SetHelpTitle(tableLayoutPanelArrangements, "");
			tableLayoutPanelArrangements.Location = new Point(3, 20);
			tableLayoutPanelArrangements.Name = Localization.ResourceLookup.lty(74716);
			tableLayoutPanelArrangements.RowCount = 3;
			tableLayoutPanelArrangements.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanelArrangements.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanelArrangements.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanelArrangements.Size = new Size(342, 89);
			tableLayoutPanelArrangements.TabIndex = 2;
			// 
			// helpTwoSideApproach
			// 
			helpTwoSideApproach.AutoSize = true;
			helpTwoSideApproach.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpTwoSideApproach, "");
			helpProvider.SetHelpLink(helpTwoSideApproach, Localization.ResourceLookup.lty(74754));
			helpProvider.SetHelpTitle(helpTwoSideApproach, "");
			helpTwoSideApproach.Location = new Point(316, 58);
			helpTwoSideApproach.Name = Localization.ResourceLookup.lty(74930);
			helpTwoSideApproach.Size = new Size(23, 31);
			helpTwoSideApproach.TabIndex = 5;
			helpTwoSideApproach.Text = Localization.ResourceLookup.lty(74982);
			helpTwoSideApproach.TextAlign = ContentAlignment.MiddleCenter;
			helpTwoSideApproach.Click += new EventHandler(_lbl_Click);
			// 
			// checkBoxTwoSideApproach
			// 
			checkBoxTwoSideApproach.AutoSize = true;
			checkBoxTwoSideApproach.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxTwoSideApproach, "");
			helpProvider.SetHelpLink(checkBoxTwoSideApproach, Localization.ResourceLookup.lty(74992));
			helpProvider.SetHelpTitle(checkBoxTwoSideApproach, "");
			checkBoxTwoSideApproach.Location = new Point(3, 62);
			checkBoxTwoSideApproach.Margin = new Padding(3, 4, 3, 4);
			checkBoxTwoSideApproach.Name = Localization.ResourceLookup.lty(75168);
			checkBoxTwoSideApproach.Padding = new Padding(0, 0, 20, 0);
			checkBoxTwoSideApproach.Size = new Size(307, 23);
			checkBoxTwoSideApproach.TabIndex = 4;
			checkBoxTwoSideApproach.Text = Localization.ResourceLookup.lty(75212);
			checkBoxTwoSideApproach.UseVisualStyleBackColor = true;
			checkBoxTwoSideApproach.CheckedChanged += new EventHandler(_cbxTwoSideApproach_CheckedChanged);
			// 
			// checkBoxAircraftDisplay
			// 
			checkBoxAircraftDisplay.AutoSize = true;
			checkBoxAircraftDisplay.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxAircraftDisplay, "");
			helpProvider.SetHelpLink(checkBoxAircraftDisplay, Localization.ResourceLookup.lty(75276));
			helpProvider.SetHelpTitle(checkBoxAircraftDisplay, "");
			checkBoxAircraftDisplay.Location = new Point(3, 4);
			checkBoxAircraftDisplay.Margin = new Padding(3, 4, 3, 4);
			checkBoxAircraftDisplay.Name = Localization.ResourceLookup.lty(75452);
			checkBoxAircraftDisplay.Size = new Size(307, 21);
			checkBoxAircraftDisplay.TabIndex = 0;
			checkBoxAircraftDisplay.Text = Localization.ResourceLookup.lty(75496);
			checkBoxAircraftDisplay.UseVisualStyleBackColor = true;
			checkBoxAircraftDisplay.CheckedChanged += new EventHandler(_rb_CheckedChanged);
			// 
			// checkBoxWindProtection
			// 
			checkBoxWindProtection.AutoSize = true;
			checkBoxWindProtection.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxWindProtection, "");
			helpProvider.SetHelpLink(checkBoxWindProtection, Localization.ResourceLookup.lty(75534));
			helpProvider.SetHelpTitle(checkBoxWindProtection, "");
			checkBoxWindProtection.Location = new Point(3, 33);
			checkBoxWindProtection.Margin = new Padding(3, 4, 3, 4);
			checkBoxWindProtection.Name = Localization.ResourceLookup.lty(75710);
			checkBoxWindProtection.Padding = new Padding(0, 0, 20, 0);
			checkBoxWindProtection.Size = new Size(307, 21);
			checkBoxWindProtection.TabIndex = 1;
			checkBoxWindProtection.Text = Localization.ResourceLookup.lty(75750);
			checkBoxWindProtection.UseVisualStyleBackColor = true;
			checkBoxWindProtection.CheckedChanged += new EventHandler(_cbxWindProtection_CheckedChanged);
			// 
			// helpAircraftDisplay
			// 
			helpAircraftDisplay.AutoSize = true;
			helpAircraftDisplay.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpAircraftDisplay, "");
			helpProvider.SetHelpLink(helpAircraftDisplay, Localization.ResourceLookup.lty(75806));
			helpProvider.SetHelpTitle(helpAircraftDisplay, "");
			helpAircraftDisplay.Location = new Point(316, 0);
			helpAircraftDisplay.Name = Localization.ResourceLookup.lty(75982);
			helpAircraftDisplay.Size = new Size(23, 29);
			helpAircraftDisplay.TabIndex = 2;
			helpAircraftDisplay.Text = Localization.ResourceLookup.lty(76034);
			helpAircraftDisplay.TextAlign = ContentAlignment.MiddleCenter;
			helpAircraftDisplay.Click += new EventHandler(_lbl_Click);
			// 
			// helpWindProtection
			// 
			helpWindProtection.AutoSize = true;
			helpWindProtection.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpWindProtection, "");
			helpProvider.SetHelpLink(helpWindProtection, Localization.ResourceLookup.lty(76044));
			helpProvider.SetHelpTitle(helpWindProtection, "");
			helpWindProtection.Location = new Point(316, 29);
			helpWindProtection.Name = Localization.ResourceLookup.lty(76220);
			helpWindProtection.Size = new Size(23, 29);
			helpWindProtection.TabIndex = 3;
			helpWindProtection.Text = Localization.ResourceLookup.lty(76268);
			helpWindProtection.TextAlign = ContentAlignment.MiddleCenter;
			helpWindProtection.Click += new EventHandler(_lbl_Click);
			// 
			// textBoxOutDitchSlope
			// 
			textBoxOutDitchSlope.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxOutDitchSlope, "");
			helpProvider.SetHelpLink(textBoxOutDitchSlope, "");
			helpProvider.SetHelpTitle(textBoxOutDitchSlope, "");
			textBoxOutDitchSlope.Location = new Point(598, 97);
			textBoxOutDitchSlope.Margin = new Padding(3, 4, 3, 4);
			textBoxOutDitchSlope.Name = Localization.ResourceLookup.lty(76278);
			textBoxOutDitchSlope.Size = new Size(97, 23);
			textBoxOutDitchSlope.TabIndex = 4;
			textBoxOutDitchSlope.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// labelOutDitchSlope
			// 
			labelOutDitchSlope.AutoSize = true;
			tableLayoutPanelMain.SetColumnSpan(labelOutDitchSlope, 3);
			labelOutDitchSlope.Dock = DockStyle.Right;
			helpProvider.SetHelpDescription(labelOutDitchSlope, "");
			helpProvider.SetHelpLink(labelOutDitchSlope, Localization.ResourceLookup.lty(76326));
			helpProvider.SetHelpTitle(labelOutDitchSlope, "");
			labelOutDitchSlope.Location = new Point(371, 92);
			labelOutDitchSlope.Name = Localization.ResourceLookup.lty(76494);
			labelOutDitchSlope.Size = new Size(221, 34);
			labelOutDitchSlope.TabIndex = 3;
			labelOutDitchSlope.Text = Localization.ResourceLookup.lty(76542);
			labelOutDitchSlope.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// textBoxDescLength
			// 
			textBoxDescLength.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			helpProvider.SetHelpDescription(textBoxDescLength, "");
			helpProvider.SetHelpLink(textBoxDescLength, "");
			helpProvider.SetHelpTitle(textBoxDescLength, "");
			textBoxDescLength.Location = new Point(225, 97);
			textBoxDescLength.Margin = new Padding(3, 4, 3, 4);
			textBoxDescLength.Name = Localization.ResourceLookup.lty(76608);
			textBoxDescLength.Size = new Size(97, 23);
			textBoxDescLength.TabIndex = 2;
			textBoxDescLength.TextChanged += new EventHandler(_tbx_TextChanged);
			// 
			// labelDescLength
			// 
			labelDescLength.AutoSize = true;
			labelDescLength.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(labelDescLength, "");
			helpProvider.SetHelpLink(labelDescLength, Localization.ResourceLookup.lty(76644));
			helpProvider.SetHelpTitle(labelDescLength, "");
			labelDescLength.Location = new Point(3, 92);
			labelDescLength.Name = Localization.ResourceLookup.lty(76822);
			labelDescLength.Size = new Size(216, 34);
			labelDescLength.TabIndex = 1;
			labelDescLength.Text = Localization.ResourceLookup.lty(76858);
			labelDescLength.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// groupBoxDrainage
			// 
			tableLayoutPanelMain.SetColumnSpan(groupBoxDrainage, 8);
			groupBoxDrainage.Controls.Add(tableLayoutPanelDrainage);
			groupBoxDrainage.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(groupBoxDrainage, "");
			helpProvider.SetHelpLink(groupBoxDrainage, "");
			helpProvider.SetHelpTitle(groupBoxDrainage, "");
			groupBoxDrainage.Location = new Point(3, 4);
			groupBoxDrainage.Margin = new Padding(3, 4, 3, 4);
			groupBoxDrainage.Name = Localization.ResourceLookup.lty(76912);
			groupBoxDrainage.Padding = new Padding(3, 4, 3, 4);
			groupBoxDrainage.Size = new Size(723, 84);
			groupBoxDrainage.TabIndex = 0;
			groupBoxDrainage.TabStop = false;
			groupBoxDrainage.Text = Localization.ResourceLookup.lty(76944);
			// 
			// tableLayoutPanelDrainage
			// 
			tableLayoutPanelDrainage.ColumnCount = 6;
			tableLayoutPanelDrainage.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelDrainage.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelDrainage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanelDrainage.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelDrainage.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanelDrainage.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelDrainage.Controls.Add(checkBoxAngleDitches, 0, 0);
			tableLayoutPanelDrainage.Controls.Add(checkBoxCurveDitches, 0, 1);
			tableLayoutPanelDrainage.Controls.Add(checkBoxHydromech, 3, 0);
			tableLayoutPanelDrainage.Controls.Add(helpAngleDitches, 1, 0);
			tableLayoutPanelDrainage.Controls.Add(helpCurveDitches, 1, 1);
			tableLayoutPanelDrainage.Controls.Add(helpHydromech, 5, 0);
			tableLayoutPanelDrainage.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(tableLayoutPanelDrainage, "");
			helpProvider.SetHelpLink(tableLayoutPanelDrainage, "");
			helpProvider.SetHelpTitle(tableLayoutPanelDrainage, "");
			tableLayoutPanelDrainage.Location = new Point(3, 20);
			tableLayoutPanelDrainage.Name = Localization.ResourceLookup.lty(76976);
			tableLayoutPanelDrainage.RowCount = 2;
			tableLayoutPanelDrainage.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanelDrainage.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanelDrainage.Size = new Size(717, 60);
			tableLayoutPanelDrainage.TabIndex = 4;
			// 
			// checkBoxAngleDitches
			// 
			checkBoxAngleDitches.AutoSize = true;
			checkBoxAngleDitches.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxAngleDitches, "");
			helpProvider.SetHelpLink(checkBoxAngleDitches, Localization.ResourceLookup.lty(77014));
			helpProvider.SetHelpTitle(checkBoxAngleDitches, "");
			checkBoxAngleDitches.Location = new Point(3, 4);
			checkBoxAngleDitches.Margin = new Padding(3, 4, 3, 4);
			checkBoxAngleDitches.Name = Localization.ResourceLookup.lty(77190);
			checkBoxAngleDitches.Size = new Size(215, 22);
			checkBoxAngleDitches.TabIndex = 0;
			checkBoxAngleDitches.Text = Localization.ResourceLookup.lty(77214);
			checkBoxAngleDitches.UseVisualStyleBackColor = true;
			checkBoxAngleDitches.CheckedChanged += new EventHandler(_cbx_CheckedChanged);
			// 
			// checkBoxCurveDitches
			// 
			checkBoxCurveDitches.AutoSize = true;
			checkBoxCurveDitches.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxCurveDitches, "");
			helpProvider.SetHelpLink(checkBoxCurveDitches, Localization.ResourceLookup.lty(77234));
			helpProvider.SetHelpTitle(checkBoxCurveDitches, "");
			checkBoxCurveDitches.Location = new Point(3, 34);
			checkBoxCurveDitches.Margin = new Padding(3, 4, 3, 4);
			checkBoxCurveDitches.Name = Localization.ResourceLookup.lty(77410);
			checkBoxCurveDitches.Size = new Size(215, 22);
			checkBoxCurveDitches.TabIndex = 1;
			checkBoxCurveDitches.Text = Localization.ResourceLookup.lty(77430);
			checkBoxCurveDitches.UseVisualStyleBackColor = true;
			checkBoxCurveDitches.CheckedChanged += new EventHandler(_cbx_CheckedChanged);
			// 
			// checkBoxHydromech
			// 
			checkBoxHydromech.AutoSize = true;
			checkBoxHydromech.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxHydromech, "");
			helpProvider.SetHelpLink(checkBoxHydromech, Localization.ResourceLookup.lty(77490));
			helpProvider.SetHelpTitle(checkBoxHydromech, "");
			checkBoxHydromech.Location = new Point(354, 4);
			checkBoxHydromech.Margin = new Padding(3, 4, 3, 4);
			checkBoxHydromech.Name = Localization.ResourceLookup.lty(77666);
			checkBoxHydromech.Size = new Size(229, 22);
			checkBoxHydromech.TabIndex = 3;
			checkBoxHydromech.Text = Localization.ResourceLookup.lty(77694);
			checkBoxHydromech.UseVisualStyleBackColor = true;
			checkBoxHydromech.CheckedChanged += new EventHandler(_cbx_CheckedChanged);
			// 
			// helpAngleDitches
			// 
			helpAngleDitches.AutoSize = true;
			helpAngleDitches.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpAngleDitches, "");
			helpProvider.SetHelpLink(helpAngleDitches, Localization.ResourceLookup.lty(77758));
			helpProvider.SetHelpTitle(helpAngleDitches, "");
			helpAngleDitches.Location = new Point(224, 0);
			helpAngleDitches.Name = Localization.ResourceLookup.lty(77934);
			helpAngleDitches.Size = new Size(23, 30);
			helpAngleDitches.TabIndex = 4;
			helpAngleDitches.Text = Localization.ResourceLookup.lty(77966);
			helpAngleDitches.TextAlign = ContentAlignment.MiddleCenter;
			helpAngleDitches.Click += new EventHandler(_lbl_Click);
			// 
			// helpCurveDitches
			// 
			helpCurveDitches.AutoSize = true;
			helpCurveDitches.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpCurveDitches, "");
			helpProvider.SetHelpLink(helpCurveDitches, Localization.ResourceLookup.lty(77976));
			helpProvider.SetHelpTitle(helpCurveDitches, "");
			helpCurveDitches.Location = new Point(224, 30);
			helpCurveDitches.Name = Localization.ResourceLookup.lty(78152);
			helpCurveDitches.Size = new Size(23, 30);
			helpCurveDitches.TabIndex = 5;
			helpCurveDitches.Text = Localization.ResourceLookup.lty(78180);
			helpCurveDitches.TextAlign = ContentAlignment.MiddleCenter;
			helpCurveDitches.Click += new EventHandler(_lbl_Click);
			// 
			// helpHydromech
			// 
			helpHydromech.AutoSize = true;
			helpHydromech.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpHydromech, "");
			helpProvider.SetHelpLink(helpHydromech, Localization.ResourceLookup.lty(78190));
			helpProvider.SetHelpTitle(helpHydromech, "");
			helpHydromech.Location = new Point(690, 0);
			helpHydromech.Name = Localization.ResourceLookup.lty(78366);
			helpHydromech.Size = new Size(24, 30);
			helpHydromech.TabIndex = 7;
			helpHydromech.Text = Localization.ResourceLookup.lty(78402);
			helpHydromech.TextAlign = ContentAlignment.MiddleCenter;
			helpHydromech.Click += new EventHandler(_lbl_Click);
			// 
			// tableLayoutPanelMain
			// 
			tableLayoutPanelMain.ColumnCount = 8;
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23f));
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 6f));
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 37f));
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 11f));
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 23f));
			tableLayoutPanelMain.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanelMain.Controls.Add(helpTwoSideExit, 6, 5);
			tableLayoutPanelMain.Controls.Add(groupBoxDrainage, 0, 0);
			tableLayoutPanelMain.Controls.Add(groupBoxBanks, 0, 7);
			tableLayoutPanelMain.Controls.Add(labelDescLength, 0, 1);
			tableLayoutPanelMain.Controls.Add(textBoxDescLength, 1, 1);
			tableLayoutPanelMain.Controls.Add(labelOutDitchSlope, 3, 1);
			tableLayoutPanelMain.Controls.Add(textBoxRoadHeight, 6, 4);
			tableLayoutPanelMain.Controls.Add(textBoxOutDitchSlope, 6, 1);
			tableLayoutPanelMain.Controls.Add(labelRoadHeight, 4, 4);
			tableLayoutPanelMain.Controls.Add(groupBoxArrangements, 0, 2);
			tableLayoutPanelMain.Controls.Add(comboBoxCrossRoadSydle, 1, 5);
			tableLayoutPanelMain.Controls.Add(groupBoxBottomDrain, 3, 2);
			tableLayoutPanelMain.Controls.Add(labelCrossRoad, 0, 5);
			tableLayoutPanelMain.Controls.Add(labelFrontSideLevel, 0, 3);
			tableLayoutPanelMain.Controls.Add(textBoxFrontSideLevel, 1, 3);
			tableLayoutPanelMain.Controls.Add(labelRoadLevel, 0, 4);
			tableLayoutPanelMain.Controls.Add(labelBackSideLevel, 4, 3);
			tableLayoutPanelMain.Controls.Add(textBoxBackSideLevel, 6, 3);
			tableLayoutPanelMain.Controls.Add(textBoxRoadLevel, 1, 4);
			tableLayoutPanelMain.Controls.Add(helpDescLength, 2, 1);
			tableLayoutPanelMain.Controls.Add(helpOutDitchSlope, 7, 1);
			tableLayoutPanelMain.Controls.Add(helpFrontSideLevel, 2, 3);
			tableLayoutPanelMain.Controls.Add(helpBackSideLevel, 7, 3);
			tableLayoutPanelMain.Controls.Add(helpRoadLevel, 2, 4);
			tableLayoutPanelMain.Controls.Add(helpCrossRoad, 2, 5);
			tableLayoutPanelMain.Controls.Add(helpRoadHeight, 7, 4);
			tableLayoutPanelMain.Controls.Add(checkBoxBanks, 0, 6);
			tableLayoutPanelMain.Controls.Add(checkBoxTwoSideExit, 4, 5);
			tableLayoutPanelMain.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(tableLayoutPanelMain, "");
			helpProvider.SetHelpLink(tableLayoutPanelMain, "");
			helpProvider.SetHelpTitle(tableLayoutPanelMain, "");
			tableLayoutPanelMain.Location = new Point(0, 0);
			tableLayoutPanelMain.Name = Localization.ResourceLookup.lty(78412);
			tableLayoutPanelMain.RowCount = 9;
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 19f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 7f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 19f));
			tableLayoutPanelMain.RowStyles.Add(new RowStyle(SizeType.Percent, 2f));
			tableLayoutPanelMain.Size = new Size(729, 486);
			tableLayoutPanelMain.TabIndex = 20;
			// 
			// helpTwoSideExit
			// 
			helpTwoSideExit.AutoSize = true;
			helpTwoSideExit.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpTwoSideExit, "");
			helpProvider.SetHelpLink(helpTwoSideExit, Localization.ResourceLookup.lty(78450));
			helpProvider.SetHelpTitle(helpTwoSideExit, "");
			helpTwoSideExit.Location = new Point(701, 315);
			helpTwoSideExit.Name = Localization.ResourceLookup.lty(78642);
			helpTwoSideExit.Size = new Size(25, 34);
			helpTwoSideExit.TabIndex = 29;
			helpTwoSideExit.Text = Localization.ResourceLookup.lty(78670);
			helpTwoSideExit.TextAlign = ContentAlignment.MiddleCenter;
			helpTwoSideExit.Click += new EventHandler(_lbl_Click);
			// 
			// helpDescLength
			// 
			helpDescLength.AutoSize = true;
			helpDescLength.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpDescLength, "");
			helpProvider.SetHelpLink(helpDescLength, Localization.ResourceLookup.lty(78680));
			helpProvider.SetHelpTitle(helpDescLength, "");
			helpDescLength.Location = new Point(328, 92);
			helpDescLength.Name = Localization.ResourceLookup.lty(78858);
			helpDescLength.Size = new Size(23, 34);
			helpDescLength.TabIndex = 20;
			helpDescLength.Text = Localization.ResourceLookup.lty(78902);
			helpDescLength.TextAlign = ContentAlignment.MiddleCenter;
			helpDescLength.Click += new EventHandler(_lbl_Click);
			// 
			// helpOutDitchSlope
			// 
			helpOutDitchSlope.AutoSize = true;
			helpOutDitchSlope.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpOutDitchSlope, "");
			helpProvider.SetHelpLink(helpOutDitchSlope, Localization.ResourceLookup.lty(78912));
			helpProvider.SetHelpTitle(helpOutDitchSlope, "");
			helpOutDitchSlope.Location = new Point(701, 92);
			helpOutDitchSlope.Name = Localization.ResourceLookup.lty(79080);
			helpOutDitchSlope.Size = new Size(25, 34);
			helpOutDitchSlope.TabIndex = 21;
			helpOutDitchSlope.Text = Localization.ResourceLookup.lty(79136);
			helpOutDitchSlope.TextAlign = ContentAlignment.MiddleCenter;
			helpOutDitchSlope.Click += new EventHandler(_lbl_Click);
			// 
			// helpFrontSideLevel
			// 
			helpFrontSideLevel.AutoSize = true;
			helpFrontSideLevel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpFrontSideLevel, "");
			helpProvider.SetHelpLink(helpFrontSideLevel, Localization.ResourceLookup.lty(79146));
			helpProvider.SetHelpTitle(helpFrontSideLevel, "");
			helpFrontSideLevel.Location = new Point(328, 247);
			helpFrontSideLevel.Name = Localization.ResourceLookup.lty(79316);
			helpFrontSideLevel.Size = new Size(23, 34);
			helpFrontSideLevel.TabIndex = 22;
			helpFrontSideLevel.Text = Localization.ResourceLookup.lty(79364);
			helpFrontSideLevel.TextAlign = ContentAlignment.MiddleCenter;
			helpFrontSideLevel.Click += new EventHandler(_lbl_Click);
			// 
			// helpBackSideLevel
			// 
			helpBackSideLevel.AutoSize = true;
			helpBackSideLevel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpBackSideLevel, "");
			helpProvider.SetHelpLink(helpBackSideLevel, Localization.ResourceLookup.lty(79374));
			helpProvider.SetHelpTitle(helpBackSideLevel, "");
			helpBackSideLevel.Location = new Point(701, 247);
			helpBackSideLevel.Name = Localization.ResourceLookup.lty(79548);
			helpBackSideLevel.Size = new Size(25, 34);
			helpBackSideLevel.TabIndex = 23;
			helpBackSideLevel.Text = Localization.ResourceLookup.lty(79582);
			helpBackSideLevel.TextAlign = ContentAlignment.MiddleCenter;
			helpBackSideLevel.Click += new EventHandler(_lbl_Click);
			// 
			// helpRoadLevel
			// 
			helpRoadLevel.AutoSize = true;
			helpRoadLevel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpRoadLevel, "");
			helpProvider.SetHelpLink(helpRoadLevel, Localization.ResourceLookup.lty(79592));
			helpProvider.SetHelpTitle(helpRoadLevel, "");
			helpRoadLevel.Location = new Point(328, 281);
			helpRoadLevel.Name = Localization.ResourceLookup.lty(79760);
			helpRoadLevel.Size = new Size(23, 34);
			helpRoadLevel.TabIndex = 24;
			helpRoadLevel.Text = Localization.ResourceLookup.lty(79808);
			helpRoadLevel.TextAlign = ContentAlignment.MiddleCenter;
			helpRoadLevel.Click += new EventHandler(_lbl_Click);
			// 
			// helpCrossRoad
			// 
			helpCrossRoad.AutoSize = true;
			helpCrossRoad.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpCrossRoad, "");
			helpProvider.SetHelpLink(helpCrossRoad, Localization.ResourceLookup.lty(79818));
			helpProvider.SetHelpTitle(helpCrossRoad, "");
			helpCrossRoad.Location = new Point(328, 315);
			helpCrossRoad.Name = Localization.ResourceLookup.lty(79990);
			helpCrossRoad.Size = new Size(23, 34);
			helpCrossRoad.TabIndex = 25;
			helpCrossRoad.Text = Localization.ResourceLookup.lty(80024);
			helpCrossRoad.TextAlign = ContentAlignment.MiddleCenter;
			helpCrossRoad.Click += new EventHandler(_lbl_Click);
			// 
			// helpRoadHeight
			// 
			helpRoadHeight.AutoSize = true;
			helpRoadHeight.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(helpRoadHeight, "");
			helpProvider.SetHelpLink(helpRoadHeight, Localization.ResourceLookup.lty(80034));
			helpProvider.SetHelpTitle(helpRoadHeight, "");
			helpRoadHeight.Location = new Point(701, 281);
			helpRoadHeight.Name = Localization.ResourceLookup.lty(80210);
			helpRoadHeight.Size = new Size(25, 34);
			helpRoadHeight.TabIndex = 26;
			helpRoadHeight.Text = Localization.ResourceLookup.lty(80258);
			helpRoadHeight.TextAlign = ContentAlignment.MiddleCenter;
			helpRoadHeight.Click += new EventHandler(_lbl_Click);
			// 
			// checkBoxBanks
			// 
			checkBoxBanks.AutoSize = true;
			tableLayoutPanelMain.SetColumnSpan(checkBoxBanks, 8);
			checkBoxBanks.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(checkBoxBanks, "");
			helpProvider.SetHelpLink(checkBoxBanks, "");
			helpProvider.SetHelpTitle(checkBoxBanks, "");
			checkBoxBanks.Location = new Point(3, 352);
			checkBoxBanks.Name = Localization.ResourceLookup.lty(80268);
			checkBoxBanks.Size = new Size(723, 28);
			checkBoxBanks.TabIndex = 27;
			checkBoxBanks.Text = Localization.ResourceLookup.lty(80336);
			checkBoxBanks.UseVisualStyleBackColor = true;
			checkBoxBanks.CheckedChanged += new EventHandler(_cbx_CheckedChanged);
			// 
			// checkBoxTwoSideExit
			// 
			checkBoxTwoSideExit.AutoSize = true;
			tableLayoutPanelMain.SetColumnSpan(checkBoxTwoSideExit, 3);
			checkBoxTwoSideExit.Dock = DockStyle.Right;
			helpProvider.SetHelpDescription(checkBoxTwoSideExit, "");
			helpProvider.SetHelpLink(checkBoxTwoSideExit, Localization.ResourceLookup.lty(80512));
			helpProvider.SetHelpTitle(checkBoxTwoSideExit, "");
			checkBoxTwoSideExit.Location = new Point(406, 318);
			checkBoxTwoSideExit.Name = Localization.ResourceLookup.lty(80704);
			checkBoxTwoSideExit.Size = new Size(289, 28);
			checkBoxTwoSideExit.TabIndex = 28;
			checkBoxTwoSideExit.Text = Localization.ResourceLookup.lty(80732);
			checkBoxTwoSideExit.UseVisualStyleBackColor = true;
			checkBoxTwoSideExit.CheckedChanged += new EventHandler(_cbxTwoSideExit_CheckedChanged);
			// 
			// helpProvider
			// 
			helpProvider.BasePath = "";
			// 
			// GeneralCalculationPage
			// 
			AutoScaleDimensions = new SizeF(96f, 96f);
			AutoScaleMode = AutoScaleMode.Dpi;
			Controls.Add(tableLayoutPanelMain);
			helpProvider.SetHelpDescription(this, "");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			Name = Localization.ResourceLookup.lty(80814);
			Size = new Size(729, 486);
			groupBoxBanks.ResumeLayout(false);
			tableLayoutPanelBanks.ResumeLayout(false);
			tableLayoutPanelBanks.PerformLayout();
			groupBoxBottomDrain.ResumeLayout(false);
			tableLayoutPanelBottomDrain.ResumeLayout(false);
			tableLayoutPanelBottomDrain.PerformLayout();
			groupBoxArrangements.ResumeLayout(false);
			tableLayoutPanelArrangements.ResumeLayout(false);
			tableLayoutPanelArrangements.PerformLayout();
			groupBoxDrainage.ResumeLayout(false);
			tableLayoutPanelDrainage.ResumeLayout(false);
			tableLayoutPanelDrainage.PerformLayout();
			tableLayoutPanelMain.ResumeLayout(false);
			tableLayoutPanelMain.PerformLayout();
			ResumeLayout(false);
		}

	}
}
