/*
 * Edits drainage settings for a calculation session on a WinForms page. DoInit reads the settings
 * from the session's general calculation into check boxes, text boxes and a combo box. DoCommit
 * writes them back and invalidates the session. Change handlers set a shared modified flag, and
 * the drainage check boxes also enable or disable the dependent inputs through
 * UpdateControlStates. InitializeComponent must run first, because every other member reads the
 * controls it creates.
 */
using Localization;
using RoadBed.FoundationClasses;

namespace Formation.Dialogs;

/// <summary>
/// The base class receives the session as a CalculationDocument, and GetDocument later hands it
/// back. DoInit and DoCommit do nothing when it is not a CalculationSession.
/// </summary>
internal class DrainageOptionsPage : Forms.ManagedForm
{
	/// <summary>
	/// Records edits made through check boxes, the combo box and text boxes since the last DoInit
	/// or DoSetModified. DoGetModified ORs it with the base class's text box tracking.
	/// </summary>
	private bool modified;

	private System.ComponentModel.IContainer components;

	private System.Windows.Forms.GroupBox bottomGroupBox;

	private System.Windows.Forms.TextBox bottomRow2TextBox;

	private System.Windows.Forms.Label bottomRow2Label;

	private System.Windows.Forms.TextBox bottomRightTextBox;

	private System.Windows.Forms.Label bottomRightLabel;

	private System.Windows.Forms.TextBox bottomRow1TextBox;

	private System.Windows.Forms.Label bottomRow1Label;

	private System.Windows.Forms.TextBox rightRow5TextBox;

	private System.Windows.Forms.Label rightRow5Label;

	private System.Windows.Forms.ComboBox crossRoadComboBox;

	private System.Windows.Forms.Label crossRoadLabel;

	private System.Windows.Forms.TextBox row4TextBox;

	private System.Windows.Forms.Label row4Label;

	private System.Windows.Forms.TextBox rightRow3TextBox;

	private System.Windows.Forms.Label rightRow3Label;

	private System.Windows.Forms.TextBox leftRow3TextBox;

	private System.Windows.Forms.Label leftRow3Label;

	private System.Windows.Forms.GroupBox sideGroupBox;

	private System.Windows.Forms.TextBox sideRow2TextBox;

	private System.Windows.Forms.Label sideRow2Label;

	private System.Windows.Forms.TextBox sideRow1TextBox;

	private System.Windows.Forms.Label sideRow1Label;

	private System.Windows.Forms.GroupBox arrangementsGroupBox;

	private System.Windows.Forms.CheckBox rightUnsignedCheckBox;

	private System.Windows.Forms.CheckBox leftUnsignedCheckBox;

	private System.Windows.Forms.TextBox rightRow1TextBox;

	private System.Windows.Forms.Label rightRow1Label;

	private System.Windows.Forms.TextBox leftRow1TextBox;

	private System.Windows.Forms.Label leftRow1Label;

	private System.Windows.Forms.GroupBox drainageGroupBox;

	private System.Windows.Forms.CheckBox longInCheckBox;

	private System.Windows.Forms.CheckBox longOutCheckBox;

	private System.Windows.Forms.CheckBox leftInCheckBox;

	private System.Windows.Forms.CheckBox rightInCheckBox;

	private System.Windows.Forms.TableLayoutPanel mainTable;

	private System.Windows.Forms.TableLayoutPanel bottomTable;

	private System.Windows.Forms.TableLayoutPanel drainageTable;

	private System.Windows.Forms.TableLayoutPanel arrangementsTable;

	private System.Windows.Forms.TableLayoutPanel sideTable;

	/// <summary>
	/// Holds a help title, description and link for each control. OnHelpLabelClick asks it to open
	/// the link of the clicked label.
	/// </summary>
	private HelpTooltips.HelpProvider helpProvider;

	private fq.ClickableLabel rightInHelpLabel;

	private fq.ClickableLabel leftInHelpLabel;

	private fq.ClickableLabel longOutHelpLabel;

	private fq.ClickableLabel longInHelpLabel;

	private fq.ClickableLabel leftUnsignedHelpLabel;

	private fq.ClickableLabel rightUnsignedHelpLabel;

	private fq.ClickableLabel sideRow1HelpLabel;

	private fq.ClickableLabel sideRow2HelpLabel;

	private fq.ClickableLabel leftRow1HelpLabel;

	private fq.ClickableLabel rightRow1HelpLabel;

	private fq.ClickableLabel leftRow3HelpLabel;

	private fq.ClickableLabel rightRow3HelpLabel;

	private fq.ClickableLabel row4HelpLabel;

	private fq.ClickableLabel crossRoadHelpLabel;

	private fq.ClickableLabel rightRow5HelpLabel;

	private fq.ClickableLabel bottomRow1HelpLabel;

	private fq.ClickableLabel bottomRightHelpLabel;

	private fq.ClickableLabel bottomRow2HelpLabel;

	/// <summary>
	/// Trigger runs before InitializeComponent, so it happens before any control is created. The
	/// fields are reset before the controls exist. No values are loaded here; that waits for
	/// DoInit.
	/// </summary>
	public DrainageOptionsPage(Calculations.Sessions.CalculationSession session)
		: base((Documents.CalculationDocument)session)
	{
		Bootstrap.TypeInitializer.Trigger();
		modified = false;
		components = null;
		InitializeComponent();
	}

	/// <summary>
	/// Derives editability from the four drainage check boxes. Each label's Enabled is computed,
	/// and its text box is made ReadOnly when that label is disabled. For example, with only longIn
	/// checked, leftRow1 and row4 stay editable. The right, side, row3, cross road, row5 and bottom
	/// inputs are locked, because none of their conditions include longIn. Read-only boxes keep
	/// their text, and DoCommit still saves it.
	/// </summary>
	private void UpdateControlStates()
	{
		leftRow1Label.Enabled = rightInCheckBox.Checked || longInCheckBox.Checked || longOutCheckBox.Checked || leftInCheckBox.Checked;
		leftRow1TextBox.ReadOnly = !leftRow1Label.Enabled;
		rightRow1Label.Enabled = rightInCheckBox.Checked || leftInCheckBox.Checked;
		rightRow1TextBox.ReadOnly = !rightRow1Label.Enabled;
		// Check boxes and the combo box have no ReadOnly property, so they are gated through
		// Enabled. Only rightIn unlocks them.
		leftUnsignedCheckBox.Enabled = rightInCheckBox.Checked;
		rightUnsignedCheckBox.Enabled = rightInCheckBox.Checked;
		sideRow1Label.Enabled = rightInCheckBox.Checked || longOutCheckBox.Checked || leftInCheckBox.Checked;
		sideRow1TextBox.ReadOnly = !sideRow1Label.Enabled;
		sideRow2Label.Enabled = rightInCheckBox.Checked || longOutCheckBox.Checked || leftInCheckBox.Checked;
		sideRow2TextBox.ReadOnly = !sideRow2Label.Enabled;
		leftRow3Label.Enabled = rightInCheckBox.Checked || longOutCheckBox.Checked || leftInCheckBox.Checked;
		leftRow3TextBox.ReadOnly = !leftRow3Label.Enabled;
		rightRow3Label.Enabled = rightInCheckBox.Checked || longOutCheckBox.Checked || leftInCheckBox.Checked;
		rightRow3TextBox.ReadOnly = !rightRow3Label.Enabled;
		row4Label.Enabled = rightInCheckBox.Checked || longInCheckBox.Checked || longOutCheckBox.Checked || leftInCheckBox.Checked;
		row4TextBox.ReadOnly = !row4Label.Enabled;
		crossRoadLabel.Enabled = rightInCheckBox.Checked;
		crossRoadComboBox.Enabled = rightInCheckBox.Checked;
		rightRow5Label.Enabled = rightInCheckBox.Checked || leftInCheckBox.Checked;
		rightRow5TextBox.ReadOnly = !rightRow5Label.Enabled;
		bottomRow1Label.Enabled = leftInCheckBox.Checked;
		bottomRow1TextBox.ReadOnly = !bottomRow1Label.Enabled;
		bottomRow2Label.Enabled = leftInCheckBox.Checked;
		bottomRow2TextBox.ReadOnly = !bottomRow2Label.Enabled;
		bottomRightLabel.Enabled = leftInCheckBox.Checked;
		bottomRightTextBox.ReadOnly = !leftInCheckBox.Checked;
	}

