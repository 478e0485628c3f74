/*
 * Renders a road-bed calculation result into a rich-text report, either into a document the caller
 * passes in or into a new one shown in a viewer window. WriteDocumentSection is the only entry
 * point: it checks the result for errors, checks three nested export switches, and tests the
 * caller's section bit mask. For each section that passes, it calls one private static Print*
 * method. Every Print* method reads named values from the same CalculationResult (cast to
 * CalculationData) and appends headings, lines and tables to the shared document in call order.
 * The sections therefore appear in a fixed sequence: general data, loading, construction, then the
 * strength, frost and drainage results.
 */
using App.Reports2;
using Labels;
using ReportSections;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using RoadBed.Reports;
using System;
using System.Collections.Generic;
using System.Drawing;
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfCellNode = RoadBed.Report.CellNode;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;

namespace App.Reports3
{
  /// <summary>
  /// Holds no instance state, so each report depends only on the result object and the bit mask
  /// passed in. Several Print* methods read the same keys ("Ecoms", "Construction", "MainLoading",
  /// "Tprtr", "DrainageCalcDone", "DrainageError"). Changing how one of those keys is stored
  /// affects every section that reads it.
  /// </summary>
  internal sealed class CalculationReport : ReportSectionBase
  {
    /// <summary>
    /// Each section flag is a distinct power of two, so callers combine sections with bitwise OR.
    /// For example, GeneralDataFlag | DeflectionFlag = 9 selects only those two sections. The masks
    /// tested in WriteDocumentSection are numerically equal to these constants.
    /// </summary>
    public const int GeneralDataFlag = 1;
    public const int LoadingFlag = 2;
    public const int ConstructionFlag = 4;
    public const int DeflectionFlag = 8;
    public const int DisplacementFlag = 16;
    public const int BendFlag = 32;
    public const int StaticFlag = 64;
    public const int FrostFlag = 128;
    public const int DrainageFlag = 256;
    /// <summary>
    /// 65535 has its lower 16 bits set, so it contains every section bit from 1 to 256 and selects
    /// all nine sections.
    /// </summary>
    public const int AllSectionsFlag = 65535;

    /// <summary>
    /// Either replaces the whole report with the error list, or walks a ladder of gates.
    /// BearingExportAllowed, LoadingExportAllowed and ConstructionExportAllowed are nested, so a
    /// later gate is consulted only when the earlier ones are true. The toPrint bits are tested
    /// inside those gates. A set bit cannot produce a section whose export switch is false or
    /// missing.
    /// </summary>
    public override void WriteDocumentSection(RtfDocument document, CalculationResult result, int toPrint)
    {
      // When the result reports errors, only PrintCalcErrors runs and no section is printed,
      // whatever bits are set in toPrint.
      if (result.HasErrors)
      {
        CalculationReport.PrintCalcErrors(document, result);
      }
      else
      {
        // The bearing switch is read with a false fallback argument, so with no value present the
        // document stays empty.
        if (((CalculationData) result).GetValue<bool>("BearingExportAllowed", false))
        {
          // General data depends only on bit 1 and the bearing switch. It prints even when the
          // loading and construction switches are off.
          if ((toPrint & 1) == 1)
            CalculationReport.PrintGeneralData(document, result);
          // The loading switch gates the loading section and also everything nested below it:
          // construction, all strength results, frost and drainage.
          if (((CalculationData) result).GetValue<bool>("LoadingExportAllowed", false))
          {
            if ((toPrint & 2) == 2)
              CalculationReport.PrintLoadingData(document, result);
            // The construction switch is the last gate. Every result section below needs all three
            // switches plus its own bit.
            if (((CalculationData) result).GetValue<bool>("ConstructionExportAllowed", false))
            {
              if ((toPrint & 4) == 4)
                CalculationReport.PrintConstructionData(document, result);
              // The out value is discarded, so the section prints whenever the
              // "DeflectCalculationDone" key is present, whether it holds true or false.
              // PrintDeflectCalcResult reads the value again to choose the green or red status
              // line. The same pattern applies to the displacement, bend, static and frost checks
              // that follow.
              if ((toPrint & 8) == 8 && ((CalculationData) result).TryGetValue<bool>("DeflectCalculationDone", out bool _))
                CalculationReport.PrintDeflectCalcResult(document, result);
              if ((toPrint & 16) == 16 && ((CalculationData) result).TryGetValue<bool>("DisplCalculationDone", out bool _))
                CalculationReport.PrintDisplCalcResult(document, result);
              if ((toPrint & 32) == 32 && ((CalculationData) result).TryGetValue<bool>("BendCalculationDone", out bool _))
                CalculationReport.PrintBendCalcResult(document, result);
              if ((toPrint & 64) == 64 && ((CalculationData) result).TryGetValue<bool>("StaticCalculationDone", out bool _))
                CalculationReport.PrintStaticCalcResult(document, result);
              if ((toPrint & 128) == 128 && ((CalculationData) result).TryGetValue<bool>("FrostCalculationDone", out bool _))
                CalculationReport.PrintFrostCalcResult(document, result);
              // Bit 256 covers a group of four sub-reports: absorption, drainage, lag and trench.
              // Each of the four has its own presence key.
              if ((toPrint & 256) == 256)
              {
                // A "DrainageCalculationFail" string short-circuits the whole group. Only the
                // drainage heading and that message are written, and none of the four sub-reports
                // run.
                if (((CalculationData) result).TryGetValue<string>("DrainageCalculationFail", out string drainageError))
                {
                  // The bold drainage heading is written here directly, because
                  // PrintDrainageCalcResult is skipped on this path.
                  document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);
                  document.AddLine(drainageError);
                }
                else
                {
                  // The four sub-reports are independent. Each prints only if its
                  // "...CalculationDone" key exists, and they appear in the fixed order
                  // absorption, drainage, lag, trench.
                  if (((CalculationData) result).TryGetValue<bool>("AbsorptionCalculationDone", out bool _))
                    CalculationReport.PrintAbsorbtionCalcResult(document, result);
                  if (((CalculationData) result).TryGetValue<bool>("DrainageCalculationDone", out bool _))
                    CalculationReport.PrintDrainageCalcResult(document, result);
                  if (((CalculationData) result).TryGetValue<bool>("LagCalculationDone", out bool _))
                    CalculationReport.PrintLagCalcResult(document, result);
                  if (((CalculationData) result).TryGetValue<bool>("TrenchCalculationDone", out bool _))
                    CalculationReport.PrintTrenchCalcResult(document, result);
                }
              }
            }
          }
        }
      }
    }

    /// <summary>
    /// Convenience path that builds the report into a fresh document and displays it, so callers do
    /// not need to manage the document themselves.
    /// </summary>
    public override void WriteResultSection(CalculationResult result, int toPrint)
    {
      // A new document per call means repeated calls do not accumulate content from earlier
      // reports.
      RtfDocument document = new RtfDocument();
      this.WriteDocumentSection(document, result, toPrint);
      // The document is handed to the viewer only after WriteDocumentSection has finished, so the
      // viewer receives the complete report.
      RtfViewerForm.ShowDocument(document);
    }

