using System;
using System.ComponentModel;
using System.Windows.Forms;
using Bootstrap;
using ComboBoxHooks;
using Dialogs.Values;
using Forms;
using LayerSolver;
using Localization;
using Messages;
using SolutionSessions;

namespace RoadBed.Editors2
{
	internal class RoadBedEditor : ManagedForm	
	{
		private IContainer components;
		private TextBox pavementStrengthModuleTextBox;
		private ComboBox compactionFactorComboBox;
		private Label compactionFactorLabel;
		private Label pavementStrengthModuleLabel;
		private ComboBox earthBedTypeComboBox;
		private Label earthBedTypeLabel;
		private Label elasticModuleLabel;
		private ComboBox roadBedTypeComboBox;
		private Label roadBedTypeLabel;
		private ComboBox lanesComboBox;
		private Label lanesLabel;
		private ComboBox roadCategoryComboBox;
		private Label roadCategoryLabel;
		private TextBox strengthModuleTextBox;
		private TextBox baseFactorTextBox;
		private TextBox rightProjectNameTextBox;
		private TextBox leftProjectNameTextBox;
		private Label strengthModuleLabel;
		private ComboBox frostDaysComboBox;
		private Label frostDaysLabel;
		private Label baseFactorLabel;
		private ComboBox reliefTypeComboBox;
		private Label reliefTypeLabel;
		private ComboBox terraTypeComboBox;
		private Label terraTypeLabel;
		private ComboBox zoneComboBox;
		private Label zoneLabel;
		private Label rightProjectNameLabel;
		private Label leftProjectNameLabel;
		private TableLayoutPanel tableLayoutPanel;
		private ListHookComboBox elasticModuleComboBox;
		private TextBox soilHumidityTextBox;
		private Label soilHumidityLabel;
		private HelpTooltips.HelpProvider helpProvider;
		private fq.ClickableLabel reliefTypeHelpLabel;
		private fq.ClickableLabel frostDaysHelpLabel;
		private fq.ClickableLabel roadCategoryHelpLabel;
		private fq.ClickableLabel elasticModuleHelpLabel;
		private fq.ClickableLabel strengthModuleHelpLabel;
		private fq.ClickableLabel zoneHelpLabel;
		private fq.ClickableLabel terraTypeHelpLabel;
		private fq.ClickableLabel baseFactorHelpLabel;
		private fq.ClickableLabel lanesHelpLabel;
		private fq.ClickableLabel roadBedTypeHelpLabel;
		private fq.ClickableLabel earthBedTypeHelpLabel;
		private fq.ClickableLabel pavementStrengthModuleHelpLabel;
		private fq.ClickableLabel compactionFactorHelpLabel;
		private fq.ClickableLabel soilHumidityHelpLabel;
		private fq.ClickableLabel leftProjectNameHelpLabel;
		private fq.ClickableLabel rightProjectNameHelpLabel;
		private Button editModulesButton;
		private bool userDefinedModulus;
		private double[] userModules;
		private bool modified;
		private void UpdateElasticModuleState()	
		{
			bool notUserDefined;
			notUserDefined = !userDefinedModulus;
			if(!notUserDefined)	
			{
				elasticModuleComboBox.Enabled = false;
			}
			else	
			{
				elasticModuleComboBox.Enabled = true;
			}
		}
		
		public RoadBedEditor(SolutionCalculationSession session) : base(session)	
		{
			TypeInitializer.Trigger();
			userDefinedModulus = false;
			userModules = new double[4];
			modified = false;
			components = null;
			InitializeComponent();
		}
		
		protected override void DoActivate()	
		{
			base.DoActivate();
			rightProjectNameTextBox.Focus();
		}
		
		protected override void DoInit()	
		{
			if (ResourceLookup.CheckFlag(2224)) {return;}
			SolutionCalculationSession session;
			session = GetDocument() as SolutionCalculationSession;
			if(session != null)	
			{
				RoadBed.Calculations.General.GeneralCalculation calculation;
				calculation = PavementUtilities.GetGeneralCalculation(session);
				if(calculation != null)	
				{
					string leftName;
					if(calculation.TryGetValue(ResourceLookup.GetString(294030), out leftName))	
					{
						leftProjectNameTextBox.Text = leftName;
					}
					else	
					{
						leftProjectNameTextBox.Text = "";
					}
					string rightName;
					if(calculation.TryGetValue(ResourceLookup.GetString(294056), out rightName))	
					{
						rightProjectNameTextBox.Text = rightName;
					}
					else	
					{
						rightProjectNameTextBox.Text = "";
					}
					RoadBed.Calculations.General.Zone zone;
					if(calculation.TryGetValue(ResourceLookup.GetString(294082), out zone))	
					{
						zoneComboBox.SelectedIndex = (int)zone;
					}
					else	
					{
						zoneComboBox.SelectedIndex = -1;
					}
					RoadBed.Calculations.General.TerraType terraType;
					if(calculation.TryGetValue(ResourceLookup.GetString(294094), out terraType))	
					{
						terraTypeComboBox.SelectedIndex = (int)terraType;
					}
					else	
					{
						terraTypeComboBox.SelectedIndex = -1;
					}
					RoadBed.Calculations.General.ReliefType reliefType;
					if(calculation.TryGetValue(ResourceLookup.GetString(294118), out reliefType))	
					{
						reliefTypeComboBox.SelectedIndex = (int)reliefType;
					}
					else	
					{
						reliefTypeComboBox.SelectedIndex = -1;
					}
					double baseFactor;
					if(calculation.TryGetValue(ResourceLookup.GetString(294144), out baseFactor))	
					{
						baseFactorTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(baseFactor);
					}
					else	
					{
						baseFactorTextBox.Text = ResourceLookup.GetString(294180);
					}
					double soilHumidity;
					if(calculation.TryGetValue(ResourceLookup.GetString(294186), out soilHumidity))	
					{
						soilHumidityTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(soilHumidity);
					}
					else	
					{
						soilHumidityTextBox.Text = "";
					}
					RoadBed.Calculations.General.RegionDaysNumber frostDays;
					if(calculation.TryGetValue(ResourceLookup.GetString(294224), out frostDays))	
					{
						frostDaysComboBox.SelectedIndex = (int)frostDays;
					}
					else	
					{
						frostDaysComboBox.SelectedIndex = -1;
					}
					RoadBed.Calculations.General.Category category;
					if(calculation.TryGetValue(ResourceLookup.GetString(294264), out category))	
					{
						roadCategoryComboBox.SelectedIndex = (int)category;
					}
					else	
					{
						roadCategoryComboBox.SelectedIndex = -1;
					}
					RoadBed.Calculations.General.Strips strips;
					if(calculation.TryGetValue(ResourceLookup.GetString(294284), out strips))	
					{
						switch(strips)	
						{
							case RoadBed.Calculations.General.Strips.Strip1:
								lanesComboBox.SelectedIndex = 0;
								break;
							case RoadBed.Calculations.General.Strips.Strip2:
								lanesComboBox.SelectedIndex = 1;
								break;
							case RoadBed.Calculations.General.Strips.Strip4:
								lanesComboBox.SelectedIndex = 2;
								break;
							case RoadBed.Calculations.General.Strips.Strip6:
								lanesComboBox.SelectedIndex = 3;
								break;
							case RoadBed.Calculations.General.Strips.Strip8:
								lanesComboBox.SelectedIndex = 5;
								break;
							case RoadBed.Calculations.General.Strips.Strip10:
								lanesComboBox.SelectedIndex = 4;
								break;
							case RoadBed.Calculations.General.Strips.Strip12:
								lanesComboBox.SelectedIndex = 6;
								break;
							default:
								lanesComboBox.SelectedIndex = -1;
								break;
						}
					}
					else	
					{
						lanesComboBox.SelectedIndex = -1;
					}
					RoadBed.Calculations.General.RoadBedType roadBedType;
					if(calculation.TryGetValue(ResourceLookup.GetString(294300), out roadBedType))	
					{
						roadBedTypeComboBox.SelectedIndex = (int)roadBedType;
					}
					else	
					{
						roadBedTypeComboBox.SelectedIndex = -1;
					}
					double elasticModule;
					if(calculation.TryGetValue(ResourceLookup.GetString(294328), out elasticModule))	
					{
						elasticModuleComboBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(elasticModule);
					}
					else	
					{
						elasticModuleComboBox.Text = "";
					}
					elasticModuleComboBox.SelectionLength = 0;
					RoadBed.Calculations.General.EarthBedType earthBedType;
					if(calculation.TryGetValue(ResourceLookup.GetString(294358), out earthBedType))	
					{
						earthBedTypeComboBox.SelectedIndex = (int)earthBedType;
					}
					else	
					{
						earthBedTypeComboBox.SelectedIndex = -1;
					}
					double strengthModule;
					if(calculation.TryGetValue(ResourceLookup.GetString(294390), out strengthModule))	
					{
						strengthModuleTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(strengthModule);
					}
					else	
					{
						strengthModuleTextBox.Text = "";
					}
					double pavementStrengthModule;
					if(calculation.TryGetValue(ResourceLookup.GetString(294422), out pavementStrengthModule))	
					{
						pavementStrengthModuleTextBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(pavementStrengthModule);
					}
					else	
					{
						pavementStrengthModuleTextBox.Text = "";
					}
					RoadBed.Calculations.General.CompactionFactor compactionFactor;
					if(calculation.TryGetValue(ResourceLookup.GetString(294450), out compactionFactor))	
					{
						compactionFactorComboBox.SelectedIndex = (int)compactionFactor;
					}
					else	
					{
						compactionFactorComboBox.SelectedIndex = -1;
					}
					if(!calculation.TryGetValue(ResourceLookup.GetString(294488), out userDefinedModulus))	
					{
						userDefinedModulus = false;
					}
					double bendR;
					if(calculation.TryGetValue(ResourceLookup.GetString(294542), out bendR))	
					{
						userModules[0] = bendR;
					}
					double elR;
					if(calculation.TryGetValue(ResourceLookup.GetString(294590), out elR))	
					{
						userModules[1] = elR;
					}
					double bend;
					if(calculation.TryGetValue(ResourceLookup.GetString(294644), out bend))	
					{
						userModules[2] = bend;
					}
					double elFerm;
					if(calculation.TryGetValue(ResourceLookup.GetString(294694), out elFerm))	
					{
						userModules[3] = elFerm;
					}
					UpdateElasticModuleState();
				}
			}
			modified = false;
		}
		
