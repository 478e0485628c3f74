/*
 * Loads one calculation session's general parameters into the editor's text boxes and combo boxes,
 * and writes them back on commit. DoInit reads each value from the GeneralCalculation by key and
 * turns enum values into list positions. DoCommit reverses each mapping, appending a value when it
 * is set and removing its key when it is not. Text and selection handlers set m_bModified, so
 * DoInit clears it once loading ends. The "..." button opens ExtraValuesDialog and keeps its
 * result in m_bCapacityCalculation and m_dCapacityValue, which DoInit loads and DoCommit saves
 * with the other values.
 */
using fq;
using LayerSolver;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Messages;
using RoadBed.Properties;
using RoadBed.Calculations.General;
using RoadBed.Calculations;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using Forms;
using Documents;
using Calculations.Variants;
using Dialogs.Values;

namespace Editors2
{
    partial class CalculationEditorForm : ManagedForm
    {
        /// <summary>
        /// When true, the four capacity values come from the extra-values dialog rather than from
        /// the strength-factor calculation, and the thickness box is disabled.
        /// </summary>
        private bool m_bCapacityCalculation;
        /// <summary>
        /// Four values edited in ExtraValuesDialog, persisted only while m_bCapacityCalculation is
        /// true; they stay zero until loaded or edited.
        /// </summary>
        private double[] m_dCapacityValue;
        /// <summary>
        /// Set by any control change handler or dialog edit; DoGetModified also checks the text
        /// boxes through ManagedForm.
        /// </summary>
        private bool m_bModified;

        public CalculationEditorForm(CalculationSessionVariant variant)
            : base((CalculationDocument)variant)
        {
            // Initial state before DoInit runs: capacity mode off and all four capacity values
            // zero.
            m_bCapacityCalculation = false;
            m_dCapacityValue = new double[4];
            m_bModified = false;
            InitializeComponent();
        }

        protected override void DoActivate()
        {
            base.DoActivate();
            // Places the cursor in the frost-heaving text box each time the editor is activated,
            // after the base activation has run.
            this.m_tbSF.Focus();
        }