	/// <summary>
	/// Returns false and writes nothing when the document is not a CalculationSession or has no
	/// general calculation. Otherwise it writes every field, invalidates the session and returns
	/// true. Flag sets are always appended, even when empty. Numeric boxes and the combo box either
	/// append a value or call RemoveValue, depending on whether they hold usable input.
	/// </summary>
	protected override bool DoCommit()
	{
		Calculations.Sessions.CalculationSession session = GetDocument() as Calculations.Sessions.CalculationSession;
		if (session != null)
		{
			RoadBed.Calculations.General.GeneralCalculation generalCalculation = LayerSolver.PavementUtilities.GetGeneralCalculation(session);
			if (generalCalculation != null)
			{
				// Starts from the zero value and ORs in one flag per checked box. For example,
				// rightIn plus leftIn gives RightIn | LeftIn, and no boxes checked stores the zero
				// value.
				RoadBed.Calculations.General.DrainageType drainageType = default;
				if (longInCheckBox.Checked)
				{
					drainageType |= RoadBed.Calculations.General.DrainageType.LongIn;
				}
				if (rightInCheckBox.Checked)
				{
					drainageType |= RoadBed.Calculations.General.DrainageType.RightIn;
				}
				if (longOutCheckBox.Checked)
				{
					drainageType |= RoadBed.Calculations.General.DrainageType.LongOut;
				}
				if (leftInCheckBox.Checked)
				{
					drainageType |= RoadBed.Calculations.General.DrainageType.LeftIn;
				}
				generalCalculation.AppendValue(ResourceLookup.lty(394790), drainageType);
				// The same pattern repeats for every numeric box. Text that TryStrToFloat accepts
				// is appended, and anything else, including an empty box, leads to RemoveValue.
				// The single result variable is reused for each box.
				if (ValueConverter.TryStrToFloat(leftRow1TextBox.Text, out var result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(394820), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(394854));
				}
				if (ValueConverter.TryStrToFloat(rightRow1TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(394888), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(394936));
				}
				if (ValueConverter.TryStrToFloat(sideRow1TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(394984), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395028));
				}
				if (ValueConverter.TryStrToFloat(sideRow2TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395072), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395116));
				}
				// Built like the drainage flags. Only the two unsigned check boxes contribute
				// bits, whether or not they are currently enabled.
				RoadBed.Calculations.General.ArrangementsType arrangementsType = default;
				if (leftUnsignedCheckBox.Checked)
				{
					arrangementsType |= RoadBed.Calculations.General.ArrangementsType.LeftUnsigned;
				}
				if (rightUnsignedCheckBox.Checked)
				{
					arrangementsType |= RoadBed.Calculations.General.ArrangementsType.RightUnsigned;
				}
				generalCalculation.AppendValue(ResourceLookup.lty(395160), arrangementsType);
				if (ValueConverter.TryStrToFloat(leftRow3TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395188), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395226));
				}
				if (ValueConverter.TryStrToFloat(rightRow3TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395264), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395288));
				}
				if (ValueConverter.TryStrToFloat(row4TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395312), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395350));
				}
				// The selected index is cast straight to CrossRoadType, so the combo box item
				// order must match the enum's numeric order. An index of -1, meaning nothing is
				// selected, leads to RemoveValue.
				if (crossRoadComboBox.SelectedIndex >= 0)
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395388), (RoadBed.Calculations.General.CrossRoadType)crossRoadComboBox.SelectedIndex);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395422));
				}
				if (ValueConverter.TryStrToFloat(rightRow5TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395456), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395494));
				}
				if (ValueConverter.TryStrToFloat(bottomRow1TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395532), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395560));
				}
				if (ValueConverter.TryStrToFloat(bottomRightTextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395588), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395614));
				}
				if (ValueConverter.TryStrToFloat(bottomRow2TextBox.Text, out result))
				{
					generalCalculation.AppendValue(ResourceLookup.lty(395640), result);
				}
				else
				{
					generalCalculation.RemoveValue(ResourceLookup.lty(395670));
				}
				// This is reached only on the success path, after every value has been written.
				session.Invalidate();
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Mirrors DoCommit control by control. A missing flag set unchecks its boxes, a missing number
	/// empties its box, and a missing cross road type clears the combo box selection to -1. Nothing
	/// happens to the controls when there is no session or general calculation, but the flag reset
	/// and state update below still run.
	/// </summary>
	protected override void DoInit()
	{
		Calculations.Sessions.CalculationSession session = GetDocument() as Calculations.Sessions.CalculationSession;
		if (session != null)
		{
			RoadBed.Calculations.General.GeneralCalculation generalCalculation = LayerSolver.PavementUtilities.GetGeneralCalculation(session);
			if (generalCalculation != null)
			{
				// Each box is checked when all bits of its flag are present in the stored value.
				// For example, a stored RightIn | LongOut checks rightIn and longOut and clears
				// the other two.
				if (generalCalculation.TryGetValue<RoadBed.Calculations.General.DrainageType>(ResourceLookup.lty(395700), out var result))
				{
					longInCheckBox.Checked = ((result & RoadBed.Calculations.General.DrainageType.LongIn) == RoadBed.Calculations.General.DrainageType.LongIn);
					rightInCheckBox.Checked = ((result & RoadBed.Calculations.General.DrainageType.RightIn) == RoadBed.Calculations.General.DrainageType.RightIn);
					longOutCheckBox.Checked = ((result & RoadBed.Calculations.General.DrainageType.LongOut) == RoadBed.Calculations.General.DrainageType.LongOut);
					leftInCheckBox.Checked = ((result & RoadBed.Calculations.General.DrainageType.LeftIn) == RoadBed.Calculations.General.DrainageType.LeftIn);
				}
				else
				{
					longInCheckBox.Checked = false;
					rightInCheckBox.Checked = false;
					longOutCheckBox.Checked = false;
					leftInCheckBox.Checked = false;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(395730), out var result2))
				{
					leftRow1TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					leftRow1TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(395764), out result2))
				{
					rightRow1TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					rightRow1TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(395812), out result2))
				{
					sideRow1TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					sideRow1TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(395856), out result2))
				{
					sideRow2TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					sideRow2TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<RoadBed.Calculations.General.ArrangementsType>(ResourceLookup.lty(395900), out var result3))
				{
					leftUnsignedCheckBox.Checked = ((result3 & RoadBed.Calculations.General.ArrangementsType.LeftUnsigned) == RoadBed.Calculations.General.ArrangementsType.LeftUnsigned);
					rightUnsignedCheckBox.Checked = ((result3 & RoadBed.Calculations.General.ArrangementsType.RightUnsigned) == RoadBed.Calculations.General.ArrangementsType.RightUnsigned);
				}
				else
				{
					leftUnsignedCheckBox.Checked = false;
					rightUnsignedCheckBox.Checked = false;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(395928), out result2))
				{
					leftRow3TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					leftRow3TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(395966), out result2))
				{
					rightRow3TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					rightRow3TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(395990), out result2))
				{
					row4TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					row4TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<RoadBed.Calculations.General.CrossRoadType>(ResourceLookup.lty(396028), out var result4))
				{
					// The enum value becomes the combo box index. With the two items added in
					// InitializeComponent, only 0 and 1 are accepted; other values make
					// SelectedIndex throw ArgumentOutOfRangeException.
					crossRoadComboBox.SelectedIndex = (int)result4;
				}
				else
				{
					crossRoadComboBox.SelectedIndex = -1;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(396062), out result2))
				{
					rightRow5TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					rightRow5TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(396100), out result2))
				{
					bottomRow1TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					bottomRow1TextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(396128), out result2))
				{
					bottomRightTextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					bottomRightTextBox.Text = string.Empty;
				}
				if (generalCalculation.TryGetValue<double>(ResourceLookup.lty(396154), out result2))
				{
					bottomRow2TextBox.Text = ValueConverter.FloatToStr(result2);
				}
				else
				{
					bottomRow2TextBox.Text = string.Empty;
				}
			}
		}
		// Loading values fires the TextChanged, CheckedChanged and SelectedIndexChanged handlers,
		// which set modified, so it is cleared only after loading. UpdateControlStates is called
		// explicitly because the drainage handler runs only when a box's Checked value actually
		// changes.
		modified = false;
		UpdateControlStates();
	}

	/// <summary>
	/// Reports modified when either this page's flag or the base helper finds an edited text box.
	/// </summary>
	protected override bool DoGetModified()
	{
		return modified || Forms.ManagedForm.HasModifiedTextBoxes(this);
	}

	/// <summary>
	/// Clears the base helper's text box flags and then sets the local flag, so passing false
	/// resets both sources that DoGetModified reads.
	/// </summary>
	protected override void DoSetModified(bool value)
	{
		base.DoSetModified(value);
		Forms.ManagedForm.ClearModifiedFlags(this);
		modified = value;
	}

	/// <summary>
	/// Shared by all four drainage check boxes. It marks the page modified and recomputes which
	/// inputs are editable.
	/// </summary>
	private void OnDrainageCheckedChanged(object sender, System.EventArgs e)
	{
		modified = true;
		UpdateControlStates();
	}

	private void OnLeftUnsignedCheckedChanged(object sender, System.EventArgs e)
	{
		modified = true;
	}

	private void OnRightUnsignedCheckedChanged(object sender, System.EventArgs e)
	{
		modified = true;
	}

	private void OnCrossRoadSelectedIndexChanged(object sender, System.EventArgs e)
	{
		modified = true;
	}

	/// <summary>
	/// Wired only to the Click events of the help labels, so the sender is the label whose link is
	/// opened.
	/// </summary>
	private void OnHelpLabelClick(object sender, System.EventArgs e)
	{
		helpProvider.OpenHelpLink((System.ComponentModel.Component)sender);
	}

	/// <summary>
	/// Shared by every text box on the page, including ones that are currently read-only.
	/// </summary>
	private void OnTextChanged(object sender, System.EventArgs e)
	{
		modified = true;
	}

	/// <summary>
	/// Disposes the container only when called from Dispose rather than a finalizer, and only when
	/// one was set. The base class disposes the controls.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Builds the layout while layout is suspended and resumes it at the end. An 8 by 8 mainTable
	/// holds the drainage group box in row 0, the row1 inputs in row 1, and the arrangements and
	/// side group boxes in row 2. Rows 3 to 5 hold the row3, row4, cross road and row5 inputs, and
	/// the bottom group box sits in row 6. Each group box contains its own two-row table. Labels,
	/// check boxes and help labels receive a help title, description and link from ResourceLookup,
	/// while text boxes, tables and group boxes get empty strings. All event handlers are attached
	/// here.
	/// </summary>
	private void InitializeComponent()
	{
		bottomGroupBox = new System.Windows.Forms.GroupBox();
		bottomTable = new System.Windows.Forms.TableLayoutPanel();
		bottomRow1TextBox = new System.Windows.Forms.TextBox();
		bottomRow2TextBox = new System.Windows.Forms.TextBox();
		bottomRow1Label = new System.Windows.Forms.Label();
		bottomRow2Label = new System.Windows.Forms.Label();
		bottomRightLabel = new System.Windows.Forms.Label();
		bottomRightTextBox = new System.Windows.Forms.TextBox();
		bottomRow1HelpLabel = new fq.ClickableLabel();
		bottomRightHelpLabel = new fq.ClickableLabel();
		bottomRow2HelpLabel = new fq.ClickableLabel();
		rightRow5TextBox = new System.Windows.Forms.TextBox();
		rightRow5Label = new System.Windows.Forms.Label();
		crossRoadComboBox = new System.Windows.Forms.ComboBox();
		crossRoadLabel = new System.Windows.Forms.Label();
		row4TextBox = new System.Windows.Forms.TextBox();
		row4Label = new System.Windows.Forms.Label();
		rightRow3TextBox = new System.Windows.Forms.TextBox();
		rightRow3Label = new System.Windows.Forms.Label();
		leftRow3TextBox = new System.Windows.Forms.TextBox();
		leftRow3Label = new System.Windows.Forms.Label();
		sideGroupBox = new System.Windows.Forms.GroupBox();
		sideTable = new System.Windows.Forms.TableLayoutPanel();
		sideRow1Label = new System.Windows.Forms.Label();
		sideRow2Label = new System.Windows.Forms.Label();
		sideRow2TextBox = new System.Windows.Forms.TextBox();
		sideRow1TextBox = new System.Windows.Forms.TextBox();
		sideRow1HelpLabel = new fq.ClickableLabel();
		sideRow2HelpLabel = new fq.ClickableLabel();
		arrangementsGroupBox = new System.Windows.Forms.GroupBox();
		arrangementsTable = new System.Windows.Forms.TableLayoutPanel();
		leftUnsignedCheckBox = new System.Windows.Forms.CheckBox();
		rightUnsignedCheckBox = new System.Windows.Forms.CheckBox();
		leftUnsignedHelpLabel = new fq.ClickableLabel();
		rightUnsignedHelpLabel = new fq.ClickableLabel();
		rightRow1TextBox = new System.Windows.Forms.TextBox();
		rightRow1Label = new System.Windows.Forms.Label();
		leftRow1TextBox = new System.Windows.Forms.TextBox();
		leftRow1Label = new System.Windows.Forms.Label();
		drainageGroupBox = new System.Windows.Forms.GroupBox();
		drainageTable = new System.Windows.Forms.TableLayoutPanel();
		rightInCheckBox = new System.Windows.Forms.CheckBox();
		leftInCheckBox = new System.Windows.Forms.CheckBox();
		longInCheckBox = new System.Windows.Forms.CheckBox();
		longOutCheckBox = new System.Windows.Forms.CheckBox();
		rightInHelpLabel = new fq.ClickableLabel();
		leftInHelpLabel = new fq.ClickableLabel();
		longOutHelpLabel = new fq.ClickableLabel();
		longInHelpLabel = new fq.ClickableLabel();
		mainTable = new System.Windows.Forms.TableLayoutPanel();
		leftRow1HelpLabel = new fq.ClickableLabel();
		rightRow1HelpLabel = new fq.ClickableLabel();
		leftRow3HelpLabel = new fq.ClickableLabel();
		rightRow3HelpLabel = new fq.ClickableLabel();
		row4HelpLabel = new fq.ClickableLabel();
		crossRoadHelpLabel = new fq.ClickableLabel();
		rightRow5HelpLabel = new fq.ClickableLabel();
		helpProvider = new HelpTooltips.HelpProvider();
		bottomGroupBox.SuspendLayout();
		bottomTable.SuspendLayout();
		sideGroupBox.SuspendLayout();
		sideTable.SuspendLayout();
		arrangementsGroupBox.SuspendLayout();
		arrangementsTable.SuspendLayout();
		drainageGroupBox.SuspendLayout();
		drainageTable.SuspendLayout();
		mainTable.SuspendLayout();
		SuspendLayout();
		mainTable.SetColumnSpan(bottomGroupBox, 8);
		bottomGroupBox.Controls.Add(bottomTable);
		bottomGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(bottomGroupBox, "");
		helpProvider.SetHelpLink(bottomGroupBox, "");
		helpProvider.SetHelpTitle(bottomGroupBox, "");
		bottomGroupBox.Location = new System.Drawing.Point(3, 324);
		bottomGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		bottomGroupBox.Name = ResourceLookup.lty(396184);
		bottomGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
		bottomGroupBox.Size = new System.Drawing.Size(723, 84);
		bottomGroupBox.TabIndex = 19;
		bottomGroupBox.TabStop = false;
		bottomGroupBox.Text = ResourceLookup.lty(396204);
		bottomTable.ColumnCount = 6;
		bottomTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306f));
		bottomTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694f));
		bottomTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		bottomTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306f));
		bottomTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694f));
		bottomTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		bottomTable.Controls.Add(bottomRow1TextBox, 1, 0);
		bottomTable.Controls.Add(bottomRow2TextBox, 1, 1);
		bottomTable.Controls.Add(bottomRow1Label, 0, 0);
		bottomTable.Controls.Add(bottomRow2Label, 0, 1);
		bottomTable.Controls.Add(bottomRightLabel, 3, 0);
		bottomTable.Controls.Add(bottomRightTextBox, 4, 0);
		bottomTable.Controls.Add(bottomRow1HelpLabel, 2, 0);
		bottomTable.Controls.Add(bottomRightHelpLabel, 5, 0);
		bottomTable.Controls.Add(bottomRow2HelpLabel, 2, 1);
		bottomTable.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(bottomTable, "");
		helpProvider.SetHelpLink(bottomTable, "");
		helpProvider.SetHelpTitle(bottomTable, "");
		bottomTable.Location = new System.Drawing.Point(3, 20);
		bottomTable.Name = ResourceLookup.lty(396242);
		bottomTable.RowCount = 2;
		bottomTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		bottomTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		bottomTable.Size = new System.Drawing.Size(717, 60);
		bottomTable.TabIndex = 6;
		bottomRow1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(bottomRow1TextBox, "");
		helpProvider.SetHelpLink(bottomRow1TextBox, "");
		helpProvider.SetHelpTitle(bottomRow1TextBox, "");
		bottomRow1TextBox.Location = new System.Drawing.Point(218, 4);
		bottomRow1TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		bottomRow1TextBox.Name = ResourceLookup.lty(396280);
		bottomRow1TextBox.Size = new System.Drawing.Size(108, 23);
		bottomRow1TextBox.TabIndex = 1;
		bottomRow1TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		bottomRow2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(bottomRow2TextBox, "");
		helpProvider.SetHelpLink(bottomRow2TextBox, "");
		helpProvider.SetHelpTitle(bottomRow2TextBox, "");
		bottomRow2TextBox.Location = new System.Drawing.Point(218, 34);
		bottomRow2TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		bottomRow2TextBox.Name = ResourceLookup.lty(396310);
		bottomRow2TextBox.Size = new System.Drawing.Size(108, 23);
		bottomRow2TextBox.TabIndex = 5;
		bottomRow2TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		bottomRow1Label.AutoSize = true;
		bottomRow1Label.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(bottomRow1Label, ResourceLookup.lty(396340));
		helpProvider.SetHelpLink(bottomRow1Label, ResourceLookup.lty(396396));
		helpProvider.SetHelpTitle(bottomRow1Label, ResourceLookup.lty(396610));
		bottomRow1Label.Location = new System.Drawing.Point(3, 0);
		bottomRow1Label.Name = ResourceLookup.lty(396642);
		bottomRow1Label.Size = new System.Drawing.Size(209, 30);
		bottomRow1Label.TabIndex = 0;
		bottomRow1Label.Text = ResourceLookup.lty(396672);
		bottomRow1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		bottomRow2Label.AutoSize = true;
		bottomRow2Label.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(bottomRow2Label, ResourceLookup.lty(396706));
		helpProvider.SetHelpLink(bottomRow2Label, ResourceLookup.lty(396762));
		helpProvider.SetHelpTitle(bottomRow2Label, ResourceLookup.lty(396976));
		bottomRow2Label.Location = new System.Drawing.Point(3, 30);
		bottomRow2Label.Name = ResourceLookup.lty(397008);
		bottomRow2Label.Size = new System.Drawing.Size(209, 30);
		bottomRow2Label.TabIndex = 4;
		bottomRow2Label.Text = ResourceLookup.lty(397038);
		bottomRow2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		bottomRightLabel.AutoSize = true;
		bottomRightLabel.Dock = System.Windows.Forms.DockStyle.Right;
		helpProvider.SetHelpDescription(bottomRightLabel, ResourceLookup.lty(397068));
		helpProvider.SetHelpLink(bottomRightLabel, ResourceLookup.lty(397124));
		helpProvider.SetHelpTitle(bottomRightLabel, ResourceLookup.lty(397338));
		bottomRightLabel.Location = new System.Drawing.Point(427, 0);
		bottomRightLabel.Name = ResourceLookup.lty(397370);
		bottomRightLabel.Size = new System.Drawing.Size(143, 30);
		bottomRightLabel.TabIndex = 2;
		bottomRightLabel.Text = ResourceLookup.lty(397398);
		bottomRightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		bottomRightTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(bottomRightTextBox, "");
		helpProvider.SetHelpLink(bottomRightTextBox, "");
		helpProvider.SetHelpTitle(bottomRightTextBox, "");
		bottomRightTextBox.Location = new System.Drawing.Point(576, 4);
		bottomRightTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		bottomRightTextBox.Name = ResourceLookup.lty(397444);
		bottomRightTextBox.Size = new System.Drawing.Size(108, 23);
		bottomRightTextBox.TabIndex = 3;
		bottomRightTextBox.TextChanged += new System.EventHandler(OnTextChanged);
		bottomRow1HelpLabel.AutoSize = true;
		bottomRow1HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(bottomRow1HelpLabel, ResourceLookup.lty(397472));
		helpProvider.SetHelpLink(bottomRow1HelpLabel, ResourceLookup.lty(397528));
		helpProvider.SetHelpTitle(bottomRow1HelpLabel, ResourceLookup.lty(397742));
		bottomRow1HelpLabel.Location = new System.Drawing.Point(332, 0);
		bottomRow1HelpLabel.Name = ResourceLookup.lty(397774);
		bottomRow1HelpLabel.Size = new System.Drawing.Size(23, 30);
		bottomRow1HelpLabel.TabIndex = 6;
		bottomRow1HelpLabel.Text = ResourceLookup.lty(397812);
		bottomRow1HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		bottomRow1HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		bottomRightHelpLabel.AutoSize = true;
		bottomRightHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(bottomRightHelpLabel, ResourceLookup.lty(397822));
		helpProvider.SetHelpLink(bottomRightHelpLabel, ResourceLookup.lty(397878));
		helpProvider.SetHelpTitle(bottomRightHelpLabel, ResourceLookup.lty(398092));
		bottomRightHelpLabel.Location = new System.Drawing.Point(690, 0);
		bottomRightHelpLabel.Name = ResourceLookup.lty(398124);
		bottomRightHelpLabel.Size = new System.Drawing.Size(24, 30);
		bottomRightHelpLabel.TabIndex = 7;
		bottomRightHelpLabel.Text = ResourceLookup.lty(398160);
		bottomRightHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		bottomRightHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		bottomRow2HelpLabel.AutoSize = true;
		bottomRow2HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(bottomRow2HelpLabel, ResourceLookup.lty(398170));
		helpProvider.SetHelpLink(bottomRow2HelpLabel, ResourceLookup.lty(398226));
		helpProvider.SetHelpTitle(bottomRow2HelpLabel, ResourceLookup.lty(398440));
		bottomRow2HelpLabel.Location = new System.Drawing.Point(332, 30);
		bottomRow2HelpLabel.Name = ResourceLookup.lty(398472);
		bottomRow2HelpLabel.Size = new System.Drawing.Size(23, 30);
		bottomRow2HelpLabel.TabIndex = 8;
		bottomRow2HelpLabel.Text = ResourceLookup.lty(398510);
		bottomRow2HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		bottomRow2HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		rightRow5TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(rightRow5TextBox, "");
		helpProvider.SetHelpLink(rightRow5TextBox, "");
		helpProvider.SetHelpTitle(rightRow5TextBox, "");
		rightRow5TextBox.Location = new System.Drawing.Point(598, 291);
		rightRow5TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		rightRow5TextBox.Name = ResourceLookup.lty(398520);
		rightRow5TextBox.Size = new System.Drawing.Size(97, 23);
		rightRow5TextBox.TabIndex = 16;
		rightRow5TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		rightRow5Label.AutoSize = true;
		mainTable.SetColumnSpan(rightRow5Label, 2);
		rightRow5Label.Dock = System.Windows.Forms.DockStyle.Right;
		helpProvider.SetHelpDescription(rightRow5Label, ResourceLookup.lty(398560));
		helpProvider.SetHelpLink(rightRow5Label, ResourceLookup.lty(398646));
		helpProvider.SetHelpTitle(rightRow5Label, ResourceLookup.lty(398876));
		rightRow5Label.Location = new System.Drawing.Point(426, 286);
		rightRow5Label.Name = ResourceLookup.lty(398922);
		rightRow5Label.Size = new System.Drawing.Size(166, 34);
		rightRow5Label.TabIndex = 15;
		rightRow5Label.Text = ResourceLookup.lty(398962);
		rightRow5Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		crossRoadComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		crossRoadComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		crossRoadComboBox.FormattingEnabled = true;
		helpProvider.SetHelpDescription(crossRoadComboBox, "");
		helpProvider.SetHelpLink(crossRoadComboBox, "");
		helpProvider.SetHelpTitle(crossRoadComboBox, "");
		crossRoadComboBox.Items.AddRange(new object[2]
		{
			ResourceLookup.lty(399014),
			ResourceLookup.lty(399040)
		});
		crossRoadComboBox.Location = new System.Drawing.Point(225, 292);
		crossRoadComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		crossRoadComboBox.Name = ResourceLookup.lty(399064);
		crossRoadComboBox.Size = new System.Drawing.Size(97, 24);
		crossRoadComboBox.TabIndex = 14;
		crossRoadComboBox.SelectedIndexChanged += new System.EventHandler(OnCrossRoadSelectedIndexChanged);
		crossRoadLabel.AutoSize = true;
		crossRoadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(crossRoadLabel, ResourceLookup.lty(399090));
		helpProvider.SetHelpLink(crossRoadLabel, ResourceLookup.lty(399176));
		helpProvider.SetHelpTitle(crossRoadLabel, ResourceLookup.lty(399402));
		crossRoadLabel.Location = new System.Drawing.Point(3, 286);
		crossRoadLabel.Name = ResourceLookup.lty(399436);
		crossRoadLabel.Size = new System.Drawing.Size(216, 34);
		crossRoadLabel.TabIndex = 13;
		crossRoadLabel.Text = ResourceLookup.lty(399462);
		crossRoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		row4TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(row4TextBox, "");
		helpProvider.SetHelpLink(row4TextBox, "");
		helpProvider.SetHelpTitle(row4TextBox, "");
		row4TextBox.Location = new System.Drawing.Point(598, 257);
		row4TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		row4TextBox.Name = ResourceLookup.lty(399496);
		row4TextBox.Size = new System.Drawing.Size(97, 23);
		row4TextBox.TabIndex = 12;
		row4TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		row4Label.AutoSize = true;
		mainTable.SetColumnSpan(row4Label, 3);
		row4Label.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(row4Label, ResourceLookup.lty(399536));
		helpProvider.SetHelpLink(row4Label, ResourceLookup.lty(399594));
		helpProvider.SetHelpTitle(row4Label, ResourceLookup.lty(399816));
		row4Label.Location = new System.Drawing.Point(3, 252);
		row4Label.Name = ResourceLookup.lty(399840);
		row4Label.Size = new System.Drawing.Size(348, 34);
		row4Label.TabIndex = 11;
		row4Label.Text = ResourceLookup.lty(399880);
		row4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		rightRow3TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(rightRow3TextBox, "");
		helpProvider.SetHelpLink(rightRow3TextBox, "");
		helpProvider.SetHelpTitle(rightRow3TextBox, "");
		rightRow3TextBox.Location = new System.Drawing.Point(598, 223);
		rightRow3TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		rightRow3TextBox.Name = ResourceLookup.lty(399940);
		rightRow3TextBox.Size = new System.Drawing.Size(97, 23);
		rightRow3TextBox.TabIndex = 10;
		rightRow3TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		rightRow3Label.AutoSize = true;
		mainTable.SetColumnSpan(rightRow3Label, 2);
		rightRow3Label.Dock = System.Windows.Forms.DockStyle.Right;
		helpProvider.SetHelpDescription(rightRow3Label, ResourceLookup.lty(399966));
		helpProvider.SetHelpLink(rightRow3Label, ResourceLookup.lty(400022));
		helpProvider.SetHelpTitle(rightRow3Label, ResourceLookup.lty(400250));
		rightRow3Label.Location = new System.Drawing.Point(422, 218);
		rightRow3Label.Name = ResourceLookup.lty(400290);
		rightRow3Label.Size = new System.Drawing.Size(170, 34);
		rightRow3Label.TabIndex = 9;
		rightRow3Label.Text = ResourceLookup.lty(400316);
		rightRow3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		leftRow3TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(leftRow3TextBox, "");
		helpProvider.SetHelpLink(leftRow3TextBox, "");
		helpProvider.SetHelpTitle(leftRow3TextBox, "");
		leftRow3TextBox.Location = new System.Drawing.Point(225, 223);
		leftRow3TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		leftRow3TextBox.Name = ResourceLookup.lty(400370);
		leftRow3TextBox.Size = new System.Drawing.Size(97, 23);
		leftRow3TextBox.TabIndex = 8;
		leftRow3TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		leftRow3Label.AutoSize = true;
		leftRow3Label.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftRow3Label, ResourceLookup.lty(400410));
		helpProvider.SetHelpLink(leftRow3Label, ResourceLookup.lty(400522));
		helpProvider.SetHelpTitle(leftRow3Label, ResourceLookup.lty(400746));
		leftRow3Label.Location = new System.Drawing.Point(3, 218);
		leftRow3Label.Name = ResourceLookup.lty(400794);
		leftRow3Label.Size = new System.Drawing.Size(216, 34);
		leftRow3Label.TabIndex = 7;
		leftRow3Label.Text = ResourceLookup.lty(400834);
		leftRow3Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		mainTable.SetColumnSpan(sideGroupBox, 5);
		sideGroupBox.Controls.Add(sideTable);
		sideGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(sideGroupBox, "");
		helpProvider.SetHelpLink(sideGroupBox, "");
		helpProvider.SetHelpTitle(sideGroupBox, "");
		sideGroupBox.Location = new System.Drawing.Point(357, 130);
		sideGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		sideGroupBox.Name = ResourceLookup.lty(400900);
		sideGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
		sideGroupBox.Size = new System.Drawing.Size(369, 84);
		sideGroupBox.TabIndex = 6;
		sideGroupBox.TabStop = false;
		sideGroupBox.Text = ResourceLookup.lty(400936);
		sideTable.ColumnCount = 3;
		sideTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62f));
		sideTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38f));
		sideTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		sideTable.Controls.Add(sideRow1Label, 0, 0);
		sideTable.Controls.Add(sideRow2Label, 0, 1);
		sideTable.Controls.Add(sideRow2TextBox, 1, 1);
		sideTable.Controls.Add(sideRow1TextBox, 1, 0);
		sideTable.Controls.Add(sideRow1HelpLabel, 2, 0);
		sideTable.Controls.Add(sideRow2HelpLabel, 2, 1);
		sideTable.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(sideTable, "");
		helpProvider.SetHelpLink(sideTable, "");
		helpProvider.SetHelpTitle(sideTable, "");
		sideTable.Location = new System.Drawing.Point(3, 20);
		sideTable.Name = ResourceLookup.lty(400980);
		sideTable.RowCount = 2;
		sideTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		sideTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		sideTable.Size = new System.Drawing.Size(363, 60);
		sideTable.TabIndex = 4;
		sideRow1Label.AutoSize = true;
		sideRow1Label.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(sideRow1Label, ResourceLookup.lty(401018));
		helpProvider.SetHelpLink(sideRow1Label, ResourceLookup.lty(401076));
		helpProvider.SetHelpTitle(sideRow1Label, ResourceLookup.lty(401310));
		sideRow1Label.Location = new System.Drawing.Point(3, 0);
		sideRow1Label.Name = ResourceLookup.lty(401348);
		sideRow1Label.Size = new System.Drawing.Size(201, 30);
		sideRow1Label.TabIndex = 0;
		sideRow1Label.Text = ResourceLookup.lty(401392);
		sideRow1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		sideRow2Label.AutoSize = true;
		sideRow2Label.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(sideRow2Label, ResourceLookup.lty(401438));
		helpProvider.SetHelpLink(sideRow2Label, ResourceLookup.lty(401496));
		helpProvider.SetHelpTitle(sideRow2Label, ResourceLookup.lty(401730));
		sideRow2Label.Location = new System.Drawing.Point(3, 30);
		sideRow2Label.Name = ResourceLookup.lty(401768);
		sideRow2Label.Size = new System.Drawing.Size(201, 30);
		sideRow2Label.TabIndex = 1;
		sideRow2Label.Text = ResourceLookup.lty(401812);
		sideRow2Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		sideRow2TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(sideRow2TextBox, "");
		helpProvider.SetHelpLink(sideRow2TextBox, "");
		helpProvider.SetHelpTitle(sideRow2TextBox, "");
		sideRow2TextBox.Location = new System.Drawing.Point(210, 34);
		sideRow2TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		sideRow2TextBox.Name = ResourceLookup.lty(401858);
		sideRow2TextBox.Size = new System.Drawing.Size(120, 23);
		sideRow2TextBox.TabIndex = 3;
		sideRow2TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		sideRow1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(sideRow1TextBox, "");
		helpProvider.SetHelpLink(sideRow1TextBox, "");
		helpProvider.SetHelpTitle(sideRow1TextBox, "");
		sideRow1TextBox.Location = new System.Drawing.Point(210, 4);
		sideRow1TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		sideRow1TextBox.Name = ResourceLookup.lty(401902);
		sideRow1TextBox.Size = new System.Drawing.Size(120, 23);
		sideRow1TextBox.TabIndex = 2;
		sideRow1TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		sideRow1HelpLabel.AutoSize = true;
		sideRow1HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(sideRow1HelpLabel, ResourceLookup.lty(401946));
		helpProvider.SetHelpLink(sideRow1HelpLabel, ResourceLookup.lty(402004));
		helpProvider.SetHelpTitle(sideRow1HelpLabel, ResourceLookup.lty(402238));
		sideRow1HelpLabel.Location = new System.Drawing.Point(336, 0);
		sideRow1HelpLabel.Name = ResourceLookup.lty(402276);
		sideRow1HelpLabel.Size = new System.Drawing.Size(24, 30);
		sideRow1HelpLabel.TabIndex = 4;
		sideRow1HelpLabel.Text = ResourceLookup.lty(402328);
		sideRow1HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		sideRow1HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		sideRow2HelpLabel.AutoSize = true;
		sideRow2HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(sideRow2HelpLabel, ResourceLookup.lty(402338));
		helpProvider.SetHelpLink(sideRow2HelpLabel, ResourceLookup.lty(402396));
		helpProvider.SetHelpTitle(sideRow2HelpLabel, ResourceLookup.lty(402630));
		sideRow2HelpLabel.Location = new System.Drawing.Point(336, 30);
		sideRow2HelpLabel.Name = ResourceLookup.lty(402668);
		sideRow2HelpLabel.Size = new System.Drawing.Size(24, 30);
		sideRow2HelpLabel.TabIndex = 5;
		sideRow2HelpLabel.Text = ResourceLookup.lty(402720);
		sideRow2HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		sideRow2HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		mainTable.SetColumnSpan(arrangementsGroupBox, 3);
		arrangementsGroupBox.Controls.Add(arrangementsTable);
		arrangementsGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(arrangementsGroupBox, "");
		helpProvider.SetHelpLink(arrangementsGroupBox, "");
		helpProvider.SetHelpTitle(arrangementsGroupBox, "");
		arrangementsGroupBox.Location = new System.Drawing.Point(3, 130);
		arrangementsGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		arrangementsGroupBox.Name = ResourceLookup.lty(402730);
		arrangementsGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
		arrangementsGroupBox.Size = new System.Drawing.Size(348, 84);
		arrangementsGroupBox.TabIndex = 5;
		arrangementsGroupBox.TabStop = false;
		arrangementsGroupBox.Text = ResourceLookup.lty(402762);
		arrangementsTable.ColumnCount = 3;
		arrangementsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		arrangementsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		arrangementsTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
		arrangementsTable.Controls.Add(leftUnsignedCheckBox, 0, 0);
		arrangementsTable.Controls.Add(rightUnsignedCheckBox, 0, 1);
		arrangementsTable.Controls.Add(leftUnsignedHelpLabel, 1, 0);
		arrangementsTable.Controls.Add(rightUnsignedHelpLabel, 1, 1);
		arrangementsTable.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(arrangementsTable, "");
		helpProvider.SetHelpLink(arrangementsTable, "");
		helpProvider.SetHelpTitle(arrangementsTable, "");
		arrangementsTable.Location = new System.Drawing.Point(3, 20);
		arrangementsTable.Name = ResourceLookup.lty(402854);
		arrangementsTable.RowCount = 2;
		arrangementsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		arrangementsTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		arrangementsTable.Size = new System.Drawing.Size(342, 60);
		arrangementsTable.TabIndex = 2;
		leftUnsignedCheckBox.AutoSize = true;
		leftUnsignedCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftUnsignedCheckBox, ResourceLookup.lty(402892));
		helpProvider.SetHelpLink(leftUnsignedCheckBox, ResourceLookup.lty(402950));
		helpProvider.SetHelpTitle(leftUnsignedCheckBox, ResourceLookup.lty(403180));
		leftUnsignedCheckBox.Location = new System.Drawing.Point(3, 4);
		leftUnsignedCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		leftUnsignedCheckBox.Name = ResourceLookup.lty(403272);
		leftUnsignedCheckBox.Size = new System.Drawing.Size(217, 22);
		leftUnsignedCheckBox.TabIndex = 0;
		leftUnsignedCheckBox.Text = ResourceLookup.lty(403316);
		leftUnsignedCheckBox.UseVisualStyleBackColor = true;
		leftUnsignedCheckBox.CheckedChanged += new System.EventHandler(OnLeftUnsignedCheckedChanged);
		rightUnsignedCheckBox.AutoSize = true;
		rightUnsignedCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(rightUnsignedCheckBox, ResourceLookup.lty(403354));
		helpProvider.SetHelpLink(rightUnsignedCheckBox, ResourceLookup.lty(403412));
		helpProvider.SetHelpTitle(rightUnsignedCheckBox, ResourceLookup.lty(403642));
		rightUnsignedCheckBox.Location = new System.Drawing.Point(3, 34);
		rightUnsignedCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		rightUnsignedCheckBox.Name = ResourceLookup.lty(403734);
		rightUnsignedCheckBox.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
		rightUnsignedCheckBox.Size = new System.Drawing.Size(217, 22);
		rightUnsignedCheckBox.TabIndex = 1;
		rightUnsignedCheckBox.Text = ResourceLookup.lty(403774);
		rightUnsignedCheckBox.UseVisualStyleBackColor = true;
		rightUnsignedCheckBox.CheckedChanged += new System.EventHandler(OnRightUnsignedCheckedChanged);
		leftUnsignedHelpLabel.AutoSize = true;
		leftUnsignedHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftUnsignedHelpLabel, ResourceLookup.lty(403828));
		helpProvider.SetHelpLink(leftUnsignedHelpLabel, ResourceLookup.lty(403886));
		helpProvider.SetHelpTitle(leftUnsignedHelpLabel, ResourceLookup.lty(404116));
		leftUnsignedHelpLabel.Location = new System.Drawing.Point(226, 0);
		leftUnsignedHelpLabel.Name = ResourceLookup.lty(404208);
		leftUnsignedHelpLabel.Size = new System.Drawing.Size(23, 30);
		leftUnsignedHelpLabel.TabIndex = 2;
		leftUnsignedHelpLabel.Text = ResourceLookup.lty(404260);
		leftUnsignedHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		leftUnsignedHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		rightUnsignedHelpLabel.AutoSize = true;
		rightUnsignedHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(rightUnsignedHelpLabel, ResourceLookup.lty(404270));
		helpProvider.SetHelpLink(rightUnsignedHelpLabel, ResourceLookup.lty(404328));
		helpProvider.SetHelpTitle(rightUnsignedHelpLabel, ResourceLookup.lty(404558));
		rightUnsignedHelpLabel.Location = new System.Drawing.Point(226, 30);
		rightUnsignedHelpLabel.Name = ResourceLookup.lty(404650);
		rightUnsignedHelpLabel.Size = new System.Drawing.Size(23, 30);
		rightUnsignedHelpLabel.TabIndex = 3;
		rightUnsignedHelpLabel.Text = ResourceLookup.lty(404698);
		rightUnsignedHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		rightUnsignedHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		rightRow1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(rightRow1TextBox, "");
		helpProvider.SetHelpLink(rightRow1TextBox, "");
		helpProvider.SetHelpTitle(rightRow1TextBox, "");
		rightRow1TextBox.Location = new System.Drawing.Point(598, 97);
		rightRow1TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		rightRow1TextBox.Name = ResourceLookup.lty(404708);
		rightRow1TextBox.Size = new System.Drawing.Size(97, 23);
		rightRow1TextBox.TabIndex = 4;
		rightRow1TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		rightRow1Label.AutoSize = true;
		mainTable.SetColumnSpan(rightRow1Label, 3);
		rightRow1Label.Dock = System.Windows.Forms.DockStyle.Right;
		helpProvider.SetHelpDescription(rightRow1Label, ResourceLookup.lty(404756));
		helpProvider.SetHelpLink(rightRow1Label, ResourceLookup.lty(404842));
		helpProvider.SetHelpTitle(rightRow1Label, ResourceLookup.lty(405064));
		rightRow1Label.Location = new System.Drawing.Point(371, 92);
		rightRow1Label.Name = ResourceLookup.lty(405114);
		rightRow1Label.Size = new System.Drawing.Size(221, 34);
		rightRow1Label.TabIndex = 3;
		rightRow1Label.Text = ResourceLookup.lty(405162);
		rightRow1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		leftRow1TextBox.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
		helpProvider.SetHelpDescription(leftRow1TextBox, "");
		helpProvider.SetHelpLink(leftRow1TextBox, "");
		helpProvider.SetHelpTitle(leftRow1TextBox, "");
		leftRow1TextBox.Location = new System.Drawing.Point(225, 97);
		leftRow1TextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		leftRow1TextBox.Name = ResourceLookup.lty(405228);
		leftRow1TextBox.Size = new System.Drawing.Size(97, 23);
		leftRow1TextBox.TabIndex = 2;
		leftRow1TextBox.TextChanged += new System.EventHandler(OnTextChanged);
		leftRow1Label.AutoSize = true;
		leftRow1Label.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftRow1Label, ResourceLookup.lty(405264));
		helpProvider.SetHelpLink(leftRow1Label, ResourceLookup.lty(405348));
		helpProvider.SetHelpTitle(leftRow1Label, ResourceLookup.lty(405580));
		leftRow1Label.Location = new System.Drawing.Point(3, 92);
		leftRow1Label.Name = ResourceLookup.lty(405628);
		leftRow1Label.Size = new System.Drawing.Size(216, 34);
		leftRow1Label.TabIndex = 1;
		leftRow1Label.Text = ResourceLookup.lty(405664);
		leftRow1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
		mainTable.SetColumnSpan(drainageGroupBox, 8);
		drainageGroupBox.Controls.Add(drainageTable);
		drainageGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(drainageGroupBox, "");
		helpProvider.SetHelpLink(drainageGroupBox, "");
		helpProvider.SetHelpTitle(drainageGroupBox, "");
		drainageGroupBox.Location = new System.Drawing.Point(3, 4);
		drainageGroupBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		drainageGroupBox.Name = ResourceLookup.lty(405718);
		drainageGroupBox.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
		drainageGroupBox.Size = new System.Drawing.Size(723, 84);
		drainageGroupBox.TabIndex = 0;
		drainageGroupBox.TabStop = false;
		drainageGroupBox.Text = ResourceLookup.lty(405750);
		drainageTable.ColumnCount = 6;
		drainageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		drainageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		drainageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		drainageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		drainageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50f));
		drainageTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		drainageTable.Controls.Add(rightInCheckBox, 0, 0);
		drainageTable.Controls.Add(leftInCheckBox, 0, 1);
		drainageTable.Controls.Add(longInCheckBox, 3, 1);
		drainageTable.Controls.Add(longOutCheckBox, 3, 0);
		drainageTable.Controls.Add(rightInHelpLabel, 1, 0);
		drainageTable.Controls.Add(leftInHelpLabel, 1, 1);
		drainageTable.Controls.Add(longOutHelpLabel, 5, 0);
		drainageTable.Controls.Add(longInHelpLabel, 5, 1);
		drainageTable.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(drainageTable, "");
		helpProvider.SetHelpLink(drainageTable, "");
		helpProvider.SetHelpTitle(drainageTable, "");
		drainageTable.Location = new System.Drawing.Point(3, 20);
		drainageTable.Name = ResourceLookup.lty(405782);
		drainageTable.RowCount = 2;
		drainageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		drainageTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50f));
		drainageTable.Size = new System.Drawing.Size(717, 60);
		drainageTable.TabIndex = 4;
		rightInCheckBox.AutoSize = true;
		rightInCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(rightInCheckBox, ResourceLookup.lty(405820));
		helpProvider.SetHelpLink(rightInCheckBox, ResourceLookup.lty(405890));
		helpProvider.SetHelpTitle(rightInCheckBox, ResourceLookup.lty(406120));
		rightInCheckBox.Location = new System.Drawing.Point(3, 4);
		rightInCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		rightInCheckBox.Name = ResourceLookup.lty(406152);
		rightInCheckBox.Size = new System.Drawing.Size(215, 22);
		rightInCheckBox.TabIndex = 0;
		rightInCheckBox.Text = ResourceLookup.lty(406176);
		rightInCheckBox.UseVisualStyleBackColor = true;
		rightInCheckBox.CheckedChanged += new System.EventHandler(OnDrainageCheckedChanged);
		leftInCheckBox.AutoSize = true;
		leftInCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftInCheckBox, ResourceLookup.lty(406196));
		helpProvider.SetHelpLink(leftInCheckBox, ResourceLookup.lty(406266));
		helpProvider.SetHelpTitle(leftInCheckBox, ResourceLookup.lty(406496));
		leftInCheckBox.Location = new System.Drawing.Point(3, 34);
		leftInCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		leftInCheckBox.Name = ResourceLookup.lty(406528);
		leftInCheckBox.Size = new System.Drawing.Size(215, 22);
		leftInCheckBox.TabIndex = 1;
		leftInCheckBox.Text = ResourceLookup.lty(406548);
		leftInCheckBox.UseVisualStyleBackColor = true;
		leftInCheckBox.CheckedChanged += new System.EventHandler(OnDrainageCheckedChanged);
		longInCheckBox.AutoSize = true;
		longInCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(longInCheckBox, ResourceLookup.lty(406608));
		helpProvider.SetHelpLink(longInCheckBox, ResourceLookup.lty(406678));
		helpProvider.SetHelpTitle(longInCheckBox, ResourceLookup.lty(406908));
		longInCheckBox.Location = new System.Drawing.Point(334, 34);
		longInCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		longInCheckBox.Name = ResourceLookup.lty(406940);
		longInCheckBox.Size = new System.Drawing.Size(270, 22);
		longInCheckBox.TabIndex = 3;
		longInCheckBox.Text = ResourceLookup.lty(406968);
		longInCheckBox.UseVisualStyleBackColor = true;
		longInCheckBox.CheckedChanged += new System.EventHandler(OnDrainageCheckedChanged);
		longOutCheckBox.AutoSize = true;
		longOutCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(longOutCheckBox, ResourceLookup.lty(406992));
		helpProvider.SetHelpLink(longOutCheckBox, ResourceLookup.lty(407062));
		helpProvider.SetHelpTitle(longOutCheckBox, ResourceLookup.lty(407292));
		longOutCheckBox.Location = new System.Drawing.Point(334, 4);
		longOutCheckBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		longOutCheckBox.Name = ResourceLookup.lty(407324);
		longOutCheckBox.Size = new System.Drawing.Size(270, 22);
		longOutCheckBox.TabIndex = 2;
		longOutCheckBox.Text = ResourceLookup.lty(407338);
		longOutCheckBox.UseVisualStyleBackColor = true;
		longOutCheckBox.CheckedChanged += new System.EventHandler(OnDrainageCheckedChanged);
		rightInHelpLabel.AutoSize = true;
		rightInHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(rightInHelpLabel, ResourceLookup.lty(407414));
		helpProvider.SetHelpLink(rightInHelpLabel, ResourceLookup.lty(407484));
		helpProvider.SetHelpTitle(rightInHelpLabel, ResourceLookup.lty(407714));
		rightInHelpLabel.Location = new System.Drawing.Point(224, 0);
		rightInHelpLabel.Name = ResourceLookup.lty(407746);
		rightInHelpLabel.Size = new System.Drawing.Size(23, 30);
		rightInHelpLabel.TabIndex = 4;
		rightInHelpLabel.Text = ResourceLookup.lty(407778);
		rightInHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		rightInHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		leftInHelpLabel.AutoSize = true;
		leftInHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftInHelpLabel, ResourceLookup.lty(407788));
		helpProvider.SetHelpLink(leftInHelpLabel, ResourceLookup.lty(407858));
		helpProvider.SetHelpTitle(leftInHelpLabel, ResourceLookup.lty(408088));
		leftInHelpLabel.Location = new System.Drawing.Point(224, 30);
		leftInHelpLabel.Name = ResourceLookup.lty(408120);
		leftInHelpLabel.Size = new System.Drawing.Size(23, 30);
		leftInHelpLabel.TabIndex = 5;
		leftInHelpLabel.Text = ResourceLookup.lty(408148);
		leftInHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		leftInHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		longOutHelpLabel.AutoSize = true;
		longOutHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(longOutHelpLabel, ResourceLookup.lty(408158));
		helpProvider.SetHelpLink(longOutHelpLabel, ResourceLookup.lty(408228));
		helpProvider.SetHelpTitle(longOutHelpLabel, ResourceLookup.lty(408458));
		longOutHelpLabel.Location = new System.Drawing.Point(691, 0);
		longOutHelpLabel.Name = ResourceLookup.lty(408490);
		longOutHelpLabel.Size = new System.Drawing.Size(23, 30);
		longOutHelpLabel.TabIndex = 6;
		longOutHelpLabel.Text = ResourceLookup.lty(408512);
		longOutHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		longOutHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		longInHelpLabel.AutoSize = true;
		longInHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(longInHelpLabel, ResourceLookup.lty(408522));
		helpProvider.SetHelpLink(longInHelpLabel, ResourceLookup.lty(408592));
		helpProvider.SetHelpTitle(longInHelpLabel, ResourceLookup.lty(408822));
		longInHelpLabel.Location = new System.Drawing.Point(691, 30);
		longInHelpLabel.Name = ResourceLookup.lty(408854);
		longInHelpLabel.Size = new System.Drawing.Size(23, 30);
		longInHelpLabel.TabIndex = 7;
		longInHelpLabel.Text = ResourceLookup.lty(408890);
		longInHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		longInHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		mainTable.ColumnCount = 8;
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23f));
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6f));
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37f));
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11f));
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23f));
		mainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
		mainTable.Controls.Add(drainageGroupBox, 0, 0);
		mainTable.Controls.Add(bottomGroupBox, 0, 6);
		mainTable.Controls.Add(leftRow1Label, 0, 1);
		mainTable.Controls.Add(leftRow1TextBox, 1, 1);
		mainTable.Controls.Add(rightRow1Label, 3, 1);
		mainTable.Controls.Add(rightRow5TextBox, 6, 5);
		mainTable.Controls.Add(rightRow1TextBox, 6, 1);
		mainTable.Controls.Add(rightRow5Label, 4, 5);
		mainTable.Controls.Add(arrangementsGroupBox, 0, 2);
		mainTable.Controls.Add(crossRoadComboBox, 1, 5);
		mainTable.Controls.Add(sideGroupBox, 3, 2);
		mainTable.Controls.Add(crossRoadLabel, 0, 5);
		mainTable.Controls.Add(leftRow3Label, 0, 3);
		mainTable.Controls.Add(leftRow3TextBox, 1, 3);
		mainTable.Controls.Add(row4Label, 0, 4);
		mainTable.Controls.Add(rightRow3Label, 4, 3);
		mainTable.Controls.Add(rightRow3TextBox, 6, 3);
		mainTable.Controls.Add(row4TextBox, 6, 4);
		mainTable.Controls.Add(leftRow1HelpLabel, 2, 1);
		mainTable.Controls.Add(rightRow1HelpLabel, 7, 1);
		mainTable.Controls.Add(leftRow3HelpLabel, 2, 3);
		mainTable.Controls.Add(rightRow3HelpLabel, 7, 3);
		mainTable.Controls.Add(row4HelpLabel, 7, 4);
		mainTable.Controls.Add(crossRoadHelpLabel, 2, 5);
		mainTable.Controls.Add(rightRow5HelpLabel, 7, 5);
		mainTable.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(mainTable, "");
		helpProvider.SetHelpLink(mainTable, "");
		helpProvider.SetHelpTitle(mainTable, "");
		mainTable.Location = new System.Drawing.Point(0, 0);
		mainTable.Name = ResourceLookup.lty(408900);
		mainTable.RowCount = 8;
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19f));
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7f));
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19f));
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7f));
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7f));
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7f));
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19f));
		mainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15f));
		mainTable.Size = new System.Drawing.Size(729, 486);
		mainTable.TabIndex = 20;
		leftRow1HelpLabel.AutoSize = true;
		leftRow1HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftRow1HelpLabel, ResourceLookup.lty(408938));
		helpProvider.SetHelpLink(leftRow1HelpLabel, ResourceLookup.lty(409022));
		helpProvider.SetHelpTitle(leftRow1HelpLabel, ResourceLookup.lty(409254));
		leftRow1HelpLabel.Location = new System.Drawing.Point(328, 92);
		leftRow1HelpLabel.Name = ResourceLookup.lty(409302);
		leftRow1HelpLabel.Size = new System.Drawing.Size(23, 34);
		leftRow1HelpLabel.TabIndex = 20;
		leftRow1HelpLabel.Text = ResourceLookup.lty(409346);
		leftRow1HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		leftRow1HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		rightRow1HelpLabel.AutoSize = true;
		rightRow1HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(rightRow1HelpLabel, ResourceLookup.lty(409356));
		helpProvider.SetHelpLink(rightRow1HelpLabel, ResourceLookup.lty(409442));
		helpProvider.SetHelpTitle(rightRow1HelpLabel, ResourceLookup.lty(409664));
		rightRow1HelpLabel.Location = new System.Drawing.Point(701, 92);
		rightRow1HelpLabel.Name = ResourceLookup.lty(409714);
		rightRow1HelpLabel.Size = new System.Drawing.Size(25, 34);
		rightRow1HelpLabel.TabIndex = 21;
		rightRow1HelpLabel.Text = ResourceLookup.lty(409770);
		rightRow1HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		rightRow1HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		leftRow3HelpLabel.AutoSize = true;
		leftRow3HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(leftRow3HelpLabel, ResourceLookup.lty(409780));
		helpProvider.SetHelpLink(leftRow3HelpLabel, ResourceLookup.lty(409892));
		helpProvider.SetHelpTitle(leftRow3HelpLabel, ResourceLookup.lty(410116));
		leftRow3HelpLabel.Location = new System.Drawing.Point(328, 218);
		leftRow3HelpLabel.Name = ResourceLookup.lty(410164);
		leftRow3HelpLabel.Size = new System.Drawing.Size(23, 34);
		leftRow3HelpLabel.TabIndex = 22;
		leftRow3HelpLabel.Text = ResourceLookup.lty(410212);
		leftRow3HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		leftRow3HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		rightRow3HelpLabel.AutoSize = true;
		rightRow3HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(rightRow3HelpLabel, ResourceLookup.lty(410222));
		helpProvider.SetHelpLink(rightRow3HelpLabel, ResourceLookup.lty(410278));
		helpProvider.SetHelpTitle(rightRow3HelpLabel, ResourceLookup.lty(410506));
		rightRow3HelpLabel.Location = new System.Drawing.Point(701, 218);
		rightRow3HelpLabel.Name = ResourceLookup.lty(410546);
		rightRow3HelpLabel.Size = new System.Drawing.Size(25, 34);
		rightRow3HelpLabel.TabIndex = 23;
		rightRow3HelpLabel.Text = ResourceLookup.lty(410580);
		rightRow3HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		rightRow3HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		row4HelpLabel.AutoSize = true;
		row4HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(row4HelpLabel, ResourceLookup.lty(410590));
		helpProvider.SetHelpLink(row4HelpLabel, ResourceLookup.lty(410648));
		helpProvider.SetHelpTitle(row4HelpLabel, ResourceLookup.lty(410870));
		row4HelpLabel.Location = new System.Drawing.Point(701, 252);
		row4HelpLabel.Name = ResourceLookup.lty(410894);
		row4HelpLabel.Size = new System.Drawing.Size(25, 34);
		row4HelpLabel.TabIndex = 24;
		row4HelpLabel.Text = ResourceLookup.lty(410942);
		row4HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		row4HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		crossRoadHelpLabel.AutoSize = true;
		crossRoadHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(crossRoadHelpLabel, ResourceLookup.lty(410952));
		helpProvider.SetHelpLink(crossRoadHelpLabel, ResourceLookup.lty(411038));
		helpProvider.SetHelpTitle(crossRoadHelpLabel, ResourceLookup.lty(411264));
		crossRoadHelpLabel.Location = new System.Drawing.Point(328, 286);
		crossRoadHelpLabel.Name = ResourceLookup.lty(411298);
		crossRoadHelpLabel.Size = new System.Drawing.Size(23, 34);
		crossRoadHelpLabel.TabIndex = 25;
		crossRoadHelpLabel.Text = ResourceLookup.lty(411332);
		crossRoadHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		crossRoadHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		rightRow5HelpLabel.AutoSize = true;
		rightRow5HelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
		helpProvider.SetHelpDescription(rightRow5HelpLabel, ResourceLookup.lty(411342));
		helpProvider.SetHelpLink(rightRow5HelpLabel, ResourceLookup.lty(411428));
		helpProvider.SetHelpTitle(rightRow5HelpLabel, ResourceLookup.lty(411658));
		rightRow5HelpLabel.Location = new System.Drawing.Point(701, 286);
		rightRow5HelpLabel.Name = ResourceLookup.lty(411704);
		rightRow5HelpLabel.Size = new System.Drawing.Size(25, 34);
		rightRow5HelpLabel.TabIndex = 26;
		rightRow5HelpLabel.Text = ResourceLookup.lty(411752);
		rightRow5HelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
		rightRow5HelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
		helpProvider.BasePath = "";
		AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
		Controls.Add(mainTable);
		helpProvider.SetHelpDescription(this, "");
		helpProvider.SetHelpLink(this, "");
		helpProvider.SetHelpTitle(this, "");
		Name = ResourceLookup.lty(411762);
		Size = new System.Drawing.Size(729, 486);
		bottomGroupBox.ResumeLayout(false);
		bottomTable.ResumeLayout(false);
		bottomTable.PerformLayout();
		sideGroupBox.ResumeLayout(false);
		sideTable.ResumeLayout(false);
		sideTable.PerformLayout();
		arrangementsGroupBox.ResumeLayout(false);
		arrangementsTable.ResumeLayout(false);
		arrangementsTable.PerformLayout();
		drainageGroupBox.ResumeLayout(false);
		drainageTable.ResumeLayout(false);
		drainageTable.PerformLayout();
		mainTable.ResumeLayout(false);
		mainTable.PerformLayout();
		ResumeLayout(false);
	}
}