		protected void DoInit2()	
		{
		}
		
		protected override bool DoCommit()	
		{
			if (ResourceLookup.CheckFlag(2228)) {return false;}
			SolutionCalculationSession session;
			session = GetDocument() as SolutionCalculationSession;
			if(session != null)	
			{
				RoadBed.Calculations.General.GeneralCalculation calculation;
				calculation = PavementUtilities.GetGeneralCalculation(session);
				if(calculation != null)	
				{
					calculation.AppendValue(ResourceLookup.GetString(294746), RoadBed.Calculations.General.CalculationType.PnstDesign);
					calculation.AppendValue(ResourceLookup.GetString(294782), leftProjectNameTextBox.Text);
					calculation.AppendValue(ResourceLookup.GetString(294808), rightProjectNameTextBox.Text);
					if(zoneComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(294834), (RoadBed.Calculations.General.Zone)zoneComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(294846));
					}
					if(terraTypeComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(294858), (RoadBed.Calculations.General.TerraType)terraTypeComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(294882));
					}
					if(reliefTypeComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(294906), (RoadBed.Calculations.General.ReliefType)reliefTypeComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(294932));
					}
					double value;
					if(RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(baseFactorTextBox.Text, out value))	
					{
						calculation.AppendValue(ResourceLookup.GetString(294958), value);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(294994));
					}
					if(RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(soilHumidityTextBox.Text, out value))	
					{
						calculation.AppendValue(ResourceLookup.GetString(295030), value);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295068));
					}
					if(frostDaysComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(295106), (RoadBed.Calculations.General.RegionDaysNumber)frostDaysComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295146));
					}
					if(roadCategoryComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(295186), (RoadBed.Calculations.General.Category)roadCategoryComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295206));
					}
					if(lanesComboBox.SelectedIndex >= 0)	
					{
						switch(lanesComboBox.SelectedIndex)	
						{
							case 4:
								calculation.AppendValue(ResourceLookup.GetString(295290), RoadBed.Calculations.General.Strips.Strip10);
								break;
							case 5:
								calculation.AppendValue(ResourceLookup.GetString(295306), RoadBed.Calculations.General.Strips.Strip8);
								break;
							case 6:
								calculation.AppendValue(ResourceLookup.GetString(295322), RoadBed.Calculations.General.Strips.Strip12);
								break;
							case 0:
								calculation.AppendValue(ResourceLookup.GetString(295226), RoadBed.Calculations.General.Strips.Strip1);
								break;
							case 1:
								calculation.AppendValue(ResourceLookup.GetString(295242), RoadBed.Calculations.General.Strips.Strip2);
								break;
							case 2:
								calculation.AppendValue(ResourceLookup.GetString(295258), RoadBed.Calculations.General.Strips.Strip4);
								break;
							case 3:
								calculation.AppendValue(ResourceLookup.GetString(295274), RoadBed.Calculations.General.Strips.Strip6);
								break;
							default:
								calculation.RemoveValue(ResourceLookup.GetString(295338));
								break;
						}
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295354));
					}
					if(roadBedTypeComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(295370), (RoadBed.Calculations.General.RoadBedType)roadBedTypeComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295398));
					}
					if(RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(elasticModuleComboBox.Text, out value))	
					{
						calculation.AppendValue(ResourceLookup.GetString(295426), value);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295456));
					}
					if(earthBedTypeComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(295486), (RoadBed.Calculations.General.EarthBedType)earthBedTypeComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295518));
					}
					if(RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(strengthModuleTextBox.Text, out value))	
					{
						calculation.AppendValue(ResourceLookup.GetString(295550), value);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295582));
					}
					if(RoadBed.FoundationClasses.ValueConverter.TryStrToFloat(pavementStrengthModuleTextBox.Text, out value))	
					{
						calculation.AppendValue(ResourceLookup.GetString(295614), value);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295642));
					}
					if(compactionFactorComboBox.SelectedIndex >= 0)	
					{
						calculation.AppendValue(ResourceLookup.GetString(295670), (RoadBed.Calculations.General.CompactionFactor)compactionFactorComboBox.SelectedIndex);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(295708));
					}
					calculation.AppendValue(ResourceLookup.GetString(295746), userDefinedModulus);
					if(userDefinedModulus)	
					{
						calculation.AppendValue(ResourceLookup.GetString(295800), userModules[0]);
						calculation.AppendValue(ResourceLookup.GetString(295848), userModules[1]);
						calculation.AppendValue(ResourceLookup.GetString(295902), userModules[2]);
						calculation.AppendValue(ResourceLookup.GetString(295952), userModules[3]);
					}
					else	
					{
						calculation.RemoveValue(ResourceLookup.GetString(296004));
						calculation.RemoveValue(ResourceLookup.GetString(296052));
						calculation.RemoveValue(ResourceLookup.GetString(296106));
						calculation.RemoveValue(ResourceLookup.GetString(296156));
					}
					session.Invalidate();
					return true;
				}
			}
			return false;
		}
		
		protected override bool DoGetModified()	
		{
			if(modified)	
			{
				return true;
			}
			else	
			{
				return ManagedForm.HasModifiedTextBoxes(this);
			}
		}
		
		protected override void DoSetModified(bool value)	
		{
			base.DoSetModified(value);
			ManagedForm.ClearModifiedFlags(this);
			modified = value;
		}
		
		private void OnSelectedIndexChanged(object sender, EventArgs e)	
		{
			modified = true;
		}
		
		private void OnTextChanged(object sender, EventArgs e)	
		{
			modified = true;
		}
		
		private void OnUserModulusChanged(object sender, EventArgs e)	
		{
			modified = true;
			UpdateElasticModuleState();
		}
		
		private void OnHelpLabelClick(object sender, EventArgs e)	
		{
			helpProvider.OpenHelpLink((Component)sender);
		}
		
		private void OnEditModulesClick(object sender, EventArgs e)	
		{
			if (!ResourceLookup.CheckFlag(2232)) {return;}
			double elasticModule;
			elasticModule = RoadBed.FoundationClasses.ValueConverter.StrToFloatNullable(elasticModuleComboBox.Text) ?? 0;
			double[] values;
			if(!userDefinedModulus)	
			{
				if(roadBedTypeComboBox.SelectedIndex < 0)	
				{
					MessageBoxes.ShowMessageWithOptions(RoadBed.Properties.Resources.sErrorRoadBedTypeNotSet, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return;
				}
				RoadBed.Calculations.General.RoadBedType roadBedType;
				roadBedType = (RoadBed.Calculations.General.RoadBedType)roadBedTypeComboBox.SelectedIndex;
				double bendAndDispl;
				bendAndDispl = RoadBed.Calculations.Strength.Pnst2021StrengthCalculation.StrengthFactorBendAndDispl(elasticModule, roadBedType);
				values = new double[]	
				{
					bendAndDispl,
					RoadBed.Calculations.Strength.Pnst2021StrengthCalculation.StrengthFactorDeflect(elasticModule, roadBedType),
					bendAndDispl,
					bendAndDispl,
					elasticModule
				};
			}
			else	
			{
				values = new double[]	
				{
					userModules[0],
					userModules[1],
					userModules[2],
					userModules[3],
					elasticModule
				};
			}
			bool userDefined;
			if(ExtraValuesDialog.ShowEditor(userDefinedModulus, values, out userDefined, out values))	
			{
				userDefinedModulus = userDefined;
				elasticModuleComboBox.Text = RoadBed.FoundationClasses.ValueConverter.FloatToStr(values[4]);
				System.Array.Copy(values, userModules, userModules.Length);
				elasticModuleComboBox.SelectionLength = 0;
				modified = true;
			}
			UpdateElasticModuleState();
		}
		
		protected override void Dispose(bool disposing)	
		{
			if(disposing && (components != null))	
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()	
		{
			if (ResourceLookup.CheckFlag(2236)) {return;}
			tableLayoutPanel = new TableLayoutPanel();
			leftProjectNameTextBox = new TextBox();
			rightProjectNameLabel = new Label();
			compactionFactorComboBox = new ComboBox();
			pavementStrengthModuleTextBox = new TextBox();
			compactionFactorLabel = new Label();
			rightProjectNameTextBox = new TextBox();
			leftProjectNameLabel = new Label();
			zoneLabel = new Label();
			pavementStrengthModuleLabel = new Label();
			strengthModuleTextBox = new TextBox();
			earthBedTypeComboBox = new ComboBox();
			strengthModuleLabel = new Label();
			terraTypeLabel = new Label();
			earthBedTypeLabel = new Label();
			terraTypeComboBox = new ComboBox();
			elasticModuleComboBox = new ListHookComboBox();
			reliefTypeLabel = new Label();
			elasticModuleLabel = new Label();
			reliefTypeComboBox = new ComboBox();
			roadBedTypeComboBox = new ComboBox();
			baseFactorLabel = new Label();
			roadBedTypeLabel = new Label();
			baseFactorTextBox = new TextBox();
			frostDaysLabel = new Label();
			frostDaysComboBox = new ComboBox();
			lanesComboBox = new ComboBox();
			lanesLabel = new Label();
			roadCategoryComboBox = new ComboBox();
			roadCategoryLabel = new Label();
			zoneComboBox = new ComboBox();
			soilHumidityTextBox = new TextBox();
			soilHumidityLabel = new Label();
			reliefTypeHelpLabel = new fq.ClickableLabel();
			frostDaysHelpLabel = new fq.ClickableLabel();
			roadCategoryHelpLabel = new fq.ClickableLabel();
			elasticModuleHelpLabel = new fq.ClickableLabel();
			strengthModuleHelpLabel = new fq.ClickableLabel();
			leftProjectNameHelpLabel = new fq.ClickableLabel();
			rightProjectNameHelpLabel = new fq.ClickableLabel();
			zoneHelpLabel = new fq.ClickableLabel();
			terraTypeHelpLabel = new fq.ClickableLabel();
			baseFactorHelpLabel = new fq.ClickableLabel();
			lanesHelpLabel = new fq.ClickableLabel();
			roadBedTypeHelpLabel = new fq.ClickableLabel();
			earthBedTypeHelpLabel = new fq.ClickableLabel();
			pavementStrengthModuleHelpLabel = new fq.ClickableLabel();
			compactionFactorHelpLabel = new fq.ClickableLabel();
			soilHumidityHelpLabel = new fq.ClickableLabel();
			editModulesButton = new Button();
			helpProvider = new HelpTooltips.HelpProvider();
			tableLayoutPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLayoutPanel
			// 
			tableLayoutPanel.ColumnCount = 7;
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 22F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26F));
			tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
			tableLayoutPanel.Controls.Add(this.leftProjectNameTextBox, 1, 0);
			tableLayoutPanel.Controls.Add(this.rightProjectNameLabel, 0, 1);
			tableLayoutPanel.Controls.Add(this.compactionFactorComboBox, 5, 8);
			tableLayoutPanel.Controls.Add(this.pavementStrengthModuleTextBox, 5, 7);
			tableLayoutPanel.Controls.Add(this.compactionFactorLabel, 0, 8);
			tableLayoutPanel.Controls.Add(this.rightProjectNameTextBox, 1, 1);
			tableLayoutPanel.Controls.Add(this.leftProjectNameLabel, 0, 0);
			tableLayoutPanel.Controls.Add(this.zoneLabel, 4, 2);
			tableLayoutPanel.Controls.Add(this.pavementStrengthModuleLabel, 4, 7);
			tableLayoutPanel.Controls.Add(this.strengthModuleTextBox, 1, 7);
			tableLayoutPanel.Controls.Add(this.earthBedTypeComboBox, 5, 6);
			tableLayoutPanel.Controls.Add(this.strengthModuleLabel, 0, 7);
			tableLayoutPanel.Controls.Add(this.terraTypeLabel, 4, 3);
			tableLayoutPanel.Controls.Add(this.earthBedTypeLabel, 4, 6);
			tableLayoutPanel.Controls.Add(this.terraTypeComboBox, 5, 3);
			tableLayoutPanel.Controls.Add(this.elasticModuleComboBox, 1, 6);
			tableLayoutPanel.Controls.Add(this.reliefTypeLabel, 0, 2);
			tableLayoutPanel.Controls.Add(this.elasticModuleLabel, 0, 6);
			tableLayoutPanel.Controls.Add(this.reliefTypeComboBox, 1, 2);
			tableLayoutPanel.Controls.Add(this.roadBedTypeComboBox, 1, 5);
			tableLayoutPanel.Controls.Add(this.baseFactorLabel, 4, 4);
			tableLayoutPanel.Controls.Add(this.roadBedTypeLabel, 0, 5);
			tableLayoutPanel.Controls.Add(this.baseFactorTextBox, 5, 4);
			tableLayoutPanel.Controls.Add(this.frostDaysLabel, 0, 3);
			tableLayoutPanel.Controls.Add(this.frostDaysComboBox, 1, 3);
			tableLayoutPanel.Controls.Add(this.lanesComboBox, 5, 5);
			tableLayoutPanel.Controls.Add(this.lanesLabel, 4, 5);
			tableLayoutPanel.Controls.Add(this.roadCategoryComboBox, 1, 4);
			tableLayoutPanel.Controls.Add(this.roadCategoryLabel, 0, 4);
			tableLayoutPanel.Controls.Add(this.zoneComboBox, 5, 2);
			tableLayoutPanel.Controls.Add(this.soilHumidityTextBox, 5, 9);
			tableLayoutPanel.Controls.Add(this.soilHumidityLabel, 0, 9);
			tableLayoutPanel.Controls.Add(this.reliefTypeHelpLabel, 3, 2);
			tableLayoutPanel.Controls.Add(this.frostDaysHelpLabel, 3, 3);
			tableLayoutPanel.Controls.Add(this.roadCategoryHelpLabel, 3, 4);
			tableLayoutPanel.Controls.Add(this.elasticModuleHelpLabel, 3, 6);
			tableLayoutPanel.Controls.Add(this.strengthModuleHelpLabel, 3, 7);
			tableLayoutPanel.Controls.Add(this.leftProjectNameHelpLabel, 6, 0);
			tableLayoutPanel.Controls.Add(this.rightProjectNameHelpLabel, 6, 1);
			tableLayoutPanel.Controls.Add(this.zoneHelpLabel, 6, 2);
			tableLayoutPanel.Controls.Add(this.terraTypeHelpLabel, 6, 3);
			tableLayoutPanel.Controls.Add(this.baseFactorHelpLabel, 6, 4);
			tableLayoutPanel.Controls.Add(this.lanesHelpLabel, 6, 5);
			tableLayoutPanel.Controls.Add(this.roadBedTypeHelpLabel, 3, 5);
			tableLayoutPanel.Controls.Add(this.earthBedTypeHelpLabel, 6, 6);
			tableLayoutPanel.Controls.Add(this.pavementStrengthModuleHelpLabel, 6, 7);
			tableLayoutPanel.Controls.Add(this.compactionFactorHelpLabel, 6, 8);
			tableLayoutPanel.Controls.Add(this.soilHumidityHelpLabel, 6, 9);
			tableLayoutPanel.Controls.Add(this.editModulesButton, 2, 6);
			tableLayoutPanel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(tableLayoutPanel, "");
			helpProvider.SetHelpLink(tableLayoutPanel, "");
			helpProvider.SetHelpTitle(tableLayoutPanel, "");
			tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel.Name = ResourceLookup.GetString(296208);
			tableLayoutPanel.RowCount = 11;
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 10.63785F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 12.76997F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.509981F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Percent, 8.510275F));
			tableLayoutPanel.Size = new System.Drawing.Size(724, 480);
			tableLayoutPanel.TabIndex = 38;
			// 
			// leftProjectNameTextBox
			// 
			leftProjectNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			tableLayoutPanel.SetColumnSpan(leftProjectNameTextBox, 5);
			helpProvider.SetHelpDescription(leftProjectNameTextBox, "");
			helpProvider.SetHelpLink(leftProjectNameTextBox, "");
			helpProvider.SetHelpTitle(leftProjectNameTextBox, "");
			leftProjectNameTextBox.Location = new System.Drawing.Point(166, 8);
			leftProjectNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			leftProjectNameTextBox.Name = ResourceLookup.GetString(296246);
			leftProjectNameTextBox.Size = new System.Drawing.Size(523, 23);
			leftProjectNameTextBox.TabIndex = 3;
			leftProjectNameTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			// 
			// rightProjectNameLabel
			// 
			rightProjectNameLabel.AutoSize = true;
			rightProjectNameLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(rightProjectNameLabel, "");
			helpProvider.SetHelpLink(rightProjectNameLabel, ResourceLookup.GetString(296274));
			helpProvider.SetHelpTitle(rightProjectNameLabel, ResourceLookup.GetString(296494));
			rightProjectNameLabel.Location = new System.Drawing.Point(3, 40);
			rightProjectNameLabel.Name = ResourceLookup.GetString(296538);
			rightProjectNameLabel.Size = new System.Drawing.Size(157, 40);
			rightProjectNameLabel.TabIndex = 4;
			rightProjectNameLabel.Text = ResourceLookup.GetString(296566);
			rightProjectNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// compactionFactorComboBox
			// 
			compactionFactorComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			compactionFactorComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			compactionFactorComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(compactionFactorComboBox, "");
			helpProvider.SetHelpLink(compactionFactorComboBox, "");
			helpProvider.SetHelpTitle(compactionFactorComboBox, "");
			compactionFactorComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(296610),
				ResourceLookup.GetString(296632),
				ResourceLookup.GetString(296654),
				ResourceLookup.GetString(296676),
				ResourceLookup.GetString(296698)
			});
			compactionFactorComboBox.Location = new System.Drawing.Point(532, 360);
			compactionFactorComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			compactionFactorComboBox.Name = ResourceLookup.GetString(296722);
			compactionFactorComboBox.Size = new System.Drawing.Size(157, 24);
			compactionFactorComboBox.TabIndex = 35;
			compactionFactorComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// pavementStrengthModuleTextBox
			// 
			pavementStrengthModuleTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			helpProvider.SetHelpDescription(pavementStrengthModuleTextBox, "");
			helpProvider.SetHelpLink(pavementStrengthModuleTextBox, "");
			helpProvider.SetHelpTitle(pavementStrengthModuleTextBox, "");
			pavementStrengthModuleTextBox.Location = new System.Drawing.Point(532, 310);
			pavementStrengthModuleTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			pavementStrengthModuleTextBox.Name = ResourceLookup.GetString(296762);
			pavementStrengthModuleTextBox.Size = new System.Drawing.Size(157, 23);
			pavementStrengthModuleTextBox.TabIndex = 33;
			pavementStrengthModuleTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			// 
			// compactionFactorLabel
			// 
			compactionFactorLabel.AutoSize = true;
			tableLayoutPanel.SetColumnSpan(compactionFactorLabel, 5);
			compactionFactorLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(compactionFactorLabel, ResourceLookup.GetString(296792));
			helpProvider.SetHelpLink(compactionFactorLabel, ResourceLookup.GetString(296846));
			helpProvider.SetHelpTitle(compactionFactorLabel, ResourceLookup.GetString(297076));
			compactionFactorLabel.Location = new System.Drawing.Point(3, 352);
			compactionFactorLabel.Name = ResourceLookup.GetString(297124);
			compactionFactorLabel.Size = new System.Drawing.Size(523, 40);
			compactionFactorLabel.TabIndex = 34;
			compactionFactorLabel.Text = ResourceLookup.GetString(297164);
			compactionFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// rightProjectNameTextBox
			// 
			rightProjectNameTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			tableLayoutPanel.SetColumnSpan(rightProjectNameTextBox, 5);
			helpProvider.SetHelpDescription(rightProjectNameTextBox, "");
			helpProvider.SetHelpLink(rightProjectNameTextBox, "");
			helpProvider.SetHelpTitle(rightProjectNameTextBox, "");
			rightProjectNameTextBox.Location = new System.Drawing.Point(166, 48);
			rightProjectNameTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			rightProjectNameTextBox.Name = ResourceLookup.GetString(297226);
			rightProjectNameTextBox.Size = new System.Drawing.Size(523, 23);
			rightProjectNameTextBox.TabIndex = 5;
			rightProjectNameTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			// 
			// leftProjectNameLabel
			// 
			leftProjectNameLabel.AutoSize = true;
			leftProjectNameLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(leftProjectNameLabel, "");
			helpProvider.SetHelpLink(leftProjectNameLabel, ResourceLookup.GetString(297254));
			helpProvider.SetHelpTitle(leftProjectNameLabel, ResourceLookup.GetString(297474));
			leftProjectNameLabel.Location = new System.Drawing.Point(3, 0);
			leftProjectNameLabel.Name = ResourceLookup.GetString(297518);
			leftProjectNameLabel.Size = new System.Drawing.Size(157, 40);
			leftProjectNameLabel.TabIndex = 2;
			leftProjectNameLabel.Text = ResourceLookup.GetString(297546);
			leftProjectNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// zoneLabel
			// 
			zoneLabel.AutoSize = true;
			zoneLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(zoneLabel, ResourceLookup.GetString(297590));
			helpProvider.SetHelpLink(zoneLabel, ResourceLookup.GetString(297674));
			helpProvider.SetHelpTitle(zoneLabel, ResourceLookup.GetString(297896));
			zoneLabel.Location = new System.Drawing.Point(369, 80);
			zoneLabel.Name = ResourceLookup.GetString(297952);
			zoneLabel.Size = new System.Drawing.Size(157, 40);
			zoneLabel.TabIndex = 6;
			zoneLabel.Text = ResourceLookup.GetString(297968);
			zoneLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pavementStrengthModuleLabel
			// 
			pavementStrengthModuleLabel.AutoSize = true;
			pavementStrengthModuleLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(pavementStrengthModuleLabel, ResourceLookup.GetString(298024));
			helpProvider.SetHelpLink(pavementStrengthModuleLabel, ResourceLookup.GetString(298078));
			helpProvider.SetHelpTitle(pavementStrengthModuleLabel, ResourceLookup.GetString(298294));
			pavementStrengthModuleLabel.Location = new System.Drawing.Point(369, 291);
			pavementStrengthModuleLabel.Name = ResourceLookup.GetString(298332);
			pavementStrengthModuleLabel.Size = new System.Drawing.Size(157, 61);
			pavementStrengthModuleLabel.TabIndex = 32;
			pavementStrengthModuleLabel.Text = ResourceLookup.GetString(298362);
			pavementStrengthModuleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// strengthModuleTextBox
			// 
			strengthModuleTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			tableLayoutPanel.SetColumnSpan(strengthModuleTextBox, 2);
			helpProvider.SetHelpDescription(strengthModuleTextBox, "");
			helpProvider.SetHelpLink(strengthModuleTextBox, "");
			helpProvider.SetHelpTitle(strengthModuleTextBox, "");
			strengthModuleTextBox.Location = new System.Drawing.Point(166, 310);
			strengthModuleTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			strengthModuleTextBox.Name = ResourceLookup.GetString(298476);
			strengthModuleTextBox.Size = new System.Drawing.Size(168, 23);
			strengthModuleTextBox.TabIndex = 31;
			strengthModuleTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			// 
			// earthBedTypeComboBox
			// 
			earthBedTypeComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			earthBedTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			earthBedTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(earthBedTypeComboBox, "");
			helpProvider.SetHelpLink(earthBedTypeComboBox, "");
			helpProvider.SetHelpTitle(earthBedTypeComboBox, "");
			earthBedTypeComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(298508),
				ResourceLookup.GetString(298524),
				ResourceLookup.GetString(298568)
			});
			earthBedTypeComboBox.Location = new System.Drawing.Point(532, 259);
			earthBedTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			earthBedTypeComboBox.Name = ResourceLookup.GetString(298584);
			earthBedTypeComboBox.Size = new System.Drawing.Size(157, 24);
			earthBedTypeComboBox.TabIndex = 29;
			earthBedTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// strengthModuleLabel
			// 
			strengthModuleLabel.AutoSize = true;
			strengthModuleLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(strengthModuleLabel, ResourceLookup.GetString(298616));
			helpProvider.SetHelpLink(strengthModuleLabel, ResourceLookup.GetString(298670));
			helpProvider.SetHelpTitle(strengthModuleLabel, ResourceLookup.GetString(298902));
			strengthModuleLabel.Location = new System.Drawing.Point(3, 291);
			strengthModuleLabel.Name = ResourceLookup.GetString(298944);
			strengthModuleLabel.Size = new System.Drawing.Size(157, 61);
			strengthModuleLabel.TabIndex = 30;
			strengthModuleLabel.Text = ResourceLookup.GetString(298978);
			strengthModuleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// terraTypeLabel
			// 
			terraTypeLabel.AutoSize = true;
			terraTypeLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(terraTypeLabel, ResourceLookup.GetString(299088));
			helpProvider.SetHelpLink(terraTypeLabel, ResourceLookup.GetString(299144));
			helpProvider.SetHelpTitle(terraTypeLabel, ResourceLookup.GetString(299376));
			terraTypeLabel.Location = new System.Drawing.Point(369, 120);
			terraTypeLabel.Name = ResourceLookup.GetString(299440);
			terraTypeLabel.Size = new System.Drawing.Size(157, 40);
			terraTypeLabel.TabIndex = 8;
			terraTypeLabel.Text = ResourceLookup.GetString(299466);
			terraTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// earthBedTypeLabel
			// 
			earthBedTypeLabel.AutoSize = true;
			earthBedTypeLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(earthBedTypeLabel, ResourceLookup.GetString(299530));
			helpProvider.SetHelpLink(earthBedTypeLabel, ResourceLookup.GetString(299614));
			helpProvider.SetHelpTitle(earthBedTypeLabel, ResourceLookup.GetString(299838));
			earthBedTypeLabel.Location = new System.Drawing.Point(369, 251);
			earthBedTypeLabel.Name = ResourceLookup.GetString(299884);
			earthBedTypeLabel.Size = new System.Drawing.Size(157, 40);
			earthBedTypeLabel.TabIndex = 28;
			earthBedTypeLabel.Text = ResourceLookup.GetString(299916);
			earthBedTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// terraTypeComboBox
			// 
			terraTypeComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			terraTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			terraTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(terraTypeComboBox, "");
			helpProvider.SetHelpLink(terraTypeComboBox, "");
			helpProvider.SetHelpTitle(terraTypeComboBox, "");
			terraTypeComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(299962),
				ResourceLookup.GetString(299968),
				ResourceLookup.GetString(299974)
			});
			terraTypeComboBox.Location = new System.Drawing.Point(532, 128);
			terraTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			terraTypeComboBox.Name = ResourceLookup.GetString(299980);
			terraTypeComboBox.Size = new System.Drawing.Size(157, 24);
			terraTypeComboBox.TabIndex = 9;
			terraTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// elasticModuleComboBox
			// 
			elasticModuleComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			elasticModuleComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(elasticModuleComboBox, "");
			helpProvider.SetHelpLink(elasticModuleComboBox, "");
			helpProvider.SetHelpTitle(elasticModuleComboBox, "");
			elasticModuleComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(300006),
				ResourceLookup.GetString(300018),
				ResourceLookup.GetString(300030),
				ResourceLookup.GetString(300042),
				ResourceLookup.GetString(300054),
				ResourceLookup.GetString(300066)
			});
			elasticModuleComboBox.Location = new System.Drawing.Point(166, 260);
			elasticModuleComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			elasticModuleComboBox.Name = ResourceLookup.GetString(300078);
			elasticModuleComboBox.Size = new System.Drawing.Size(132, 24);
			elasticModuleComboBox.TabIndex = 27;
			elasticModuleComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			elasticModuleComboBox.TextChanged += new System.EventHandler(OnTextChanged);
			// 
			// reliefTypeLabel
			// 
			reliefTypeLabel.AutoSize = true;
			reliefTypeLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(reliefTypeLabel, ResourceLookup.GetString(300110));
			helpProvider.SetHelpLink(reliefTypeLabel, ResourceLookup.GetString(300194));
			helpProvider.SetHelpTitle(reliefTypeLabel, ResourceLookup.GetString(300414));
			reliefTypeLabel.Location = new System.Drawing.Point(3, 80);
			reliefTypeLabel.Name = ResourceLookup.GetString(300466);
			reliefTypeLabel.Size = new System.Drawing.Size(157, 40);
			reliefTypeLabel.TabIndex = 10;
			reliefTypeLabel.Text = ResourceLookup.GetString(300494);
			reliefTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// elasticModuleLabel
			// 
			elasticModuleLabel.AutoSize = true;
			elasticModuleLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(elasticModuleLabel, ResourceLookup.GetString(300546));
			helpProvider.SetHelpLink(elasticModuleLabel, ResourceLookup.GetString(300600));
			helpProvider.SetHelpTitle(elasticModuleLabel, ResourceLookup.GetString(300830));
			elasticModuleLabel.Location = new System.Drawing.Point(3, 251);
			elasticModuleLabel.Name = ResourceLookup.GetString(300872);
			elasticModuleLabel.Size = new System.Drawing.Size(157, 40);
			elasticModuleLabel.TabIndex = 26;
			elasticModuleLabel.Text = ResourceLookup.GetString(300904);
			elasticModuleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// reliefTypeComboBox
			// 
			reliefTypeComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			tableLayoutPanel.SetColumnSpan(reliefTypeComboBox, 2);
			reliefTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			reliefTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(reliefTypeComboBox, "");
			helpProvider.SetHelpLink(reliefTypeComboBox, "");
			helpProvider.SetHelpTitle(reliefTypeComboBox, "");
			reliefTypeComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(300946),
				ResourceLookup.GetString(300982),
				ResourceLookup.GetString(301020)
			});
			reliefTypeComboBox.Location = new System.Drawing.Point(166, 89);
			reliefTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			reliefTypeComboBox.Name = ResourceLookup.GetString(301050);
			reliefTypeComboBox.Size = new System.Drawing.Size(168, 24);
			reliefTypeComboBox.TabIndex = 11;
			reliefTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// roadBedTypeComboBox
			// 
			roadBedTypeComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			tableLayoutPanel.SetColumnSpan(roadBedTypeComboBox, 2);
			roadBedTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			roadBedTypeComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(roadBedTypeComboBox, "");
			helpProvider.SetHelpLink(roadBedTypeComboBox, ResourceLookup.GetString(301078));
			helpProvider.SetHelpTitle(roadBedTypeComboBox, "");
			roadBedTypeComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(301302),
				ResourceLookup.GetString(301328),
				ResourceLookup.GetString(301354)
			});
			roadBedTypeComboBox.Location = new System.Drawing.Point(166, 220);
			roadBedTypeComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			roadBedTypeComboBox.Name = ResourceLookup.GetString(301378);
			roadBedTypeComboBox.Size = new System.Drawing.Size(168, 24);
			roadBedTypeComboBox.TabIndex = 25;
			roadBedTypeComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// baseFactorLabel
			// 
			baseFactorLabel.AutoSize = true;
			baseFactorLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(baseFactorLabel, ResourceLookup.GetString(301408));
			helpProvider.SetHelpLink(baseFactorLabel, "");
			helpProvider.SetHelpTitle(baseFactorLabel, ResourceLookup.GetString(301494));
			baseFactorLabel.Location = new System.Drawing.Point(369, 160);
			baseFactorLabel.Name = ResourceLookup.GetString(301540);
			baseFactorLabel.Size = new System.Drawing.Size(157, 51);
			baseFactorLabel.TabIndex = 12;
			baseFactorLabel.Text = ResourceLookup.GetString(301558);
			baseFactorLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// roadBedTypeLabel
			// 
			roadBedTypeLabel.AutoSize = true;
			roadBedTypeLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(roadBedTypeLabel, ResourceLookup.GetString(301604));
			helpProvider.SetHelpLink(roadBedTypeLabel, "");
			helpProvider.SetHelpTitle(roadBedTypeLabel, ResourceLookup.GetString(301656));
			roadBedTypeLabel.Location = new System.Drawing.Point(3, 211);
			roadBedTypeLabel.Name = ResourceLookup.GetString(301698);
			roadBedTypeLabel.Size = new System.Drawing.Size(157, 40);
			roadBedTypeLabel.TabIndex = 24;
			roadBedTypeLabel.Text = ResourceLookup.GetString(301728);
			roadBedTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// baseFactorTextBox
			// 
			baseFactorTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			helpProvider.SetHelpDescription(baseFactorTextBox, "");
			helpProvider.SetHelpLink(baseFactorTextBox, "");
			helpProvider.SetHelpTitle(baseFactorTextBox, "");
			baseFactorTextBox.Location = new System.Drawing.Point(532, 174);
			baseFactorTextBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			baseFactorTextBox.Name = ResourceLookup.GetString(301770);
			baseFactorTextBox.Size = new System.Drawing.Size(157, 23);
			baseFactorTextBox.TabIndex = 13;
			baseFactorTextBox.Text = ResourceLookup.GetString(301788);
			baseFactorTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			// 
			// frostDaysLabel
			// 
			frostDaysLabel.AutoSize = true;
			frostDaysLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(frostDaysLabel, ResourceLookup.GetString(301794));
			helpProvider.SetHelpLink(frostDaysLabel, ResourceLookup.GetString(301874));
			helpProvider.SetHelpTitle(frostDaysLabel, ResourceLookup.GetString(302112));
			frostDaysLabel.Location = new System.Drawing.Point(3, 120);
			frostDaysLabel.Name = ResourceLookup.GetString(302142);
			frostDaysLabel.Size = new System.Drawing.Size(157, 40);
			frostDaysLabel.TabIndex = 14;
			frostDaysLabel.Text = ResourceLookup.GetString(302182);
			frostDaysLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frostDaysComboBox
			// 
			frostDaysComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			tableLayoutPanel.SetColumnSpan(frostDaysComboBox, 2);
			frostDaysComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			frostDaysComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(frostDaysComboBox, "");
			helpProvider.SetHelpLink(frostDaysComboBox, "");
			helpProvider.SetHelpTitle(frostDaysComboBox, "");
			frostDaysComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(302268),
				ResourceLookup.GetString(302274),
				ResourceLookup.GetString(302280),
				ResourceLookup.GetString(302286),
				ResourceLookup.GetString(302292),
				ResourceLookup.GetString(302298),
				ResourceLookup.GetString(302304),
				ResourceLookup.GetString(302310)
			});
			frostDaysComboBox.Location = new System.Drawing.Point(166, 129);
			frostDaysComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			frostDaysComboBox.Name = ResourceLookup.GetString(302316);
			frostDaysComboBox.Size = new System.Drawing.Size(168, 24);
			frostDaysComboBox.TabIndex = 15;
			frostDaysComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// lanesComboBox
			// 
			lanesComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			lanesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			lanesComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(lanesComboBox, "");
			helpProvider.SetHelpLink(lanesComboBox, "");
			helpProvider.SetHelpTitle(lanesComboBox, "");
			lanesComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(302356),
				ResourceLookup.GetString(302362),
				ResourceLookup.GetString(302368),
				ResourceLookup.GetString(302374),
				ResourceLookup.GetString(302380),
				ResourceLookup.GetString(302386),
				ResourceLookup.GetString(302392)
			});
			lanesComboBox.Location = new System.Drawing.Point(532, 219);
			lanesComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			lanesComboBox.Name = ResourceLookup.GetString(302442);
			lanesComboBox.Size = new System.Drawing.Size(157, 24);
			lanesComboBox.TabIndex = 21;
			lanesComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// lanesLabel
			// 
			lanesLabel.AutoSize = true;
			lanesLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(lanesLabel, ResourceLookup.GetString(302462));
			helpProvider.SetHelpLink(lanesLabel, ResourceLookup.GetString(302514));
			helpProvider.SetHelpTitle(lanesLabel, ResourceLookup.GetString(302736));
			lanesLabel.Location = new System.Drawing.Point(369, 211);
			lanesLabel.Name = ResourceLookup.GetString(302790);
			lanesLabel.Size = new System.Drawing.Size(157, 40);
			lanesLabel.TabIndex = 20;
			lanesLabel.Text = ResourceLookup.GetString(302810);
			lanesLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// roadCategoryComboBox
			// 
			roadCategoryComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			tableLayoutPanel.SetColumnSpan(roadCategoryComboBox, 2);
			roadCategoryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			roadCategoryComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(roadCategoryComboBox, "");
			helpProvider.SetHelpLink(roadCategoryComboBox, "");
			helpProvider.SetHelpTitle(roadCategoryComboBox, "");
			roadCategoryComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(302864),
				ResourceLookup.GetString(302870),
				ResourceLookup.GetString(302878),
				ResourceLookup.GetString(302888),
				ResourceLookup.GetString(302896)
			});
			roadCategoryComboBox.Location = new System.Drawing.Point(166, 175);
			roadCategoryComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			roadCategoryComboBox.Name = ResourceLookup.GetString(302902);
			roadCategoryComboBox.Size = new System.Drawing.Size(168, 24);
			roadCategoryComboBox.TabIndex = 19;
			roadCategoryComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// roadCategoryLabel
			// 
			roadCategoryLabel.AutoSize = true;
			roadCategoryLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(roadCategoryLabel, "");
			helpProvider.SetHelpLink(roadCategoryLabel, ResourceLookup.GetString(302926));
			helpProvider.SetHelpTitle(roadCategoryLabel, ResourceLookup.GetString(303156));
			roadCategoryLabel.Location = new System.Drawing.Point(3, 160);
			roadCategoryLabel.Name = ResourceLookup.GetString(303192);
			roadCategoryLabel.Size = new System.Drawing.Size(157, 51);
			roadCategoryLabel.TabIndex = 18;
			roadCategoryLabel.Text = ResourceLookup.GetString(303216);
			roadCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// zoneComboBox
			// 
			zoneComboBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			zoneComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			zoneComboBox.FormattingEnabled = true;
			helpProvider.SetHelpDescription(zoneComboBox, "");
			helpProvider.SetHelpLink(zoneComboBox, "");
			helpProvider.SetHelpTitle(zoneComboBox, "");
			zoneComboBox.Items.AddRange(new object[]	
			{
				ResourceLookup.GetString(303252),
				ResourceLookup.GetString(303262),
				ResourceLookup.GetString(303272),
				ResourceLookup.GetString(303282),
				ResourceLookup.GetString(303294),
				ResourceLookup.GetString(303306),
				ResourceLookup.GetString(303318),
				ResourceLookup.GetString(303330),
				ResourceLookup.GetString(303342),
				ResourceLookup.GetString(303354),
				ResourceLookup.GetString(303368),
				ResourceLookup.GetString(303382),
				ResourceLookup.GetString(303396),
				ResourceLookup.GetString(303404)
			});
			zoneComboBox.Location = new System.Drawing.Point(532, 88);
			zoneComboBox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			zoneComboBox.Name = ResourceLookup.GetString(303410);
			zoneComboBox.Size = new System.Drawing.Size(157, 24);
			zoneComboBox.TabIndex = 7;
			zoneComboBox.SelectedIndexChanged += new System.EventHandler(OnSelectedIndexChanged);
			// 
			// soilHumidityTextBox
			// 
			soilHumidityTextBox.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			helpProvider.SetHelpDescription(soilHumidityTextBox, "");
			helpProvider.SetHelpLink(soilHumidityTextBox, "");
			helpProvider.SetHelpTitle(soilHumidityTextBox, "");
			soilHumidityTextBox.Location = new System.Drawing.Point(532, 400);
			soilHumidityTextBox.Name = ResourceLookup.GetString(303426);
			soilHumidityTextBox.Size = new System.Drawing.Size(157, 23);
			soilHumidityTextBox.TabIndex = 41;
			soilHumidityTextBox.TextChanged += new System.EventHandler(OnTextChanged);
			// 
			// soilHumidityLabel
			// 
			tableLayoutPanel.SetColumnSpan(soilHumidityLabel, 5);
			soilHumidityLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(soilHumidityLabel, ResourceLookup.GetString(303466));
			helpProvider.SetHelpLink(soilHumidityLabel, ResourceLookup.GetString(303520));
			helpProvider.SetHelpTitle(soilHumidityLabel, ResourceLookup.GetString(303744));
			soilHumidityLabel.Location = new System.Drawing.Point(3, 392);
			soilHumidityLabel.Name = ResourceLookup.GetString(303790);
			soilHumidityLabel.Size = new System.Drawing.Size(523, 40);
			soilHumidityLabel.TabIndex = 40;
			soilHumidityLabel.Text = ResourceLookup.GetString(303830);
			soilHumidityLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// reliefTypeHelpLabel
			// 
			reliefTypeHelpLabel.AutoSize = true;
			reliefTypeHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(reliefTypeHelpLabel, ResourceLookup.GetString(303996));
			helpProvider.SetHelpLink(reliefTypeHelpLabel, ResourceLookup.GetString(304080));
			helpProvider.SetHelpTitle(reliefTypeHelpLabel, ResourceLookup.GetString(304300));
			reliefTypeHelpLabel.Location = new System.Drawing.Point(340, 80);
			reliefTypeHelpLabel.Name = ResourceLookup.GetString(304352);
			reliefTypeHelpLabel.Size = new System.Drawing.Size(23, 40);
			reliefTypeHelpLabel.TabIndex = 43;
			reliefTypeHelpLabel.Text = ResourceLookup.GetString(304388);
			reliefTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			reliefTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// frostDaysHelpLabel
			// 
			frostDaysHelpLabel.AutoSize = true;
			frostDaysHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(frostDaysHelpLabel, ResourceLookup.GetString(304398));
			helpProvider.SetHelpLink(frostDaysHelpLabel, ResourceLookup.GetString(304478));
			helpProvider.SetHelpTitle(frostDaysHelpLabel, ResourceLookup.GetString(304716));
			frostDaysHelpLabel.Location = new System.Drawing.Point(340, 120);
			frostDaysHelpLabel.Name = ResourceLookup.GetString(304746);
			frostDaysHelpLabel.Size = new System.Drawing.Size(23, 40);
			frostDaysHelpLabel.TabIndex = 44;
			frostDaysHelpLabel.Text = ResourceLookup.GetString(304790);
			frostDaysHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			frostDaysHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// roadCategoryHelpLabel
			// 
			roadCategoryHelpLabel.AutoSize = true;
			roadCategoryHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(roadCategoryHelpLabel, "");
			helpProvider.SetHelpLink(roadCategoryHelpLabel, ResourceLookup.GetString(304800));
			helpProvider.SetHelpTitle(roadCategoryHelpLabel, ResourceLookup.GetString(305030));
			roadCategoryHelpLabel.Location = new System.Drawing.Point(340, 160);
			roadCategoryHelpLabel.Name = ResourceLookup.GetString(305066);
			roadCategoryHelpLabel.Size = new System.Drawing.Size(23, 51);
			roadCategoryHelpLabel.TabIndex = 45;
			roadCategoryHelpLabel.Text = ResourceLookup.GetString(305098);
			roadCategoryHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			roadCategoryHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// elasticModuleHelpLabel
			// 
			elasticModuleHelpLabel.AutoSize = true;
			elasticModuleHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(elasticModuleHelpLabel, ResourceLookup.GetString(305108));
			helpProvider.SetHelpLink(elasticModuleHelpLabel, ResourceLookup.GetString(305162));
			helpProvider.SetHelpTitle(elasticModuleHelpLabel, ResourceLookup.GetString(305392));
			elasticModuleHelpLabel.Location = new System.Drawing.Point(340, 251);
			elasticModuleHelpLabel.Name = ResourceLookup.GetString(305434);
			elasticModuleHelpLabel.Size = new System.Drawing.Size(23, 40);
			elasticModuleHelpLabel.TabIndex = 47;
			elasticModuleHelpLabel.Text = ResourceLookup.GetString(305474);
			elasticModuleHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			elasticModuleHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// strengthModuleHelpLabel
			// 
			strengthModuleHelpLabel.AutoSize = true;
			strengthModuleHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(strengthModuleHelpLabel, ResourceLookup.GetString(305484));
			helpProvider.SetHelpLink(strengthModuleHelpLabel, ResourceLookup.GetString(305538));
			helpProvider.SetHelpTitle(strengthModuleHelpLabel, ResourceLookup.GetString(305770));
			strengthModuleHelpLabel.Location = new System.Drawing.Point(340, 291);
			strengthModuleHelpLabel.Name = ResourceLookup.GetString(305812);
			strengthModuleHelpLabel.Size = new System.Drawing.Size(23, 61);
			strengthModuleHelpLabel.TabIndex = 48;
			strengthModuleHelpLabel.Text = ResourceLookup.GetString(305848);
			strengthModuleHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			strengthModuleHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// leftProjectNameHelpLabel
			// 
			leftProjectNameHelpLabel.AutoSize = true;
			leftProjectNameHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(leftProjectNameHelpLabel, "");
			helpProvider.SetHelpLink(leftProjectNameHelpLabel, ResourceLookup.GetString(305858));
			helpProvider.SetHelpTitle(leftProjectNameHelpLabel, ResourceLookup.GetString(306078));
			leftProjectNameHelpLabel.Location = new System.Drawing.Point(695, 0);
			leftProjectNameHelpLabel.Name = ResourceLookup.GetString(306122);
			leftProjectNameHelpLabel.Size = new System.Drawing.Size(26, 40);
			leftProjectNameHelpLabel.TabIndex = 49;
			leftProjectNameHelpLabel.Text = ResourceLookup.GetString(306158);
			leftProjectNameHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			leftProjectNameHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// rightProjectNameHelpLabel
			// 
			rightProjectNameHelpLabel.AutoSize = true;
			rightProjectNameHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(rightProjectNameHelpLabel, "");
			helpProvider.SetHelpLink(rightProjectNameHelpLabel, ResourceLookup.GetString(306168));
			helpProvider.SetHelpTitle(rightProjectNameHelpLabel, ResourceLookup.GetString(306388));
			rightProjectNameHelpLabel.Location = new System.Drawing.Point(695, 40);
			rightProjectNameHelpLabel.Name = ResourceLookup.GetString(306432);
			rightProjectNameHelpLabel.Size = new System.Drawing.Size(26, 40);
			rightProjectNameHelpLabel.TabIndex = 50;
			rightProjectNameHelpLabel.Text = ResourceLookup.GetString(306468);
			rightProjectNameHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			rightProjectNameHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// zoneHelpLabel
			// 
			zoneHelpLabel.AutoSize = true;
			zoneHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(zoneHelpLabel, ResourceLookup.GetString(306478));
			helpProvider.SetHelpLink(zoneHelpLabel, ResourceLookup.GetString(306562));
			helpProvider.SetHelpTitle(zoneHelpLabel, ResourceLookup.GetString(306784));
			zoneHelpLabel.Location = new System.Drawing.Point(695, 80);
			zoneHelpLabel.Name = ResourceLookup.GetString(306840);
			zoneHelpLabel.Size = new System.Drawing.Size(26, 40);
			zoneHelpLabel.TabIndex = 51;
			zoneHelpLabel.Text = ResourceLookup.GetString(306864);
			zoneHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			zoneHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// terraTypeHelpLabel
			// 
			terraTypeHelpLabel.AutoSize = true;
			terraTypeHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(terraTypeHelpLabel, ResourceLookup.GetString(306874));
			helpProvider.SetHelpLink(terraTypeHelpLabel, ResourceLookup.GetString(306930));
			helpProvider.SetHelpTitle(terraTypeHelpLabel, ResourceLookup.GetString(307162));
			terraTypeHelpLabel.Location = new System.Drawing.Point(695, 120);
			terraTypeHelpLabel.Name = ResourceLookup.GetString(307220);
			terraTypeHelpLabel.Size = new System.Drawing.Size(26, 40);
			terraTypeHelpLabel.TabIndex = 52;
			terraTypeHelpLabel.Text = ResourceLookup.GetString(307254);
			terraTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			terraTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// baseFactorHelpLabel
			// 
			baseFactorHelpLabel.AutoSize = true;
			baseFactorHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(baseFactorHelpLabel, ResourceLookup.GetString(307264));
			helpProvider.SetHelpLink(baseFactorHelpLabel, ResourceLookup.GetString(307348));
			helpProvider.SetHelpTitle(baseFactorHelpLabel, ResourceLookup.GetString(307576));
			baseFactorHelpLabel.Location = new System.Drawing.Point(695, 160);
			baseFactorHelpLabel.Name = ResourceLookup.GetString(307622);
			baseFactorHelpLabel.Size = new System.Drawing.Size(26, 51);
			baseFactorHelpLabel.TabIndex = 53;
			baseFactorHelpLabel.Text = ResourceLookup.GetString(307648);
			baseFactorHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			baseFactorHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// lanesHelpLabel
			// 
			lanesHelpLabel.AutoSize = true;
			lanesHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(lanesHelpLabel, ResourceLookup.GetString(307658));
			helpProvider.SetHelpLink(lanesHelpLabel, ResourceLookup.GetString(307710));
			helpProvider.SetHelpTitle(lanesHelpLabel, ResourceLookup.GetString(307932));
			lanesHelpLabel.Location = new System.Drawing.Point(695, 211);
			lanesHelpLabel.Name = ResourceLookup.GetString(307986);
			lanesHelpLabel.Size = new System.Drawing.Size(26, 40);
			lanesHelpLabel.TabIndex = 54;
			lanesHelpLabel.Text = ResourceLookup.GetString(308014);
			lanesHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lanesHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// roadBedTypeHelpLabel
			// 
			roadBedTypeHelpLabel.AutoSize = true;
			roadBedTypeHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(roadBedTypeHelpLabel, ResourceLookup.GetString(308024));
			helpProvider.SetHelpLink(roadBedTypeHelpLabel, ResourceLookup.GetString(308076));
			helpProvider.SetHelpTitle(roadBedTypeHelpLabel, ResourceLookup.GetString(308300));
			roadBedTypeHelpLabel.Location = new System.Drawing.Point(340, 211);
			roadBedTypeHelpLabel.Name = ResourceLookup.GetString(308342);
			roadBedTypeHelpLabel.Size = new System.Drawing.Size(23, 40);
			roadBedTypeHelpLabel.TabIndex = 55;
			roadBedTypeHelpLabel.Text = ResourceLookup.GetString(308380);
			roadBedTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			roadBedTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// earthBedTypeHelpLabel
			// 
			earthBedTypeHelpLabel.AutoSize = true;
			earthBedTypeHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(earthBedTypeHelpLabel, ResourceLookup.GetString(308390));
			helpProvider.SetHelpLink(earthBedTypeHelpLabel, ResourceLookup.GetString(308474));
			helpProvider.SetHelpTitle(earthBedTypeHelpLabel, ResourceLookup.GetString(308698));
			earthBedTypeHelpLabel.Location = new System.Drawing.Point(695, 251);
			earthBedTypeHelpLabel.Name = ResourceLookup.GetString(308744);
			earthBedTypeHelpLabel.Size = new System.Drawing.Size(26, 40);
			earthBedTypeHelpLabel.TabIndex = 56;
			earthBedTypeHelpLabel.Text = ResourceLookup.GetString(308784);
			earthBedTypeHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			earthBedTypeHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// pavementStrengthModuleHelpLabel
			// 
			pavementStrengthModuleHelpLabel.AutoSize = true;
			pavementStrengthModuleHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(pavementStrengthModuleHelpLabel, ResourceLookup.GetString(308794));
			helpProvider.SetHelpLink(pavementStrengthModuleHelpLabel, ResourceLookup.GetString(308848));
			helpProvider.SetHelpTitle(pavementStrengthModuleHelpLabel, ResourceLookup.GetString(309064));
			pavementStrengthModuleHelpLabel.Location = new System.Drawing.Point(695, 291);
			pavementStrengthModuleHelpLabel.Name = ResourceLookup.GetString(309102);
			pavementStrengthModuleHelpLabel.Size = new System.Drawing.Size(26, 61);
			pavementStrengthModuleHelpLabel.TabIndex = 57;
			pavementStrengthModuleHelpLabel.Text = ResourceLookup.GetString(309140);
			pavementStrengthModuleHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			pavementStrengthModuleHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// compactionFactorHelpLabel
			// 
			compactionFactorHelpLabel.AutoSize = true;
			compactionFactorHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(compactionFactorHelpLabel, ResourceLookup.GetString(309150));
			helpProvider.SetHelpLink(compactionFactorHelpLabel, ResourceLookup.GetString(309204));
			helpProvider.SetHelpTitle(compactionFactorHelpLabel, ResourceLookup.GetString(309434));
			compactionFactorHelpLabel.Location = new System.Drawing.Point(695, 352);
			compactionFactorHelpLabel.Name = ResourceLookup.GetString(309482);
			compactionFactorHelpLabel.Size = new System.Drawing.Size(26, 40);
			compactionFactorHelpLabel.TabIndex = 58;
			compactionFactorHelpLabel.Text = ResourceLookup.GetString(309530);
			compactionFactorHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			compactionFactorHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// soilHumidityHelpLabel
			// 
			soilHumidityHelpLabel.AutoSize = true;
			soilHumidityHelpLabel.Dock = DockStyle.Fill;
			helpProvider.SetHelpDescription(soilHumidityHelpLabel, ResourceLookup.GetString(309540));
			helpProvider.SetHelpLink(soilHumidityHelpLabel, ResourceLookup.GetString(309594));
			helpProvider.SetHelpTitle(soilHumidityHelpLabel, ResourceLookup.GetString(309818));
			soilHumidityHelpLabel.Location = new System.Drawing.Point(695, 392);
			soilHumidityHelpLabel.Name = ResourceLookup.GetString(309864);
			soilHumidityHelpLabel.Size = new System.Drawing.Size(26, 40);
			soilHumidityHelpLabel.TabIndex = 59;
			soilHumidityHelpLabel.Text = ResourceLookup.GetString(309912);
			soilHumidityHelpLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			soilHumidityHelpLabel.Click += new System.EventHandler(OnHelpLabelClick);
			// 
			// editModulesButton
			// 
			editModulesButton.Anchor = ((AnchorStyles)(((AnchorStyles.Left | AnchorStyles.Right))));
			helpProvider.SetHelpDescription(editModulesButton, "");
			helpProvider.SetHelpLink(editModulesButton, "");
			helpProvider.SetHelpTitle(editModulesButton, "");
			editModulesButton.Location = new System.Drawing.Point(304, 259);
			editModulesButton.MaximumSize = new System.Drawing.Size(30, 24);
			editModulesButton.MinimumSize = new System.Drawing.Size(30, 24);
			editModulesButton.Name = ResourceLookup.GetString(309922);
			editModulesButton.Size = new System.Drawing.Size(30, 24);
			editModulesButton.TabIndex = 60;
			editModulesButton.Text = ResourceLookup.GetString(309978);
			editModulesButton.UseVisualStyleBackColor = true;
			editModulesButton.Click += new System.EventHandler(OnEditModulesClick);
			// 
			// helpProvider
			// 
			helpProvider.BasePath = "";
			// 
			// RoadBedEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.tableLayoutPanel);
			helpProvider.SetHelpDescription(this, "13; 94");
			helpProvider.SetHelpLink(this, "");
			helpProvider.SetHelpTitle(this, "");
			this.Name = ResourceLookup.GetString(309988);
			this.Size = new System.Drawing.Size(724, 480);
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
