/*
 * Turns a CalculationResult into a formatted report document. Values are read by key from the
 * result, formatted with ValueConverter.FloatToStr and written as headings, text lines, green or
 * red verdict lines and tables. WriteDocumentSection is the entry point: it decides which section
 * writers run by combining the calcType bitmask with flags and keys found in the result.
 * WriteResultSection wraps it by creating a fresh document and handing the filled document to
 * RtfViewerForm. The section writers are static and share no state, and each appends to the same
 * document, so the call order in WriteDocumentSection is the order of sections in the report.
 * Missing scalars mostly fall back to zero or false through GetValue defaults, while missing lists
 * usually leave a table with only its header row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfCellNode = RoadBed.Report.CellNode;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;

using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Reports;

using App.Reports2;
using Labels;
using Localization;
using ReportSections;

namespace CalculationReports4
{
  /// <summary>
  /// Section writers are private and static and take the document and the result as arguments; only
  /// the two overrides are public, and any choice of sections happens there.
  /// </summary>
  internal class CalculationReportBuilder : ReportSectionBase
  {
    /// <summary>
    /// Section flags for the calcType bitmask. Each is a distinct power of two, so callers combine
    /// them with | and WriteDocumentSection tests each with &amp;. For example, calcType 33 is
    /// GeneralSection | BendSection and selects only those two sections, if the result flags allow
    /// them.
    /// </summary>
    public const int GeneralSection = 1;
    public const int LoadingSection = 2;
    public const int ConstructionSection = 4;
    public const int DisplacementSection = 16;
    public const int BendSection = 32;
    public const int StaticSection = 64;
    public const int FrostSection = 128;
    public const int DrainageSection = 256;
    /// <summary>
    /// 65535 has the low sixteen bits set, so it includes every flag above and requests every
    /// section the result allows.
    /// </summary>
    public const int AllSections = 65535;

    /// <summary>
    /// Adds the loading calculation section
    /// </summary>
    private static void AddStrenghtCalculationAndResultGOST204(RtfDocument doc, CalculationResult result)
    {
      // Bold, centered heading; the rest of the section is plain lines and at most one table,
      // appended beneath it in call order.
      doc.AddLine(ReportProperties.sLoadingCalculation, RtfTextAlignment.Center, true);
      // The Loading is read with a null default but is used right away without a check, so this
      // section needs a Loading stored under this key; the displacement and static sections check
      // for null instead.
      Loading loading = result.GetValue<Loading>(ResourceLookup.lty(683178), null);
      doc.AddLine(String.Format(ReportProperties.sLoadingCalculationName, loading.Name));
      // P is printed with precision 3 and the dynamic diameter below with precision 2.
      doc.AddLine(String.Format(ReportProperties.sCalculationP, ValueConverter.FloatToStr(loading.P, 3)));
      doc.AddLine(String.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(loading.Ddynamic, 2)));

      // A missing calculation type falls back to Single and missing options to None, so a result
      // without these keys takes the single path and shows the reduction table.
      CalculationType calcType = result
        .GetValue<CalculationType>(ResourceLookup.lty(683196),
        CalculationType.Single);
      LoadingOptions loadOptions = result
        .GetValue<LoadingOptions>(ResourceLookup.lty(683232),
        LoadingOptions.None);

      // Single calculation: the Repeat flag suppresses the table, the coefficient and the Q, Np,
      // Ntsl and day-count lines, leaving only the summed Np line. The MPa flag alone suppresses
      // just the table and the band coefficient.
      if (calcType == CalculationType.Single)
      {
        // Each flag test compares the masked value with the flag itself, so the branch runs only
        // when the Repeat bit is clear, whatever other bits are set.
        if ((loadOptions & LoadingOptions.Repeat) != LoadingOptions.Repeat)
        {
          if ((loadOptions & LoadingOptions.MPa) != LoadingOptions.MPa)
          {
            // Reduction table: row 0 holds four column headers and data rows start at 1; column
            // widths are fixed numbers, not derived from content.
            doc.AddLine(ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Center);
            RtfTableNode table = doc.AddTable();
            table.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
            table.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Left);
            table.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
            table.AddCell(0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);
            table.ColumnWidth(0, 240);
            table.ColumnWidth(1, 75);
            table.ColumnWidth(2, 78);
            table.ColumnWidth(3, 78);

            // Intensities and reduction factors are stored as two separate lists; if either is
            // missing, the table keeps only its header row.
            IList<IntensityValue> intensityTable = result
              .GetValue<IList<IntensityValue>>(ResourceLookup.lty(683266),
              null);
            IList<ReductionFactorValue> reductionTable = result
              .GetValue<IList<ReductionFactorValue>>(ResourceLookup.lty(683302),
              null);

            if (intensityTable != null && reductionTable != null)
            {
              // Both lists are walked with one index bounded by the intensity count, so the
              // reduction list must have at least as many entries. Each index i becomes table row
              // i + 1, under the header.
              int row = 1;
              for (int i = 0; i < intensityTable.Count; i++)
              {
                IntensityValue oneIntensity = intensityTable[i];
                ReductionFactorValue oneReduction = reductionTable[i];

                table.AddCell(row, 0, oneIntensity.Name, RtfTextAlignment.Left);
                table.AddCell(row, 1, ValueConverter.FloatToStr(oneReduction.Koeff, 3), RtfTextAlignment.Left);
                table.AddCell(row, 2, ValueConverter.FloatToStr(oneIntensity.Value, 3), RtfTextAlignment.Left);
                table.AddCell(row, 3, ValueConverter.FloatToStr(oneReduction.Result, 3), RtfTextAlignment.Left);
                row++;
              }
            }
            // A blank line separates the table from the coefficient line, which is formatted with
            // the single-argument FloatToStr overload.
            doc.AddLine(String.Empty);
            doc.AddLine(String.Format(ReportProperties.sLoadingCalculationBandCoefficient,
              ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683354),
              0.0))));
          }

          // These lines follow the table block but stay inside the Repeat check, so a single
          // calculation with only MPa set still prints them without the table.
          doc.AddLine(String.Format(ReportProperties.sLoadingCalculationQvalue,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683394),
            0.0), 3)));
          // Each Np and Ntsl line takes an integer and a double from two separate keys; a missing
          // integer prints 0, and a missing double prints 0 at precision 3.
          doc.AddLine(String.Format(ReportProperties.sLoadingCalculationNp,
            result.GetValue<int>(ResourceLookup.lty(683400),
            0).ToString(),
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683406), 0.0), 3)));
          doc.AddLine(String.Format(ReportProperties.sLoadingCalculationNtsl,
            result.GetValue<int>(ResourceLookup.lty(683430),
            0).ToString(),
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683440),
            0.0), 3)));
          // The day count is passed to String.Format as an int, so the format string formats it
          // rather than FloatToStr.
          doc.AddLine(String.Format(ReportProperties.sLoadingCalculationDaysNumber,
            result.GetValue<int>(ResourceLookup.lty(683468),
            0)));
        }

        // Printed for every single calculation, including the Repeat case, where it is the only
        // value line.
        doc.AddLine(String.Format(ReportProperties.sLoadingCalculationSummNp,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683510),
          0.0), 3)));
      }
      else
      {
        // Any type other than Single lands here, but the reduction table needs both the MPa flag
        // clear and the type exactly Multiple; other types get only the value lines below. The
        // Repeat flag is not consulted on this path.
        if ((loadOptions & LoadingOptions.MPa) != LoadingOptions.MPa &&
          calcType == CalculationType.Multiple)
        {
          doc.AddLine(ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Center);
          RtfTableNode table = doc.AddTable();
          table.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
          table.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Left);
          table.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
          table.AddCell(0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);
          table.ColumnWidth(0, 240);
          table.ColumnWidth(1, 75);
          table.ColumnWidth(2, 78);
          table.ColumnWidth(3, 78);

          // Same table layout as the single path, but the lists come from different keys, so each
          // path reads its own data.
          IList<IntensityValue> intensityTable = result
            .GetValue<IList<IntensityValue>>(ResourceLookup.lty(683542),
            null);
          IList<ReductionFactorValue> reductionTable = result
            .GetValue<IList<ReductionFactorValue>>(ResourceLookup.lty(683578),
            null);
          if (intensityTable != null && reductionTable != null)
          {
            int row = 1;
            for (int i = 0; i < intensityTable.Count; i++)
            {
              IntensityValue oneIntensity = intensityTable[i];
              ReductionFactorValue oneReduction = reductionTable[i];
              table.AddCell(row, 0, oneIntensity.Name, RtfTextAlignment.Left);
              table.AddCell(row, 1, ValueConverter.FloatToStr(oneReduction.Koeff, 3), RtfTextAlignment.Left);
              table.AddCell(row, 2, ValueConverter.FloatToStr(oneIntensity.Value, 3), RtfTextAlignment.Left);
              table.AddCell(row, 3, ValueConverter.FloatToStr(oneReduction.Result, 3), RtfTextAlignment.Left);
              row++;
            }
          }
          doc.AddLine(String.Empty);
          // This path reports the A coefficient where the single path reports the band
          // coefficient.
          doc.AddLine(String.Format(ReportProperties.sLoadingCalculationACoefficient,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683630),
            0.0))));
        }
        doc.AddLine(String.Format(ReportProperties.sLoadingCalculationQvalue,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683664),
          0.0), 3)));
        // The multiple path uses the Npside label in place of Np; the remaining lines mirror the
        // single path, each read from its own key.
        doc.AddLine(String.Format(ReportProperties.sLoadingCalculationNpside,
          result.GetValue<int>(ResourceLookup.lty(683670),
          0).ToString(),
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683676), 0.0), 3)));
        doc.AddLine(String.Format(ReportProperties.sLoadingCalculationNtsl,
          result.GetValue<int>(ResourceLookup.lty(683700),
          0).ToString(),
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683710),
          0.0), 3)));
        doc.AddLine(String.Format(ReportProperties.sLoadingCalculationDaysNumber,
          result.GetValue<int>(ResourceLookup.lty(683738),
          0)));
        doc.AddLine(String.Format(ReportProperties.sLoadingCalculationSummNp,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683780),
          0.0), 3)));
      }
      // One blank line ends the loading section in every branch.
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the absorption calculation section
    /// </summary>
    private static void AddAbsorbtionCalculationAndResult(RtfDocument doc, CalculationResult result)
    {
      // This heading is left aligned and bold, unlike the centered loading heading.
      doc.AddLine(ReportProperties.sAbsorbtionCalculation, RtfTextAlignment.Left, true);
      doc.AddLine(String.Empty);
      String message;
      // When a message is stored, it replaces every computed line, so only the heading, a blank
      // line, the message and the closing blank line are written.
      if (result.TryGetValue<String>(ResourceLookup.lty(683812), out message))
      {
        doc.AddLine(message);
      }
      else
      {
        // The first two values use precision 5 and the following one uses 1. The labels for this
        // line group and the verdict are shared with the drainage section.
        doc.AddLine(String.Format(ReportProperties.sAbsorbtionCalculationQ,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683862),
          0.0), 5)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationPoreFillingFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683890),
          0.0), 5)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationHdr,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(683954),
          0.0), 1)));

        // A missing verdict flag reads as false, so the red failure line is shown unless the
        // result states success.
        if (result.GetValue<bool>(ResourceLookup.lty(683986),
        false))
        {
          doc.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
        }
        else
        {
          doc.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
        }
      }
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the bend calculation section
    /// </summary>
    private static void AddBendCalculationAndResultGOST204(RtfDocument doc, CalculationResult result)
    {
      // Same message-or-details pattern as the other sections, but here the closing blank line is
      // written inside each branch rather than once at the end.
      doc.AddLine(ReportProperties.sBendCalculation, RtfTextAlignment.Left, true);
      string message;
      if (result.TryGetValue<string>(ResourceLookup.lty(684044), out message))
      {
        doc.AddLine(message);
        doc.AddLine(String.Empty);
      }
      else
      {
        // A missing type falls back to default(ConstructionType). A value not matched by the
        // switch prints no detail block, yet the Kpr, Kprtr and verdict lines still follow.
        ConstructionType ct = result.GetValue<ConstructionType>(ResourceLookup.lty(684082),
          default(ConstructionType));

        switch (ct)
        {
          case ConstructionType.Flexible:
            AddFlexibleConstruction(doc, result);
            break;
          case ConstructionType.SemiRigid:
            AddSemiRigidConstruction(doc, result);
            break;
          case ConstructionType.Rigid:
            AddRigidConstruction(doc, result);
            break;
          case ConstructionType.WeightBearing:
            AddWeightBearingConstruction(doc, result);
            break;
        }

        // Kpr and Kprtr are printed for every construction type after its detail block, so they
        // appear below any recommendation table.
        doc.AddLine(String.Format(ReportProperties.sCalculationKpr,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684120),
          0.0), 3)));
        doc.AddLine(String.Format(ReportProperties.sCalculationKprtr,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684140),
          0.0), 3)));
        // Kzap appears only for flexible and semi-rigid constructions; rigid and weight-bearing
        // ones go straight from Kprtr to the verdict.
        if (ct == ConstructionType.Flexible || ct == ConstructionType.SemiRigid)
        {
          doc.AddLine(String.Format(ReportProperties.sCalculationKzap,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684164),
            0.0), 3)));
        }
        // The overall verdict shows as failed when the flag is missing.
        if (result.GetValue<bool>(ResourceLookup.lty(684186),
        false))
        {
          doc.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
        }
        else
        {
          doc.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
        }
        doc.AddLine(String.Empty);
      }
    }

    /// <summary>
    /// Adds the bend calculation details of a semi-rigid construction
    /// </summary>
    private static void AddSemiRigidConstruction(RtfDocument doc, CalculationResult result)
    {
      // Semi-rigid prints the equivalent thickness between the caption and the table, uses the
      // temperature sigma label, and ends with R0 and Ku lines; unlike flexible, it has no
      // recommendation table.
      doc.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Center);
      doc.AddLine(String.Format(ReportProperties.sBendCalculationEquivalentThickness,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684232), 0.0), 2)));
      // Two-column layer table with a header in row 0; the item list goes to FillStrengthTable
      // only when it exists, otherwise the table keeps just its header row.
      RtfTableNode table = doc.AddTable();
      table.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
      table.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
      table.ColumnWidth(0, 100);
      table.ColumnWidth(1, 150);
      IList<StrengthCalculationItem> items = result.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(684286), null);
      if (items != null)
      {
        FillStrengthTable(table, items);
      }
      doc.AddLine(String.Empty);
      // From here on, each line reads one double under its own key and prints it with the
      // precision shown; a missing key prints 0 rather than skipping the line.
      doc.AddLine(String.Format(ReportProperties.sBendCalculationElasticCharacteristics,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684310), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationDt,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684370), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaR,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684400), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaTemperature,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684428), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaSemiRigid,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684476), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationReinforcementType,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684500), 0.0), 2)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationParboiledConcreteFactor,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684550), 0.0), 2)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationConcreteFatigueFactor,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684614), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationRnRigid,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684674), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationR0,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684692), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationKu,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684710), 0.0), 3)));
      // A blank line ends the detail block before the caller adds the shared Kpr lines.
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the bend calculation details of a flexible construction
    /// </summary>
    private static void AddFlexibleConstruction(RtfDocument doc, CalculationResult result)
    {
      // Flexible starts with the same layer table as the other construction types but has no
      // equivalent thickness line.
      doc.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Center);
      RtfTableNode table = doc.AddTable();
      table.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
      table.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
      table.ColumnWidth(0, 100);
      table.ColumnWidth(1, 150);
      IList<StrengthCalculationItem> items = result.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(684728), null);
      if (items != null)
      {
        FillStrengthTable(table, items);
      }
      doc.AddLine(String.Empty);
      doc.AddLine(String.Format(ReportProperties.sBendCalculationElasticCharacteristics,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684752), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationDt,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684812), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaR,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684842), 0.0), 3)));
      // Uses the plain SigmaT label, where the semi-rigid block uses the temperature label.
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaT,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684870), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaSemiRigid,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684918), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationReinforcementType,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684942), 0.0), 2)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationParboiledConcreteFactor,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(684992), 0.0), 2)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationConcreteFatigueFactor,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685056), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationRnRigid,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685116), 0.0), 3)));
      // The recommendation block is driven by whether this key exists, not by its value; without
      // it, the block ends after the Rn line.
      if (result.HasValue(ResourceLookup.lty(685134)))
      {
        doc.AddLine(String.Empty);
        doc.AddLine(String.Format(ReportProperties.sBendCalculationRecomendationHeight,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685188), 0.0), 3)));
        doc.AddLine(String.Empty);
        doc.AddLine(ReportProperties.sBendCalculationRecomendationTable, RtfTextAlignment.Center);
        // The variable is reused for a second table; the first one is complete here, so
        // reassigning only redirects the AddCell calls that follow.
        table = doc.AddTable();
        table.AddCell(0, 0, ReportProperties.sBendCalculationRTHeight, RtfTextAlignment.Left);
        table.AddCell(0, 1, ReportProperties.sBendCalculationRTL, RtfTextAlignment.Left);
        table.AddCell(0, 2, ReportProperties.sBendCalculationRTDt, RtfTextAlignment.Left);
        table.AddCell(0, 3, ReportProperties.sBendCalculationRTSigmaR, RtfTextAlignment.Left);
        table.AddCell(0, 4, ReportProperties.sBendCalculationRTSigmaT, RtfTextAlignment.Left);
        table.AddCell(0, 5, ReportProperties.sBendCalculationRTSigma, RtfTextAlignment.Left);
        table.AddCell(0, 6, ReportProperties.sBendCalculationRTKy, RtfTextAlignment.Left);
        // There are seven header cells, so seven columns are set to width 80; the header and this
        // bound must change together.
        for (int column = 0; column < 7; column++)
        {
          table.ColumnWidth(column, 80);
        }
        IList<RigidCalculationItem> rigidItems = result.GetValue<IList<RigidCalculationItem>>(ResourceLookup.lty(685242), null);
        if (rigidItems != null)
        {
          // Rows run from 1 to Count so the header keeps row 0, and row r shows rigidItems[r - 1].
          // With three items, rows 1, 2 and 3 hold items 0, 1 and 2.
          for (int row = 1; row <= rigidItems.Count; row++)
          {
            RigidCalculationItem item = rigidItems[row - 1];
            table.AddCell(row, 0, ValueConverter.FloatToStr(item.Height, 3), RtfTextAlignment.Left);
            table.AddCell(row, 1, ValueConverter.FloatToStr(item.L, 3), RtfTextAlignment.Left);
            table.AddCell(row, 2, ValueConverter.FloatToStr(item.Dt, 3), RtfTextAlignment.Left);
            table.AddCell(row, 3, ValueConverter.FloatToStr(item.SigmaR, 3), RtfTextAlignment.Left);
            table.AddCell(row, 4, ValueConverter.FloatToStr(item.SigmaT, 3), RtfTextAlignment.Left);
            table.AddCell(row, 5, ValueConverter.FloatToStr(item.Sigma, 3), RtfTextAlignment.Left);
            table.AddCell(row, 6, ValueConverter.FloatToStr(item.Ky, 3), RtfTextAlignment.Left);
          }
        }
      }
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the bend calculation details of a rigid construction
    /// </summary>
    private static void AddRigidConstruction(RtfDocument doc, CalculationResult result)
    {
      // Rigid construction prints its own set of lines after the shared layer table, followed by
      // an optional recommendation table with nine columns.
      doc.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Center);
      RtfTableNode table = doc.AddTable();
      table.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
      table.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
      table.ColumnWidth(0, 100);
      table.ColumnWidth(1, 150);
      IList<StrengthCalculationItem> items = result.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(685294), null);
      if (items != null)
      {
        FillStrengthTable(table, items);
      }
      doc.AddLine(String.Empty);
      // Each line is a single double under its own key at precision 3; a missing key prints 0.
      doc.AddLine(String.Format(ReportProperties.sBendCalculationMr,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685318), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationKsh,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685336), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationRPlus,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685356), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationRMinus,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685382), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationElasticCharacteristics,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685410), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationDt,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685470), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaR,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685500), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaT,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685528), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationKx,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685576), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationKmz,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685594), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaPlus,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685614), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaMinus,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685648), 0.0), 3)));
      // Three fatigue factor lines follow, the plain one and the plus and minus variants, each
      // read from its own key.
      doc.AddLine(String.Format(ReportProperties.sBendCalculationConcreteFatigueFactor,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685684), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationConcreteFatigueFactorPlus,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685744), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationConcreteFatigueFactorMinus,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685814), 0.0), 3)));
      // As in the flexible block, the presence of this key alone opens the recommendation block,
      // here headed by the PCP height line.
      if (result.HasValue(ResourceLookup.lty(685886)))
      {
        doc.AddLine(String.Empty);
        doc.AddLine(String.Format(ReportProperties.sBendCalculationRecomendationPCPHeight,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(685940), 0.0), 3)));
        doc.AddLine(String.Empty);
        doc.AddLine(ReportProperties.sBendCalculationRecomendationTable, RtfTextAlignment.Center);
        table = doc.AddTable();
        table.AddCell(0, 0, ReportProperties.sBendCalculationRTHeight, RtfTextAlignment.Left);
        table.AddCell(0, 1, ReportProperties.sBendCalculationRTEcom, RtfTextAlignment.Left);
        table.AddCell(0, 2, ReportProperties.sBendCalculationRTKmz, RtfTextAlignment.Left);
        table.AddCell(0, 3, ReportProperties.sBendCalculationRTL, RtfTextAlignment.Left);
        table.AddCell(0, 4, ReportProperties.sBendCalculationRTSigmaR, RtfTextAlignment.Left);
        table.AddCell(0, 5, ReportProperties.sBendCalculationRTSigmaPlus, RtfTextAlignment.Left);
        table.AddCell(0, 6, ReportProperties.sBendCalculationRTKyPlus, RtfTextAlignment.Left);
        table.AddCell(0, 7, ReportProperties.sBendCalculationRTSigmaMinus, RtfTextAlignment.Left);
        table.AddCell(0, 8, ReportProperties.sBendCalculationRTKyMinus, RtfTextAlignment.Left);
        // There are nine header cells, so the loop sets nine column widths; adding a column means
        // raising this bound as well.
        for (int column = 0; column < 9; column++)
        {
          table.ColumnWidth(column, 80);
        }
        IList<PCPCalculationItem> pcpItems = result.GetValue<IList<PCPCalculationItem>>(ResourceLookup.lty(685994), null);
        if (pcpItems != null)
        {
          // Row r shows pcpItems[r - 1], keeping row 0 for the header; the cells follow the header
          // order above, including both plus and minus pairs.
          for (int row = 1; row <= pcpItems.Count; row++)
          {
            PCPCalculationItem item = pcpItems[row - 1];
            table.AddCell(row, 0, ValueConverter.FloatToStr(item.Height, 3), RtfTextAlignment.Left);
            table.AddCell(row, 1, ValueConverter.FloatToStr(item.Ecom, 3), RtfTextAlignment.Left);
            table.AddCell(row, 2, ValueConverter.FloatToStr(item.Kmz, 3), RtfTextAlignment.Left);
            table.AddCell(row, 3, ValueConverter.FloatToStr(item.L, 3), RtfTextAlignment.Left);
            table.AddCell(row, 4, ValueConverter.FloatToStr(item.SigmaR, 3), RtfTextAlignment.Left);
            table.AddCell(row, 5, ValueConverter.FloatToStr(item.SigmaPlus, 3), RtfTextAlignment.Left);
            table.AddCell(row, 6, ValueConverter.FloatToStr(item.KyPlus, 3), RtfTextAlignment.Left);
            table.AddCell(row, 7, ValueConverter.FloatToStr(item.SigmaMinus, 3), RtfTextAlignment.Left);
            table.AddCell(row, 8, ValueConverter.FloatToStr(item.KyMinus, 3), RtfTextAlignment.Left);
          }
        }
      }
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the bend calculation details of a reinforced construction
    /// </summary>
    private static void AddWeightBearingConstruction(RtfDocument doc, CalculationResult result)
    {
      // Weight-bearing construction prints the longest list of values in this file, then its
      // optional recommendation table.
      doc.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Center);
      RtfTableNode table = doc.AddTable();
      table.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
      table.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
      table.ColumnWidth(0, 100);
      table.ColumnWidth(1, 150);
      IList<StrengthCalculationItem> items = result.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(686046), null);
      if (items != null)
      {
        FillStrengthTable(table, items);
      }
      doc.AddLine(String.Empty);
      // Every value below is read with a 0.0 default and printed at precision 3, so a missing key
      // still produces a line showing 0.
      doc.AddLine(String.Format(ReportProperties.sBendCalculationElasticCharacteristics,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686070), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationDt,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686130), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaR,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686160), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaT,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686188), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaPt,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686236), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationFs,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686260), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationRs,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686278), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationEs,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686314), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationConcreteFatigueFactor,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686348), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationH0,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686408), 0.0), 3)));
      // X is printed here as stored; the recommendation table below multiplies each row's X by 10.
      doc.AddLine(String.Format(ReportProperties.sBendCalculationX,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686426), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationTheta,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686474), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationPsiC,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686502), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationN,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686526), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationLs,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686560), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationM,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686596), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationMn,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686612), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationKc,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686630), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationAc,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686648), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationXcrc,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686666), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationThetaCrc,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686722), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationSigmaS,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686758), 0.0), 3)));
      doc.AddLine(String.Format(ReportProperties.sBendCalculationAcrc,
        ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686786), 0.0), 3)));
      // The recommendation block appears only when this key exists.
      if (result.HasValue(ResourceLookup.lty(686808)))
      {
        doc.AddLine(String.Empty);
        doc.AddLine(String.Format(ReportProperties.sBendCalculationRecomendationHeight,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(686862), 0.0), 3)));
        doc.AddLine(String.Empty);
        doc.AddLine(ReportProperties.sBendCalculationRecomendationTable, RtfTextAlignment.Center);
        table = doc.AddTable();
        table.AddCell(0, 0, ReportProperties.sBendCalculationRTHeight, RtfTextAlignment.Left);
        table.AddCell(0, 1, ReportProperties.sBendCalculationRTL, RtfTextAlignment.Left);
        table.AddCell(0, 2, ReportProperties.sBendCalculationRTX, RtfTextAlignment.Left);
        table.AddCell(0, 3, ReportProperties.sBendCalculationRTSigma, RtfTextAlignment.Left);
        table.AddCell(0, 4, ReportProperties.sBendCalculationRTM, RtfTextAlignment.Left);
        table.AddCell(0, 5, ReportProperties.sBendCalculationRTMn, RtfTextAlignment.Left);
        table.AddCell(0, 6, ReportProperties.sBendCalculationRTKy, RtfTextAlignment.Left);
        // Seven columns, to match the seven header cells.
        for (int column = 0; column < 7; column++)
        {
          table.ColumnWidth(column, 80);
        }
        IList<ReinforcedCalculationItem> reinforcedItems = result.GetValue<IList<ReinforcedCalculationItem>>(ResourceLookup.lty(686916), null);
        if (reinforcedItems != null)
        {
          for (int row = 1; row <= reinforcedItems.Count; row++)
          {
            ReinforcedCalculationItem item = reinforcedItems[row - 1];
            table.AddCell(row, 0, ValueConverter.FloatToStr(item.Height, 3), RtfTextAlignment.Left);
            table.AddCell(row, 1, ValueConverter.FloatToStr(item.L, 3), RtfTextAlignment.Left);
            // Only X is scaled before formatting: a stored X of 1.25 shows as 12.5 at precision 3,
            // while the other columns are printed as stored.
            table.AddCell(row, 2, ValueConverter.FloatToStr(item.X * 10.0, 3), RtfTextAlignment.Left);
            table.AddCell(row, 3, ValueConverter.FloatToStr(item.Sigma, 3), RtfTextAlignment.Left);
            table.AddCell(row, 4, ValueConverter.FloatToStr(item.M, 3), RtfTextAlignment.Left);
            table.AddCell(row, 5, ValueConverter.FloatToStr(item.Mn, 3), RtfTextAlignment.Left);
            table.AddCell(row, 6, ValueConverter.FloatToStr(item.Ky, 3), RtfTextAlignment.Left);
          }
        }
      }
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the construction section
    /// </summary>
    private static void AddConstructionCalculationAndResultGOST204(RtfDocument doc, CalculationResult result)
    {
      // Zone index, options and wear value are read once up front. The zone index splits the layer
      // table into new and existing layers, and the options decide how wear is shown.
      int zoneIndex = result.GetValue<int>(ResourceLookup.lty(686968), 0);
      ConstructionOptions options = result.GetValue<ConstructionOptions>(ResourceLookup.lty(687004),
        ConstructionOptions.None);
      double wearValue = result.GetValue<double>(ResourceLookup.lty(687048), 0.0);

      doc.AddLine(ReportProperties.sConstructionCalculation, RtfTextAlignment.Center, true);
      doc.AddLine(String.Empty);

      // The three warning lines appear only when this key exists; the two values are then read
      // without defaults, so both keys are expected to be present with it.
      if (result.HasValue(ResourceLookup.lty(687098)))
      {
        doc.AddLine(String.Format(Resources.sReportWeakEMessage1,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687136)), 2)));
        doc.AddLine(String.Format(Resources.sReportWeakEMessage2,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687174)), 2)));
        doc.AddLine(Resources.sReportWeakEMessage3);
        doc.AddLine(String.Empty);
      }

      // A missing or empty layer list ends the section after the heading and any warning, so no
      // parameter table, layer table or wear line is written.
      IList<MaterialParametersLayer> layers = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(687198), null);
      if (layers == null || layers.Count <= 0)
      {
        return;
      }

      // Only the last layer is checked for the fortified-material tables. Both index 22 and index
      // 0 must be present, and their values feed the second table.
      MaterialParametersLayer lastLayer = layers[layers.Count - 1];
      double stabilityRate;
      double mTr;
      if (lastLayer.TryGetValue(22, out stabilityRate) && lastLayer.TryGetValue(0, out mTr))
      {
        // The direct cast requires that layer's material to be a RoadBedLinkedGround; any other
        // type throws InvalidCastException.
        RoadBedLinkedGround mat = (RoadBedLinkedGround)lastLayer.Material;

        doc.AddLine(ReportProperties.sEFortifiedPart1);
        doc.AddLine(ReportProperties.sEFortifiedPart2);

        // First table: reason, E and height of the fortified material in a single data row under
        // the header.
        RtfTableNode table = doc.AddTable();
        table.AddCell(0, 0, ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Left);
        table.AddCell(0, 1, ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Left);
        table.AddCell(0, 2, ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Left);
        table.AddCell(1, 0, mat.FortifiedReason, RtfTextAlignment.Left);
        table.AddCell(1, 1, ValueConverter.FloatToStr(mat.FortifiedE, 2), RtfTextAlignment.Left);
        table.AddCell(1, 2, ValueConverter.FloatToStr(mat.FortifiedH, 2), RtfTextAlignment.Left);

        doc.AddLine(ReportProperties.sEFortifiedPart3);
        doc.AddLine(ReportProperties.sEFortifiedPart4);

        // The second table lists height before E and adds a fourth column. That column's cell in
        // the first data row is given a row count of 2, the same overload the layer table uses
        // with rowCount, so one value sits beside both data rows.
        table = doc.AddTable();
        table.AddCell(0, 0, ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Left);
        table.AddCell(0, 1, ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Left);
        table.AddCell(0, 2, ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Left);
        table.AddCell(0, 3, ReportProperties.sEFortifiedEComColumn, RtfTextAlignment.Left);
        table.AddCell(1, 0, mat.FortifiedReason, RtfTextAlignment.Left);
        table.AddCell(1, 1, ValueConverter.FloatToStr(mat.FortifiedH, 2), RtfTextAlignment.Left);
        table.AddCell(1, 2, ValueConverter.FloatToStr(mat.FortifiedE, 2), RtfTextAlignment.Left);
        table.AddCell(1, 3, 2, 1, ValueConverter.FloatToStr(mTr, 2), RtfTextAlignment.Left);
        // Second data row: a caption read from the result with no default, the none text for
        // height, and the index 22 value as E, via the single-argument FloatToStr.
        table.AddCell(2, 0, result.GetValue<String>(ResourceLookup.lty(687228)), RtfTextAlignment.Left);
        table.AddCell(2, 1, ReportProperties.sNone, RtfTextAlignment.Left);
        table.AddCell(2, 2, ValueConverter.FloatToStr(stabilityRate), RtfTextAlignment.Left);
      }

      // Parameter table: one row per parameter actually present in a layer, grouped by layer with
      // a spanning label cell in column 0.
      doc.AddLine(ReportProperties.sConstructionParams, RtfTextAlignment.Center);
      RtfTableNode table2 = doc.AddTable();
      table2.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
      table2.AddCell(0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Left);
      table2.AddCell(0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Left);
      int table2row = 1;
      // Display names and precisions are parallel arrays. Position i names the parameter stored at
      // MaterialParametersLayer.INDEXES[i] and formats it with precision[i]. Both arrays hold 15
      // entries, so INDEXES needs at least 15.
      String[] names =
      {
        ReportProperties.sEDeflect,
        ReportProperties.sEDispl,
        ReportProperties.sEBend,
        ReportProperties.sEStatic,
        ReportProperties.sPhi,
        ReportProperties.sPhiStatic,
        ReportProperties.ResourceTextC,
        ReportProperties.sCstatic,
        ReportProperties.ResourceTextW,
        ReportProperties.sGamma,
        ReportProperties.ResourceTextM,
        ReportProperties.sAlpha,
        ReportProperties.ResourceTextR,
        ReportProperties.sBtb,
        ReportProperties.sFullPrice
      };
      // Must stay the same length as names, since the loop indexes both with i.
      int[] precision = {2, 2, 2, 2, 2, 2, 5, 5, 3, 2, 2, 2, 2, 2, 1};
      // Counts only layers that produced at least one row, so part labels stay consecutive when a
      // layer has no parameters.
      int partNum = 0;
      foreach (MaterialParametersLayer param in layers)
      {
        // Rows for this layer start at firstrow; table2row advances only when a parameter is
        // found, so the difference is the number of rows written.
        int firstrow = table2row;
        double paramValue;
        for (int i = 0; i < names.Length; i++)
        {
          // INDEXES lets the display order differ from the storage index, and a parameter missing
          // from a layer is skipped without leaving an empty row.
          int index = MaterialParametersLayer.INDEXES[i];
          if (param.TryGetValue(index, out paramValue))
          {
            table2.AddCell(table2row, 1, names[i], RtfTextAlignment.Left);
            table2.AddCell(table2row, 2, ValueConverter.FloatToStr(paramValue, precision[i]), RtfTextAlignment.Left);
            table2row++;
          }
        }
        // The label spans exactly the rows written for this layer. Example: layer one yields rows
        // 1 to 3 and gets part 1; layer two yields nothing and gets no label; layer three yields
        // rows 4 and 5 and gets part 2.
        if (table2row - firstrow > 0) table2.AddCell(firstrow, 0, table2row - firstrow, 1, String.Format(ResourceLookup.lty(687254), ++partNum), RtfTextAlignment.Left);
      }
      table2.ColumnWidth(0, 50);
      table2.ColumnWidth(1, 250);
      table2.ColumnWidth(2, 100);
      doc.AddLine(String.Empty);

      // Layer table: each layer gets one or two rows, depending on whether it carries index 19 or
      // index 22.
      doc.AddLine(ReportProperties.sConstructionTable, RtfTextAlignment.Center);
      RtfTableNode layerTable = doc.AddTable();
      layerTable.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
      layerTable.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
      layerTable.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);
      layerTable.AddCell(0, 3, ReportProperties.sConstructionTableTypeColumn, RtfTextAlignment.Left);
      // row is the next free table row; it starts at 1 because row 0 holds the header.
      int row = 1;
      for (int i = 0; i < layers.Count; i++)
      {
        MaterialParametersLayer par = layers[i];
        // A layer with index 19 or 22 takes two rows. For example, layers plain, with 22, plain
        // occupy row 1, rows 2 and 3, and row 4.
        int rowCount = (par.Contains(19) || par.Contains(22)) ? 2 : 1;

        // The label uses i and not row, so layers after a two-row layer keep consecutive numbers.
        layerTable.AddCell(row, 0, rowCount, 1, String.Format(ResourceLookup.lty(687268), i + 1), RtfTextAlignment.Left);
        // The first layer always takes this branch, even if it carries index 19 or 22, so its
        // height and caption span all its rows instead of being split.
        if (i == 0)
        {
          // Without WearValueOnce, the first layer's height includes the wear, and the wear is
          // also passed to the format string: a height of 0.10 with wear of 0.02 gives 0.12 and
          // 0.02 at precision 2. With the flag set, only the sum is shown.
          if ((options & ConstructionOptions.WearValueOnce) != ConstructionOptions.WearValueOnce)
          {
            layerTable.AddCell(row, 1, rowCount, 1, String.Format(ResourceLookup.lty(687282),
              ValueConverter.FloatToStr(par.Height + wearValue, 2),
              ValueConverter.FloatToStr(wearValue, 2)), RtfTextAlignment.Left);
          }
          else
          {
            layerTable.AddCell(row, 1, rowCount, 1, ValueConverter.FloatToStr(par.Height + wearValue, 2), RtfTextAlignment.Left);
          }
          layerTable.AddCell(row, 2, rowCount, 1, par.Caption, RtfTextAlignment.Left);
        }
        else if (par.Contains(22))
        {
          // For a layer with index 22, the first row shows the fortified height and reason from
          // the material, and the second row shows the layer's own height and caption. The same
          // direct cast to RoadBedLinkedGround applies.
          RoadBedLinkedGround mat = (RoadBedLinkedGround)par.Material;
          layerTable.AddCell(row, 1, ValueConverter.FloatToStr(mat.FortifiedH, 2), RtfTextAlignment.Left);
          layerTable.AddCell(row + 1, 1, ValueConverter.FloatToStr(par.Height, 2), RtfTextAlignment.Left);
          layerTable.AddCell(row, 2, mat.FortifiedReason, RtfTextAlignment.Left);
          layerTable.AddCell(row + 1, 2, par.Caption, RtfTextAlignment.Left);
        }
        else if (par.Contains(19))
        {
          // For index 19, the height spans both rows, while the caption goes on the first row and
          // a fixed description on the second.
          layerTable.AddCell(row, 1, rowCount, 1, ValueConverter.FloatToStr(par.Height, 2), RtfTextAlignment.Left);
          layerTable.AddCell(row, 2, par.Caption, RtfTextAlignment.Left);
          layerTable.AddCell(row + 1, 2, Resources.sStabilizedReasonDescription, RtfTextAlignment.Left);
        }
        else
        {
          layerTable.AddCell(row, 1, rowCount, 1, ValueConverter.FloatToStr(par.Height, 2), RtfTextAlignment.Left);
          layerTable.AddCell(row, 2, rowCount, 1, par.Caption, RtfTextAlignment.Left);
        }

        // Layers before zoneIndex are labelled new and the rest existing; with zoneIndex 2, layers
        // 0 and 1 are new. A missing zone index reads as 0, so every layer is then labelled
        // existing.
        if (i < zoneIndex)
        {
          layerTable.AddCell(row, 3, rowCount, 1, Resources.sNewLayer, RtfTextAlignment.Left);
        }
        else
        {
          layerTable.AddCell(row, 3, rowCount, 1, Resources.sExistingLayer, RtfTextAlignment.Left);
        }
        // Row grows by rowCount, so the next layer starts below every row of this layer.
        row += rowCount;
      }
      layerTable.ColumnWidth(0, 50);
      layerTable.ColumnWidth(1, 100);
      layerTable.ColumnWidth(2, 221);
      layerTable.ColumnWidth(3, 100);
      doc.AddLine(String.Empty);

      // The wear note matches the first layer's height cell: a fixed text when WearValueOnce is
      // set, otherwise the wear value itself.
      if ((options & ConstructionOptions.WearValueOnce) == ConstructionOptions.WearValueOnce)
      {
        doc.AddLine(ReportProperties.sHasProtectedLayers);
      }
      else
      {
        doc.AddLine(String.Format(ReportProperties.sConstructionWearValue,
          ValueConverter.FloatToStr(wearValue, 2)));
      }
      doc.AddLine(String.Empty);
      // The custom module line is printed only when that option bit is set.
      if ((options & ConstructionOptions.CustomReinforcementModule) == ConstructionOptions.CustomReinforcementModule)
      {
        doc.AddLine(String.Format(ReportProperties.sCustomReinforcementModule,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687304), 0.0), 2)));
        doc.AddLine(String.Empty);
      }
    }

    /// <summary>
    /// Adds the displacement calculation section
    /// </summary>
    private static void AddDisplCalculationAndResult(RtfDocument doc, CalculationResult result)
    {
      // Displacement heading, left aligned and bold; a stored message replaces all computed
      // content.
      doc.AddLine(ReportProperties.sDisplCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(687362), out message))
      {
        doc.AddLine(message);
        doc.AddLine(String.Empty);
      }
      else
      {
        // Without a Loading, nothing follows the heading, not even a blank line.
        Loading loading = result.GetValue<Loading>(ResourceLookup.lty(687402), null);
        if (loading != null)
        {
          doc.AddLine(String.Format(ReportProperties.sCalculationDiametr,
            ValueConverter.FloatToStr(loading.Ddynamic, 2)));
          // Each displacement item carries an Index into the layer list, so pars[item.Index] must
          // be in range. Each item produces a full block with its own layer table and verdict.
          IList<MaterialParametersLayer> pars = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(687420), null);
          IList<DisplCalculationItem> tensions = result.GetValue<IList<DisplCalculationItem>>(ResourceLookup.lty(687450),
            null);
          if (tensions != null && pars != null)
          {
            // Kprtr is read once and printed unchanged in every item's block, while Kpr and Kzap
            // come from each item.
            double kprtr = result.GetValue<double>(ResourceLookup.lty(687476), 0.0);
            foreach (DisplCalculationItem item in tensions)
            {
              MaterialParametersLayer par = pars[item.Index];
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationCalcLayerName, par.Caption));
              doc.AddLine(ReportProperties.sDisplCalculationEcomTable, RtfTextAlignment.Center);
              RtfTableNode table = doc.AddTable();
              table.AddCell(0, 0, ReportProperties.sDisplCalculationLayerNumber, RtfTextAlignment.Left);
              table.AddCell(0, 1, ReportProperties.sDisplCalculationEcomValue, RtfTextAlignment.Left);
              table.ColumnWidth(0, 100);
              table.ColumnWidth(1, 150);
              // Each item brings its own layer list for the table, so the tables can differ from
              // one calculated layer to the next.
              FillStrengthTable(table, item.Items);
              doc.AddLine(String.Empty);

              doc.AddLine(String.Format(ReportProperties.sDisplCalculationHeight, ValueConverter.FloatToStr(item.Z, 1)));
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationE1, ValueConverter.FloatToStr(item.E1, 2)));
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationE2, ValueConverter.FloatToStr(item.E2, 2)));
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationPhi, ValueConverter.FloatToStr(item.Phi, 2)));
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationTau11, ValueConverter.FloatToStr(item.Tau11, 5)));
              // When Values is null, both the alpha line and the reinforced Tau11 line are left
              // out.
              if (item.Values != null)
              {
                // This is an equality test: only a value exactly equal to CustomReinforcement
                // selects the plain alpha label; any other value, including a missing one read as
                // None, selects the other label.
                if (result.GetValue<CalculationOptions>(ResourceLookup.lty(687502), CalculationOptions.None) == CalculationOptions.CustomReinforcement)
                {
                  doc.AddLine(String.Format(ReportProperties.sDisplCalculationAlpha,
                    ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                }
                else
                {
                  doc.AddLine(String.Format(ReportProperties.sDisplCalculationAlphaTensar,
                    ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                }
                doc.AddLine(String.Format(ReportProperties.sDisplCalculationTau11Arm,
                  ValueConverter.FloatToStr(item.Tau11Arm, 5)));
              }
              // Gamma is scaled by 1,000,000 before formatting, so a stored 0.0000185 prints as
              // 18.5 at precision 2.
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationGamma,
                ValueConverter.FloatToStr(item.Gamma * 1000000, 2)));
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationTpr,
                ValueConverter.FloatToStr(item.Tpr, 5)));
              doc.AddLine(String.Format(ReportProperties.sDisplCalculationKd,
                ValueConverter.FloatToStr(item.Kd, 2)));
              doc.AddLine(String.Format(ReportProperties.sCalculationKpr,
                ValueConverter.FloatToStr(item.Kpr, 3)));
              doc.AddLine(String.Format(ReportProperties.sCalculationKprtr,
                ValueConverter.FloatToStr(kprtr, 3)));
              doc.AddLine(String.Format(ReportProperties.sCalculationKzap,
                ValueConverter.FloatToStr(item.Kzap, 3)));
              // Each item has its own verdict, so one section can show several green and red
              // lines.
              if (item.CalcDone)
              {
                doc.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
              }
              else
              {
                doc.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
              }
              doc.AddLine(String.Empty);
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds the drainage calculation section
    /// </summary>
    private static void AddDrainageCalculationAndResult(RtfDocument doc, CalculationResult result)
    {
      // Drainage follows the same message-or-details pattern; the details then choose between a
      // geosynthetics block and a VV block.
      doc.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(687544), out message))
      {
        doc.AddLine(message);
      }
      else
      {
        // The first six lines match the trench section's first six in label and precision, but are
        // read from different keys.
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationQ,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687590),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationPikeFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687614),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687658),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationReducingFlowFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687736),
          0.0), 3)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687798),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationQr,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687870),
          0.0), 5)));
        // If the filtration factor exists, the geosynthetics lines are printed and the VV block is
        // not considered. Otherwise the VV lines appear only when VV exists, so neither block may
        // appear.
        double filtrationFactor;
        if (result.TryGetValue<double>(ResourceLookup.lty(687908), out filtrationFactor))
        {
          doc.AddLine(String.Format(ReportProperties.sDrainageGeosyntheticsFiltrationFactor,
            ValueConverter.FloatToStr(filtrationFactor, 2)));
          doc.AddLine(String.Format(ReportProperties.sDrainageGeosyntheticsKusl,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(687992), 0.0), 2)));
          doc.AddLine(String.Format(ReportProperties.sDrainageGeosyntheticsKf,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688022), 0.0), 2)));
          doc.AddLine(String.Format(ReportProperties.sDrainageGeosyntheticsKi,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688048), 0.0), 2)));
          doc.AddLine(String.Format(ReportProperties.sDrainageGeosyntheticsKkp,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688074), 0.0), 2)));
          doc.AddLine(String.Format(ReportProperties.sDrainageGeosyntheticsKkg,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688102), 0.0), 2)));
          doc.AddLine(String.Format(ReportProperties.sDrainageGeosyntheticsHsix,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688130), 0.0), 2)));
        }
        else
        {
          double vv;
          if (result.TryGetValue<double>(ResourceLookup.lty(688160), out vv))
          {
            // VV is printed with precision 0.
            doc.AddLine(String.Format(ReportProperties.sDrainageVV, ValueConverter.FloatToStr(vv, 0)));
            doc.AddLine(String.Format(ReportProperties.sDrainageKN,
              ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688186), 0.0), 2)));
            doc.AddLine(String.Format(ReportProperties.sDrainageDH,
              ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688212), 0.0), 2)));
          }
        }
        // The stored value is multiplied by 100 before formatting, so 0.45 prints as 45.0 at
        // precision 1.
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationHnas,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688238), 0.0) * 100.0, 1)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationHdr,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688268), 0.0), 1)));
        if (result.GetValue<bool>(ResourceLookup.lty(688296), false))
        {
          doc.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
        }
        else
        {
          doc.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
        }
        // With computed details, the section ends with two blank lines, this one and the one after
        // the branch; with a message, it ends with one.
        doc.AddLine(String.Empty);
      }
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the frost calculation section
    /// </summary>
    private static void AddFrostCalculationAndResult(RtfDocument doc, CalculationResult result)
    {
      // Frost section: either a message, or a fixed list of values followed by a verdict.
      doc.AddLine(ReportProperties.sFrostCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(688350), out message))
      {
        doc.AddLine(message);
      }
      else
      {
        // The count is an int converted with ToString; lengths and heights below use precision 1,
        // and factors use precision 2.
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationNpuch,
          result.GetValue<int>(ResourceLookup.lty(688390), 0).ToString()));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationAdmittedLength,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688416),
          0.0), 1)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationUGVFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688462),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationCompactionFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688498),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationGranulometricCompositionFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688548),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationWeightFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688628),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationEstimatedWetnessFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688670),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationKFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688734),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationLpuch,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688766),
          0.0), 1)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationRequiredConstructionHeight,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688792),
          0.0), 1)));
        doc.AddLine(String.Format(ReportProperties.sFrostCalculationRealConstructionHeight,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(688864),
          0.0), 1)));
        // A missing verdict flag reads as failed.
        if (result.GetValue<bool>(ResourceLookup.lty(688892), false))
        {
          doc.AddLine(ReportProperties.sFrostCalculationDone, RtfTextAlignment.Right, Color.Green, true);
        }
        else
        {
          doc.AddLine(ReportProperties.sFrostCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
        }
      }
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the static calculation section
    /// </summary>
    private static void AddStaticCalculationAndResult(RtfDocument doc, CalculationResult result)
    {
      // Same structure as the displacement section, but fed from its own keys and using the static
      // diameter and PhiSt.
      doc.AddLine(ReportProperties.sStaticCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(688940), out message))
      {
        doc.AddLine(message);
        doc.AddLine(String.Empty);
      }
      else
      {
        Loading loading = result.GetValue<Loading>(ResourceLookup.lty(688982), null);
        if (loading != null)
        {
          // The static diameter goes straight into String.Format without FloatToStr, so the format
          // string alone controls how it appears.
          doc.AddLine(String.Format(ReportProperties.sCalculationDiametr, loading.Dstatic));
          IList<MaterialParametersLayer> pars = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(689000), null);
          IList<DisplCalculationItem> tensions = result.GetValue<IList<DisplCalculationItem>>(ResourceLookup.lty(689030),
            null);
          if (tensions != null && pars != null)
          {
            // Read once and printed in every item's block, like kprtr in the displacement section.
            double kprtrst = result.GetValue<double>(ResourceLookup.lty(689058), 0.0);
            foreach (DisplCalculationItem item in tensions)
            {
              // item.Index must be a valid index into pars for each item.
              MaterialParametersLayer par = pars[item.Index];
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationCalcLayerName, par.Caption));
              doc.AddLine(ReportProperties.sStaticCalculationEcomTable, RtfTextAlignment.Center);
              RtfTableNode table = doc.AddTable();
              table.AddCell(0, 0, ReportProperties.sStaticCalculationLayerNumber, RtfTextAlignment.Left);
              table.AddCell(0, 1, ReportProperties.sStaticCalculationEcomValue, RtfTextAlignment.Left);
              table.ColumnWidth(0, 100);
              table.ColumnWidth(1, 150);
              FillStrengthTable(table, item.Items);
              doc.AddLine(String.Empty);

              doc.AddLine(String.Format(ReportProperties.sStaticCalculationHeight, ValueConverter.FloatToStr(item.Z, 1)));
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationE1, ValueConverter.FloatToStr(item.E1, 2)));
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationE2, ValueConverter.FloatToStr(item.E2, 2)));
              // PhiSt is used here, where the displacement block uses Phi.
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationPhi, ValueConverter.FloatToStr(item.PhiSt, 2)));
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationTau11, ValueConverter.FloatToStr(item.Tau11, 5)));
              if (item.Values != null)
              {
                if (result.GetValue<CalculationOptions>(ResourceLookup.lty(689086), CalculationOptions.None) == CalculationOptions.CustomReinforcement)
                {
                  doc.AddLine(String.Format(ReportProperties.sStaticCalculationAlpha,
                    ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                }
                else
                {
                  doc.AddLine(String.Format(ReportProperties.sStaticCalculationAlphaTensar,
                    ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                }
                doc.AddLine(String.Format(ReportProperties.sStaticCalculationTau11Arm,
                  ValueConverter.FloatToStr(item.Tau11Arm, 5)));
              }
              // Gamma is scaled by 1,000,000, as in the displacement block.
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationGamma, ValueConverter.FloatToStr(item.Gamma * 1000000, 2)));
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationTpr, ValueConverter.FloatToStr(item.Tpr, 5)));
              doc.AddLine(String.Format(ReportProperties.sStaticCalculationKd, ValueConverter.FloatToStr(item.Kd, 2)));
              doc.AddLine(String.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(item.Kpr, 3)));
              doc.AddLine(String.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(kprtrst, 3)));
              doc.AddLine(String.Format(ReportProperties.sCalculationKzap, ValueConverter.FloatToStr(item.Kzap, 3)));
              if (item.CalcDone)
              {
                doc.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
              }
              else
              {
                doc.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
              }
              doc.AddLine(String.Empty);
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds the trench calculation section
    /// </summary>
    private static void AddTrenchCalculationAndResult(RtfDocument doc, CalculationResult result)
    {
      // The trench section reuses the drainage labels for its values and verdict but reads them
      // from its own keys.
      doc.AddLine(ReportProperties.sTrenchCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(689128), out message))
      {
        doc.AddLine(message);
      }
      else
      {
        // Same six opening values and precisions as the drainage section.
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationQ,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689170),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationPikeFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689190),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689230),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationReducingFlowFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689304),
          0.0), 3)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689362),
          0.0), 2)));
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationQr,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689430),
          0.0), 5)));
        // This flag defaults to true, unlike the other flags in this file, so the Hnas line is
        // left out only when the result explicitly stores false. The value is multiplied by 100,
        // as in the drainage section.
        if (result.GetValue<bool>(ResourceLookup.lty(689464),
        true))
        {
          doc.AddLine(String.Format(ReportProperties.sDrainageCalculationHnas,
            ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689490),
            0.0) * 100.0, 1)));
        }
        doc.AddLine(String.Format(ReportProperties.sDrainageCalculationHdr,
          ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(689516),
          0.0), 1)));
        if (result.GetValue<bool>(ResourceLookup.lty(689540), false))
        {
          doc.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
        }
        else
        {
          doc.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
        }
      }
      // One blank line ends the section in both branches.
      doc.AddLine(String.Empty);
    }

    /// <summary>
    /// Adds the general data section
    /// </summary>
    private static void AddGeneralData(RtfDocument doc, CalculationResult result)
    {
      // Two centered header lines come first; a missing value prints an empty line, so the layout
      // stays the same.
      doc.AddLine(result.GetValue<String>(ResourceLookup.lty(689590), String.Empty), RtfTextAlignment.Center);
      doc.AddLine(result.GetValue<String>(ResourceLookup.lty(689616), String.Empty), RtfTextAlignment.Center);

      String caption;
      // The title line and its blank line appear only when a caption is stored.
      if (result.TryGetValue<String>(ResourceLookup.lty(689642), out caption))
      {
        doc.AddLine(String.Format(ReportProperties.sTitle, caption));
        doc.AddLine(String.Empty);
      }

      doc.AddLine(String.Empty);
      doc.AddLine(ReportProperties.sGeneralData, RtfTextAlignment.Center, true);
      doc.AddLine(String.Empty);

      // A two-column table of twelve label and value rows. Each row follows the same pattern: the
      // label, a TryGetValue, then either the formatted value or the none text.
      RtfTableNode gentable = doc.AddTable();
      gentable.ColumnWidth(0, 300);
      gentable.ColumnWidth(1, 171);
      // Borders are cleared on each cell right after it is created, so both the label cell and the
      // value cell of every row end up borderless.
      RtfCellNode cell = gentable.AddCell(0, 0, ReportProperties.sCategory);
      cell.Borders = RtfCellBorders.None;
      Category c;
      // Some keys here are literal strings and others come from ResourceLookup.lty. The value cell
      // is reassigned in both branches, so the border line after the if applies to whichever cell
      // was added.
      if (result.TryGetValue<Category>("Category", out c))
      {
        cell = gentable.AddCell(0, 1, ReportLabels.CategoryText(c));
      }
      else
      {
        cell = gentable.AddCell(0, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(1, 0, ReportProperties.sStripsNumber);
      cell.Borders = RtfCellBorders.None;
      Strips s;
      if (result.TryGetValue<Strips>("Strips", out s))
      {
        cell = gentable.AddCell(1, 1, ReportLabels.StripsText(s));
      }
      else
      {
        cell = gentable.AddCell(1, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(2, 0, ReportProperties.sRoadBedType);
      cell.Borders = RtfCellBorders.None;
      RoadBedType rt;
      if (result.TryGetValue<RoadBedType>(ResourceLookup.lty(689710), out rt))
      {
        cell = gentable.AddCell(2, 1, ReportLabels.RoadBedTypeText(rt));
      }
      else
      {
        cell = gentable.AddCell(2, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(3, 0, ReportProperties.ResourceTextQ);
      cell.Borders = RtfCellBorders.None;
      // q is reused for the safety level, freezing depth and groundwater distance rows below; each
      // TryGetValue call replaces it before it is used.
      double q;
      if (result.TryGetValue<double>(ResourceLookup.lty(689738), out q))
      {
        cell = gentable.AddCell(3, 1, ValueConverter.FloatToStr(q, 2));
      }
      else
      {
        cell = gentable.AddCell(3, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(4, 0, ReportProperties.sZone);
      cell.Borders = RtfCellBorders.None;
      Zone z;
      if (result.TryGetValue<Zone>(ResourceLookup.lty(689744), out z))
      {
        cell = gentable.AddCell(4, 1, ReportLabels.ZoneText(z));
      }
      else
      {
        cell = gentable.AddCell(4, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(5, 0, ReportProperties.sLoading);
      cell.Borders = RtfCellBorders.None;
      Loading load;
      if (result.TryGetValue<Loading>(ResourceLookup.lty(689756), out load))
      {
        // The loading row shows only the Loading's name.
        cell = gentable.AddCell(5, 1, load.Name);
      }
      else
      {
        cell = gentable.AddCell(5, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(6, 0, ReportProperties.sTerraTypeGost71244);
      cell.Borders = RtfCellBorders.None;
      TerraType t;
      if (result.TryGetValue<TerraType>(ResourceLookup.lty(689774), out t))
      {
        cell = gentable.AddCell(6, 1, ReportLabels.TerraTypeText(t));
      }
      else
      {
        cell = gentable.AddCell(6, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(7, 0, ReportProperties.sRegionDaysNumber);
      cell.Borders = RtfCellBorders.None;
      RegionDaysNumber rd;
      if (result.TryGetValue<RegionDaysNumber>(ResourceLookup.lty(689798), out rd))
      {
        cell = gentable.AddCell(7, 1, ReportLabels.RegionDaysNumberText(rd));
      }
      else
      {
        cell = gentable.AddCell(7, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(8, 0, ReportProperties.sTslGostP71404_2024);
      cell.Borders = RtfCellBorders.None;
      int tsl;
      if (result.TryGetValue<int>(ResourceLookup.lty(689838), out tsl))
      {
        // The integer is shown with ToString, not FloatToStr.
        cell = gentable.AddCell(8, 1, tsl.ToString());
      }
      else
      {
        cell = gentable.AddCell(8, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(9, 0, ReportProperties.sSafetyLevel);
      cell.Borders = RtfCellBorders.None;
      if (result.TryGetValue<double>("acr", out q))
      {
        cell = gentable.AddCell(9, 1, ValueConverter.FloatToStr(q, 2));
      }
      else
      {
        cell = gentable.AddCell(9, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(10, 0, ReportProperties.sFrezingDepth);
      cell.Borders = RtfCellBorders.None;
      if (result.TryGetValue<double>("f", out q))
      {
        cell = gentable.AddCell(10, 1, ValueConverter.FloatToStr(q, 2));
      }
      else
      {
        cell = gentable.AddCell(10, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell.Borders = RtfCellBorders.None;
      cell = gentable.AddCell(11, 0, ReportProperties.sUGVDistance);
      cell.Borders = RtfCellBorders.None;
      if (result.TryGetValue<double>("UGV_distance", out q))
      {
        cell = gentable.AddCell(11, 1, ValueConverter.FloatToStr(q, 2));
      }
      else
      {
        cell = gentable.AddCell(11, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
    }

    /// <summary>
    /// Writes a bold heading, a blank line and one line per error, in the order GetErrors yields
    /// them; no calculation data appears in this case.
    /// </summary>
    private static void AddErrorMessageSection(RtfDocument doc, CalculationResult result)
    {
      doc.AddLine(ReportProperties.sErrorReport, RtfTextAlignment.Left, true);
      doc.AddLine(String.Empty);

      IEnumerable<String> errors = result.GetErrors();
      foreach (String error in errors)
      {
        doc.AddLine(error);
      }
    }

    /// <summary>
    /// Adds the requested sections to the given document
    /// </summary>
    /// <param name="doc"> document to add the sections to </param>
    /// <param name="result"> calculation result </param>
    /// <param name="calcType"> flags of the sections to include </param>
    public override void WriteDocumentSection(RtfDocument doc, CalculationResult result, int calcType)
    {
      // Errors take precedence: when present, only the error section is written, whatever calcType
      // requests.
      if (result.HasErrors)
      {
        AddErrorMessageSection(doc, result);
      }
      else if (result.GetValue<bool>(ResourceLookup.lty(689938), false))
      {
        // All further output needs the flag checked above; when it is false or missing, nothing is
        // written.
        if ((calcType & GeneralSection) == GeneralSection)
        {
          AddGeneralData(doc, result);
        }

        // Nested flags gate the later sections: if this one is false, loading and every section
        // after it are skipped, even when calcType asks for them.
        if (result.GetValue<bool>(ResourceLookup.lty(689990), false))
        {
          if ((calcType & LoadingSection) == LoadingSection)
          {
            AddStrenghtCalculationAndResultGOST204(doc, result);
          }

          // The third flag gates construction and all calculation sections; general data and
          // loading do not depend on it.
          if (result.GetValue<bool>(ResourceLookup.lty(690042), false))
          {
            if ((calcType & ConstructionSection) == ConstructionSection)
            {
              AddConstructionCalculationAndResultGOST204(doc, result);
            }

            // strengthOk only receives the TryGetValue output. Each section below is chosen by
            // whether its key exists, so a stored false still produces the section.
            bool strengthOk;
            // Both the requested bit and the key must be present; with calcType 16 and no key,
            // nothing is written for displacement.
            if ((calcType & DisplacementSection) == DisplacementSection &&
              result.TryGetValue<bool>(ResourceLookup.lty(690104), out strengthOk))
            {
              AddDisplCalculationAndResult(doc, result);
            }

            if ((calcType & BendSection) == BendSection &&
              result.TryGetValue<bool>(ResourceLookup.lty(690152), out strengthOk))
            {
              AddBendCalculationAndResultGOST204(doc, result);
            }

            if ((calcType & StaticSection) == StaticSection &&
              result.TryGetValue<bool>(ResourceLookup.lty(690198), out strengthOk))
            {
              AddStaticCalculationAndResult(doc, result);
            }

            if ((calcType & FrostSection) == FrostSection &&
              result.TryGetValue<bool>(ResourceLookup.lty(690248), out strengthOk))
            {
              AddFrostCalculationAndResult(doc, result);
            }

            // Drainage is requested by one bit but can produce up to three sections, absorption,
            // drainage and trench, each present when its own key exists.
            if ((calcType & DrainageSection) == DrainageSection)
            {
              String additionalMessage;
              // A stored message replaces all three sub-sections with a bold drainage heading and
              // the message, and no blank line follows.
              if (result.TryGetValue<String>(ResourceLookup.lty(690296), out additionalMessage))
              {
                doc.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);
                doc.AddLine(additionalMessage);
              }
              else
              {
                if (result.TryGetValue<bool>(ResourceLookup.lty(690346), out strengthOk))
                {
                  AddAbsorbtionCalculationAndResult(doc, result);
                }

                if (result.TryGetValue<bool>(ResourceLookup.lty(690404), out strengthOk))
                {
                  AddDrainageCalculationAndResult(doc, result);
                }

                if (result.TryGetValue<bool>(ResourceLookup.lty(690458), out strengthOk))
                {
                  AddTrenchCalculationAndResult(doc, result);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Builds the document and shows it
    /// </summary>
    /// <param name="result"> calculation result </param>
    /// <param name="calcType"> flags of the sections to include </param>
    public override void WriteResultSection(CalculationResult result, int calcType)
    {
      // Each call builds a new document, so nothing from earlier calls carries over.
      RtfDocument document = new RtfDocument();
      WriteDocumentSection(document, result, calcType);
      // The document is shown only after every requested section has been written.
      RtfViewerForm.ShowDocument(document);
    }
  }
}
