/*
 * Shows and edits the general parameters of a calculation document as text boxes and drop-down
 * lists. DoInit reads keyed values from the general calculation that
 * PavementUtilities.GetGeneralCalculation returns and loads them into the controls. DoCommit
 * writes them back under the same keys, removes keys whose control is unselected or whose text
 * does not parse, and then invalidates the document. Most combo indexes are cast straight to enum
 * values; zone, region days and category go through index remapping that must stay symmetric
 * between the two methods. A private flag, set by the change handlers, is combined with
 * ManagedForm's text box tracking to report unsaved edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using CalculationSessions;
using Forms;
using LayerSolver;
using HelpTooltips;
using HelpProvider = HelpTooltips.HelpProvider;
using fq;
namespace CalculationEditors
{
	internal class GeneralCalculationForm : ManagedForm
	{
		/// <summary>
		/// Set by every combo and text change handler and read by DoGetModified; DoInit clears it
		/// at the end, so loading values does not count as a user edit.
		/// </summary>
		private bool modified;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ComboBox compactionComboBox;
		private System.Windows.Forms.Label compactionLabel;
		private System.Windows.Forms.ComboBox soilTypeComboBox;
		private System.Windows.Forms.Label soilTypeLabel;
		private System.Windows.Forms.ComboBox roadTypeComboBox;
		private System.Windows.Forms.Label roadTypeLabel;
		private System.Windows.Forms.ComboBox categoryComboBox;
		private System.Windows.Forms.Label categoryLabel;
		private System.Windows.Forms.TextBox workPeriodTextBox;
		private System.Windows.Forms.TextBox categoryNameTextBox;
		private System.Windows.Forms.TextBox placeNameTextBox;
		private System.Windows.Forms.ComboBox regionDaysComboBox;
		private System.Windows.Forms.Label regionDaysLabel;
		private System.Windows.Forms.Label workPeriodLabel;
		private System.Windows.Forms.ComboBox terrainTypeComboBox;
		private System.Windows.Forms.Label terrainTypeLabel;
		private System.Windows.Forms.ComboBox reliefTypeComboBox;
		private System.Windows.Forms.Label reliefTypeLabel;
		private System.Windows.Forms.ComboBox zoneComboBox;
		private System.Windows.Forms.Label zoneLabel;
		private System.Windows.Forms.Label categoryNameLabel;
		private System.Windows.Forms.Label placeNameLabel;
		private System.Windows.Forms.TableLayoutPanel layoutPanel;
		private System.Windows.Forms.TextBox subgradeHeightTextBox;
		private System.Windows.Forms.Label subgradeHeightLabel;
		/// <summary>
		/// Holds the help link assigned to each label; OnHelpLabelClick opens it for the clicked
		/// label.
		/// </summary>
		private HelpProvider helpProvider;
		private ClickableLabel terrainTypeHelpLabel;
		private ClickableLabel regionDaysHelpLabel;
		private ClickableLabel categoryHelpLabel;
		private ClickableLabel zoneHelpLabel;
		private ClickableLabel reliefTypeHelpLabel;
		private ClickableLabel workPeriodHelpLabel;
		private ClickableLabel roadTypeHelpLabel;
		private ClickableLabel soilTypeHelpLabel;
		private ClickableLabel compactionHelpLabel;
		private ClickableLabel subgradeHeightHelpLabel;
		private ClickableLabel placeNameHelpLabel;
		private ClickableLabel categoryNameHelpLabel;
		private System.Windows.Forms.TextBox filterMoistureTextBox;
		private System.Windows.Forms.Label filterMoistureLabel;
		private System.Windows.Forms.TextBox soilMoistureTextBox;
		private System.Windows.Forms.Label soilMoistureLabel;
		private ClickableLabel soilMoistureHelpLabel;
		private ClickableLabel filterMoistureHelpLabel;
		public GeneralCalculationForm(CalculationDocument document) : base(document)
		{
			// The flag is cleared before InitializeComponent, which wires the change handlers that
			// set it.
			modified = false;
			InitializeComponent();
		}
		protected override void DoActivate()
		{
			base.DoActivate();
			categoryNameTextBox.Focus();
		}
		/// <summary>
		/// If the document is not a CalculationDocument or has no general calculation, the controls
		/// keep their current contents, but the modified flag is still reset.
		/// </summary>
		protected override void DoInit()
		{
			CalculationDocument document = GetDocument() as CalculationDocument;
			if (document != null)
			{
				RoadBed.Calculations.General.GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(document);
				if (generalCalculation != null)
				{
					string text;
					if (generalCalculation.TryGetValue("Format:Place:Name", out text))
					{
						placeNameTextBox.Text = text;
					}
					else
					{
						placeNameTextBox.Text = string.Empty;
					}
					if (generalCalculation.TryGetValue("Format:Category:Name", out text))
					{
						categoryNameTextBox.Text = text;
					}
					else
					{
						categoryNameTextBox.Text = string.Empty;
					}
					// Zone values 0, 1, 2, 7, 8 and 11 have no list entry and clear the selection.
					// The rest are packed into consecutive indexes: 3–6 become 0–3 (minus 3), 9–10
					// become 4–5 (minus 5), and 12–13 become 6–7 (minus 6). For example, zone 12
					// is above 10, so 12 − 6 gives index 6. DoCommit reverses this mapping.
					if (generalCalculation.TryGetValue("Format:Province:Zone", out RoadBed.Calculations.General.Zone zone) && zone != (RoadBed.Calculations.General.Zone)0 && zone != (RoadBed.Calculations.General.Zone)1 && zone != (RoadBed.Calculations.General.Zone)2 && zone != (RoadBed.Calculations.General.Zone)7 && zone != (RoadBed.Calculations.General.Zone)8 && zone != (RoadBed.Calculations.General.Zone)11)
					{
						int num = (int)zone;
						if (num > 10)
						{
							num -= 6;
						}
						else if (num > 6)
						{
							num -= 5;
						}
						else
						{
							num -= 3;
						}
						zoneComboBox.SelectedIndex = num;
					}
					else
					{
						zoneComboBox.SelectedIndex = -1;
					}
					// The combo index is the raw enum value. DoCommit pairs the same key, enum
					// type and combo box, so any change to the pairing must be made in both
					// methods.
					if (generalCalculation.TryGetValue("Format:Relief:Type", out RoadBed.Calculations.General.TerraType terraType))
					{
						reliefTypeComboBox.SelectedIndex = (int)terraType;
					}
					else
					{
						reliefTypeComboBox.SelectedIndex = -1;
					}
					if (generalCalculation.TryGetValue("Format:Terrain:Type", out RoadBed.Calculations.General.ReliefType reliefType))
					{
						terrainTypeComboBox.SelectedIndex = (int)reliefType;
					}
					else
					{
						terrainTypeComboBox.SelectedIndex = -1;
					}
					if (generalCalculation.TryGetValue("Format:Work:Period", out double number))
					{
						workPeriodTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(number);
					}
					else
					{
						// When no work period is stored, the box shows 1 rather than staying
						// blank, so committing without edits stores 1.
						workPeriodTextBox.Text = "1";
					}
					if (generalCalculation.TryGetValue("Format:Hight:Subgrade", out number))
					{
						subgradeHeightTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(number);
					}
					else
					{
						subgradeHeightTextBox.Text = string.Empty;
					}
					// The list order differs from the enum for the last three entries:
					// AbsentFrostyAbove20 is index 6, and the two BetweenWeakAndStrong values are
					// 7 and 8. A value matching none of the branches leaves the previous selection
					// unchanged. DoCommit's mapping must mirror this one.
					if (generalCalculation.TryGetValue("Format:Region:Days:Number", out RoadBed.Calculations.General.RegionDaysNumber regionDays))
					{
							if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.UnKnown)
							{
								regionDaysComboBox.SelectedIndex = 0;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.StrongFrostyLess90)
							{
								regionDaysComboBox.SelectedIndex = 1;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.StrongFrostyAbove90)
							{
								regionDaysComboBox.SelectedIndex = 2;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.WeakFrostyLess20)
							{
								regionDaysComboBox.SelectedIndex = 3;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.WeakFrostyAbove20)
							{
								regionDaysComboBox.SelectedIndex = 4;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.AbsentFrostyLess20)
							{
								regionDaysComboBox.SelectedIndex = 5;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.BetweenWeakAndStrongFrostyLess20)
							{
								regionDaysComboBox.SelectedIndex = 7;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.BetweenWeakAndStrongFrostyAbove20)
							{
								regionDaysComboBox.SelectedIndex = 8;
							}
							else if (regionDays == RoadBed.Calculations.General.RegionDaysNumber.AbsentFrostyAbove20)
							{
								regionDaysComboBox.SelectedIndex = 6;
							}
					}
					else
					{
						regionDaysComboBox.SelectedIndex = -1;
					}
					if (generalCalculation.TryGetValue("Format:Category:Number", out RoadBed.Calculations.General.Category category))
					{
							// Zero–Three select the index equal to their numeric value. Five–Nine
							// select their value minus one, but only if that index exists in the
							// list; otherwise nothing is selected. Any other value, such as Four,
							// clears the selection.
							if (category == RoadBed.Calculations.General.Category.Zero || category == RoadBed.Calculations.General.Category.One || category == RoadBed.Calculations.General.Category.Two || category == RoadBed.Calculations.General.Category.Three)
							{
								categoryComboBox.SelectedIndex = (int)category;
							}
							else if (category == RoadBed.Calculations.General.Category.Five || category == RoadBed.Calculations.General.Category.Six || category == RoadBed.Calculations.General.Category.Seven || category == RoadBed.Calculations.General.Category.Eight || category == RoadBed.Calculations.General.Category.Nine)
							{
								categoryComboBox.SelectedIndex = ((int)category - 1 < categoryComboBox.Items.Count) ? (int)category - 1 : -1;
							}
							else
							{
								categoryComboBox.SelectedIndex = -1;
							}
					}
					else
					{
						categoryComboBox.SelectedIndex = -1;
					}
					if (generalCalculation.TryGetValue("Format:Road:Type", out RoadBed.Calculations.General.RoadBedType roadType))
					{
						roadTypeComboBox.SelectedIndex = (int)roadType;
					}
					else
					{
						roadTypeComboBox.SelectedIndex = -1;
					}
					if (generalCalculation.TryGetValue("Format:Soil:Type", out RoadBed.Calculations.General.EarthBedType earthBedType))
					{
						soilTypeComboBox.SelectedIndex = (int)earthBedType;
					}
					else
					{
						soilTypeComboBox.SelectedIndex = -1;
					}
					if (generalCalculation.TryGetValue("Format:Moisture:Soil", out number))
					{
						soilMoistureTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(number);
					}
					else
					{
						soilMoistureTextBox.Text = string.Empty;
					}
					if (generalCalculation.TryGetValue("Format:Moisture:Filter", out number))
					{
						filterMoistureTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(number);
					}
					else
					{
						filterMoistureTextBox.Text = string.Empty;
					}
					if (generalCalculation.TryGetValue("Format:Transducer:Compaction", out RoadBed.Calculations.General.CompactionFactor compaction))
					{
						compactionComboBox.SelectedIndex = (int)compaction;
					}
					else
					{
						compactionComboBox.SelectedIndex = -1;
					}
				}
			}
			// Setting Text and SelectedIndex above raised the change handlers, so the flag is
			// reset after loading.
			modified = false;
		}
		/// <summary>
		/// Returns false without writing anything if there is no document or general calculation.
		/// Otherwise it stores or removes each field and returns true.
		/// </summary>
		protected override bool DoCommit()
		{
			CalculationDocument document = GetDocument() as CalculationDocument;
			if (document == null)
			{
				return false;
			}
			RoadBed.Calculations.General.GeneralCalculation generalCalculation = PavementUtilities.GetGeneralCalculation(document);
			if (generalCalculation == null)
			{
				return false;
			}
			// The calculation type is written as Place on every commit, whatever it held before.
			generalCalculation.AppendValue("Format:Type:Calculation", RoadBed.Calculations.General.CalculationType.Place);
			generalCalculation.AppendValue("Format:Place:Name", placeNameTextBox.Text);
			generalCalculation.AppendValue("Format:Category:Name", categoryNameTextBox.Text);
			// This is the inverse of DoInit's zone packing. Indexes 0–3 map to 3–6, 4–5 map to
			// 9–10, and 6–7 map to 12–13. For example, index 5 is above 3 but not above 5, so 5 +
			// 5 gives zone 10.
			if (zoneComboBox.SelectedIndex >= 0)
			{
				int num = zoneComboBox.SelectedIndex;
				if (num > 5)
				{
					num += 6;
				}
				else if (num > 3)
				{
					num += 5;
				}
				else
				{
					num += 3;
				}
				generalCalculation.AppendValue("Format:Province:Zone", (RoadBed.Calculations.General.Zone)num);
			}
			else
			{
				// With no selection, the key is removed rather than stored, so a cleared list
				// erases the saved value.
				generalCalculation.RemoveValue("Format:Province:Zone");
			}
			if (reliefTypeComboBox.SelectedIndex >= 0)
			{
				generalCalculation.AppendValue("Format:Relief:Type", (RoadBed.Calculations.General.TerraType)reliefTypeComboBox.SelectedIndex);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Relief:Type");
			}
			if (terrainTypeComboBox.SelectedIndex >= 0)
			{
				generalCalculation.AppendValue("Format:Terrain:Type", (RoadBed.Calculations.General.ReliefType)terrainTypeComboBox.SelectedIndex);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Terrain:Type");
			}
			// Text that TryStrToFloat rejects removes the key, so a blank or unparsable box
			// deletes any stored number instead of keeping the old one.
			if (RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(workPeriodTextBox.Text, out double value))
			{
				generalCalculation.AppendValue("Format:Work:Period", value);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Work:Period");
			}
			if (RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(subgradeHeightTextBox.Text, out value))
			{
				generalCalculation.AppendValue("Format:Hight:Subgrade", value);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Hight:Subgrade");
			}
			if (regionDaysComboBox.SelectedIndex >= 0)
			{
				int num = regionDaysComboBox.SelectedIndex;
				// Indexes 0–5 are cast straight to the enum, matching DoInit's first six branches.
				// Indexes 6–8 are mapped by name because their list order differs from the enum
				// order.
				if (num < 6)
				{
					generalCalculation.AppendValue("Format:Region:Days:Number", (RoadBed.Calculations.General.RegionDaysNumber)regionDaysComboBox.SelectedIndex);
				}
				else if (num == 6)
				{
					generalCalculation.AppendValue("Format:Region:Days:Number", RoadBed.Calculations.General.RegionDaysNumber.AbsentFrostyAbove20);
				}
				else if (num == 7)
				{
					generalCalculation.AppendValue("Format:Region:Days:Number", RoadBed.Calculations.General.RegionDaysNumber.BetweenWeakAndStrongFrostyLess20);
				}
				else
				{
					generalCalculation.AppendValue("Format:Region:Days:Number", RoadBed.Calculations.General.RegionDaysNumber.BetweenWeakAndStrongFrostyAbove20);
				}
			}
			else
			{
				generalCalculation.RemoveValue("Format:Region:Days:Number");
			}
			if (categoryComboBox.SelectedIndex >= 0)
			{
				int num = categoryComboBox.SelectedIndex;
				// This undoes DoInit's minus-one shift for Five–Nine. With the four list items
				// defined in InitializeComponent, the highest index is 3, so only the direct cast
				// applies.
				if (num > 3)
				{
					num++;
				}
				generalCalculation.AppendValue("Format:Category:Number", (RoadBed.Calculations.General.Category)num);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Category:Number");
			}
			if (roadTypeComboBox.SelectedIndex >= 0)
			{
				generalCalculation.AppendValue("Format:Road:Type", (RoadBed.Calculations.General.RoadBedType)roadTypeComboBox.SelectedIndex);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Road:Type");
			}
			if (soilTypeComboBox.SelectedIndex >= 0)
			{
				generalCalculation.AppendValue("Format:Soil:Type", (RoadBed.Calculations.General.EarthBedType)soilTypeComboBox.SelectedIndex);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Soil:Type");
			}
			if (RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(soilMoistureTextBox.Text, out value))
			{
				generalCalculation.AppendValue("Format:Moisture:Soil", value);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Moisture:Soil");
			}
			if (RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(filterMoistureTextBox.Text, out value))
			{
				generalCalculation.AppendValue("Format:Moisture:Filter", value);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Moisture:Filter");
			}
			if (compactionComboBox.SelectedIndex >= 0)
			{
				generalCalculation.AppendValue("Format:Transducer:Compaction", (RoadBed.Calculations.General.CompactionFactor)compactionComboBox.SelectedIndex);
			}
			else
			{
				generalCalculation.RemoveValue("Format:Transducer:Compaction");
			}
			// Invalidation comes after all values are written, so any dependent recalculation sees
			// the complete set.
			document.Invalidate();
			return true;
		}
		/// <summary>
		/// An edit counts if a combo or text handler set the flag, or if
		/// ManagedForm.HasModifiedTextBoxes finds a changed text box on this form.
		/// </summary>
		protected override bool DoGetModified()
		{
			bool result;
			if (modified)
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
		/// Clearing the text box flags before storing the value makes setting false reset both
		/// sources checked by DoGetModified.
		/// </summary>
		protected override void DoSetModified(bool value)
		{
			base.DoSetModified(value);
			ManagedForm.ClearModifiedFlags(this);
			modified = value;
		}
		/// <summary>
		/// Wired to SelectedIndexChanged of every combo box, so programmatic selection in DoInit
		/// also sets the flag.
		/// </summary>
		private void OnSelectionChanged(object sender, System.EventArgs e)
		{
			modified = true;
		}
		/// <summary>
		/// Wired to TextChanged of every text box; as with selection, programmatic text changes
		/// also set the flag.
		/// </summary>
		private void OnTextChanged(object sender, System.EventArgs e)
		{
			modified = true;
		}
		/// <summary>
		/// The sender is one of the ClickableLabels whose Click event was wired in
		/// InitializeComponent; the provider opens the link that SetHelpLink assigned to it.
		/// </summary>
		private void OnHelpLabelClick(object sender, System.EventArgs e)
		{
			helpProvider.OpenHelpLink((System.ComponentModel.Component)sender);
		}
		protected override void Dispose(bool disposing)
		{
			// The container is disposed only on an explicit dispose, not during finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds a 7-column, 11-row table with each field's label, input control and help label,
		/// and wires the change and click handlers. The item counts here (8 zones, 9 region-day
		/// entries, 4 categories, 5 compaction factors, 3 for each of the other lists) bound the
		/// indexes that DoInit sets and DoCommit converts.
		/// </summary>
		private void InitializeComponent()
		{
			layoutPanel = new System.Windows.Forms.TableLayoutPanel();
			placeNameTextBox = new System.Windows.Forms.TextBox();
			categoryNameLabel = new System.Windows.Forms.Label();
			compactionComboBox = new System.Windows.Forms.ComboBox();
			filterMoistureTextBox = new System.Windows.Forms.TextBox();
			compactionLabel = new System.Windows.Forms.Label();
			categoryNameTextBox = new System.Windows.Forms.TextBox();
			placeNameLabel = new System.Windows.Forms.Label();
			zoneLabel = new System.Windows.Forms.Label();
			filterMoistureLabel = new System.Windows.Forms.Label();
			soilMoistureTextBox = new System.Windows.Forms.TextBox();
			soilTypeComboBox = new System.Windows.Forms.ComboBox();
			soilMoistureLabel = new System.Windows.Forms.Label();
			reliefTypeLabel = new System.Windows.Forms.Label();
			soilTypeLabel = new System.Windows.Forms.Label();
			reliefTypeComboBox = new System.Windows.Forms.ComboBox();
			terrainTypeLabel = new System.Windows.Forms.Label();
			terrainTypeComboBox = new System.Windows.Forms.ComboBox();
			roadTypeComboBox = new System.Windows.Forms.ComboBox();
			workPeriodLabel = new System.Windows.Forms.Label();
			roadTypeLabel = new System.Windows.Forms.Label();
			workPeriodTextBox = new System.Windows.Forms.TextBox();
			regionDaysLabel = new System.Windows.Forms.Label();
			regionDaysComboBox = new System.Windows.Forms.ComboBox();
			categoryComboBox = new System.Windows.Forms.ComboBox();
			categoryLabel = new System.Windows.Forms.Label();
			zoneComboBox = new System.Windows.Forms.ComboBox();
			subgradeHeightTextBox = new System.Windows.Forms.TextBox();
			subgradeHeightLabel = new System.Windows.Forms.Label();
			terrainTypeHelpLabel = new ClickableLabel();
			regionDaysHelpLabel = new ClickableLabel();
			categoryHelpLabel = new ClickableLabel();
			soilMoistureHelpLabel = new ClickableLabel();
			placeNameHelpLabel = new ClickableLabel();
			categoryNameHelpLabel = new ClickableLabel();
			zoneHelpLabel = new ClickableLabel();
			reliefTypeHelpLabel = new ClickableLabel();
			workPeriodHelpLabel = new ClickableLabel();
			roadTypeHelpLabel = new ClickableLabel();
			soilTypeHelpLabel = new ClickableLabel();
			filterMoistureHelpLabel = new ClickableLabel();
			compactionHelpLabel = new ClickableLabel();
			subgradeHeightHelpLabel = new ClickableLabel();
			helpProvider = new HelpProvider();
			layoutPanel.SuspendLayout();
			base.SuspendLayout();
			layoutPanel.ColumnCount = 7;
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 21.15385f));
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 3.846154f));
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25f));
			layoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			layoutPanel.Controls.Add(placeNameTextBox, 1, 0);
			layoutPanel.Controls.Add(categoryNameLabel, 0, 1);
			layoutPanel.Controls.Add(compactionComboBox, 5, 7);
			layoutPanel.Controls.Add(filterMoistureTextBox, 5, 6);
			layoutPanel.Controls.Add(compactionLabel, 0, 7);
			layoutPanel.Controls.Add(categoryNameTextBox, 1, 1);
			layoutPanel.Controls.Add(placeNameLabel, 0, 0);
			layoutPanel.Controls.Add(zoneLabel, 4, 2);
			layoutPanel.Controls.Add(filterMoistureLabel, 4, 6);
			layoutPanel.Controls.Add(soilMoistureTextBox, 1, 6);
			layoutPanel.Controls.Add(soilTypeComboBox, 5, 5);
			layoutPanel.Controls.Add(soilMoistureLabel, 0, 6);
			layoutPanel.Controls.Add(reliefTypeLabel, 4, 3);
			layoutPanel.Controls.Add(soilTypeLabel, 4, 5);
			layoutPanel.Controls.Add(reliefTypeComboBox, 5, 3);
			layoutPanel.Controls.Add(terrainTypeLabel, 0, 2);
			layoutPanel.Controls.Add(terrainTypeComboBox, 1, 2);
			layoutPanel.Controls.Add(roadTypeComboBox, 1, 5);
			layoutPanel.Controls.Add(workPeriodLabel, 4, 4);
			layoutPanel.Controls.Add(roadTypeLabel, 0, 5);
			layoutPanel.Controls.Add(workPeriodTextBox, 5, 4);
			layoutPanel.Controls.Add(regionDaysLabel, 0, 3);
			layoutPanel.Controls.Add(regionDaysComboBox, 1, 3);
			layoutPanel.Controls.Add(categoryComboBox, 1, 4);
			layoutPanel.Controls.Add(categoryLabel, 0, 4);
			layoutPanel.Controls.Add(zoneComboBox, 5, 2);
			layoutPanel.Controls.Add(subgradeHeightTextBox, 5, 8);
			layoutPanel.Controls.Add(subgradeHeightLabel, 0, 8);
			layoutPanel.Controls.Add(terrainTypeHelpLabel, 3, 2);
			layoutPanel.Controls.Add(regionDaysHelpLabel, 3, 3);
			layoutPanel.Controls.Add(categoryHelpLabel, 3, 4);
			layoutPanel.Controls.Add(soilMoistureHelpLabel, 3, 6);
			layoutPanel.Controls.Add(placeNameHelpLabel, 6, 0);
			layoutPanel.Controls.Add(categoryNameHelpLabel, 6, 1);
			layoutPanel.Controls.Add(zoneHelpLabel, 6, 2);
			layoutPanel.Controls.Add(reliefTypeHelpLabel, 6, 3);
			layoutPanel.Controls.Add(workPeriodHelpLabel, 6, 4);
			layoutPanel.Controls.Add(roadTypeHelpLabel, 3, 5);
			layoutPanel.Controls.Add(soilTypeHelpLabel, 6, 5);
			layoutPanel.Controls.Add(filterMoistureHelpLabel, 6, 6);
			layoutPanel.Controls.Add(compactionHelpLabel, 6, 7);
			layoutPanel.Controls.Add(subgradeHeightHelpLabel, 6, 8);
			layoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(layoutPanel, "");
			helpProvider.SetHelpLink(layoutPanel, "");
			helpProvider.SetHelpTitle(layoutPanel, "");
			layoutPanel.Location = new System.Drawing.Point(0, 0);
			layoutPanel.Name = "_837428";
			layoutPanel.RowCount = 11;
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510324f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510324f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510324f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510324f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.63791f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510027f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.77004f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510049f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.51003f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510324f));
			layoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.510324f));
			layoutPanel.Size = new System.Drawing.Size(724, 480);
			layoutPanel.TabIndex = 38;
			placeNameTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			layoutPanel.SetColumnSpan(placeNameTextBox, 5);
			helpProvider.SetHelpDescription(placeNameTextBox, "");
			helpProvider.SetHelpLink(placeNameTextBox, "");
			helpProvider.SetHelpTitle(placeNameTextBox, "");
			placeNameTextBox.Location = new System.Drawing.Point(169, 8);
			placeNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			placeNameTextBox.Name = "_898716";
			placeNameTextBox.Size = new System.Drawing.Size(520, 23);
			placeNameTextBox.TabIndex = 3;
			placeNameTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			categoryNameLabel.AutoSize = true;
			categoryNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(categoryNameLabel, "");
			helpProvider.SetHelpLink(categoryNameLabel, "_845600");
			helpProvider.SetHelpTitle(categoryNameLabel, "");
			categoryNameLabel.Location = new System.Drawing.Point(3, 40);
			categoryNameLabel.Name = "_899412";
			categoryNameLabel.Size = new System.Drawing.Size(160, 40);
			categoryNameLabel.TabIndex = 4;
			categoryNameLabel.Text = "_899440";
			categoryNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			compactionComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			compactionComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			compactionComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(compactionComboBox, "");
			helpProvider.SetHelpLink(compactionComboBox, "");
			helpProvider.SetHelpTitle(compactionComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection compactionItems = compactionComboBox.Items;
			object[] compactionValues = new object[5]
			{
				"_899484",
				"_899506",
				"_899528",
				"_899550",
				"_899572"
			};
			compactionItems.AddRange(compactionValues);
			compactionComboBox.Location = new System.Drawing.Point(529, 321);
			compactionComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			compactionComboBox.Name = "_899596";
			compactionComboBox.Size = new System.Drawing.Size(160, 24);
			compactionComboBox.TabIndex = 35;
			compactionComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			filterMoistureTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			helpProvider.SetHelpDescription(filterMoistureTextBox, "");
			helpProvider.SetHelpLink(filterMoistureTextBox, "");
			helpProvider.SetHelpTitle(filterMoistureTextBox, "");
			filterMoistureTextBox.Location = new System.Drawing.Point(529, 270);
			filterMoistureTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			filterMoistureTextBox.Name = "_899636";
			filterMoistureTextBox.Size = new System.Drawing.Size(160, 23);
			filterMoistureTextBox.TabIndex = 33;
			filterMoistureTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			compactionLabel.AutoSize = true;
			layoutPanel.SetColumnSpan(compactionLabel, 5);
			compactionLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(compactionLabel, "");
			helpProvider.SetHelpLink(compactionLabel, "_845682");
			helpProvider.SetHelpTitle(compactionLabel, "");
			compactionLabel.Location = new System.Drawing.Point(3, 312);
			compactionLabel.Name = "_899832";
			compactionLabel.Size = new System.Drawing.Size(520, 40);
			compactionLabel.TabIndex = 34;
			compactionLabel.Text = "_899860";
			compactionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			categoryNameTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			layoutPanel.SetColumnSpan(categoryNameTextBox, 5);
			helpProvider.SetHelpDescription(categoryNameTextBox, "");
			helpProvider.SetHelpLink(categoryNameTextBox, "");
			helpProvider.SetHelpTitle(categoryNameTextBox, "");
			categoryNameTextBox.Location = new System.Drawing.Point(169, 48);
			categoryNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			categoryNameTextBox.Name = "_899940";
			categoryNameTextBox.Size = new System.Drawing.Size(520, 23);
			categoryNameTextBox.TabIndex = 5;
			categoryNameTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			placeNameLabel.AutoSize = true;
			placeNameLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(placeNameLabel, "");
			helpProvider.SetHelpLink(placeNameLabel, "_845738");
			helpProvider.SetHelpTitle(placeNameLabel, "");
			placeNameLabel.Location = new System.Drawing.Point(3, 0);
			placeNameLabel.Name = "_900126";
			placeNameLabel.Size = new System.Drawing.Size(160, 40);
			placeNameLabel.TabIndex = 2;
			placeNameLabel.Text = "_900156";
			placeNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			zoneLabel.AutoSize = true;
			zoneLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(zoneLabel, "");
			helpProvider.SetHelpLink(zoneLabel, "_845762");
			helpProvider.SetHelpTitle(zoneLabel, "");
			zoneLabel.Location = new System.Drawing.Point(363, 80);
			zoneLabel.Name = "_900372";
			zoneLabel.Size = new System.Drawing.Size(160, 40);
			zoneLabel.TabIndex = 6;
			zoneLabel.Text = "_900404";
			zoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			filterMoistureLabel.AutoSize = true;
			filterMoistureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(filterMoistureLabel, "");
			helpProvider.SetHelpLink(filterMoistureLabel, "_845774");
			helpProvider.SetHelpTitle(filterMoistureLabel, "");
			filterMoistureLabel.Location = new System.Drawing.Point(363, 251);
			filterMoistureLabel.Name = "_900612";
			filterMoistureLabel.Size = new System.Drawing.Size(160, 61);
			filterMoistureLabel.TabIndex = 32;
			filterMoistureLabel.Text = "_900640";
			filterMoistureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			soilMoistureTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			layoutPanel.SetColumnSpan(soilMoistureTextBox, 2);
			helpProvider.SetHelpDescription(soilMoistureTextBox, "");
			helpProvider.SetHelpLink(soilMoistureTextBox, "");
			helpProvider.SetHelpTitle(soilMoistureTextBox, "");
			soilMoistureTextBox.Location = new System.Drawing.Point(169, 270);
			soilMoistureTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			soilMoistureTextBox.Name = "_900736";
			soilMoistureTextBox.Size = new System.Drawing.Size(159, 23);
			soilMoistureTextBox.TabIndex = 31;
			soilMoistureTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			soilTypeComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			soilTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			soilTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(soilTypeComboBox, "");
			helpProvider.SetHelpLink(soilTypeComboBox, "");
			helpProvider.SetHelpTitle(soilTypeComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection soilTypeItems = soilTypeComboBox.Items;
			object[] soilTypeValues = new object[3]
			{
				"_900774",
				"_837466",
				"_900782"
			};
			soilTypeItems.AddRange(soilTypeValues);
			soilTypeComboBox.Location = new System.Drawing.Point(529, 220);
			soilTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			soilTypeComboBox.Name = "_900840";
			soilTypeComboBox.Size = new System.Drawing.Size(160, 24);
			soilTypeComboBox.TabIndex = 29;
			soilTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			soilMoistureLabel.AutoSize = true;
			soilMoistureLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(soilMoistureLabel, "");
			helpProvider.SetHelpLink(soilMoistureLabel, "_845786");
			helpProvider.SetHelpTitle(soilMoistureLabel, "");
			soilMoistureLabel.Location = new System.Drawing.Point(3, 251);
			soilMoistureLabel.Name = "_901064";
			soilMoistureLabel.Size = new System.Drawing.Size(160, 61);
			soilMoistureLabel.TabIndex = 30;
			soilMoistureLabel.Text = "_901096";
			soilMoistureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reliefTypeLabel.AutoSize = true;
			reliefTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(reliefTypeLabel, "");
			helpProvider.SetHelpLink(reliefTypeLabel, "_845798");
			helpProvider.SetHelpTitle(reliefTypeLabel, "");
			reliefTypeLabel.Location = new System.Drawing.Point(363, 120);
			reliefTypeLabel.Name = "_901344";
			reliefTypeLabel.Size = new System.Drawing.Size(160, 40);
			reliefTypeLabel.TabIndex = 8;
			reliefTypeLabel.Text = "_901372";
			reliefTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			soilTypeLabel.AutoSize = true;
			soilTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(soilTypeLabel, "");
			helpProvider.SetHelpLink(soilTypeLabel, "_845810");
			helpProvider.SetHelpTitle(soilTypeLabel, "");
			soilTypeLabel.Location = new System.Drawing.Point(363, 211);
			soilTypeLabel.Name = "_901624";
			soilTypeLabel.Size = new System.Drawing.Size(160, 40);
			soilTypeLabel.TabIndex = 28;
			soilTypeLabel.Text = "_901656";
			soilTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			reliefTypeComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			reliefTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			reliefTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(reliefTypeComboBox, "");
			helpProvider.SetHelpLink(reliefTypeComboBox, "");
			helpProvider.SetHelpTitle(reliefTypeComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection reliefTypeItems = reliefTypeComboBox.Items;
			object[] reliefTypeValues = new object[3]
			{
				"_901684",
				"_901690",
				"_901696"
			};
			reliefTypeItems.AddRange(reliefTypeValues);
			reliefTypeComboBox.Location = new System.Drawing.Point(529, 129);
			reliefTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			reliefTypeComboBox.Name = "_901702";
			reliefTypeComboBox.Size = new System.Drawing.Size(160, 24);
			reliefTypeComboBox.TabIndex = 9;
			reliefTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			terrainTypeLabel.AutoSize = true;
			terrainTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(terrainTypeLabel, "");
			helpProvider.SetHelpLink(terrainTypeLabel, "_845822");
			helpProvider.SetHelpTitle(terrainTypeLabel, "");
			terrainTypeLabel.Location = new System.Drawing.Point(3, 80);
			terrainTypeLabel.Name = "_901900";
			terrainTypeLabel.Size = new System.Drawing.Size(160, 40);
			terrainTypeLabel.TabIndex = 10;
			terrainTypeLabel.Text = "_901928";
			terrainTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			terrainTypeComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			layoutPanel.SetColumnSpan(terrainTypeComboBox, 2);
			terrainTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			terrainTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(terrainTypeComboBox, "");
			helpProvider.SetHelpLink(terrainTypeComboBox, "");
			helpProvider.SetHelpTitle(terrainTypeComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection terrainTypeItems = terrainTypeComboBox.Items;
			object[] terrainTypeValues = new object[3]
			{
				"_901980",
				"_902016",
				"_902054"
			};
			terrainTypeItems.AddRange(terrainTypeValues);
			terrainTypeComboBox.Location = new System.Drawing.Point(169, 89);
			terrainTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			terrainTypeComboBox.Name = "_902084";
			terrainTypeComboBox.Size = new System.Drawing.Size(159, 24);
			terrainTypeComboBox.TabIndex = 11;
			terrainTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			roadTypeComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			layoutPanel.SetColumnSpan(roadTypeComboBox, 2);
			roadTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			roadTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(roadTypeComboBox, "");
			helpProvider.SetHelpLink(roadTypeComboBox, "");
			helpProvider.SetHelpTitle(roadTypeComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection roadTypeItems = roadTypeComboBox.Items;
			object[] roadTypeValues = new object[3]
			{
				"_902112",
				"_902138",
				"_902164"
			};
			roadTypeItems.AddRange(roadTypeValues);
			roadTypeComboBox.Location = new System.Drawing.Point(169, 220);
			roadTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			roadTypeComboBox.Name = "_902188";
			roadTypeComboBox.Size = new System.Drawing.Size(159, 24);
			roadTypeComboBox.TabIndex = 25;
			roadTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			workPeriodLabel.AutoSize = true;
			workPeriodLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(workPeriodLabel, "");
			helpProvider.SetHelpLink(workPeriodLabel, "_845834");
			helpProvider.SetHelpTitle(workPeriodLabel, "");
			workPeriodLabel.Location = new System.Drawing.Point(363, 160);
			workPeriodLabel.Name = "_902436";
			workPeriodLabel.Size = new System.Drawing.Size(160, 51);
			workPeriodLabel.TabIndex = 12;
			workPeriodLabel.Text = "_902456";
			workPeriodLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			roadTypeLabel.AutoSize = true;
			roadTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(roadTypeLabel, "");
			helpProvider.SetHelpLink(roadTypeLabel, "");
			helpProvider.SetHelpTitle(roadTypeLabel, "");
			roadTypeLabel.Location = new System.Drawing.Point(3, 211);
			roadTypeLabel.Name = "_902502";
			roadTypeLabel.Size = new System.Drawing.Size(160, 40);
			roadTypeLabel.TabIndex = 24;
			roadTypeLabel.Text = "_902532";
			roadTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			workPeriodTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			helpProvider.SetHelpDescription(workPeriodTextBox, "");
			helpProvider.SetHelpLink(workPeriodTextBox, "");
			helpProvider.SetHelpTitle(workPeriodTextBox, "");
			workPeriodTextBox.Location = new System.Drawing.Point(529, 174);
			workPeriodTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			workPeriodTextBox.Name = "_902574";
			workPeriodTextBox.Size = new System.Drawing.Size(160, 23);
			workPeriodTextBox.TabIndex = 13;
			workPeriodTextBox.Text = "*";
			workPeriodTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			regionDaysLabel.AutoSize = true;
			regionDaysLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(regionDaysLabel, "");
			helpProvider.SetHelpLink(regionDaysLabel, "_845846");
			helpProvider.SetHelpTitle(regionDaysLabel, "");
			regionDaysLabel.Location = new System.Drawing.Point(3, 120);
			regionDaysLabel.Name = "_902784";
			regionDaysLabel.Size = new System.Drawing.Size(160, 40);
			regionDaysLabel.TabIndex = 14;
			regionDaysLabel.Text = "_902828";
			regionDaysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			regionDaysComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			layoutPanel.SetColumnSpan(regionDaysComboBox, 2);
			regionDaysComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			regionDaysComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(regionDaysComboBox, "");
			helpProvider.SetHelpLink(regionDaysComboBox, "");
			helpProvider.SetHelpTitle(regionDaysComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection regionDaysItems = regionDaysComboBox.Items;
			object[] regionDaysValues = new object[9]
			{
				"_902914",
				"_902920",
				"_902926",
				"_902932",
				"_902938",
				"_902944",
				"_902950",
				"_902964",
				"_902978"
			};
			regionDaysItems.AddRange(regionDaysValues);
			regionDaysComboBox.Location = new System.Drawing.Point(169, 129);
			regionDaysComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			regionDaysComboBox.Name = "_902984";
			regionDaysComboBox.Size = new System.Drawing.Size(159, 24);
			regionDaysComboBox.TabIndex = 15;
			regionDaysComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			categoryComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			layoutPanel.SetColumnSpan(categoryComboBox, 2);
			categoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			categoryComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(categoryComboBox, "");
			helpProvider.SetHelpLink(categoryComboBox, "");
			helpProvider.SetHelpTitle(categoryComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection categoryItems = categoryComboBox.Items;
			object[] categoryValues = new object[4]
			{
				"_903024",
				"_903034",
				"_903046",
				"_903060"
			};
			categoryItems.AddRange(categoryValues);
			categoryComboBox.Location = new System.Drawing.Point(169, 175);
			categoryComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			categoryComboBox.Name = "_903072";
			categoryComboBox.Size = new System.Drawing.Size(159, 24);
			categoryComboBox.TabIndex = 19;
			categoryComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			categoryLabel.AutoSize = true;
			categoryLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(categoryLabel, "");
			helpProvider.SetHelpLink(categoryLabel, "_845858");
			helpProvider.SetHelpTitle(categoryLabel, "");
			categoryLabel.Location = new System.Drawing.Point(3, 160);
			categoryLabel.Name = "_903278";
			categoryLabel.Size = new System.Drawing.Size(160, 51);
			categoryLabel.TabIndex = 18;
			categoryLabel.Text = "_903302";
			categoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			zoneComboBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			zoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			zoneComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(zoneComboBox, "");
			helpProvider.SetHelpLink(zoneComboBox, "");
			helpProvider.SetHelpTitle(zoneComboBox, "");
			System.Windows.Forms.ComboBox.ObjectCollection zoneItems = zoneComboBox.Items;
			object[] zoneValues = new object[8]
			{
				"_903338",
				"_903350",
				"_903362",
				"_903374",
				"_903386",
				"_903400",
				"_903414",
				"_903422"
			};
			zoneItems.AddRange(zoneValues);
			zoneComboBox.Location = new System.Drawing.Point(529, 89);
			zoneComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			zoneComboBox.Name = "_903428";
			zoneComboBox.Size = new System.Drawing.Size(160, 24);
			zoneComboBox.TabIndex = 7;
			zoneComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectionChanged);
			subgradeHeightTextBox.Anchor = (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			helpProvider.SetHelpDescription(subgradeHeightTextBox, "");
			helpProvider.SetHelpLink(subgradeHeightTextBox, "");
			helpProvider.SetHelpTitle(subgradeHeightTextBox, "");
			subgradeHeightTextBox.Location = new System.Drawing.Point(529, 360);
			subgradeHeightTextBox.Name = "_903444";
			subgradeHeightTextBox.Size = new System.Drawing.Size(160, 23);
			subgradeHeightTextBox.TabIndex = 41;
			subgradeHeightTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			layoutPanel.SetColumnSpan(subgradeHeightLabel, 5);
			subgradeHeightLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(subgradeHeightLabel, "");
			helpProvider.SetHelpLink(subgradeHeightLabel, "_845870");
			helpProvider.SetHelpTitle(subgradeHeightLabel, "");
			subgradeHeightLabel.Location = new System.Drawing.Point(3, 352);
			subgradeHeightLabel.Name = "_903624";
			subgradeHeightLabel.Size = new System.Drawing.Size(520, 40);
			subgradeHeightLabel.TabIndex = 40;
			subgradeHeightLabel.Text = "_903652";
			subgradeHeightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			terrainTypeHelpLabel.AutoSize = true;
			terrainTypeHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(terrainTypeHelpLabel, "");
			helpProvider.SetHelpLink(terrainTypeHelpLabel, "_845930");
			helpProvider.SetHelpTitle(terrainTypeHelpLabel, "");
			terrainTypeHelpLabel.Location = new System.Drawing.Point(334, 80);
			terrainTypeHelpLabel.Name = "_903800";
			terrainTypeHelpLabel.Size = new System.Drawing.Size(23, 40);
			terrainTypeHelpLabel.TabIndex = 43;
			terrainTypeHelpLabel.Text = "_903828";
			terrainTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			terrainTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			regionDaysHelpLabel.AutoSize = true;
			regionDaysHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(regionDaysHelpLabel, "");
			helpProvider.SetHelpLink(regionDaysHelpLabel, "_845942");
			helpProvider.SetHelpTitle(regionDaysHelpLabel, "");
			regionDaysHelpLabel.Location = new System.Drawing.Point(334, 120);
			regionDaysHelpLabel.Name = "_903874";
			regionDaysHelpLabel.Size = new System.Drawing.Size(23, 40);
			regionDaysHelpLabel.TabIndex = 44;
			regionDaysHelpLabel.Text = "_903902";
			regionDaysHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			regionDaysHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			categoryHelpLabel.AutoSize = true;
			categoryHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(categoryHelpLabel, "");
			helpProvider.SetHelpLink(categoryHelpLabel, "_845954");
			helpProvider.SetHelpTitle(categoryHelpLabel, "");
			categoryHelpLabel.Location = new System.Drawing.Point(334, 160);
			categoryHelpLabel.Name = "_903948";
			categoryHelpLabel.Size = new System.Drawing.Size(23, 51);
			categoryHelpLabel.TabIndex = 45;
			categoryHelpLabel.Text = "_903980";
			categoryHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			categoryHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			soilMoistureHelpLabel.AutoSize = true;
			soilMoistureHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(soilMoistureHelpLabel, "");
			helpProvider.SetHelpLink(soilMoistureHelpLabel, "_845966");
			helpProvider.SetHelpTitle(soilMoistureHelpLabel, "");
			soilMoistureHelpLabel.Location = new System.Drawing.Point(334, 251);
			soilMoistureHelpLabel.Name = "_904124";
			soilMoistureHelpLabel.Size = new System.Drawing.Size(23, 61);
			soilMoistureHelpLabel.TabIndex = 48;
			soilMoistureHelpLabel.Text = "_904152";
			soilMoistureHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			soilMoistureHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			placeNameHelpLabel.AutoSize = true;
			placeNameHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(placeNameHelpLabel, "");
			helpProvider.SetHelpLink(placeNameHelpLabel, "_845978");
			helpProvider.SetHelpTitle(placeNameHelpLabel, "");
			placeNameHelpLabel.Location = new System.Drawing.Point(695, 0);
			placeNameHelpLabel.Name = "_904344";
			placeNameHelpLabel.Size = new System.Drawing.Size(26, 40);
			placeNameHelpLabel.TabIndex = 49;
			placeNameHelpLabel.Text = "_904372";
			placeNameHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			placeNameHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			categoryNameHelpLabel.AutoSize = true;
			categoryNameHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(categoryNameHelpLabel, "");
			helpProvider.SetHelpLink(categoryNameHelpLabel, "_845990");
			helpProvider.SetHelpTitle(categoryNameHelpLabel, "");
			categoryNameHelpLabel.Location = new System.Drawing.Point(695, 40);
			categoryNameHelpLabel.Name = "_904558";
			categoryNameHelpLabel.Size = new System.Drawing.Size(26, 40);
			categoryNameHelpLabel.TabIndex = 50;
			categoryNameHelpLabel.Text = "_904586";
			categoryNameHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			categoryNameHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			zoneHelpLabel.AutoSize = true;
			zoneHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(zoneHelpLabel, "");
			helpProvider.SetHelpLink(zoneHelpLabel, "_846002");
			helpProvider.SetHelpTitle(zoneHelpLabel, "");
			zoneHelpLabel.Location = new System.Drawing.Point(695, 80);
			zoneHelpLabel.Name = "_904772";
			zoneHelpLabel.Size = new System.Drawing.Size(26, 40);
			zoneHelpLabel.TabIndex = 51;
			zoneHelpLabel.Text = "_904800";
			zoneHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			zoneHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			reliefTypeHelpLabel.AutoSize = true;
			reliefTypeHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(reliefTypeHelpLabel, "");
			helpProvider.SetHelpLink(reliefTypeHelpLabel, "_846014");
			helpProvider.SetHelpTitle(reliefTypeHelpLabel, "");
			reliefTypeHelpLabel.Location = new System.Drawing.Point(695, 120);
			reliefTypeHelpLabel.Name = "_904990";
			reliefTypeHelpLabel.Size = new System.Drawing.Size(26, 40);
			reliefTypeHelpLabel.TabIndex = 52;
			reliefTypeHelpLabel.Text = "_905018";
			reliefTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			reliefTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			workPeriodHelpLabel.AutoSize = true;
			workPeriodHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(workPeriodHelpLabel, "");
			helpProvider.SetHelpLink(workPeriodHelpLabel, "_846026");
			helpProvider.SetHelpTitle(workPeriodHelpLabel, "");
			workPeriodHelpLabel.Location = new System.Drawing.Point(695, 160);
			workPeriodHelpLabel.Name = "_905214";
			workPeriodHelpLabel.Size = new System.Drawing.Size(26, 51);
			workPeriodHelpLabel.TabIndex = 53;
			workPeriodHelpLabel.Text = "_905242";
			workPeriodHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			workPeriodHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			roadTypeHelpLabel.AutoSize = true;
			roadTypeHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(roadTypeHelpLabel, "");
			helpProvider.SetHelpLink(roadTypeHelpLabel, "_846038");
			helpProvider.SetHelpTitle(roadTypeHelpLabel, "");
			roadTypeHelpLabel.Location = new System.Drawing.Point(334, 211);
			roadTypeHelpLabel.Name = "_905426";
			roadTypeHelpLabel.Size = new System.Drawing.Size(23, 40);
			roadTypeHelpLabel.TabIndex = 55;
			roadTypeHelpLabel.Text = "_905458";
			roadTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			roadTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			soilTypeHelpLabel.AutoSize = true;
			soilTypeHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(soilTypeHelpLabel, "");
			helpProvider.SetHelpLink(soilTypeHelpLabel, "_846050");
			helpProvider.SetHelpTitle(soilTypeHelpLabel, "");
			soilTypeHelpLabel.Location = new System.Drawing.Point(695, 211);
			soilTypeHelpLabel.Name = "_905650";
			soilTypeHelpLabel.Size = new System.Drawing.Size(26, 40);
			soilTypeHelpLabel.TabIndex = 56;
			soilTypeHelpLabel.Text = "_905682";
			soilTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			soilTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			filterMoistureHelpLabel.AutoSize = true;
			filterMoistureHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(filterMoistureHelpLabel, "");
			helpProvider.SetHelpLink(filterMoistureHelpLabel, "_846062");
			helpProvider.SetHelpTitle(filterMoistureHelpLabel, "");
			filterMoistureHelpLabel.Location = new System.Drawing.Point(695, 251);
			filterMoistureHelpLabel.Name = "_905854";
			filterMoistureHelpLabel.Size = new System.Drawing.Size(26, 61);
			filterMoistureHelpLabel.TabIndex = 57;
			filterMoistureHelpLabel.Text = "_905894";
			filterMoistureHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			filterMoistureHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			compactionHelpLabel.AutoSize = true;
			compactionHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(compactionHelpLabel, "");
			helpProvider.SetHelpLink(compactionHelpLabel, "_846074");
			helpProvider.SetHelpTitle(compactionHelpLabel, "");
			compactionHelpLabel.Location = new System.Drawing.Point(695, 312);
			compactionHelpLabel.Name = "_906076";
			compactionHelpLabel.Size = new System.Drawing.Size(26, 40);
			compactionHelpLabel.TabIndex = 58;
			compactionHelpLabel.Text = "_906106";
			compactionHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			compactionHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			subgradeHeightHelpLabel.AutoSize = true;
			subgradeHeightHelpLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			helpProvider.SetHelpDescription(subgradeHeightHelpLabel, "");
			helpProvider.SetHelpLink(subgradeHeightHelpLabel, "_846086");
			helpProvider.SetHelpTitle(subgradeHeightHelpLabel, "");
			subgradeHeightHelpLabel.Location = new System.Drawing.Point(695, 352);
			subgradeHeightHelpLabel.Name = "_906308";
			subgradeHeightHelpLabel.Size = new System.Drawing.Size(26, 40);
			subgradeHeightHelpLabel.TabIndex = 59;
			subgradeHeightHelpLabel.Text = "_906344";
			subgradeHeightHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			subgradeHeightHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			helpProvider.BasePath = "";
			base.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			base.Controls.Add(layoutPanel);
			helpProvider.SetHelpDescription(this, "");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			base.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			base.Name = "_360268";
			base.Size = new System.Drawing.Size(724, 480);
			layoutPanel.ResumeLayout(false);
			layoutPanel.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