        protected override void DoInit()
        {
            CalculationSessionVariant oa = GetDocument() as CalculationSessionVariant;
            if (oa != null)
            {
                GeneralCalculation gc = PavementUtilities.GetGeneralCalculation(oa);
                if (gc != null)
                {
                    String strText;
                    // A missing key leaves the control empty or unselected, so values from a
                    // previous load never carry over.
                    if (gc.TryGetValue("100981", out strText))
                        m_tbName.Text = strText;
                    else
                        m_tbName.Text = String.Empty;
                    if (gc.TryGetValue("100993", out strText))
                        m_tbSF.Text = strText;
                    else
                        m_tbSF.Text = String.Empty;

                    Zone zone;
                    // Zone values 0, 1, 2, 7, 8 and 11 have no entry in m_cbZone, so they load as
                    // no selection.
                    if (gc.TryGetValue("101023", out zone) && zone != (Zone)0
                        && zone != (Zone)1 && zone != (Zone)2
                        && zone != (Zone)7 && zone != (Zone)8
                        && zone != (Zone)11)
                    {
                        // The list skips those values, so the offset depends on the range: e.g.
                        // zone 4 gives index 1, zone 9 gives index 4 ("II2"), and zone 12 gives
                        // index 6 ("III1"). DoCommit adds the same offsets back.
                        int iIndex = (int)zone;
                        if (iIndex >= 11)
                            iIndex -= 6;
                        else if (iIndex >= 7)
                            iIndex -= 5;
                        else
                            iIndex -= 3;
                        m_cbZone.SelectedIndex = iIndex;
                    }
                    else
                        m_cbZone.SelectedIndex = -1;

                    TerraType terrainType;
                    // TerraType, ReliefType, RoadBedType, EarthBedType and CompactionFactor are
                    // cast straight to list positions, so each enum value must match the order of
                    // its combo items.
                    if (gc.TryGetValue("101031", out terrainType))
                        m_cbStrength.SelectedIndex = (int)terrainType;
                    else
                        m_cbStrength.SelectedIndex = -1;

                    ReliefType relief;
                    if (gc.TryGetValue("101057", out relief))
                        m_cbTerrainType.SelectedIndex = (int)relief;
                    else
                        m_cbTerrainType.SelectedIndex = -1;

                    double d;
                    if (gc.TryGetValue("101083", out d))
                        m_tbLittoralStrip.Text = ValueConverter.FloatToStr(d);
                    else
                        m_tbLittoralStrip.Text = "60";
                    if (gc.TryGetValue("101093", out d))
                        m_tbSittedRiseStrip.Text = ValueConverter.FloatToStr(d);
                    else
                        m_tbSittedRiseStrip.Text = String.Empty;

                    RegionDaysNumber regionDays;
                    if (gc.TryGetValue("101129", out regionDays))
                    {
                        // The list items read 0, 5, 10, 25, 30, 40, 20, 15, 60, so Twenty, Fifteen
                        // and Sixty map to positions 6, 7 and 8 rather than following ascending
                        // order. A value with no case leaves the previous selection in place.
                        switch (regionDays)
                        {
                            case RegionDaysNumber.Zero:
                                m_cbReliefRegion.SelectedIndex = 0;
                                break;
                            case RegionDaysNumber.Five:
                                m_cbReliefRegion.SelectedIndex = 1;
                                break;
                            case RegionDaysNumber.Ten:
                                m_cbReliefRegion.SelectedIndex = 2;
                                break;
                            case RegionDaysNumber.Twenty_five:
                                m_cbReliefRegion.SelectedIndex = 3;
                                break;
                            case RegionDaysNumber.Thirty:
                                m_cbReliefRegion.SelectedIndex = 4;
                                break;
                            case RegionDaysNumber.Forty:
                                m_cbReliefRegion.SelectedIndex = 5;
                                break;
                            case RegionDaysNumber.Fifteen:
                                m_cbReliefRegion.SelectedIndex = 7;
                                break;
                            case RegionDaysNumber.Sixty:
                                m_cbReliefRegion.SelectedIndex = 8;
                                break;
                            case RegionDaysNumber.Twenty:
                                m_cbReliefRegion.SelectedIndex = 6;
                                break;
                        }
                    }
                    else
                        m_cbReliefRegion.SelectedIndex = -1;

                    Category category;
                    if (gc.TryGetValue("101151", out category))
                    {
                        // The enum has one more value than the list between IIA and IIB, so
                        // positions from II-b onward are the enum value minus one: IIB loads as
                        // index 4, and IVB as index 8.
                        switch (category)
                        {
                            case Category.IA:
                            case Category.IB:
                            case Category.IC:
                            case Category.IIA:
                                m_cbCategories.SelectedIndex = (int)category;
                                break;
                            case Category.IIB:
                            case Category.IIIA:
                            case Category.IIIB:
                            case Category.IVA:
                            case Category.IVB:
                                m_cbCategories.SelectedIndex = (int)category - 1;
                                break;
                            default:
                                m_cbCategories.SelectedIndex = -1;
                                break;
                        }
                    }
                    else
                        m_cbCategories.SelectedIndex = -1;

                    Strips striesType;
                    if (gc.TryGetValue("101161", out striesType))
                    {
                        // The list order differs from the enum for some entries: Grunt goes to 4,
                        // Beton to 5, Types_Of_Soil to 6, Gravel to 7 and Grunt_Beton to 8.
                        switch (striesType)
                        {
                            case Strips.Empty:
                                m_cbRadiateStrip.SelectedIndex = 0;
                                break;
                            case Strips.Less100:
                                m_cbRadiateStrip.SelectedIndex = 1;
                                break;
                            case Strips.RE100_1000:
                                m_cbRadiateStrip.SelectedIndex = 2;
                                break;
                            case Strips.More1000:
                                m_cbRadiateStrip.SelectedIndex = 3;
                                break;
                            case Strips.Beton:
                                m_cbRadiateStrip.SelectedIndex = 5;
                                break;
                            case Strips.Grunt:
                                m_cbRadiateStrip.SelectedIndex = 4;
                                break;
                            case Strips.Gravel:
                                m_cbRadiateStrip.SelectedIndex = 7;
                                break;
                            case Strips.Grunt_Beton:
                                m_cbRadiateStrip.SelectedIndex = 8;
                                break;
                            case Strips.Types_Of_Soil:
                                m_cbRadiateStrip.SelectedIndex = 6;
                                break;
                            default:
                                m_cbRadiateStrip.SelectedIndex = -1;
                                break;
                        }
                    }
                    else
                        m_cbRadiateStrip.SelectedIndex = -1;

                    RoadBedType roadBedType;
                    if (gc.TryGetValue("101171", out roadBedType))
                        m_cbRoadbedType.SelectedIndex = (int)roadBedType;
                    else
                        m_cbRoadbedType.SelectedIndex = -1;

                    if (gc.TryGetValue("101199", out d))
                        m_tbRoadbedBaseThikness.Text = ValueConverter.FloatToStr(d);
                    else
                        m_tbRoadbedBaseThikness.Text = String.Empty;

                    // Clears any text selection left on the editable thickness combo after its
                    // Text is assigned.
                    m_tbRoadbedBaseThikness.SelectionLength = 0;

                    EarthBedType earthBedType;
                    if (gc.TryGetValue("101229", out earthBedType))
                        m_cbEarthRepType.SelectedIndex = (int)earthBedType;
                    else
                        m_cbEarthRepType.SelectedIndex = -1;

                    if (gc.TryGetValue("101261", out d))
                        m_tbCoefC0.Text = ValueConverter.FloatToStr(d);
                    else
                        m_tbCoefC0.Text = String.Empty;
                    if (gc.TryGetValue("101293", out d))
                        m_tbEarthingOfRoadbedBaseCoefficient.Text = ValueConverter.FloatToStr(d);
                    else
                        m_tbEarthingOfRoadbedBaseCoefficient.Text = String.Empty;

                    CompactionFactor compactionFactor;
                    if (gc.TryGetValue("101321", out compactionFactor))
                        m_cbEarthingOfRoadbedBaseCoefficient.SelectedIndex = (int)compactionFactor;
                    else
                        m_cbEarthingOfRoadbedBaseCoefficient.SelectedIndex = -1;

                    // The out parameter is assigned even when the key is absent, so the flag is
                    // reset to false in that case.
                    if (!gc.TryGetValue("101349", out m_bCapacityCalculation))
                        m_bCapacityCalculation = false;

                    // Each capacity value is replaced only when its key exists; otherwise the
                    // array keeps whatever it held before this load.
                    if (gc.TryGetValue("101403", out d))
                        m_dCapacityValue[0] = d;
                    if (gc.TryGetValue("101451", out d))
                        m_dCapacityValue[1] = d;
                    if (gc.TryGetValue("101505", out d))
                        m_dCapacityValue[2] = d;
                    if (gc.TryGetValue("101555", out d))
                        m_dCapacityValue[3] = d;

                    // Enables or disables the thickness box to match the capacity flag that was
                    // just loaded.
                    DefineVisibleForControls();
                }
            }

            // Assigning Text and SelectedIndex above fires the change handlers, so the modified
            // flag is cleared only after all loading is done.
            m_bModified = false;
        }

