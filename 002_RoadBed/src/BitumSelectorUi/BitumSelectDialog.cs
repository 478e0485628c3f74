/*
 * Shows a modal WinForms dialog where the user picks a weather station from a grouped list, a
 * design confidence level, a traffic speed band and a single-wheel option, and previews bitumen
 * grade choices per pavement layer computed by BitumSelectCalculation. ShowBitumSelector seeds the
 * private index fields from a GeneralCalculation. DoInit pushes those fields into the controls and
 * runs one preview, and each later control change re-runs UpdateCalculation, which rebuilds the
 * preview document in the embedded viewer. The report button runs the same calculation and builds
 * a longer report with inputs, per-layer derivations and, in extended mode, summary tables. On OK,
 * DoCommit copies the controls back into the fields and ShowBitumSelector stores them in the
 * GeneralCalculation; the _mbShowReport flag chooses the extended layout, the input keys read and
 * whether an options dialog is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using RoadBed.Calculations.BitumSelector;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfAlignedNode = RoadBed.Report.AlignedNode;
using RtfTextAlignment = RoadBed.Report.TextAlignment;
using RoadBed.Calculations.Construction;
using RoadBed.Properties;
using Ui.BaseDialogs;
using App.Options;
using App.Reports2;
using Messages;
using Labels;

namespace BitumSelectorUi
{
    /// <summary>
    /// Форма выбора битумов
    /// </summary>
    internal class BitumSelectDialog : BaseDialog
    {

        #region Construction

        /// <summary>
        /// Конструктор
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BitumSelectDialog()
        {
            // These defaults are what the controls show when ShowBitumSelector finds no saved VMO
            // value. ShowBitumSelector overwrites them after construction and before ShowDialog,
            // and DoInit only reads them once the form is being shown, so this order matters. The
            // first list item, the first entry of each combo box and an unchecked wheel box are
            // the resulting starting state.
            _mVmoIndex = 0;
            _nPercentIndex = 0;
            _mTrafficSpeedIndex = 0;
            _mbEnable25 = false;
            _mbShowReport = false;
            // Starts cleared so UpdateCalculation is not blocked; DoInit raises it only while it
            // fills the controls.
            _mbInit = false;
            _components = null;
            // The designer code builds every control and wires SelectedIndexChanged and
            // CheckedChanged to OnSelectionChanged. Those handlers can fire as soon as values are
            // set, which is why DoInit guards its filling with _mbInit.
            InitializeComponent();
        }

        #endregion

        #region Methods

        #region Protected Methods

        /// <summary>
        /// Обработка сообщений окна
        /// </summary>
        /// <param name="m"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            // The base class handles the message first, so the window has already changed size or
            // state before the list is scrolled below.
            base.WndProc(ref m);
            // Only this message number is inspected; every other message passes through untouched
            // after the base call.
            if (m.Msg == 0x112)
            {
                // Masking with 0xfff0 clears the low four bits of the command word. Command values
                // that differ only in those bits therefore compare equal to the three constants
                // below.
                var wParam = m.WParam.ToInt32() & 0xfff0;
                if (wParam == 0xF030 || wParam == 0xF020 || wParam == 0xF120)
                {
                    // Scrolls the station row at _mVmoIndex back into view after a window state
                    // change. The index is the one loaded at start or saved by DoCommit, not
                    // necessarily the row the user has selected since then. It must be a valid
                    // index into the list, or the indexer throws.
                    _mMetheoView.Items[_mVmoIndex].EnsureVisible();
                }
            }
        }

        /// <summary>
        /// Получить строковое значение по типу нагрузки согласно ГОСТу 58401.1.2019
        /// </summary>
        /// <param name="rLoad">Нагрузка</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetLoadString(TrafficStateGost58401_1_2019 rLoad)
        {
            // Maps each of the four traffic states to its display text for the 58401.1 load
            // column. Any other enum value throws NotSupportedException, which aborts the preview
            // or report being built.
            switch (rLoad)
            {
                case TrafficStateGost58401_1_2019.Light:
                    return Resources.sTrafficStateGost58401_1_2019Light;
                case TrafficStateGost58401_1_2019.Normal:
                    return Resources.sTrafficStateGost58401_1_2019Normal;
                case TrafficStateGost58401_1_2019.Hard:
                    return Resources.sTrafficStateGost58401_1_2019Hard;
                case TrafficStateGost58401_1_2019.Extreme:
                    return Resources.sTrafficStateGost58401_1_2019Extreme;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Получить строковое значение по типу нагрузки
        /// </summary>
        /// <param name="rLoad"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetLoadString(TrafficStateGost58406_2_2020 rLoad)
        {
            // Overload for the 58406.2 traffic states, used for the TrafficState2 column and for
            // the 58829 selection text. It knows three states and reuses the 58401.1 resource
            // strings as labels, so equal states print the same words in both columns. A value
            // outside these three throws NotSupportedException.
            switch (rLoad)
            {
                case TrafficStateGost58406_2_2020.Light:
                    return Resources.sTrafficStateGost58401_1_2019Light;
                case TrafficStateGost58406_2_2020.Normal:
                    return Resources.sTrafficStateGost58401_1_2019Normal;
                case TrafficStateGost58406_2_2020.Hard:
                    return Resources.sTrafficStateGost58401_1_2019Hard;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// Обновить расчет
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateCalculation()
        {
            // Skips the work while DoInit is still setting controls, because each assignment there
            // raises OnSelectionChanged. It also skips when no station is selected, which happens
            // in the middle of a ListView selection change: the old row is deselected and the
            // event fires before the new row is selected. Without this guard the SelectedItems[0]
            // access below would throw.
            if (_mbInit || _mMetheoView.SelectedItems.Count == 0)
            {
                return;
            }

            // The inputs come from the CalculationResult handed to ShowBitumSelector. The keys
            // must be present with these types, because this overload has no fallback value.
            var rLoad = _mCalculationResult.GetValue<Loading>("LoadParameter");
            double fH, fE;

            // Extended mode takes the two sums from the SummNp and tUpkeep keys, while the short
            // mode takes them from fE0 and fH. Both pairs feed the same Calculate parameters.
            if (_mbShowReport)
            {
                fE = _mCalculationResult.GetValue<double>("SummNp");
                fH = _mCalculationResult.GetValue<double>("tUpkeep");
            }
            else
            {
                fE = _mCalculationResult.GetValue<double>("fE0");
                fH = _mCalculationResult.GetValue<double>("fH");
            }

            var rConstructionLayers = _mCalculationResult.GetValue<System.Collections.Generic.IList<ConstructionLayer>>("ConstructionLayers");

            // A new calculator is created and run on every control change; nothing is cached
            // between runs, so each preview reflects only the current control values.
            BitumSelectCalculation res = new BitumSelectCalculation();

            // The combo box indices are cast straight to the enums. This ties the order of the
            // items in the designer lists to the enum's numeric values: index 0 of the speed list
            // becomes TrafficSpeed value 0, and so on. The station comes from the MetheoItem
            // stored in the selected row's Tag by DoInit.
            var rResult = res.Calculate(rLoad, fH, fE, (TrafficSpeed)_mTrafficSpeed.SelectedIndex,
                (SafetyPercent)_mSafetyPercent.SelectedIndex, rConstructionLayers,
                (MetheoItem)_mMetheoView.SelectedItems[0].Tag, _mShowWheel.Checked);


            // A new document is built on each call and only assigned to the viewer at the end, so
            // the preview is replaced as a whole rather than appended to.
            var RtfReport = new RtfDocument();

            // The calculator's own sums replace the inputs when it returns them. The inputs are
            // passed as fallbacks, so a result without these keys prints the values that went in.
            fH = rResult.GetValue<double>("dResN98", fH);
            fE = rResult.GetValue<double>("dResNP", fE);
            RtfReport.AddLine(
                string.Format(Resources.sSummNPA115_upkeep, fE.FloatToStr()));
            RtfReport.AddLine(
                string.Format(Resources.sSummNPA115, fH.FloatToStr()));
            RtfReport.AddLine(string.Empty);


            // One CalculationItem per layer. The same index drives the row number in every table
            // below, so rows in different tables refer to the same layer.
            var rItems = rResult.GetValue<System.Collections.Generic.IList<BitumSelectCalculation.CalculationItem>>("rItems");

            // The extended view shows three tables: traffic states, temperature ranges with grade
            // marks, and recommendations. The short view in the else branch shows only the first
            // two in reduced form.
            if (_mbShowReport)
            {
                RtfReport.AddLine(Resources.sTrafficState, RtfTextAlignment.NotDefined);
                RtfReport.AddLine(string.Empty);
                RtfTableNode rTable = RtfReport.AddTable();
                rTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 1, Resources.sLayersType, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 3, Resources.sLayersGost58400_2_2019Traffic, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 4, Resources.sLayersGost58406_2_2020Traffic, RtfTextAlignment.NotDefined);

                // Row 0 holds the headers, so item i goes to row i + 1 and is numbered from 1. The
                // first two items are labelled top layers and the rest bottom layers; with three
                // items, rows 1 and 2 read as top and row 3 as bottom.
                for (int i = 0; i < rItems.Count; i++)
                {
                    var rItem = rItems[i];
                    rTable.AddCell(i + 1, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 1, (i < 2) ? Resources.sTopLayer : Resources.sBottomLayer, RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 2, this.GetLoadString(rItem.TrafficState1), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 3, rItem.Z.ToString(), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 4, this.GetLoadString(rItem.TrafficState2), RtfTextAlignment.NotDefined);
                }

                // Widths are set per column index after the cells exist. Only columns 0 to 4
                // receive cells in this table.
                rTable.ColumnWidth(0, 40);
                rTable.ColumnWidth(1, 100);
                rTable.ColumnWidth(2, 100);
                rTable.ColumnWidth(3, 100);
                rTable.ColumnWidth(4, 100);
                rTable.ColumnWidth(5, 100);

                RtfReport.AddLine(string.Empty);

                rTable = RtfReport.AddTable();
                // The header takes two rows. The number, 58400.2 and 58829 headings span both
                // rows, and the 58400.1 heading spans the three sub-columns filled in on row 1,
                // which is why the data rows below start at i + 2.
                rTable.AddCell(0, 0, 2, 1, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 1, 1, 3, Resources.sLayersGost58400_1_2019, RtfTextAlignment.NotDefined);
                rTable.AddCell(1, 1, Resources.sLayersGostXFact, RtfTextAlignment.NotDefined);
                rTable.AddCell(1, 2, Resources.sLayersGostYFact, RtfTextAlignment.NotDefined);
                rTable.AddCell(1, 3, Resources.sLayersGostMark, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 4, 2, 1, Resources.sLayersGost58400_2_2019, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 5, 2, 1, Resources.sLayersGost58829_2020, RtfTextAlignment.NotDefined);

                for (int i = 0; i < rItems.Count; i++)
                {
                    var rItem = rItems[i];
                    rTable.AddCell(i + 2, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);
                    // The upper limit is shifted up by 0.1 and the lower limit down by 0.1 before
                    // printing to one decimal place. For example, Tmaxcorrect 52.34 becomes 52.44
                    // and Tmin -27.86 becomes -27.96. The same adjustment appears in the report's
                    // 58400.1 selection text and in its summary table, so all three show the same
                    // numbers.
                    rTable.AddCell(i + 2, 1, (rItem.Tmaxcorrect+0.1).FloatToStr(1), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 2, 2, (rItem.Tmin-0.1).FloatToStr(1), RtfTextAlignment.NotDefined);
                    // The grade mark prints X unchanged and Y as its absolute value, both with no
                    // decimals. A Y of -28 therefore appears as 28 inside the resource format.
                    rTable.AddCell(i + 2, 3,
                        string.Format(Resources.sLayerMarkGost58401_1_2019, rItem.XGost58400_1_2019.FloatToStr(0),
                            Math.Abs(rItem.YGost58400_1_2019).FloatToStr(0)), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 2, 4,
                        string.Format(Resources.sLayerMarkGost58401_2_2019, rItem.XGost58400_2_2019.FloatToStr(0),
                            Math.Abs(rItem.YGost58400_2_2019).FloatToStr(0), rItem.Z), RtfTextAlignment.NotDefined);

                    // Builds a comma-separated list of every 58829 grade the calculation allows
                    // for this layer, in array order. An empty array leaves the cell empty, and an
                    // unknown grade value throws NotSupportedException.
                    var sGost58829 = new StringBuilder();

                    for (int j = 0; j < rItem.Gost58829_2020.Length; j++)
                    {
                        if (j > 0)
                        {
                            sGost58829.Append(", ");
                        }
                        switch (rItem.Gost58829_2020[j])
                        {
                            case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
                                sGost58829.Append(Resources.sBnd130_200);
                                break;
                            case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
                                sGost58829.Append(Resources.sBnd100_130);
                                break;
                            case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
                                sGost58829.Append(Resources.sBnd70_100);
                                break;
                            case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
                                sGost58829.Append(Resources.sBnd50_70);
                                break;
                            default:
                                throw new NotSupportedException();
                        }
                    }

                    rTable.AddCell(i + 2, 5, sGost58829.ToString(), RtfTextAlignment.NotDefined);
                }


                rTable.ColumnWidth(0, 40);
                rTable.ColumnWidth(1, 40);
                rTable.ColumnWidth(2, 40);
                rTable.ColumnWidth(3, 90);
                rTable.ColumnWidth(4, 90);
                rTable.ColumnWidth(5, 90);

                RtfReport.AddLine(string.Empty);

                RtfReport.AddLine(Resources.sRecommendations, RtfTextAlignment.NotDefined);
                RtfReport.AddLine(string.Empty);

                rTable = RtfReport.AddTable();
                rTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 1, Resources.sRXY, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 3, Resources.sRXY, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 4, Resources.sLayersGost58400_2_2019Traffic, RtfTextAlignment.NotDefined);

                for (int i = 0; i < rItems.Count; i++)
                {
                    var rItem = rItems[i];
                    rTable.AddCell(i + 1, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);


                    // The summed value plus 0.2 is printed and compared with 95 on the same
                    // adjusted number. For example, 94.85 becomes 95.05, compares above 95 and
                    // gets the sLessEDeflect recommendation, while 94.70 becomes 94.90 and gets
                    // sNoRecommendations.
                    rTable.AddCell(i + 1, 1, (rItem.Gost58400_1_Summ + 0.2).FloatToStr(1), RtfTextAlignment.NotDefined);
                    if ((rItem.Gost58400_1_Summ + 0.2).CompareValue(95) > 0)
                    {
                        rTable.AddCell(i + 1, 2, Resources.sLessEDeflect, RtfTextAlignment.NotDefined);
                    }
                    else
                    {
                        rTable.AddCell(i + 1, 2, Resources.sNoRecommendations, RtfTextAlignment.NotDefined);
                    }

                    // Same test as above, applied to the 58400.2 sum; it fills the second pair of
                    // recommendation columns.
                    rTable.AddCell(i + 1, 3, (rItem.Gost58400_2_Summ + 0.2).FloatToStr(1), RtfTextAlignment.NotDefined);
                    if ((rItem.Gost58400_2_Summ + 0.2).CompareValue(95) > 0)
                    {
                        rTable.AddCell(i + 1, 4, Resources.sLessEDeflect, RtfTextAlignment.NotDefined);
                    }
                    else
                    {
                        rTable.AddCell(i + 1, 4, Resources.sNoRecommendations, RtfTextAlignment.NotDefined);
                    }
                }


                rTable.ColumnWidth(0, 40);
                rTable.ColumnWidth(1, 60);
                rTable.ColumnWidth(2, 180);
                rTable.ColumnWidth(3, 60);
                rTable.ColumnWidth(4, 180);

            }
            else
            {

                // The short view omits the 58406.2 traffic column and the separate X and Y
                // columns, and it has no recommendations table.
                RtfReport.AddLine(Resources.sTrafficState, RtfTextAlignment.NotDefined);
                RtfReport.AddLine(string.Empty);
                var rTable = RtfReport.AddTable();
                rTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 1, Resources.sLayersType, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 3, Resources.sLayersGost58400_2_2019Traffic, RtfTextAlignment.NotDefined);

                for (int i = 0; i < rItems.Count; i++)
                {
                    var rItem = rItems[i];
                    rTable.AddCell(i + 1, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 1, (i < 2) ? Resources.sTopLayer : Resources.sBottomLayer, RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 2, this.GetLoadString(rItem.TrafficState1), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 3, rItem.Z.ToString(), RtfTextAlignment.NotDefined);
                }

                rTable.ColumnWidth(0, 50);
                rTable.ColumnWidth(1, 100);
                rTable.ColumnWidth(2, 100);
                rTable.ColumnWidth(3, 100);

                RtfReport.AddLine(string.Empty);


                // In this table the header is one row, so data rows start at i + 1, unlike the
                // two-row header of the extended table.
                rTable = RtfReport.AddTable();
                rTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 1, Resources.sLayersGost58400_1_2019, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 2, Resources.sLayersGost58400_2_2019, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 3, Resources.sLayersGost58829_2020, RtfTextAlignment.NotDefined);

                for (int i = 0; i < rItems.Count; i++)
                {
                    var rItem = rItems[i];
                    rTable.AddCell(i + 1, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 1, string.Format(Resources.sLayerMarkGost58401_1_2019, rItem.XGost58400_1_2019.FloatToStr(0),
                            Math.Abs(rItem.YGost58400_1_2019).FloatToStr(0)), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 2,
                        string.Format(Resources.sLayerMarkGost58401_2_2019, rItem.XGost58400_2_2019.FloatToStr(0),
                            Math.Abs(rItem.YGost58400_2_2019).FloatToStr(0), rItem.Z), RtfTextAlignment.NotDefined);
                    // Only the first allowed 58829 grade is shown here, whereas the extended view
                    // lists all of them. The array must hold at least one element, and an unknown
                    // value throws NotSupportedException.
                    switch (rItem.Gost58829_2020[0])
                    {
                        case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
                            rTable.AddCell(i + 1, 3, Resources.sBnd130_200, RtfTextAlignment.NotDefined);
                            break;
                        case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
                            rTable.AddCell(i + 1, 3, Resources.sBnd100_130, RtfTextAlignment.NotDefined);
                            break;
                        case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
                            rTable.AddCell(i + 1, 3, Resources.sBnd70_100, RtfTextAlignment.NotDefined);
                            break;
                        case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
                            rTable.AddCell(i + 1, 3, Resources.sBnd50_70, RtfTextAlignment.NotDefined);
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }

                rTable.ColumnWidth(0, 50);
                rTable.ColumnWidth(1, 100);
                rTable.ColumnWidth(2, 100);
                rTable.ColumnWidth(3, 100);
            }

            // Assigning the new document replaces whatever the viewer showed before.
            _mReportViewer.Document = RtfReport;
        }

        /// <summary>
        /// Инициализация
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void DoInit()
        {
            // _mbInit is raised after the base initialisation and before any control is touched.
            // Every selection, index or check change below then reaches UpdateCalculation and
            // returns at once, instead of running the calculation several times on half-filled
            // controls.
            base.DoInit();
            _mbInit = true;
            try
            {
                // BeginUpdate and EndUpdate suppress list redrawing while all stations are added.
                // The inner finally makes sure drawing resumes even if filling the list throws.
                _mMetheoView.BeginUpdate();
                try
                {
                    // Clearing removes the placeholder groups and blank items created in
                    // InitializeComponent, so the list ends up holding only stations from
                    // BitumSelectCalculation.MetheoItems.
                    _mMetheoView.Groups.Clear();
                    _mMetheoView.Items.Clear();
                    foreach (var element in BitumSelectCalculation.MetheoItems)
                    {
                        var item = _mMetheoView.Items.Add(element.VMO.ToString());
                        // Groups are looked up by key, and the indexer gives null for a key not
                        // yet present. One group is therefore created per distinct State, in the
                        // order each state first appears; two stations with the same State share
                        // one group.
                        var group = _mMetheoView.Groups[element.State];
                        if (group == null)
                        {
                            group = _mMetheoView.Groups.Add(element.State, element.State);
                        }
                        // The sub-items fill the station name, latitude and longitude columns
                        // after the VMO number in the first column.
                        item.SubItems.Add(element.Name);
                        item.SubItems.Add(element.Latitude);
                        item.SubItems.Add(element.Longitude);
                        item.Group = group;
                        // The Tag keeps the MetheoItem itself. UpdateCalculation and OnMakeReport
                        // cast it back, so every row must carry a MetheoItem.
                        item.Tag = element;
                    }
                    // Restores the saved station. _mVmoIndex must be within the item count, or
                    // this indexer throws before the controls are set.
                    _mMetheoView.Items[_mVmoIndex].Selected = true;
                }
                finally
                {
                    _mMetheoView.EndUpdate();
                }
                // Scrolling is done after EndUpdate so the list has finished its layout before the
                // row is brought into view.
                _mMetheoView.Items[_mVmoIndex].EnsureVisible();
                // Setting these two indices and the check box raises their change events. While
                // _mbInit is set those events do nothing.
                _mSafetyPercent.SelectedIndex = _nPercentIndex;
                _mTrafficSpeed.SelectedIndex = _mTrafficSpeedIndex;
                _mShowWheel.Checked = _mbEnable25;
            }
            finally
            {
                // The flag is cleared in a finally block, so a failure while filling the controls
                // cannot leave later selection changes permanently ignored.
                _mbInit = false;
            }
            // A single calculation runs once all controls hold their restored values, giving the
            // first preview.
            UpdateCalculation();
        }

        /// <summary>
        /// Обработка кнопки применить
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool DoCommit()
        {
            // Copies the control state into the fields that ShowBitumSelector reads after OK. With
            // no row selected the station index falls back to 0.
            _mVmoIndex = _mMetheoView.SelectedIndices.Count > 0 ? _mMetheoView.SelectedIndices[0] : 0;
            _nPercentIndex = _mSafetyPercent.SelectedIndex;
            _mTrafficSpeedIndex = _mTrafficSpeed.SelectedIndex;
            _mbEnable25 = _mShowWheel.Checked;
            // The base class decides whether the commit succeeds; the fields are already updated
            // either way.
            return base.DoCommit();
        }

        #endregion

        #region Public Static Methods

        /// <summary>
        /// Выбрать
        /// </summary>
        /// <param name="rValue"></param>
        /// <param name="rResult"></param>
        /// <param name="rWheel"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ShowBitumSelector(GeneralCalculation rValue, CalculationResult rResult, bool rWheel)
        {
            // The using block disposes the dialog when this method returns, after its fields have
            // been copied out.
            using (BitumSelectDialog selector = new BitumSelectDialog())
            {
                // The wheel argument turns on the extended layout. In that mode the preview reads
                // other input keys, and the report asks for options first.
                selector._mbShowReport = rWheel;
                selector._mCalculationResult = rResult;
                int VMO;
                // The other three settings are only read when a VMO value exists. Without one, all
                // four fields keep the constructor defaults, even if the other keys are present.
                if (rValue.TryGetValue("VMO", out VMO))
                {
                    selector._mVmoIndex = VMO;
                    SafetyPercent nPercent;
                    if (rValue.TryGetValue("SafetyPercent", out nPercent))
                    {
                        // Stored enums are converted back to combo indices, relying on the same
                        // order between enum values and list items as the casts in
                        // UpdateCalculation.
                        selector._nPercentIndex = (int)nPercent;
                    }
                    TrafficSpeed TrafficSpeed;
                    if (rValue.TryGetValue("SpeedState", out TrafficSpeed))
                    {
                        selector._mTrafficSpeedIndex = (int)TrafficSpeed;
                    }
                    bool bEnable25;
                    if (rValue.TryGetValue("lowTemperatureArea", out bEnable25))
                    {
                        selector._mbEnable25 = bEnable25;
                    }
                }
                // Only an OK result writes back into rValue. Any other result leaves rValue
                // untouched and returns false.
                if (selector.ShowDialog() == DialogResult.OK)
                {
                    // The values are written back under the same keys that were read above, so the
                    // next call restores this dialog state.
                    rValue.AppendValue("VMO", selector._mVmoIndex);
                    rValue.AppendValue("SafetyPercent", (SafetyPercent)selector._nPercentIndex);
                    rValue.AppendValue("SpeedState", (TrafficSpeed)selector._mTrafficSpeedIndex);
                    rValue.AppendValue("lowTemperatureArea", selector._mbEnable25);
                    return true;
                }
                return false;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Обработчик события изменение выбора
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSelectionChanged(object sender, EventArgs e)
        {
            // Необходимо пересчитать выбор нагрузок
            this.UpdateCalculation();
        }

        /// <summary>
        /// Создать отчет
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMakeReport(object sender, EventArgs e)
        {
            // Необходимо определить выбранный объект
            if (_mMetheoView.SelectedItems.Count == 0)
            {
                // Without a selected station there is no MetheoItem to feed the calculation, so
                // the user is told and no report is built.
                MessageBoxes.ShowMessageWithOptions(
                    Resources.sSelectMetheoItem,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Both option flags are set by default, so the short mode always prints both the 58400
            // and the 58829 sections. Only the extended mode lets the user narrow them through the
            // options dialog, and cancelling that dialog ends the method without a report.
            OptionsDialog.OptionFlags rOption = OptionsDialog.OptionFlags.DumpModel | OptionsDialog.OptionFlags.Execute;
            if (_mbShowReport)
            {
                if (!OptionsDialog.ShowOptionsDialog(out rOption))
                {
                    return;
                }
            }
            // The DumpModel flag enables the 58400.1 and 58400.2 sections and summary columns, and
            // the Execute flag enables the 58829 section and column.
            bool bGost58400 = (rOption & OptionsDialog.OptionFlags.DumpModel) == OptionsDialog.OptionFlags.DumpModel;
            bool bGost58829 = (rOption & OptionsDialog.OptionFlags.Execute) == OptionsDialog.OptionFlags.Execute;

            var res = new BitumSelectCalculation();

            // The inputs are chosen exactly as in UpdateCalculation, so the report matches the
            // preview for the same control values.
            var rLoad = _mCalculationResult.GetValue<Loading>("LoadParameter");
            double fE, fH;
            if (_mbShowReport)
            {
                fE = _mCalculationResult.GetValue<double>("SummNp");
                fH = _mCalculationResult.GetValue<double>("tUpkeep");
            }
            else
            {
                fE = _mCalculationResult.GetValue<double>("fE0");
                fH = _mCalculationResult.GetValue<double>("fH");
            }
            var rConstructionLayers = _mCalculationResult.GetValue<System.Collections.Generic.IList<ConstructionLayer>>("ConstructionLayers");
            var rRegion = _mCalculationResult.GetValue<RegionDaysNumber>("CalcRegNum");


            TrafficSpeed TrafficSpeed = (TrafficSpeed) _mTrafficSpeed.SelectedIndex;
            SafetyPercent SafetyPercent= (SafetyPercent) _mSafetyPercent.SelectedIndex;
            // The selected row's Tag holds the MetheoItem put there by DoInit. It feeds the
            // calculation and the weather station table of the report.
            MetheoItem MetheoItem= (MetheoItem) _mMetheoView.SelectedItems[0].Tag;

            var rResult = res.Calculate(rLoad, fH, fE, TrafficSpeed,SafetyPercent, rConstructionLayers, MetheoItem, _mShowWheel.Checked);

            var items = rResult.GetValue<System.Collections.Generic.IList<BitumSelectCalculation.CalculationItem>>("rItems");

            var RtfReport = new RtfDocument();

            //--------------------------------------------------------------------------
            // Вывод исходных данных в начале отчета
            //
            RtfReport.AddLine(Resources.sBitumenReportGeneralData, RtfTextAlignment.NotDefined ,true);
            // Each header value is read with a fallback, so a missing key prints an empty string
            // or a zero instead of throwing.
            RtfReport.AddLine(string.Format(Resources.sBiteumReportObjectName, _mCalculationResult.GetValue<string>("objName", string.Empty)));
            RtfReport.AddLine(string.Format(Resources.sBitumenReportRegionName, _mCalculationResult.GetValue<string>("sRegNameDescription", string.Empty)));
            RtfReport.AddLine(string.Format(Resources.sBitumenReportCategory, ReportLabels.CategoryText(_mCalculationResult.GetValue<Category>("carphone", default(Category)))));
            RtfReport.AddLine(string.Format(Resources.sBitumenReportStrips, ReportLabels.StripsText(_mCalculationResult.GetValue<Strips>("nLanes", default(Strips)))));
            RtfReport.AddLine(string.Format(Resources.sBitumenReportQ, _mCalculationResult.GetValue<double>("totalTrafficInBothDirections", 0).FloatToStr(2)));
            RtfReport.AddLine(string.Format(Resources.sBitumenReportTsl, _mCalculationResult.GetValue<int>("tempBitumMaxDays", 0).ToString()));
            RtfReport.AddLine(string.Format(Resources.sBitumenReportTupkeep, _mCalculationResult.GetValue<int>("nDaysCarriageway", 0).ToString()));

            // str holds the speed-specific phrase that the k formula lines below insert. A speed
            // value not matched by the switch adds no speed line and leaves str empty.
            string str = string.Empty;

            switch (TrafficSpeed)
            {
                case TrafficSpeed.Greater70:
                    RtfReport.AddLine(Resources.sBitumenReportSpeedMore70);
                    str = Resources.sBitumenReportMore70;
                    break;
                case TrafficSpeed.Vatween25UpTo70:
                    RtfReport.AddLine(Resources.sBitumenReportSpeed70to20);
                    str = Resources.sBitumenReportMore70to20;
                    break;
                case TrafficSpeed.Less25:
                    RtfReport.AddLine(Resources.sBitumenReportSpeedLess20);
                    str = Resources.sBitumenReportMoreLess20;
                    break;
            }

            RtfReport.AddLine(Resources.sBitumenReportConstructionLayers);
            for (int mm = 0; mm < items.Count; mm++)
            {
                // Each item points back to its construction layer through LayerIndex. The report
                // lists the layers in item order with their heights to two decimal places.
                ConstructionLayer layer = rConstructionLayers[items[mm].LayerIndex];
                RtfReport.AddLine(string.Format(Resources.sBitumenReportConstructionLayer, (mm + 1).ToString(), layer.Height.FloatToStr(2)));
            }

            // Prints the final sums, taking the calculator's values when present and the inputs
            // otherwise, as the preview does.
            RtfReport.AddLine(string.Format(Resources.sBitumenReportSummNpUpkeep, _mCalculationResult.GetValue<int>("tUpkeep", 0).ToString(), rResult.GetValue<double>("dResNP", fE).FloatToStr(3)));
            RtfReport.AddLine(string.Format(Resources.sBitumenReportSummNp, _mCalculationResult.GetValue<int>("fE0", 0).ToString(), rResult.GetValue<double>("dResN98", fH).FloatToStr(3)));
            //---------------------------------------------------
            // Вывод нагрузок 
            //
            RtfReport.AddLine(Resources.sTrafficState, RtfTextAlignment.NotDefined);
            RtfReport.AddLine(string.Empty);
            var rTable = RtfReport.AddTable();

            // In extended mode the load table shows the 58406.2 traffic state in its last column.
            // The other mode shows the Z value from 58400.2 instead.
            if (_mbShowReport)
            {
                rTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 1, Resources.sLayersType, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 3, Resources.sLayersGost58406_2_2020Traffic, RtfTextAlignment.NotDefined);

                for (int i = 0; i < items.Count; i++)
                {
                    var rItem = items[i];
                    rTable.AddCell(i + 1, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 1, (i < 2) ? Resources.sTopLayer : Resources.sBottomLayer, RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 2, GetLoadString(rItem.TrafficState1), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 3, GetLoadString(rItem.TrafficState2), RtfTextAlignment.NotDefined);
                }


                // Only three widths are set in this branch; the fourth column keeps the table's
                // default width.
                rTable.ColumnWidth(0, 40);
                rTable.ColumnWidth(1, 100);
                rTable.ColumnWidth(2, 100);

                RtfReport.AddLine(string.Empty);
            }
            else
            {
                rTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 1, Resources.sLayersType, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.NotDefined);
                rTable.AddCell(0, 3, Resources.sLayersGost58400_2_2019Traffic, RtfTextAlignment.NotDefined);

                for (int i = 0; i < items.Count; i++)
                {
                    var rItem = items[i];
                    rTable.AddCell(i + 1, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 1, (i < 2) ? Resources.sTopLayer : Resources.sBottomLayer, RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 2, GetLoadString(rItem.TrafficState1), RtfTextAlignment.NotDefined);
                    rTable.AddCell(i + 1, 3, rItem.Z.ToString(), RtfTextAlignment.NotDefined);
                }

                rTable.ColumnWidth(0, 50);
                rTable.ColumnWidth(1, 100);
                rTable.ColumnWidth(2, 100);
                rTable.ColumnWidth(3, 100);

                RtfReport.AddLine(string.Empty);
            }

            //------------------------------------------------------------
            //Выбор битума по передельным температурам
            //
            if (SafetyPercent == SafetyPercent.Percent98)
            {
                // The heading names the confidence level chosen in the safety combo box.
                RtfReport.AddLine(Resources.sBitumenReportMetheo98,RtfTextAlignment.NotDefined, true);
            }
            else
            {
                RtfReport.AddLine(Resources.sBitumenReportMetheo50, RtfTextAlignment.NotDefined, true);
            }
            // A one-row table with the chosen station's VMO number, name, latitude and longitude
            // under headers in row 0.
            rTable = RtfReport.AddTable();
            ((RtfAlignedNode)rTable.AddCell(0, 0, Resources.sBitumenReportMetheoColumnVmo)).Alignment = RtfTextAlignment.NotDefined;
            ((RtfAlignedNode)rTable.AddCell(0, 1, Resources.sBitumenReportMetheoColumnName)).Alignment = RtfTextAlignment.NotDefined;
            ((RtfAlignedNode)rTable.AddCell(0, 2, Resources.sBitumenReportMetheoColumnLatitude)).Alignment = RtfTextAlignment.NotDefined;
            ((RtfAlignedNode)rTable.AddCell(0, 3, Resources.sBitumenReportMetheoColumnLongitude)).Alignment = RtfTextAlignment.NotDefined;
            ((RtfAlignedNode)rTable.AddCell(1, 0, MetheoItem.VMO.ToString())).Alignment = RtfTextAlignment.NotDefined;
            ((RtfAlignedNode)rTable.AddCell(1, 1, MetheoItem.Name)).Alignment = RtfTextAlignment.NotDefined;
            ((RtfAlignedNode)rTable.AddCell(1, 2, MetheoItem.Latitude)).Alignment = RtfTextAlignment.NotDefined;
            ((RtfAlignedNode)rTable.AddCell(1, 3, MetheoItem.Longitude)).Alignment = RtfTextAlignment.NotDefined;

            // The 50% texts and temperatures are the defaults. Selecting Percent98 swaps in the
            // 98% texts and the T98, TB98 and TM98 values, so every later line that uses rPart50
            // or rTable1Part refers to the chosen level.
            string rPart50 = Resources.sBitumenReportsafety50;
            string rTable1Part = Resources.sBitumenReportTableB1Pnst3972020;
            double T97=MetheoItem.T50, T75=MetheoItem.TB50, T90=MetheoItem.TM50;
            if (SafetyPercent == SafetyPercent.Percent98)
            {
                rPart50 = Resources.sBitumenReportsafety98;
                rTable1Part = Resources.sBitumenReportTableA1Pnst3972020;
                T97 = MetheoItem.T98;
                T75 =MetheoItem.TB98;
                T90 = MetheoItem.TM98;
            }

            // This temperature line is printed even when the 58400 sections are turned off; the TB
            // and TM lines below only appear with them.
            RtfReport.AddLine(string.Format(Resources.sBitumenReportT, rPart50, T97.FloatToStr(2), rTable1Part));
            if (bGost58400)
            {
                RtfReport.AddLine(string.Format(Resources.sBitumenReportTB, rPart50, T75.FloatToStr(2), rTable1Part));
                RtfReport.AddLine(string.Format(Resources.sBitumenReportTM, rPart50, T90.FloatToStr(2), rTable1Part));
                if (SafetyPercent == SafetyPercent.Percent98)
                {
                    // At 98% a further TB line is added using the 50% station temperature and 50%
                    // texts, since the derivations below use TB50 and T50 whatever the chosen
                    // level.
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportTB, Resources.sBitumenReportsafety50, MetheoItem.T50.FloatToStr(2), Resources.sBitumenReportTableB1Pnst3972020));
                }
                RtfReport.AddLine(Resources.sBitumenReportGost58400_1_2019,RtfTextAlignment.NotDefined,true);
                RtfReport.AddLine(string.Empty);

                for (int mm = 0; mm < items.Count; mm++)
                {
                    BitumSelectCalculation.CalculationItem rItem = items[mm];
                    // A bold heading numbered from 1 opens each layer's block of derivation lines.
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportLayer, (mm + 1).ToString()), RtfTextAlignment.Justified, true);
                    if (_mbShowReport)
                    {
                        // A layer with H equal to zero uses the shorter derivation. The other
                        // branch prints the extra lines with H, the coefficient K and F.
                        // Tmaxcorrect and Tmin are printed in both branches.
                        if (rItem.H.CompareValue(0) == 0)
                        {
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTSourceHigh, (mm + 1).ToString(), MetheoItem.TB50.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportGost58400_1_2019k, rItem.k.FloatToStr(2), MetheoItem.T50.FloatToStr(2), str));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTk, (mm + 1).ToString(), rPart50, rItem.Trmax.FloatToStr(2), rItem.k.FloatToStr(2), rItem.Tmaxcorrect.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTHigh, rItem.Tmaxcorrect.FloatToStr(2), rPart50));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTmin1, (mm + 1).ToString(), rPart50, rItem.Tmin.FloatToStr(2)));
                        }
                        else
                        {
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTSourceLow, (mm + 1).ToString(), MetheoItem.TB50.FloatToStr(2), rItem.K.FloatToStr(2), rItem.Tmax.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportKLow, rItem.K.FloatToStr(2)));

                            RtfReport.AddLine(string.Format(Resources.sBitumenReportGost58400_1_2019k, rItem.k.FloatToStr(2), MetheoItem.T50.FloatToStr(2), str));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTHLow1, (mm + 1).ToString(), rItem.H.FloatToStr(1), rPart50, rItem.Trmax.FloatToStr(2), rItem.K.FloatToStr(2), rItem.Tmax.FloatToStr(2)));

                            RtfReport.AddLine(string.Format(Resources.sBitumenReportKLow, rItem.K.FloatToStr(2)));

                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTkLow1, (mm + 1).ToString(), rPart50, rItem.Tmax.FloatToStr(2), rItem.k.FloatToStr(2), rItem.Tmaxcorrect.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTminLow1, (mm + 1).ToString(),
                                rPart50, rItem.Trmin.FloatToStr(2), rItem.F.FloatToStr(2),
                                rItem.Tmin.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportFLow, rItem.F.FloatToStr(2)));
                        }
                        // The extended text shows the upper limit plus 0.1 and the lower limit
                        // minus 0.1, matching the preview table. For example, Tmaxcorrect 58.2
                        // prints as 58.3.
                        RtfReport.AddLine(string.Format(
                            Resources.sBitumenReportSelectPart1_2021,
                            (rItem.Tmaxcorrect + 0.1).FloatToStr(1),
                            (rItem.Tmin - 0.1).FloatToStr(1)));
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportSelectPart2_2021, rItem.XGost58400_1_2019.FloatToStr(0),
                            rItem.YGost58400_1_2019.FloatToStr(1)));

                        // The recommendation line appears only when the adjusted sum compares
                        // above 95, using the same plus 0.2 adjustment as the recommendations
                        // tables.
                        if ((rItem.Gost58400_1_Summ + 0.2).CompareValue(95) > 0)
                        {
                            RtfReport.AddLine(string.Format(Resources.sRecomendationStr, (rItem.Gost58400_1_Summ + 0.2).FloatToStr(2)),
                                RtfTextAlignment.Justified, true);
                        }
                    }
                    else
                    {
                        // In the short mode the k line comes before the branch, while the extended
                        // mode prints it inside each branch.
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportGost58400_1_2019k, rItem.k.FloatToStr(2), MetheoItem.T50.FloatToStr(2), str));

                        if (rItem.H.CompareValue(0) == 0)
                        {
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTkHigh, rItem.Trmax.FloatToStr(2), rItem.k.FloatToStr(2), rItem.Tmaxcorrect.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTHigh, rItem.Tmaxcorrect.FloatToStr(2), rPart50));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTmin, rItem.Tmin.FloatToStr(2)));
                        }
                        else
                        {
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTHLow, rItem.H.FloatToStr(0), rItem.Trmax.FloatToStr(2), rItem.K.FloatToStr(2), rItem.Tmax.FloatToStr(2)));
                            RtfReport.AddLine(
                                string.Format(Resources.sBitumenReportTkLow, rItem.Tmax.FloatToStr(2), rItem.k.FloatToStr(2),
                                    rItem.Tmaxcorrect.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportKLow, rItem.K.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportTminLow, rItem.Trmin.FloatToStr(2), rItem.F.FloatToStr(2), rItem.Tmin.FloatToStr(2)));
                            RtfReport.AddLine(string.Format(Resources.sBitumenReportFLow, rItem.F.FloatToStr(2)));
                        }

                        RtfReport.AddLine(Resources.sBitumenReportSelectPart1);
                        // The selection text prints Y with its sign, while the result line below
                        // prints its absolute value inside the mark.
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportSelectPart2, rItem.XGost58400_1_2019.FloatToStr(0), rItem.YGost58400_1_2019.FloatToStr(0)), RtfTextAlignment.NotDefined);
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportLayerResult, rItem.XGost58400_1_2019.FloatToStr(0), Math.Abs(rItem.YGost58400_1_2019).FloatToStr(0)), RtfTextAlignment.Justified, true);
                    }

                    RtfReport.AddLine(string.Empty);
                }

                //-------------------------------------------------------
                //Выбор битумов по ГОСТу 58400_2_2019
                //
                RtfReport.AddLine(Resources.sBitumenReportGost58400_2_2019, RtfTextAlignment.NotDefined, true);
                RtfReport.AddLine(string.Empty);
                // Z is taken from the first layer only, as a shared value for the whole section.
                // The check avoids indexing an empty list.
                if (items.Count > 0)
                {
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportTrafficStateZ, items[0].Z));
                }
                for (int mm = 0; mm < items.Count; mm++)
                {
                    BitumSelectCalculation.CalculationItem rItem = items[mm];
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportLayer, (mm + 1).ToString()), RtfTextAlignment.Justified, true);

                    // For 58400.2 the zero-H case prints Tmax rather than Tmaxcorrect, so this
                    // section's upper limit differs from the 58400.1 section.
                    if (rItem.H.CompareValue(0) == 0)
                    {
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportTHigh, rItem.Tmax.FloatToStr(2), rPart50));
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportTmin1, (mm + 1).ToString(), rPart50, rItem.Tmin.FloatToStr(2)));
                    }
                    else
                    {
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportTHLow1, (mm + 1).ToString(), rItem.H.FloatToStr(0), rPart50, rItem.Trmax.FloatToStr(2), rItem.K.FloatToStr(2), rItem.Tmax.FloatToStr(2)));
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportKLow, rItem.K.FloatToStr(2)));
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportTminLow1, (mm + 1).ToString(), rPart50, rItem.Trmin.FloatToStr(2), rItem.F.FloatToStr(2), rItem.Tmin.FloatToStr(2)));
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportFLow, rItem.F.FloatToStr(2)));
                    }

                    RtfReport.AddLine(string.Format(Resources.sBitumenReportSelectPart11, (mm + 1).ToString()));
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportSelectPart2, rItem.XGost58400_2_2019.FloatToStr(0), rItem.YGost58400_2_2019.FloatToStr(0)), RtfTextAlignment.NotDefined);
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportLayerResult2, rItem.XGost58400_2_2019.FloatToStr(0), Math.Abs(rItem.YGost58400_2_2019).FloatToStr(0), rItem.Z), RtfTextAlignment.Justified, true);

                    // The 58400.2 recommendation is printed only in extended mode, with the same
                    // threshold of the sum plus 0.2 above 95.
                    if (_mbShowReport)
                    {
                        if ((rItem.Gost58400_2_Summ + 0.2).CompareValue(95) > 0)
                        {
                            RtfReport.AddLine(string.Format(Resources.sRecomendationStr, (rItem.Gost58400_2_Summ + 0.2).FloatToStr(2)), RtfTextAlignment.Justified, true);
                        }
                    }

                    RtfReport.AddLine(string.Empty);
                }
                RtfReport.AddLine(string.Empty);
            }

            //------------------------------------------
            //Выбор битумов по ГОСТу 58829_2020
            //

            if (bGost58829)
            {
                RtfReport.AddLine(Resources.sBitumenReportGost58829_2020, RtfTextAlignment.NotDefined, true);
                RtfReport.AddLine(string.Empty);
                for (int mm = 0; mm < items.Count; mm++)
                {
                    BitumSelectCalculation.CalculationItem rItem = items[mm];
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportLayer, (mm + 1).ToString()), RtfTextAlignment.Justified, true);

                    // The 58829 section only shows how Tmax was reached. The zero-H case prints it
                    // directly, and the other case shows the H, Trmax and K derivation.
                    if (rItem.H.CompareValue(0) == 0)
                    {
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportTHigh, rItem.Tmax.FloatToStr(2), rPart50));
                    }
                    else
                    {
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportTHLow, rItem.H.FloatToStr(0), rItem.Trmax.FloatToStr(2), rItem.K.FloatToStr(2), rItem.Tmax.FloatToStr(2)));
                        RtfReport.AddLine(string.Format(Resources.sBitumenReportKLow, rItem.K.FloatToStr(2)));

                    }

                    RtfReport.AddLine(Resources.sBitumenReportSelectPart1Gost58829_2020);

                    // The 58406.2 traffic state of the layer is part of the 58829 selection text.
                    RtfReport.AddLine(string.Format(
                        Resources.sBitumenReportSelectPart2Gost58829_2020,
                        GetLoadString(rItem.TrafficState2)));

                    // The layer's Tmax is printed next to the nearest temperature the calculation
                    // matched for 58829. Both are shown to two decimals.
                    RtfReport.AddLine(string.Format(
                        Resources.sBitumenReportSelectPart3Gost58829_2020,
                        rItem.Tmax.FloatToStr(2),
                        rItem.Gost58829_2020NearestT.FloatToStr(2)));

                    // Joins all allowed 58829 grades for the layer in array order. For example,
                    // two grades give their two labels separated by a comma. An unknown grade
                    // throws NotSupportedException and no report is shown.
                    var sGost58829 = new StringBuilder();

                    for (int j = 0; j < rItem.Gost58829_2020.Length; j++)
                    {
                        if (j > 0)
                        {
                            sGost58829.Append(", ");
                        }
                        switch (rItem.Gost58829_2020[j])
                        {
                            case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
                                sGost58829.Append(Resources.sBnd130_200);
                                break;
                            case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
                                sGost58829.Append(Resources.sBnd100_130);
                                break;
                            case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
                                sGost58829.Append(Resources.sBnd70_100);
                                break;
                            case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
                                sGost58829.Append(Resources.sBnd50_70);
                                break;
                            default:
                                throw new NotSupportedException();
                        }
                    }
                    RtfReport.AddLine(string.Format(Resources.sBitumenReportLayerResult3, sGost58829.ToString()), RtfTextAlignment.Justified, true);

                    RtfReport.AddLine(string.Empty);
                }

                RtfReport.AddLine(string.Empty);
            }

            //--------------------------------
            //Сводная таблица
            //
            if (_mbShowReport)
            {
                RtfReport.AddLine(Resources.sSummary, RtfTextAlignment.NotDefined, true);
                RtfReport.AddLine(string.Empty);
                RtfReport.AddLine(Resources.sBitumenMark, RtfTextAlignment.NotDefined, true);
                rTable = RtfReport.AddTable();
                rTable.AddCell(0, 0, 2, 1, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                // j is the column of the 58829 grades: 1 when the 58400 columns are left out, 5
                // when they occupy columns 1 to 4. The data loop and the width code below use the
                // same j.
                int j = 1;
                if (bGost58400)
                {
                    rTable.AddCell(0, 1, 1, 3, Resources.sLayersGost58400_1_2019, RtfTextAlignment.NotDefined);
                    rTable.AddCell(1, 1, Resources.sLayersGostXFact, RtfTextAlignment.NotDefined);
                    rTable.AddCell(1, 2, Resources.sLayersGostYFact, RtfTextAlignment.NotDefined);
                    rTable.AddCell(1, 3, Resources.sLayersGostMark, RtfTextAlignment.NotDefined);
                    rTable.AddCell(0, 4, 2, 1, Resources.sLayersGost58400_2_2019, RtfTextAlignment.NotDefined);
                    j = 5;
                }

                if (bGost58829)
                {
                    rTable.AddCell(0, j, 2, 1, Resources.sLayersGost58829_2020, RtfTextAlignment.NotDefined);
                }


                for (int i = 0; i < items.Count; i++)
                {
                    var rItem = items[i];
                    // The header takes two rows, so data rows start at index 2. The 58400 columns
                    // use the same plus 0.1 and minus 0.1 limits and absolute Y as the preview.
                    rTable.AddCell(i + 2, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);
                    if (bGost58400)
                    {
                        rTable.AddCell(i + 2, 1, (rItem.Tmaxcorrect+0.1).FloatToStr(1), RtfTextAlignment.NotDefined);
                        rTable.AddCell(i + 2, 2, (rItem.Tmin - 0.1).FloatToStr(1), RtfTextAlignment.NotDefined);
                        rTable.AddCell(i + 2, 3,
                            string.Format(Resources.sLayerMarkGost58401_1_2019, rItem.XGost58400_1_2019.FloatToStr(0),
                                Math.Abs(rItem.YGost58400_1_2019).FloatToStr(0)), RtfTextAlignment.NotDefined);
                        rTable.AddCell(i + 2, 4,
                            string.Format(Resources.sLayerMarkGost58401_2_2019, rItem.XGost58400_2_2019.FloatToStr(0),
                                Math.Abs(rItem.YGost58400_2_2019).FloatToStr(0), rItem.Z), RtfTextAlignment.NotDefined);
                    }

                    if (bGost58829)
                    {
                        var sGost58829 = new StringBuilder();

                        for (int p = 0; p < rItem.Gost58829_2020.Length; p++)
                        {
                            if (p > 0)
                            {
                                sGost58829.Append(", ");
                            }
                            switch (rItem.Gost58829_2020[p])
                            {
                                case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
                                    sGost58829.Append(Resources.sBnd130_200);
                                    break;
                                case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
                                    sGost58829.Append(Resources.sBnd100_130);
                                    break;
                                case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
                                    sGost58829.Append(Resources.sBnd70_100);
                                    break;
                                case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
                                    sGost58829.Append(Resources.sBnd50_70);
                                    break;
                                default:
                                    throw new NotSupportedException();
                            }
                        }

                        // The grade text goes into column j, so it sits directly after the number
                        // column or after the four 58400 columns.
                        rTable.AddCell(i + 2, j, sGost58829.ToString(), RtfTextAlignment.NotDefined);

                    }
                }


                // Widths follow the columns actually created. The 58400 widths are set only when
                // those columns exist.
                if (bGost58400)
                {
                    rTable.ColumnWidth(0, 40);
                    rTable.ColumnWidth(1, 40);
                    rTable.ColumnWidth(2, 40);
                    rTable.ColumnWidth(3, 90);
                    rTable.ColumnWidth(4, 90);
                }

                if (bGost58829)
                {
                    // A grade column alone next to the number column gets 120; after the 58400
                    // columns it gets 90. For example, with only the Execute flag set, j is 1 and
                    // the width is 120.
                    if (j == 1)
                    {
                        rTable.ColumnWidth(j, 120);
                    }
                    else
                    {
                        rTable.ColumnWidth(j, 90);
                    }
                }

                RtfReport.AddLine(string.Empty);

                // The recommendations table only covers 58400.1 and appears only when the 58400
                // sections were printed. It flags layers whose sum plus 0.2 compares above 95.
                if (bGost58400)
                {
                    RtfReport.AddLine(Resources.sRecommendations, RtfTextAlignment.NotDefined, true);
                    RtfReport.AddLine(string.Empty);
                    rTable = RtfReport.AddTable();
                    rTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.NotDefined);
                    rTable.AddCell(0, 1, Resources.sRXY, RtfTextAlignment.NotDefined);
                    rTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.NotDefined);

                    for (int i = 0; i < items.Count; i++)
                    {
                        var rItem = items[i];
                        rTable.AddCell(i + 1, 0, (i + 1).ToString(), RtfTextAlignment.NotDefined);

                        rTable.AddCell(i + 1, 1, (rItem.Gost58400_1_Summ + 0.2).FloatToStr(1), RtfTextAlignment.NotDefined);
                        if ((rItem.Gost58400_1_Summ + 0.2).CompareValue(95) > 0)
                        {
                            rTable.AddCell(i + 1, 2, Resources.sLessEDeflect, RtfTextAlignment.NotDefined);
                        }
                        else
                        {
                            rTable.AddCell(i + 1, 2, Resources.sNoRecommendations, RtfTextAlignment.NotDefined);
                        }
                    }

                    rTable.ColumnWidth(0, 40);
                    rTable.ColumnWidth(1, 60);
                    rTable.ColumnWidth(2, 200);
                }
            }

            //---------------------------
            //Подготовка документа

            RtfViewerForm.ShowDocumentDialog(RtfReport, true);
        }

        /// <summary>
        /// Открыть справку по элементу
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnHelpClick(object sender, EventArgs e)
        {
            // Shared by the clickable help labels. sender must be a Component, which the labels
            // wired up in InitializeComponent are, and the provider opens the link registered for
            // that control.
            _mHelpProvider.OpenHelpLink((Component)sender);
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on explicit disposal and only when it exists. The
            // base call then releases the form and its controls.
            if (disposing && (_components != null))
            {
                _components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация компонентов
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ListViewGroup listViewGroup1 = new ListViewGroup("Перевозка опасных грузов", HorizontalAlignment.Left);
            ListViewGroup listViewGroup2 = new ListViewGroup("Перевозка обычных грузов", HorizontalAlignment.Left);
            ListViewItem listViewItem1 = new ListViewItem("");
            ListViewItem listViewItem2 = new ListViewItem("");
            this._mMainTablePanel = new System.Windows.Forms.TableLayoutPanel();
            this._mWheelHelp = new fq.ClickableLabel();
            this._mShowWheel = new System.Windows.Forms.CheckBox();
            this._mSpeedHelp = new fq.ClickableLabel();
            this._mPercentHelp = new fq.ClickableLabel();
            this._mVmoHelp = new fq.ClickableLabel();
            this._mVmoView = new System.Windows.Forms.Label();
            this._mPercentView = new System.Windows.Forms.Label();
            this._mSafetyPercent = new System.Windows.Forms.ComboBox();
            this._mTrafficSpeedView = new System.Windows.Forms.Label();
            this._mTrafficSpeed = new System.Windows.Forms.ComboBox();
            this._mMainToolStrip = new System.Windows.Forms.ToolStrip();
            this._mToolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this._mReportViewer = new RoadBed.Report.Controls.ReportDocumentViewer();
            this._mMetheoView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this._mHelpProvider = new HelpTooltips.HelpProvider();
            this._mMainTablePanel.SuspendLayout();
            this._mMainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonPanel
            // 
            this._mHelpProvider.SetHelpDescription(this.buttonPanel, "");
            this._mHelpProvider.SetHelpLink(this.buttonPanel, "");
            this._mHelpProvider.SetHelpTitle(this.buttonPanel, "");
            this.buttonPanel.Location = new System.Drawing.Point(5, 391);
            this.buttonPanel.Size = new System.Drawing.Size(595, 45);
            // 
            // _mMainTablePanel
            // 
            this._mMainTablePanel.ColumnCount = 3;
            this._mMainTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mMainTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._mMainTablePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._mMainTablePanel.Controls.Add(this._mWheelHelp, 2, 4);
            this._mMainTablePanel.Controls.Add(this._mShowWheel, 0, 4);
            this._mMainTablePanel.Controls.Add(this._mSpeedHelp, 2, 3);
            this._mMainTablePanel.Controls.Add(this._mPercentHelp, 2, 2);
            this._mMainTablePanel.Controls.Add(this._mVmoHelp, 2, 0);
            this._mMainTablePanel.Controls.Add(this._mVmoView, 0, 0);
            this._mMainTablePanel.Controls.Add(this._mPercentView, 0, 2);
            this._mMainTablePanel.Controls.Add(this._mSafetyPercent, 1, 2);
            this._mMainTablePanel.Controls.Add(this._mTrafficSpeedView, 0, 3);
            this._mMainTablePanel.Controls.Add(this._mTrafficSpeed, 1, 3);
            this._mMainTablePanel.Controls.Add(this._mMainToolStrip, 0, 5);
            this._mMainTablePanel.Controls.Add(this._mReportViewer, 0, 6);
            this._mMainTablePanel.Controls.Add(this._mMetheoView, 0, 1);
            this._mMainTablePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mMainTablePanel, "");
            this._mHelpProvider.SetHelpLink(this._mMainTablePanel, "");
            this._mHelpProvider.SetHelpTitle(this._mMainTablePanel, "");
            this._mMainTablePanel.Location = new System.Drawing.Point(5, 5);
            this._mMainTablePanel.Name = "_mMainTablePanel";
            this._mMainTablePanel.RowCount = 7;
            this._mMainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mMainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40F));
            this._mMainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mMainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mMainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mMainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._mMainTablePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this._mMainTablePanel.Size = new System.Drawing.Size(595, 386);
            this._mMainTablePanel.TabIndex = 4;
            // 
            // _mWheelHelp
            // 
            this._mWheelHelp.AutoSize = true;
            this._mWheelHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mWheelHelp, "");
            this._mHelpProvider.SetHelpLink(this._mWheelHelp, "");
            this._mHelpProvider.SetHelpTitle(this._mWheelHelp, "Подбор с учетом одиночных колес");
            this._mWheelHelp.Location = new System.Drawing.Point(569, 179);
            this._mWheelHelp.Name = "_mWheelHelp";
            this._mWheelHelp.Size = new System.Drawing.Size(23, 26);
            this._mWheelHelp.TabIndex = 48;
            this._mWheelHelp.Text = "Отчет";
            this._mWheelHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._mWheelHelp.Click += new System.EventHandler(this.OnHelpClick);
            // 
            // _mShowWheel
            // 
            this._mShowWheel.AutoSize = true;
            this._mMainTablePanel.SetColumnSpan(this._mShowWheel, 2);
            this._mShowWheel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mShowWheel, "");
            this._mHelpProvider.SetHelpLink(this._mShowWheel, "");
            this._mHelpProvider.SetHelpTitle(this._mShowWheel, "");
            this._mShowWheel.Location = new System.Drawing.Point(3, 182);
            this._mShowWheel.Name = "_mShowWheel";
            this._mShowWheel.Size = new System.Drawing.Size(560, 20);
            this._mShowWheel.TabIndex = 0;
            this._mShowWheel.Text = "Подбор с учетом одиночных колес";
            this._mShowWheel.UseVisualStyleBackColor = true;
            this._mShowWheel.CheckedChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // _mSpeedHelp
            // 
            this._mSpeedHelp.AutoSize = true;
            this._mSpeedHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mSpeedHelp, "");
            this._mHelpProvider.SetHelpLink(this._mSpeedHelp, "");
            this._mHelpProvider.SetHelpTitle(this._mSpeedHelp, "Скорость проезда транспорта");
            this._mSpeedHelp.Location = new System.Drawing.Point(569, 149);
            this._mSpeedHelp.Name = "_mSpeedHelp";
            this._mSpeedHelp.Size = new System.Drawing.Size(23, 30);
            this._mSpeedHelp.TabIndex = 47;
            this._mSpeedHelp.Text = "Выбор битума по одиночным колесам";
            this._mSpeedHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._mSpeedHelp.Click += new System.EventHandler(this.OnHelpClick);
            // 
            // _mPercentHelp
            // 
            this._mPercentHelp.AutoSize = true;
            this._mPercentHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mPercentHelp, "");
            this._mHelpProvider.SetHelpLink(this._mPercentHelp, "");
            this._mHelpProvider.SetHelpTitle(this._mPercentHelp, "Расчетная обеспеченность");
            this._mPercentHelp.Location = new System.Drawing.Point(569, 119);
            this._mPercentHelp.Name = "_mPercentHelp";
            this._mPercentHelp.Size = new System.Drawing.Size(23, 30);
            this._mPercentHelp.TabIndex = 46;
            this._mPercentHelp.Text = "Обновить";
            this._mPercentHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._mPercentHelp.Click += new System.EventHandler(this.OnHelpClick);
            // 
            // _mVmoHelp
            // 
            this._mVmoHelp.AutoSize = true;
            this._mVmoHelp.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mVmoHelp, "");
            this._mHelpProvider.SetHelpLink(this._mVmoHelp, "");
            this._mHelpProvider.SetHelpTitle(this._mVmoHelp, "Выбор метеостанции");
            this._mVmoHelp.Location = new System.Drawing.Point(569, 0);
            this._mVmoHelp.Name = "_mVmoHelp";
            this._mVmoHelp.Size = new System.Drawing.Size(23, 16);
            this._mVmoHelp.TabIndex = 45;
            this._mVmoHelp.Text = "Отчет";
            this._mVmoHelp.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this._mVmoHelp.Click += new System.EventHandler(this.OnHelpClick);
            // 
            // _mVmoView
            // 
            this._mMainTablePanel.SetColumnSpan(this._mVmoView, 2);
            this._mVmoView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mVmoView, "");
            this._mHelpProvider.SetHelpLink(this._mVmoView, "");
            this._mHelpProvider.SetHelpTitle(this._mVmoView, "");
            this._mVmoView.Location = new System.Drawing.Point(3, 0);
            this._mVmoView.Name = "_mVmoView";
            this._mVmoView.Size = new System.Drawing.Size(560, 16);
            this._mVmoView.TabIndex = 0;
            this._mVmoView.Text = "Выберете объект по ВМО";
            this._mVmoView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _mPercentView
            // 
            this._mPercentView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mPercentView, "");
            this._mHelpProvider.SetHelpLink(this._mPercentView, "");
            this._mHelpProvider.SetHelpTitle(this._mPercentView, "");
            this._mPercentView.Location = new System.Drawing.Point(3, 119);
            this._mPercentView.Name = "_mPercentView";
            this._mPercentView.Size = new System.Drawing.Size(277, 30);
            this._mPercentView.TabIndex = 2;
            this._mPercentView.Text = "Необходимо выбрать расчетную обеспеченность для выбора битума по морозостойкости";
            this._mPercentView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _mSafetyPercent
            // 
            this._mSafetyPercent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._mSafetyPercent.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._mSafetyPercent.FormattingEnabled = true;
            this._mHelpProvider.SetHelpDescription(this._mSafetyPercent, "");
            this._mHelpProvider.SetHelpLink(this._mSafetyPercent, "");
            this._mHelpProvider.SetHelpTitle(this._mSafetyPercent, "");
            this._mSafetyPercent.Items.AddRange(new object[] {
            "98% обеспеченности",
            "50% обеспеченности"});
            this._mSafetyPercent.Location = new System.Drawing.Point(286, 123);
            this._mSafetyPercent.Name = "_mSafetyPercent";
            this._mSafetyPercent.Size = new System.Drawing.Size(277, 24);
            this._mSafetyPercent.TabIndex = 3;
            this._mSafetyPercent.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // _mTrafficSpeedView
            // 
            this._mTrafficSpeedView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mHelpProvider.SetHelpDescription(this._mTrafficSpeedView, "");
            this._mHelpProvider.SetHelpLink(this._mTrafficSpeedView, "");
            this._mHelpProvider.SetHelpTitle(this._mTrafficSpeedView, "");
            this._mTrafficSpeedView.Location = new System.Drawing.Point(3, 149);
            this._mTrafficSpeedView.Name = "_mTrafficSpeedView";
            this._mTrafficSpeedView.Size = new System.Drawing.Size(277, 30);
            this._mTrafficSpeedView.TabIndex = 4;
            this._mTrafficSpeedView.Text = "Необходимо выбрать предполагаемую скорость проезда транспорта";
            this._mTrafficSpeedView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // _mTrafficSpeed
            // 
            this._mTrafficSpeed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._mTrafficSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this._mTrafficSpeed.FormattingEnabled = true;
            this._mHelpProvider.SetHelpDescription(this._mTrafficSpeed, "");
            this._mHelpProvider.SetHelpLink(this._mTrafficSpeed, "");
            this._mHelpProvider.SetHelpTitle(this._mTrafficSpeed, "");
            this._mTrafficSpeed.Items.AddRange(new object[] {
            "Свыше 70км/ч",
            "Интервал от 25 до 70км/ч",
            "25 км/ч и менее"});
            this._mTrafficSpeed.Location = new System.Drawing.Point(286, 153);
            this._mTrafficSpeed.Name = "_mTrafficSpeed";
            this._mTrafficSpeed.Size = new System.Drawing.Size(277, 24);
            this._mTrafficSpeed.TabIndex = 5;
            this._mTrafficSpeed.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // _mMainToolStrip
            // 
            this._mMainTablePanel.SetColumnSpan(this._mMainToolStrip, 3);
            this._mHelpProvider.SetHelpDescription(this._mMainToolStrip, "");
            this._mHelpProvider.SetHelpLink(this._mMainToolStrip, "");
            this._mHelpProvider.SetHelpTitle(this._mMainToolStrip, "");
            this._mMainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this._mToolStripButtonSave});
            this._mMainToolStrip.Location = new System.Drawing.Point(0, 205);
            this._mMainToolStrip.Name = "_mMainToolStrip";
            this._mMainToolStrip.Size = new System.Drawing.Size(595, 25);
            this._mMainToolStrip.TabIndex = 6;
            this._mMainToolStrip.Text = "toolStrip1";
            // 
            // _mToolStripButtonSave
            // 
            this._mToolStripButtonSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this._mHelpProvider.SetHelpDescription(this._mToolStripButtonSave, "");
            this._mHelpProvider.SetHelpLink(this._mToolStripButtonSave, "");
            this._mHelpProvider.SetHelpTitle(this._mToolStripButtonSave, "");
            this._mToolStripButtonSave.Image = global::RoadBed.Properties.Resources.report;
            this._mToolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this._mToolStripButtonSave.Name = "_mToolStripButtonSave";
            this._mToolStripButtonSave.Size = new System.Drawing.Size(23, 22);
            this._mToolStripButtonSave.Text = "Отчет";
            this._mToolStripButtonSave.Click += new System.EventHandler(this.OnMakeReport);
            // 
            // _mReportViewer
            // 
            this._mReportViewer.AutoScroll = true;
            this._mMainTablePanel.SetColumnSpan(this._mReportViewer, 3);
            this._mReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mReportViewer.Document = null;
            this._mHelpProvider.SetHelpDescription(this._mReportViewer, "");
            this._mHelpProvider.SetHelpLink(this._mReportViewer, "");
            this._mHelpProvider.SetHelpTitle(this._mReportViewer, "");
            this._mReportViewer.Location = new System.Drawing.Point(3, 233);
            this._mReportViewer.Name = "_mReportViewer";
            this._mReportViewer.Size = new System.Drawing.Size(589, 150);
            this._mReportViewer.TabIndex = 7;
            this._mReportViewer.Text = "Выберете объект";
            // 
            // _mMetheoView
            // 
            this._mMetheoView.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this._mMetheoView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this._mMainTablePanel.SetColumnSpan(this._mMetheoView, 3);
            this._mMetheoView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._mMetheoView.FullRowSelect = true;
            listViewGroup1.Header = "Перевозка опасных грузов";
            listViewGroup1.Name = "listViewGroup1";
            listViewGroup2.Header = "Перевозка обычных грузов";
            listViewGroup2.Name = "listViewGroup2";
            this._mMetheoView.Groups.AddRange(new System.Windows.Forms.ListViewGroup[] {
            listViewGroup1,
            listViewGroup2});
            this._mHelpProvider.SetHelpDescription(this._mMetheoView, "");
            this._mHelpProvider.SetHelpLink(this._mMetheoView, "");
            this._mHelpProvider.SetHelpTitle(this._mMetheoView, "");
            this._mMetheoView.HideSelection = false;
            listViewItem1.Group = listViewGroup1;
            listViewItem2.Group = listViewGroup2;
            this._mMetheoView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1, listViewItem2});
            this._mMetheoView.Location = new System.Drawing.Point(3, 19);
            this._mMetheoView.MultiSelect = false;
            this._mMetheoView.Name = "_mMetheoView";
            this._mMetheoView.Size = new System.Drawing.Size(589, 97);
            this._mMetheoView.TabIndex = 48;
            this._mMetheoView.UseCompatibleStateImageBehavior = false;
            this._mMetheoView.View = System.Windows.Forms.View.Details;
            this._mMetheoView.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Vmo";
            this.columnHeader1.Width = 80;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Станция метеонаблюдений";
            this.columnHeader2.Width = 320;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Широта";
            this.columnHeader3.Width = 80;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Долгота";
            this.columnHeader4.Width = 80;
            // 
            // _mHelpProvider
            // 
            this._mHelpProvider.BasePath = "";
            // 
            // BitumSelectDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(605, 441);
            this.Controls.Add(this._mMainTablePanel);
            this._mHelpProvider.SetHelpDescription(this, "");
            this._mHelpProvider.SetHelpLink(this, "");
            this._mHelpProvider.SetHelpTitle(this, "");
            this.Name = "BitumSelectDialog";
            this.Text = "Выбор битума по критерию морозостойкости";
            this.Controls.SetChildIndex(this.buttonPanel, 0);
            this.Controls.SetChildIndex(this._mMainTablePanel, 0);
            this._mMainTablePanel.ResumeLayout(false);
            this._mMainTablePanel.PerformLayout();
            this._mMainToolStrip.ResumeLayout(false);
            this._mMainToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        #endregion

        #region Fields
        /// <summary>
        /// Индекс метеостанции
        /// </summary>
        int _mVmoIndex;

        /// <summary>
        ///Индекс обеспеченности
        /// </summary>
        int _nPercentIndex;

        /// <summary>
        /// Индекс скорости потока
        /// </summary>
        int _mTrafficSpeedIndex;
        /// <summary>
        /// Состояние флажка одиночных колес
        /// </summary>
        bool _mbEnable25;
        /// <summary>
        /// Флаг расширенного отчета
        /// </summary>
        bool _mbShowReport;
        /// <summary>
        /// Результат расчета
        /// </summary>
        CalculationResult _mCalculationResult;
        /// <summary>
        /// Флаг инициализации
        /// </summary>
        bool _mbInit;

        /// <summary>
        /// Контейнер
        /// </summary>
        System.ComponentModel.IContainer _components;

        /// <summary>
        /// Панель диалога
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel _mMainTablePanel;

        /// <summary>
        /// Метка данных
        /// </summary>
        private System.Windows.Forms.Label _mVmoView;

        /// <summary>
        /// Метка обеспеченности
        /// </summary>
        private System.Windows.Forms.Label _mPercentView;

        /// <summary>
        /// Выпадающий список обеспеченности
        /// </summary>
        private System.Windows.Forms.ComboBox _mSafetyPercent;

        /// <summary>
        /// Метка скорости
        /// </summary>
        private System.Windows.Forms.Label _mTrafficSpeedView;

        /// <summary>
        /// Выпадающий список скоростей
        /// </summary>
        private System.Windows.Forms.ComboBox _mTrafficSpeed;

        /// <summary>
        /// Панель отчета
        /// </summary>
        private System.Windows.Forms.ToolStrip _mMainToolStrip;

        /// <summary>
        /// Панель документа
        /// </summary>
        private RoadBed.Report.Controls.ReportDocumentViewer _mReportViewer;

        /// <summary>
        /// Кнопка отчета
        /// </summary>
        private System.Windows.Forms.ToolStripButton _mToolStripButtonSave;

        /// <summary>
        /// Справка по скорости
        /// </summary>
        private fq.ClickableLabel _mSpeedHelp;

        /// <summary>
        /// Справка по обеспеченности
        /// </summary>
        private fq.ClickableLabel _mPercentHelp;

        /// <summary>
        /// Справка по метеостанции
        /// </summary>
        private fq.ClickableLabel _mVmoHelp;

        /// <summary>
        /// Поставщик справки
        /// </summary>
        private HelpTooltips.HelpProvider _mHelpProvider;

        /// <summary>
        /// Список метеостанций
        /// </summary>
        private System.Windows.Forms.ListView _mMetheoView;

        /// <summary>
        /// Заголовок кол. ВМО
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader1;

        /// <summary>
        /// Заголовок колонки название
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader2;

        /// <summary>
        /// Заголовок колонки широта
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader3;

        /// <summary>
        /// Заголовок колонки долгота
        /// </summary>
        private System.Windows.Forms.ColumnHeader columnHeader4;

        /// <summary>
        /// Подбор с учетом одиночных колес
        /// </summary>
        private System.Windows.Forms.CheckBox _mShowWheel;

        /// <summary>
        /// Справка по одиночным колесам
        /// </summary>
        private fq.ClickableLabel _mWheelHelp;

        #endregion
    }
}
