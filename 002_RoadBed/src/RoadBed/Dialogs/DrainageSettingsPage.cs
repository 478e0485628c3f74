/*
 * Edits drainage, retaining-wall and slope-screen settings stored as named values on the
 * GeneralCalculation reached from the page's CalculationSolution document. DoInit reads each key
 * into the checkboxes, text boxes and the crossing-type combo box. It then clears the modified
 * flag and calls DoSmoll, so the enabled and read-only states match the loaded values. DoCommit
 * runs the other way: it packs checkboxes into DrainageType and ArrangementsType flag sets, stores
 * numbers that convert, removes keys whose text does not convert, and invalidates the document
 * once at the end. Every change handler sets the shared m_ObjHasModified flag, and the three
 * drainage checkboxes and the irrigation checkbox also rerun DoSmoll. A key string must be spelled
 * the same in DoInit and DoCommit for its value to round-trip.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CalculationSolutions;
using LayerSolver;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.General;
using Forms;
using Bootstrap;
using fq;

namespace RoadBed.Dialogs
{
	/// <summary>
	/// Property page built on ManagedForm. It overrides the protected hooks DoInit, DoCommit,
	/// DoGetModified and DoSetModified, and adds its own layout, gating and change tracking. Both
	/// constructors end with InitializeComponent, and it must run before any hook, because every
	/// hook touches the controls it creates.
	/// </summary>
	internal class DrainageSettingsPage : ManagedForm
	{
		#region  初始化

		/// <summary>
		/// Constructor taking a CalculationSolution, which goes to the ManagedForm base. DoInit and
		/// DoCommit later read the document through GetDocument and act only when it is a
		/// CalculationSolution.
		/// </summary>
		public DrainageSettingsPage (CalculationSolution _PropertyDestination)
			: base (_PropertyDestination)
		{
			// TypeInitializer.Trigger is called before any control is built; the other constructor
			// does not make this call.
			TypeInitializer.Trigger ();
			m_ObjHasModified = false;  // Форма не обработана
			m_IContainer = null;

			// Builds the controls and attaches their handlers; from here on, any change to a
			// control's Checked, Text or SelectedIndex reaches the handlers in this class.
			this.InitializeComponent ();  // Инициализация
		}

		#endregion














		#region  свойства

		/// <summary>
		/// Writes every control's state back into the calculation and returns true. Checkbox groups
		/// become flag enums, numeric boxes become doubles or removed keys, and the combo index
		/// becomes a CrossRoadType.
		/// </summary>
		protected override bool DoCommit ()
		{
			// The as-cast gives null when the document is not a CalculationSolution; then nothing
			// is written, and the method still returns true.
			CalculationSolution curObj = this.GetDocument () as CalculationSolution;
			if (curObj != null)
			{
				// The calculation returned here holds every key of this page; when it is null the
				// whole commit is skipped, including the Invalidate call.
				GeneralCalculation cal = PavementUtilities.GetGeneralCalculation (curObj);
				if (cal != null)
				{
					// Дренажные проходы
					DrainageType draintype = 0; ;

					// The flag set starts at zero, and each checked drainage box ORs in one bit:
					// m_cBoxSoedinit gives IRRIGATION, m_cBoxNad gives PRAVOBREG and m_cBoxCycl
					// gives CYCLE. With Soedinit and Cycl checked, the stored value is IRRIGATION
					// | CYCLE, and DoInit later tests each bit on its own to restore the same
					// three boxes.
					if (m_cBoxSoedinit.Checked)
						draintype |= DrainageType.IRRIGATION;

					if (m_cBoxNad.Checked)
						draintype |= DrainageType.PRAVOBREG;

					if (m_cBoxCycl.Checked)
						draintype |= DrainageType.CYCLE;



					// Both values are written on every commit, even when DoSmoll has disabled
					// m_cBoxIrrigation, so its last Checked state is kept. A Drainage value of
					// zero is still stored, and DoInit reads it back as three unchecked boxes.
					cal.AppendValue ("IsIrrigationSystem", m_cBoxIrrigation.Checked);
					cal.AppendValue ("Drainage", draintype);

					// One variable serves every numeric field; each TryStrToFloat call overwrites
					// it through the out parameter, so no value carries over from one field to the
					// next.
					double myfVal;

					// Every numeric field follows the same pattern: text that converts is stored
					// under its key, and text that does not convert removes the key. Clearing
					// m_tBoxKotPravNas therefore deletes FramedgeELevation, and DoInit later shows
					// an empty box. Read-only boxes are still parsed here, so text left in a box
					// that DoSmoll locked is committed too.
					if (ValueConverter.TryStrToFloat (m_tBoxKotPravNas.Text, out myfVal))
					{
						cal.AppendValue ("FramedgeELevation", myfVal);
					}
					else
					{
						// The key is removed rather than left alone; otherwise an old elevation
						// would stay in the calculation after the user erased it.
						cal.RemoveValue ("FramedgeELevation");
					}


					// Key spelling, including the mixed case, must match the read in DoInit
					// exactly; LeftframedgeELevation pairs with m_tBoxKotLevNas.
					if (ValueConverter.TryStrToFloat (m_tBoxKotLevNas.Text, out myfVal))
					{
						cal.AppendValue ("LeftframedgeELevation", myfVal);
					}
					else
					{
						cal.RemoveValue ("LeftframedgeELevation");
					}

					// EmbankmentELevation and LeftEmbankmentELevation come from the two boxes in
					// the marks group, right first, then left.
					if (ValueConverter.TryStrToFloat (m_tBoxOtkKotPravNamp.Text, out myfVal))
					{
						cal.AppendValue ("EmbankmentELevation", myfVal);
					}
					else
					{
						cal.RemoveValue ("EmbankmentELevation");
					}


					if (ValueConverter.TryStrToFloat (m_tBoxOtkKotLevNamp.Text, out myfVal))
					{
						cal.AppendValue ("LeftEmbankmentELevation", myfVal);
					}
					else
					{
						cal.RemoveValue ("LeftEmbankmentELevation");
					}




					// Количество и местоположение подпорных стенок
					ArrangementsType countwal = 0;

					// The wall boxes map one-to-one to bits: m_cBoxOdnaNadPrav to Small_Wall_01,
					// m_cBoxOdnaNadLev to Small_Wall_02, m_CheckBoxPervayaStenkaKusok to
					// Small_Wall_03 and m_checkBox4_5 to Small_Wall_04. Checked states are read
					// even from boxes DoSmoll disabled, so a disabled but checked wall box still
					// sets its bit.
					if (m_cBoxOdnaNadPrav.Checked)
						countwal |= ArrangementsType.Small_Wall_01;

					if (m_cBoxOdnaNadLev.Checked)
						countwal |= ArrangementsType.Small_Wall_02;

					if (m_CheckBoxPervayaStenkaKusok.Checked)
						countwal |= ArrangementsType.Small_Wall_03;

					if (m_checkBox4_5.Checked)
						countwal |= ArrangementsType.Small_Wall_04;

					// CountWall is written even when no box is checked; the stored zero makes
					// DoInit uncheck all four boxes, the same result as a missing key.
					cal.AppendValue ("CountWall", countwal);

					// m_tbox4_5 feeds AWALLWIDTH and m_tBoxDlinaStenki feeds LENGTHWALL; both
					// follow the remove-on-failure rule.
					if (ValueConverter.TryStrToFloat (m_tbox4_5.Text, out myfVal))
					{
						cal.AppendValue ("AWALLWIDTH", myfVal);
					}
					else
					{
						cal.RemoveValue ("AWALLWIDTH");
					}

					if (ValueConverter.TryStrToFloat (m_tBoxDlinaStenki.Text, out myfVal))
					{
						cal.AppendValue ("LENGTHWALL", myfVal);
					}
					else
					{
						cal.RemoveValue ("LENGTHWALL");
					}


					// The explication box is parsed as a number like the other boxes and stored
					// under REPRESENT.
					if (ValueConverter.TryStrToFloat (m_tBoxExplication.Text, out myfVal))
					{
						cal.AppendValue ("REPRESENT", myfVal);
					}
					else
					{
						cal.RemoveValue ("REPRESENT");
					}



					// SelectedIndex is -1 when nothing is chosen, and that removes CROWSTYPE.
					// Otherwise the index is cast straight to CrossRoadType: choosing the second
					// item, index 1, stores (CrossRoadType)1. The item order in the combo box
					// therefore fixes the stored enum values.
					if (m_comboBoxViewCrossroad.SelectedIndex >= 0)
					{
						cal.AppendValue ("CROWSTYPE", (RoadBed.Calculations.General.CrossRoadType)m_comboBoxViewCrossroad.SelectedIndex);
					}
					else
					{
						cal.RemoveValue ("CROWSTYPE");
					}

					// DIAMETER comes from m_tboxDlinaPudeliOrDiametrTrubU, and CROWWIDTH, just
					// below, from m_tboxWidthDorogi.
					if (ValueConverter.TryStrToFloat (m_tboxDlinaPudeliOrDiametrTrubU.Text, out myfVal))
					{
						cal.AppendValue ("DIAMETER", myfVal);
					}
					else
					{
						cal.RemoveValue ("DIAMETER");
					}

					if (ValueConverter.TryStrToFloat (m_tboxWidthDorogi.Text, out myfVal))
					{
						cal.AppendValue ("CROWWIDTH", myfVal);
					}
					else
					{
						cal.RemoveValue ("CROWWIDTH");
					}


					// The two slope-screen boxes go to EPUR_kryl and EPUR_kryl2; m_tBoxepur_kryl1
					// maps to the key without a numeric suffix.
					if (ValueConverter.TryStrToFloat (m_tBoxepur_kryl1.Text, out myfVal))
					{
						cal.AppendValue ("EPUR_kryl", myfVal);
					}
					else
					{
						cal.RemoveValue ("EPUR_kryl");
					}

					if (ValueConverter.TryStrToFloat (m_tBoxepur_kryl2.Text, out myfVal))
					{
						cal.AppendValue ("EPUR_kryl2", myfVal);
					}
					else
					{
						cal.RemoveValue ("EPUR_kryl2");
					}

					// Invalidate is called once, after every key has been appended or removed, and
					// only when a calculation was found.
					curObj.Invalidate ();
				}
			}

			// Returns true on every path, including when no document or calculation was found.
			return true;
		}

		/// <summary>
		/// Fills the controls from the stored values, then sets the gating. Each missing key clears
		/// its control, so text from an earlier load does not stay on screen. Setting Checked, Text
		/// or SelectedIndex here can fire the change handlers, which set m_ObjHasModified and may
		/// rerun DoSmoll; the flag is reset at the end for that reason.
		/// </summary>
		protected override void DoInit ()
		{
			// When the document is not a CalculationSolution or no calculation is found, the
			// controls keep what they held, but the flag is still cleared and DoSmoll still runs.
			CalculationSolution curObj = this.GetDocument () as CalculationSolution;
			if (curObj != null)
			{
				GeneralCalculation cal = PavementUtilities.GetGeneralCalculation (curObj);

				if (cal != null)
				{
					// дренажные проходы
					DrainageType draintype;
					// Each box shows whether its bit is set. A stored IRRIGATION | CYCLE checks
					// m_cBoxSoedinit and m_cBoxCycl and unchecks m_cBoxNad.
					if (cal.TryGetValue ("Drainage", out draintype))
					{
						m_cBoxNad.Checked = (draintype & DrainageType.PRAVOBREG) == DrainageType.PRAVOBREG;
						m_cBoxSoedinit.Checked = (draintype & DrainageType.IRRIGATION) == DrainageType.IRRIGATION;
						m_cBoxCycl.Checked = (draintype & DrainageType.CYCLE) == DrainageType.CYCLE;

						bool myboolVal;
						// IsIrrigationSystem is read only inside this branch, so when Drainage is
						// missing the irrigation box is cleared even if IsIrrigationSystem is
						// stored. DoCommit writes both keys together, so a calculation committed
						// from this page has both.
						if (cal.TryGetValue ("IsIrrigationSystem", out myboolVal))
						{
							m_cBoxIrrigation.Checked = myboolVal;
						}
						else
						{
							m_cBoxIrrigation.Checked = false;
						}
					}
					else
					{
						// A missing Drainage value unchecks all three drainage boxes and the
						// irrigation box, which leaves DoSmoll with nothing unlocked except
						// m_checkBox4_5.
						m_cBoxNad.Checked = false;
						m_cBoxSoedinit.Checked = false;
						m_cBoxCycl.Checked = false;
						m_cBoxIrrigation.Checked = false;
					}


					// кот прав
					double myfVal;
					// Stored numbers are shown through ValueConverter.FloatToStr, the counterpart
					// of the TryStrToFloat parse in DoCommit; a missing key leaves the box empty.
					if (cal.TryGetValue ("FramedgeELevation", out myfVal))
					{
						m_tBoxKotPravNas.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxKotPravNas.Text = string.Empty;
					}

					// кот лев
					if (cal.TryGetValue ("LeftframedgeELevation", out myfVal))
					{
						m_tBoxKotLevNas.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxKotLevNas.Text = string.Empty;
					}

					// кот прав намп
					if (cal.TryGetValue ("EmbankmentELevation", out myfVal))
					{
						m_tBoxOtkKotPravNamp.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxOtkKotPravNamp.Text = string.Empty;
					}

					// кот лев намп
					if (cal.TryGetValue ("LeftEmbankmentELevation", out myfVal))
					{
						m_tBoxOtkKotLevNamp.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxOtkKotLevNamp.Text = string.Empty;
					}

					// подпорные стенки
					ArrangementsType m;
					// The same bit tests as for drainage: a stored Small_Wall_01 | Small_Wall_04
					// checks m_cBoxOdnaNadPrav and m_checkBox4_5 and unchecks the other two.
					if (cal.TryGetValue ("CountWall", out m))
					{
						m_cBoxOdnaNadPrav.Checked = (m & ArrangementsType.Small_Wall_01) == ArrangementsType.Small_Wall_01;
						m_cBoxOdnaNadLev.Checked = (m & ArrangementsType.Small_Wall_02) == ArrangementsType.Small_Wall_02;
						m_CheckBoxPervayaStenkaKusok.Checked = (m & ArrangementsType.Small_Wall_03) == ArrangementsType.Small_Wall_03;
						m_checkBox4_5.Checked = (m & ArrangementsType.Small_Wall_04) == ArrangementsType.Small_Wall_04;
					}
					else
					{
						// A missing CountWall unchecks all four wall boxes.
						m_cBoxOdnaNadPrav.Checked = false;
						m_cBoxOdnaNadLev.Checked = false;
						m_CheckBoxPervayaStenkaKusok.Checked = false;
						m_checkBox4_5.Checked = false;
					}

					// AWALLWIDTH, LENGTHWALL and REPRESENT restore the three numeric boxes in the
					// middle rows of the main grid.
					if (cal.TryGetValue ("AWALLWIDTH", out myfVal))
					{
						m_tbox4_5.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tbox4_5.Text = string.Empty;
					}

					if (cal.TryGetValue ("LENGTHWALL", out myfVal))
					{
						m_tBoxDlinaStenki.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxDlinaStenki.Text = string.Empty;
					}

					if (cal.TryGetValue ("REPRESENT", out myfVal))
					{
						m_tBoxExplication.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxExplication.Text = string.Empty;
					}





					CrossRoadType myRoadType;
					if (cal.TryGetValue ("CROWSTYPE", out myRoadType))
					{
						// The stored value becomes the item index directly, so it must be 0 or 1
						// to match the two items; ComboBox throws ArgumentOutOfRangeException for
						// any index outside -1 to Items.Count - 1.
						m_comboBoxViewCrossroad.SelectedIndex = (int)myRoadType;
					}
					else
					{
						// -1 clears the selection, which matches the removed key that DoCommit
						// leaves when nothing was chosen.
						m_comboBoxViewCrossroad.SelectedIndex = -1;
					}

					// DIAMETER, CROWWIDTH and the two EPUR values restore the remaining boxes,
					// each left empty when its key is missing.
					if (cal.TryGetValue ("DIAMETER", out myfVal))
					{
						m_tboxDlinaPudeliOrDiametrTrubU.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tboxDlinaPudeliOrDiametrTrubU.Text = string.Empty;
					}

					if (cal.TryGetValue ("CROWWIDTH", out myfVal))
					{
						m_tboxWidthDorogi.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tboxWidthDorogi.Text = string.Empty;
					}


					if (cal.TryGetValue ("EPUR_kryl", out myfVal))
					{
						m_tBoxepur_kryl1.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxepur_kryl1.Text = string.Empty;
					}

					if (cal.TryGetValue ("EPUR_kryl2", out myfVal))
					{
						m_tBoxepur_kryl2.Text = ValueConverter.FloatToStr (myfVal);
					}
					else
					{
						m_tBoxepur_kryl2.Text = string.Empty;
					}
				}
			}

			// The property sets above may have fired the change handlers and set the flag; without
			// this reset, a freshly loaded page would report itself as modified.
			m_ObjHasModified = false;

			// Runs after loading so the gating matches the loaded check states. CheckedChanged
			// fires only when a value actually changes, so the handlers alone cannot be relied on
			// to call DoSmoll.
			DoSmoll ();
		}

		/// <summary>
		/// Reports a change when any handler set the flag. Only when the flag is false does it ask
		/// ManagedForm.HasModifiedTextBoxes about this page; the ternary equals m_ObjHasModified ||
		/// HasModifiedTextBoxes(this).
		/// </summary>
		protected override bool DoGetModified ()
		{
			return (m_ObjHasModified ? true : ManagedForm.HasModifiedTextBoxes (this));
		}

		/// <summary>
		/// The base handles its part first, ManagedForm.ClearModifiedFlags then resets the text-box
		/// side for this page, and the local flag takes the given value last. After
		/// DoSetModified(true), DoGetModified returns true from the flag alone; after
		/// DoSetModified(false), it depends on the text-box check.
		/// </summary>
		protected override void DoSetModified (bool value)
		{
			base.DoSetModified (value);
			ManagedForm.ClearModifiedFlags (this);
			m_ObjHasModified = value;
		}

		#endregion













		#region обраотка событий

		/// <summary>
		/// Shared Click handler for every "(?)" ClickableLabel on the page. The sender is the
		/// clicked label, the same component that InitializeComponent registered with
		/// m_smallhelpProvider through SetHelpLink. These labels are added to layout panels as
		/// controls, so the cast to Component holds for them.
		/// </summary>
		private void button1_Click (object sender, EventArgs e)
		{
			m_smallhelpProvider.OpenHelpLink ((Component)sender);
		}

		/// <summary>
		/// Derives enabled and read-only states from the drainage and irrigation checkboxes. Text
		/// boxes are made read-only rather than disabled, so their text stays visible and DoCommit
		/// still parses it. Each label's Enabled value is set first and then read back to decide
		/// its box's ReadOnly, which keeps label and box in step. Example: with only m_cBoxNad
		/// checked, the central-edge mark and the explication box stay editable, the other number
		/// boxes become read-only, the first three wall boxes and the crossing combo are disabled,
		/// and the irrigation part is locked.
		/// </summary>
		private void DoSmoll ()
		{
			// The central-edge mark is editable when any of the three drainage kinds is chosen.
			// Because m_label156.Enabled is read back, a disabled parent also locks the box:
			// WinForms reports Enabled as false for a child of a disabled control.
			this.m_label156.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxNad.Checked || this.m_cBoxCycl.Checked);
			this.m_tBoxKotPravNas.ReadOnly = !m_label156.Enabled;

			// The left mark needs connecting or cyclic drainage; m_cBoxNad alone does not unlock
			// it.
			this.m_label155.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxCycl.Checked);
			this.m_tBoxKotLevNas.ReadOnly = !m_label155.Enabled;

			// The first three wall boxes follow m_cBoxSoedinit only; DoSmoll never changes
			// m_checkBox4_5.
			this.m_cBoxOdnaNadPrav.Enabled = this.m_cBoxSoedinit.Checked;
			this.m_cBoxOdnaNadLev.Enabled = this.m_cBoxSoedinit.Checked;
			this.m_CheckBoxPervayaStenkaKusok.Enabled = this.m_cBoxSoedinit.Checked;

			// The two marks in the marks group, the wall width, the wall length and the pipe
			// diameter all share one condition: connecting or cyclic drainage.
			this.m_label114.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxCycl.Checked);
			this.m_tBoxOtkKotPravNamp.ReadOnly = !m_label114.Enabled;

			this.m_label115.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxCycl.Checked);
			this.m_tBoxOtkKotLevNamp.ReadOnly = !m_label115.Enabled;

			this.m_label141.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxCycl.Checked);
			this.m_tbox4_5.ReadOnly = !m_label141.Enabled;

			this.m_labelLENGTHWALL.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxCycl.Checked);
			this.m_tBoxDlinaStenki.ReadOnly = !m_labelLENGTHWALL.Enabled;

			// Explication uses the same three-way condition as the central-edge mark.
			this.m_labelExplication.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxNad.Checked || this.m_cBoxCycl.Checked);
			this.m_tBoxExplication.ReadOnly = !m_labelExplication.Enabled;

			// The crossing-type label and combo depend on m_cBoxSoedinit alone. Disabling the
			// combo keeps its selection, and DoCommit still stores it.
			this.m_labelRoadType.Enabled = this.m_cBoxSoedinit.Checked;
			this.m_comboBoxViewCrossroad.Enabled = this.m_cBoxSoedinit.Checked;

			this.m_labelOtkrKoridor.Enabled = (this.m_cBoxSoedinit.Checked || this.m_cBoxCycl.Checked);
			this.m_tboxDlinaPudeliOrDiametrTrubU.ReadOnly = !m_labelOtkrKoridor.Enabled;

			// mem is true when cyclic drainage is off. The irrigation checkbox and the three
			// fields in the slope-screen group depend first on cyclic drainage and then on the
			// irrigation box.
			bool mem = !this.m_cBoxCycl.Checked;

			// With cyclic drainage on, the irrigation box becomes usable and the three
			// slope-screen fields follow its Checked state. Checking it fires r_TextChanged, which
			// reruns DoSmoll and unlocks those fields.
			if (!mem)
			{
				this.m_cBoxIrrigation.Enabled = true;

				this.m_labelWidthDorogi.Enabled = this.m_cBoxIrrigation.Checked;
				this.m_tboxWidthDorogi.ReadOnly = !m_labelWidthDorogi.Enabled;

				this.m_labelEPUR_kryl2.Enabled = this.m_cBoxIrrigation.Checked;
				this.m_tBoxepur_kryl2.ReadOnly = !m_labelEPUR_kryl2.Enabled;

				this.m_labelEPUR_kryl.Enabled = this.m_cBoxIrrigation.Checked;
				this.m_tBoxepur_kryl1.ReadOnly = !m_labelEPUR_kryl.Enabled;
			}
			else
			{
				// With cyclic drainage off, this whole chain is locked. m_cBoxIrrigation keeps its
				// Checked value, though, and DoCommit still writes it as IsIrrigationSystem.
				this.m_cBoxIrrigation.Enabled = false;

				this.m_labelWidthDorogi.Enabled = false;
				this.m_tboxWidthDorogi.ReadOnly = true;

				this.m_labelEPUR_kryl2.Enabled = false;
				this.m_tBoxepur_kryl2.ReadOnly = true;

				this.m_labelEPUR_kryl.Enabled = false;
				this.m_tBoxepur_kryl1.ReadOnly = true;
			}
		}

		/// <summary>
		/// Handler for the three drainage boxes and the irrigation box. It marks the page as
		/// changed and reruns DoSmoll, because these four boxes drive the gating.
		/// </summary>
		private void r_TextChanged (object sender, EventArgs e)
		{
			m_ObjHasModified = true;

			DoSmoll ();
		}

		/// <summary>
		/// TextChanged handler for every numeric text box; it only marks the page as changed, since
		/// text never affects gating.
		/// </summary>
		private void m_TextChanged (object sender, EventArgs e)
		{
			m_ObjHasModified = true;
		}

		/// <summary>
		/// The wall boxes and the combo box use this handler and the ones below it. They only set
		/// the flag, because none of those controls feeds DoSmoll.
		/// </summary>
		private void m_checkedChangedPraviy (object sender, EventArgs e)
		{
			m_ObjHasModified = true;
		}

		private void m_checkedChangedLevi (object sender, EventArgs e)
		{
			m_ObjHasModified = true;
		}

		private void m_checkedChangedObnov_4_5 (object sender, EventArgs e)
		{
			m_ObjHasModified = true;
		}

		private void m_checkedChangedObnov_4_6 (object sender, EventArgs e)
		{
			m_ObjHasModified = true;
		}

		private void m_SelectedIndexChanged (object sender, EventArgs e)
		{
			m_ObjHasModified = true;
		}

		#endregion














		#region  Служебные методы

		/// <summary>
		/// Disposes m_IContainer only during an explicit Dispose and only when it is set, then
		/// hands over to the base Dispose.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (m_IContainer != null))
				this.m_IContainer.Dispose ();

			base.Dispose (disposing);
		}

		// Constructor the editors call (no file held it).
		public DrainageSettingsPage(Documents.CalculationDocument document)
			: base(document)
		{
			// This overload takes a Documents.CalculationDocument. It does not call
			// TypeInitializer.Trigger, and it leaves m_ObjHasModified at its default of false.
			m_IContainer = null;
			InitializeComponent();
		}

		/// <summary>
		/// Builds the controls, the layout grids, the help registrations and the event wiring. The
		/// page is one eight-column, nine-row TableLayoutPanel, tableLayoutPanel2, which holds four
		/// group boxes with their own inner tables plus loose rows of labels, boxes and "(?)" help
		/// labels. The handlers attached here are what route later changes, from DoInit or from the
		/// user, into m_ObjHasModified and DoSmoll.
		/// </summary>
		private void InitializeComponent ()
		{
			// Every control is created before any is configured, so the SetColumnSpan and
			// Controls.Add calls below can refer to containers and children in any order.
			this.m_groupEpuur = new System.Windows.Forms.GroupBox();
			this.tableLayoutEpuur = new System.Windows.Forms.TableLayoutPanel();
			this.m_tboxWidthDorogi = new System.Windows.Forms.TextBox();
			this.m_tBoxepur_kryl2 = new System.Windows.Forms.TextBox();
			this.m_labelWidthDorogi = new System.Windows.Forms.Label();
			this.m_labelEPUR_kryl2 = new System.Windows.Forms.Label();
			this.m_labelEPUR_kryl = new System.Windows.Forms.Label();
			this.m_tBoxepur_kryl1 = new System.Windows.Forms.TextBox();
			this.m_labelHelpWidthDorogi = new ClickableLabel();
			this.m_labelHelpEpurKryl = new ClickableLabel();
			this.m_labelHelpEpurKryl2 = new ClickableLabel();
			this.m_tboxDlinaPudeliOrDiametrTrubU = new System.Windows.Forms.TextBox();
			this.m_labelOtkrKoridor = new System.Windows.Forms.Label();
			this.m_comboBoxViewCrossroad = new System.Windows.Forms.ComboBox();
			this.m_labelRoadType = new System.Windows.Forms.Label();
			this.m_tBoxExplication = new System.Windows.Forms.TextBox();
			this.m_labelExplication = new System.Windows.Forms.Label();
			this.m_tBoxDlinaStenki = new System.Windows.Forms.TextBox();
			this.m_labelLENGTHWALL = new System.Windows.Forms.Label();
			this.m_tbox4_5 = new System.Windows.Forms.TextBox();
			this.m_label141 = new System.Windows.Forms.Label();
			this.m_groupDopusk = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1_3 = new System.Windows.Forms.TableLayoutPanel();
			this.m_label114 = new System.Windows.Forms.Label();
			this.m_label115 = new System.Windows.Forms.Label();
			this.m_tBoxOtkKotLevNamp = new System.Windows.Forms.TextBox();
			this.m_tBoxOtkKotPravNamp = new System.Windows.Forms.TextBox();
			this.m_label160 = new ClickableLabel();
			this.m_labelSoedin = new ClickableLabel();
			this.m_groupNasip = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel1_2 = new System.Windows.Forms.TableLayoutPanel();
			this.m_labelStenki = new ClickableLabel();
			this.m_CheckBoxPervayaStenkaKusok = new System.Windows.Forms.CheckBox();
			this.m_cBoxOdnaNadPrav = new System.Windows.Forms.CheckBox();
			this.m_cBoxOdnaNadLev = new System.Windows.Forms.CheckBox();
			this.m_label157 = new ClickableLabel();
			this.m_label158 = new ClickableLabel();
			this.m_tBoxKotLevNas = new System.Windows.Forms.TextBox();
			this.m_label155 = new System.Windows.Forms.Label();
			this.m_tBoxKotPravNas = new System.Windows.Forms.TextBox();
			this.m_label156 = new System.Windows.Forms.Label();
			this.m_groupDrainage = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanelDrainage = new System.Windows.Forms.TableLayoutPanel();
			this.m_cBoxSoedinit = new System.Windows.Forms.CheckBox();
			this.m_cBoxCycl = new System.Windows.Forms.CheckBox();
			this.m_cBoxNad = new System.Windows.Forms.CheckBox();
			this.m_label121 = new ClickableLabel();
			this.m_labelmAv = new ClickableLabel();
			this.m_label159 = new ClickableLabel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.m_label22 = new ClickableLabel();
			this.m_label171 = new ClickableLabel();
			this.m_labelHelpKotLevNas = new ClickableLabel();
			this.m_labelHelp4_5 = new ClickableLabel();
			this.m_labelHelpDlinaStenki = new ClickableLabel();
			this.m_labelHelpExplication = new ClickableLabel();
			this.m_labelHelpViewCrossroad = new ClickableLabel();
			this.m_labelHelpDiametr = new ClickableLabel();
			this.m_cBoxIrrigation = new System.Windows.Forms.CheckBox();
			this.m_checkBox4_5 = new System.Windows.Forms.CheckBox();
			// m_smallhelpProvider must exist before the SetHelpDescription, SetHelpLink and
			// SetHelpTitle calls made for each control below.
			this.m_smallhelpProvider = new HelpTooltips.HelpProvider();
			// Layout is suspended on every container and on the page itself while properties are
			// set, and resumed at the end of this method. The many changes then cause one layout
			// pass rather than one per property.
			this.m_groupEpuur.SuspendLayout();
			this.tableLayoutEpuur.SuspendLayout();
			this.m_groupDopusk.SuspendLayout();
			this.tableLayoutPanel1_3.SuspendLayout();
			this.m_groupNasip.SuspendLayout();
			this.tableLayoutPanel1_2.SuspendLayout();
			this.m_groupDrainage.SuspendLayout();
			this.tableLayoutPanelDrainage.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_groupEpuur
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.m_groupEpuur, 8);
			// The slope-screen group spans all eight columns of the main grid and holds
			// tableLayoutEpuur.
			this.m_groupEpuur.Controls.Add(this.tableLayoutEpuur);
			this.m_groupEpuur.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_groupEpuur, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_groupEpuur, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_groupEpuur, "");
			// Location and Size values are the designer's snapshot; inside a TableLayoutPanel, the
			// cell, the span and Dock decide the final bounds.
			this.m_groupEpuur.Location = new System.Drawing.Point(3, 387);
			this.m_groupEpuur.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupEpuur.Name = "m_groupEpuur";
			this.m_groupEpuur.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupEpuur.Size = new System.Drawing.Size(723, 84);
			this.m_groupEpuur.TabIndex = 19;
			this.m_groupEpuur.TabStop = false;
			this.m_groupEpuur.Text = " Экран укоса ";
			// 
			// tableLayoutEpuur
			// 
			this.tableLayoutEpuur.ColumnCount = 6;
			// Two label, box and help triples sit side by side: 32.65306 + 17.34694 = 50 percent
			// per triple, 100 for both, while each help column sizes itself to its "(?)" label.
			this.tableLayoutEpuur.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306F));
			this.tableLayoutEpuur.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694F));
			this.tableLayoutEpuur.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutEpuur.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.65306F));
			this.tableLayoutEpuur.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.34694F));
			this.tableLayoutEpuur.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			// Controls.Add takes the column, then the row. Row 0 holds the m_tboxWidthDorogi
			// triple in columns 0 to 2 and the EPUR_kryl triple in columns 3 to 5; row 1 holds
			// only the EPUR_kryl2 triple in columns 0 to 2.
			this.tableLayoutEpuur.Controls.Add(this.m_tboxWidthDorogi, 1, 0);
			this.tableLayoutEpuur.Controls.Add(this.m_tBoxepur_kryl2, 1, 1);
			this.tableLayoutEpuur.Controls.Add(this.m_labelWidthDorogi, 0, 0);
			this.tableLayoutEpuur.Controls.Add(this.m_labelEPUR_kryl2, 0, 1);
			this.tableLayoutEpuur.Controls.Add(this.m_labelEPUR_kryl, 3, 0);
			this.tableLayoutEpuur.Controls.Add(this.m_tBoxepur_kryl1, 4, 0);
			this.tableLayoutEpuur.Controls.Add(this.m_labelHelpWidthDorogi, 2, 0);
			this.tableLayoutEpuur.Controls.Add(this.m_labelHelpEpurKryl, 5, 0);
			this.tableLayoutEpuur.Controls.Add(this.m_labelHelpEpurKryl2, 2, 1);
			this.tableLayoutEpuur.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.tableLayoutEpuur, "");
			this.m_smallhelpProvider.SetHelpLink(this.tableLayoutEpuur, "");
			this.m_smallhelpProvider.SetHelpTitle(this.tableLayoutEpuur, "");
			this.tableLayoutEpuur.Location = new System.Drawing.Point(3, 20);
			this.tableLayoutEpuur.Name = "tableLayoutEpuur";
			this.tableLayoutEpuur.RowCount = 2;
			// Two rows of 50 percent each share the group's height.
			this.tableLayoutEpuur.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutEpuur.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutEpuur.Size = new System.Drawing.Size(717, 60);
			this.tableLayoutEpuur.TabIndex = 6;
			// 
			// m_tboxWidthDorogi
			// 
			this.m_tboxWidthDorogi.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tboxWidthDorogi, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tboxWidthDorogi, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tboxWidthDorogi, "");
			this.m_tboxWidthDorogi.Location = new System.Drawing.Point(218, 4);
			this.m_tboxWidthDorogi.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tboxWidthDorogi.Name = "m_tboxWidthDorogi";
			this.m_tboxWidthDorogi.Size = new System.Drawing.Size(108, 23);
			this.m_tboxWidthDorogi.TabIndex = 1;
			// Every numeric text box wires TextChanged to m_TextChanged, so typing sets the flag
			// but does not rerun DoSmoll.
			this.m_tboxWidthDorogi.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_tBoxepur_kryl2
			// 
			this.m_tBoxepur_kryl2.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxepur_kryl2, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxepur_kryl2, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxepur_kryl2, "");
			this.m_tBoxepur_kryl2.Location = new System.Drawing.Point(218, 34);
			this.m_tBoxepur_kryl2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxepur_kryl2.Name = "m_tBoxepur_kryl2";
			this.m_tBoxepur_kryl2.Size = new System.Drawing.Size(108, 23);
			this.m_tBoxepur_kryl2.TabIndex = 5;
			this.m_tBoxepur_kryl2.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_labelWidthDorogi
			// 
			this.m_labelWidthDorogi.AutoSize = true;
			this.m_labelWidthDorogi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelWidthDorogi, "");
			// The plain label and its "(?)" companion get the same link text; only the "(?)" label
			// has a Click handler.
			this.m_smallhelpProvider.SetHelpLink(this.m_labelWidthDorogi, "Пересечения: ширина междорожья, м:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelWidthDorogi, "");
			this.m_labelWidthDorogi.Location = new System.Drawing.Point(3, 0);
			this.m_labelWidthDorogi.Name = "m_labelWidthDorogi";
			this.m_labelWidthDorogi.Size = new System.Drawing.Size(209, 30);
			this.m_labelWidthDorogi.TabIndex = 0;
			this.m_labelWidthDorogi.Text = "Трубопроводы: ширина пролета, м:";
			this.m_labelWidthDorogi.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelEPUR_kryl2
			// 
			this.m_labelEPUR_kryl2.AutoSize = true;
			this.m_labelEPUR_kryl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelEPUR_kryl2, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelEPUR_kryl2, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelEPUR_kryl2, "");
			this.m_labelEPUR_kryl2.Location = new System.Drawing.Point(3, 30);
			this.m_labelEPUR_kryl2.Name = "m_labelEPUR_kryl2";
			this.m_labelEPUR_kryl2.Size = new System.Drawing.Size(209, 30);
			this.m_labelEPUR_kryl2.TabIndex = 4;
			this.m_labelEPUR_kryl2.Text = "Экран укоса заполнить при сужении укоса:";
			this.m_labelEPUR_kryl2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelEPUR_kryl
			// 
			this.m_labelEPUR_kryl.AutoSize = true;
			// Docked right and aligned middle-right so the label text sits against its box in
			// column 4.
			this.m_labelEPUR_kryl.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelEPUR_kryl, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelEPUR_kryl, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelEPUR_kryl, "");
			this.m_labelEPUR_kryl.Location = new System.Drawing.Point(427, 0);
			this.m_labelEPUR_kryl.Name = "m_labelEPUR_kryl";
			this.m_labelEPUR_kryl.Size = new System.Drawing.Size(143, 30);
			this.m_labelEPUR_kryl.TabIndex = 2;
			this.m_labelEPUR_kryl.Text = "Экран укоса верха:";
			this.m_labelEPUR_kryl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_tBoxepur_kryl1
			// 
			this.m_tBoxepur_kryl1.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxepur_kryl1, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxepur_kryl1, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxepur_kryl1, "");
			this.m_tBoxepur_kryl1.Location = new System.Drawing.Point(576, 4);
			this.m_tBoxepur_kryl1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxepur_kryl1.Name = "m_tBoxepur_kryl1";
			this.m_tBoxepur_kryl1.Size = new System.Drawing.Size(108, 23);
			this.m_tBoxepur_kryl1.TabIndex = 3;
			this.m_tBoxepur_kryl1.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_labelHelpWidthDorogi
			// 
			this.m_labelHelpWidthDorogi.AutoSize = true;
			this.m_labelHelpWidthDorogi.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpWidthDorogi, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpWidthDorogi, "Пересечения: ширина междорожья, м:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpWidthDorogi, "");
			this.m_labelHelpWidthDorogi.Location = new System.Drawing.Point(332, 0);
			this.m_labelHelpWidthDorogi.Name = "m_labelHelpWidthDorogi";
			this.m_labelHelpWidthDorogi.Size = new System.Drawing.Size(23, 30);
			this.m_labelHelpWidthDorogi.TabIndex = 6;
			this.m_labelHelpWidthDorogi.Text = "(?)";
			this.m_labelHelpWidthDorogi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// Clicking this "(?)" label goes to button1_Click, which passes the label to
			// OpenHelpLink.
			this.m_labelHelpWidthDorogi.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelpEpurKryl
			// 
			this.m_labelHelpEpurKryl.AutoSize = true;
			this.m_labelHelpEpurKryl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpEpurKryl, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpEpurKryl, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpEpurKryl, "");
			this.m_labelHelpEpurKryl.Location = new System.Drawing.Point(690, 0);
			this.m_labelHelpEpurKryl.Name = "m_labelHelpEpurKryl";
			this.m_labelHelpEpurKryl.Size = new System.Drawing.Size(24, 30);
			this.m_labelHelpEpurKryl.TabIndex = 7;
			this.m_labelHelpEpurKryl.Text = "(?)";
			this.m_labelHelpEpurKryl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelpEpurKryl.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelpEpurKryl2
			// 
			this.m_labelHelpEpurKryl2.AutoSize = true;
			this.m_labelHelpEpurKryl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpEpurKryl2, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpEpurKryl2, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpEpurKryl2, "");
			this.m_labelHelpEpurKryl2.Location = new System.Drawing.Point(332, 30);
			this.m_labelHelpEpurKryl2.Name = "m_labelHelpEpurKryl2";
			this.m_labelHelpEpurKryl2.Size = new System.Drawing.Size(23, 30);
			this.m_labelHelpEpurKryl2.TabIndex = 8;
			this.m_labelHelpEpurKryl2.Text = "(?)";
			this.m_labelHelpEpurKryl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelpEpurKryl2.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_tboxDlinaPudeliOrDiametrTrubU
			// 
			this.m_tboxDlinaPudeliOrDiametrTrubU.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tboxDlinaPudeliOrDiametrTrubU, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tboxDlinaPudeliOrDiametrTrubU, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tboxDlinaPudeliOrDiametrTrubU, "");
			this.m_tboxDlinaPudeliOrDiametrTrubU.Location = new System.Drawing.Point(598, 286);
			this.m_tboxDlinaPudeliOrDiametrTrubU.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tboxDlinaPudeliOrDiametrTrubU.Name = "m_tboxDlinaPudeliOrDiametrTrubU";
			this.m_tboxDlinaPudeliOrDiametrTrubU.Size = new System.Drawing.Size(97, 23);
			this.m_tboxDlinaPudeliOrDiametrTrubU.TabIndex = 16;
			this.m_tboxDlinaPudeliOrDiametrTrubU.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_labelOtkrKoridor
			// 
			this.m_labelOtkrKoridor.AutoSize = true;
			// Spanning columns 4 and 5 and docking right puts the text next to its box in column
			// 6.
			this.tableLayoutPanel2.SetColumnSpan(this.m_labelOtkrKoridor, 2);
			this.m_labelOtkrKoridor.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelOtkrKoridor, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelOtkrKoridor, "Пересечения длина пудели, диаметр труб балк., м:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelOtkrKoridor, "");
			this.m_labelOtkrKoridor.Location = new System.Drawing.Point(426, 281);
			this.m_labelOtkrKoridor.Name = "m_labelOtkrKoridor";
			this.m_labelOtkrKoridor.Size = new System.Drawing.Size(166, 34);
			this.m_labelOtkrKoridor.TabIndex = 15;
			this.m_labelOtkrKoridor.Text = "Трубопроводы: диаметр труб, м:";
			this.m_labelOtkrKoridor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_comboBoxViewCrossroad
			// 
			this.m_comboBoxViewCrossroad.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			// DropDownList only allows picking a listed item, so SelectedIndex is either -1 or a
			// valid item index.
			this.m_comboBoxViewCrossroad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboBoxViewCrossroad.FormattingEnabled = true;
			this.m_smallhelpProvider.SetHelpDescription(this.m_comboBoxViewCrossroad, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_comboBoxViewCrossroad, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_comboBoxViewCrossroad, "");
			// The item order is part of the stored meaning. DoCommit casts the index to
			// CrossRoadType, so index 0 is stored as (CrossRoadType)0 and index 1 as
			// (CrossRoadType)1; inserting or reordering items would change how stored values are
			// shown.
			this.m_comboBoxViewCrossroad.Items.AddRange(new object[] {
            "Закругленный",
            "Ж/б труба"});
			this.m_comboBoxViewCrossroad.Location = new System.Drawing.Point(225, 320);
			this.m_comboBoxViewCrossroad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_comboBoxViewCrossroad.Name = "m_comboBoxViewCrossroad";
			this.m_comboBoxViewCrossroad.Size = new System.Drawing.Size(97, 24);
			this.m_comboBoxViewCrossroad.TabIndex = 14;
			// Selection changes only set the flag; the crossing type gates nothing.
			this.m_comboBoxViewCrossroad.SelectedIndexChanged += new System.EventHandler(this.m_SelectedIndexChanged);
			// 
			// m_labelRoadType
			// 
			this.m_labelRoadType.AutoSize = true;
			this.m_labelRoadType.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelRoadType, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelRoadType, "Экран укоса верха: тип верха насыпи");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelRoadType, "");
			this.m_labelRoadType.Location = new System.Drawing.Point(3, 315);
			this.m_labelRoadType.Name = "m_labelRoadType";
			this.m_labelRoadType.Size = new System.Drawing.Size(216, 34);
			this.m_labelRoadType.TabIndex = 13;
			this.m_labelRoadType.Text = "Тип верха насыпи:";
			this.m_labelRoadType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tBoxExplication
			// 
			this.m_tBoxExplication.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxExplication, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxExplication, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxExplication, "");
			this.m_tBoxExplication.Location = new System.Drawing.Point(225, 286);
			this.m_tBoxExplication.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxExplication.Name = "m_tBoxExplication";
			this.m_tBoxExplication.Size = new System.Drawing.Size(97, 23);
			this.m_tBoxExplication.TabIndex = 12;
			this.m_tBoxExplication.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_labelExplication
			// 
			this.m_labelExplication.AutoSize = true;
			this.m_labelExplication.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelExplication, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelExplication, "Пересечения с дорогой: значения при экран укоса в виде пригрузочной бермы");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelExplication, "");
			this.m_labelExplication.Location = new System.Drawing.Point(3, 281);
			this.m_labelExplication.Name = "m_labelExplication";
			this.m_labelExplication.Size = new System.Drawing.Size(216, 34);
			this.m_labelExplication.TabIndex = 11;
			this.m_labelExplication.Text = "Значения при экран укоса в виде пригрузочной бермы:";
			this.m_labelExplication.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tBoxDlinaStenki
			// 
			this.m_tBoxDlinaStenki.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxDlinaStenki, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxDlinaStenki, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxDlinaStenki, "");
			this.m_tBoxDlinaStenki.Location = new System.Drawing.Point(598, 252);
			this.m_tBoxDlinaStenki.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxDlinaStenki.Name = "m_tBoxDlinaStenki";
			this.m_tBoxDlinaStenki.Size = new System.Drawing.Size(97, 23);
			this.m_tBoxDlinaStenki.TabIndex = 10;
			this.m_tBoxDlinaStenki.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_labelLENGTHWALL
			// 
			this.m_labelLENGTHWALL.AutoSize = true;
			// The same right-docked two-column span as the pipe label, here for the wall length
			// box in column 6.
			this.tableLayoutPanel2.SetColumnSpan(this.m_labelLENGTHWALL, 2);
			this.m_labelLENGTHWALL.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelLENGTHWALL, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelLENGTHWALL, "Ширина прикрайковой отсыпки за передней кромкой при устройстве ограждений на откосе, м:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelLENGTHWALL, "");
			this.m_labelLENGTHWALL.Location = new System.Drawing.Point(422, 247);
			this.m_labelLENGTHWALL.Name = "m_labelLENGTHWALL";
			this.m_labelLENGTHWALL.Size = new System.Drawing.Size(170, 34);
			this.m_labelLENGTHWALL.TabIndex = 9;
			this.m_labelLENGTHWALL.Text = "Создание прикрайковой отсыпки за передней кромкой при устройстве ограждений наника" +
				"х. Ширина прикрайковой отсыпки:";
			this.m_labelLENGTHWALL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tbox4_5
			// 
			this.m_tbox4_5.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tbox4_5, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tbox4_5, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tbox4_5, "");
			this.m_tbox4_5.Location = new System.Drawing.Point(225, 252);
			this.m_tbox4_5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tbox4_5.Name = "m_tbox4_5";
			this.m_tbox4_5.Size = new System.Drawing.Size(97, 23);
			this.m_tbox4_5.TabIndex = 8;
			this.m_tbox4_5.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_label141
			// 
			this.m_label141.AutoSize = true;
			this.m_label141.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label141, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label141, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label141, "");
			this.m_label141.Location = new System.Drawing.Point(3, 247);
			this.m_label141.Name = "m_label141";
			this.m_label141.Size = new System.Drawing.Size(216, 34);
			this.m_label141.TabIndex = 7;
			this.m_label141.Text = "Ширина при экране укоса среднем:";
			this.m_label141.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_groupDopusk
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.m_groupDopusk, 5);
			// The marks group spans columns 3 to 7 of row 2, beside the retaining-wall group in
			// columns 0 to 2; 3 + 5 = 8 fills the row.
			this.m_groupDopusk.Controls.Add(this.tableLayoutPanel1_3);
			this.m_groupDopusk.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_groupDopusk, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_groupDopusk, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_groupDopusk, "");
			this.m_groupDopusk.Location = new System.Drawing.Point(357, 130);
			this.m_groupDopusk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupDopusk.Name = "m_groupDopusk";
			this.m_groupDopusk.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupDopusk.Size = new System.Drawing.Size(369, 113);
			this.m_groupDopusk.TabIndex = 6;
			this.m_groupDopusk.TabStop = false;
			this.m_groupDopusk.Text = " Отметки (в относительнных координатах) ";
			// 
			// tableLayoutPanel1_3
			// 
			this.tableLayoutPanel1_3.ColumnCount = 3;
			// 62 + 38 = 100 percent for label and box; the third, auto-sized column holds the
			// "(?)" labels.
			this.tableLayoutPanel1_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62F));
			this.tableLayoutPanel1_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 38F));
			this.tableLayoutPanel1_3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel1_3.Controls.Add(this.m_label114, 0, 0);
			this.tableLayoutPanel1_3.Controls.Add(this.m_label115, 0, 1);
			this.tableLayoutPanel1_3.Controls.Add(this.m_tBoxOtkKotLevNamp, 1, 1);
			this.tableLayoutPanel1_3.Controls.Add(this.m_tBoxOtkKotPravNamp, 1, 0);
			this.tableLayoutPanel1_3.Controls.Add(this.m_label160, 2, 0);
			this.tableLayoutPanel1_3.Controls.Add(this.m_labelSoedin, 2, 1);
			this.tableLayoutPanel1_3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.tableLayoutPanel1_3, "");
			this.m_smallhelpProvider.SetHelpLink(this.tableLayoutPanel1_3, "");
			this.m_smallhelpProvider.SetHelpTitle(this.tableLayoutPanel1_3, "");
			this.tableLayoutPanel1_3.Location = new System.Drawing.Point(3, 20);
			this.tableLayoutPanel1_3.Name = "tableLayoutPanel1_3";
			// Three equal rows of 33.33333 percent, of which only rows 0 and 1 receive controls.
			this.tableLayoutPanel1_3.RowCount = 3;
			this.tableLayoutPanel1_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1_3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1_3.Size = new System.Drawing.Size(363, 89);
			this.tableLayoutPanel1_3.TabIndex = 4;
			// 
			// m_label114
			// 
			this.m_label114.AutoSize = true;
			this.m_label114.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label114, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label114, "И.о.н., насыпь правая и выемка правая:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label114, "");
			this.m_label114.Location = new System.Drawing.Point(3, 0);
			this.m_label114.Name = "m_label114";
			this.m_label114.Size = new System.Drawing.Size(201, 29);
			this.m_label114.TabIndex = 0;
			this.m_label114.Text = "И.о.н., правая и выемка правая, Т.о.н.:";
			this.m_label114.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_label115
			// 
			this.m_label115.AutoSize = true;
			this.m_label115.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label115, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label115, "И.о.н., насыпь левая и выемка левая:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label115, "");
			this.m_label115.Location = new System.Drawing.Point(3, 29);
			this.m_label115.Name = "m_label115";
			this.m_label115.Size = new System.Drawing.Size(201, 29);
			this.m_label115.TabIndex = 1;
			this.m_label115.Text = "И.о.н., насыпь левая и выемка левая, Т.о.н.:";
			this.m_label115.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tBoxOtkKotLevNamp
			// 
			this.m_tBoxOtkKotLevNamp.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxOtkKotLevNamp, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxOtkKotLevNamp, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxOtkKotLevNamp, "");
			this.m_tBoxOtkKotLevNamp.Location = new System.Drawing.Point(210, 33);
			this.m_tBoxOtkKotLevNamp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxOtkKotLevNamp.Name = "m_tBoxOtkKotLevNamp";
			this.m_tBoxOtkKotLevNamp.Size = new System.Drawing.Size(120, 23);
			this.m_tBoxOtkKotLevNamp.TabIndex = 3;
			this.m_tBoxOtkKotLevNamp.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_tBoxOtkKotPravNamp
			// 
			this.m_tBoxOtkKotPravNamp.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxOtkKotPravNamp, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxOtkKotPravNamp, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxOtkKotPravNamp, "");
			this.m_tBoxOtkKotPravNamp.Location = new System.Drawing.Point(210, 4);
			this.m_tBoxOtkKotPravNamp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxOtkKotPravNamp.Name = "m_tBoxOtkKotPravNamp";
			this.m_tBoxOtkKotPravNamp.Size = new System.Drawing.Size(120, 23);
			this.m_tBoxOtkKotPravNamp.TabIndex = 2;
			this.m_tBoxOtkKotPravNamp.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_label160
			// 
			this.m_label160.AutoSize = true;
			this.m_label160.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label160, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label160, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label160, "");
			this.m_label160.Location = new System.Drawing.Point(336, 0);
			this.m_label160.Name = "m_label160";
			this.m_label160.Size = new System.Drawing.Size(24, 29);
			this.m_label160.TabIndex = 4;
			this.m_label160.Text = "(?)";
			this.m_label160.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label160.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelSoedin
			// 
			this.m_labelSoedin.AutoSize = true;
			this.m_labelSoedin.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelSoedin, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelSoedin, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelSoedin, "");
			this.m_labelSoedin.Location = new System.Drawing.Point(336, 29);
			this.m_labelSoedin.Name = "m_labelSoedin";
			this.m_labelSoedin.Size = new System.Drawing.Size(24, 29);
			this.m_labelSoedin.TabIndex = 5;
			this.m_labelSoedin.Text = "(?)";
			this.m_labelSoedin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelSoedin.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_groupNasip
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.m_groupNasip, 3);
			this.m_groupNasip.Controls.Add(this.tableLayoutPanel1_2);
			this.m_groupNasip.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_groupNasip, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_groupNasip, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_groupNasip, "");
			this.m_groupNasip.Location = new System.Drawing.Point(3, 130);
			this.m_groupNasip.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupNasip.Name = "m_groupNasip";
			this.m_groupNasip.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupNasip.Size = new System.Drawing.Size(348, 113);
			this.m_groupNasip.TabIndex = 5;
			this.m_groupNasip.TabStop = false;
			this.m_groupNasip.Text = " Подпорные стенки ";
			// 
			// tableLayoutPanel1_2
			// 
			this.tableLayoutPanel1_2.ColumnCount = 2;
			// The checkbox column takes all of the free width, and the auto column fits the "(?)"
			// labels.
			this.tableLayoutPanel1_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1_2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			// Rows 0 to 2 hold the Small_Wall_01, Small_Wall_02 and Small_Wall_03 boxes. Only the
			// row-2 help label carries link text; the first two rows put theirs on the checkbox
			// itself.
			this.tableLayoutPanel1_2.Controls.Add(this.m_labelStenki, 1, 2);
			this.tableLayoutPanel1_2.Controls.Add(this.m_CheckBoxPervayaStenkaKusok, 0, 2);
			this.tableLayoutPanel1_2.Controls.Add(this.m_cBoxOdnaNadPrav, 0, 0);
			this.tableLayoutPanel1_2.Controls.Add(this.m_cBoxOdnaNadLev, 0, 1);
			this.tableLayoutPanel1_2.Controls.Add(this.m_label157, 1, 0);
			this.tableLayoutPanel1_2.Controls.Add(this.m_label158, 1, 1);
			this.tableLayoutPanel1_2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.tableLayoutPanel1_2, "");
			this.m_smallhelpProvider.SetHelpLink(this.tableLayoutPanel1_2, "");
			this.m_smallhelpProvider.SetHelpTitle(this.tableLayoutPanel1_2, "");
			this.tableLayoutPanel1_2.Location = new System.Drawing.Point(3, 20);
			this.tableLayoutPanel1_2.Name = "tableLayoutPanel1_2";
			this.tableLayoutPanel1_2.RowCount = 3;
			this.tableLayoutPanel1_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1_2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
			this.tableLayoutPanel1_2.Size = new System.Drawing.Size(342, 89);
			this.tableLayoutPanel1_2.TabIndex = 2;
			// 
			// m_labelStenki
			// 
			this.m_labelStenki.AutoSize = true;
			this.m_labelStenki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelStenki, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelStenki, "Подпорная первая стенка");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelStenki, "");
			this.m_labelStenki.Location = new System.Drawing.Point(316, 58);
			this.m_labelStenki.Name = "m_labelStenki";
			this.m_labelStenki.Size = new System.Drawing.Size(23, 31);
			this.m_labelStenki.TabIndex = 5;
			this.m_labelStenki.Text = "(?)";
			this.m_labelStenki.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelStenki.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_CheckBoxPervayaStenkaKusok
			// 
			this.m_CheckBoxPervayaStenkaKusok.AutoSize = true;
			this.m_CheckBoxPervayaStenkaKusok.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_CheckBoxPervayaStenkaKusok, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_CheckBoxPervayaStenkaKusok, "1-Я стенка НП из ж/б свай-оболочек, ограждение на откосах из сборного ж/б ключина" +
					" Кj 42.5.18");
			this.m_smallhelpProvider.SetHelpTitle(this.m_CheckBoxPervayaStenkaKusok, "");
			this.m_CheckBoxPervayaStenkaKusok.Location = new System.Drawing.Point(3, 62);
			this.m_CheckBoxPervayaStenkaKusok.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_CheckBoxPervayaStenkaKusok.Name = "m_CheckBoxPervayaStenkaKusok";
			// The 20-pixel right padding keeps the long checkbox text away from the help column.
			this.m_CheckBoxPervayaStenkaKusok.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.m_CheckBoxPervayaStenkaKusok.Size = new System.Drawing.Size(307, 23);
			this.m_CheckBoxPervayaStenkaKusok.TabIndex = 4;
			this.m_CheckBoxPervayaStenkaKusok.Text = "1-я стенка НП из ж/б свай-оболочек, ограждение на откосах из сборного ж/б ключина" +
				" Кj 42.5.18. (кол-во отсечов в одном ключине 4-13).";
			this.m_CheckBoxPervayaStenkaKusok.UseVisualStyleBackColor = true;
			// The wall boxes wire CheckedChanged to handlers that only set the flag; they gate
			// nothing, so DoSmoll is not rerun.
			this.m_CheckBoxPervayaStenkaKusok.CheckedChanged += new System.EventHandler(this.m_checkedChangedObnov_4_5);
			// 
			// m_cBoxOdnaNadPrav
			// 
			this.m_cBoxOdnaNadPrav.AutoSize = true;
			this.m_cBoxOdnaNadPrav.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_cBoxOdnaNadPrav, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_cBoxOdnaNadPrav, "1-Я стенка НП из сборного бетонного вибропрессованного шпунта и анкерных устройст" +
					"в");
			this.m_smallhelpProvider.SetHelpTitle(this.m_cBoxOdnaNadPrav, "");
			this.m_cBoxOdnaNadPrav.Location = new System.Drawing.Point(3, 4);
			this.m_cBoxOdnaNadPrav.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_cBoxOdnaNadPrav.Name = "m_cBoxOdnaNadPrav";
			this.m_cBoxOdnaNadPrav.Size = new System.Drawing.Size(307, 21);
			this.m_cBoxOdnaNadPrav.TabIndex = 0;
			this.m_cBoxOdnaNadPrav.Text = "1-я стенка НП из равнобокого трапецоидального бетонных шпунтов Штбт";
			this.m_cBoxOdnaNadPrav.UseVisualStyleBackColor = true;
			this.m_cBoxOdnaNadPrav.CheckedChanged += new System.EventHandler(this.m_checkedChangedPraviy);
			// 
			// m_cBoxOdnaNadLev
			// 
			this.m_cBoxOdnaNadLev.AutoSize = true;
			this.m_cBoxOdnaNadLev.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_cBoxOdnaNadLev, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_cBoxOdnaNadLev, "1-Я стенка НП из сборных бетонных вибропрессованных шпунтов Штлем: из равнобокого т");
			this.m_smallhelpProvider.SetHelpTitle(this.m_cBoxOdnaNadLev, "");
			this.m_cBoxOdnaNadLev.Location = new System.Drawing.Point(3, 33);
			this.m_cBoxOdnaNadLev.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_cBoxOdnaNadLev.Name = "m_cBoxOdnaNadLev";
			this.m_cBoxOdnaNadLev.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
			this.m_cBoxOdnaNadLev.Size = new System.Drawing.Size(307, 21);
			this.m_cBoxOdnaNadLev.TabIndex = 1;
			this.m_cBoxOdnaNadLev.Text = "1-я стенка НП из сборных бетонных вибропрессованных шпунтов Штлем: из равнобоког" +
				"о трапеция 5,6 (dp/bp=0,4/0,92)";
			this.m_cBoxOdnaNadLev.UseVisualStyleBackColor = true;
			this.m_cBoxOdnaNadLev.CheckedChanged += new System.EventHandler(this.m_checkedChangedLevi);
			// 
			// m_label157
			// 
			this.m_label157.AutoSize = true;
			this.m_label157.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label157, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label157, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label157, "");
			this.m_label157.Location = new System.Drawing.Point(316, 0);
			this.m_label157.Name = "m_label157";
			this.m_label157.Size = new System.Drawing.Size(23, 29);
			this.m_label157.TabIndex = 2;
			this.m_label157.Text = "(?)";
			this.m_label157.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label157.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_label158
			// 
			this.m_label158.AutoSize = true;
			this.m_label158.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label158, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label158, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label158, "");
			this.m_label158.Location = new System.Drawing.Point(316, 29);
			this.m_label158.Name = "m_label158";
			this.m_label158.Size = new System.Drawing.Size(23, 29);
			this.m_label158.TabIndex = 3;
			this.m_label158.Text = "(?)";
			this.m_label158.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label158.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_tBoxKotLevNas
			// 
			this.m_tBoxKotLevNas.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxKotLevNas, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxKotLevNas, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxKotLevNas, "");
			this.m_tBoxKotLevNas.Location = new System.Drawing.Point(598, 97);
			this.m_tBoxKotLevNas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxKotLevNas.Name = "m_tBoxKotLevNas";
			this.m_tBoxKotLevNas.Size = new System.Drawing.Size(97, 23);
			this.m_tBoxKotLevNas.TabIndex = 4;
			this.m_tBoxKotLevNas.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_label155
			// 
			this.m_label155.AutoSize = true;
			// Spans columns 3 to 5 of row 1, docked right next to m_tBoxKotLevNas in column 6.
			this.tableLayoutPanel2.SetColumnSpan(this.m_label155, 3);
			this.m_label155.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label155, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label155, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label155, "");
			this.m_label155.Location = new System.Drawing.Point(371, 92);
			this.m_label155.Name = "m_label155";
			this.m_label155.Size = new System.Drawing.Size(221, 34);
			this.m_label155.TabIndex = 3;
			this.m_label155.Text = "Т.о.н., левая:";
			this.m_label155.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_tBoxKotPravNas
			// 
			this.m_tBoxKotPravNas.Anchor = ((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
			this.m_smallhelpProvider.SetHelpDescription(this.m_tBoxKotPravNas, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_tBoxKotPravNas, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_tBoxKotPravNas, "");
			this.m_tBoxKotPravNas.Location = new System.Drawing.Point(225, 97);
			this.m_tBoxKotPravNas.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_tBoxKotPravNas.Name = "m_tBoxKotPravNas";
			this.m_tBoxKotPravNas.Size = new System.Drawing.Size(97, 23);
			this.m_tBoxKotPravNas.TabIndex = 2;
			this.m_tBoxKotPravNas.TextChanged += new System.EventHandler(this.m_TextChanged);
			// 
			// m_label156
			// 
			this.m_label156.AutoSize = true;
			this.m_label156.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label156, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label156, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label156, "");
			this.m_label156.Location = new System.Drawing.Point(3, 92);
			this.m_label156.Name = "m_label156";
			this.m_label156.Size = new System.Drawing.Size(216, 34);
			this.m_label156.TabIndex = 1;
			this.m_label156.Text = "Центральный окрайок, Т.о.н.:";
			this.m_label156.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_groupDrainage
			// 
			this.tableLayoutPanel2.SetColumnSpan(this.m_groupDrainage, 8);
			// The drainage group spans the whole first row and holds the three drainage
			// checkboxes.
			this.m_groupDrainage.Controls.Add(this.tableLayoutPanelDrainage);
			this.m_groupDrainage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_groupDrainage, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_groupDrainage, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_groupDrainage, "");
			this.m_groupDrainage.Location = new System.Drawing.Point(3, 4);
			this.m_groupDrainage.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupDrainage.Name = "m_groupDrainage";
			this.m_groupDrainage.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_groupDrainage.Size = new System.Drawing.Size(723, 84);
			this.m_groupDrainage.TabIndex = 0;
			this.m_groupDrainage.TabStop = false;
			this.m_groupDrainage.Text = " Дренажи ";
			// 
			// tableLayoutPanelDrainage
			// 
			this.tableLayoutPanelDrainage.ColumnCount = 6;
			// Auto columns hold the checkboxes and help labels, and two 50 percent columns take up
			// the slack between the left and right pairs.
			this.tableLayoutPanelDrainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelDrainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelDrainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelDrainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanelDrainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelDrainage.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			// m_cBoxSoedinit and m_cBoxCycl stack in column 0 with their help labels in column 1;
			// m_cBoxNad sits in column 3 with its help label in column 5.
			this.tableLayoutPanelDrainage.Controls.Add(this.m_cBoxSoedinit, 0, 0);
			this.tableLayoutPanelDrainage.Controls.Add(this.m_cBoxCycl, 0, 1);
			this.tableLayoutPanelDrainage.Controls.Add(this.m_cBoxNad, 3, 0);
			this.tableLayoutPanelDrainage.Controls.Add(this.m_label121, 1, 0);
			this.tableLayoutPanelDrainage.Controls.Add(this.m_labelmAv, 1, 1);
			this.tableLayoutPanelDrainage.Controls.Add(this.m_label159, 5, 0);
			this.tableLayoutPanelDrainage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.tableLayoutPanelDrainage, "");
			this.m_smallhelpProvider.SetHelpLink(this.tableLayoutPanelDrainage, "");
			this.m_smallhelpProvider.SetHelpTitle(this.tableLayoutPanelDrainage, "");
			this.tableLayoutPanelDrainage.Location = new System.Drawing.Point(3, 20);
			this.tableLayoutPanelDrainage.Name = "tableLayoutPanelDrainage";
			this.tableLayoutPanelDrainage.RowCount = 2;
			this.tableLayoutPanelDrainage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelDrainage.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanelDrainage.Size = new System.Drawing.Size(717, 60);
			this.tableLayoutPanelDrainage.TabIndex = 4;
			// 
			// m_cBoxSoedinit
			// 
			this.m_cBoxSoedinit.AutoSize = true;
			this.m_cBoxSoedinit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_cBoxSoedinit, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_cBoxSoedinit, "Дренаж с нижней стороны истока отверстия водопропускной трубы, нагорная канава и о" +
					"трезной кювет из призматических бетонных плит с продольными колодцами-струеудар" +
					"ников");
			this.m_smallhelpProvider.SetHelpTitle(this.m_cBoxSoedinit, "");
			this.m_cBoxSoedinit.Location = new System.Drawing.Point(3, 4);
			this.m_cBoxSoedinit.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_cBoxSoedinit.Name = "m_cBoxSoedinit";
			this.m_cBoxSoedinit.Size = new System.Drawing.Size(215, 22);
			this.m_cBoxSoedinit.TabIndex = 0;
			this.m_cBoxSoedinit.Text = " Дренажи соединительные";
			this.m_cBoxSoedinit.UseVisualStyleBackColor = true;
			// The three drainage boxes use r_TextChanged, so the gating in DoSmoll updates as soon
			// as one of them is toggled.
			this.m_cBoxSoedinit.CheckedChanged += new System.EventHandler(this.r_TextChanged);
			// 
			// m_cBoxCycl
			// 
			this.m_cBoxCycl.AutoSize = true;
			this.m_cBoxCycl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_cBoxCycl, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_cBoxCycl, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_cBoxCycl, "");
			this.m_cBoxCycl.Location = new System.Drawing.Point(3, 34);
			this.m_cBoxCycl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_cBoxCycl.Name = "m_cBoxCycl";
			this.m_cBoxCycl.Size = new System.Drawing.Size(215, 22);
			this.m_cBoxCycl.TabIndex = 1;
			this.m_cBoxCycl.Text = " Циклические дренажи насыпей и выемок";
			this.m_cBoxCycl.UseVisualStyleBackColor = true;
			this.m_cBoxCycl.CheckedChanged += new System.EventHandler(this.r_TextChanged);
			// 
			// m_cBoxNad
			// 
			this.m_cBoxNad.AutoSize = true;
			this.m_cBoxNad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_cBoxNad, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_cBoxNad, "Дренажи коридора обочин и откоса насыпей.");
			this.m_smallhelpProvider.SetHelpTitle(this.m_cBoxNad, "");
			this.m_cBoxNad.Location = new System.Drawing.Point(354, 4);
			this.m_cBoxNad.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.m_cBoxNad.Name = "m_cBoxNad";
			this.m_cBoxNad.Size = new System.Drawing.Size(229, 22);
			this.m_cBoxNad.TabIndex = 3;
			this.m_cBoxNad.Text = " Дренажи коридора обочин и откоса насыпей";
			this.m_cBoxNad.UseVisualStyleBackColor = true;
			this.m_cBoxNad.CheckedChanged += new System.EventHandler(this.r_TextChanged);
			// 
			// m_label121
			// 
			this.m_label121.AutoSize = true;
			this.m_label121.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label121, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label121, "Дренаж с нижней стороны истока отверстия водопропускной трубы, нагорная канава и о" +
					"трезной кювет из призматических бетонных плит с продольными колодцами-струеудар" +
					"ников.");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label121, "");
			this.m_label121.Location = new System.Drawing.Point(224, 0);
			this.m_label121.Name = "m_label121";
			this.m_label121.Size = new System.Drawing.Size(23, 30);
			this.m_label121.TabIndex = 4;
			this.m_label121.Text = "(?)";
			this.m_label121.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label121.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelmAv
			// 
			this.m_labelmAv.AutoSize = true;
			this.m_labelmAv.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelmAv, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelmAv, "Циклические дренажи насыпей и выемок.");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelmAv, "");
			this.m_labelmAv.Location = new System.Drawing.Point(224, 30);
			this.m_labelmAv.Name = "m_labelmAv";
			this.m_labelmAv.Size = new System.Drawing.Size(23, 30);
			this.m_labelmAv.TabIndex = 5;
			this.m_labelmAv.Text = "(?)";
			this.m_labelmAv.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelmAv.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_label159
			// 
			this.m_label159.AutoSize = true;
			this.m_label159.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label159, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label159, "дренажи впадающие в водоток пересечения, в выходного колодца к потоку.");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label159, "");
			this.m_label159.Location = new System.Drawing.Point(690, 0);
			this.m_label159.Name = "m_label159";
			this.m_label159.Size = new System.Drawing.Size(24, 30);
			this.m_label159.TabIndex = 7;
			this.m_label159.Text = "(?)";
			this.m_label159.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label159.Click += new System.EventHandler(this.button1_Click);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 8;
			// The percent columns sum to 23 + 6 + 37 + 11 + 23 = 100; the auto columns 0, 2 and 7
			// take the widths of the row labels and the "(?)" labels.
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 6F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 23F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			// Main grid by row: 0 drainage group; 1 central and left marks; 2 wall group and marks
			// group; 3 wall width and length; 4 explication and pipe diameter; 5 crossing type and
			// m_checkBox4_5; 6 irrigation box; 7 slope-screen group.
			this.tableLayoutPanel2.Controls.Add(this.m_label22, 6, 5);
			this.tableLayoutPanel2.Controls.Add(this.m_groupDrainage, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.m_groupEpuur, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.m_label156, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.m_tBoxKotPravNas, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.m_label155, 3, 1);
			this.tableLayoutPanel2.Controls.Add(this.m_tboxDlinaPudeliOrDiametrTrubU, 6, 4);
			this.tableLayoutPanel2.Controls.Add(this.m_tBoxKotLevNas, 6, 1);
			this.tableLayoutPanel2.Controls.Add(this.m_labelOtkrKoridor, 4, 4);
			this.tableLayoutPanel2.Controls.Add(this.m_groupNasip, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.m_comboBoxViewCrossroad, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.m_groupDopusk, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.m_labelRoadType, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.m_label141, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.m_tbox4_5, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.m_labelExplication, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.m_labelLENGTHWALL, 4, 3);
			this.tableLayoutPanel2.Controls.Add(this.m_tBoxDlinaStenki, 6, 3);
			this.tableLayoutPanel2.Controls.Add(this.m_tBoxExplication, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.m_label171, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.m_labelHelpKotLevNas, 7, 1);
			this.tableLayoutPanel2.Controls.Add(this.m_labelHelp4_5, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.m_labelHelpDlinaStenki, 7, 3);
			this.tableLayoutPanel2.Controls.Add(this.m_labelHelpExplication, 2, 4);
			this.tableLayoutPanel2.Controls.Add(this.m_labelHelpViewCrossroad, 2, 5);
			this.tableLayoutPanel2.Controls.Add(this.m_labelHelpDiametr, 7, 4);
			this.tableLayoutPanel2.Controls.Add(this.m_cBoxIrrigation, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.m_checkBox4_5, 4, 5);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.tableLayoutPanel2, "");
			this.m_smallhelpProvider.SetHelpLink(this.tableLayoutPanel2, "");
			this.m_smallhelpProvider.SetHelpTitle(this.tableLayoutPanel2, "");
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			// Row heights are percentages that sum to 19 + 7 + 25 + 7 + 7 + 7 + 7 + 19 + 2 = 100;
			// row 8 holds no control and leaves a small bottom margin.
			this.tableLayoutPanel2.RowCount = 9;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 7F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 19F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 2F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(729, 486);
			this.tableLayoutPanel2.TabIndex = 20;
			// 
			// m_label22
			// 
			this.m_label22.AutoSize = true;
			this.m_label22.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label22, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label22, "Увеличение количество грани при вирировании дороги");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label22, "");
			this.m_label22.Location = new System.Drawing.Point(701, 315);
			this.m_label22.Name = "m_label22";
			this.m_label22.Size = new System.Drawing.Size(25, 34);
			this.m_label22.TabIndex = 29;
			this.m_label22.Text = "(?)";
			this.m_label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label22.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_label171
			// 
			this.m_label171.AutoSize = true;
			this.m_label171.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_label171, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_label171, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_label171, "");
			this.m_label171.Location = new System.Drawing.Point(328, 92);
			this.m_label171.Name = "m_label171";
			this.m_label171.Size = new System.Drawing.Size(23, 34);
			this.m_label171.TabIndex = 20;
			this.m_label171.Text = "(?)";
			this.m_label171.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_label171.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelpKotLevNas
			// 
			this.m_labelHelpKotLevNas.AutoSize = true;
			this.m_labelHelpKotLevNas.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpKotLevNas, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpKotLevNas, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpKotLevNas, "");
			this.m_labelHelpKotLevNas.Location = new System.Drawing.Point(701, 92);
			this.m_labelHelpKotLevNas.Name = "m_labelHelpKotLevNas";
			this.m_labelHelpKotLevNas.Size = new System.Drawing.Size(25, 34);
			this.m_labelHelpKotLevNas.TabIndex = 21;
			this.m_labelHelpKotLevNas.Text = "(?)";
			this.m_labelHelpKotLevNas.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelpKotLevNas.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelp4_5
			// 
			this.m_labelHelp4_5.AutoSize = true;
			this.m_labelHelp4_5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelp4_5, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelp4_5, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelp4_5, "");
			this.m_labelHelp4_5.Location = new System.Drawing.Point(328, 247);
			this.m_labelHelp4_5.Name = "m_labelHelp4_5";
			this.m_labelHelp4_5.Size = new System.Drawing.Size(23, 34);
			this.m_labelHelp4_5.TabIndex = 22;
			this.m_labelHelp4_5.Text = "(?)";
			this.m_labelHelp4_5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelp4_5.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelpDlinaStenki
			// 
			this.m_labelHelpDlinaStenki.AutoSize = true;
			this.m_labelHelpDlinaStenki.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpDlinaStenki, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpDlinaStenki, "Ширина прикрайковой отсыпки за передней кромкой при устройстве ограждений на откосе, м:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpDlinaStenki, "");
			this.m_labelHelpDlinaStenki.Location = new System.Drawing.Point(701, 247);
			this.m_labelHelpDlinaStenki.Name = "m_labelHelpDlinaStenki";
			this.m_labelHelpDlinaStenki.Size = new System.Drawing.Size(25, 34);
			this.m_labelHelpDlinaStenki.TabIndex = 23;
			this.m_labelHelpDlinaStenki.Text = "(?)";
			this.m_labelHelpDlinaStenki.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelpDlinaStenki.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelpExplication
			// 
			this.m_labelHelpExplication.AutoSize = true;
			this.m_labelHelpExplication.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpExplication, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpExplication, "Пересечения с дорогой: значения при экран укоса в виде пригрузочной бермы");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpExplication, "");
			this.m_labelHelpExplication.Location = new System.Drawing.Point(328, 281);
			this.m_labelHelpExplication.Name = "m_labelHelpExplication";
			this.m_labelHelpExplication.Size = new System.Drawing.Size(23, 34);
			this.m_labelHelpExplication.TabIndex = 24;
			this.m_labelHelpExplication.Text = "(?)";
			this.m_labelHelpExplication.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelpExplication.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelpViewCrossroad
			// 
			this.m_labelHelpViewCrossroad.AutoSize = true;
			this.m_labelHelpViewCrossroad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpViewCrossroad, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpViewCrossroad, "Экран укоса верха: тип верха насыпи");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpViewCrossroad, "");
			this.m_labelHelpViewCrossroad.Location = new System.Drawing.Point(328, 315);
			this.m_labelHelpViewCrossroad.Name = "m_labelHelpViewCrossroad";
			this.m_labelHelpViewCrossroad.Size = new System.Drawing.Size(23, 34);
			this.m_labelHelpViewCrossroad.TabIndex = 25;
			this.m_labelHelpViewCrossroad.Text = "(?)";
			this.m_labelHelpViewCrossroad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelpViewCrossroad.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_labelHelpDiametr
			// 
			this.m_labelHelpDiametr.AutoSize = true;
			this.m_labelHelpDiametr.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_labelHelpDiametr, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_labelHelpDiametr, "Пересечения длина пудели, диаметр труб балк., м:");
			this.m_smallhelpProvider.SetHelpTitle(this.m_labelHelpDiametr, "");
			this.m_labelHelpDiametr.Location = new System.Drawing.Point(701, 281);
			this.m_labelHelpDiametr.Name = "m_labelHelpDiametr";
			this.m_labelHelpDiametr.Size = new System.Drawing.Size(25, 34);
			this.m_labelHelpDiametr.TabIndex = 26;
			this.m_labelHelpDiametr.Text = "(?)";
			this.m_labelHelpDiametr.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.m_labelHelpDiametr.Click += new System.EventHandler(this.button1_Click);
			// 
			// m_cBoxIrrigation
			// 
			this.m_cBoxIrrigation.AutoSize = true;
			// Spans all eight columns on a row of its own.
			this.tableLayoutPanel2.SetColumnSpan(this.m_cBoxIrrigation, 8);
			this.m_cBoxIrrigation.Dock = System.Windows.Forms.DockStyle.Fill;
			this.m_smallhelpProvider.SetHelpDescription(this.m_cBoxIrrigation, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_cBoxIrrigation, "");
			this.m_smallhelpProvider.SetHelpTitle(this.m_cBoxIrrigation, "");
			this.m_cBoxIrrigation.Location = new System.Drawing.Point(3, 352);
			this.m_cBoxIrrigation.Name = "m_cBoxIrrigation";
			this.m_cBoxIrrigation.Size = new System.Drawing.Size(723, 28);
			this.m_cBoxIrrigation.TabIndex = 27;
			this.m_cBoxIrrigation.Text = "";
			this.m_cBoxIrrigation.UseVisualStyleBackColor = true;
			// Irrigation also uses r_TextChanged, because its Checked state unlocks the
			// slope-screen fields when cyclic drainage is on.
			this.m_cBoxIrrigation.CheckedChanged += new System.EventHandler(this.r_TextChanged);
			// 
			// m_checkBox4_5
			// 
			this.m_checkBox4_5.AutoSize = true;
			// Spans columns 4 to 6 of row 5.
			this.tableLayoutPanel2.SetColumnSpan(this.m_checkBox4_5, 3);
			this.m_checkBox4_5.Dock = System.Windows.Forms.DockStyle.Right;
			this.m_smallhelpProvider.SetHelpDescription(this.m_checkBox4_5, "");
			this.m_smallhelpProvider.SetHelpLink(this.m_checkBox4_5, "Создание прикрайковой отсыпки за передней кромкой при устройстве ограждений на насы" +
					"пях.");
			this.m_smallhelpProvider.SetHelpTitle(this.m_checkBox4_5, "");
			this.m_checkBox4_5.Location = new System.Drawing.Point(406, 318);
			this.m_checkBox4_5.Name = "m_checkBox4_5";
			this.m_checkBox4_5.Size = new System.Drawing.Size(289, 28);
			this.m_checkBox4_5.TabIndex = 28;
			this.m_checkBox4_5.Text = "Создание прикрайковой отсыпки за передней кромкой при устройстве ограждений на насы" +
				"пях. ";
			this.m_checkBox4_5.UseVisualStyleBackColor = true;
			// Only sets the flag; this wall box lies outside the gating in DoSmoll.
			this.m_checkBox4_5.CheckedChanged += new System.EventHandler(this.m_checkedChangedObnov_4_6);
			// 
			// m_smallhelpProvider
			// 
			this.m_smallhelpProvider.BasePath = "";
			// 
			// GeneralCtrl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			// Scaling follows the screen DPI relative to the 96 DPI these sizes were laid out for;
			// at 144 DPI, every size and position grows by 144 / 96 = 1.5.
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			// tableLayoutPanel2 is the only direct child of the page; every other control lives
			// inside it.
			this.Controls.Add(this.tableLayoutPanel2);
			this.m_smallhelpProvider.SetHelpDescription(this, "");
			this.m_smallhelpProvider.SetHelpLink(this, "");
			this.m_smallhelpProvider.SetHelpTitle(this, "");
			this.Name = "GeneralCtrl";
			this.Size = new System.Drawing.Size(729, 486);
			// ResumeLayout(false) lifts the suspension without an immediate pass, and the
			// PerformLayout calls that follow lay out each table once.
			this.m_groupEpuur.ResumeLayout(false);
			this.tableLayoutEpuur.ResumeLayout(false);
			this.tableLayoutEpuur.PerformLayout();
			this.m_groupDopusk.ResumeLayout(false);
			this.tableLayoutPanel1_3.ResumeLayout(false);
			this.tableLayoutPanel1_3.PerformLayout();
			this.m_groupNasip.ResumeLayout(false);
			this.tableLayoutPanel1_2.ResumeLayout(false);
			this.tableLayoutPanel1_2.PerformLayout();
			this.m_groupDrainage.ResumeLayout(false);
			this.tableLayoutPanelDrainage.ResumeLayout(false);
			this.tableLayoutPanelDrainage.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion














		#region Переменные

		/// <summary>
		/// Change flag set by every handler and read by DoGetModified; DoInit clears it after
		/// loading, and DoSetModified overwrites it.
		/// </summary>
		private bool m_ObjHasModified;
		private System.ComponentModel.IContainer m_IContainer;


		private GroupBox m_groupEpuur;
		/// <summary>
		/// Value box for EPUR_kryl2; read-only unless cyclic drainage and irrigation are both on.
		/// </summary>
		private TextBox m_tBoxepur_kryl2;
		/// <summary>
		/// Its Enabled state decides m_tBoxepur_kryl2.ReadOnly.
		/// </summary>
		private Label m_labelEPUR_kryl2;
		/// <summary>
		/// Value box for EPUR_kryl, gated like m_tBoxepur_kryl2.
		/// </summary>
		private TextBox m_tBoxepur_kryl1;
		private Label m_labelEPUR_kryl;
		/// <summary>
		/// Value box for CROWWIDTH, gated like the two EPUR boxes.
		/// </summary>
		private TextBox m_tboxWidthDorogi;
		private Label m_labelWidthDorogi;
		/// <summary>
		/// Value box for DIAMETER; editable with connecting or cyclic drainage.
		/// </summary>
		private TextBox m_tboxDlinaPudeliOrDiametrTrubU;
		private Label m_labelOtkrKoridor;
		/// <summary>
		/// Selector for CROWSTYPE; its index is cast to CrossRoadType.
		/// </summary>
		private ComboBox m_comboBoxViewCrossroad;
		private Label m_labelRoadType;
		/// <summary>
		/// Value box for REPRESENT.
		/// </summary>
		private TextBox m_tBoxExplication;
		private Label m_labelExplication;
		/// <summary>
		/// Value box for LENGTHWALL.
		/// </summary>
		private TextBox m_tBoxDlinaStenki;
		private Label m_labelLENGTHWALL;
		/// <summary>
		/// Value box for AWALLWIDTH.
		/// </summary>
		private TextBox m_tbox4_5;
		private Label m_label141;
		private GroupBox m_groupDopusk;
		/// <summary>
		/// Value box for LeftEmbankmentELevation.
		/// </summary>
		private TextBox m_tBoxOtkKotLevNamp;
		private Label m_label115;
		/// <summary>
		/// Value box for EmbankmentELevation.
		/// </summary>
		private TextBox m_tBoxOtkKotPravNamp;
		private Label m_label114;
		private GroupBox m_groupNasip;
		/// <summary>
		/// Small_Wall_02 bit of CountWall.
		/// </summary>
		private CheckBox m_cBoxOdnaNadLev;
		/// <summary>
		/// Small_Wall_01 bit of CountWall.
		/// </summary>
		private CheckBox m_cBoxOdnaNadPrav;
		/// <summary>
		/// Value box for LeftframedgeELevation.
		/// </summary>
		private TextBox m_tBoxKotLevNas;
		private Label m_label155;
		/// <summary>
		/// Value box for FramedgeELevation.
		/// </summary>
		private TextBox m_tBoxKotPravNas;
		private Label m_label156;
		private GroupBox m_groupDrainage;
		/// <summary>
		/// PRAVOBREG bit of Drainage.
		/// </summary>
		private CheckBox m_cBoxNad;
		/// <summary>
		/// CYCLE bit of Drainage, and the switch for the irrigation chain in DoSmoll.
		/// </summary>
		private CheckBox m_cBoxCycl;
		/// <summary>
		/// IRRIGATION bit of Drainage, and the gate that unlocks the most controls in DoSmoll.
		/// </summary>
		private CheckBox m_cBoxSoedinit;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutEpuur;
		private TableLayoutPanel tableLayoutPanelDrainage;
		private TableLayoutPanel tableLayoutPanel1_2;
		private TableLayoutPanel tableLayoutPanel1_3;
		/// <summary>
		/// Holds the help link text for each control; button1_Click passes it the clicked label.
		/// </summary>
		private HelpTooltips.HelpProvider m_smallhelpProvider;
		private ClickableLabel m_label121;
		private ClickableLabel m_labelmAv;
		private ClickableLabel m_label159;
		private ClickableLabel m_label157;
		private ClickableLabel m_label158;
		private ClickableLabel m_label160;
		private ClickableLabel m_labelSoedin;
		private ClickableLabel m_label171;
		private ClickableLabel m_labelHelpKotLevNas;
		private ClickableLabel m_labelHelp4_5;
		private ClickableLabel m_labelHelpDlinaStenki;
		private ClickableLabel m_labelHelpExplication;
		private ClickableLabel m_labelHelpViewCrossroad;
		private ClickableLabel m_labelHelpDiametr;
		private ClickableLabel m_labelHelpWidthDorogi;
		private ClickableLabel m_labelHelpEpurKryl;
		private ClickableLabel m_labelHelpEpurKryl2;
		/// <summary>
		/// IsIrrigationSystem flag; usable only while m_cBoxCycl is checked.
		/// </summary>
		private CheckBox m_cBoxIrrigation;
		private ClickableLabel m_labelStenki;
		/// <summary>
		/// Small_Wall_03 bit of CountWall.
		/// </summary>
		private CheckBox m_CheckBoxPervayaStenkaKusok;
		/// <summary>
		/// Small_Wall_04 bit of CountWall; DoSmoll never disables it.
		/// </summary>
		private CheckBox m_checkBox4_5;
		private ClickableLabel m_label22;
		#endregion Переменные
	}
}