        protected override bool DoCommit()
        {
            // Returns false without saving when the document is not a session variant or has no
            // general calculation.
            if (GetDocument() is CalculationSessionVariant oa)
            {
                GeneralCalculation gc = PavementUtilities.GetGeneralCalculation(oa);
                int zone;
                if (gc != null)
                {
                    // The calculation type is written as APIDesign on every commit, whatever was
                    // stored before.
                    gc.AppendValue("101607", CalculationType.APIDesign);
                    gc.AppendValue("101643", m_tbName.Text);
                    gc.AppendValue("101669", m_tbSF.Text);
                    if (m_cbZone.SelectedIndex >= 0)
                    {
                        // Inverse of the DoInit offsets: index 0..3 becomes zone 3..6, index 4..5
                        // becomes 9..10, and index 6 or more becomes 12 or more, e.g. index 5
                        // gives zone 10.
                        zone = m_cbZone.SelectedIndex;
                        if (zone >= 6)
                            zone += 6;
                        else if (zone >= 4)
                            zone += 5;
                        else
                            zone += 3;
                        gc.AppendValue("101695", (Zone)zone);
                    }
                    else
                        gc.RemoveValue("101707");
                    if (m_cbStrength.SelectedIndex >= 0)
                        gc.AppendValue("101719", (TerraType)m_cbStrength.SelectedIndex);
                    else
                        gc.RemoveValue("101743");
                    if (m_cbTerrainType.SelectedIndex >= 0)
                        gc.AppendValue("101755", (ReliefType)m_cbTerrainType.SelectedIndex);
                    else
                        gc.RemoveValue("101781");
                    double d;
                    // Text that does not parse as a number removes the stored value instead of
                    // saving zero.
                    if (ValueConverter.TryStrToFloat(m_tbLittoralStrip.Text, out d))
                        gc.AppendValue("101807", d);
                    else
                        gc.RemoveValue("101843");
                    if (ValueConverter.TryStrToFloat(m_tbSittedRiseStrip.Text, out d))
                        gc.AppendValue("101879", d);
                    else
                        gc.RemoveValue("101915");
                    if (m_cbReliefRegion.SelectedIndex >= 0)
                    {
                        // The variable zone is reused here as a list position. Index 6 stores
                        // Twenty, 7 stores Fifteen, and any higher index stores Sixty, mirroring
                        // the DoInit switch.
                        zone = m_cbReliefRegion.SelectedIndex;
                        switch (zone)
                        {
                            case 0:
                                gc.AppendValue("101951", RegionDaysNumber.Zero);
                                break;
                            case 1:
                                gc.AppendValue("101991", RegionDaysNumber.Five);
                                break;
                            case 2:
                                gc.AppendValue("102031", RegionDaysNumber.Ten);
                                break;
                            case 3:
                                gc.AppendValue("102071", RegionDaysNumber.Twenty_five);
                                break;
                            case 4:
                                gc.AppendValue("102111", RegionDaysNumber.Thirty);
                                break;
                            case 5:
                                gc.AppendValue("102151", RegionDaysNumber.Forty);
                                break;
                            case 6:
                                gc.AppendValue("102191", RegionDaysNumber.Twenty);
                                break;
                            case 7:
                                gc.AppendValue("102235", RegionDaysNumber.Fifteen);
                                break;
                            default:
                                gc.AppendValue("102279", RegionDaysNumber.Sixty);
                                break;
                        }
                    }
                    else
                        gc.RemoveValue("102323");
                    if (m_cbCategories.SelectedIndex >= 0)
                    {
                        zone = m_cbCategories.SelectedIndex;
                        // Positions above 3 are shifted up by one to skip the unlisted enum value:
                        // index 4 (II-b) becomes Category value 5.
                        if (zone > 3)
                            zone++;
                    }
                    else
                        zone = -1;
                    if (zone >= 0)
                        gc.AppendValue("102363", (Category)zone);
                    else
                        gc.RemoveValue("102383");
                    if (m_cbRadiateStrip.SelectedIndex >= 0)
                    {
                        // Positions 4 and 5 store Grunt and Beton, and 6, 7 and 8 store
                        // Types_Of_Soil, Gravel and Grunt_Beton, matching the DoInit switch.
                        switch (m_cbRadiateStrip.SelectedIndex)
                        {
                            case 0:
                                gc.AppendValue("102403", Strips.Empty);
                                break;
                            case 1:
                                gc.AppendValue("102419", Strips.Less100);
                                break;
                            case 2:
                                gc.AppendValue("102435", Strips.RE100_1000);
                                break;
                            case 3:
                                gc.AppendValue("102451", Strips.More1000);
                                break;
                            case 4:
                                gc.AppendValue("102467", Strips.Grunt);
                                break;
                            case 5:
                                gc.AppendValue("102483", Strips.Beton);
                                break;
                            case 6:
                                gc.AppendValue("102499", Strips.Types_Of_Soil);
                                break;
                            case 7:
                                gc.AppendValue("102515", Strips.Gravel);
                                break;
                            case 8:
                                gc.AppendValue("102531", Strips.Grunt_Beton);
                                break;
                            default:
                                gc.RemoveValue("102547");
                                break;
                        }
                    }
                    else
                        gc.RemoveValue("102563");
                    if (m_cbRoadbedType.SelectedIndex >= 0)
                        gc.AppendValue("102579", (RoadBedType)m_cbRoadbedType.SelectedIndex);
                    else
                        gc.RemoveValue("102607");
                    if (ValueConverter.TryStrToFloat(m_tbRoadbedBaseThikness.Text, out d))
                        gc.AppendValue("102635", d);
                    else
                        gc.RemoveValue("102665");
                    if (m_cbEarthRepType.SelectedIndex >= 0)
                        gc.AppendValue("102695", (EarthBedType)m_cbEarthRepType.SelectedIndex);
                    else
                        gc.RemoveValue("102727");
                    if (ValueConverter.TryStrToFloat(m_tbCoefC0.Text, out d))
                        gc.AppendValue("102759", d);
                    else
                        gc.RemoveValue("102791");
                    if (ValueConverter.TryStrToFloat(m_tbEarthingOfRoadbedBaseCoefficient.Text, out d))
                        gc.AppendValue("102823", d);
                    else
                        gc.RemoveValue("102851");
                    if (m_cbEarthingOfRoadbedBaseCoefficient.SelectedIndex >= 0)
                        gc.AppendValue("102879", (CompactionFactor)m_cbEarthingOfRoadbedBaseCoefficient.SelectedIndex);
                    else
                        gc.RemoveValue("102907");
                    // The flag is always saved. The four values are saved only while it is true,
                    // and otherwise their keys are removed, so a later load keeps the array's
                    // earlier contents.
                    gc.AppendValue("102935", m_bCapacityCalculation);
                    if (m_bCapacityCalculation)
                    {
                        gc.AppendValue("102981", m_dCapacityValue[0]);
                        gc.AppendValue("103021", m_dCapacityValue[1]);
                        gc.AppendValue("103067", m_dCapacityValue[2]);
                        gc.AppendValue("103105", m_dCapacityValue[3]);
                    }
                    else
                    {
                        gc.RemoveValue("103143");
                        gc.RemoveValue("103173");
                        gc.RemoveValue("103209");
                        gc.RemoveValue("103235");
                    }

                    // The document is invalidated after all values are written, so anything that
                    // depends on it sees the committed state.
                    oa.Invalidate();
                    return true;
                }
            }

            return false;
        }

