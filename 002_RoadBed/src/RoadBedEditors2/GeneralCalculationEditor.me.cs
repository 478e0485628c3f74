/*
 * Loads the values of a calculation solution's general calculation into a grid of text boxes and
 * drop-down lists, and writes them back. DoInit reads each keyed value with TryGetValue and maps
 * it to a control. DoCommit maps each control back, then either appends or removes the value and
 * invalidates the solution. Input change handlers set a modified flag, which DoGetModified
 * combines with the base form's text box tracking. Picking a pavement type rebuilds the soil list,
 * so the pavement type has to be selected before a soil index is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CalculationSolutions;
using HelpTooltips;
using fq;
using LayerSolver;
using RoadBed.FoundationClasses;
using Localization;
using RoadBed.Calculations.General;
using RoadBed.Reports;
using ComboBoxHooks;

#pragma warning disable CD2001


namespace RoadBedEditors2 {
internal class GeneralCalculationEditor:Forms.ManagedForm {
/// <summary>
/// Set by the change handlers and cleared at the end of DoInit and by DoSetModified.
/// </summary>
private bool modified;
/// <summary>
/// Stays null unless something assigns it; Dispose only disposes it when it is non-null.
/// </summary>
private IContainer components;
private TextBox distanceTextBox;
private ComboBoxHooks.ListHookComboBox soilComboBox;
private ComboBox compactionFactorComboBox;
private Label compactionFactorLabel;
private Label distanceLabel;
private Label materialLabel;
private ComboBox materialComboBox;
private fq.ClickableLabel soilHelpLabel;
private Label soilLabel;
private ComboBox pavementTypeComboBox;
private Label pavementTypeLabel;
private fq.ClickableLabel branchDistanceHelpLabel;
private TextBox branchDistanceTextBox;
private TextBox lineIdTextBox;
private TextBox roadIdTextBox;
private TableLayoutPanel layoutPanel;
private fq.ClickableLabel zoneHelpLabel;
private Label zoneLabel;
private ComboBox zoneComboBox;
private Label terrainLabel;
private ComboBox terrainComboBox;
private Label branchDistanceLabel;
private fq.ClickableLabel terrainHelpLabel;
private Label lineIdLabel;
private Label roadIdLabel;
private Label overloadLabel;
private TextBox overloadTextBox;
private fq.ClickableLabel pavementTypeHelpLabel;
private fq.ClickableLabel materialHelpLabel;
private fq.ClickableLabel roadIdHelpLabel;
private fq.ClickableLabel lineIdHelpLabel;
private fq.ClickableLabel distanceHelpLabel;
private fq.ClickableLabel compactionFactorHelpLabel;
private fq.ClickableLabel overloadHelpLabel;
private ComboBox categoryComboBox;
private HelpTooltips.HelpProvider helpProvider;
private Label categoryLabel;
private fq.ClickableLabel categoryHelpLabel;
private ComboBox stripsComboBox;
private Label stripsLabel;
private fq.ClickableLabel stripsHelpLabel;

public GeneralCalculationEditor(CalculationSolution solution) : base(solution)
{
modified = false;
components = null;

InitializeComponent();

}

protected override void DoActivate()
{
base.DoActivate();

// The line name box gets the keyboard focus whenever the editor is activated.
lineIdTextBox.Focus();
}

protected override void DoInit()
{
// If there is no calculation solution or no general calculation, the controls keep their current
// contents.
CalculationSolution papk = ( GetDocument() as CalculationSolution );

if( papk != null ) {
GeneralCalculation gc = PavementUtilities.GetGeneralCalculation( papk );
if( gc != null ) {

string s;

if( gc.TryGetValue<string>( "RID", out s ) ) {
roadIdTextBox.Text = s;
} else {
roadIdTextBox.Text = string.Empty;
}

if( gc.TryGetValue<string>( "LID", out s ) ) {
lineIdTextBox.Text = s;
} else {
lineIdTextBox.Text = string.Empty;
}

Zone z;

// These Zone values have no entry in the list. For the rest, DoInit closes the gaps to get a list
// index: 3–6 become 0–3, 9–10 become 4–5, and 12–13 become 6–7. For example, Zone 12 gives 12 − 6
// = 6.
if( gc.TryGetValue<Zone>( "ZONEID", out z )
&& ( z != (Zone)0 ) && ( z != (Zone)1 )
&& ( z != (Zone)2 ) && ( z != (Zone)7 )
&& ( z != (Zone)8 ) && ( z != (Zone)11 ) ) {
int i = (int)z;
if( i > 10 ) {
i -= 6;
} else if( i > 6 ) {
i -= 5;
} else {
i -= 3;
}
zoneComboBox.SelectedIndex = i;
} else {
zoneComboBox.SelectedIndex = -1;
}

Strips sx;

if( gc.TryGetValue<Strips>( "STRIPS", out sx ) ) {
switch( sx ) {
case Strips.sOneStrip:
stripsComboBox.SelectedIndex = 0;
break;
case Strips.sTwoStrips:
stripsComboBox.SelectedIndex = 1;
break;
default:
stripsComboBox.SelectedIndex = -1;
break;
}
} else {
stripsComboBox.SelectedIndex = -1;
}

TerraType tt;

if( gc.TryGetValue<TerraType>( "TERRA", out tt ) ) {
// The terrain, material and compaction-factor lists use the enum's integer value directly as the
// item index.
terrainComboBox.SelectedIndex = (int)tt;
} else {
terrainComboBox.SelectedIndex = -1;
}

RoadBedType rbt;

if( gc.TryGetValue<RoadBedType>( "TYPE", out rbt ) ) {
// The RoadBedType value is stored as the list index plus 2, so value 2 selects the first item and
// value 3 the second.
pavementTypeComboBox.SelectedIndex = (int)rbt - 2;
} else {
pavementTypeComboBox.SelectedIndex = -1;
}

Category c;

if( gc.TryGetValue<Category>( "CATEGORY", out c ) ) {
switch( c ) {
case Category.eCategoryIA:
categoryComboBox.SelectedIndex = 0;
break;
case Category.eCategoryIB:
categoryComboBox.SelectedIndex = 1;
break;
case Category.eCategoryII:
categoryComboBox.SelectedIndex = 2;
break;
default:
categoryComboBox.SelectedIndex = -1;
break;
}
} else {
categoryComboBox.SelectedIndex = -1;
}

// The pavement type was set above, so OnPavementTypeChanged has already filled the soil list. Each
// soil entry matches either of two stored values: the first is written for the first pavement type
// and the second for any other.
double d;

if( gc.TryGetValue<double>( "SOIL", out d ) ) {
if( (ValueConverter.CompareValue( d, 0.82 ) == 0) || (ValueConverter.CompareValue( d, 0.65 ) == 0) ) {
soilComboBox.SelectedIndex = 0;
} else if( (ValueConverter.CompareValue( d, 0.80 ) == 0) || (ValueConverter.CompareValue( d, 0.60 ) == 0) ) {
soilComboBox.SelectedIndex = 1;
} else if( (ValueConverter.CompareValue( d, 0.77 ) == 0) || (ValueConverter.CompareValue( d, 0.58 ) == 0) ) {
soilComboBox.SelectedIndex = 2;
} else {
soilComboBox.SelectedIndex = -1;
}
} else {
soilComboBox.SelectedIndex = -1;
}

EarthBedType ebt;

if( gc.TryGetValue<EarthBedType>( "MATERIAL", out ebt ) ) {
materialComboBox.SelectedIndex = (int)ebt;
} else {
materialComboBox.SelectedIndex = -1;
}

if( gc.TryGetValue<double>( "BRANCHDISTANCE", out d ) ) {
branchDistanceTextBox.Text = ValueConverter.FloatToStr( d );
} else {
branchDistanceTextBox.Text = string.Empty;
}

if( gc.TryGetValue<double>( "DISTANCE", out d ) ) {
distanceTextBox.Text = ValueConverter.FloatToStr( d );
} else {
distanceTextBox.Text = string.Empty;
}

if( gc.TryGetValue<double>( "OVERLOADPERSENT", out d ) ) {
overloadTextBox.Text = ValueConverter.FloatToStr( d );
} else {
overloadTextBox.Text = string.Empty;
}

GostP71244_CompactionFactor gp;

if( gc.TryGetValue<GostP71244_CompactionFactor>( "GOST_KCOMP", out gp ) ) {
compactionFactorComboBox.SelectedIndex = (int)gp;
} else {
compactionFactorComboBox.SelectedIndex = -1;
}

}
}

// Filling the controls fires their change handlers, so the flag is reset here to leave a freshly
// loaded editor unmodified.
modified = false;
}


/// <summary>
/// Each field is either appended from its control or removed when the control is empty or
/// unparsable, so clearing an input drops the stored value. The method returns false only when
/// there is no solution or no general calculation.
/// </summary>
protected override bool DoCommit()
{

CalculationSolution papk = GetDocument() as CalculationSolution;
if( papk != null ) {
GeneralCalculation gc = PavementUtilities.GetGeneralCalculation( papk );
if( gc != null ) {

int z;

gc.AppendValue( Localization.ResourceLookup.lty(47352), CalculationType.CT006 );
gc.AppendValue( Localization.ResourceLookup.lty(47388), roadIdTextBox.Text );
gc.AppendValue( Localization.ResourceLookup.lty(47414), lineIdTextBox.Text );

if( zoneComboBox.SelectedIndex >= 0 ) {
// This reverses the mapping in DoInit. For example, index 6 is above 5 and becomes Zone 12, and
// index 4 becomes Zone 9.
z = zoneComboBox.SelectedIndex;
if( z > 5 ) {
z += 6;
} else if( z > 3 ) {
z += 5;
} else {
z += 3;
}
gc.AppendValue( Localization.ResourceLookup.lty(47440), (Zone)z );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47452) );
}

if( stripsComboBox.SelectedIndex >= 0 ) {
switch( stripsComboBox.SelectedIndex ) {
case 0:
gc.AppendValue( Localization.ResourceLookup.lty(47464), Strips.sOneStrip );
break;
case 1:
gc.AppendValue( Localization.ResourceLookup.lty(47480), Strips.sTwoStrips );
break;
default:
gc.RemoveValue( Localization.ResourceLookup.lty(47496) );
break;
}
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47512) );
}

if( categoryComboBox.SelectedIndex == 0 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47528), Category.eCategoryIA );
} else if( categoryComboBox.SelectedIndex == 1 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47548), Category.eCategoryIB );
} else if( categoryComboBox.SelectedIndex == 2 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47568), Category.eCategoryII );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47588) );
}

if( terrainComboBox.SelectedIndex >= 0 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47608), (TerraType)terrainComboBox.SelectedIndex );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47632) );
}

if( pavementTypeComboBox.SelectedIndex >= 0 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47656), (RoadBedType)( pavementTypeComboBox.SelectedIndex + 2 ) );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47684) );
}

if( soilComboBox.SelectedIndex == 0 ) {
// The stored number depends on both lists. For example, soil index 1 with pavement index 1 stores
// 0.60, while pavement index 0 would store 0.80.
gc.AppendValue( Localization.ResourceLookup.lty(47712), ( pavementTypeComboBox.SelectedIndex == 0 ) ? 0.82 : 0.65 );
} else if( soilComboBox.SelectedIndex == 1 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47742), ( pavementTypeComboBox.SelectedIndex == 0 ) ? 0.80 : 0.60 );
} else if( soilComboBox.SelectedIndex == 2 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47772), ( pavementTypeComboBox.SelectedIndex == 0 ) ? 0.77 : 0.58 );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47802) );
}

if( materialComboBox.SelectedIndex >= 0 ) {
gc.AppendValue( Localization.ResourceLookup.lty(47832), (EarthBedType)materialComboBox.SelectedIndex );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47864) );
}

double d;

// Text that TryStrToFloat cannot parse removes the value instead of storing it.
if( ValueConverter.TryStrToFloat( branchDistanceTextBox.Text, out d ) ) {
gc.AppendValue( Localization.ResourceLookup.lty(47896), d );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47928) );
}

if( ValueConverter.TryStrToFloat( distanceTextBox.Text, out d ) ) {
gc.AppendValue( Localization.ResourceLookup.lty(47960), d );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(47988) );
}

if( compactionFactorComboBox.SelectedIndex >= 0 ) {
gc.AppendValue( Localization.ResourceLookup.lty(48016), (GostP71244_CompactionFactor)compactionFactorComboBox.SelectedIndex );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(48054) );
}

if( ValueConverter.TryStrToFloat( overloadTextBox.Text, out d ) ) {
gc.AppendValue( Localization.ResourceLookup.lty(48092), d );
} else {
gc.RemoveValue( Localization.ResourceLookup.lty(48130) );
}

// This runs only after all the fields have been written.
papk.Invalidate();

return true;
}
}

return false;
}

protected override bool DoGetModified()
{
// The editor counts as modified if a handler set the flag or the base form reports changed text
// boxes.
return modified ? true : HasModifiedTextBoxes( this );
}

protected override void DoSetModified( bool a )
{
base.DoSetModified( a );
// Clears the per-text-box flags that HasModifiedTextBoxes reads, so the reported state follows the
// value passed in.
ClearModifiedFlags( this );
modified = a;
}

private void OnSelectionChanged( object a, EventArgs b )
{

modified = true;
}

private void OnTextChanged( object a, EventArgs b )
{

modified = true;
}

private void OnValueChanged( object a, EventArgs b )
{

modified = true;
}

private void OnHelpClick( object a, EventArgs b )
{

// The sender is the clicked help label. Its link was registered on helpProvider in
// InitializeComponent.
helpProvider.OpenHelpLink( (Component)a );
}

private void OnPavementTypeChanged( object a, EventArgs b )
{

modified = true;

// With no pavement type selected (index -1), the soil list is left unchanged.
int i = pavementTypeComboBox.SelectedIndex;

if( i >= 0 ) {
// Clearing the items drops the selection, so the previous index is saved and restored afterwards.
// Both item sets hold three entries, so an index of 0–2 stays valid.
int j = soilComboBox.SelectedIndex;

// BeginUpdate and EndUpdate keep the list from redrawing during the rebuild, and the finally block
// makes sure EndUpdate runs even if adding items throws.
soilComboBox.BeginUpdate();
try {
soilComboBox.Items.Clear();
if( i == 0 ) {
soilComboBox.Items.Add( ReportProperties.ResourceText082 );
soilComboBox.Items.Add( ReportProperties.ResourceText080 );
soilComboBox.Items.Add( ReportProperties.ResourceText077 );
} else {
soilComboBox.Items.Add( ReportProperties.ResourceText065 );
soilComboBox.Items.Add( ReportProperties.ResourceText060 );
soilComboBox.Items.Add( ReportProperties.ResourceText058 );
}
} finally { soilComboBox.EndUpdate(); }
soilComboBox.SelectedIndex = j;
}
}


protected override void Dispose( bool dis )
{

if( dis && ( components != null ) ) {
components.Dispose();
}

base.Dispose( dis );
}

/// <summary>
/// Builds a table with six columns and ten rows. Each half of a row holds a label, an input and a
/// help label in columns 0–2 or 3–5, and some text boxes and labels span several columns. The soil
/// list is created with no items, because OnPavementTypeChanged fills it. Every help label's Click
/// event goes to OnHelpClick, and every input's change event sets the modified flag.
/// </summary>
private void InitializeComponent()
{
this.layoutPanel = new System.Windows.Forms.TableLayoutPanel();
this.stripsComboBox = new System.Windows.Forms.ComboBox();
this.stripsLabel = new System.Windows.Forms.Label();
this.stripsHelpLabel = new fq.ClickableLabel();
this.categoryComboBox = new System.Windows.Forms.ComboBox();
this.categoryLabel = new System.Windows.Forms.Label();
this.categoryHelpLabel = new fq.ClickableLabel();
this.roadIdTextBox = new System.Windows.Forms.TextBox();
this.lineIdLabel = new System.Windows.Forms.Label();
this.compactionFactorComboBox = new System.Windows.Forms.ComboBox();
this.distanceTextBox = new System.Windows.Forms.TextBox();
this.compactionFactorLabel = new System.Windows.Forms.Label();
this.lineIdTextBox = new System.Windows.Forms.TextBox();
this.roadIdLabel = new System.Windows.Forms.Label();
this.zoneLabel = new System.Windows.Forms.Label();
this.distanceLabel = new System.Windows.Forms.Label();
this.branchDistanceTextBox = new System.Windows.Forms.TextBox();
this.materialComboBox = new System.Windows.Forms.ComboBox();
this.branchDistanceLabel = new System.Windows.Forms.Label();
this.terrainLabel = new System.Windows.Forms.Label();
this.materialLabel = new System.Windows.Forms.Label();
this.terrainComboBox = new System.Windows.Forms.ComboBox();
this.soilComboBox = new ComboBoxHooks.ListHookComboBox();
this.soilLabel = new System.Windows.Forms.Label();
this.pavementTypeComboBox = new System.Windows.Forms.ComboBox();
this.pavementTypeLabel = new System.Windows.Forms.Label();
this.zoneComboBox = new System.Windows.Forms.ComboBox();
this.overloadTextBox = new System.Windows.Forms.TextBox();
this.overloadLabel = new System.Windows.Forms.Label();
this.soilHelpLabel = new fq.ClickableLabel();
this.branchDistanceHelpLabel = new fq.ClickableLabel();
this.roadIdHelpLabel = new fq.ClickableLabel();
this.lineIdHelpLabel = new fq.ClickableLabel();
this.zoneHelpLabel = new fq.ClickableLabel();
this.terrainHelpLabel = new fq.ClickableLabel();
this.pavementTypeHelpLabel = new fq.ClickableLabel();
this.materialHelpLabel = new fq.ClickableLabel();
this.distanceHelpLabel = new fq.ClickableLabel();
this.compactionFactorHelpLabel = new fq.ClickableLabel();
this.overloadHelpLabel = new fq.ClickableLabel();
this.helpProvider = new HelpTooltips.HelpProvider();
this.layoutPanel.SuspendLayout();
this.SuspendLayout();
this.layoutPanel.ColumnCount = 6;
this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F));
this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F));
this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F));
this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 25F));
this.layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
this.layoutPanel.Controls.Add(this.stripsComboBox, 4, 4);
this.layoutPanel.Controls.Add(this.stripsLabel, 3, 4);
this.layoutPanel.Controls.Add(this.stripsHelpLabel, 5, 4);
this.layoutPanel.Controls.Add(this.categoryComboBox, 1, 4);
this.layoutPanel.Controls.Add(this.categoryLabel, 0, 4);
this.layoutPanel.Controls.Add(this.categoryHelpLabel, 2, 4);
this.layoutPanel.Controls.Add(this.roadIdTextBox, 1, 0);
this.layoutPanel.Controls.Add(this.lineIdLabel, 0, 1);
this.layoutPanel.Controls.Add(this.compactionFactorComboBox, 4, 6);
this.layoutPanel.Controls.Add(this.distanceTextBox, 4, 7);
this.layoutPanel.Controls.Add(this.compactionFactorLabel, 3, 6);
this.layoutPanel.Controls.Add(this.lineIdTextBox, 1, 1);
this.layoutPanel.Controls.Add(this.roadIdLabel, 0, 0);
this.layoutPanel.Controls.Add(this.zoneLabel, 0, 2);
this.layoutPanel.Controls.Add(this.distanceLabel, 0, 7);
this.layoutPanel.Controls.Add(this.branchDistanceTextBox, 1, 6);
this.layoutPanel.Controls.Add(this.materialComboBox, 4, 5);
this.layoutPanel.Controls.Add(this.branchDistanceLabel, 0, 6);
this.layoutPanel.Controls.Add(this.terrainLabel, 3, 3);
this.layoutPanel.Controls.Add(this.materialLabel, 3, 5);
this.layoutPanel.Controls.Add(this.terrainComboBox, 4, 3);
this.layoutPanel.Controls.Add(this.soilComboBox, 1, 5);
this.layoutPanel.Controls.Add(this.soilLabel, 0, 5);
this.layoutPanel.Controls.Add(this.pavementTypeComboBox, 1, 3);
this.layoutPanel.Controls.Add(this.pavementTypeLabel, 0, 3);
this.layoutPanel.Controls.Add(this.zoneComboBox, 4, 2);
this.layoutPanel.Controls.Add(this.overloadTextBox, 4, 8);
this.layoutPanel.Controls.Add(this.overloadLabel, 0, 8);
this.layoutPanel.Controls.Add(this.soilHelpLabel, 2, 5);
this.layoutPanel.Controls.Add(this.branchDistanceHelpLabel, 2, 6);
this.layoutPanel.Controls.Add(this.roadIdHelpLabel, 5, 0);
this.layoutPanel.Controls.Add(this.lineIdHelpLabel, 5, 1);
this.layoutPanel.Controls.Add(this.zoneHelpLabel, 5, 2);
this.layoutPanel.Controls.Add(this.terrainHelpLabel, 5, 3);
this.layoutPanel.Controls.Add(this.pavementTypeHelpLabel, 2, 3);
this.layoutPanel.Controls.Add(this.materialHelpLabel, 5, 5);
this.layoutPanel.Controls.Add(this.distanceHelpLabel, 5, 7);
this.layoutPanel.Controls.Add(this.compactionFactorHelpLabel, 5, 6);
this.layoutPanel.Controls.Add(this.overloadHelpLabel, 5, 8);
this.layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( layoutPanel, "" );
this.helpProvider.SetHelpLink(this.layoutPanel, "" );
this.helpProvider.SetHelpTitle(this.layoutPanel, "" );
this.layoutPanel.Location = new System.Drawing.Point(0, 0);
this.layoutPanel.Name = "bphLayout";
this.layoutPanel.RowCount = 10;
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 9F));
this.layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Percent, 19F));
this.layoutPanel.Size = new System.Drawing.Size(724, 480);
this.layoutPanel.TabIndex = 38;
this.stripsComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.stripsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.stripsComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( stripsComboBox, "" );
this.helpProvider.SetHelpLink(this.stripsComboBox, "" );
this.helpProvider.SetHelpTitle(this.stripsComboBox, "" );
this.stripsComboBox.Items.AddRange(new object[] {
"одна полоса",
"две полосы"});
this.stripsComboBox.Location = new System.Drawing.Point(530, 181);
this.stripsComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.stripsComboBox.Name = "strips";
this.stripsComboBox.Size = new System.Drawing.Size(160, 24);
this.stripsComboBox.TabIndex = 64;
this.stripsComboBox.SelectedIndexChanged += new EventHandler( OnSelectionChanged );
this.stripsLabel.AutoSize = true;
this.stripsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( stripsLabel, "" );
this.helpProvider.SetHelpLink(this.stripsLabel, Localization.ResourceLookup.lty(48238) );
this.helpProvider.SetHelpTitle(this.stripsLabel, "QJText:=\'Вынос\';" );
this.stripsLabel.Location = new System.Drawing.Point(364, 172);
this.stripsLabel.Name = "strpos";
this.stripsLabel.Size = new System.Drawing.Size(160, 43);
this.stripsLabel.TabIndex = 63;
this.stripsLabel.Text = "Вынос, м";
this.stripsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.stripsHelpLabel.AutoSize = true;
this.stripsHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( stripsHelpLabel, "" );
this.helpProvider.SetHelpLink(this.stripsHelpLabel, Localization.ResourceLookup.lty(48478) );
this.helpProvider.SetHelpTitle(this.stripsHelpLabel, "" );
this.stripsHelpLabel.Location = new System.Drawing.Point(696, 172);
this.stripsHelpLabel.Name = "helpStraps";
this.stripsHelpLabel.Size = new System.Drawing.Size(25, 43);
this.stripsHelpLabel.TabIndex = 65;
this.stripsHelpLabel.Text = "?";
this.stripsHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.stripsHelpLabel.Click += new EventHandler( OnHelpClick );
this.categoryComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.categoryComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( categoryComboBox, "" );
this.helpProvider.SetHelpLink(this.categoryComboBox, "" );
this.helpProvider.SetHelpTitle(this.categoryComboBox, "" );
this.categoryComboBox.Items.AddRange(new object[] {
"IA",
"IB",
"II"});
this.categoryComboBox.Location = new System.Drawing.Point(169, 181);
this.categoryComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.categoryComboBox.Name = "category";
this.categoryComboBox.Size = new System.Drawing.Size(160, 24);
this.categoryComboBox.TabIndex = 61;
this.categoryComboBox.SelectedIndexChanged += new EventHandler( OnSelectionChanged );
this.categoryLabel.AutoSize = true;
this.categoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( categoryLabel, "" );
this.helpProvider.SetHelpLink(this.categoryLabel, Localization.ResourceLookup.lty(48736) );
this.helpProvider.SetHelpTitle(this.categoryLabel, "QJText:=\'Категория дороги\';" );
this.categoryLabel.Location = new System.Drawing.Point(3, 172);
this.categoryLabel.Name = "lblCategory";
this.categoryLabel.Size = new System.Drawing.Size(160, 43);
this.categoryLabel.TabIndex = 60;
this.categoryLabel.Text = "Категория дороги";
this.categoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.categoryHelpLabel.AutoSize = true;
this.categoryHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( categoryHelpLabel, "" );
this.helpProvider.SetHelpLink(this.categoryHelpLabel, Localization.ResourceLookup.lty(48970) );
this.helpProvider.SetHelpTitle(this.categoryHelpLabel, "" );
this.categoryHelpLabel.Location = new System.Drawing.Point(335, 172);
this.categoryHelpLabel.Name = "helpCategory";
this.categoryHelpLabel.Size = new System.Drawing.Size(23, 43);
this.categoryHelpLabel.TabIndex = 62;
this.categoryHelpLabel.Text = "?";
this.categoryHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.categoryHelpLabel.Click += new EventHandler( OnHelpClick );
this.roadIdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.layoutPanel.SetColumnSpan(this.roadIdTextBox, 4);
this.helpProvider.SetHelpDescription( roadIdTextBox, "" );
this.helpProvider.SetHelpLink(this.roadIdTextBox, "" );
this.helpProvider.SetHelpTitle(this.roadIdTextBox, "" );
this.roadIdTextBox.Location = new System.Drawing.Point(169, 10);
this.roadIdTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.roadIdTextBox.Name = "romID";
this.roadIdTextBox.Size = new System.Drawing.Size(521, 23);
this.roadIdTextBox.TabIndex = 3;
this.roadIdTextBox.TextChanged += new EventHandler( OnTextChanged );
this.lineIdLabel.AutoSize = true;
this.lineIdLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( lineIdLabel, "" );
this.helpProvider.SetHelpLink(this.lineIdLabel, Localization.ResourceLookup.lty(49214) );
this.helpProvider.SetHelpTitle(this.lineIdLabel, "QJText:=\'Паспортное имя дороги\';" );
this.lineIdLabel.Location = new System.Drawing.Point(3, 43);
this.lineIdLabel.Name = "lblLabel";
this.lineIdLabel.Size = new System.Drawing.Size(160, 43);
this.lineIdLabel.TabIndex = 4;
this.lineIdLabel.Text = "Паспортное имя дороги";
this.lineIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.compactionFactorComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.compactionFactorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.compactionFactorComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( compactionFactorComboBox, "" );
this.helpProvider.SetHelpLink(this.compactionFactorComboBox, "" );
this.helpProvider.SetHelpTitle(this.compactionFactorComboBox, "" );
this.compactionFactorComboBox.Items.AddRange(new object[] {
"Непрерывно-слоистая (ConSoil)",
"Непрерывно-слоистая (Traffic)",
"Непрерывно-слоистая (ИСН)",
"Зернистая (ConSoil)",
"Зернистая (Traffic)",
"Зернистая (ИСН)"});
this.compactionFactorComboBox.Location = new System.Drawing.Point(530, 267);
this.compactionFactorComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.compactionFactorComboBox.Name = "factor";
this.compactionFactorComboBox.Size = new System.Drawing.Size(160, 24);
this.compactionFactorComboBox.TabIndex = 35;
this.compactionFactorComboBox.SelectedIndexChanged += new EventHandler( OnSelectionChanged );
this.distanceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.helpProvider.SetHelpDescription( distanceTextBox, "" );
this.helpProvider.SetHelpLink(this.distanceTextBox, "" );
this.helpProvider.SetHelpTitle(this.distanceTextBox, "" );
this.distanceTextBox.Location = new System.Drawing.Point(530, 311);
this.distanceTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.distanceTextBox.Name = "strDistance";
this.distanceTextBox.Size = new System.Drawing.Size(160, 23);
this.distanceTextBox.TabIndex = 33;
this.distanceTextBox.TextChanged += new EventHandler( OnTextChanged );
this.compactionFactorLabel.AutoSize = true;
this.compactionFactorLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( compactionFactorLabel, "" );
this.helpProvider.SetHelpLink(this.compactionFactorLabel, Localization.ResourceLookup.lty(49592) );
this.helpProvider.SetHelpTitle(this.compactionFactorLabel, "QJText:=\'Структурный модуль слоя\';" );
this.compactionFactorLabel.Location = new System.Drawing.Point(364, 258);
this.compactionFactorLabel.Name = "lblFactor";
this.compactionFactorLabel.Size = new System.Drawing.Size(160, 43);
this.compactionFactorLabel.TabIndex = 34;
this.compactionFactorLabel.Text = "Структурный модуль слоя";
this.compactionFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.lineIdTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.layoutPanel.SetColumnSpan(this.lineIdTextBox, 4);
this.helpProvider.SetHelpDescription( lineIdTextBox, "" );
this.helpProvider.SetHelpLink(this.lineIdTextBox, "" );
this.helpProvider.SetHelpTitle(this.lineIdTextBox, "" );
this.lineIdTextBox.Location = new System.Drawing.Point(169, 53);
this.lineIdTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.lineIdTextBox.Name = "linID";
this.lineIdTextBox.Size = new System.Drawing.Size(521, 23);
this.lineIdTextBox.TabIndex = 5;
this.lineIdTextBox.TextChanged += new EventHandler( OnTextChanged );
this.roadIdLabel.AutoSize = true;
this.roadIdLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( roadIdLabel, "" );
this.helpProvider.SetHelpLink(this.roadIdLabel, Localization.ResourceLookup.lty(49896) );
this.helpProvider.SetHelpTitle(this.roadIdLabel, "QJText:=\'Центральное имя дороги\';" );
this.roadIdLabel.Location = new System.Drawing.Point(3, 0);
this.roadIdLabel.Name = "lblID";
this.roadIdLabel.Size = new System.Drawing.Size(160, 43);
this.roadIdLabel.TabIndex = 2;
this.roadIdLabel.Text = "Центральное имя дороги";
this.roadIdLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.zoneLabel.AutoSize = true;
this.layoutPanel.SetColumnSpan(this.zoneLabel, 3);
this.zoneLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( zoneLabel, "" );
this.helpProvider.SetHelpLink(this.zoneLabel, Localization.ResourceLookup.lty(50132) );
this.helpProvider.SetHelpTitle(this.zoneLabel, "QJText:=\'Расстояние от центра до кромки земляного полотна (м, max 21.5)\';" );
this.zoneLabel.Location = new System.Drawing.Point(3, 86);
this.zoneLabel.Name = "lblDistance";
this.zoneLabel.Size = new System.Drawing.Size(355, 43);
this.zoneLabel.TabIndex = 6;
this.zoneLabel.Text = "Расстояние от центра до кромки земляного полотна (м, max 21.5)";
this.zoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.distanceLabel.AutoSize = true;
this.layoutPanel.SetColumnSpan(this.distanceLabel, 4);
this.distanceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( distanceLabel, "" );
this.helpProvider.SetHelpLink(this.distanceLabel, Localization.ResourceLookup.lty(50370) );
this.helpProvider.SetHelpTitle(this.distanceLabel, "QJText:=\'Вынос относительно центра дороги (м, max 25.0)\';" );
this.distanceLabel.Location = new System.Drawing.Point(3, 301);
this.distanceLabel.Name = "lblStrDistance";
this.distanceLabel.Size = new System.Drawing.Size(521, 43);
this.distanceLabel.TabIndex = 32;
this.distanceLabel.Text = "Вынос относительно центра дороги (м, max 25.0)";
this.distanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.branchDistanceTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.helpProvider.SetHelpDescription( branchDistanceTextBox, "" );
this.helpProvider.SetHelpLink(this.branchDistanceTextBox, "" );
this.helpProvider.SetHelpTitle(this.branchDistanceTextBox, "" );
this.branchDistanceTextBox.Location = new System.Drawing.Point(169, 268);
this.branchDistanceTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.branchDistanceTextBox.Name = "brlDistance";
this.branchDistanceTextBox.Size = new System.Drawing.Size(160, 23);
this.branchDistanceTextBox.TabIndex = 31;
this.branchDistanceTextBox.TextChanged += new EventHandler( OnTextChanged );
this.materialComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.materialComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.materialComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( materialComboBox, "" );
this.helpProvider.SetHelpLink(this.materialComboBox, "" );
this.helpProvider.SetHelpTitle(this.materialComboBox, "" );
this.materialComboBox.Items.AddRange(new object[] {
"дренирующий",
"недренирующий",
"дренирующий с обвалованием"});
this.materialComboBox.Location = new System.Drawing.Point(530, 224);
this.materialComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.materialComboBox.Name = "material";
this.materialComboBox.Size = new System.Drawing.Size(160, 24);
this.materialComboBox.TabIndex = 29;
this.materialComboBox.SelectedIndexChanged += new EventHandler( OnSelectionChanged );
this.branchDistanceLabel.AutoSize = true;
this.branchDistanceLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( branchDistanceLabel, "" );
this.helpProvider.SetHelpLink(this.branchDistanceLabel, Localization.ResourceLookup.lty(50816) );
this.helpProvider.SetHelpTitle(this.branchDistanceLabel, "QJText:=\'Расчетное расстояние от бровки земляного полотна (м)\';" );
this.branchDistanceLabel.Location = new System.Drawing.Point(3, 258);
this.branchDistanceLabel.Name = "lblBrlDistance";
this.branchDistanceLabel.Size = new System.Drawing.Size(160, 43);
this.branchDistanceLabel.TabIndex = 30;
this.branchDistanceLabel.Text = "Расчетное расстояние от бровки земляного полотна (м)";
this.branchDistanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.terrainLabel.AutoSize = true;
this.terrainLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( terrainLabel, "" );
this.helpProvider.SetHelpLink(this.terrainLabel, Localization.ResourceLookup.lty(51088) );
this.helpProvider.SetHelpTitle(this.terrainLabel, "QJText:=\'Вид грунтовых условий\';" );
this.terrainLabel.Location = new System.Drawing.Point(364, 129);
this.terrainLabel.Name = "lblState";
this.terrainLabel.Size = new System.Drawing.Size(160, 43);
this.terrainLabel.TabIndex = 8;
this.terrainLabel.Text = "Вид грунтовых условий";
this.terrainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.materialLabel.AutoSize = true;
this.materialLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( materialLabel, "" );
this.helpProvider.SetHelpLink(this.materialLabel, Localization.ResourceLookup.lty(51368) );
this.helpProvider.SetHelpTitle(this.materialLabel, "QJText:=\'Тип земляного полотна\';" );
this.materialLabel.Location = new System.Drawing.Point(364, 215);
this.materialLabel.Name = "lblMaterial";
this.materialLabel.Size = new System.Drawing.Size(160, 43);
this.materialLabel.TabIndex = 28;
this.materialLabel.Text = "Тип земляного полотна";
this.materialLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.terrainComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.terrainComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.terrainComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( terrainComboBox, "" );
this.helpProvider.SetHelpLink(this.terrainComboBox, "" );
this.helpProvider.SetHelpTitle(this.terrainComboBox, "" );
this.terrainComboBox.Items.AddRange(new object[] {
"I (Б)",
"II (ВБ)",
"III (П)"});
this.terrainComboBox.Location = new System.Drawing.Point(530, 138);
this.terrainComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.terrainComboBox.Name = "state";
this.terrainComboBox.Size = new System.Drawing.Size(160, 24);
this.terrainComboBox.TabIndex = 9;
this.terrainComboBox.SelectedIndexChanged += new EventHandler( OnSelectionChanged );
this.soilComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.soilComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.soilComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( soilComboBox, "" );
this.helpProvider.SetHelpLink(this.soilComboBox, "" );
this.helpProvider.SetHelpTitle(this.soilComboBox, "" );
this.soilComboBox.Location = new System.Drawing.Point(169, 224);
this.soilComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.soilComboBox.Name = "runtimeCD12";
this.soilComboBox.Size = new System.Drawing.Size(160, 24);
this.soilComboBox.TabIndex = 27;
this.soilComboBox.SelectedIndexChanged += new EventHandler( OnSelectionChanged );
this.soilComboBox.TextChanged += new EventHandler( OnTextChanged );
this.soilLabel.AutoSize = true;
this.soilLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( soilLabel, "" );
this.helpProvider.SetHelpLink(this.soilLabel, Localization.ResourceLookup.lty(51690) );
this.helpProvider.SetHelpTitle(this.soilLabel, "QJText:=\'Прочность на сжатие грунта/геомассива\';" );
this.soilLabel.Location = new System.Drawing.Point(3, 215);
this.soilLabel.Name = "lblRes12";
this.soilLabel.Size = new System.Drawing.Size(160, 43);
this.soilLabel.TabIndex = 26;
this.soilLabel.Text = "Прочность на сжатие грунта/геомассива";
this.soilLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.pavementTypeComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.pavementTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.pavementTypeComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( pavementTypeComboBox, "" );
this.helpProvider.SetHelpLink(this.pavementTypeComboBox, Localization.ResourceLookup.lty(51938) );
this.helpProvider.SetHelpTitle(this.pavementTypeComboBox, "" );
this.pavementTypeComboBox.Items.AddRange(new object[] {
"Капитальный",
"Облегченный"});
this.pavementTypeComboBox.Location = new System.Drawing.Point(169, 138);
this.pavementTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.pavementTypeComboBox.Name = "type";
this.pavementTypeComboBox.Size = new System.Drawing.Size(160, 24);
this.pavementTypeComboBox.TabIndex = 25;
this.pavementTypeComboBox.SelectedIndexChanged += new EventHandler( OnPavementTypeChanged );
this.pavementTypeLabel.AutoSize = true;
this.pavementTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( pavementTypeLabel, "" );
this.helpProvider.SetHelpLink(this.pavementTypeLabel, "" );
this.helpProvider.SetHelpTitle(this.pavementTypeLabel, "QJText:=\'Тип дорожной одежды\';" );
this.pavementTypeLabel.Location = new System.Drawing.Point(3, 129);
this.pavementTypeLabel.Name = "lblType";
this.pavementTypeLabel.Size = new System.Drawing.Size(160, 43);
this.pavementTypeLabel.TabIndex = 24;
this.pavementTypeLabel.Text = "Тип дорожной одежды";
this.pavementTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.zoneComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.zoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
this.zoneComboBox.FormattingEnabled = true;
this.helpProvider.SetHelpDescription( zoneComboBox, "" );
this.helpProvider.SetHelpLink(this.zoneComboBox, "" );
this.helpProvider.SetHelpTitle(this.zoneComboBox, "" );
this.zoneComboBox.Items.AddRange(new object[] {
Localization.ResourceLookup.lty(52248),
Localization.ResourceLookup.lty(52260),
Localization.ResourceLookup.lty(52272),
Localization.ResourceLookup.lty(52284),
Localization.ResourceLookup.lty(52296),
Localization.ResourceLookup.lty(52310),
Localization.ResourceLookup.lty(52324),
Localization.ResourceLookup.lty(52332)});
this.zoneComboBox.Location = new System.Drawing.Point(530, 95);
this.zoneComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
this.zoneComboBox.Name = "zone";
this.zoneComboBox.Size = new System.Drawing.Size(160, 24);
this.zoneComboBox.TabIndex = 7;
this.zoneComboBox.SelectedIndexChanged += new EventHandler( OnSelectionChanged );
this.overloadTextBox.Anchor = System.Windows.Forms.AnchorStyles.Left
| System.Windows.Forms.AnchorStyles.Right;
this.helpProvider.SetHelpDescription( overloadTextBox, "" );
this.helpProvider.SetHelpLink(this.overloadTextBox, "" );
this.helpProvider.SetHelpTitle(this.overloadTextBox, "" );
this.overloadTextBox.Location = new System.Drawing.Point(530, 354);
this.overloadTextBox.Name = "overPerc";
this.overloadTextBox.Size = new System.Drawing.Size(160, 23);
this.overloadTextBox.TabIndex = 41;
this.overloadTextBox.TextChanged += new EventHandler( OnTextChanged );
this.layoutPanel.SetColumnSpan(this.overloadLabel, 4);
this.overloadLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( overloadLabel, "" );
this.helpProvider.SetHelpLink(this.overloadLabel, Localization.ResourceLookup.lty(52394) );
this.helpProvider.SetHelpTitle(this.overloadLabel, "QJText:=\'Надсыпной процент (процент vendor.example)\';" );
this.overloadLabel.Location = new System.Drawing.Point(3, 344);
this.overloadLabel.Name = "lblOverPerc";
this.overloadLabel.Size = new System.Drawing.Size(521, 43);
this.overloadLabel.TabIndex = 40;
this.overloadLabel.Text = "Надсыпной процент (процент vendor.example)";
this.overloadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.soilHelpLabel.AutoSize = true;
this.soilHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( soilHelpLabel, "" );
this.helpProvider.SetHelpLink(this.soilHelpLabel, Localization.ResourceLookup.lty(52654) );
this.helpProvider.SetHelpTitle(this.soilHelpLabel, "" );
this.soilHelpLabel.Location = new System.Drawing.Point(335, 215);
this.soilHelpLabel.Name = "helpRes12";
this.soilHelpLabel.Size = new System.Drawing.Size(23, 43);
this.soilHelpLabel.TabIndex = 47;
this.soilHelpLabel.Text = "?";
this.soilHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.soilHelpLabel.Click += new EventHandler( OnHelpClick );
this.branchDistanceHelpLabel.AutoSize = true;
this.branchDistanceHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( branchDistanceHelpLabel, "" );
this.helpProvider.SetHelpLink(this.branchDistanceHelpLabel, Localization.ResourceLookup.lty(52878) );
this.helpProvider.SetHelpTitle(this.branchDistanceHelpLabel, "" );
this.branchDistanceHelpLabel.Location = new System.Drawing.Point(335, 258);
this.branchDistanceHelpLabel.Name = "helpBrlDistance";
this.branchDistanceHelpLabel.Size = new System.Drawing.Size(23, 43);
this.branchDistanceHelpLabel.TabIndex = 48;
this.branchDistanceHelpLabel.Text = "?";
this.branchDistanceHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.branchDistanceHelpLabel.Click += new EventHandler( OnHelpClick );
this.roadIdHelpLabel.AutoSize = true;
this.roadIdHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( roadIdHelpLabel, "" );
this.helpProvider.SetHelpLink(this.roadIdHelpLabel, Localization.ResourceLookup.lty(53100) );
this.helpProvider.SetHelpTitle(this.roadIdHelpLabel, "" );
this.roadIdHelpLabel.Location = new System.Drawing.Point(696, 0);
this.roadIdHelpLabel.Name = "helpID";
this.roadIdHelpLabel.Size = new System.Drawing.Size(25, 43);
this.roadIdHelpLabel.TabIndex = 49;
this.roadIdHelpLabel.Text = "?";
this.roadIdHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.roadIdHelpLabel.Click += new EventHandler( OnHelpClick );
this.lineIdHelpLabel.AutoSize = true;
this.lineIdHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( lineIdHelpLabel, "" );
this.helpProvider.SetHelpLink(this.lineIdHelpLabel, Localization.ResourceLookup.lty(53310) );
this.helpProvider.SetHelpTitle(this.lineIdHelpLabel, "" );
this.lineIdHelpLabel.Location = new System.Drawing.Point(696, 43);
this.lineIdHelpLabel.Name = "helpLabel";
this.lineIdHelpLabel.Size = new System.Drawing.Size(25, 43);
this.lineIdHelpLabel.TabIndex = 50;
this.lineIdHelpLabel.Text = "?";
this.lineIdHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.lineIdHelpLabel.Click += new EventHandler( OnHelpClick );
this.zoneHelpLabel.AutoSize = true;
this.zoneHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( zoneHelpLabel, "" );
this.helpProvider.SetHelpLink(this.zoneHelpLabel, Localization.ResourceLookup.lty(53520) );
this.helpProvider.SetHelpTitle(this.zoneHelpLabel, "" );
this.zoneHelpLabel.Location = new System.Drawing.Point(696, 86);
this.zoneHelpLabel.Name = "helpLin";
this.zoneHelpLabel.Size = new System.Drawing.Size(25, 43);
this.zoneHelpLabel.TabIndex = 51;
this.zoneHelpLabel.Text = "?";
this.zoneHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.zoneHelpLabel.Click += new EventHandler( OnHelpClick );
this.terrainHelpLabel.AutoSize = true;
this.terrainHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( terrainHelpLabel, "" );
this.helpProvider.SetHelpLink(this.terrainHelpLabel, Localization.ResourceLookup.lty(53720) );
this.helpProvider.SetHelpTitle(this.terrainHelpLabel, "" );
this.terrainHelpLabel.Location = new System.Drawing.Point(696, 129);
this.terrainHelpLabel.Name = "helpState";
this.terrainHelpLabel.Size = new System.Drawing.Size(25, 43);
this.terrainHelpLabel.TabIndex = 52;
this.terrainHelpLabel.Text = "?";
this.terrainHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.terrainHelpLabel.Click += new EventHandler( OnHelpClick );
this.pavementTypeHelpLabel.AutoSize = true;
this.pavementTypeHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( pavementTypeHelpLabel, "" );
this.helpProvider.SetHelpLink(this.pavementTypeHelpLabel, Localization.ResourceLookup.lty(53940) );
this.helpProvider.SetHelpTitle(this.pavementTypeHelpLabel, "" );
this.pavementTypeHelpLabel.Location = new System.Drawing.Point(335, 129);
this.pavementTypeHelpLabel.Name = "helpType";
this.pavementTypeHelpLabel.Size = new System.Drawing.Size(23, 43);
this.pavementTypeHelpLabel.TabIndex = 55;
this.pavementTypeHelpLabel.Text = "?";
this.pavementTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.pavementTypeHelpLabel.Click += new EventHandler( OnHelpClick );
this.materialHelpLabel.AutoSize = true;
this.materialHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( materialHelpLabel, "" );
this.helpProvider.SetHelpLink(this.materialHelpLabel, Localization.ResourceLookup.lty(54156) );
this.helpProvider.SetHelpTitle(this.materialHelpLabel, "" );
this.materialHelpLabel.Location = new System.Drawing.Point(696, 215);
this.materialHelpLabel.Name = "helpMaterial";
this.materialHelpLabel.Size = new System.Drawing.Size(25, 43);
this.materialHelpLabel.TabIndex = 56;
this.materialHelpLabel.Text = "?";
this.materialHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.materialHelpLabel.Click += new EventHandler( OnHelpClick );
this.distanceHelpLabel.AutoSize = true;
this.distanceHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( distanceHelpLabel, "" );
this.helpProvider.SetHelpLink(this.distanceHelpLabel, Localization.ResourceLookup.lty(54374) );
this.helpProvider.SetHelpTitle(this.distanceHelpLabel, "" );
this.distanceHelpLabel.Location = new System.Drawing.Point(696, 301);
this.distanceHelpLabel.Name = "helpStrDistance";
this.distanceHelpLabel.Size = new System.Drawing.Size(25, 43);
this.distanceHelpLabel.TabIndex = 57;
this.distanceHelpLabel.Text = "?";
this.distanceHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.distanceHelpLabel.Click += new EventHandler( OnHelpClick );
this.compactionFactorHelpLabel.AutoSize = true;
this.compactionFactorHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( compactionFactorHelpLabel, "" );
this.helpProvider.SetHelpLink(this.compactionFactorHelpLabel, Localization.ResourceLookup.lty(54582) );
this.helpProvider.SetHelpTitle(this.compactionFactorHelpLabel, "" );
this.compactionFactorHelpLabel.Location = new System.Drawing.Point(696, 258);
this.compactionFactorHelpLabel.Name = "helpBrlDistance";
this.compactionFactorHelpLabel.Size = new System.Drawing.Size(25, 43);
this.compactionFactorHelpLabel.TabIndex = 58;
this.compactionFactorHelpLabel.Text = "?";
this.compactionFactorHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.compactionFactorHelpLabel.Click += new EventHandler( OnHelpClick );
this.overloadHelpLabel.AutoSize = true;
this.overloadHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
this.helpProvider.SetHelpDescription( overloadHelpLabel, "" );
this.helpProvider.SetHelpLink(this.overloadHelpLabel, Localization.ResourceLookup.lty(54814) );
this.helpProvider.SetHelpTitle(this.overloadHelpLabel, "" );
this.overloadHelpLabel.Location = new System.Drawing.Point(696, 344);
this.overloadHelpLabel.Name = "helpOverPerc";
this.overloadHelpLabel.Size = new System.Drawing.Size(25, 43);
this.overloadHelpLabel.TabIndex = 59;
this.overloadHelpLabel.Text = "?";
this.overloadHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
this.overloadHelpLabel.Click += new EventHandler( OnHelpClick );
this.helpProvider.BasePath = "";
this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
this.Controls.Add(this.layoutPanel);
this.helpProvider.SetHelpDescription( this, "" );
this.helpProvider.SetHelpLink(this, "" );
this.helpProvider.SetHelpTitle(this, "" );
this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
this.Name = "tb";
this.Size = new System.Drawing.Size(724, 480);
this.layoutPanel.ResumeLayout(false);
this.layoutPanel.PerformLayout();
this.ResumeLayout(false);
}
}

}