    /// <summary>
    /// Prints loading inputs and derived traffic values. The layout depends on CalculationType and
    /// on the LoadingOptions bits. FlexibleSupport uses one layout and every other type uses the
    /// second. Only RigidSupport can show the reduction-factor table in the second layout.
    /// </summary>
    private static void PrintLoadingData(RtfDocument document, CalculationResult root)
    {
      document.AddLine(ReportProperties.sLoadingCalculation, RtfTextAlignment.Justify, true);
      // The loading's Name, P and Ddynamic are read directly with no null check, so this section
      // relies on "MainLoading" being present whenever the loading switch allows it.
      Loading loading = ((CalculationData) root).GetValue<Loading>("MainLoading", (Loading) null);
      document.AddLine(string.Format(ReportProperties.sLoadingCalculationName, (object) loading.Name));
      document.AddLine(string.Format(ReportProperties.sCalculationP, (object) ValueConverter.FloatToStr(loading.P, 3)));
      document.AddLine(string.Format(ReportProperties.sCalculationDiametr, (object) ValueConverter.FloatToStr(loading.Ddynamic, 2)));
      // The fallback arguments are FlexibleSupport and LoadingOptions.NotDefined, so a result
      // without these keys is routed through the flexible branch.
      CalculationType calculationType = ((CalculationData) root).GetValue<CalculationType>("CalculationType", CalculationType.FlexibleSupport);
      LoadingOptions loadingOptions = ((CalculationData) root).GetValue<LoadingOptions>("LoadingOptions", LoadingOptions.NotDefined);
      // Flexible layout: if SetTableSummaryValues is set, only the SummNs line is written. If only
      // SetTableValue is set, the table and band line are skipped but the Q through ActualDay
      // lines remain. If neither is set, everything is written.
      if (calculationType == CalculationType.FlexibleSupport)
      {
        // SetTableSummaryValues suppresses every detail line in this branch. Only the SummNs total
        // at the end of the branch survives.
        if ((loadingOptions & LoadingOptions.SetTableSummaryValues) == 0)
        {
          // SetTableValue suppresses just the reduction-factor table and the band coefficient line
          // that depends on it.
          if ((loadingOptions & LoadingOptions.SetTableValue) == 0)
          {
            document.AddLine(ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Justify);
            // Row 0 holds the four column headers. Data rows start at 1 in the loop below.
            RtfTableNode rtfTableNode = document.AddTable();
            rtfTableNode.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
            rtfTableNode.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Left);
            rtfTableNode.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
            rtfTableNode.AddCell(0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);
            // The four widths add up to 471, the same total width used by the general-data and
            // layer tables, so these tables line up on the page.
            rtfTableNode.ColumnWidth(0, 240);
            rtfTableNode.ColumnWidth(1, 75);
            rtfTableNode.ColumnWidth(2, 78);
            rtfTableNode.ColumnWidth(3, 78);
            IList<IntensityValue> list1 = ((CalculationData) root).GetValue<IList<IntensityValue>>("IntencityValues", (IList<IntensityValue>) null);
            IList<ReductionFactorValue> list2 = ((CalculationData) root).GetValue<IList<ReductionFactorValue>>("ReductionFactors", (IList<ReductionFactorValue>) null);
            // Both lists must be present or the table keeps only its header row. The two lists are
            // read in parallel by index, with list1's Count as the loop bound.
            if (list1 != null && list2 != null)
            {
              // The row number runs one ahead of the list index because the header occupies row 0.
              // For example, index 0 fills row 1 and index 2 fills row 3.
              int iRow = 1;
              for (int index = 0; index < list1.Count; ++index)
              {
                IntensityValue intensityValue = list1[index];
                // The reduction factor at the same position as the intensity value supplies the
                // Koeff and Result columns for that row.
                ReductionFactorValue reductionFactorValue = list2[index];
                rtfTableNode.AddCell(iRow, 0, intensityValue.Name, RtfTextAlignment.Left);
                rtfTableNode.AddCell(iRow, 1, ValueConverter.FloatToStr(reductionFactorValue.Koeff, 3), RtfTextAlignment.Left);
                rtfTableNode.AddCell(iRow, 2, ValueConverter.FloatToStr(intensityValue.Value, 3), RtfTextAlignment.Left);
                rtfTableNode.AddCell(iRow, 3, ValueConverter.FloatToStr(reductionFactorValue.Result, 3), RtfTextAlignment.Left);
                ++iRow;
              }
            }
            // The blank line separates the table from the band coefficient line that follows.
            document.AddLine(string.Empty);
            // FloatToStr is called here without a digit count, unlike the neighbouring lines that
            // pass 2 or 3.
            document.AddLine(string.Format(ReportProperties.sLoadingCalculationBandCoefficient, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("Band", 0.0))));
          }
          // These lines print for flexible supports unless SetTableSummaryValues is set. Q uses 3
          // decimals, and the two format strings each take a whole count plus a value.
          document.AddLine(string.Format(ReportProperties.sLoadingCalculationQvalue, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("Q", 0.0), 3)));
          // sLoadingCalculationNp receives two arguments: the integer "Npranich" as text and "Np"
          // with 3 decimals. The rigid branch uses sLoadingCalculationNpside with the same pair.
          document.AddLine(string.Format(ReportProperties.sLoadingCalculationNp, (object) ((CalculationData) root).GetValue<int>("Npranich", 0).ToString(), (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("Np", 0.0), 3)));
          document.AddLine(string.Format(ReportProperties.sLoadingCalculationNtsl, (object) ((CalculationData) root).GetValue<int>("TDN", 0).ToString(), (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("Ntsl", 0.0), 3)));
          document.AddLine(string.Format(ReportProperties.sLoadingCalculationDeflectionFactor, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("ModulFactor", 0.0), 2)));
          document.AddLine(string.Format(ReportProperties.sLoadingCalculationDaysNumber, (object) ((CalculationData) root).GetValue<int>("ActualDay", 0)));
        }
        // The SummNs total closes the flexible branch regardless of the option bits.
        document.AddLine(string.Format(ReportProperties.sLoadingCalculationSummNp, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("SummNs", 0.0), 3)));
      }
      else
      {
        // Every non-flexible type reaches this branch. The table and A coefficient are added only
        // for RigidSupport without SetTableValue. Other types, and RigidSupport with SetTableValue
        // set, go straight to the Q lines.
        if ((loadingOptions & LoadingOptions.SetTableValue) == 0 && calculationType == CalculationType.RigidSupport)
        {
          document.AddLine(ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Justify);
          RtfTableNode rtfTableNode = document.AddTable();
          rtfTableNode.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
          rtfTableNode.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Left);
          rtfTableNode.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
          rtfTableNode.AddCell(0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);
          rtfTableNode.ColumnWidth(0, 240);
          rtfTableNode.ColumnWidth(1, 75);
          rtfTableNode.ColumnWidth(2, 78);
          rtfTableNode.ColumnWidth(3, 78);
          IList<IntensityValue> list1 = ((CalculationData) root).GetValue<IList<IntensityValue>>("IntencityValues", (IList<IntensityValue>) null);
          IList<ReductionFactorValue> list2 = ((CalculationData) root).GetValue<IList<ReductionFactorValue>>("ReductionFactors", (IList<ReductionFactorValue>) null);
          if (list1 != null && list2 != null)
          {
            int iRow = 1;
            for (int index = 0; index < list1.Count; ++index)
            {
              IntensityValue intensityValue = list1[index];
              ReductionFactorValue reductionFactorValue = list2[index];
              rtfTableNode.AddCell(iRow, 0, intensityValue.Name, RtfTextAlignment.Left);
              rtfTableNode.AddCell(iRow, 1, ValueConverter.FloatToStr(reductionFactorValue.Koeff, 3), RtfTextAlignment.Left);
              rtfTableNode.AddCell(iRow, 2, ValueConverter.FloatToStr(intensityValue.Value, 3), RtfTextAlignment.Left);
              rtfTableNode.AddCell(iRow, 3, ValueConverter.FloatToStr(reductionFactorValue.Result, 3), RtfTextAlignment.Left);
              ++iRow;
            }
          }
          document.AddLine(string.Empty);
          // The rigid layout prints "ACoefficient" where the flexible layout prints "Band", and
          // again without a digit count.
          document.AddLine(string.Format(ReportProperties.sLoadingCalculationACoefficient, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("ACoefficient", 0.0))));
        }
        // The non-flexible branch ignores SetTableSummaryValues, so these detail lines always
        // print here.
        document.AddLine(string.Format(ReportProperties.sLoadingCalculationQvalue, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("Q", 0.0), 3)));
        // This line uses the Npside format but the same "Npranich" and "Np" keys as the flexible
        // layout.
        document.AddLine(string.Format(ReportProperties.sLoadingCalculationNpside, (object) ((CalculationData) root).GetValue<int>("Npranich", 0).ToString(), (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("Np", 0.0), 3)));
        document.AddLine(string.Format(ReportProperties.sLoadingCalculationNtsl, (object) ((CalculationData) root).GetValue<int>("TDN", 0).ToString(), (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("Ntsl", 0.0), 3)));
        document.AddLine(string.Format(ReportProperties.sLoadingCalculationDeflectionFactor, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("ModulFactor", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sLoadingCalculationDaysNumber, (object) ((CalculationData) root).GetValue<int>("ActualDay", 0)));
        document.AddLine(string.Format(ReportProperties.sLoadingCalculationSummNp, (object) ValueConverter.FloatToStr(((CalculationData) root).GetValue<double>("SummNs", 0.0), 3)));
      }
      // One trailing blank line closes the loading section on every path.
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Writes the absorption sub-report inside the drainage group. Either an error message or three
    /// values with a status line is written.
    /// </summary>
    private static void PrintAbsorbtionCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sAbsorbtionCalculation, RtfTextAlignment.Left, true);
      document.AddLine(string.Empty);
      // An "AbsorbtionError" string replaces all values and the status line, leaving the heading,
      // the message and blank lines.
      if (((CalculationData) result).TryGetValue<string>("AbsorbtionError", out string str1))
      {
        document.AddLine(str1);
      }
      else
      {
        // Qa is shown with 5 decimals here, while the drainage, lag and trench reports show the
        // same key with 2.
        document.AddLine(string.Format(ReportProperties.sAbsorbtionCalculationQ, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qa", 0.0), 5)));
        // The "Qr" value is printed under the pore-filling label in this report. The lag report
        // uses "Qvr" under that label.
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationPoreFillingFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qr", 0.0), 5)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hdr", 0.0), 1)));
        // The status comes from the shared "DrainageCalcDone" key. Absorption, drainage, lag and
        // trench therefore all show the same verdict for one result.
        if (((CalculationData) result).GetValue<bool>("DrainageCalcDone", false))
          document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Center, Color.Green, true);
        else
          document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
      }
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Writes the bend (flexural) strength result. A construction-type-specific block comes first,
    /// then the shared Kpr/Kprtr lines and a green or red verdict.
    /// </summary>
    private static void PrintBendCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sBendCalculation, RtfTextAlignment.Left, true);
      // A "BendError" string replaces the whole body, including the type block, coefficients and
      // status.
      if (((CalculationData) result).TryGetValue<string>("BendError", out string str2))
      {
        document.AddLine(str2);
        document.AddLine(string.Empty);
      }
      else
      {
        // Rigid is the fallback argument, so without a "ConstructionType" key the rigid block is
        // printed.
        ConstructionType constructionType = ((CalculationData) result).GetValue<ConstructionType>("ConstructionType", ConstructionType.Rigid);
        // Only three construction types have a block. Any other value skips straight to the Kpr
        // lines, with no table.
        switch (constructionType)
        {
          case ConstructionType.Rigid:
            CalculationReport.PrintRigidBendCalcResult(document, result);
            break;
          case ConstructionType.Elastic:
            CalculationReport.PrintElasticBendCalcResult(document, result);
            break;
          case ConstructionType.SemiRigid:
            CalculationReport.PrintSemiRigidBendCalcResult(document, result);
            break;
        }
        // Kpr and Kprtr are written with 3 decimals from top-level keys. The deflection report
        // reads the same two keys.
        document.AddLine(string.Format(ReportProperties.sCalculationKpr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kpr", 0.0), 3)));
        document.AddLine(string.Format(ReportProperties.sCalculationKprtr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kprtr", 0.0), 3)));
        // The value of "BendCalculationDone" picks green or red. Its mere presence is what caused
        // WriteDocumentSection to call this method.
        if (((CalculationData) result).GetValue<bool>("BendCalculationDone", false))
          document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Center, Color.Green, true);
        else
          document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
        document.AddLine(string.Empty);
      }
    }

    /// <summary>
    /// Rigid-case bend block: E1, a layer table from "Ecoms", asphalt height, optional geosynthetic
    /// reinforcement data, stress, optional static coefficients and Rn.
    /// </summary>
    private static void PrintRigidBendCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(string.Format(ReportProperties.sBendCalculationE1, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("E1", 0.0), 2)));
      document.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Justify);
      RtfTableNode rtfTableNode = document.AddTable();
      rtfTableNode.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
      rtfTableNode.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
      rtfTableNode.ColumnWidth(0, 100);
      rtfTableNode.ColumnWidth(1, 150);
      // "Ecoms" is the same key the deflection report tabulates, so both sections show the same
      // layer values. A missing list leaves only the header row.
      IList<StrengthCalculationItem> list = ((CalculationData) result).GetValue<IList<StrengthCalculationItem>>("Ecoms", (IList<StrengthCalculationItem>) null);
      if (list != null)
        ReportSectionBase.FillStrengthTable(rtfTableNode, list);
      document.AddLine(string.Empty);
      document.AddLine(string.Format(ReportProperties.sBendCalculationAsphaltHeight, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hasf", 0.0), 1)));
      // The presence of "Estbar" switches on the reinforcement lines. The alpha line is added only
      // if geosynthetic values are also stored.
      if (((CalculationData) result).TryGetValue<double>("Estbar", out double estbar))
      {
        // The geosynthetic values are read under a bend-specific key, separate from the deflection
        // report's "DeflectCalculationGeo".
        GeosynteticValues geosynteticValues = ((CalculationData) result).GetValue<GeosynteticValues>("BendCalculationGeo", (GeosynteticValues) null);
        if (geosynteticValues != null)
        {
          // This is an exact equality test, not a bit test. Only CalculationOptions.Geosynthetic
          // gets the first wording. Every other value, including the None fallback, gets the
          // Tensar wording.
          if (((CalculationData) result).GetValue<CalculationOptions>("CalculationOptions", CalculationOptions.None) == CalculationOptions.Geosynthetic)
            document.AddLine(string.Format(ReportProperties.sBendCalculationAlpha, (object) ValueConverter.FloatToStr(geosynteticValues.Alpha, 2)));
          else
            document.AddLine(string.Format(ReportProperties.sBendCalculationAlphaTensar, (object) ValueConverter.FloatToStr(geosynteticValues.Alpha, 2)));
        }
        document.AddLine(string.Format(ReportProperties.sBendCalculationEcomArm, (object) ValueConverter.FloatToStr(estbar, 2)));
      }
      document.AddLine(string.Format(ReportProperties.sBendCalculationSigma, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("MaxStress", 0.0), 3)));
      // Static coefficients are printed only when "UseStaticCoefficients" is true.
      if (((CalculationData) result).GetValue<bool>("UseStaticCoefficients", false))
      {
        // Both "KaStatic" and "KnpStatic" must be present to print their values. If either is
        // missing, a single fixed note line is printed instead of both.
        if (((CalculationData) result).TryGetValue<double>("KaStatic", out double ka) && ((CalculationData) result).TryGetValue<double>("KnpStatic", out double knp))
        {
          document.AddLine(string.Format(ReportProperties.sBendCalculationKa, (object) ValueConverter.FloatToStr(ka, 3)));
          document.AddLine(string.Format(ReportProperties.sBendCalculationKnp, (object) ValueConverter.FloatToStr(knp, 3)));
        }
        else
          document.AddLine(ReportProperties.sBendCalculationKaAndKnpNotNeed);
      }
      // Rn closes the rigid block with 3 decimals, followed by a blank line before the shared Kpr
      // lines.
      document.AddLine(string.Format(ReportProperties.sBendCalculationRn, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Rn", 0.0), 3)));
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Semi-rigid bend block. It prints the equivalent thickness and a layer table from
    /// "EcomsForSemyRigid", then elastic, thermal and combined stress values, and the concrete
    /// factors down to "RnSemiRigid".
    /// </summary>
    private static void PrintSemiRigidBendCalcResult(RtfDocument document, CalculationResult result)
    {
      // The table caption is written before the equivalent-thickness line, so the thickness
      // appears between the caption and the table itself.
      document.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Justify);
      document.AddLine(string.Format(ReportProperties.sBendCalculationEquivalentThickness, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("HequSemyRigid", 0.0), 2)));
      RtfTableNode rtfTableNode = document.AddTable();
      rtfTableNode.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
      rtfTableNode.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
      rtfTableNode.ColumnWidth(0, 100);
      rtfTableNode.ColumnWidth(1, 150);
      // This case reads its own layer list key, so its table is independent of the rigid and
      // elastic tables.
      IList<StrengthCalculationItem> list = ((CalculationData) result).GetValue<IList<StrengthCalculationItem>>("EcomsForSemyRigid", (IList<StrengthCalculationItem>) null);
      if (list != null)
        ReportSectionBase.FillStrengthTable(rtfTableNode, list);
      document.AddLine(string.Empty);
      document.AddLine(string.Format(ReportProperties.sBendCalculationElasticCharacteristics, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("ElasticSemyRigid", 0.0), 3)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationThermalBuckling, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("ThermalBuck", 0.0), 3)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationSigmaTemperature, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("SigTemper", 0.0), 3)));
      // The printed stress is the sum of two stored components. For example, 1.2 torsion + 0.3
      // bend gives 1.5, shown as "1.500".
      document.AddLine(string.Format(ReportProperties.sBendCalculationSigmaSemiRigid, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("StrenghTorsion", 0.0) + ((CalculationData) result).GetValue<double>("StrenghBend", 0.0), 3)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationReinforcementType, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("ArmatureFactorSemiRigid", 0.0), 2)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationParboiledConcreteFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("KwaterSemiRigid", 0.0), 2)));
      // "Kfatigue" is a single key read by both the semi-rigid and the elastic blocks.
      document.AddLine(string.Format(ReportProperties.sBendCalculationConcreteFatigueFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kfatigue", 0.0), 3)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationRnRigid, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("RnSemiRigid", 0.0), 3)));
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Elastic bend block. It mirrors the semi-rigid layout but has no equivalent-thickness line,
    /// and it prints a single stored stress "StrenghRigid" instead of a sum.
    /// </summary>
    private static void PrintElasticBendCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Justify);
      RtfTableNode rtfTableNode = document.AddTable();
      rtfTableNode.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
      rtfTableNode.AddCell(0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
      rtfTableNode.ColumnWidth(0, 100);
      rtfTableNode.ColumnWidth(1, 150);
      // The table is filled from "EcomsForElastic". Without it, only the header row appears.
      IList<StrengthCalculationItem> list = ((CalculationData) result).GetValue<IList<StrengthCalculationItem>>("EcomsForElastic", (IList<StrengthCalculationItem>) null);
      if (list != null)
        ReportSectionBase.FillStrengthTable(rtfTableNode, list);
      document.AddLine(string.Empty);
      document.AddLine(string.Format(ReportProperties.sBendCalculationElasticCharacteristics, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Elastic", 0.0), 3)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationThermalBuckling, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("ThBuck", 0.0), 3)));
      // The stress label here is the rigid one, fed by the single key "StrenghRigid".
      document.AddLine(string.Format(ReportProperties.sBendCalculationSigmaRigid, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("StrenghRigid", 0.0), 3)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationReinforcementType, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("ArmatureFactor", 0.0), 2)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationParboiledConcreteFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("KwaterElastic", 0.0), 2)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationConcreteFatigueFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kfatigue", 0.0), 3)));
      document.AddLine(string.Format(ReportProperties.sBendCalculationRnRigid, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("RnRigid", 0.0), 3)));
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Prints two tables from the "Construction" layer list. The first has one row per layer with
    /// thickness and caption. The second lists, per layer, the material parameters that layer
    /// actually stores, grouped under a row-spanning layer label.
    /// </summary>
    private static void PrintConstructionData(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sConstructionCalculation, RtfTextAlignment.Justify, true);
      document.AddLine(ReportProperties.sConstructionTable, RtfTextAlignment.Justify);
      RtfTableNode rtfTableNode = document.AddTable();
      rtfTableNode.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
      rtfTableNode.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
      rtfTableNode.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);
      // If the list is missing, only the heading, caption and an empty header-only table are
      // written. The parameter table, the column widths and the trailing blank line are all
      // skipped.
      IList<MaterialParametersLayer> list = ((CalculationData) result).GetValue<IList<MaterialParametersLayer>>("Construction", (IList<MaterialParametersLayer>) null);
      if (list != null)
      {
        // The first table numbers layers by position. Every layer gets a row, and the label uses
        // the same 1-based row number.
        int iRow1 = 1;
        foreach (MaterialParametersLayer materialParametersLayer in (IEnumerable<MaterialParametersLayer>) list)
        {
          // The label text is a fixed format string filled with the row number, e.g. row 2 gets
          // the label built from 2.
          rtfTableNode.AddCell(iRow1, 0, string.Format("Слой {0}", (object) iRow1), RtfTextAlignment.Left);
          rtfTableNode.AddCell(iRow1, 1, ValueConverter.FloatToStr(materialParametersLayer.Height, 2), RtfTextAlignment.Left);
          rtfTableNode.AddCell(iRow1, 2, materialParametersLayer.Caption, RtfTextAlignment.Left);
          ++iRow1;
        }
        // Widths are set after the rows are added. They total 471, matching the loading and
        // general-data tables.
        rtfTableNode.ColumnWidth(0, 50);
        rtfTableNode.ColumnWidth(1, 100);
        rtfTableNode.ColumnWidth(2, 321);
        document.AddLine(string.Empty);
        // Second table: column 0 will hold spanning layer labels, column 1 the parameter name,
        // column 2 its value.
        document.AddLine(ReportProperties.sConstructionParams, RtfTextAlignment.Justify);
        RtfTableNode rtfTableNode1 = document.AddTable();
        rtfTableNode1.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
        rtfTableNode1.AddCell(0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Left);
        rtfTableNode1.AddCell(0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Left);
        int iRow2 = 1;
        // Parameter captions in display order. The position in this array must match the position
        // in numArray and in MaterialParametersLayer.INDEXES, because all three are read with the
        // same index.
        string[] list1 = new string[15]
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
        // Decimal places for each parameter, aligned by index with the captions. For example,
        // index 6 (ResourceTextC) and 7 (sCstatic) print with 5 decimals, index 8 with 3, and the
        // last (sFullPrice) with 1.
        int[] numArray = new int[15]
        {
          2,
          2,
          2,
          2,
          2,
          2,
          5,
          5,
          3,
          2,
          2,
          2,
          2,
          2,
          1
        };
        // Counts only layers that produced at least one parameter row. This makes label numbering
        // in the second table skip layers with no stored parameters.
        int num = 0;
        foreach (MaterialParametersLayer materialParametersLayer in (IEnumerable<MaterialParametersLayer>) list)
        {
          // Remembers the first row used by this layer, so the span of its label can be computed
          // once its rows are known.
          int num1 = iRow2;
          for (int index = 0; index < list1.Length; ++index)
          {
            double num2;
            // A parameter the layer does not store is skipped without a row, so layers can have
            // different row counts.
            if (materialParametersLayer.TryGetValue(MaterialParametersLayer.INDEXES[index], out num2))
            {
              rtfTableNode1.AddCell(iRow2, 1, list1[index], RtfTextAlignment.Left);
              rtfTableNode1.AddCell(iRow2, 2, ValueConverter.FloatToStr(num2, numArray[index]), RtfTextAlignment.Left);
              ++iRow2;
            }
          }
          // A label is added only if this layer added rows. A layer with no stored parameters
          // leaves no trace in this table.
          if (iRow2 - num1 > 0)
          {
            // Pre-increment gives 1-based numbers. For example, if layer 1 has 3 values, layer 2
            // none and layer 3 has 2, the labels are 1 (rows 1–3) and 2 (rows 4–5). The third
            // layer is therefore labelled 2 here, while the first table labels it 3.
            int num3 = ++num;
            // The cell starts at the layer's first row and is given iRow2 - num1 and 1 as extra
            // size arguments, so one label covers all of that layer's parameter rows.
            rtfTableNode1.AddCell(num1, 0, iRow2 - num1, 1, string.Format("Слой {0}", (object) num3), RtfTextAlignment.Left);
          }
        }
        // These widths total 400, narrower than the 471 used by the first table.
        rtfTableNode1.ColumnWidth(0, 50);
        rtfTableNode1.ColumnWidth(1, 250);
        rtfTableNode1.ColumnWidth(2, 100);
        document.AddLine(string.Empty);
      }
    }

    /// <summary>
    /// Writes the deflection (elastic modulus) check. It prints Emin, the "Ecoms" layer table, the
    /// calculated modulus with optional reinforcement data, Kpr/Kprtr and a verdict.
    /// </summary>
    private static void PrintDeflectCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sDeflectCalculation, RtfTextAlignment.Left, true);
      // A "DeflectCalculationError" string replaces the body. Only the heading, the message and
      // the trailing blank line remain.
      if (((CalculationData) result).TryGetValue<string>("DeflectCalculationError", out string str3))
      {
        document.AddLine(str3);
      }
      else
      {
        document.AddLine(string.Format(ReportProperties.sDeflectCalculationEmin, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Emin", 0.0), 2)));
        document.AddLine(string.Empty);
        document.AddLine(ReportProperties.sDeflectCalculationEcomTable, RtfTextAlignment.Justify);
        RtfTableNode rtfTableNode = document.AddTable();
        rtfTableNode.AddCell(0, 0, ReportProperties.sDeflectCalculationLayerNumber, RtfTextAlignment.Left);
        rtfTableNode.AddCell(0, 1, ReportProperties.sDeflectCalculationEcomValue, RtfTextAlignment.Left);
        rtfTableNode.ColumnWidth(0, 100);
        rtfTableNode.ColumnWidth(1, 150);
        // This is the same "Ecoms" list tabulated in the rigid bend block.
        IList<StrengthCalculationItem> list = ((CalculationData) result).GetValue<IList<StrengthCalculationItem>>("Ecoms", (IList<StrengthCalculationItem>) null);
        if (list != null)
          ReportSectionBase.FillStrengthTable(rtfTableNode, list);
        document.AddLine(string.Empty);
        // "DeflectCalculationE" is printed on both paths. When "Estbar" is stored, the
        // reinforcement alpha (if geosynthetic values exist) and the reinforced value are added
        // after it.
        if (((CalculationData) result).TryGetValue<double>("Estbar", out double estbar))
        {
          // This line is duplicated in the else branch so that the calculated modulus always
          // appears before any reinforcement detail.
          document.AddLine(string.Format(ReportProperties.sDeflectCalculationEcom, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("DeflectCalculationE", 0.0), 2)));
          GeosynteticValues geosynteticValues = ((CalculationData) result).GetValue<GeosynteticValues>("DeflectCalculationGeo", (GeosynteticValues) null);
          if (geosynteticValues != null)
          {
            // Exact equality with Geosynthetic picks the first alpha wording. Any other option
            // value, or the None fallback, picks the Tensar wording, as in the rigid bend block.
            if (((CalculationData) result).GetValue<CalculationOptions>("CalculationOptions", CalculationOptions.None) == CalculationOptions.Geosynthetic)
              document.AddLine(string.Format(ReportProperties.sDeflectCalculationAlpha, (object) ValueConverter.FloatToStr(geosynteticValues.Alpha, 2)));
            else
              document.AddLine(string.Format(ReportProperties.sDeflectCalculationAlphaTensar, (object) ValueConverter.FloatToStr(geosynteticValues.Alpha, 2)));
          }
          document.AddLine(string.Format(ReportProperties.sDeflectCalculationEcomArm, (object) ValueConverter.FloatToStr(estbar, 2)));
        }
        else
          document.AddLine(string.Format(ReportProperties.sDeflectCalculationEcom, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("DeflectCalculationE", 0.0), 2)));
        // Same Kpr/Kprtr keys and precision as the bend report.
        document.AddLine(string.Format(ReportProperties.sCalculationKpr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kpr", 0.0), 3)));
        document.AddLine(string.Format(ReportProperties.sCalculationKprtr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kprtr", 0.0), 3)));
        // The stored flag chooses the status line. The false fallback argument would show the red
        // verdict.
        if (((CalculationData) result).GetValue<bool>("DeflectCalculationDone", false))
          document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Center, Color.Green, true);
        else
          document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
      }
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Writes the displacement (shear) check for each layer listed in "DisplCalculationResult".
    /// Each item gets its own caption, layer table, shear values and verdict.
    /// </summary>
    private static void PrintDisplCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sDisplCalculation, RtfTextAlignment.Left, true);
      // A stored "UnstabilityProcessePresence" message replaces all per-layer output.
      if (((CalculationData) result).TryGetValue<string>("UnstabilityProcessePresence", out string str5))
      {
        document.AddLine(str5);
        document.AddLine(string.Empty);
      }
      else
      {
        // The body needs "MainLoading". If it is missing, only the heading is written, with no
        // trailing blank line.
        Loading loading = ((CalculationData) result).GetValue<Loading>("MainLoading", (Loading) null);
        if (loading != null)
        {
          document.AddLine(string.Format(ReportProperties.sCalculationDiametr, (object) ValueConverter.FloatToStr(loading.Ddynamic, 2)));
          IList<MaterialParametersLayer> list1 = ((CalculationData) result).GetValue<IList<MaterialParametersLayer>>("Construction", (IList<MaterialParametersLayer>) null);
          IList<DisplCalculationItem> list2 = ((CalculationData) result).GetValue<IList<DisplCalculationItem>>("DisplCalculationResult", (IList<DisplCalculationItem>) null);
          // Both the result list and "Construction" are required, because each item names its
          // layer by position in the construction list.
          if (list2 != null && list1 != null)
          {
            // "Tprtr" is read once and printed unchanged under every layer, unlike the per-item
            // Tpr and Kpr.
            double num1 = ((CalculationData) result).GetValue<double>("Tprtr", 0.0);
            foreach (DisplCalculationItem displCalculationItem in (IEnumerable<DisplCalculationItem>) list2)
            {
              // Index is a zero-based position in the construction list. For example, Index 2
              // takes the caption of the third layer.
              MaterialParametersLayer materialParametersLayer = list1[displCalculationItem.Index];
              document.AddLine(string.Format(ReportProperties.sDisplCalculationCalcLayerName, (object) materialParametersLayer.Caption));
              document.AddLine(ReportProperties.sDisplCalculationEcomTable, RtfTextAlignment.Justify);
              RtfTableNode rtfTableNode = document.AddTable();
              rtfTableNode.AddCell(0, 0, ReportProperties.sDisplCalculationLayerNumber, RtfTextAlignment.Left);
              rtfTableNode.AddCell(0, 1, ReportProperties.sDisplCalculationEcomValue, RtfTextAlignment.Left);
              rtfTableNode.ColumnWidth(0, 100);
              rtfTableNode.ColumnWidth(1, 150);
              // Each item carries its own strength rows, so every layer gets a separate table
              // rather than the shared "Ecoms" list.
              ReportSectionBase.FillStrengthTable(rtfTableNode, displCalculationItem.Items);
              document.AddLine(string.Empty);
              document.AddLine(string.Format(ReportProperties.sDisplCalculationHeight, (object) ValueConverter.FloatToStr(displCalculationItem.Z, 1)));
              document.AddLine(string.Format(ReportProperties.sDisplCalculationE1, (object) ValueConverter.FloatToStr(displCalculationItem.E1, 2)));
              document.AddLine(string.Format(ReportProperties.sDisplCalculationE2, (object) ValueConverter.FloatToStr(displCalculationItem.E2, 2)));
              document.AddLine(string.Format(ReportProperties.sDisplCalculationPhi, (object) ValueConverter.FloatToStr(displCalculationItem.Phi, 2)));
              // When reinforcement values are attached, alpha and the reinforced Tau11Arm follow
              // Tau11. Otherwise Tau11 is printed alone.
              if (displCalculationItem.Values != null)
              {
                document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11, (object) ValueConverter.FloatToStr(displCalculationItem.Tau11, 5)));
                document.AddLine(string.Format(ReportProperties.sDisplCalculationAlpha, (object) ValueConverter.FloatToStr(displCalculationItem.Values.Alpha, 5)));
                document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11Arm, (object) ValueConverter.FloatToStr(displCalculationItem.Tau11Arm, 5)));
              }
              else
                document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11, (object) ValueConverter.FloatToStr(displCalculationItem.Tau11, 5)));
              // Gamma is scaled by 1E+06 before formatting. For example, 0.0000185 becomes 18.5
              // and prints as "18.50".
              document.AddLine(string.Format(ReportProperties.sDisplCalculationGamma, (object) ValueConverter.FloatToStr(displCalculationItem.Gamma * 1E+06, 2)));
              document.AddLine(string.Format(ReportProperties.sDisplCalculationTpr, (object) ValueConverter.FloatToStr(displCalculationItem.Tpr, 5)));
              document.AddLine(string.Format(ReportProperties.sDisplCalculationKd, (object) ValueConverter.FloatToStr(displCalculationItem.Kd, 2)));
              document.AddLine(string.Format(ReportProperties.sCalculationKpr, (object) ValueConverter.FloatToStr(displCalculationItem.Kpr, 3)));
              // The same "Tprtr" value is repeated for each layer block.
              document.AddLine(string.Format(ReportProperties.sCalculationKprtr, (object) ValueConverter.FloatToStr(num1, 3)));
              // The verdict is per item, so one layer can show green and another red in the same
              // report.
              if (displCalculationItem.CalcDone)
                document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Center, Color.Green, true);
              else
                document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
              document.AddLine(string.Empty);
            }
          }
        }
      }
    }

    /// <summary>
    /// Drainage sub-report. It prints flow and factor values, the saturation depth converted by
    /// ×100, the required thickness "Hdr", and the shared "DrainageCalcDone" verdict.
    /// </summary>
    private static void PrintDrainageCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);
      // "DrainageError" is also read by the lag and trench reports. A stored message therefore
      // replaces the body of all three.
      if (((CalculationData) result).TryGetValue<string>("DrainageError", out string str6))
      {
        document.AddLine(str6);
      }
      else
      {
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationQ, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qa", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationPikeFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Rck", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kvs", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationReducingFlowFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kumenb", 0.0), 3)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kskopzh", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationQr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qr", 0.0), 5)));
        // "Hnas" is multiplied by 100 before printing. For example, 0.35 becomes 35 and prints as
        // "35.0".
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHnas, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hnas", 0.0) * 100.0, 1)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hdr", 0.0), 1)));
        // The verdict uses the same "DrainageCalcDone" flag as the absorption, lag and trench
        // reports.
        if (((CalculationData) result).GetValue<bool>("DrainageCalcDone", false))
          document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Center, Color.Green, true);
        else
          document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
        // Together with the blank line after the branch, a successful report ends with two blank
        // lines, while the error path ends with one.
        document.AddLine(string.Empty);
      }
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Frost-heave check. It prints the heave count, allowed value, the correction factors, Lpuch,
    /// then the required and actual construction heights and a verdict.
    /// </summary>
    private static void PrintFrostCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sFrostCalculation, RtfTextAlignment.Left, true);
      // A "FrostCalculationError" string replaces every value and the verdict.
      if (((CalculationData) result).TryGetValue<string>("FrostCalculationError", out string str7))
      {
        document.AddLine(str7);
      }
      else
      {
        // "Npuch" is an integer, shown as plain text without decimal formatting.
        document.AddLine(string.Format(ReportProperties.sFrostCalculationNpuch, (object) ((CalculationData) result).GetValue<int>("Npuch", 0).ToString()));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationAdmittedLength, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hdop", 0.0), 1)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationUGVFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("KtypGVD", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationCompactionFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kplot", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationGranulometricCompositionFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kgran", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationWeightFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kog", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationEstimatedWetnessFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kvlazh", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationLpuch, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Lpuch", 0.0), 1)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationRequiredConstructionHeight, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("HObhod", 0.0), 1)));
        document.AddLine(string.Format(ReportProperties.sFrostCalculationRealConstructionHeight, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("HobhodReal", 0.0), 1)));
        // Unlike the section-presence test in WriteDocumentSection, this reads the flag's value to
        // choose green or red.
        if (((CalculationData) result).GetValue<bool>("FrostCalculationDone", false))
          document.AddLine(ReportProperties.sFrostCalculationDone, RtfTextAlignment.Center, Color.Green, true);
        else
          document.AddLine(ReportProperties.sFrostCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
      }
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Lag sub-report. It shares the drainage value keys, adds "Qvr" under the pore-filling label
    /// and omits the "Hnas" line.
    /// </summary>
    private static void PrintLagCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sLagCalculation, RtfTextAlignment.Left, true);
      // The error key is the shared "DrainageError", so its message appears here as well as in the
      // drainage and trench reports.
      if (((CalculationData) result).TryGetValue<string>("DrainageError", out string str8))
      {
        document.AddLine(str8);
      }
      else
      {
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationQ, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qa", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationPikeFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Rck", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kvs", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationReducingFlowFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kumenb", 0.0), 3)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kskopzh", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationQr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qr", 0.0), 5)));
        // "Qvr" with 5 decimals is specific to this report. The absorption report fills the same
        // label from "Qr".
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationPoreFillingFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qvr", 0.0), 5)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hdr", 0.0), 1)));
        // The verdict comes from the shared drainage flag, not a lag-specific one.
        if (((CalculationData) result).GetValue<bool>("DrainageCalcDone", false))
          document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Center, Color.Green, true);
        else
          document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
      }
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Static vertical-stability check. It follows the displacement layout per layer but uses the
    /// static diameter, PhiSt and its own result list.
    /// </summary>
    private static void PrintStaticCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sStaticCalculation, RtfTextAlignment.Left, true);
      // A "VerticalStabilityCalcError" string replaces all per-layer output.
      if (((CalculationData) result).TryGetValue<string>("VerticalStabilityCalcError", out string str9))
      {
        document.AddLine(str9);
        document.AddLine(string.Empty);
      }
      else
      {
        Loading loading = ((CalculationData) result).GetValue<Loading>("MainLoading", (Loading) null);
        if (loading != null)
        {
          // Dstatic is shown here, while the displacement report shows Ddynamic for the same
          // loading.
          document.AddLine(string.Format(ReportProperties.sCalculationDiametr, (object) ValueConverter.FloatToStr(loading.Dstatic, 2)));
          IList<MaterialParametersLayer> list1 = ((CalculationData) result).GetValue<IList<MaterialParametersLayer>>("Construction", (IList<MaterialParametersLayer>) null);
          // Items reuse the DisplCalculationItem type but come from
          // "VerticalStabilityCalcResults". Their Index still points into "Construction".
          IList<DisplCalculationItem> list2 = ((CalculationData) result).GetValue<IList<DisplCalculationItem>>("VerticalStabilityCalcResults", (IList<DisplCalculationItem>) null);
          if (list2 != null && list1 != null)
          {
            double num1 = ((CalculationData) result).GetValue<double>("Tprtr", 0.0);
            foreach (DisplCalculationItem displCalculationItem in (IEnumerable<DisplCalculationItem>) list2)
            {
              // Zero-based position into the construction list, as in the displacement report.
              MaterialParametersLayer materialParametersLayer = list1[displCalculationItem.Index];
              document.AddLine(string.Format(ReportProperties.sStaticCalculationCalcLayerName, (object) materialParametersLayer.Caption));
              document.AddLine(ReportProperties.sStaticCalculationEcomTable, RtfTextAlignment.Justify);
              RtfTableNode rtfTableNode = document.AddTable();
              rtfTableNode.AddCell(0, 0, ReportProperties.sStaticCalculationLayerNumber, RtfTextAlignment.Left);
              rtfTableNode.AddCell(0, 1, ReportProperties.sStaticCalculationEcomValue, RtfTextAlignment.Left);
              rtfTableNode.ColumnWidth(0, 100);
              rtfTableNode.ColumnWidth(1, 150);
              ReportSectionBase.FillStrengthTable(rtfTableNode, displCalculationItem.Items);
              document.AddLine(string.Empty);
              document.AddLine(string.Format(ReportProperties.sStaticCalculationHeight, (object) ValueConverter.FloatToStr(displCalculationItem.Z, 1)));
              document.AddLine(string.Format(ReportProperties.sStaticCalculationE1, (object) ValueConverter.FloatToStr(displCalculationItem.E1, 2)));
              document.AddLine(string.Format(ReportProperties.sStaticCalculationE2, (object) ValueConverter.FloatToStr(displCalculationItem.E2, 2)));
              // PhiSt is the static friction angle field, replacing the Phi field used by the
              // displacement report.
              document.AddLine(string.Format(ReportProperties.sStaticCalculationPhi, (object) ValueConverter.FloatToStr(displCalculationItem.PhiSt, 2)));
              if (displCalculationItem.Values != null)
              {
                document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11, (object) ValueConverter.FloatToStr(displCalculationItem.Tau11, 5)));
                document.AddLine(string.Format(ReportProperties.sStaticCalculationAlpha, (object) ValueConverter.FloatToStr(displCalculationItem.Values.Alpha, 5)));
                document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11Arm, (object) ValueConverter.FloatToStr(displCalculationItem.Tau11Arm, 5)));
              }
              else
                document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11, (object) ValueConverter.FloatToStr(displCalculationItem.Tau11, 5)));
              // Same ×1E+06 scaling as the displacement report. For example, 0.0000185 prints as
              // "18.50".
              document.AddLine(string.Format(ReportProperties.sStaticCalculationGamma, (object) ValueConverter.FloatToStr(displCalculationItem.Gamma * 1E+06, 2)));
              document.AddLine(string.Format(ReportProperties.sStaticCalculationTpr, (object) ValueConverter.FloatToStr(displCalculationItem.Tpr, 5)));
              document.AddLine(string.Format(ReportProperties.sStaticCalculationKd, (object) ValueConverter.FloatToStr(displCalculationItem.Kd, 2)));
              document.AddLine(string.Format(ReportProperties.sCalculationKpr, (object) ValueConverter.FloatToStr(displCalculationItem.Kpr, 3)));
              document.AddLine(string.Format(ReportProperties.sCalculationKprtr, (object) ValueConverter.FloatToStr(num1, 3)));
              if (displCalculationItem.CalcDone)
                document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Center, Color.Green, true);
              else
                document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
              document.AddLine(string.Empty);
            }
          }
        }
      }
    }

    /// <summary>
    /// Trench sub-report. It has the same value lines as the drainage report, including "Hnas"
    /// ×100, but ends with a single blank line.
    /// </summary>
    private static void PrintTrenchCalcResult(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sTrenchCalculation, RtfTextAlignment.Left, true);
      // Shares the "DrainageError" key with the drainage and lag reports.
      if (((CalculationData) result).TryGetValue<string>("DrainageError", out string str10))
      {
        document.AddLine(str10);
      }
      else
      {
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationQ, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qa", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationPikeFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Rck", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kvs", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationReducingFlowFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kumenb", 0.0), 3)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Kskopzh", 0.0), 2)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationQr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Qr", 0.0), 5)));
        // ×100 conversion as in the drainage report. For example, 0.12 prints as "12.0".
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHnas, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hnas", 0.0) * 100.0, 1)));
        document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, (object) ValueConverter.FloatToStr(((CalculationData) result).GetValue<double>("Hdr", 0.0), 1)));
        if (((CalculationData) result).GetValue<bool>("DrainageCalcDone", false))
          document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Center, Color.Green, true);
        else
          document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Center, Color.Red, true);
      }
      document.AddLine(string.Empty);
    }

    /// <summary>
    /// Writes the report header lines and a two-column, borderless 12-row table of input data. Each
    /// row shows either the stored value or the sNone text.
    /// </summary>
    private static void PrintGeneralData(RtfDocument document, CalculationResult result)
    {
      // Group and road names are read with string.Empty as the fallback argument, so a blank line
      // is written if they are absent.
      document.AddLine(((CalculationData) result).GetValue<string>("Group", string.Empty), RtfTextAlignment.Justify);
      document.AddLine(((CalculationData) result).GetValue<string>("Road", string.Empty), RtfTextAlignment.Justify);
      // The title line and its extra blank line appear only when a caption is stored.
      if (((CalculationData) result).TryGetValue<string>("Caption", out string str11))
      {
        document.AddLine(string.Format(ReportProperties.sTitle, (object) str11));
        document.AddLine(string.Empty);
      }
      // This blank line is written on both paths, so a caption adds two blank lines before the
      // heading and no caption adds one.
      document.AddLine(string.Empty);
      document.AddLine(ReportProperties.sGeneralData, RtfTextAlignment.Justify, true);
      document.AddLine(string.Empty);
      // The widths total 471, matching the other wide tables. Rows 0–11 are fixed, so adding a row
      // means shifting every later row index.
      RtfTableNode rtfTableNode = document.AddTable();
      rtfTableNode.ColumnWidth(0, 300);
      rtfTableNode.ColumnWidth(1, 171);
      // AddCell returns the cell, which lets borders be cleared inline. Every cell in this table
      // gets Borders = None.
      rtfTableNode.AddCell(0, 0, ReportProperties.sCategory).Borders = RtfCellBorders.None;
      RtfCellNode cell1;
      // Enumerated values go through ReportLabels to become display text. A missing key shows
      // sNone instead.
      if (((CalculationData) result).TryGetValue<Category>("CategoryDescription", out Category category))
        cell1 = rtfTableNode.AddCell(0, 1, ReportLabels.CategoryText(category));
      else
        cell1 = rtfTableNode.AddCell(0, 1, ReportProperties.sNone);
      cell1.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(1, 0, ReportProperties.sStripsNumber).Borders = RtfCellBorders.None;
      RtfCellNode cell2;
      if (((CalculationData) result).TryGetValue<Strips>("StripsDescription", out Strips strips))
        cell2 = rtfTableNode.AddCell(1, 1, ReportLabels.StripsText(strips));
      else
        cell2 = rtfTableNode.AddCell(1, 1, ReportProperties.sNone);
      cell2.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(2, 0, ReportProperties.sRoadBedType).Borders = RtfCellBorders.None;
      RtfCellNode cell3;
      if (((CalculationData) result).TryGetValue<RoadBedType>("RoadBedTypeDescription", out RoadBedType roadBedType))
        cell3 = rtfTableNode.AddCell(2, 1, ReportLabels.RoadBedTypeText(roadBedType));
      else
        cell3 = rtfTableNode.AddCell(2, 1, ReportProperties.sNone);
      cell3.Borders = RtfCellBorders.None;
      // "Q" is the same key printed with 3 decimals in the loading section. Here it uses 2.
      rtfTableNode.AddCell(3, 0, ReportProperties.ResourceTextQ).Borders = RtfCellBorders.None;
      RtfCellNode cell4;
      if (((CalculationData) result).TryGetValue<double>("Q", out double q))
        cell4 = rtfTableNode.AddCell(3, 1, ValueConverter.FloatToStr(q, 2));
      else
        cell4 = rtfTableNode.AddCell(3, 1, ReportProperties.sNone);
      cell4.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(4, 0, ReportProperties.sZone).Borders = RtfCellBorders.None;
      RtfCellNode cell5;
      if (((CalculationData) result).TryGetValue<Zone>("ZoneDescription", out Zone zone))
        cell5 = rtfTableNode.AddCell(4, 1, ReportLabels.ZoneText(zone));
      else
        cell5 = rtfTableNode.AddCell(4, 1, ReportProperties.sNone);
      cell5.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(5, 0, ReportProperties.sLoading).Borders = RtfCellBorders.None;
      RtfCellNode cell6;
      // Only the loading's Name is shown. Its numeric values appear in the loading section.
      if (((CalculationData) result).TryGetValue<Loading>("MainLoading", out Loading loading))
        cell6 = rtfTableNode.AddCell(5, 1, loading.Name);
      else
        cell6 = rtfTableNode.AddCell(5, 1, ReportProperties.sNone);
      cell6.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(6, 0, ReportProperties.sTerraType).Borders = RtfCellBorders.None;
      RtfCellNode cell7;
      if (((CalculationData) result).TryGetValue<TerraType>("TerraDescription", out TerraType terraType))
        cell7 = rtfTableNode.AddCell(6, 1, ReportLabels.TerraTypeText(terraType));
      else
        cell7 = rtfTableNode.AddCell(6, 1, ReportProperties.sNone);
      cell7.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(7, 0, ReportProperties.sTsl).Borders = RtfCellBorders.None;
      RtfCellNode cell8;
      if (((CalculationData) result).TryGetValue<int>("TDN", out int tdn))
        cell8 = rtfTableNode.AddCell(7, 1, tdn.ToString());
      else
        cell8 = rtfTableNode.AddCell(7, 1, ReportProperties.sNone);
      cell8.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(8, 0, ReportProperties.sSafetyLevel).Borders = RtfCellBorders.None;
      RtfCellNode cell9;
      if (((CalculationData) result).TryGetValue<double>("SafetyLevel", out double safetyLevel))
        cell9 = rtfTableNode.AddCell(8, 1, ValueConverter.FloatToStr(safetyLevel, 2));
      else
        cell9 = rtfTableNode.AddCell(8, 1, ReportProperties.sNone);
      cell9.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(9, 0, ReportProperties.sFrezingDepth).Borders = RtfCellBorders.None;
      RtfCellNode cell10;
      if (((CalculationData) result).TryGetValue<double>("HGP", out double frezingDepth))
        cell10 = rtfTableNode.AddCell(9, 1, ValueConverter.FloatToStr(frezingDepth, 2));
      else
        cell10 = rtfTableNode.AddCell(9, 1, ReportProperties.sNone);
      cell10.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(10, 0, ReportProperties.sNp).Borders = RtfCellBorders.None;
      RtfCellNode cell11;
      // This row reads "NPrantich" as a double, while the loading section reads "Npranich" as an
      // int. They are separate keys, each used as spelled.
      if (((CalculationData) result).TryGetValue<double>("NPrantich", out double np))
        cell11 = rtfTableNode.AddCell(10, 1, ValueConverter.FloatToStr(np, 2));
      else
        cell11 = rtfTableNode.AddCell(10, 1, ReportProperties.sNone);
      cell11.Borders = RtfCellBorders.None;
      rtfTableNode.AddCell(11, 0, ReportProperties.sUGVDistance).Borders = RtfCellBorders.None;
      RtfCellNode cell12;
      if (((CalculationData) result).TryGetValue<double>("GVDProxD", out double ugvDistance))
        cell12 = rtfTableNode.AddCell(11, 1, ValueConverter.FloatToStr(ugvDistance, 2));
      else
        cell12 = rtfTableNode.AddCell(11, 1, ReportProperties.sNone);
      cell12.Borders = RtfCellBorders.None;
    }

    /// <summary>
    /// Error-only report, used when the result has errors. It writes a bold heading, a blank line,
    /// then each error message on its own line in the order returned.
    /// </summary>
    private static void PrintCalcErrors(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sErrorReport, RtfTextAlignment.Left, true);
      document.AddLine(string.Empty);
      // If the result yields no messages, only the heading and blank line appear.
      IEnumerable<string> errors = result.GetErrors();
      foreach (string str in errors)
        document.AddLine(str);
    }
  }
}
