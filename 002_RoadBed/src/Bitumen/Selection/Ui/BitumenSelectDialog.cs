/*
 * Shows a modal dialog in which the user picks a meteo post and a traffic speed, and previews the
 * bitumen grade chosen for each pavement layer. ShowSelection creates the dialog and seeds
 * metheoPostIndex and trafficSpeedIndex from a GeneralCalculation. It also hands over a
 * CalculationResult that supplies the loading, the two cumulative sums and the construction
 * layers. DoInit fills the station list from BitumSelectCalculationGost71009.GetMetehoItems,
 * grouped by State, and restores both selections under the initializing flag before building one
 * preview. After that, every change of station or speed reruns the calculation and replaces the
 * viewer's document; the toolbar button runs the same calculation and opens a longer report in a
 * separate window. On OK, DoCommit copies the current choices into the fields and ShowSelection
 * writes them back into the data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Ui.BaseDialogs;
using fq;
using Messages;
using RoadBed.Calculations.BitumSelector;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.FoundationClasses;
using RtfDocumentViewer = RoadBed.Report.Controls.ReportDocumentViewer;
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfTextAlignment = RoadBed.Report.TextAlignment;
using RoadBed.Properties;
using App.Reports2;
using ResourceLookup = Localization.ResourceLookup;

namespace Bitumen.Selection.Ui
{
  /// <summary>
  /// Отображение калькулятора.
  /// </summary>
  internal class BitumenSelectDialog : BaseDialog
  {
    /// <summary>
    /// Windows message id for system-menu and caption-button commands; WndProc checks for it after
    /// the base handler has run.
    /// </summary>
    private const int WM_SYSCOMMAND = 0x0112;
    /// <summary>
    /// Command codes compared with the masked wParam of WM_SYSCOMMAND; only minimize, maximize and
    /// restore cause the list to be scrolled again.
    /// </summary>
    private const int SC_MINIMIZE = 0xF020;
    private const int SC_MAXIMIZE = 0xF030;
    private const int SC_RESTORE = 0xF120;

    /// <summary>
    /// Выбранный метеопост.
    /// </summary>
    private int metheoPostIndex;
    /// <summary>
    /// Выбранная скорость движения.
    /// </summary>
    private int trafficSpeedIndex;

    /// <summary>
    /// Результаты расчета.
    /// </summary>
    private CalculationResult calculationResult;
    /// <summary>
    /// Идет инициализация.
    /// </summary>
    private bool initializing;

    /// <summary>
    /// Container that Dispose releases when it is non-null; the constructor sets it to null before
    /// InitializeComponent runs.
    /// </summary>
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label label1;
    private Label label2;
    /// <summary>
    /// Its SelectedIndex is cast straight to TrafficSpeed in UpdatePreview, btnViewReport_Click and
    /// ShowSelection, so the order of its three items must follow the enum's underlying values.
    /// </summary>
    private ComboBox cbTrafficSpeed;
    private ToolStrip toolStrip1;
    /// <summary>
    /// Opens the full report through btnViewReport_Click; it works from the current selections, not
    /// the committed ones.
    /// </summary>
    private ToolStripButton btnViewReport;
    /// <summary>
    /// Both help labels share helpLabel_Click, which passes the clicked label to helpProvider to
    /// open its link.
    /// </summary>
    private ClickableLabel helpSpeedLabel;
    private ClickableLabel helpMetheoLabel;
    private HelpTooltips.HelpProvider helpProvider;
    /// <summary>
    /// One row per meteo post. Each item's Tag holds its index in the GetMetehoItems array, and
    /// MultiSelect is off, so SelectedItems[0] is the whole selection.
    /// </summary>
    private ListView listView1;
    private ColumnHeader columnVmo;
    private ColumnHeader columnName;
    private ColumnHeader columnLatitude;
    private ColumnHeader columnLongitude;
    /// <summary>
    /// Holds the short preview document that UpdatePreview rebuilds after every change of station
    /// or speed.
    /// </summary>
    private RtfDocumentViewer rtfDocumentViewer;

    /// <summary>
    /// Конструктор калькулятора.
    /// </summary>
    public BitumenSelectDialog()
    {
      // These defaults select the first station and the first speed. ShowSelection may override
      // them from saved data between construction and ShowDialog.
      metheoPostIndex = 0;
      trafficSpeedIndex = 0;

      // Raised only inside DoInit, so that the change handlers do nothing while the controls are
      // being filled.
      initializing = false;
      components = null;

      // The designer setup wires both the list's and the combo box's change events to
      // listView1_SelectedIndexChanged.
      InitializeComponent();
    }

    /// <summary>
    /// После разворачивания, сворачивания или восстановления окна показываем выбранный метеопост.
    /// </summary>
    protected override void WndProc(ref Message m)
    {
      // Base processing runs first, so the window has already changed size when the list is
      // scrolled below.
      base.WndProc(ref m);
      if (m.Msg == WM_SYSCOMMAND)
      {
        // The low four bits of a WM_SYSCOMMAND wParam are used by the system, so they are masked
        // off before comparing with the SC_ codes; for example 0xF032 becomes 0xF030, which is
        // maximize.
        int command = m.WParam.ToInt32() & 0xFFF0;
        if (command == SC_MAXIMIZE || command == SC_MINIMIZE || command == SC_RESTORE)
        {
          // Scrolls to the row at metheoPostIndex. That field holds the index passed in by
          // ShowSelection or stored by DoCommit, not a row picked since then. The index must be
          // within Items, otherwise the indexer throws.
          listView1.Items[metheoPostIndex].EnsureVisible();
        }
      }
    }

    /// <summary>
    /// Данные сформированы и можно отражать на экране.
    /// </summary>
    protected override void DoInit()
    {
      base.DoInit();

      // Setting Selected and cbTrafficSpeed.SelectedIndex below both fire
      // listView1_SelectedIndexChanged. The flag keeps those events from calculating on
      // half-filled controls; a single UpdatePreview runs at the end instead.
      initializing = true;
      try
      {
        // Заполняем справочник.
        listView1.BeginUpdate();
        // BeginUpdate suspends repainting while many items are added; the inner finally makes sure
        // EndUpdate runs even if reading the station table throws.
        try
        {
          // Removes the placeholder groups and blank items created in InitializeComponent, so the
          // list holds only rows from the station table.
          listView1.Groups.Clear();
          listView1.Items.Clear();

          Gost71009B1[] metheoItems = BitumSelectCalculationGost71009.GetMetehoItems();
          for (int i = 0; i < metheoItems.Length; i++)
          {
            Gost71009B1 metheoItem = metheoItems[i];

            // Items are added in array order after Clear, so the item index equals i. DoCommit
            // relies on this when it stores SelectedIndices[0] as the post index.
            ListViewItem item = listView1.Items.Add(metheoItem.IndexVMO.ToString());
            // Groups are keyed by State. The string indexer yields null for a key not seen yet; in
            // that case a group is created with the State as both name and header, so stations
            // sharing a State end up under one header.
            ListViewGroup group = listView1.Groups[metheoItem.State];
            if (group == null)
              group = listView1.Groups.Add(metheoItem.State, metheoItem.State);
            item.SubItems.Add(metheoItem.Name);
            item.SubItems.Add(ValueConverter.FloatToStr(metheoItem.Latitude, 2));
            item.SubItems.Add(ValueConverter.FloatToStr(metheoItem.Longitude, 2));

            item.Group = group;
            // Tag keeps the array position that UpdatePreview and btnViewReport_Click pass to
            // Calculate and use to look up the station details.
            item.Tag = i;
          }

          // Selecting the saved row would normally trigger a preview, but the initializing flag
          // suppresses it. metheoPostIndex must be below metheoItems.Length here.
          listView1.Items[metheoPostIndex].Selected = true;
        }
        finally
        {
          listView1.EndUpdate();
        }
        // Scrolling happens after EndUpdate so that it acts on the finished layout rather than on
        // a suspended one.
        listView1.Items[metheoPostIndex].EnsureVisible();

        // Restores the speed choice. The value must be an index of one of the three combo items,
        // otherwise ComboBox throws.
        cbTrafficSpeed.SelectedIndex = trafficSpeedIndex;
      }
      finally
      {
        // Cleared in a finally, so a failure while filling cannot leave previews switched off for
        // the rest of the dialog's life.
        initializing = false;
      }

      // Builds the first preview now that both selections are in place and the flag is down.
      UpdatePreview();
    }

    /// <summary>
    /// Освобождаем контролы.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // Only the container is released here; the controls are handled by the base Dispose.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Фиксируем выбор метеопоста и скорости движения.
    /// </summary>
    protected override bool DoCommit()
    {
      // With no selected row, the post index falls back to 0, the first station in the table.
      metheoPostIndex = (listView1.SelectedIndices.Count > 0) ? listView1.SelectedIndices[0] : 0;
      trafficSpeedIndex = cbTrafficSpeed.SelectedIndex;

      // The fields are updated before the base commit and stay updated even if the base returns
      // false; that result is passed on unchanged.
      bool result = base.DoCommit();
      return result;
    }

    /// <summary>
    /// Выбор метеопоста и скорости движения.
    /// </summary>
    public static bool ShowSelection(GeneralCalculation data, CalculationResult result)
    {
      // The using block disposes the form after ShowDialog returns; the chosen indexes are read
      // from its fields before that.
      using (BitumenSelectDialog dialog = new BitumenSelectDialog())
      {
        // The dialog reads the loading, sums, layers and report texts from this object with
        // GetValue and never writes to it.
        dialog.calculationResult = result;
        int tempMp;
        // The saved speed is read only when a saved post exists; without a post, both indexes keep
        // their default of 0.
        if (data.TryGetValue(Constants.MetheoPost, out tempMp))
        {
          dialog.metheoPostIndex = tempMp;
          TrafficSpeed tempDi;
          if (data.TryGetValue(Constants.TrafficSpeed, out tempDi))
          {
            // Casting the enum to int relies on TrafficSpeed's values matching the combo
            // positions, as on the way back out.
            dialog.trafficSpeedIndex = (int)tempDi;
          }
        }

        // Any result other than OK leaves data untouched and returns false.
        if (dialog.ShowDialog() == DialogResult.OK)
        {
          // AppendValue stores both choices, with the speed converted back to TrafficSpeed so that
          // the key holds the same type that was read above.
          data.AppendValue(Constants.MetheoPost, dialog.metheoPostIndex);
          data.AppendValue(Constants.TrafficSpeed, (TrafficSpeed)dialog.trafficSpeedIndex);
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Обновление предварительного просмотра при смене выбора.
    /// </summary>
    private void listView1_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Shared by the list and the combo box, so a change in either one reruns the preview.
      UpdatePreview();
    }

    /// <summary>
    /// Выполнить расчет и показать краткие результаты.
    /// </summary>
    private void UpdatePreview()
    {
      // Does nothing during DoInit, and while the list has no selected row, which can happen
      // between deselecting the old row and selecting a new one.
      if (initializing || listView1.SelectedItems.Count == 0)
        return;

      // All four inputs come from the CalculationResult set by ShowSelection; each key is read on
      // every preview.
      Loading loading = calculationResult.GetValue<Loading>(Constants.LoadingSignature);
      double summNp = calculationResult.GetValue<double>(Constants.SummUpkeep);
      double summNpr = calculationResult.GetValue<double>(Constants.SummUpkeepRenovation);
      IList<ConstructionLayer> constructionLayers = calculationResult.GetValue<IList<ConstructionLayer>>(Constants.ConstructionLayers);
      // An empty construction leaves the previous document in the viewer, so the preview may show
      // results for an earlier selection.
      if (constructionLayers.Count == 0)
        return;

      // Выполняем расчет.
      BitumSelectCalculationGost71009 calculation = new BitumSelectCalculationGost71009();
      // summNp and summNpr go in both by value and by ref. After the call they hold whatever
      // Calculate wrote back, and those are the values printed in the first two report lines.
      BitumSelectCalculationGost71009.Layer[] resultLayers = calculation.Calculate(loading, summNp, summNpr, (TrafficSpeed)cbTrafficSpeed.SelectedIndex, constructionLayers, (int)listView1.SelectedItems[0].Tag, ref summNp, ref summNpr);

      // Выводим результаты.
      RtfDocument report = new RtfDocument();
      report.AddLine(string.Format(Resources.sSummNPA115_upkeep, ValueConverter.FloatToStr(summNp)));
      report.AddLine(string.Format(Resources.sSummNPA115, ValueConverter.FloatToStr(summNpr)));
      report.AddLine(string.Empty);
      report.AddLine(Resources.sTrafficState, RtfTextAlignment.Center);
      report.AddLine(string.Empty);
      {
        // State table: the header is in row 0 and layer i is in row i + 1, so the numbers shown
        // start at 1.
        RtfTableNode stateTable = report.AddTable();
        stateTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.Center);
        stateTable.AddCell(0, 1, Resources.sLayersType, RtfTextAlignment.Center);
        stateTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.Center);
        stateTable.AddCell(0, 3, Resources.sLayersGost58400_2_2019Traffic, RtfTextAlignment.Center);
        stateTable.AddCell(0, 4, Resources.sLayersGost58406_2_2020Traffic, RtfTextAlignment.Center);
        for (int i = 0; i < resultLayers.Length; i++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[i];

          int rowIndex = i + 1;
          stateTable.AddCell(rowIndex, 0, rowIndex.ToString(), RtfTextAlignment.Center);

          // Layers that are not NSPandVSO get the VSP label; NSPandVSO layers get VSO or NSP
          // according to their VSO flag.
          BitumSelectCalculationGost71009.NSPandVSO materialNspVso = material as BitumSelectCalculationGost71009.NSPandVSO;
          if (materialNspVso == null)
          {
            stateTable.AddCell(rowIndex, 1, Resources.sBitumenGost71009ReportVSP, RtfTextAlignment.Center);
          }
          else
          {
            stateTable.AddCell(rowIndex, 1, materialNspVso.VSO ? Resources.sBitumenGost71009ReportVSO : Resources.sBitumenGost71009ReportNSP, RtfTextAlignment.Center);
          }
          // GetState is overloaded by enum type, so State in column 2 and State2 in column 4 can
          // resolve to different mappings.
          stateTable.AddCell(rowIndex, 2, GetState(material.State), RtfTextAlignment.Center);
          stateTable.AddCell(rowIndex, 3, material.Z.ToString(), RtfTextAlignment.Center);
          stateTable.AddCell(rowIndex, 4, GetState(material.State2), RtfTextAlignment.Center);
        }
        stateTable.ColumnWidth(0, 40);
        stateTable.ColumnWidth(1, 100);
        stateTable.ColumnWidth(2, 100);
        stateTable.ColumnWidth(3, 100);
        stateTable.ColumnWidth(4, 100);
      }
      report.AddLine(string.Empty);
      {
        // Mark table with a two-row header. The AddCell overload takes row, column, row span and
        // column span, so cell (0,1) spans columns 1 to 3 above the X, Y and mark subheaders in
        // row 1, while columns 0, 4 and 5 span both header rows.
        RtfTableNode markTable = report.AddTable();
        markTable.AddCell(0, 0, 2, 1, Resources.sLayersNumber, RtfTextAlignment.Center);
        markTable.AddCell(0, 1, 1, 3, Resources.sLayersGost58400_1_2019, RtfTextAlignment.Center);
        markTable.AddCell(1, 1, Resources.sLayersGostXFact, RtfTextAlignment.Center);
        markTable.AddCell(1, 2, Resources.sLayersGostYFact, RtfTextAlignment.Center);
        markTable.AddCell(1, 3, Resources.sLayersGostMark, RtfTextAlignment.Center);
        markTable.AddCell(0, 4, 2, 1, Resources.sLayersGost58400_2_2019, RtfTextAlignment.Center);
        markTable.AddCell(0, 5, 2, 1, Resources.sLayersGost58829_2020, RtfTextAlignment.Center);
        for (int i = 0; i < resultLayers.Length; i++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[i];

          // Data rows start at row 2, below the two header rows, but the layer number shown is
          // still i + 1.
          int rowIndex = i + 2;
          markTable.AddCell(rowIndex, 0, (i + 1).ToString(), RtfTextAlignment.Center);
          markTable.AddCell(rowIndex, 1, ValueConverter.FloatToStr(material.Xfact, 1), RtfTextAlignment.Center);
          markTable.AddCell(rowIndex, 2, ValueConverter.FloatToStr(material.Yfact, 1), RtfTextAlignment.Center);
          // Key and the absolute Value of Gost584001 are formatted with no decimals; Math.Abs
          // drops the sign of Value before it reaches the format string.
          markTable.AddCell(rowIndex, 3, string.Format(Resources.sLayerMarkGost58401_1_2019, ValueConverter.FloatToStr(material.Gost584001.Key, 0), ValueConverter.FloatToStr(Math.Abs(material.Gost584001.Value), 0)), RtfTextAlignment.Center);
          // Same treatment for the Gost584002 pair, with Z as a third format argument.
          markTable.AddCell(rowIndex, 4, string.Format(Resources.sLayerMarkGost58401_2_2019, ValueConverter.FloatToStr(material.Gost584002.Key, 0), ValueConverter.FloatToStr(Math.Abs(material.Gost584002.Value), 0), material.Z), RtfTextAlignment.Center);

          // Builds the list of allowed grades for the layer, putting a fixed Russian-language
          // separator before every entry after the first. An empty Gost58829_2020 array leaves the
          // cell blank.
          StringBuilder vmoEtXvList = new StringBuilder();
          for (int j = 0; j < material.Gost58829_2020.Length; j++)
          {
            if (j > 0)
              vmoEtXvList.Append(" или ЩМА с маркой битума ");

            switch (material.Gost58829_2020[j])
            {
              case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
                vmoEtXvList.Append(Resources.sBnd130_200);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
                vmoEtXvList.Append(Resources.sBnd100_130);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
                vmoEtXvList.Append(Resources.sBnd70_100);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
                vmoEtXvList.Append(Resources.sBnd50_70);
                break;
              // Any value outside the four listed grades throws, which aborts the whole preview
              // and leaves the viewer unchanged.
              default:
                throw new NotSupportedException();
            }
          }

          markTable.AddCell(rowIndex, 5, vmoEtXvList.ToString(), RtfTextAlignment.Center);
        }
        markTable.ColumnWidth(0, 40);
        markTable.ColumnWidth(1, 40);
        markTable.ColumnWidth(2, 40);
        markTable.ColumnWidth(3, 90);
        markTable.ColumnWidth(4, 90);
        markTable.ColumnWidth(5, 90);
      }
      report.AddLine(string.Empty);
      report.AddLine(Resources.sRecommendations, RtfTextAlignment.Center);
      report.AddLine(string.Empty);
      {
        RtfTableNode recommendations = report.AddTable();
        recommendations.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.Center);
        recommendations.AddCell(0, 1, Resources.sRXY, RtfTextAlignment.Center);
        recommendations.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.Center);
        for (int i = 0; i < resultLayers.Length; i++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[i];

          int rowIndex = i + 1;
          recommendations.AddCell(rowIndex, 0, rowIndex.ToString(), RtfTextAlignment.Center);
          // Worked example: Xfact 64 and Yfact -34 give xy = 64 + 34 = 98, which is above 95.0, so
          // the row gets sLessEDeflect. Xfact 58 and Yfact -28 give 86, so the row gets
          // sNoRecommendations.
          double xy = material.Xfact + Math.Abs(material.Yfact);
          recommendations.AddCell(rowIndex, 1, ValueConverter.FloatToStr(xy, 1), RtfTextAlignment.Center);
          if (ValueConverter.CompareValue(xy, 95.0) > 0)
          {
            recommendations.AddCell(rowIndex, 2, Resources.sLessEDeflect, RtfTextAlignment.Center);
          }
          else
          {
            recommendations.AddCell(rowIndex, 2, Resources.sNoRecommendations, RtfTextAlignment.Center);
          }
        }
        recommendations.ColumnWidth(0, 40);
        recommendations.ColumnWidth(1, 60);
        recommendations.ColumnWidth(2, 240);
      }
      report.AddLine(string.Empty);
      // Text block for each layer, repeating the table values together with the layer's thickness
      // and pavement type.
      foreach (BitumSelectCalculationGost71009.Layer material in resultLayers)
      {
        // Starts as the VSP text and is replaced for NSPandVSO layers, so the mark lines below
        // name the right pavement type.
        string pavementType = Resources.sBitumenGost71009ReportVSP;
        BitumSelectCalculationGost71009.NSPandVSO materialNspVso = material as BitumSelectCalculationGost71009.NSPandVSO;
        if (materialNspVso == null)
        {
          report.AddLine(string.Format(Resources.sBitumenGost71009ReportVSPThick, ValueConverter.FloatToStr(material.Height, 2)));
        }
        else
        {
          pavementType = materialNspVso.VSO ? Resources.sBitumenGost71009ReportVSO : Resources.sBitumenGost71009ReportNSP;
          report.AddLine(string.Format(Resources.sBitumenGost71009ReportNSPAndVSOHeight, pavementType, ValueConverter.FloatToStr(material.Height, 2)));
        }
        report.AddLine(string.Format(Resources.sBitumenReportTrafficStateGost58401_1_2019, GetState(material.State)));
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkGOST4001Part1, pavementType));
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkGOST4001Part2, ValueConverter.FloatToStr(material.Xfact, 1), ValueConverter.FloatToStr(material.Yfact, 1)));
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkFact, ValueConverter.FloatToStr(material.Xfact, 1), ValueConverter.FloatToStr(material.Yfact, 1)), RtfTextAlignment.Left, true);
        // Same 95.0 threshold on Xfact + |Yfact| as in the recommendations table; here it adds two
        // explanatory lines.
        if (ValueConverter.CompareValue(material.Xfact + Math.Abs(material.Yfact), 95.0) > 0)
        {
          report.AddLine(Resources.sLessEDeflectGost71009_part1);
          report.AddLine(Resources.sLessEDeflectGost71009_part2);
        }
        // Unlike the table cells, these lines print Key and Value with one decimal and keep the
        // sign of Value.
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkMinimum, ValueConverter.FloatToStr(material.Gost584001.Key, 1), ValueConverter.FloatToStr(material.Gost584001.Value, 1)), RtfTextAlignment.Left, true);
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkMinimum2, ValueConverter.FloatToStr(material.Gost584002.Key, 1), ValueConverter.FloatToStr(material.Gost584002.Value, 1), material.Z), RtfTextAlignment.Left, true);

        // Same grade list as in the mark table, built again for this layer.
        StringBuilder vmoEtXvList = new StringBuilder();
        for (int j = 0; j < material.Gost58829_2020.Length; j++)
        {
          if (j > 0)
            vmoEtXvList.Append(" или ЩМА с маркой битума ");

          switch (material.Gost58829_2020[j])
          {
            case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
              vmoEtXvList.Append(Resources.sBnd130_200);
              break;
            case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
              vmoEtXvList.Append(Resources.sBnd100_130);
              break;
            case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
              vmoEtXvList.Append(Resources.sBnd70_100);
              break;
            case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
              vmoEtXvList.Append(Resources.sBnd50_70);
              break;
            default:
              throw new NotSupportedException();
          }
        }

        report.AddLine(string.Format(Resources.sBitumenGost71009ReportGost58829Mark, vmoEtXvList.ToString()), RtfTextAlignment.Left, true);
        report.AddLine(string.Empty);
      }

      // The viewer gets the document in one assignment, only after the whole report has been
      // built.
      rtfDocumentViewer.Document = report;
    }

    /// <summary>
    /// Отобразить промежуточные расчеты и итоговый отчет.
    /// </summary>
    private void btnViewReport_Click(object sender, EventArgs e)
    {
      // A station must be selected; otherwise a message is shown and nothing is calculated.
      if (listView1.SelectedItems.Count == 0)
      {
        MessageBoxes.ShowMessageWithOptions(Resources.sSelectMetheoItem, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        return;
      }

      // Выполняем расчет.
      BitumSelectCalculationGost71009 calculation = new BitumSelectCalculationGost71009();
      Loading loading = calculationResult.GetValue<Loading>(Constants.LoadingSignature);
      double summNp = calculationResult.GetValue<double>(Constants.SummUpkeep);
      double summNpr = calculationResult.GetValue<double>(Constants.SummUpkeepRenovation);
      IList<ConstructionLayer> constructionLayers = calculationResult.GetValue<IList<ConstructionLayer>>(Constants.ConstructionLayers);
      RegionDaysNumber regionDaysNumber = calculationResult.GetValue<RegionDaysNumber>(Constants.RegionDaysNumber);
      TrafficSpeed speed = (TrafficSpeed)cbTrafficSpeed.SelectedIndex;
      // Tag is the index into the meteo array; it is reused below to fetch the station details for
      // the report.
      int metheoPost = (int)listView1.SelectedItems[0].Tag;
      // As in the preview, summNp and summNpr are overwritten through the ref arguments, and the
      // updated sums are the ones printed.
      BitumSelectCalculationGost71009.Layer[] resultLayers = calculation.Calculate(loading, summNp, summNpr, speed, constructionLayers, metheoPost, ref summNp, ref summNpr);

      // Выводим отчет.
      RtfDocument report = new RtfDocument();
      report.AddLine(Resources.sBitumenReportGeneralData, RtfTextAlignment.Center, true);
      {
        // Object name and region use an empty string as the default argument of GetValue, and
        // TrafficStateLayer uses 0.
        report.AddLine(string.Format(Resources.sBiteumReportObjectName, calculationResult.GetValue<string>(Constants.ObjectName, string.Empty)));
        report.AddLine(string.Format(Resources.sBitumenReportRegionName, calculationResult.GetValue<string>(Constants.ObjectRegion, string.Empty)));
        report.AddLine(string.Format(Resources.sBitumenReportTsl, calculationResult.GetValue<int>(Constants.TrafficStateLayer, 0).ToString()));
        report.AddLine(string.Format(Resources.sSummNPA115_upkeep, ValueConverter.FloatToStr(summNp)));
        report.AddLine(string.Format(Resources.sSummNPA115, ValueConverter.FloatToStr(summNpr)));
      }
      report.AddLine(Resources.sBitumenReportGost71009Safety);
      {
        report.AddLine(Resources.sBitumenReportGost71009ConstructionLayers);
        // Lists each layer's thickness with two decimals, labelled VSP, VSO or NSP in the same way
        // as the tables.
        for (int i = 0; i < resultLayers.Length; i++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[i];

          if (!(material is BitumSelectCalculationGost71009.NSPandVSO))
          {
            report.AddLine(string.Format(Resources.sBitumenGost71009ReportVSPThick, ValueConverter.FloatToStr(material.Height, 2)));
          }
          else
          {
            BitumSelectCalculationGost71009.NSPandVSO nspVsoMaterial = (BitumSelectCalculationGost71009.NSPandVSO)material;
            if (nspVsoMaterial.VSO)
            {
              report.AddLine(string.Format(Resources.sBitumenGost71009ReportNSPAndVSOHeight, Resources.sBitumenGost71009ReportVSO, ValueConverter.FloatToStr(material.Height, 2)));
            }
            else
            {
              report.AddLine(string.Format(Resources.sBitumenGost71009ReportNSPAndVSOHeight, Resources.sBitumenGost71009ReportNSP, ValueConverter.FloatToStr(material.Height, 2)));
            }
          }
        }
      }
      report.AddLine(Resources.sBitumenReportGost71009Exploitation);
      // The TrafficStateLayer value is printed next to each sum, and the sums are shown with three
      // decimals.
      report.AddLine(string.Format(Resources.sBitumenReportSummNpUpkeep, calculationResult.GetValue<int>(Constants.TrafficStateLayer, 0).ToString(), ValueConverter.FloatToStr(summNp, 3)));
      report.AddLine(string.Format(Resources.sBitumenReportSummNp, calculationResult.GetValue<int>(Constants.TrafficStateLayer, 0).ToString(), ValueConverter.FloatToStr(summNpr, 3)));
      {
        // Same as the preview's state table, but without the fourth column for State2.
        RtfTableNode reportTable = report.AddTable();
        reportTable.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.Center);
        reportTable.AddCell(0, 1, Resources.sLayersType, RtfTextAlignment.Center);
        reportTable.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.Center);
        reportTable.AddCell(0, 3, Resources.sLayersGost58400_2_2019Traffic, RtfTextAlignment.Center);
        for (int i = 0; i < resultLayers.Length; i++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[i];

          int rowIndex = i + 1;
          reportTable.AddCell(rowIndex, 0, rowIndex.ToString(), RtfTextAlignment.Center);

          BitumSelectCalculationGost71009.NSPandVSO materialNspVso = material as BitumSelectCalculationGost71009.NSPandVSO;
          if (materialNspVso == null)
          {
            reportTable.AddCell(rowIndex, 1, Resources.sBitumenGost71009ReportVSP, RtfTextAlignment.Center);
          }
          else
          {
            reportTable.AddCell(rowIndex, 1, materialNspVso.VSO ? Resources.sBitumenGost71009ReportVSO : Resources.sBitumenGost71009ReportNSP, RtfTextAlignment.Center);
          }
          reportTable.AddCell(rowIndex, 2, GetState(material.State), RtfTextAlignment.Center);
          reportTable.AddCell(rowIndex, 3, material.Z.ToString(), RtfTextAlignment.Center);
        }
        reportTable.ColumnWidth(0, 40);
        reportTable.ColumnWidth(1, 100);
        reportTable.ColumnWidth(2, 100);
        reportTable.ColumnWidth(3, 100);
      }
      report.AddLine(string.Empty);
      report.AddLine(Resources.sBitumenReportGost71009MetheoCoordinates, RtfTextAlignment.Center, true);
      // Table with one data row holding the selected station's index, name, latitude and
      // longitude.
      RtfTableNode metheoTable = report.AddTable();
      metheoTable.AddCell(0, 0, Resources.sBitumenReportMetheoColumnVmo).Alignment = RtfTextAlignment.Center;
      metheoTable.AddCell(0, 1, Resources.sBitumenReportMetheoColumnName).Alignment = RtfTextAlignment.Center;
      metheoTable.AddCell(0, 2, Resources.sBitumenReportMetheoColumnLatitude).Alignment = RtfTextAlignment.Center;
      metheoTable.AddCell(0, 3, Resources.sBitumenReportMetheoColumnLongitude).Alignment = RtfTextAlignment.Center;

      // Fetches the station array again and indexes it with the Tag, so the row matches the
      // selected list item.
      Gost71009B1 metheoItem = BitumSelectCalculationGost71009.GetMetehoItems()[metheoPost];
      metheoTable.AddCell(1, 0, metheoItem.IndexVMO.ToString()).Alignment = RtfTextAlignment.Center;
      metheoTable.AddCell(1, 1, metheoItem.Name).Alignment = RtfTextAlignment.Center;
      metheoTable.AddCell(1, 2, ValueConverter.FloatToStr(metheoItem.Latitude, 2)).Alignment = RtfTextAlignment.Center;
      metheoTable.AddCell(1, 3, ValueConverter.FloatToStr(metheoItem.Longitude, 2)).Alignment = RtfTextAlignment.Center;
      report.AddLine(string.Empty);
      // K589 names the speed band for the ksmall lines below. For a TrafficSpeed outside the three
      // cases, no speed line is written and K589 stays empty.
      string K589 = string.Empty;
      switch (speed)
      {
        case TrafficSpeed.Greater70:
            report.AddLine(Resources.sBitumenReportSpeedMore70);
            K589 = Resources.sBitumenReportMore70;
          break;
        case TrafficSpeed.Vatween25UpTo70:
            report.AddLine(Resources.sBitumenReportSpeed70to20);
            K589 = Resources.sBitumenReportMore70to20;
          break;
        case TrafficSpeed.Less25:
            report.AddLine(Resources.sBitumenReportSpeedLess20);
            K589 = Resources.sBitumenReportMoreLess20;
          break;
      }
      for (int i = 0; i < resultLayers.Length; i++)
      {
        BitumSelectCalculationGost71009.Layer material = resultLayers[i];

        string state = GetState(material.State);
        // Each layer must be either VSP or NSPandVSO; any other type makes the cast in the else
        // branch throw InvalidCastException.
        BitumSelectCalculationGost71009.VSP materialVsp = material as BitumSelectCalculationGost71009.VSP;
        string pavementType = Resources.sBitumenGost71009ReportVSP;
        if (materialVsp != null)
        {
          report.AddLine(string.Format(Resources.sBitumenReportGost71009Title, pavementType), RtfTextAlignment.Center, true);
          report.AddLine(string.Format(Resources.sBitumenReportTrafficStateGost58401_1_2019, state));
          // The VSP branch reports T98 and k, then the TK98 formula line with its result, and
          // finally TM98 for the station.
          report.AddLine(string.Format(Resources.sBitumenReportGost71009T98, metheoItem.Name, ValueConverter.FloatToStr(materialVsp.T98, 1)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009ksmall, state, K589, ValueConverter.FloatToStr(materialVsp.k, 1)));
          report.AddLine(Resources.sBitumenReportGost71009TK98);
          report.AddLine(string.Format(Resources.sBitumenReportGost71009TK98Formula, ValueConverter.FloatToStr(materialVsp.T98, 1), ValueConverter.FloatToStr(materialVsp.k, 1), ValueConverter.FloatToStr(materialVsp.TK98, 1)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009TM98, metheoItem.Name, ValueConverter.FloatToStr(materialVsp.TM98, 1)));
        }
        else
        {
          BitumSelectCalculationGost71009.NSPandVSO materialNspVso = (BitumSelectCalculationGost71009.NSPandVSO)material;
          pavementType = materialNspVso.VSO ? Resources.sBitumenGost71009ReportVSO : Resources.sBitumenGost71009ReportNSP;
          report.AddLine(string.Format(Resources.sBitumenReportGost71009Title, pavementType), RtfTextAlignment.Center, true);
          report.AddLine(string.Format(Resources.sBitumenReportTrafficStateGost58401_1_2019, state));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009T98, metheoItem.Name, ValueConverter.FloatToStr(materialNspVso.T98, 1)));
          // Every depth-dependent line in this branch prints Height multiplied by 10 with no
          // decimals, while other lines print Height as stored.
          report.AddLine(string.Format(Resources.sBitumenReportGost71009TH98, pavementType, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0)));
          // The TH98 line shows height, T98, K and the result TH98. The THK98 line then takes TH98
          // and k to TK98, and the THM98 line takes TM98 and F to TKM98.
          report.AddLine(string.Format(Resources.sBitumenReportGost71009TH98Formula, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0), ValueConverter.FloatToStr(materialNspVso.T98, 1), ValueConverter.FloatToStr(materialNspVso.K, 1), ValueConverter.FloatToStr(materialNspVso.TH98, 1)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009Kbig, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009ksmall, state, K589, ValueConverter.FloatToStr(materialNspVso.k, 1)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009THK98, pavementType, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009THK98Formula, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0), ValueConverter.FloatToStr(materialNspVso.TH98, 1), ValueConverter.FloatToStr(materialNspVso.k, 1), ValueConverter.FloatToStr(materialNspVso.TK98, 1)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009TM98, metheoItem.Name, ValueConverter.FloatToStr(materialNspVso.TM98, 1)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009THM98, pavementType, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009THM98Formula, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0), ValueConverter.FloatToStr(materialNspVso.TM98, 1), ValueConverter.FloatToStr(materialNspVso.F, 1), ValueConverter.FloatToStr(materialNspVso.TKM98, 1)));
          report.AddLine(string.Format(Resources.sBitumenReportGost71009Kbig, ValueConverter.FloatToStr(materialNspVso.Height * 10, 0)));
        }
        // From here on the lines are common to both layer kinds and use the pavementType chosen
        // above.
        report.AddLine(string.Format(Resources.sBitumenReportGost71009Result, pavementType), RtfTextAlignment.Center, true);
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkGOST4001Part1, pavementType));
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkGOST4001Part2, ValueConverter.FloatToStr(material.Xfact, 1), ValueConverter.FloatToStr(material.Yfact, 1)));
        report.AddLine(string.Format(Resources.sBitumenGost71009ReportMarkFact, ValueConverter.FloatToStr(material.Xfact, 1), ValueConverter.FloatToStr(material.Yfact, 1)));
        report.AddLine(Resources.sBitumenReportGost71009Round);
        report.AddLine(Resources.sBitumenReportGost71009Gost584001_1Part1);
        report.AddLine(string.Format(Resources.sBitumenReportGost71009Gost584001_1Part2, ValueConverter.FloatToStr(material.Xfact, 1), ValueConverter.FloatToStr(material.Yfact, 1)));
        // Same rule as elsewhere: when Xfact + |Yfact| is above 95, the two extra advice lines are
        // added.
        if (ValueConverter.CompareValue((material.Xfact + Math.Abs(material.Yfact)), 95) > 0)
        {
          report.AddLine(Resources.sLessEDeflectGost71009_part1);
          report.AddLine(Resources.sLessEDeflectGost71009_part2);
        }
        report.AddLine(string.Format(Resources.sBitumenReportGost71009Gost584001Value, ValueConverter.FloatToStr(material.Gost584001.Key, 1), ValueConverter.FloatToStr(material.Gost584001.Value, 1)));
        report.AddLine(string.Format(Resources.sBitumenReportGost71009Gost584001_2Part1, ValueConverter.FloatToStr(material.Gost584002.Key, 1), ValueConverter.FloatToStr(material.Gost584002.Value, 1), material.Z));
        report.AddLine(string.Format(Resources.sBitumenReportGost71009Gost584001_2Part2, ValueConverter.FloatToStr(material.Gost584002.Key, 1), ValueConverter.FloatToStr(material.Gost584002.Value, 1), material.Z));
        // Closing line for the layer, gathering X, Y, both grade pairs and Z in one bold sentence.
        report.AddLine(string.Format(Resources.sBitumenReportGost71009ResumeValues, pavementType, ValueConverter.FloatToStr(material.Xfact, 1), ValueConverter.FloatToStr(material.Yfact, 1), ValueConverter.FloatToStr(material.Gost584001.Key, 1), ValueConverter.FloatToStr(material.Gost584001.Value, 1), ValueConverter.FloatToStr(material.Gost584002.Key, 1), ValueConverter.FloatToStr(material.Gost584002.Value, 1), material.Z), RtfTextAlignment.Left, true);
        report.AddLine(string.Empty);
      }
      {
        report.AddLine(Resources.sBitumenReportGost58829_2020, RtfTextAlignment.Center, true);
        report.AddLine(string.Empty);

        // Grade selection for each layer, with its own counter k and numbering that starts at 1.
        for (int k = 0; k < resultLayers.Length; k++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[k];

          report.AddLine(string.Format(Resources.sBitumenReportLayer, (k + 1).ToString()), RtfTextAlignment.Left, true);

          BitumSelectCalculationGost71009.NSPandVSO materialNspVso = material as BitumSelectCalculationGost71009.NSPandVSO;
          // For VSP the temperature used is the layer's T98, printed next to the literal "70". For
          // NSPandVSO it is replaced by TH98 at the layer's depth, and that value is the one shown
          // against Gost58829_2020NearestT.
          double T98 = material.T98;
          if (materialNspVso == null)
          {
            report.AddLine(string.Format(Resources.sBitumenReportTHigh, ValueConverter.FloatToStr(T98, 2), "70"));
          }
          else
          {
            report.AddLine(string.Format(Resources.sBitumenReportTHLow, ValueConverter.FloatToStr(material.Height, 0), ValueConverter.FloatToStr(material.T98, 2), ValueConverter.FloatToStr(materialNspVso.K, 2), ValueConverter.FloatToStr(materialNspVso.TH98, 2)));
            T98 = materialNspVso.TH98;
          }
          // This section reports State2, whereas the per-layer sections above report State.
          string state = GetState(material.State2);
          report.AddLine(Resources.sBitumenReportSelectPart1Gost58829_2020);
          report.AddLine(string.Format(Resources.sBitumenReportSelectPart2Gost58829_2020, state));
          report.AddLine(string.Format(Resources.sBitumenReportSelectPart3Gost58829_2020, ValueConverter.FloatToStr(T98, 2), ValueConverter.FloatToStr(material.Gost58829_2020NearestT, 2)));

          StringBuilder vmoEtXvList = new StringBuilder();
          for (int j = 0; j < material.Gost58829_2020.Length; j++)
          {
            if (j > 0)
              vmoEtXvList.Append(" или ЩМА с маркой битума ");

            switch (material.Gost58829_2020[j])
            {
              case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
                vmoEtXvList.Append(Resources.sBnd130_200);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
                vmoEtXvList.Append(Resources.sBnd100_130);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
                vmoEtXvList.Append(Resources.sBnd70_100);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
                vmoEtXvList.Append(Resources.sBnd50_70);
                break;
              default:
                throw new NotSupportedException();
            }
          }

          report.AddLine(string.Format(Resources.sBitumenReportLayerResult3, vmoEtXvList.ToString()), RtfTextAlignment.Left, true);
          report.AddLine(string.Empty);
        }
      }
      report.AddLine(string.Empty);
      report.AddLine(Resources.sSummary, RtfTextAlignment.Center, true);
      report.AddLine(string.Empty);
      report.AddLine(Resources.sBitumenMark, RtfTextAlignment.Center, true);
      {
        // Summary mark table with the same layout as the preview's mark table: two header rows and
        // data from row 2.
        RtfTableNode reportTable = report.AddTable();
        reportTable.AddCell(0, 0, 2, 1, Resources.sLayersNumber, RtfTextAlignment.Center);
        reportTable.AddCell(0, 1, 1, 3, Resources.sLayersGost58400_1_2019, RtfTextAlignment.Center);
        reportTable.AddCell(1, 1, Resources.sLayersGostXFact, RtfTextAlignment.Center);
        reportTable.AddCell(1, 2, Resources.sLayersGostYFact, RtfTextAlignment.Center);
        reportTable.AddCell(1, 3, Resources.sLayersGostMark, RtfTextAlignment.Center);

        reportTable.AddCell(0, 4, 2, 1, Resources.sLayersGost58400_2_2019, RtfTextAlignment.Center);
        for (int i = 0; i < resultLayers.Length; i++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[i];

          int rowIndex = i + 2;
          reportTable.AddCell(rowIndex, 0, (i + 1).ToString(), RtfTextAlignment.Center);
          reportTable.AddCell(rowIndex, 1, ValueConverter.FloatToStr(material.Xfact, 1), RtfTextAlignment.Center);
          reportTable.AddCell(rowIndex, 2, ValueConverter.FloatToStr(material.Yfact, 1), RtfTextAlignment.Center);
          reportTable.AddCell(rowIndex, 3, string.Format(Resources.sLayerMarkGost58401_1_2019, ValueConverter.FloatToStr(material.Gost584001.Key, 0), ValueConverter.FloatToStr(Math.Abs(material.Gost584001.Value), 0)), RtfTextAlignment.Center);
          reportTable.AddCell(rowIndex, 4, string.Format(Resources.sLayerMarkGost58401_2_2019, ValueConverter.FloatToStr(material.Gost584002.Key, 0), ValueConverter.FloatToStr(Math.Abs(material.Gost584002.Value), 0), material.Z), RtfTextAlignment.Center);
          reportTable.AddCell(0, 5, 2, 1, Resources.sLayersGost58829_2020, RtfTextAlignment.Center);

          StringBuilder vmoEtXvList = new StringBuilder();
          for (int j = 0; j < material.Gost58829_2020.Length; j++)
          {
            if (j > 0)
              vmoEtXvList.Append(" или ЩМА с маркой битума ");

            switch (material.Gost58829_2020[j])
            {
              case BitumSelectCalculation.Gost58829_2020.Bnd130_200:
                vmoEtXvList.Append(Resources.sBnd130_200);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd100_130:
                vmoEtXvList.Append(Resources.sBnd100_130);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd70_100:
                vmoEtXvList.Append(Resources.sBnd70_100);
                break;
              case BitumSelectCalculation.Gost58829_2020.Bnd50_70:
                vmoEtXvList.Append(Resources.sBnd50_70);
                break;
              default:
                throw new NotSupportedException();
            }
          }

          reportTable.AddCell(rowIndex, 5, vmoEtXvList.ToString(), RtfTextAlignment.Center);
        }
        reportTable.ColumnWidth(0, 40);
        reportTable.ColumnWidth(1, 40);
        reportTable.ColumnWidth(2, 40);
        reportTable.ColumnWidth(3, 90);
        reportTable.ColumnWidth(4, 90);
        reportTable.ColumnWidth(5, 90);
      }
      report.AddLine(string.Empty);
      report.AddLine(string.Empty);
      report.AddLine(Resources.sRecommendations, RtfTextAlignment.Center);
      report.AddLine(string.Empty);
      {
        // The recommendations repeat the preview table with the same 95.0 rule on Xfact + |Yfact|.
        RtfTableNode recommendations = report.AddTable();
        recommendations.AddCell(0, 0, Resources.sLayersNumber, RtfTextAlignment.Center);
        recommendations.AddCell(0, 1, Resources.sRXY, RtfTextAlignment.Center);
        recommendations.AddCell(0, 2, Resources.sLayersGost58401_1_2019Traffic, RtfTextAlignment.Center);
        for (int i = 0; i < resultLayers.Length; i++)
        {
          BitumSelectCalculationGost71009.Layer material = resultLayers[i];

          int rowIndex = i + 1;
          recommendations.AddCell(rowIndex, 0, (rowIndex).ToString(), RtfTextAlignment.Center);
          double xy = material.Xfact + Math.Abs(material.Yfact);
          recommendations.AddCell(rowIndex, 1, ValueConverter.FloatToStr(xy, 1), RtfTextAlignment.Center);
          if (ValueConverter.CompareValue(xy, 95.0) > 0)
          {
            recommendations.AddCell(rowIndex, 2, Resources.sLessEDeflect, RtfTextAlignment.Center);
          }
          else
          {
            recommendations.AddCell(rowIndex, 2, Resources.sNoRecommendations, RtfTextAlignment.Center);
          }
        }
        recommendations.ColumnWidth(0, 40);
        recommendations.ColumnWidth(1, 60);
        recommendations.ColumnWidth(2, 240);
      }
      // Opens the finished report in a separate viewer window through RtfViewerForm.
      RtfViewerForm.ShowDocumentDialog(report, true);
    }

    /// <summary>
    /// Открыть справку по подсказке.
    /// </summary>
    private void helpLabel_Click(object sender, EventArgs e)
    {
      // Both help labels route here. sender is cast to Component, so this handler must only be
      // attached to components.
      helpProvider.OpenHelpLink((Component)sender);
    }

    /// <summary>
    /// Преобразовать тип полосы в строку.
    /// </summary>
    private string GetState(TrafficStateGost58401_1_2019 pavementState)
    {
        // Maps the four GOST 58401.1 traffic states to display strings; any other value throws
        // NotSupportedException, which stops the report being built.
        string result;
        switch (pavementState)
        {
            case TrafficStateGost58401_1_2019.Light:
                result = Resources.sTrafficStateGost58401_1_2019Light;
                break;
            case TrafficStateGost58401_1_2019.Normal:
                result = Resources.sTrafficStateGost58401_1_2019Normal;
                break;
            case TrafficStateGost58401_1_2019.Hard:
                result = Resources.sTrafficStateGost58401_1_2019Hard;
                break;
            case TrafficStateGost58401_1_2019.Extreme:
                result = Resources.sTrafficStateGost58401_1_2019Extreme;
                break;
            default:
                throw new NotSupportedException();
        }

        return result;
    }

    /// <summary>
    /// Преобразовать тип полосы в строку.
    /// </summary>
    private string GetState(TrafficStateGost58406_2_2020 pavementState)
    {
      // This overload covers only Light, Normal and Hard and returns the same resource strings as
      // the other overload; any other value throws NotSupportedException.
      switch (pavementState)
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
    /// Создание элементов формы.
    /// </summary>
    private void InitializeComponent()
    {
      ListViewGroup listViewGroup1 = new ListViewGroup(ResourceLookup.lty(280328), HorizontalAlignment.Left);
      ListViewGroup listViewGroup2 = new ListViewGroup(ResourceLookup.lty(280374), HorizontalAlignment.Left);
      ListViewItem listViewItem1 = new ListViewItem("");
      ListViewItem listViewItem2 = new ListViewItem("");
      tableLayoutPanel1 = new TableLayoutPanel();
      helpSpeedLabel = new ClickableLabel();
      helpMetheoLabel = new ClickableLabel();
      label1 = new Label();
      label2 = new Label();
      cbTrafficSpeed = new ComboBox();
      toolStrip1 = new ToolStrip();
      btnViewReport = new ToolStripButton();
      rtfDocumentViewer = new RtfDocumentViewer();
      listView1 = new ListView();
      columnVmo = new ColumnHeader();
      columnName = new ColumnHeader();
      columnLatitude = new ColumnHeader();
      columnLongitude = new ColumnHeader();
      helpProvider = new HelpTooltips.HelpProvider();
      tableLayoutPanel1.SuspendLayout();
      toolStrip1.SuspendLayout();
      SuspendLayout();
      // 
      // buttonPanel
      // 
      helpProvider.SetHelpDescription(buttonPanel, "");
      helpProvider.SetHelpLink(buttonPanel, "");
      helpProvider.SetHelpTitle(buttonPanel, "");
      buttonPanel.Location = new Point(5, 391);
      buttonPanel.Size = new Size(595, 45);
      // 
      // tableLayoutPanel1
      // 
      tableLayoutPanel1.ColumnCount = 3;
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
      tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
      tableLayoutPanel1.Controls.Add(helpSpeedLabel, 2, 2);
      tableLayoutPanel1.Controls.Add(helpMetheoLabel, 2, 0);
      tableLayoutPanel1.Controls.Add(label1, 0, 0);
      tableLayoutPanel1.Controls.Add(label2, 0, 2);
      tableLayoutPanel1.Controls.Add(cbTrafficSpeed, 1, 2);
      tableLayoutPanel1.Controls.Add(toolStrip1, 0, 3);
      tableLayoutPanel1.Controls.Add(rtfDocumentViewer, 0, 4);
      tableLayoutPanel1.Controls.Add(listView1, 0, 1);
      tableLayoutPanel1.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(tableLayoutPanel1, "");
      helpProvider.SetHelpLink(tableLayoutPanel1, "");
      helpProvider.SetHelpTitle(tableLayoutPanel1, "");
      tableLayoutPanel1.Location = new Point(5, 5);
      tableLayoutPanel1.Name = ResourceLookup.lty(280420);
      tableLayoutPanel1.RowCount = 5;
      tableLayoutPanel1.RowStyles.Add(new RowStyle());
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tableLayoutPanel1.RowStyles.Add(new RowStyle());
      tableLayoutPanel1.RowStyles.Add(new RowStyle());
      tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
      tableLayoutPanel1.Size = new Size(595, 386);
      tableLayoutPanel1.TabIndex = 4;
      // 
      // helpSpeedLabel
      // 
      helpSpeedLabel.AutoSize = true;
      helpSpeedLabel.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(helpSpeedLabel, "");
      helpProvider.SetHelpLink(helpSpeedLabel, "");
      helpProvider.SetHelpTitle(helpSpeedLabel, ResourceLookup.lty(280458));
      helpSpeedLabel.Location = new Point(569, 173);
      helpSpeedLabel.Name = ResourceLookup.lty(280576);
      helpSpeedLabel.Size = new Size(23, 30);
      helpSpeedLabel.TabIndex = 47;
      helpSpeedLabel.Text = ResourceLookup.lty(280600);
      helpSpeedLabel.TextAlign = ContentAlignment.MiddleCenter;
      helpSpeedLabel.Click += new EventHandler(helpLabel_Click);
      // 
      // helpMetheoLabel
      // 
      helpMetheoLabel.AutoSize = true;
      helpMetheoLabel.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(helpMetheoLabel, "");
      helpProvider.SetHelpLink(helpMetheoLabel, "");
      helpProvider.SetHelpTitle(helpMetheoLabel, ResourceLookup.lty(280610));
      helpMetheoLabel.Location = new Point(569, 0);
      helpMetheoLabel.Name = ResourceLookup.lty(280716);
      helpMetheoLabel.Size = new Size(23, 16);
      helpMetheoLabel.TabIndex = 45;
      helpMetheoLabel.Text = ResourceLookup.lty(280740);
      helpMetheoLabel.TextAlign = ContentAlignment.MiddleCenter;
      helpMetheoLabel.Click += new EventHandler(helpLabel_Click);
      // 
      // label1
      // 
      tableLayoutPanel1.SetColumnSpan(label1, 2);
      label1.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(label1, "");
      helpProvider.SetHelpLink(label1, "");
      helpProvider.SetHelpTitle(label1, "");
      label1.Location = new Point(3, 0);
      label1.Name = ResourceLookup.lty(280750);
      label1.Size = new Size(560, 16);
      label1.TabIndex = 0;
      label1.Text = ResourceLookup.lty(280766);
      label1.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // label2
      // 
      label2.Dock = DockStyle.Fill;
      helpProvider.SetHelpDescription(label2, "");
      helpProvider.SetHelpLink(label2, "");
      helpProvider.SetHelpTitle(label2, "");
      label2.Location = new Point(3, 173);
      label2.Name = ResourceLookup.lty(280814);
      label2.Size = new Size(277, 30);
      label2.TabIndex = 4;
      label2.Text = ResourceLookup.lty(280830);
      label2.TextAlign = ContentAlignment.MiddleLeft;
      // 
      // cbTrafficSpeed
      // 
      cbTrafficSpeed.Anchor = AnchorStyles.Left | AnchorStyles.Right;
      cbTrafficSpeed.DropDownStyle = ComboBoxStyle.DropDownList;
      cbTrafficSpeed.FormattingEnabled = true;
      helpProvider.SetHelpDescription(cbTrafficSpeed, "");
      helpProvider.SetHelpLink(cbTrafficSpeed, "");
      helpProvider.SetHelpTitle(cbTrafficSpeed, "");
      cbTrafficSpeed.Items.AddRange(new object[] {
        ResourceLookup.lty(280908),
        ResourceLookup.lty(280938),
        ResourceLookup.lty(280974)});
      cbTrafficSpeed.Location = new Point(286, 177);
      cbTrafficSpeed.Name = ResourceLookup.lty(281002);
      cbTrafficSpeed.Size = new Size(277, 24);
      cbTrafficSpeed.TabIndex = 5;
      cbTrafficSpeed.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
      // 
      // toolStrip1
      // 
      tableLayoutPanel1.SetColumnSpan(toolStrip1, 3);
      helpProvider.SetHelpDescription(toolStrip1, "");
      helpProvider.SetHelpLink(toolStrip1, "");
      helpProvider.SetHelpTitle(toolStrip1, "");
      toolStrip1.Items.AddRange(new ToolStripItem[] {
        btnViewReport});
      toolStrip1.Location = new Point(0, 203);
      toolStrip1.Name = ResourceLookup.lty(281020);
      toolStrip1.Size = new Size(595, 25);
      toolStrip1.TabIndex = 6;
      toolStrip1.Text = ResourceLookup.lty(281044);
      // 
      // btnViewReport
      // 
      btnViewReport.DisplayStyle = ToolStripItemDisplayStyle.Image;
      helpProvider.SetHelpDescription(btnViewReport, "");
      helpProvider.SetHelpLink(btnViewReport, "");
      helpProvider.SetHelpTitle(btnViewReport, "");
      btnViewReport.Image = Resources.report;
      btnViewReport.ImageTransparentColor = Color.Magenta;
      btnViewReport.Name = ResourceLookup.lty(281068);
      btnViewReport.Size = new Size(23, 22);
      btnViewReport.Text = ResourceLookup.lty(281098);
      btnViewReport.Click += new EventHandler(btnViewReport_Click);
      // 
      // rtfDocumentViewer
      // 
      rtfDocumentViewer.AutoScroll = true;
      tableLayoutPanel1.SetColumnSpan(rtfDocumentViewer, 3);
      rtfDocumentViewer.Dock = DockStyle.Fill;
      rtfDocumentViewer.Document = null;
      helpProvider.SetHelpDescription(rtfDocumentViewer, "");
      helpProvider.SetHelpLink(rtfDocumentViewer, "");
      helpProvider.SetHelpTitle(rtfDocumentViewer, "");
      rtfDocumentViewer.Location = new Point(3, 231);
      rtfDocumentViewer.Name = ResourceLookup.lty(281132);
      rtfDocumentViewer.Size = new Size(589, 152);
      rtfDocumentViewer.TabIndex = 7;
      rtfDocumentViewer.Text = ResourceLookup.lty(281178);
      // 
      // listView1
      // 
      listView1.Activation = ItemActivation.OneClick;
      listView1.Columns.AddRange(new ColumnHeader[] {
        columnVmo,
        columnName,
        columnLatitude,
        columnLongitude});
      tableLayoutPanel1.SetColumnSpan(listView1, 3);
      listView1.Dock = DockStyle.Fill;
      listView1.FullRowSelect = true;
      listViewGroup1.Header = ResourceLookup.lty(281224);
      listViewGroup1.Name = ResourceLookup.lty(281270);
      listViewGroup2.Header = ResourceLookup.lty(281302);
      listViewGroup2.Name = ResourceLookup.lty(281348);
      listView1.Groups.AddRange(new ListViewGroup[] {
        listViewGroup1,
        listViewGroup2});
      helpProvider.SetHelpDescription(listView1, "");
      helpProvider.SetHelpLink(listView1, "");
      helpProvider.SetHelpTitle(listView1, "");
      listView1.HideSelection = false;
      listViewItem1.Group = listViewGroup1;
      listViewItem2.Group = listViewGroup2;
      listView1.Items.AddRange(new ListViewItem[] {
        listViewItem1,
        listViewItem2});
      listView1.Location = new Point(3, 19);
      listView1.MultiSelect = false;
      listView1.Name = ResourceLookup.lty(281380);
      listView1.Size = new Size(589, 151);
      listView1.TabIndex = 48;
      listView1.UseCompatibleStateImageBehavior = false;
      listView1.View = View.Details;
      listView1.SelectedIndexChanged += new EventHandler(listView1_SelectedIndexChanged);
      // 
      // columnVmo
      // 
      columnVmo.Text = ResourceLookup.lty(281402);
      columnVmo.Width = 80;
      // 
      // columnName
      // 
      columnName.Text = ResourceLookup.lty(281412);
      columnName.Width = 320;
      // 
      // columnLatitude
      // 
      columnLatitude.Text = ResourceLookup.lty(281440);
      columnLatitude.Width = 80;
      // 
      // columnLongitude
      // 
      columnLongitude.Text = ResourceLookup.lty(281456);
      columnLongitude.Width = 80;
      // 
      // helpProvider
      // 
      helpProvider.BasePath = "";
      // 
      // BitumenSelectDialog
      // 
      AutoScaleDimensions = new SizeF(7F, 16F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(605, 441);
      Controls.Add(tableLayoutPanel1);
      helpProvider.SetHelpDescription(this, "");
      helpProvider.SetHelpLink(this, "");
      helpProvider.SetHelpTitle(this, "");
      Name = ResourceLookup.lty(281474);
      Text = ResourceLookup.lty(281522);
      Controls.SetChildIndex(buttonPanel, 0);
      Controls.SetChildIndex(tableLayoutPanel1, 0);
      tableLayoutPanel1.ResumeLayout(false);
      tableLayoutPanel1.PerformLayout();
      toolStrip1.ResumeLayout(false);
      toolStrip1.PerformLayout();
      ResumeLayout(false);
    }
  }
}
