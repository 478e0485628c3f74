/*
 * Edits the general parameters of a calculation session through check boxes, text boxes and one
 * combo box. DoInit finds the session's GeneralCalculation through PavementUtilities and copies
 * each stored key into its control. DoCommit writes the controls back under the same keys: it
 * combines check boxes into DrainageType and ArrangementsType flags, stores parsed numbers,
 * removes keys whose text does not parse, and then invalidates the session. The event handlers set
 * mChanged, which DoGetModified combines with the base class's text-box tracking.
 * checkBoxGutter_CheckedChanged decides which inputs are editable, and it runs after loading and
 * whenever a drainage check box or chBThickness changes.
 */
using CalculationSessions2;
using Forms;
using fq;
using LayerSolver;
using RoadBed.Calculations.General;
using RoadBed.FoundationClasses;
using System;
using System.Windows.Forms;

namespace RoadBed.Panels
{
	/// <summary>
	/// The host calls DoInit to load values and DoCommit to save them, and asks DoGetModified
	/// whether anything is unsaved.
	/// </summary>
	internal class GeneralParametersPanel : ManagedForm
	{
		/// <summary>
		/// Dirty flag for edits to non-text controls. The user-edit handlers set it to true; DoInit
		/// and DoSetModified reset it.
		/// </summary>
		private bool mChanged;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox GroupBoxGeneral;
		private System.Windows.Forms.TextBox TextBoxDorG;
		private System.Windows.Forms.Label LabelDorG;
		private System.Windows.Forms.TextBox TextBoxA;
		private System.Windows.Forms.Label LabelA;
		private System.Windows.Forms.TextBox TextBoxXYRoadCenter;
		private System.Windows.Forms.Label LabelXYRoadCenter;
		private System.Windows.Forms.TextBox TextBoxG;
		private System.Windows.Forms.Label LabelG;
		/// <summary>
		/// The selected index is cast straight to CrossRoadType, so the order of the items must
		/// match the enum's numeric values.
		/// </summary>
		private System.Windows.Forms.ComboBox cmbCrossroadType;
		private System.Windows.Forms.Label LabelCrossroadType;
		private System.Windows.Forms.TextBox TextBoxTForRack;
		private System.Windows.Forms.Label LabelTurnForRack;
		private System.Windows.Forms.TextBox TextBoxDraining;
		private System.Windows.Forms.Label LabelDraining;
		private System.Windows.Forms.TextBox TextBoxDistanceOfCalc;
		private System.Windows.Forms.Label LabelDistanceOfCalc;
		private System.Windows.Forms.GroupBox GroupBoxNotes;
		private System.Windows.Forms.TextBox TextBoxToDitch;
		private System.Windows.Forms.Label LabelToDitch;
		private System.Windows.Forms.TextBox TextBoxToGutter;
		private System.Windows.Forms.Label LabelToGutter;
		private System.Windows.Forms.GroupBox GroupBoxArrangement;
		/// <summary>
		/// checkBoxLeft, checkBoxRight and chBGrunt can be used only while checkBoxGutter is
		/// checked.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxLeft;
		private System.Windows.Forms.CheckBox checkBoxRight;
		private System.Windows.Forms.TextBox TextBoxDxDyLDitc;
		private System.Windows.Forms.Label LabelDxDyLDitc;
		private System.Windows.Forms.TextBox TextBoxDxDyLGutter;
		private System.Windows.Forms.Label LabelDxDyLGutter;
		private System.Windows.Forms.GroupBox GroupBuilding;
		/// <summary>
		/// The three drainage check boxes map to the Building, Cloudburst (gutter) and Road bits of
		/// DrainageType.
		/// </summary>
		private System.Windows.Forms.CheckBox checkBoxBuildings;
		private System.Windows.Forms.CheckBox checkBoxRoad;
		private System.Windows.Forms.CheckBox checkBoxGutter;
		private System.Windows.Forms.TableLayoutPanel TLP_Table;
		private System.Windows.Forms.TableLayoutPanel TLP_GroupBoxArrangement;
		private System.Windows.Forms.TableLayoutPanel TLP_NotesGroup;
		private System.Windows.Forms.TableLayoutPanel TLP_DrainageGroupBox;
		private System.Windows.Forms.TableLayoutPanel TLP_XYRoadCenter;
		/// <summary>
		/// Supplies the per-control help links that FuncButton_Click opens.
		/// </summary>
		private HelpTooltips.HelpProvider helpProvider;
		private ClickableLabel helpGutter;
		private ClickableLabel helpRoad;
		private ClickableLabel helpBuildings;
		private ClickableLabel helpRight;
		private ClickableLabel helpLeft;
		private ClickableLabel helpToGutter;
		private ClickableLabel helpToDitch;
		private ClickableLabel helpDxDyLGutter;
		private ClickableLabel helpDxDyLDitc;
		private ClickableLabel helpDistanceOfCalc;
		private ClickableLabel helpDraining;
		private ClickableLabel helpTForRack;
		private ClickableLabel helpCrossroadType;
		private ClickableLabel helpG;
		private ClickableLabel helpXYRoadCenter;
		private ClickableLabel helpA;
		private ClickableLabel helpDorG;
		/// <summary>
		/// Saved as "UMortgageGutter". Its checkbox is enabled only while road drainage is checked,
		/// and it unlocks the XYRoadCenter, DorG and A inputs.
		/// </summary>
		private CheckBox chBThickness;
		private ClickableLabel helpGrunt;
		/// <summary>
		/// chBGrunt maps to ArrangementsType.GroundGutter and chBNotes maps to GroundDitch.
		/// </summary>
		private CheckBox chBGrunt;
		private CheckBox chBNotes;
		private ClickableLabel helpNotes;

		/// <summary>
		/// Derives every enabled or read-only state from the drainage check boxes and chBThickness.
		/// For example, with only Buildings checked, the DxDyLGutter and TForRack boxes stay
		/// editable; all other text boxes turn read-only, and the side boxes, chBGrunt and the
		/// crossroad combo are disabled. Locking a box does not clear its text, and DoCommit parses
		/// that text as usual.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void checkBoxGutter_CheckedChanged()
		{
			// Each label's Enabled value is computed first and then reused to set its text box's
			// ReadOnly, so the label and its box always agree.
			this.LabelDxDyLGutter.Enabled = this.checkBoxGutter.Checked || this.checkBoxBuildings.Checked || this.checkBoxRoad.Checked;
			this.TextBoxDxDyLGutter.ReadOnly = !this.LabelDxDyLGutter.Enabled;
			this.LabelDxDyLDitc.Enabled = this.checkBoxGutter.Checked || this.checkBoxRoad.Checked;
			this.TextBoxDxDyLDitc.ReadOnly = !this.LabelDxDyLDitc.Enabled;
			this.checkBoxRight.Enabled = this.checkBoxGutter.Checked;
			this.checkBoxLeft.Enabled = this.checkBoxGutter.Checked;
			this.chBGrunt.Enabled = this.checkBoxGutter.Checked;
			this.LabelToGutter.Enabled = this.checkBoxGutter.Checked || this.checkBoxRoad.Checked;
			this.TextBoxToGutter.ReadOnly = !this.LabelToGutter.Enabled;
			this.LabelToDitch.Enabled = this.checkBoxGutter.Checked || this.checkBoxRoad.Checked;
			this.TextBoxToDitch.ReadOnly = !this.LabelToDitch.Enabled;
			this.LabelDistanceOfCalc.Enabled = this.checkBoxGutter.Checked || this.checkBoxRoad.Checked;
			this.TextBoxDistanceOfCalc.ReadOnly = !this.LabelDistanceOfCalc.Enabled;
			this.LabelDraining.Enabled = this.checkBoxGutter.Checked || this.checkBoxRoad.Checked;
			this.TextBoxDraining.ReadOnly = !this.LabelDraining.Enabled;
			this.LabelTurnForRack.Enabled = this.checkBoxGutter.Checked || this.checkBoxBuildings.Checked || this.checkBoxRoad.Checked;
			this.TextBoxTForRack.ReadOnly = !this.LabelTurnForRack.Enabled;
			this.LabelCrossroadType.Enabled = this.checkBoxGutter.Checked;
			this.cmbCrossroadType.Enabled = this.checkBoxGutter.Checked;
			this.LabelG.Enabled = this.checkBoxGutter.Checked || this.checkBoxRoad.Checked;
			this.TextBoxG.ReadOnly = !this.LabelG.Enabled;
			// The thickness-dependent fields need two conditions: road drainage checked and
			// chBThickness checked.
			if(this.checkBoxRoad.Checked)
			{
				this.chBThickness.Enabled = true;
				this.LabelXYRoadCenter.Enabled = this.chBThickness.Checked;
				this.TextBoxXYRoadCenter.ReadOnly = !this.LabelXYRoadCenter.Enabled;
				this.LabelDorG.Enabled = this.chBThickness.Checked;
				this.TextBoxDorG.ReadOnly = !this.LabelDorG.Enabled;
				this.LabelA.Enabled = this.chBThickness.Checked;
				this.TextBoxA.ReadOnly = !this.LabelA.Enabled;
			}
			else
			{
				// This branch disables chBThickness but leaves its Checked value alone, so
				// DoCommit still saves that value.
				this.chBThickness.Enabled = false;
				this.LabelXYRoadCenter.Enabled = false;
				this.TextBoxXYRoadCenter.ReadOnly = true;
				this.LabelDorG.Enabled = false;
				this.TextBoxDorG.ReadOnly = true;
				this.LabelA.Enabled = false;
				this.TextBoxA.ReadOnly = true;
			}
		}