        protected override bool DoGetModified()
        {
            if (m_bModified)
                return true;
            // Falls back to ManagedForm's text-box check when no handler or dialog has set the
            // flag.
            return ManagedForm.HasModifiedTextBoxes(this);
        }

        protected override void DoSetModified(bool bModified)
        {
            base.DoSetModified(bModified);
            // Resets the text-box flags that DoGetModified checks, so a later query reports only
            // changes made after this call.
            ManagedForm.ClearModifiedFlags(this);
            m_bModified = bModified;
        }

        /// <summary>
        /// Shared TextChanged handler for every text box and for the thickness combo's text.
        /// </summary>
        private void m_tb_TextChanged(object sender, EventArgs e)
        {
            m_bModified = true;
        }

        /// <summary>
        /// Shared SelectedIndexChanged handler for every combo box.
        /// </summary>
        private void m_cb_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_bModified = true;
        }

        private void clickResetToDefault(object sender, EventArgs e)
        {
            // Opens the help link registered in m_mainView for the clicked label; the designer
            // sets each link to the label's caption text.
            m_mainView.OpenHelpLink((Component)sender);
        }

        private void clickRelaxationCalculations(object sender, EventArgs e)
        {
            // Text that is empty or unparsable counts as a thickness of 0.
            double fWeakening = ValueConverter.StrToFloatNullable(m_tbRoadbedBaseThikness.Text) ?? 0;

            double[] dData;
            if (!m_bCapacityCalculation)
            {
                // The strength factors need a roadbed type, so the dialog is not opened until one
                // is chosen.
                if (m_cbRoadbedType.SelectedIndex < 0)
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sErrorRoadBedTypeNotSet, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
                RoadBedType roadBedType = (RoadBedType)
                    m_cbRoadbedType.SelectedIndex;
                // Applies the same +1 shift for positions 4 and above as DoCommit, so the list
                // position becomes a Category value.
                int iIndexCategory = m_cbCategories.SelectedIndex;
                if (iIndexCategory >= 4)
                    iIndexCategory += 1;
                Category category = (Category)iIndexCategory;
                // Any exception from either factor calculation shows a single error and leaves the
                // editor unchanged.
                try
                {
                    // определяем значениие коэффициента упрочнения по изгибу и упругому прогибу
                    double dCoeff = GostP71404_2024StrengthCalculation.StrengthFactorBendAndDispl(fWeakening, category, roadBedType);
                    double dCoeff1 = GostP71404_2024StrengthCalculation
                        .StrengthFactorDeflect(fWeakening, category, roadBedType);

                    // The dialog takes five values: the bend-and-displacement factor in slots 0, 2
                    // and 3, the deflection factor in slot 1, and the thickness in slot 4.
                    dData = new double[] { dCoeff, dCoeff1, dCoeff, dCoeff, fWeakening };
                }
                catch
                {
                    MessageBoxes.ShowMessageWithOptions(Resources.sErrorRoadBedTypeCategory, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }
            }
            else
                dData = new double[] { m_dCapacityValue[0], m_dCapacityValue[1], m_dCapacityValue[2],
                    m_dCapacityValue[3], fWeakening };

            // dData is replaced by the dialog's output, and isChanged becomes the new capacity
            // flag.
            if (ExtraValuesDialog.ShowEditor(m_bCapacityCalculation, dData, out bool isChanged, out dData))
            {
                m_bCapacityCalculation = isChanged;
                // Slot 4 goes back to the thickness box. Array.Copy copies only the first four
                // slots, matching m_dCapacityValue's length of 4.
                m_tbRoadbedBaseThikness.Text = ValueConverter.FloatToStr(dData[4]);
                Array.Copy(dData, m_dCapacityValue, m_dCapacityValue.Length);
                m_tbRoadbedBaseThikness.SelectionLength = 0;
                m_bModified = true;
            }
            // Runs even when the dialog is cancelled, so the box's enabled state always matches
            // the current flag.
            DefineVisibleForControls();
        }

        void DefineVisibleForControls()
        {
            // In capacity mode the thickness is set through the dialog's fifth value, so direct
            // typing in the box is blocked.
            if(m_bCapacityCalculation)
                m_tbRoadbedBaseThikness.Enabled = false;
            else
                m_tbRoadbedBaseThikness.Enabled = true;
        }
    }
}