		/// <summary>
		/// Only builds the controls; values are loaded later, when the host calls DoInit.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GeneralParametersPanel(CalculationSession theParent) : base(theParent)
		{
			this.mChanged = false;
			this.components = null;
			this.InitializeComponent();
		}

		/// <summary>
		/// Returns true even when there is no session or no GeneralCalculation, in which case
		/// nothing is written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool DoCommit()
		{
			CalculationSession theIdent4Commit = this.GetDocument() as CalculationSession;
			if(theIdent4Commit == null)
			{
				return true;
			}
			GeneralCalculation theObject = PavementUtilities.GetGeneralCalculation(theIdent4Commit);
			if(theObject == null)
			{
				return true;
			}
			// The flags are rebuilt from None, so an unchecked box clears its bit. Example: Gutter
			// and Road checked gives Cloudburst | Road.
			DrainageType adrainageType = DrainageType.None;
			if(this.checkBoxBuildings.Checked)
			{
				adrainageType |= DrainageType.Building;
			}
			if(this.checkBoxGutter.Checked)
			{
				adrainageType |= DrainageType.Cloudburst;
			}
			if(this.checkBoxRoad.Checked)
			{
				adrainageType |= DrainageType.Road;
			}
			// Stored whether or not chBThickness is currently enabled.
			theObject.AppendValue("UMortgageGutter", this.chBThickness.Checked);
			theObject.AppendValue("DrainageType", adrainageType);
			double tempFloat;
			// Every numeric field follows the same rule: parsed text is stored, and text that
			// fails to parse removes the key, so no earlier value survives.
			if(ValueConverter.TryStrToFloat(this.TextBoxDxDyLGutter.Text, out tempFloat))
			{
				theObject.AppendValue("RoadBetweenA", tempFloat);
			}
			else
			{
				theObject.RemoveValue("RoadBetweenA");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxDxDyLDitc.Text, out tempFloat))
			{
				theObject.AppendValue("RoadBetweenBorA", tempFloat);
			}
			else
			{
				theObject.RemoveValue("RoadBetweenBorA");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxToGutter.Text, out tempFloat))
			{
				theObject.AppendValue("RoadBetween", tempFloat);
			}
			else
			{
				theObject.RemoveValue("RoadBetween");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxToDitch.Text, out tempFloat))
			{
				theObject.AppendValue("RoadBetweenBor", tempFloat);
			}
			else
			{
				theObject.RemoveValue("RoadBetweenBor");
			}
			// Built from None just like the drainage flags. Example: Right plus chBNotes gives
			// Right | GroundDitch.
			ArrangementsType arrangementsType = ArrangementsType.None;
			if(this.checkBoxRight.Checked)
			{
				arrangementsType |= ArrangementsType.Right;
			}
			if(this.checkBoxLeft.Checked)
			{
				arrangementsType |= ArrangementsType.Left;
			}
			if(this.chBGrunt.Checked)
			{
				arrangementsType |= ArrangementsType.GroundGutter;
			}
			if(this.chBNotes.Checked)
			{
				arrangementsType |= ArrangementsType.GroundDitch;
			}
			theObject.AppendValue("ArrangementsType", arrangementsType);
			if(ValueConverter.TryStrToFloat(this.TextBoxDistanceOfCalc.Text, out tempFloat))
			{
				theObject.AppendValue("DistanceOfCalc", tempFloat);
			}
			else
			{
				theObject.RemoveValue("DistanceOfCalc");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxDraining.Text, out tempFloat))
			{
				theObject.AppendValue("H1", tempFloat);
			}
			else
			{
				theObject.RemoveValue("H1");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxTForRack.Text, out tempFloat))
			{
				theObject.AppendValue("TForRack", tempFloat);
			}
			else
			{
				theObject.RemoveValue("TForRack");
			}
			// An index of -1 means nothing is selected, and the key is removed instead of storing
			// an invalid enum value.
			if(this.cmbCrossroadType.SelectedIndex >= 0)
			{
				theObject.AppendValue("CrossRoad", (CrossRoadType)this.cmbCrossroadType.SelectedIndex);
			}
			else
			{
				theObject.RemoveValue("CrossRoad");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxG.Text, out tempFloat))
			{
				theObject.AppendValue("G", tempFloat);
			}
			else
			{
				theObject.RemoveValue("G");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxXYRoadCenter.Text, out tempFloat))
			{
				theObject.AppendValue("XYRoadCenter", tempFloat);
			}
			else
			{
				theObject.RemoveValue("XYRoadCenter");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxA.Text, out tempFloat))
			{
				theObject.AppendValue("A", tempFloat);
			}
			else
			{
				theObject.RemoveValue("A");
			}
			if(ValueConverter.TryStrToFloat(this.TextBoxDorG.Text, out tempFloat))
			{
				theObject.AppendValue("DY", tempFloat);
			}
			else
			{
				theObject.RemoveValue("DY");
			}
			// The session is invalidated only after every key has been written or removed.
			theIdent4Commit.Invalidate();
			return true;
		}

		/// <summary>
		/// Mirrors DoCommit key for key. A missing key clears its control instead of keeping the
		/// previous text or state.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoInit()
		{
			CalculationSession theIdent4Commit = this.GetDocument() as CalculationSession;
			if(theIdent4Commit != null)
			{
				GeneralCalculation theObject = PavementUtilities.GetGeneralCalculation(theIdent4Commit);
				if(theObject != null)
				{
					DrainageType drainageType;
					// UMortgageGutter is read only when DrainageType exists. Without DrainageType,
					// all three drainage boxes and the thickness box are cleared.
					if(theObject.TryGetValue<DrainageType>("DrainageType", out drainageType))
					{
						// Assigning Checked raises CheckedChanged when the value changes, which
						// runs the handlers and sets mChanged during loading.
						this.checkBoxBuildings.Checked = (drainageType & DrainageType.Building) == DrainageType.Building;
						this.checkBoxGutter.Checked = (drainageType & DrainageType.Cloudburst) == DrainageType.Cloudburst;
						this.checkBoxRoad.Checked = (drainageType & DrainageType.Road) == DrainageType.Road;
						bool tempUMortgageGutter;
						if(theObject.TryGetValue<bool>("UMortgageGutter", out tempUMortgageGutter))
						{
							this.chBThickness.Checked = tempUMortgageGutter;
						}
						else
						{
							this.chBThickness.Checked = false;
						}
					}
					else
					{
						this.checkBoxBuildings.Checked = false;
						this.checkBoxGutter.Checked = false;
						this.checkBoxRoad.Checked = false;
						this.chBThickness.Checked = false;
					}
					double tempFloat;
					if(theObject.TryGetValue<double>("RoadBetweenA", out tempFloat))
					{
						this.TextBoxDxDyLGutter.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxDxDyLGutter.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("RoadBetweenBorA", out tempFloat))
					{
						this.TextBoxDxDyLDitc.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxDxDyLDitc.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("RoadBetween", out tempFloat))
					{
						this.TextBoxToGutter.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxToGutter.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("RoadBetweenBor", out tempFloat))
					{
						this.TextBoxToDitch.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxToDitch.Text = string.Empty;
					}
					// A missing ArrangementsType clears all four arrangement check boxes.
					ArrangementsType arrangementsType;
					if(theObject.TryGetValue<ArrangementsType>("ArrangementsType", out arrangementsType))
					{
						this.checkBoxRight.Checked = (arrangementsType & ArrangementsType.Right) == ArrangementsType.Right;
						this.checkBoxLeft.Checked = (arrangementsType & ArrangementsType.Left) == ArrangementsType.Left;
						this.chBNotes.Checked = (arrangementsType & ArrangementsType.GroundDitch) == ArrangementsType.GroundDitch;
						this.chBGrunt.Checked = (arrangementsType & ArrangementsType.GroundGutter) == ArrangementsType.GroundGutter;
					}
					else
					{
						this.checkBoxRight.Checked = false;
						this.checkBoxLeft.Checked = false;
						this.chBNotes.Checked = false;
						this.chBGrunt.Checked = false;
					}
					if(theObject.TryGetValue<double>("DistanceOfCalc", out tempFloat))
					{
						this.TextBoxDistanceOfCalc.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxDistanceOfCalc.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("H1", out tempFloat))
					{
						this.TextBoxDraining.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxDraining.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("TForRack", out tempFloat))
					{
						this.TextBoxTForRack.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxTForRack.Text = string.Empty;
					}
					CrossRoadType tempCross;
					if(theObject.TryGetValue<CrossRoadType>("CrossRoad", out tempCross))
					{
						// The stored enum value becomes the combo index. With two items, only 0
						// and 1 are valid, and WinForms throws for any larger index.
						this.cmbCrossroadType.SelectedIndex = (int)tempCross;
					}
					else
					{
						// Setting -1 shows an empty selection, which DoCommit treats as "remove
						// CrossRoad".
						this.cmbCrossroadType.SelectedIndex = -1;
					}
					if(theObject.TryGetValue<double>("G", out tempFloat))
					{
						this.TextBoxG.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxG.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("XYRoadCenter", out tempFloat))
					{
						this.TextBoxXYRoadCenter.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxXYRoadCenter.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("A", out tempFloat))
					{
						this.TextBoxA.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxA.Text = string.Empty;
					}
					if(theObject.TryGetValue<double>("DY", out tempFloat))
					{
						this.TextBoxDorG.Text = ValueConverter.FloatToStr(tempFloat);
					}
					else
					{
						this.TextBoxDorG.Text = string.Empty;
					}
				}
			}
			// Reset after loading, because the assignments above fire the change handlers and
			// would otherwise mark the panel as edited.
			this.mChanged = false;
			// Applied explicitly because the handler ran only for boxes whose Checked value
			// actually changed while loading.
			this.checkBoxGutter_CheckedChanged();
		}

		/// <summary>
		/// The panel counts as modified if mChanged is set or if the base class reports any
		/// modified text box.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override bool DoGetModified()
		{
			bool flag;
			if(this.mChanged)
			{
				flag = true;
			}
			else
			{
				flag = ManagedForm.HasModifiedTextBoxes(this);
			}
			return flag;
		}

		/// <summary>
		/// Clears both sources of the modified state and then stores the given value in mChanged,
		/// so passing true still reports the panel as modified.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void DoSetModified(bool value)
		{
			base.DoSetModified(value);
			ManagedForm.ClearModifiedFlags(this);
			this.mChanged = value;
		}

		/// <summary>
		/// Wired to checkBoxGutter, checkBoxRoad, checkBoxBuildings and chBThickness, because each
		/// of them affects which inputs are editable.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void checkBoxGutter_CheckedChanget(object sender, System.EventArgs e)
		{
			this.mChanged = true;
			this.checkBoxGutter_CheckedChanged();
		}

		/// <summary>
		/// Wired to checkBoxRight; it only marks the panel as changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void checkBoxChecked_Changet(object sender, System.EventArgs e)
		{
			this.mChanged = true;
		}

		/// <summary>
		/// Marks the panel as changed when the crossroad selection changes, including the changes
		/// DoInit makes before it resets the flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CrossRoadType_SelectChanged(object sender, System.EventArgs e)
		{
			this.mChanged = true;
		}

		/// <summary>
		/// Shared by every help label. The clicked label is passed to helpProvider, which opens the
		/// link registered for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FuncButton_Click(object sender, System.EventArgs e)
		{
			this.helpProvider.OpenHelpLink((System.ComponentModel.Component)sender);
		}

		/// <summary>
		/// Wired to every numeric text box, so any edit marks the panel as changed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void VaraibleTextBoxs_TextChanged(object sender, System.EventArgs e)
		{
			this.mChanged = true;
		}

		/// <summary>
		/// Wired to checkBoxLeft; it only sets the dirty flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void checkBoxLeft_CheckedChanged(object sender, System.EventArgs e)
		{
			this.mChanged = true;
		}

		/// <summary>
		/// Wired to chBGrunt; it only sets the dirty flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RTisGround_CheckedChangeb(object sender, System.EventArgs e)
		{
			this.mChanged = true;
		}

		/// <summary>
		/// Wired to chBNotes; it only sets the dirty flag.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void RTisRoad_CheckedChangeb(object sender, System.EventArgs e)
		{
			this.mChanged = true;
		}

		/// <summary>
		/// Disposes the components container when it exists and disposal is explicit, then lets the
		/// base class release the controls.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if(disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

#region Код, автоматически созданный конструктором Windows Forms

		/// <summary>
		/// Builds the layout. TLP_Table has eight columns and nine rows; it holds the drainage
		/// group at the top, the arrangement and second group box side by side, rows of labelled
		/// inputs, the thickness check box, and the general group at the bottom. Each input is
		/// wired to one of the handlers above, and each help label gets a link through
		/// helpProvider. Layout is suspended while the controls are added and resumed at the end.
		/// The combo gets two items, which fixes the valid CrossRoadType indices at 0 and 1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.GroupBoxGeneral = new System.Windows.Forms.GroupBox();
			this.TLP_XYRoadCenter = new System.Windows.Forms.TableLayoutPanel();
			this.TextBoxXYRoadCenter = new System.Windows.Forms.TextBox();
			this.TextBoxDorG = new System.Windows.Forms.TextBox();
			this.LabelXYRoadCenter = new System.Windows.Forms.Label();
			this.LabelDorG = new System.Windows.Forms.Label();
			this.LabelA = new System.Windows.Forms.Label();
			this.TextBoxA = new System.Windows.Forms.TextBox();
			this.helpXYRoadCenter = new ClickableLabel();
			this.helpA = new ClickableLabel();
			this.helpDorG = new ClickableLabel();
			this.TextBoxG = new System.Windows.Forms.TextBox();
			this.LabelG = new System.Windows.Forms.Label();
			this.cmbCrossroadType = new System.Windows.Forms.ComboBox();
			this.LabelCrossroadType = new System.Windows.Forms.Label();
			this.TextBoxTForRack = new System.Windows.Forms.TextBox();
			this.LabelTurnForRack = new System.Windows.Forms.Label();
			this.TextBoxDraining = new System.Windows.Forms.TextBox();
			this.LabelDraining = new System.Windows.Forms.Label();
			this.TextBoxDistanceOfCalc = new System.Windows.Forms.TextBox();
			this.LabelDistanceOfCalc = new System.Windows.Forms.Label();
			this.GroupBoxNotes = new System.Windows.Forms.GroupBox();
			this.TLP_NotesGroup = new System.Windows.Forms.TableLayoutPanel();
			this.LabelToGutter = new System.Windows.Forms.Label();
			this.LabelToDitch = new System.Windows.Forms.Label();
			this.TextBoxToDitch = new System.Windows.Forms.TextBox();
			this.TextBoxToGutter = new System.Windows.Forms.TextBox();
			this.helpToGutter = new ClickableLabel();
			this.helpToDitch = new ClickableLabel();
			this.GroupBoxArrangement = new System.Windows.Forms.GroupBox();
			this.TLP_GroupBoxArrangement = new System.Windows.Forms.TableLayoutPanel();
			this.helpGrunt = new ClickableLabel();
			this.chBGrunt = new System.Windows.Forms.CheckBox();
			this.checkBoxRight = new System.Windows.Forms.CheckBox();
			this.checkBoxLeft = new System.Windows.Forms.CheckBox();
			this.helpRight = new ClickableLabel();
			this.helpLeft = new ClickableLabel();
			this.TextBoxDxDyLDitc = new System.Windows.Forms.TextBox();
			this.LabelDxDyLDitc = new System.Windows.Forms.Label();
			this.TextBoxDxDyLGutter = new System.Windows.Forms.TextBox();
			this.LabelDxDyLGutter = new System.Windows.Forms.Label();
			this.GroupBuilding = new System.Windows.Forms.GroupBox();
			this.TLP_DrainageGroupBox = new System.Windows.Forms.TableLayoutPanel();
			this.checkBoxGutter = new System.Windows.Forms.CheckBox();
			this.checkBoxRoad = new System.Windows.Forms.CheckBox();
			this.checkBoxBuildings = new System.Windows.Forms.CheckBox();
			this.helpGutter = new ClickableLabel();
			this.helpRoad = new ClickableLabel();
			this.helpBuildings = new ClickableLabel();
			this.TLP_Table = new System.Windows.Forms.TableLayoutPanel();
			this.helpNotes = new ClickableLabel();
			this.helpDxDyLGutter = new ClickableLabel();
			this.helpDxDyLDitc = new ClickableLabel();
			this.helpDistanceOfCalc = new ClickableLabel();
			this.helpDraining = new ClickableLabel();
			this.helpTForRack = new ClickableLabel();
			this.helpCrossroadType = new ClickableLabel();
			this.helpG = new ClickableLabel();
			this.chBThickness = new System.Windows.Forms.CheckBox();
			this.chBNotes = new System.Windows.Forms.CheckBox();
			this.helpProvider = new HelpTooltips.HelpProvider();
			this.GroupBoxGeneral.SuspendLayout();
			this.TLP_XYRoadCenter.SuspendLayout();
			this.GroupBoxNotes.SuspendLayout();
			this.TLP_NotesGroup.SuspendLayout();
			this.GroupBoxArrangement.SuspendLayout();
			this.TLP_GroupBoxArrangement.SuspendLayout();
			this.GroupBuilding.SuspendLayout();
			this.TLP_DrainageGroupBox.SuspendLayout();
			this.TLP_Table.SuspendLayout();
			this.SuspendLayout();
			// 
			// GroupBoxGeneral
			// 
			this.TLP_Table.SetColumnSpan(this.GroupBoxGeneral, 8);
			this.GroupBoxGeneral.Controls.Add(this.TLP_XYRoadCenter);
			this.GroupBoxGeneral.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.GroupBoxGeneral, "");
			this.helpProvider.SetHelpLink(this.GroupBoxGeneral, "");
			this.helpProvider.SetHelpTitle(this.GroupBoxGeneral, "");
			this.GroupBoxGeneral.Location = new System.Drawing.Point(3, 387);
			this.GroupBoxGeneral.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBoxGeneral.Name = "GroupBoxGeneral";
			this.GroupBoxGeneral.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBoxGeneral.Size = new System.Drawing.Size(723, 84);
			this.GroupBoxGeneral.TabIndex = 19;
			this.GroupBoxGeneral.TabStop = false;
			this.GroupBoxGeneral.Text = "verdubut";
			// 
			// TLP_XYRoadCenter
			// 
			this.TLP_XYRoadCenter.ColumnCount = 6;
			this.TLP_XYRoadCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306F));
			this.TLP_XYRoadCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694F));
			this.TLP_XYRoadCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_XYRoadCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306F));
			this.TLP_XYRoadCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694F));
			this.TLP_XYRoadCenter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_XYRoadCenter.Controls.Add(this.TextBoxXYRoadCenter, 1, 0);
			this.TLP_XYRoadCenter.Controls.Add(this.TextBoxDorG, 1, 1);
			this.TLP_XYRoadCenter.Controls.Add(this.LabelXYRoadCenter, 0, 0);
			this.TLP_XYRoadCenter.Controls.Add(this.LabelDorG, 0, 1);
			this.TLP_XYRoadCenter.Controls.Add(this.LabelA, 3, 0);
			this.TLP_XYRoadCenter.Controls.Add(this.TextBoxA, 4, 0);
			this.TLP_XYRoadCenter.Controls.Add(this.helpXYRoadCenter, 2, 0);
			this.TLP_XYRoadCenter.Controls.Add(this.helpA, 5, 0);
			this.TLP_XYRoadCenter.Controls.Add(this.helpDorG, 2, 1);
			this.TLP_XYRoadCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.TLP_XYRoadCenter, "");
			this.helpProvider.SetHelpLink(this.TLP_XYRoadCenter, "");
			this.helpProvider.SetHelpTitle(this.TLP_XYRoadCenter, "");
			this.TLP_XYRoadCenter.Location = new System.Drawing.Point(3, 20);
			this.TLP_XYRoadCenter.Name = "TLP_XYRoadCenter";
			this.TLP_XYRoadCenter.RowCount = 2;
			this.TLP_XYRoadCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_XYRoadCenter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_XYRoadCenter.Size = new System.Drawing.Size(717, 60);
			this.TLP_XYRoadCenter.TabIndex = 6;
			// 
			// TextBoxXYRoadCenter
			// 
			this.TextBoxXYRoadCenter.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxXYRoadCenter, "");
			this.helpProvider.SetHelpLink(this.TextBoxXYRoadCenter, "");
			this.helpProvider.SetHelpTitle(this.TextBoxXYRoadCenter, "");
			this.TextBoxXYRoadCenter.Location = new System.Drawing.Point(218, 4);
			this.TextBoxXYRoadCenter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxXYRoadCenter.Name = "TextBoxXYRoadCenter";
			this.TextBoxXYRoadCenter.Size = new System.Drawing.Size(108, 23);
			this.TextBoxXYRoadCenter.TabIndex = 1;
			this.TextBoxXYRoadCenter.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// TextBoxDorG
			// 
			this.TextBoxDorG.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxDorG, "");
			this.helpProvider.SetHelpLink(this.TextBoxDorG, "");
			this.helpProvider.SetHelpTitle(this.TextBoxDorG, "");
			this.TextBoxDorG.Location = new System.Drawing.Point(218, 34);
			this.TextBoxDorG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxDorG.Name = "TextBoxDorG";
			this.TextBoxDorG.Size = new System.Drawing.Size(108, 23);
			this.TextBoxDorG.TabIndex = 5;
			this.TextBoxDorG.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// LabelXYRoadCenter
			// 
			this.LabelXYRoadCenter.AutoSize = true;
			this.LabelXYRoadCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelXYRoadCenter, "");
			this.helpProvider.SetHelpLink(this.LabelXYRoadCenter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelXYRoadCenter, "");
			this.LabelXYRoadCenter.Location = new System.Drawing.Point(3, 0);
			this.LabelXYRoadCenter.Name = "LabelXYRoadCenter";
			this.LabelXYRoadCenter.Size = new System.Drawing.Size(209, 30);
			this.LabelXYRoadCenter.TabIndex = 0;
			this.LabelXYRoadCenter.Text = "vk_protection";
			this.LabelXYRoadCenter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelDorG
			// 
			this.LabelDorG.AutoSize = true;
			this.LabelDorG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelDorG, "");
			this.helpProvider.SetHelpLink(this.LabelDorG, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelDorG, "");
			this.LabelDorG.Location = new System.Drawing.Point(3, 30);
			this.LabelDorG.Name = "LabelDorG";
			this.LabelDorG.Size = new System.Drawing.Size(209, 30);
			this.LabelDorG.TabIndex = 4;
			this.LabelDorG.Text = "vk_protection";
			this.LabelDorG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelA
			// 
			this.LabelA.AutoSize = true;
			this.LabelA.Dock = System.Windows.Forms.DockStyle.Right;
			this.helpProvider.SetHelpDescription(this.LabelA, "");
			this.helpProvider.SetHelpLink(this.LabelA, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelA, "");
			this.LabelA.Location = new System.Drawing.Point(427, 0);
			this.LabelA.Name = "LabelA";
			this.LabelA.Size = new System.Drawing.Size(143, 30);
			this.LabelA.TabIndex = 2;
			this.LabelA.Text = "vk_protection";
			this.LabelA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TextBoxA
			// 
			this.TextBoxA.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxA, "");
			this.helpProvider.SetHelpLink(this.TextBoxA, "");
			this.helpProvider.SetHelpTitle(this.TextBoxA, "");
			this.TextBoxA.Location = new System.Drawing.Point(576, 4);
			this.TextBoxA.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxA.Name = "TextBoxA";
			this.TextBoxA.Size = new System.Drawing.Size(108, 23);
			this.TextBoxA.TabIndex = 3;
			this.TextBoxA.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// helpXYRoadCenter
			// 
			this.helpXYRoadCenter.AutoSize = true;
			this.helpXYRoadCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpXYRoadCenter, "");
			this.helpProvider.SetHelpLink(this.helpXYRoadCenter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpXYRoadCenter, "");
			this.helpXYRoadCenter.Location = new System.Drawing.Point(332, 0);
			this.helpXYRoadCenter.Name = "helpXYRoadCenter";
			this.helpXYRoadCenter.Size = new System.Drawing.Size(23, 30);
			this.helpXYRoadCenter.TabIndex = 6;
			this.helpXYRoadCenter.Text = ". . .";
			this.helpXYRoadCenter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpXYRoadCenter.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpA
			// 
			this.helpA.AutoSize = true;
			this.helpA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpA, "");
			this.helpProvider.SetHelpLink(this.helpA, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpA, "");
			this.helpA.Location = new System.Drawing.Point(690, 0);
			this.helpA.Name = "helpA";
			this.helpA.Size = new System.Drawing.Size(24, 30);
			this.helpA.TabIndex = 7;
			this.helpA.Text = ". . .";
			this.helpA.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpA.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpDorG
			// 
			this.helpDorG.AutoSize = true;
			this.helpDorG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpDorG, "");
			this.helpProvider.SetHelpLink(this.helpDorG, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpDorG, "");
			this.helpDorG.Location = new System.Drawing.Point(332, 30);
			this.helpDorG.Name = "helpDorG";
			this.helpDorG.Size = new System.Drawing.Size(23, 30);
			this.helpDorG.TabIndex = 8;
			this.helpDorG.Text = ". . .";
			this.helpDorG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpDorG.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// TextBoxG
			// 
			this.TextBoxG.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxG, "");
			this.helpProvider.SetHelpLink(this.TextBoxG, "");
			this.helpProvider.SetHelpTitle(this.TextBoxG, "");
			this.TextBoxG.Location = new System.Drawing.Point(598, 286);
			this.TextBoxG.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxG.Name = "TextBoxG";
			this.TextBoxG.Size = new System.Drawing.Size(97, 23);
			this.TextBoxG.TabIndex = 16;
			this.TextBoxG.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// LabelG
			// 
			this.LabelG.AutoSize = true;
			this.TLP_Table.SetColumnSpan(this.LabelG, 2);
			this.LabelG.Dock = System.Windows.Forms.DockStyle.Right;
			this.helpProvider.SetHelpDescription(this.LabelG, "");
			this.helpProvider.SetHelpLink(this.LabelG, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelG, "");
			this.LabelG.Location = new System.Drawing.Point(426, 281);
			this.LabelG.Name = "LabelG";
			this.LabelG.Size = new System.Drawing.Size(166, 34);
			this.LabelG.TabIndex = 15;
			this.LabelG.Text = "vk_protection";
			this.LabelG.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cmbCrossroadType
			// 
			this.cmbCrossroadType.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.cmbCrossroadType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbCrossroadType.FormattingEnabled = true;
			this.helpProvider.SetHelpDescription(this.cmbCrossroadType, "");
			this.helpProvider.SetHelpLink(this.cmbCrossroadType, "");
			this.helpProvider.SetHelpTitle(this.cmbCrossroadType, "");
			this.cmbCrossroadType.Items.AddRange(new object[] {
            "vk_protection",
            "apapa"});
			this.cmbCrossroadType.Location = new System.Drawing.Point(225, 320);
			this.cmbCrossroadType.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.cmbCrossroadType.Name = "cmbCrossroadType";
			this.cmbCrossroadType.Size = new System.Drawing.Size(97, 24);
			this.cmbCrossroadType.TabIndex = 14;
			this.cmbCrossroadType.SelectedIndexChanged += new System.EventHandler(this.CrossRoadType_SelectChanged);
			// 
			// LabelCrossroadType
			// 
			this.LabelCrossroadType.AutoSize = true;
			this.LabelCrossroadType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelCrossroadType, "");
			this.helpProvider.SetHelpLink(this.LabelCrossroadType, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelCrossroadType, "");
			this.LabelCrossroadType.Location = new System.Drawing.Point(3, 315);
			this.LabelCrossroadType.Name = "LabelCrossroadType";
			this.LabelCrossroadType.Size = new System.Drawing.Size(216, 34);
			this.LabelCrossroadType.TabIndex = 13;
			this.LabelCrossroadType.Text = "Ic";
			this.LabelCrossroadType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TextBoxTForRack
			// 
			this.TextBoxTForRack.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxTForRack, "");
			this.helpProvider.SetHelpLink(this.TextBoxTForRack, "");
			this.helpProvider.SetHelpTitle(this.TextBoxTForRack, "");
			this.TextBoxTForRack.Location = new System.Drawing.Point(225, 286);
			this.TextBoxTForRack.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxTForRack.Name = "TextBoxTForRack";
			this.TextBoxTForRack.Size = new System.Drawing.Size(97, 23);
			this.TextBoxTForRack.TabIndex = 12;
			this.TextBoxTForRack.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// LabelTurnForRack
			// 
			this.LabelTurnForRack.AutoSize = true;
			this.LabelTurnForRack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelTurnForRack, "");
			this.helpProvider.SetHelpLink(this.LabelTurnForRack, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelTurnForRack, "");
			this.LabelTurnForRack.Location = new System.Drawing.Point(3, 281);
			this.LabelTurnForRack.Name = "LabelTurnForRack";
			this.LabelTurnForRack.Size = new System.Drawing.Size(216, 34);
			this.LabelTurnForRack.TabIndex = 11;
			this.LabelTurnForRack.Text = "vk_protection";
			this.LabelTurnForRack.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TextBoxDraining
			// 
			this.TextBoxDraining.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxDraining, "");
			this.helpProvider.SetHelpLink(this.TextBoxDraining, "");
			this.helpProvider.SetHelpTitle(this.TextBoxDraining, "");
			this.TextBoxDraining.Location = new System.Drawing.Point(598, 252);
			this.TextBoxDraining.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxDraining.Name = "TextBoxDraining";
			this.TextBoxDraining.Size = new System.Drawing.Size(97, 23);
			this.TextBoxDraining.TabIndex = 10;
			this.TextBoxDraining.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// LabelDraining
			// 
			this.LabelDraining.AutoSize = true;
			this.TLP_Table.SetColumnSpan(this.LabelDraining, 2);
			this.LabelDraining.Dock = System.Windows.Forms.DockStyle.Right;
			this.helpProvider.SetHelpDescription(this.LabelDraining, "");
			this.helpProvider.SetHelpLink(this.LabelDraining, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelDraining, "");
			this.LabelDraining.Location = new System.Drawing.Point(422, 247);
			this.LabelDraining.Name = "LabelDraining";
			this.LabelDraining.Size = new System.Drawing.Size(170, 34);
			this.LabelDraining.TabIndex = 9;
			this.LabelDraining.Text = "vk_protection";
			this.LabelDraining.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TextBoxDistanceOfCalc
			// 
			this.TextBoxDistanceOfCalc.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxDistanceOfCalc, "");
			this.helpProvider.SetHelpLink(this.TextBoxDistanceOfCalc, "");
			this.helpProvider.SetHelpTitle(this.TextBoxDistanceOfCalc, "");
			this.TextBoxDistanceOfCalc.Location = new System.Drawing.Point(225, 252);
			this.TextBoxDistanceOfCalc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxDistanceOfCalc.Name = "TextBoxDistanceOfCalc";
			this.TextBoxDistanceOfCalc.Size = new System.Drawing.Size(97, 23);
			this.TextBoxDistanceOfCalc.TabIndex = 8;
			this.TextBoxDistanceOfCalc.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// LabelDistanceOfCalc
			// 
			this.LabelDistanceOfCalc.AutoSize = true;
			this.LabelDistanceOfCalc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelDistanceOfCalc, "");
			this.helpProvider.SetHelpLink(this.LabelDistanceOfCalc, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelDistanceOfCalc, "");
			this.LabelDistanceOfCalc.Location = new System.Drawing.Point(3, 247);
			this.LabelDistanceOfCalc.Name = "LabelDistanceOfCalc";
			this.LabelDistanceOfCalc.Size = new System.Drawing.Size(216, 34);
			this.LabelDistanceOfCalc.TabIndex = 7;
			this.LabelDistanceOfCalc.Text = "datar";
			this.LabelDistanceOfCalc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GroupBoxNotes
			// 
			this.TLP_Table.SetColumnSpan(this.GroupBoxNotes, 5);
			this.GroupBoxNotes.Controls.Add(this.TLP_NotesGroup);
			this.GroupBoxNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.GroupBoxNotes, "");
			this.helpProvider.SetHelpLink(this.GroupBoxNotes, "");
			this.helpProvider.SetHelpTitle(this.GroupBoxNotes, "");
			this.GroupBoxNotes.Location = new System.Drawing.Point(357, 130);
			this.GroupBoxNotes.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBoxNotes.Name = "GroupBoxNotes";
			this.GroupBoxNotes.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBoxNotes.Size = new System.Drawing.Size(369, 113);
			this.GroupBoxNotes.TabIndex = 6;
			this.GroupBoxNotes.TabStop = false;
			this.GroupBoxNotes.Text = "greeng";
			// 
			// TLP_NotesGroup
			// 
			this.TLP_NotesGroup.ColumnCount = 3;
			this.TLP_NotesGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
			this.TLP_NotesGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.TLP_NotesGroup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_NotesGroup.Controls.Add(this.LabelToGutter, 0, 0);
			this.TLP_NotesGroup.Controls.Add(this.LabelToDitch, 0, 1);
			this.TLP_NotesGroup.Controls.Add(this.TextBoxToDitch, 1, 1);
			this.TLP_NotesGroup.Controls.Add(this.TextBoxToGutter, 1, 0);
			this.TLP_NotesGroup.Controls.Add(this.helpToGutter, 2, 0);
			this.TLP_NotesGroup.Controls.Add(this.helpToDitch, 2, 1);
			this.TLP_NotesGroup.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.TLP_NotesGroup, "");
			this.helpProvider.SetHelpLink(this.TLP_NotesGroup, "");
			this.helpProvider.SetHelpTitle(this.TLP_NotesGroup, "");
			this.TLP_NotesGroup.Location = new System.Drawing.Point(3, 20);
			this.TLP_NotesGroup.Name = "TLP_NotesGroup";
			this.TLP_NotesGroup.RowCount = 3;
			this.TLP_NotesGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TLP_NotesGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TLP_NotesGroup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TLP_NotesGroup.Size = new System.Drawing.Size(363, 89);
			this.TLP_NotesGroup.TabIndex = 4;
			// 
			// LabelToGutter
			// 
			this.LabelToGutter.AutoSize = true;
			this.LabelToGutter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelToGutter, "");
			this.helpProvider.SetHelpLink(this.LabelToGutter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelToGutter, "");
			this.LabelToGutter.Location = new System.Drawing.Point(3, 0);
			this.LabelToGutter.Name = "LabelToGutter";
			this.LabelToGutter.Size = new System.Drawing.Size(201, 29);
			this.LabelToGutter.TabIndex = 0;
			this.LabelToGutter.Text = "vk_protection";
			this.LabelToGutter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// LabelToDitch
			// 
			this.LabelToDitch.AutoSize = true;
			this.LabelToDitch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelToDitch, "");
			this.helpProvider.SetHelpLink(this.LabelToDitch, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelToDitch, "");
			this.LabelToDitch.Location = new System.Drawing.Point(3, 29);
			this.LabelToDitch.Name = "LabelToDitch";
			this.LabelToDitch.Size = new System.Drawing.Size(201, 29);
			this.LabelToDitch.TabIndex = 1;
			this.LabelToDitch.Text = "vk_protection";
			this.LabelToDitch.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TextBoxToDitch
			// 
			this.TextBoxToDitch.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxToDitch, "");
			this.helpProvider.SetHelpLink(this.TextBoxToDitch, "");
			this.helpProvider.SetHelpTitle(this.TextBoxToDitch, "");
			this.TextBoxToDitch.Location = new System.Drawing.Point(210, 33);
			this.TextBoxToDitch.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxToDitch.Name = "TextBoxToDitch";
			this.TextBoxToDitch.Size = new System.Drawing.Size(120, 23);
			this.TextBoxToDitch.TabIndex = 3;
			this.TextBoxToDitch.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// TextBoxToGutter
			// 
			this.TextBoxToGutter.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxToGutter, "");
			this.helpProvider.SetHelpLink(this.TextBoxToGutter, "");
			this.helpProvider.SetHelpTitle(this.TextBoxToGutter, "");
			this.TextBoxToGutter.Location = new System.Drawing.Point(210, 4);
			this.TextBoxToGutter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxToGutter.Name = "TextBoxToGutter";
			this.TextBoxToGutter.Size = new System.Drawing.Size(120, 23);
			this.TextBoxToGutter.TabIndex = 2;
			this.TextBoxToGutter.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// helpToGutter
			// 
			this.helpToGutter.AutoSize = true;
			this.helpToGutter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpToGutter, "");
			this.helpProvider.SetHelpLink(this.helpToGutter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpToGutter, "");
			this.helpToGutter.Location = new System.Drawing.Point(336, 0);
			this.helpToGutter.Name = "helpToGutter";
			this.helpToGutter.Size = new System.Drawing.Size(24, 29);
			this.helpToGutter.TabIndex = 4;
			this.helpToGutter.Text = ". . .";
			this.helpToGutter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpToGutter.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpToDitch
			// 
			this.helpToDitch.AutoSize = true;
			this.helpToDitch.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpToDitch, "");
			this.helpProvider.SetHelpLink(this.helpToDitch, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpToDitch, "");
			this.helpToDitch.Location = new System.Drawing.Point(336, 29);
			this.helpToDitch.Name = "helpToDitch";
			this.helpToDitch.Size = new System.Drawing.Size(24, 29);
			this.helpToDitch.TabIndex = 5;
			this.helpToDitch.Text = ". . .";
			this.helpToDitch.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpToDitch.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// GroupBoxArrangement
			// 
			this.TLP_Table.SetColumnSpan(this.GroupBoxArrangement, 3);
			this.GroupBoxArrangement.Controls.Add(this.TLP_GroupBoxArrangement);
			this.GroupBoxArrangement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.GroupBoxArrangement, "");
			this.helpProvider.SetHelpLink(this.GroupBoxArrangement, "");
			this.helpProvider.SetHelpTitle(this.GroupBoxArrangement, "");
			this.GroupBoxArrangement.Location = new System.Drawing.Point(3, 130);
			this.GroupBoxArrangement.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBoxArrangement.Name = "GroupBoxArrangement";
			this.GroupBoxArrangement.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBoxArrangement.Size = new System.Drawing.Size(348, 113);
			this.GroupBoxArrangement.TabIndex = 5;
			this.GroupBoxArrangement.TabStop = false;
			this.GroupBoxArrangement.Text = "vk_protection";
			// 
			// TLP_GroupBoxArrangement
			// 
			this.TLP_GroupBoxArrangement.ColumnCount = 2;
			this.TLP_GroupBoxArrangement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.TLP_GroupBoxArrangement.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_GroupBoxArrangement.Controls.Add(this.helpGrunt, 1, 2);
			this.TLP_GroupBoxArrangement.Controls.Add(this.chBGrunt, 0, 2);
			this.TLP_GroupBoxArrangement.Controls.Add(this.checkBoxRight, 0, 0);
			this.TLP_GroupBoxArrangement.Controls.Add(this.checkBoxLeft, 0, 1);
			this.TLP_GroupBoxArrangement.Controls.Add(this.helpRight, 1, 0);
			this.TLP_GroupBoxArrangement.Controls.Add(this.helpLeft, 1, 1);
			this.TLP_GroupBoxArrangement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.TLP_GroupBoxArrangement, "");
			this.helpProvider.SetHelpLink(this.TLP_GroupBoxArrangement, "");
			this.helpProvider.SetHelpTitle(this.TLP_GroupBoxArrangement, "");
			this.TLP_GroupBoxArrangement.Location = new System.Drawing.Point(3, 20);
			this.TLP_GroupBoxArrangement.Name = "TLP_GroupBoxArrangement";
			this.TLP_GroupBoxArrangement.RowCount = 3;
			this.TLP_GroupBoxArrangement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TLP_GroupBoxArrangement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TLP_GroupBoxArrangement.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.TLP_GroupBoxArrangement.Size = new System.Drawing.Size(342, 89);
			this.TLP_GroupBoxArrangement.TabIndex = 2;
			// 
			// helpGrunt
			// 
			this.helpGrunt.AutoSize = true;
			this.helpGrunt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpGrunt, "");
			this.helpProvider.SetHelpLink(this.helpGrunt, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpGrunt, "");
			this.helpGrunt.Location = new System.Drawing.Point(316, 58);
			this.helpGrunt.Name = "helpGrunt";
			this.helpGrunt.Size = new System.Drawing.Size(23, 31);
			this.helpGrunt.TabIndex = 5;
			this.helpGrunt.Text = ". . .";
			this.helpGrunt.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpGrunt.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// chBGrunt
			// 
			this.chBGrunt.AutoSize = true;
			this.chBGrunt.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.chBGrunt, "");
			this.helpProvider.SetHelpLink(this.chBGrunt, "vk_protection");
			this.helpProvider.SetHelpTitle(this.chBGrunt, "");
			this.chBGrunt.Location = new System.Drawing.Point(3, 62);
			this.chBGrunt.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.chBGrunt.Name = "chBGrunt";
			this.chBGrunt.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.chBGrunt.Size = new System.Drawing.Size(307, 23);
			this.chBGrunt.TabIndex = 4;
			this.chBGrunt.Text = "vk_protection";
			this.chBGrunt.UseVisualStyleBackColor = true;
			this.chBGrunt.CheckedChanged += new System.EventHandler(this.RTisGround_CheckedChangeb);
			// 
			// checkBoxRight
			// 
			this.checkBoxRight.AutoSize = true;
			this.checkBoxRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkBoxRight, "");
			this.helpProvider.SetHelpLink(this.checkBoxRight, "vk_protection");
			this.helpProvider.SetHelpTitle(this.checkBoxRight, "");
			this.checkBoxRight.Location = new System.Drawing.Point(3, 4);
			this.checkBoxRight.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxRight.Name = "checkBoxRight";
			this.checkBoxRight.Size = new System.Drawing.Size(307, 21);
			this.checkBoxRight.TabIndex = 0;
			this.checkBoxRight.Text = "vk_protection";
			this.checkBoxRight.UseVisualStyleBackColor = true;
			this.checkBoxRight.CheckedChanged += new System.EventHandler(this.checkBoxChecked_Changet);
			// 
			// checkBoxLeft
			// 
			this.checkBoxLeft.AutoSize = true;
			this.checkBoxLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkBoxLeft, "");
			this.helpProvider.SetHelpLink(this.checkBoxLeft, "vk_protection");
			this.helpProvider.SetHelpTitle(this.checkBoxLeft, "");
			this.checkBoxLeft.Location = new System.Drawing.Point(3, 33);
			this.checkBoxLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxLeft.Name = "checkBoxLeft";
			this.checkBoxLeft.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.checkBoxLeft.Size = new System.Drawing.Size(307, 21);
			this.checkBoxLeft.TabIndex = 1;
			this.checkBoxLeft.Text = "vk_protection";
			this.checkBoxLeft.UseVisualStyleBackColor = true;
			this.checkBoxLeft.CheckedChanged += new System.EventHandler(this.checkBoxLeft_CheckedChanged);
			// 
			// helpRight
			// 
			this.helpRight.AutoSize = true;
			this.helpRight.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpRight, "");
			this.helpProvider.SetHelpLink(this.helpRight, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpRight, "");
			this.helpRight.Location = new System.Drawing.Point(316, 0);
			this.helpRight.Name = "helpRight";
			this.helpRight.Size = new System.Drawing.Size(23, 29);
			this.helpRight.TabIndex = 2;
			this.helpRight.Text = ". . .";
			this.helpRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpRight.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpLeft
			// 
			this.helpLeft.AutoSize = true;
			this.helpLeft.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpLeft, "");
			this.helpProvider.SetHelpLink(this.helpLeft, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpLeft, "");
			this.helpLeft.Location = new System.Drawing.Point(316, 29);
			this.helpLeft.Name = "helpLeft";
			this.helpLeft.Size = new System.Drawing.Size(23, 29);
			this.helpLeft.TabIndex = 3;
			this.helpLeft.Text = ". . .";
			this.helpLeft.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpLeft.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// TextBoxDxDyLDitc
			// 
			this.TextBoxDxDyLDitc.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxDxDyLDitc, "");
			this.helpProvider.SetHelpLink(this.TextBoxDxDyLDitc, "");
			this.helpProvider.SetHelpTitle(this.TextBoxDxDyLDitc, "");
			this.TextBoxDxDyLDitc.Location = new System.Drawing.Point(598, 97);
			this.TextBoxDxDyLDitc.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxDxDyLDitc.Name = "TextBoxDxDyLDitc";
			this.TextBoxDxDyLDitc.Size = new System.Drawing.Size(97, 23);
			this.TextBoxDxDyLDitc.TabIndex = 4;
			this.TextBoxDxDyLDitc.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// LabelDxDyLDitc
			// 
			this.LabelDxDyLDitc.AutoSize = true;
			this.TLP_Table.SetColumnSpan(this.LabelDxDyLDitc, 3);
			this.LabelDxDyLDitc.Dock = System.Windows.Forms.DockStyle.Right;
			this.helpProvider.SetHelpDescription(this.LabelDxDyLDitc, "");
			this.helpProvider.SetHelpLink(this.LabelDxDyLDitc, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelDxDyLDitc, "");
			this.LabelDxDyLDitc.Location = new System.Drawing.Point(371, 92);
			this.LabelDxDyLDitc.Name = "LabelDxDyLDitc";
			this.LabelDxDyLDitc.Size = new System.Drawing.Size(221, 34);
			this.LabelDxDyLDitc.TabIndex = 3;
			this.LabelDxDyLDitc.Text = "vk_protection";
			this.LabelDxDyLDitc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// TextBoxDxDyLGutter
			// 
			this.TextBoxDxDyLGutter.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.helpProvider.SetHelpDescription(this.TextBoxDxDyLGutter, "");
			this.helpProvider.SetHelpLink(this.TextBoxDxDyLGutter, "");
			this.helpProvider.SetHelpTitle(this.TextBoxDxDyLGutter, "");
			this.TextBoxDxDyLGutter.Location = new System.Drawing.Point(225, 97);
			this.TextBoxDxDyLGutter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.TextBoxDxDyLGutter.Name = "TextBoxDxDyLGutter";
			this.TextBoxDxDyLGutter.Size = new System.Drawing.Size(97, 23);
			this.TextBoxDxDyLGutter.TabIndex = 2;
			this.TextBoxDxDyLGutter.TextChanged += new System.EventHandler(this.VaraibleTextBoxs_TextChanged);
			// 
			// LabelDxDyLGutter
			// 
			this.LabelDxDyLGutter.AutoSize = true;
			this.LabelDxDyLGutter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.LabelDxDyLGutter, "");
			this.helpProvider.SetHelpLink(this.LabelDxDyLGutter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.LabelDxDyLGutter, "");
			this.LabelDxDyLGutter.Location = new System.Drawing.Point(3, 92);
			this.LabelDxDyLGutter.Name = "LabelDxDyLGutter";
			this.LabelDxDyLGutter.Size = new System.Drawing.Size(216, 34);
			this.LabelDxDyLGutter.TabIndex = 1;
			this.LabelDxDyLGutter.Text = "vk_protection";
			this.LabelDxDyLGutter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// GroupBuilding
			// 
			this.TLP_Table.SetColumnSpan(this.GroupBuilding, 8);
			this.GroupBuilding.Controls.Add(this.TLP_DrainageGroupBox);
			this.GroupBuilding.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.GroupBuilding, "");
			this.helpProvider.SetHelpLink(this.GroupBuilding, "");
			this.helpProvider.SetHelpTitle(this.GroupBuilding, "");
			this.GroupBuilding.Location = new System.Drawing.Point(3, 4);
			this.GroupBuilding.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBuilding.Name = "GroupBuilding";
			this.GroupBuilding.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.GroupBuilding.Size = new System.Drawing.Size(723, 84);
			this.GroupBuilding.TabIndex = 0;
			this.GroupBuilding.TabStop = false;
			this.GroupBuilding.Text = "vk_protection";
			// 
			// TLP_DrainageGroupBox
			// 
			this.TLP_DrainageGroupBox.ColumnCount = 6;
			this.TLP_DrainageGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_DrainageGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_DrainageGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_DrainageGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_DrainageGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_DrainageGroupBox.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_DrainageGroupBox.Controls.Add(this.checkBoxGutter, 0, 0);
			this.TLP_DrainageGroupBox.Controls.Add(this.checkBoxRoad, 0, 1);
			this.TLP_DrainageGroupBox.Controls.Add(this.checkBoxBuildings, 3, 0);
			this.TLP_DrainageGroupBox.Controls.Add(this.helpGutter, 1, 0);
			this.TLP_DrainageGroupBox.Controls.Add(this.helpRoad, 1, 1);
			this.TLP_DrainageGroupBox.Controls.Add(this.helpBuildings, 5, 0);
			this.TLP_DrainageGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.TLP_DrainageGroupBox, "");
			this.helpProvider.SetHelpLink(this.TLP_DrainageGroupBox, "");
			this.helpProvider.SetHelpTitle(this.TLP_DrainageGroupBox, "");
			this.TLP_DrainageGroupBox.Location = new System.Drawing.Point(3, 20);
			this.TLP_DrainageGroupBox.Name = "TLP_DrainageGroupBox";
			this.TLP_DrainageGroupBox.RowCount = 2;
			this.TLP_DrainageGroupBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_DrainageGroupBox.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.TLP_DrainageGroupBox.Size = new System.Drawing.Size(717, 60);
			this.TLP_DrainageGroupBox.TabIndex = 4;
			// 
			// checkBoxGutter
			// 
			this.checkBoxGutter.AutoSize = true;
			this.checkBoxGutter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkBoxGutter, "");
			this.helpProvider.SetHelpLink(this.checkBoxGutter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.checkBoxGutter, "");
			this.checkBoxGutter.Location = new System.Drawing.Point(3, 4);
			this.checkBoxGutter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxGutter.Name = "checkBoxGutter";
			this.checkBoxGutter.Size = new System.Drawing.Size(215, 22);
			this.checkBoxGutter.TabIndex = 0;
			this.checkBoxGutter.Text = "pipes";
			this.checkBoxGutter.UseVisualStyleBackColor = true;
			this.checkBoxGutter.CheckedChanged += new System.EventHandler(this.checkBoxGutter_CheckedChanget);
			// 
			// checkBoxRoad
			// 
			this.checkBoxRoad.AutoSize = true;
			this.checkBoxRoad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkBoxRoad, "");
			this.helpProvider.SetHelpLink(this.checkBoxRoad, "vk_protection");
			this.helpProvider.SetHelpTitle(this.checkBoxRoad, "");
			this.checkBoxRoad.Location = new System.Drawing.Point(3, 34);
			this.checkBoxRoad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxRoad.Name = "checkBoxRoad";
			this.checkBoxRoad.Size = new System.Drawing.Size(215, 22);
			this.checkBoxRoad.TabIndex = 1;
			this.checkBoxRoad.Text = "vk_protection";
			this.checkBoxRoad.UseVisualStyleBackColor = true;
			this.checkBoxRoad.CheckedChanged += new System.EventHandler(this.checkBoxGutter_CheckedChanget);
			// 
			// checkBoxBuildings
			// 
			this.checkBoxBuildings.AutoSize = true;
			this.checkBoxBuildings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.checkBoxBuildings, "");
			this.helpProvider.SetHelpLink(this.checkBoxBuildings, "vk_protection");
			this.helpProvider.SetHelpTitle(this.checkBoxBuildings, "");
			this.checkBoxBuildings.Location = new System.Drawing.Point(354, 4);
			this.checkBoxBuildings.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.checkBoxBuildings.Name = "checkBoxBuildings";
			this.checkBoxBuildings.Size = new System.Drawing.Size(229, 22);
			this.checkBoxBuildings.TabIndex = 3;
			this.checkBoxBuildings.Text = "vk_protection";
			this.checkBoxBuildings.UseVisualStyleBackColor = true;
			this.checkBoxBuildings.CheckedChanged += new System.EventHandler(this.checkBoxGutter_CheckedChanget);
			// 
			// helpGutter
			// 
			this.helpGutter.AutoSize = true;
			this.helpGutter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpGutter, "");
			this.helpProvider.SetHelpLink(this.helpGutter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpGutter, "");
			this.helpGutter.Location = new System.Drawing.Point(224, 0);
			this.helpGutter.Name = "helpGutter";
			this.helpGutter.Size = new System.Drawing.Size(23, 30);
			this.helpGutter.TabIndex = 4;
			this.helpGutter.Text = ". . .";
			this.helpGutter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpGutter.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpRoad
			// 
			this.helpRoad.AutoSize = true;
			this.helpRoad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpRoad, "");
			this.helpProvider.SetHelpLink(this.helpRoad, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpRoad, "");
			this.helpRoad.Location = new System.Drawing.Point(224, 30);
			this.helpRoad.Name = "helpRoad";
			this.helpRoad.Size = new System.Drawing.Size(23, 30);
			this.helpRoad.TabIndex = 5;
			this.helpRoad.Text = ". . .";
			this.helpRoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpRoad.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpBuildings
			// 
			this.helpBuildings.AutoSize = true;
			this.helpBuildings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpBuildings, "");
			this.helpProvider.SetHelpLink(this.helpBuildings, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpBuildings, "");
			this.helpBuildings.Location = new System.Drawing.Point(690, 0);
			this.helpBuildings.Name = "helpBuildings";
			this.helpBuildings.Size = new System.Drawing.Size(24, 30);
			this.helpBuildings.TabIndex = 7;
			this.helpBuildings.Text = ". . .";
			this.helpBuildings.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpBuildings.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// TLP_Table
			// 
			this.TLP_Table.ColumnCount = 8;
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.TLP_Table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.TLP_Table.Controls.Add(this.helpNotes, 6, 5);
			this.TLP_Table.Controls.Add(this.GroupBuilding, 0, 0);
			this.TLP_Table.Controls.Add(this.GroupBoxGeneral, 0, 7);
			this.TLP_Table.Controls.Add(this.LabelDxDyLGutter, 0, 1);
			this.TLP_Table.Controls.Add(this.TextBoxDxDyLGutter, 1, 1);
			this.TLP_Table.Controls.Add(this.LabelDxDyLDitc, 3, 1);
			this.TLP_Table.Controls.Add(this.TextBoxG, 6, 4);
			this.TLP_Table.Controls.Add(this.TextBoxDxDyLDitc, 6, 1);
			this.TLP_Table.Controls.Add(this.LabelG, 4, 4);
			this.TLP_Table.Controls.Add(this.GroupBoxArrangement, 0, 2);
			this.TLP_Table.Controls.Add(this.cmbCrossroadType, 1, 5);
			this.TLP_Table.Controls.Add(this.GroupBoxNotes, 3, 2);
			this.TLP_Table.Controls.Add(this.LabelCrossroadType, 0, 5);
			this.TLP_Table.Controls.Add(this.LabelDistanceOfCalc, 0, 3);
			this.TLP_Table.Controls.Add(this.TextBoxDistanceOfCalc, 1, 3);
			this.TLP_Table.Controls.Add(this.LabelTurnForRack, 0, 4);
			this.TLP_Table.Controls.Add(this.LabelDraining, 4, 3);
			this.TLP_Table.Controls.Add(this.TextBoxDraining, 6, 3);
			this.TLP_Table.Controls.Add(this.TextBoxTForRack, 1, 4);
			this.TLP_Table.Controls.Add(this.helpDxDyLGutter, 2, 1);
			this.TLP_Table.Controls.Add(this.helpDxDyLDitc, 7, 1);
			this.TLP_Table.Controls.Add(this.helpDistanceOfCalc, 2, 3);
			this.TLP_Table.Controls.Add(this.helpDraining, 7, 3);
			this.TLP_Table.Controls.Add(this.helpTForRack, 2, 4);
			this.TLP_Table.Controls.Add(this.helpCrossroadType, 2, 5);
			this.TLP_Table.Controls.Add(this.helpG, 7, 4);
			this.TLP_Table.Controls.Add(this.chBThickness, 0, 6);
			this.TLP_Table.Controls.Add(this.chBNotes, 4, 5);
			this.TLP_Table.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.TLP_Table, "");
			this.helpProvider.SetHelpLink(this.TLP_Table, "");
			this.helpProvider.SetHelpTitle(this.TLP_Table, "");
			this.TLP_Table.Location = new System.Drawing.Point(0, 0);
			this.TLP_Table.Name = "TLP_Table";
			this.TLP_Table.RowCount = 9;
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
			this.TLP_Table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
			this.TLP_Table.Size = new System.Drawing.Size(729, 486);
			this.TLP_Table.TabIndex = 20;
			// 
			// helpNotes
			// 
			this.helpNotes.AutoSize = true;
			this.helpNotes.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpNotes, "");
			this.helpProvider.SetHelpLink(this.helpNotes, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpNotes, "");
			this.helpNotes.Location = new System.Drawing.Point(701, 315);
			this.helpNotes.Name = "helpNotes";
			this.helpNotes.Size = new System.Drawing.Size(25, 34);
			this.helpNotes.TabIndex = 29;
			this.helpNotes.Text = ". . .";
			this.helpNotes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpNotes.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpDxDyLGutter
			// 
			this.helpDxDyLGutter.AutoSize = true;
			this.helpDxDyLGutter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpDxDyLGutter, "");
			this.helpProvider.SetHelpLink(this.helpDxDyLGutter, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpDxDyLGutter, "");
			this.helpDxDyLGutter.Location = new System.Drawing.Point(328, 92);
			this.helpDxDyLGutter.Name = "helpDxDyLGutter";
			this.helpDxDyLGutter.Size = new System.Drawing.Size(23, 34);
			this.helpDxDyLGutter.TabIndex = 20;
			this.helpDxDyLGutter.Text = ". . .";
			this.helpDxDyLGutter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpDxDyLGutter.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpDxDyLDitc
			// 
			this.helpDxDyLDitc.AutoSize = true;
			this.helpDxDyLDitc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpDxDyLDitc, "");
			this.helpProvider.SetHelpLink(this.helpDxDyLDitc, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpDxDyLDitc, "");
			this.helpDxDyLDitc.Location = new System.Drawing.Point(701, 92);
			this.helpDxDyLDitc.Name = "helpDxDyLDitc";
			this.helpDxDyLDitc.Size = new System.Drawing.Size(25, 34);
			this.helpDxDyLDitc.TabIndex = 21;
			this.helpDxDyLDitc.Text = ". . .";
			this.helpDxDyLDitc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpDxDyLDitc.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpDistanceOfCalc
			// 
			this.helpDistanceOfCalc.AutoSize = true;
			this.helpDistanceOfCalc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpDistanceOfCalc, "");
			this.helpProvider.SetHelpLink(this.helpDistanceOfCalc, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpDistanceOfCalc, "");
			this.helpDistanceOfCalc.Location = new System.Drawing.Point(328, 247);
			this.helpDistanceOfCalc.Name = "helpDistanceOfCalc";
			this.helpDistanceOfCalc.Size = new System.Drawing.Size(23, 34);
			this.helpDistanceOfCalc.TabIndex = 22;
			this.helpDistanceOfCalc.Text = ". . .";
			this.helpDistanceOfCalc.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpDistanceOfCalc.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpDraining
			// 
			this.helpDraining.AutoSize = true;
			this.helpDraining.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpDraining, "");
			this.helpProvider.SetHelpLink(this.helpDraining, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpDraining, "");
			this.helpDraining.Location = new System.Drawing.Point(701, 247);
			this.helpDraining.Name = "helpDraining";
			this.helpDraining.Size = new System.Drawing.Size(25, 34);
			this.helpDraining.TabIndex = 23;
			this.helpDraining.Text = ". . .";
			this.helpDraining.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpDraining.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpTForRack
			// 
			this.helpTForRack.AutoSize = true;
			this.helpTForRack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpTForRack, "");
			this.helpProvider.SetHelpLink(this.helpTForRack, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpTForRack, "");
			this.helpTForRack.Location = new System.Drawing.Point(328, 281);
			this.helpTForRack.Name = "helpTForRack";
			this.helpTForRack.Size = new System.Drawing.Size(23, 34);
			this.helpTForRack.TabIndex = 24;
			this.helpTForRack.Text = ". . .";
			this.helpTForRack.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpTForRack.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpCrossroadType
			// 
			this.helpCrossroadType.AutoSize = true;
			this.helpCrossroadType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpCrossroadType, "");
			this.helpProvider.SetHelpLink(this.helpCrossroadType, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpCrossroadType, "");
			this.helpCrossroadType.Location = new System.Drawing.Point(328, 315);
			this.helpCrossroadType.Name = "helpCrossroadType";
			this.helpCrossroadType.Size = new System.Drawing.Size(23, 34);
			this.helpCrossroadType.TabIndex = 25;
			this.helpCrossroadType.Text = ". . .";
			this.helpCrossroadType.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpCrossroadType.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// helpG
			// 
			this.helpG.AutoSize = true;
			this.helpG.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.helpG, "");
			this.helpProvider.SetHelpLink(this.helpG, "vk_protection");
			this.helpProvider.SetHelpTitle(this.helpG, "");
			this.helpG.Location = new System.Drawing.Point(701, 281);
			this.helpG.Name = "helpG";
			this.helpG.Size = new System.Drawing.Size(25, 34);
			this.helpG.TabIndex = 26;
			this.helpG.Text = ". . .";
			this.helpG.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.helpG.Click += new System.EventHandler(this.FuncButton_Click);
			// 
			// chBThickness
			// 
			this.chBThickness.AutoSize = true;
			this.TLP_Table.SetColumnSpan(this.chBThickness, 8);
			this.chBThickness.Dock = System.Windows.Forms.DockStyle.Fill;
			this.helpProvider.SetHelpDescription(this.chBThickness, "");
			this.helpProvider.SetHelpLink(this.chBThickness, "");
			this.helpProvider.SetHelpTitle(this.chBThickness, "");
			this.chBThickness.Location = new System.Drawing.Point(3, 352);
			this.chBThickness.Name = "chBThickness";
			this.chBThickness.Size = new System.Drawing.Size(723, 28);
			this.chBThickness.TabIndex = 27;
			this.chBThickness.Text = "kodyunaut";
			this.chBThickness.UseVisualStyleBackColor = true;
			this.chBThickness.CheckedChanged += new System.EventHandler(this.checkBoxGutter_CheckedChanget);
			// 
			// chBNotes
			// 
			this.chBNotes.AutoSize = true;
			this.TLP_Table.SetColumnSpan(this.chBNotes, 3);
			this.chBNotes.Dock = System.Windows.Forms.DockStyle.Right;
			this.helpProvider.SetHelpDescription(this.chBNotes, "");
			this.helpProvider.SetHelpLink(this.chBNotes, "vk_protection");
			this.helpProvider.SetHelpTitle(this.chBNotes, "");
			this.chBNotes.Location = new System.Drawing.Point(406, 318);
			this.chBNotes.Name = "chBNotes";
			this.chBNotes.Size = new System.Drawing.Size(289, 28);
			this.chBNotes.TabIndex = 28;
			this.chBNotes.Text = "vk_protection";
			this.chBNotes.UseVisualStyleBackColor = true;
			this.chBNotes.CheckedChanged += new System.EventHandler(this.RTisRoad_CheckedChangeb);
			// 
			// helpProvider
			// 
			this.helpProvider.BasePath = "";
			// 
			// UserControlParap
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this.TLP_Table);
			this.helpProvider.SetHelpDescription(this, "");
			this.helpProvider.SetHelpLink(this, "");
			this.helpProvider.SetHelpTitle(this, "");
			this.Name = "UserControlParap";
			this.Size = new System.Drawing.Size(729, 486);
			this.GroupBoxGeneral.ResumeLayout(false);
			this.TLP_XYRoadCenter.ResumeLayout(false);
			this.TLP_XYRoadCenter.PerformLayout();
			this.GroupBoxNotes.ResumeLayout(false);
			this.TLP_NotesGroup.ResumeLayout(false);
			this.TLP_NotesGroup.PerformLayout();
			this.GroupBoxArrangement.ResumeLayout(false);
			this.TLP_GroupBoxArrangement.ResumeLayout(false);
			this.TLP_GroupBoxArrangement.PerformLayout();
			this.GroupBuilding.ResumeLayout(false);
			this.TLP_DrainageGroupBox.ResumeLayout(false);
			this.TLP_DrainageGroupBox.PerformLayout();
			this.TLP_Table.ResumeLayout(false);
			this.TLP_Table.PerformLayout();
			this.ResumeLayout(false);
		}
#endregion
	}
}
