/*
 * Turns a CalculationResult into a formatted report, writing headings, text lines and tables into
 * a RoadBed.Report.ReportDocument. WriteResultSection builds a new document, has
 * WriteDocumentSection fill it, and passes it to RtfViewerForm for display. WriteDocumentSection
 * is the only dispatcher: it tests a bitmask of section flags and a chain of Boolean keys in the
 * result, then calls the private writers in a fixed order. Each writer reads only the shared
 * result through keys from ResourceLookup.lty and appends to the shared document, so output order
 * is call order. Values are formatted with ValueConverter.FloatToStr and labels come from
 * ReportProperties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfCellNode = RoadBed.Report.CellNode;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;
using RoadBed.FoundationClasses;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Strength;
using RoadBed.Calculations.Construction;
using RoadBed.Reports;
using ReportSections;
using Labels;
using Localization;
using App.Reports2;

namespace RoadBed.Reporting
{
  /// <summary>
  /// Writes the calculation report for one CalculationResult. It keeps no instance state: every
  /// writer is static and works only on the document and result passed in, so one instance can
  /// serve any number of reports.
  /// </summary>
  internal class CalculationReportWriter : ReportSectionBase
  {
    /// <summary>
    /// Bit flags for the sections argument of WriteDocumentSection and WriteResultSection. Each is
    /// a single bit, so callers combine them with bitwise OR. For example, SectionGeneralData |
    /// SectionFrostCalculation = 0x81 selects those two sections.
    /// </summary>
    public const Int32 SectionGeneralData = 0x1;
    public const Int32 SectionLoadingCalculation = 0x2;
    public const Int32 SectionConstructionCalculation = 0x4;
    public const Int32 SectionDeformCalculation = 0x8;
    public const Int32 SectionRuttingCalculation = 0x10;
    public const Int32 SectionWearCalculation = 0x20;
    public const Int32 SectionFrostCalculation = 0x80;
    public const Int32 SectionDrainageCalculation = 0x100;
    /// <summary>
    /// Sets the low sixteen bits, which covers every flag above, so passing it lets each section
    /// that the result allows be written.
    /// </summary>
    public const Int32 SectionAll = 0xFFFF;

    /// <summary>
    /// Writes the loading section: a centered bold heading, the loading's name and two of its
    /// values, an optional reduction-factor table, then a block of summary lines. The table and
    /// band coefficient appear only when the options lack the NoReductionFactor bit.
    /// </summary>
    private static void WriteLoadingCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sLoadingCalculation, RtfTextAlignment.Center, true);

      // The three lines below read loading.Name, loading.P and loading.Dstatic directly, so this
      // section expects the result to hold a Loading under this key.
      Loading loading = result.GetValue<Loading>(ResourceLookup.lty(617678), null);

      document.AddLine(String.Format(ReportProperties.sLoadingCalculationName, loading.Name));
      document.AddLine(String.Format(ReportProperties.sCalculationP, ValueConverter.FloatToStr(loading.P, 3)));
      document.AddLine(String.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(loading.Dstatic, 3)));

      // When the key is absent, the default enum value (zero) is used. The test below then finds
      // the NoReductionFactor bit unset, so the reduction-factor table is written.
      LoadingOptions options = result.GetValue<LoadingOptions>(ResourceLookup.lty(617696), default(LoadingOptions));

      RtfTableNode table;
      // A bitwise test, so other bits set in options do not affect this choice. Only the
      // NoReductionFactor bit decides whether the table and band coefficient are skipped.
      if ((options & LoadingOptions.NoReductionFactor) != LoadingOptions.NoReductionFactor)
      {
        // The table caption is a format string filled with an integer read from the result. It
        // falls back to 0 when that key is missing.
        document.AddLine(String.Format(ReportProperties.sGost71244LoadingCalculationReductionFactorTable, result.GetValue<Int32>(ResourceLookup.lty(617730), 0)), RtfTextAlignment.Center);
        // Row 0 holds the four column headers, and data rows start at 1.
        table = document.AddTable();
        table.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
        table.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Left);
        table.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
        table.AddCell(0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);
        // Fixed column widths for the four columns. The first column is the widest because it
        // holds the intensity names.
        table.ColumnWidth(0, 240);
        table.ColumnWidth(1, 75);
        table.ColumnWidth(2, 78);
        table.ColumnWidth(3, 78);

        // Two separate lists supply one table row per index. Intensities give the name and the
        // value column, and factors give the coefficient and result columns.
        IList<IntensityValue> intensities = result.GetValue<IList<IntensityValue>>(ResourceLookup.lty(617736), null);
        IList<ReductionFactorValue> factors = result.GetValue<IList<ReductionFactorValue>>(ResourceLookup.lty(617772), null);

        // If either list is missing, the table keeps only its header row, while the band
        // coefficient line below is still written.
        if ((intensities != null) && (factors != null))
        {
          // index walks the lists and row runs one ahead of it, because row 0 is taken by the
          // headers. For example, intensities[0] lands in row 1.
          for (Int32 index = 0, row = 1; index < intensities.Count; index++, row++)
          {
            IntensityValue intensity = intensities[index];
            // factors is read at the same index as intensities, so it must have at least as many
            // entries as intensities. The loop count comes only from intensities.
            ReductionFactorValue factor = factors[index];

            table.AddCell(row, 0, intensity.Name, RtfTextAlignment.Left);
            table.AddCell(row, 1, ValueConverter.FloatToStr(factor.Koeff, 3), RtfTextAlignment.Left);
            table.AddCell(row, 2, ValueConverter.FloatToStr(intensity.Value, 3), RtfTextAlignment.Left);
            table.AddCell(row, 3, ValueConverter.FloatToStr(factor.Result, 3), RtfTextAlignment.Left);
          }
        }

        document.AddLine(String.Empty);
        // Uses the FloatToStr overload without a precision argument, unlike the neighbouring lines
        // that pass 3.
        document.AddLine(String.Format(ReportProperties.sLoadingCalculationBandCoefficient, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(617824), 0.0))));
      }

      // These summary lines are written whether or not the reduction-factor table was shown. A
      // missing key prints as 0 through the default value.
      document.AddLine(String.Format(ReportProperties.sLoadingCalculationQvalue, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(617864), 0.0), 3)));
      // One format string takes two values here: an integer count converted with ToString and a
      // double with precision 3. The line at 86 follows the same pattern.
      document.AddLine(String.Format(ReportProperties.sLoadingCalculationNp, result.GetValue<Int32>(ResourceLookup.lty(617870), 0).ToString(), ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(617876), 0.0), 3)));
      document.AddLine(String.Format(ReportProperties.sLoadingCalculationN0, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(617900), 0.0), 3)));
      document.AddLine(String.Format(ReportProperties.sLoadingCalculationNtsl, result.GetValue<Int32>(ResourceLookup.lty(617924), 0).ToString(), ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(617934), 0.0), 3)));
      document.AddLine(String.Format(ReportProperties.sLoadingCalculationDeformK, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(617962), 0.0), 3)));
      document.AddLine(String.Empty);
    }
    /// <summary>
    /// Writes the absorption part of the drainage output. It writes either a single message or a
    /// set of values with a colored pass/fail line, and always ends with a blank line.
    /// </summary>
    private static void WriteAbsorptionCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sAbsorbtionCalculation, RtfTextAlignment.Left, true);
      document.AddLine(String.Empty);

      String message;
      // When the result holds a message under this key, it replaces all the computed values. The
      // section then shows only that text, which lets a calculation explain why it produced no
      // numbers.
      if (result.TryGetValue<String>(ResourceLookup.lty(617998), out message))
      {
        document.AddLine(message);
      }
      else
      {
        // Formatted with precision 5, higher than most other values in the report.
        document.AddLine(String.Format(ReportProperties.sAbsorbtionCalculationQ,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618048), 0.0), 5)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationPoreFillingFactor,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618076), 0.0), 5)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationHdr,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618140), 0.0), 1)));

        // The status line is right-aligned and bold: green with the done text when the flag is
        // true, red with the failed text when the flag is false or absent.
        if (result.GetValue<Boolean>(ResourceLookup.lty(618172), false))
        {
          document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
        }
        else
        {
          document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
        }
      }

      // This separator is written on both branches, so the following section always starts after a
      // blank line.
      document.AddLine(String.Empty);
    }
    /// <summary>
    /// Writes the construction section as two tables: per-layer parameters with grouped numbering,
    /// then the layer list with heights. When the layer list is missing or empty, only the heading
    /// and a blank line are written.
    /// </summary>
    private static void WriteConstructionCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sConstructionCalculation, RtfTextAlignment.Center, true);
      document.AddLine(String.Empty);

      IList<MaterialParametersLayer> layers = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(618230), null);

      if (layers != null &&
          layers.Count > 0)
      {
        // The parameter table and the construction table below are both built only inside this
        // branch, so neither appears without layers.
        document.AddLine(ReportProperties.sConstructionParams, RtfTextAlignment.Center);

        RtfTableNode paramsTable = document.AddTable();
        paramsTable.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
        paramsTable.AddCell(0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Left);
        paramsTable.AddCell(0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Left);

        Int32 row = 1;
        // captions, parameterKeys and precisions are parallel arrays: entry i gives the caption,
        // the key looked up in each layer, and the FloatToStr precision. To add a parameter,
        // extend all three arrays together.
        String[] captions = new String[] { ReportProperties.sEdeform, ReportProperties.sLambdaDeform, ReportProperties.sFullPrice };
        Int32[] parameterKeys = new Int32[] { 26, 27, 14 };
        Int32[] precisions = new Int32[] { 0x2, 0x2, 0x1 };

        // Counts only layers that produced at least one parameter row, so the "3.n" labels stay
        // consecutive even when some layers have none.
        Int32 group = 0;
        foreach (MaterialParametersLayer layer in layers)
        {
          // Records where this layer's block of rows starts, so the numbering cell can be placed
          // over the block afterwards.
          Int32 firstRow = row;

          Double value;
          for (Int32 index = 0; index < captions.Length; index++)
          {
            // Parameters that a layer does not define are skipped without leaving a row, so blocks
            // can differ in height. row advances only for written rows.
            if (layer.TryGetValue(parameterKeys[index], out value))
            {
              paramsTable.AddCell(row, 1, captions[index], RtfTextAlignment.Left);
              paramsTable.AddCell(row, 2, ValueConverter.FloatToStr(value, precisions[index]), RtfTextAlignment.Left);
              row++;
            }
          }

          // Example: layer A defines keys 26 and 14, so it fills rows 1 and 2, and a cell "3.1"
          // goes at (1,0) over two rows. Layer B defines none, so nothing is added and group stays
          // 1. Layer C defines all three, filling rows 3 to 5 under "3.2".
          if ((row - firstRow) > 0)
          {
            // group is pre-incremented, so the first label is "3.1". The overload takes row -
            // firstRow and 1 as sizes, so one cell in column 0 covers the whole block.
            paramsTable.AddCell(firstRow, 0, row - firstRow, 1, String.Format("3.{0}", ++group), RtfTextAlignment.Left);
          }
        }

        paramsTable.ColumnWidth(0, 50);
        paramsTable.ColumnWidth(1, 250);
        paramsTable.ColumnWidth(2, 100);

        document.AddLine(String.Empty);
        document.AddLine(ReportProperties.sConstructionTable, RtfTextAlignment.Center);

        // A separate table lists the layers top-down with their heights. The protected layer, when
        // present, takes the first data row.
        RtfTableNode constructionTable = document.AddTable();
        constructionTable.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
        constructionTable.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
        constructionTable.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);

        Int32 constructionRow = 1;

        // A missing key or a value of 0 or less omits the protected-layer row, and layer rows then
        // start at row 1.
        Double protectedHeight = result.GetValue<Double>(ResourceLookup.lty(618274), 0.0);
        if (protectedHeight > 0.0)
        {
          constructionTable.AddCell(constructionRow, 0, 1, 1, "--", RtfTextAlignment.Left);
          constructionTable.AddCell(constructionRow, 1, 1, 1, ValueConverter.FloatToStr(protectedHeight, 2), RtfTextAlignment.Left);
          constructionTable.AddCell(constructionRow, 2, 1, 1, ReportProperties.sProtecetedLayer, RtfTextAlignment.Left);
          constructionRow++;
        }

        // Layers are numbered "1.1", "1.2" and so on from their list position, independent of the
        // "3.n" grouping in the parameter table.
        for (Int32 index = 0; index < layers.Count; index++)
        {
          MaterialParametersLayer layer = layers[index];

          constructionTable.AddCell(constructionRow, 0, 1, 1, String.Format("1.{0}", index + 1), RtfTextAlignment.Left);
          constructionTable.AddCell(constructionRow, 1, 1, 1, ValueConverter.FloatToStr(layer.Height, 2), RtfTextAlignment.Left);
          constructionTable.AddCell(constructionRow, 2, 1, 1, layer.Caption, RtfTextAlignment.Left);
          constructionRow++;
        }

        constructionTable.ColumnWidth(0, 50);
        constructionTable.ColumnWidth(1, 50);
        constructionTable.ColumnWidth(2, 200);
      }
    }
    /// <summary>
    /// Writes the deformation section: either a message, or one block per calculation item followed
    /// by summary values and a colored pass/fail line.
    /// </summary>
    private static void WriteDeformCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sDeformCalculation, RtfTextAlignment.Left, true);

      String message;
      // As in the other writers, a message under this key replaces the whole computed part of the
      // section.
      if (result.TryGetValue<String>(ResourceLookup.lty(618328), out message))
      {
        document.AddLine(message);
      }
      else
      {
        document.AddLine(ReportProperties.sDeformCalculationEcomList, RtfTextAlignment.Center);
        // The loading is needed here only for its Dstatic value in the formula line at 229.
        Loading loading = result.GetValue<Loading>(ResourceLookup.lty(618370), null);
        IList<MaterialParametersLayer> layers = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(618388), null);
        // items is iterated without a null check, and each item's Index selects a layer, so this
        // branch expects both lists to be present. It also expects every Index to be within the
        // layers list.
        IList<DeformCalculationItem> items = result.GetValue<IList<DeformCalculationItem>>(ResourceLookup.lty(618418), null);

        for (Int32 index = 0; index < items.Count; index++)
        {
          DeformCalculationItem item = items[index];

          // item.Number is the displayed layer number, while item.Index is the position in layers
          // used to fetch the caption. The two are separate fields of the item.
          document.AddLine(String.Format(ReportProperties.sDeformCalculationLayerName, item.Number, layers[item.Index].Caption));
          // When E0 has a value, the item gets two lines: the E1/E0 ratio inputs with N, and the
          // full formula filled with E0, N, H, the loading's Dstatic and the resulting Ecom.
          // Otherwise only the Ecom value is printed.
          if (item.E0.HasValue)
          {
            document.AddLine(String.Format(ReportProperties.sDeformCalculationLayerN, ValueConverter.FloatToStr(item.E1, 3), ValueConverter.FloatToStr(item.E0, 3), ValueConverter.FloatToStr(item.N, 3)));
            document.AddLine(String.Format(ReportProperties.sDeformCalculationLayerEcomFormula, ValueConverter.FloatToStr(item.E0, 3), ValueConverter.FloatToStr(item.N, 3), ValueConverter.FloatToStr(item.H, 3), ValueConverter.FloatToStr(loading.Dstatic, 3), ValueConverter.FloatToStr(item.Ecom, 3)));
          }
          else
          {
            document.AddLine(String.Format(ReportProperties.sDeformCalculationLayerEcom, ValueConverter.FloatToStr(item.Ecom, 3)));
          }
        }

        document.AddLine(String.Empty);
        // Section totals follow the per-layer list. Missing keys print as 0 through the default
        // value.
        document.AddLine(String.Format(ReportProperties.sDeformCalculationEcom, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618446), 0.0), 3)));
        document.AddLine(String.Format(ReportProperties.sDeformCalculationEmin, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618472), 0.0), 3)));
        document.AddLine(String.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618496), 0.0), 3)));
        document.AddLine(String.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618520), 0.0), 3)));
        document.AddLine(String.Format(ReportProperties.sCalculationKzap, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618548), 0.0), 3)));

        // A green done line when the flag is true, and a red failed line when it is false or
        // absent.
        if (result.GetValue<Boolean>(ResourceLookup.lty(618574), false))
        {
          document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
        }
        else
        {
          document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
        }
      }

      document.AddLine(String.Empty);
    }
    /// <summary>
    /// Writes the rutting section: coefficients, a table of yearly values with one year
    /// highlighted, the final values, and a red failed line only when the check did not pass.
    /// </summary>
    private static void WriteRuttingCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sRuttingCalculation, RtfTextAlignment.Left, true);

      String message;
      // Unlike the deformation writer, the message branch adds its own blank line, because the end
      // of this method adds none.
      if (result.TryGetValue<String>(ResourceLookup.lty(618624), out message))
      {
        document.AddLine(message);
        document.AddLine(String.Empty);
      }
      else
      {
        // The loading value itself is not printed. It only gates the whole computed part, so a
        // result without it yields just the heading.
        Loading loading = result.GetValue<Loading>(ResourceLookup.lty(618668), null);

        if (loading != null)
        {
          document.AddLine(String.Format(ReportProperties.sDeformCalculationA, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618686), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sDeformCalculationB, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618706), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sDeformCalculationKi, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618726), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sDeformCalculationKsh, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618748), 0.0), 3)));
          document.AddLine(String.Empty);
          document.AddLine(String.Format(ReportProperties.sRutingCalculationEcom, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618772), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sRutingCalculationS, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618800), 0.0), 3)));
          document.AddLine(String.Empty);

          // The year whose row is highlighted in the table. The default of 0 highlights nothing
          // unless an item has T equal to 0.
          Int32 resultYear = result.GetValue<Int32>(ResourceLookup.lty(618822), 0);

          document.AddLine(ReportProperties.sRuttingCalculationItemTable, RtfTextAlignment.Center);

          // Three columns: year, Hn and the computed value. Row 0 holds the headers.
          RtfTableNode table = document.AddTable();
          table.AddCell(0, 0, ReportProperties.sRuttingCalculationItemTableYear, RtfTextAlignment.Left);
          table.AddCell(0, 1, ReportProperties.sRuttingCalculationItemTableHn, RtfTextAlignment.Left);
          table.AddCell(0, 2, ReportProperties.sRuttingCalculationItemTableHk, RtfTextAlignment.Left);
          table.ColumnWidth(0, 50);
          table.ColumnWidth(1, 100);
          table.ColumnWidth(2, 100);

          IList<RuttingCalculationItem> items = result.GetValue<IList<RuttingCalculationItem>>(ResourceLookup.lty(618844), null);

          if (items != null)
          {
            // Table rows are index + 1, so items keep their list order below the header row.
            for (Int32 index = 0; index < items.Count; index++)
            {
              RuttingCalculationItem item = items[index];

              // The matching year's three cells use the overload with explicit 1x1 sizes and a
              // Lime color. Every other row uses the plain overload, so exactly the rows whose T
              // equals resultYear stand out.
              if (item.T == resultYear)
              {
                table.AddCell(index + 1, 0, 1, 1, item.T.ToString(), RtfTextAlignment.Left, Color.Lime);
                table.AddCell(index + 1, 1, 1, 1, ValueConverter.FloatToStr(item.Hn, 2), RtfTextAlignment.Left, Color.Lime);
                table.AddCell(index + 1, 2, 1, 1, ValueConverter.FloatToStr(item.Value, 2), RtfTextAlignment.Left, Color.Lime);
              }
              else
              {
                table.AddCell(index + 1, 0, item.T.ToString(), RtfTextAlignment.Left);
                table.AddCell(index + 1, 1, ValueConverter.FloatToStr(item.Hn, 2), RtfTextAlignment.Left);
                table.AddCell(index + 1, 2, ValueConverter.FloatToStr(item.Value, 2), RtfTextAlignment.Left);
              }
            }
          }

          document.AddLine(String.Empty);
          // Final values after the table. The line at 319 prints an integer read from the result,
          // defaulting to 0.
          document.AddLine(String.Format(ReportProperties.sRutingCalculationHtr, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618874), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sRutingCalculationHk, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(618900), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sRutingCalculationT, result.GetValue<Int32>(ResourceLookup.lty(618924), 0).ToString()));
          document.AddLine(String.Empty);

          // Only failure is marked: a passing result, or a present true flag, adds no status line
          // here.
          if (!result.GetValue<Boolean>(ResourceLookup.lty(618946), false))
          {
            document.AddLine(String.Empty);
            document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right,
                              Color.Red, true);
          }
        }
      }
    }
    /// <summary>
    /// Writes the wear section. It mirrors the rutting layout: coefficients, a table of yearly
    /// values, then the average wear, and it adds a construction table that includes an extra wear
    /// layer.
    /// </summary>
    private static void WriteWearCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sWearCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(618998), out message))
      {
        document.AddLine(message);
        document.AddLine(String.Empty);
      }
      else
      {
        // As in the rutting writer, the loading only gates the computed part and is not printed.
        Loading loading = result.GetValue<Loading>(ResourceLookup.lty(619036), null);

        if (loading != null)
        {
          document.AddLine(String.Format(ReportProperties.sDeformCalculationA, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619054), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sDeformCalculationB, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619074), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sDeformCalculationKi, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619094), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sDeformCalculationKsh, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619116), 0.0), 3)));
          document.AddLine(String.Format(ReportProperties.sWearCalculationKnr, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619140), 0.0), 3)));
          document.AddLine(String.Empty);

          document.AddLine(ReportProperties.sWearCalculationItemTable, RtfTextAlignment.Center);

          RtfTableNode table = document.AddTable();
          table.AddCell(0, 0, ReportProperties.sRuttingCalculationItemTableYear, RtfTextAlignment.Left);
          table.AddCell(0, 1, ReportProperties.sRuttingCalculationItemTableHsr, RtfTextAlignment.Left);
          table.ColumnWidth(0, 50);
          table.ColumnWidth(1, 100);

          // Reuses RuttingCalculationItem but shows only T and Value, in two columns.
          IList<RuttingCalculationItem> items = result.GetValue<IList<RuttingCalculationItem>>(ResourceLookup.lty(619160), null);

          if (items != null)
          {
            for (Int32 index = 0; index < items.Count; index++)
            {
              RuttingCalculationItem item = items[index];

              table.AddCell(index + 1, 0, item.T.ToString(), RtfTextAlignment.Left);
              table.AddCell(index + 1, 1, ValueConverter.FloatToStr(item.Value, 2), RtfTextAlignment.Left);
            }
          }

          document.AddLine(String.Empty);

          // Read once because it is used twice: in the summary line below and, scaled, as the
          // height of the additional layer in the construction table.
          Double averageWear = result.GetValue<Double>(ResourceLookup.lty(619184), 0.0);

          // The format string takes an integer, passed without ToString, and the average wear at
          // precision 3.
          document.AddLine(String.Format(ReportProperties.sWearCalculationHsr, result.GetValue<Int32>(ResourceLookup.lty(619202), 0), ValueConverter.FloatToStr(averageWear, 3)));
          document.AddLine(String.Empty);

          IList<MaterialParametersLayer> layers = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(619226), null);

          // The construction table is optional. Without layers the section goes straight to the
          // failure check.
          if (layers != null &&
              layers.Count > 0)
          {
            document.AddLine(ReportProperties.sWearConstructionTable, RtfTextAlignment.Center);

            RtfTableNode constructionTable = document.AddTable();
            constructionTable.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
            constructionTable.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
            constructionTable.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);

            Int32 row = 1;

            // The protected-layer row comes first when its height is above 0, exactly as in
            // WriteConstructionCalculation.
            Double protectedHeight = result.GetValue<Double>(ResourceLookup.lty(619256), 0.0);
            if (protectedHeight > 0.0)
            {
              constructionTable.AddCell(row, 0, 1, 1, "--", RtfTextAlignment.Left);
              constructionTable.AddCell(row, 1, 1, 1, ValueConverter.FloatToStr(protectedHeight, 2), RtfTextAlignment.Left);
              constructionTable.AddCell(row, 2, 1, 1, ReportProperties.sProtecetedLayer, RtfTextAlignment.Left);
              row++;
            }

            // The additional layer always gets a row, placed before the regular layers, with
            // height averageWear * 0.1. For example, an average of 12.0 gives 1.2, formatted with
            // precision 2.
            constructionTable.AddCell(row, 0, 1, 1, "--", RtfTextAlignment.Left);
            constructionTable.AddCell(row, 1, 1, 1, ValueConverter.FloatToStr(averageWear * 0.1, 2), RtfTextAlignment.Left);
            constructionTable.AddCell(row, 2, 1, 1, ReportProperties.sWearAdditionalLayer, RtfTextAlignment.Left);
            row++;

            // Regular layers follow, numbered "1.n" from their list position, so their numbers do
            // not count the "--" rows above.
            for (Int32 index = 0; index < layers.Count; index++)
            {
              MaterialParametersLayer layer = layers[index];

              constructionTable.AddCell(row, 0, 1, 1, String.Format("1.{0}", index + 1), RtfTextAlignment.Left);
              constructionTable.AddCell(row, 1, 1, 1, ValueConverter.FloatToStr(layer.Height, 2), RtfTextAlignment.Left);
              constructionTable.AddCell(row, 2, 1, 1, layer.Caption, RtfTextAlignment.Left);
              row++;
            }

            constructionTable.ColumnWidth(0, 50);
            constructionTable.ColumnWidth(1, 50);
            constructionTable.ColumnWidth(2, 200);
          }

          // As in the rutting section, only a failed or absent flag writes a status line, preceded
          // by a blank line.
          if (!result.GetValue<Boolean>(ResourceLookup.lty(619316), false))
          {
            document.AddLine(String.Empty);
            document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right,
                              Color.Red, true);
          }
        }
      }
    }
    /// <summary>
    /// Writes the drainage section: either a message or a list of factors and flows with a colored
    /// pass/fail line. It adds two blank lines after the computed branch and one after the message.
    /// </summary>
    private static void WriteDrainageCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(619368), out message))
      {
        document.AddLine(message);
      }
      else
      {
        document.AddLine(String.Format(ReportProperties.sDrainageCalculationQ, ValueConverter.FloatToStr(
                          result.GetValue<Double>(ResourceLookup.lty(619414), 0.0), 2)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationPikeFactor,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619438), 0.0), 2)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619482), 0.0), 2)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationReducingFlowFactor,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619560), 0.0), 3)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619622), 0.0), 2)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationQr,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619694), 0.0), 5)));

        // The stored value is multiplied by 100 before formatting. For example, 0.35 is shown as
        // 35.0 at precision 1. The other drainage values are printed as stored.
        document.AddLine(String.Format(ReportProperties.sDrainageCalculationHnas,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619732), 0.0) * 100.0, 1)));

        document.AddLine(String.Format(ReportProperties.sDrainageCalculationHdr,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619762), 0.0), 1)));

        // A green done line when the flag is true, and a red failed line when it is false or
        // absent. These use the drainage-specific texts, which are shared with the absorption
        // writer.
        if (result.GetValue<Boolean>(ResourceLookup.lty(619790), false))
        {
          document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right,
                            Color.Green, true);
        }
        else
        {
          document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right,
                            Color.Red, true);
        }

        // This blank line belongs only to the computed branch. The one below is written on both
        // branches.
        document.AddLine(String.Empty);
      }

      document.AddLine(String.Empty);
    }
    /// <summary>
    /// Writes the frost section: either a message or three blocks of values. Each block after the
    /// first starts with a bold sub-heading, and the section ends with a colored pass/fail line.
    /// </summary>
    private static void WriteFrostCalculation(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sFrostCalculation, RtfTextAlignment.Left, true);

      String message;
      if (result.TryGetValue<String>(ResourceLookup.lty(619844), out message))
      {
        document.AddLine(message);
      }
      else
      {
        // An integer value converted with ToString, while the values that follow are doubles at
        // precision 1 or 2.
        document.AddLine(String.Format(ReportProperties.sFrostCalculationNpuch, result.GetValue<Int32>(ResourceLookup.lty(619884), 0).ToString()));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationAdmittedLength,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619910), 0.0), 1)));
        document.AddLine(String.Empty);
        // Bold left-aligned sub-heading with blank lines around it. It separates the first group
        // of frost values from this one, and the same layout repeats at 509.
        document.AddLine(ReportProperties.sFrostCalculationGostP71244, RtfTextAlignment.Left, true);
        document.AddLine(String.Empty);
        document.AddLine(String.Format(ReportProperties.sFrostCalculationFSH, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619956), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationZdop, ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(619978), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sFrostWearTotalHeight,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620002), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationZst,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620038), 0.0), 2)));
        document.AddLine(String.Empty);
        document.AddLine(ReportProperties.sFrostCalculationGostP71404, RtfTextAlignment.Left, true);
        document.AddLine(String.Empty);
        document.AddLine(String.Format(ReportProperties.sFrostCalculationUGVFactor,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620060), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationCompactionFactor,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620096), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationGranulometricCompositionFactor,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620146), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationWeightFactor,
                        ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620226), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sGost71244FrostCalculationEstimatedWetnessFactor,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620268), 0.0), 2)));

        document.AddLine(String.Format(ReportProperties.sFrostCalculationKFactor,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620332), 0.0), 2)));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationLpuch,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620364), 0.0), 1)));
        // The required and the actual construction heights are printed next to each other just
        // before the status line.
        document.AddLine(String.Format(ReportProperties.sFrostCalculationRequiredConstructionHeight,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620390), 0.0), 1)));
        document.AddLine(String.Format(ReportProperties.sFrostCalculationRealConstructionHeight,
                                          ValueConverter.FloatToStr(result.GetValue<Double>(ResourceLookup.lty(620462), 0.0), 1)));

        // A green done line when the flag is true, and a red failed line when it is false or
        // absent.
        if (result.GetValue<Boolean>(ResourceLookup.lty(620490), false))
        {
          document.AddLine(ReportProperties.sFrostCalculationDone, RtfTextAlignment.Right,
                            Color.Green, true);
        }
        else
        {
          document.AddLine(ReportProperties.sFrostCalculationFailed, RtfTextAlignment.Right,
                            Color.Red, true);
        }
      }

      document.AddLine(String.Empty);
    }
    /// <summary>
    /// Writes the report header and the general-data table. There are two centered lines, an
    /// optional title, then a borderless two-column table of eleven rows. Each row has a label on
    /// the left and on the right either the value found in the result or the sNone text.
    /// </summary>
    private static void WriteGeneralData(RtfDocument document, CalculationResult result)
    {
      // Both header lines fall back to empty strings, so a missing key still writes a centered
      // blank line.
      document.AddLine(result.GetValue<String>(ResourceLookup.lty(620538), String.Empty), RtfTextAlignment.Center);
      document.AddLine(result.GetValue<String>(ResourceLookup.lty(620564), String.Empty), RtfTextAlignment.Center);
      document.AddLine(String.Empty);

      String title;
      // The title line and its following blank line are written only when the key exists.
      if (result.TryGetValue<String>(ResourceLookup.lty(620590), out title))
      {
        document.AddLine(String.Format(ReportProperties.sTitle, title));
        document.AddLine(String.Empty);
      }

      document.AddLine(ReportProperties.sGeneralData, RtfTextAlignment.Center, true);
      document.AddLine(String.Empty);

      // Column 0 holds labels and column 1 holds values. The widths are set before any cell is
      // added.
      RtfTableNode table = document.AddTable();
      table.ColumnWidth(0, 300);
      table.ColumnWidth(1, 171);

      // AddCell returns the new cell, and cell is reassigned after each call. This lets the
      // borders be removed from both the label cell and whichever value cell the branch created.
      RtfCellNode cell = table.AddCell(0, 0, ReportProperties.sCategory);
      cell.Borders = RtfCellBorders.None;
      Category category;
      // Enum values go through ReportLabels helpers to get display text. A missing key shows sNone
      // instead.
      if (result.TryGetValue<Category>(ResourceLookup.lty(620622), out category))
      {
        cell = table.AddCell(0, 1, ReportLabels.CategoryText(category));
      }
      else
      {
        cell = table.AddCell(0, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(1, 0, ReportProperties.sStripsNumber);
      cell.Borders = RtfCellBorders.None;
      Strips strips;
      if (result.TryGetValue<Strips>(ResourceLookup.lty(620642), out strips))
      {
        cell = table.AddCell(1, 1, ReportLabels.StripsText(strips));
      }
      else
      {
        cell = table.AddCell(1, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(2, 0, ReportProperties.sRoadBedType);
      cell.Borders = RtfCellBorders.None;
      RoadBedType roadBedType;
      if (result.TryGetValue<RoadBedType>(ResourceLookup.lty(620658), out roadBedType))
      {
        cell = table.AddCell(2, 1, ReportLabels.RoadBedTypeText(roadBedType));
      }
      else
      {
        cell = table.AddCell(2, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(3, 0, ReportProperties.ResourceTextQ);
      cell.Borders = RtfCellBorders.None;
      // value is shared by the rows at 3, 8, 9 and 10. Each TryGetValue overwrites it before use,
      // so no row shows another row's number.
      Double value;
      if (result.TryGetValue<Double>(ResourceLookup.lty(620686), out value))
      {
        cell = table.AddCell(3, 1, ValueConverter.FloatToStr(value, 2));
      }
      else
      {
        cell = table.AddCell(3, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(4, 0, ReportProperties.sZone);
      cell.Borders = RtfCellBorders.None;
      Zone zone;
      if (result.TryGetValue<Zone>(ResourceLookup.lty(620692), out zone))
      {
        cell = table.AddCell(4, 1, ReportLabels.ZoneText(zone));
      }
      else
      {
        cell = table.AddCell(4, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(5, 0, ReportProperties.sLoading);
      cell.Borders = RtfCellBorders.None;
      Loading loading;
      // Only the loading's name is shown. The other loading data appears in the loading section.
      if (result.TryGetValue<Loading>(ResourceLookup.lty(620704), out loading))
      {
        cell = table.AddCell(5, 1, loading.Name);
      }
      else
      {
        cell = table.AddCell(5, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(6, 0, ReportProperties.sTerraTypeGost71244);
      cell.Borders = RtfCellBorders.None;
      TerraType terraType;
      if (result.TryGetValue<TerraType>(ResourceLookup.lty(620722), out terraType))
      {
        cell = table.AddCell(6, 1, ReportLabels.TerraTypeText(terraType));
      }
      else
      {
        cell = table.AddCell(6, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(7, 0, ReportProperties.sTslGostP71404_2024);
      cell.Borders = RtfCellBorders.None;
      Int32 tsl;
      // An integer shown with ToString, without precision formatting.
      if (result.TryGetValue<Int32>(ResourceLookup.lty(620746), out tsl))
      {
        cell = table.AddCell(7, 1, tsl.ToString());
      }
      else
      {
        cell = table.AddCell(7, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(8, 0, ReportProperties.sSafetyLevel);
      cell.Borders = RtfCellBorders.None;
      if (result.TryGetValue<Double>(ResourceLookup.lty(620756), out value))
      {
        cell = table.AddCell(8, 1, ValueConverter.FloatToStr(value, 2));
      }
      else
      {
        cell = table.AddCell(8, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(9, 0, ReportProperties.sFrezingDepth);
      cell.Borders = RtfCellBorders.None;
      if (result.TryGetValue<Double>(ResourceLookup.lty(620786), out value))
      {
        cell = table.AddCell(9, 1, ValueConverter.FloatToStr(value, 2));
      }
      else
      {
        cell = table.AddCell(9, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
      cell.Borders = RtfCellBorders.None;


      cell = table.AddCell(10, 0, ReportProperties.sUGVDistance);
      cell.Borders = RtfCellBorders.None;
      if (result.TryGetValue<Double>(ResourceLookup.lty(620818), out value))
      {
        cell = table.AddCell(10, 1, ValueConverter.FloatToStr(value, 2));
      }
      else
      {
        cell = table.AddCell(10, 1, ReportProperties.sNone);
      }
      cell.Borders = RtfCellBorders.None;
    }
    /// <summary>
    /// Writes an error heading, a blank line, then each error from the result on its own line in
    /// enumeration order. An empty sequence leaves only the heading.
    /// </summary>
    private static void WriteErrors(RtfDocument document, CalculationResult result)
    {
      document.AddLine(ReportProperties.sErrorReport, RtfTextAlignment.Left, true);
      document.AddLine(String.Empty);

      IEnumerable<String> errors = result.GetErrors();

      foreach (String error in errors)
      {
        document.AddLine(error);
      }
    }

    /// <summary>
    /// Dispatches to the writers. Errors take precedence and end the report. After that, three
    /// Boolean keys act as successive gates: a false or missing gate stops all later sections.
    /// Within each stage, a section is written only when its bit is set in sections and, for most
    /// sections, when its key exists in the result.
    /// </summary>
    public override void WriteDocumentSection(RtfDocument document, CalculationResult result, Int32 sections)
    {
      // When the result has errors, only the error list is written. No section flag can add
      // anything else.
      if (result.HasErrors)
      {
        WriteErrors(document, result);
        return;
      }

      // The first gate. If it is false or missing, the document receives nothing at all.
      if (!result.GetValue<Boolean>(ResourceLookup.lty(620846), false))
      {
        return;
      }

      // The flag test needs the exact bit. For example, sections = 0x81 writes general data here,
      // skips loading and construction, and may write frost later.
      if ((sections & SectionGeneralData) == SectionGeneralData)
      {
        WriteGeneralData(document, result);
      }

      // Gates are checked even when the section before them was not selected. A false value here
      // stops every later section, whatever sections contains.
      if (!result.GetValue<Boolean>(ResourceLookup.lty(620898), false))
      {
        return;
      }

      if ((sections & SectionLoadingCalculation) == SectionLoadingCalculation)
      {
        WriteLoadingCalculation(document, result);
      }

      // The last gate. Past this point, each section depends only on its bit and its own key.
      if (!result.GetValue<Boolean>(ResourceLookup.lty(620950), false))
      {
        return;
      }

      if ((sections & SectionConstructionCalculation) == SectionConstructionCalculation)
      {
        WriteConstructionCalculation(document, result);
      }

      // flag receives the stored value, but only the key's presence is used. A stored false still
      // lets the section be written.
      Boolean flag;
      if ((sections & SectionDeformCalculation) == SectionDeformCalculation &&
          result.TryGetValue<Boolean>(ResourceLookup.lty(621012), out flag))
      {
        WriteDeformCalculation(document, result);
      }

      if ((sections & SectionFrostCalculation) == SectionFrostCalculation &&
          result.TryGetValue<Boolean>(ResourceLookup.lty(621062), out flag))
      {
        WriteFrostCalculation(document, result);
      }

      String message;
      // Drainage output has three outcomes. A message key writes just the heading and message.
      // Otherwise the absorption part and the drainage part are each written when their own key is
      // present, so either, both or neither can appear.
      if ((sections & SectionDrainageCalculation) == SectionDrainageCalculation)
      {
        if (result.TryGetValue<String>(ResourceLookup.lty(621110), out message))
        {
          // This message path writes the drainage heading itself, because WriteDrainageCalculation
          // is not called on this path.
          document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);
          document.AddLine(message);
        }
        else
        {
          if (result.TryGetValue<Boolean>(ResourceLookup.lty(621160), out flag))
          {
            WriteAbsorptionCalculation(document, result);
          }

          if (result.TryGetValue<Boolean>(ResourceLookup.lty(621218), out flag))
          {
            WriteDrainageCalculation(document, result);
          }
        }
      }

      // Wear is written before rutting, although rutting has the lower flag value.
      if ((sections & SectionWearCalculation) == SectionWearCalculation &&
          result.TryGetValue<Boolean>(ResourceLookup.lty(621272), out flag))
      {
        WriteWearCalculation(document, result);
      }

      if ((sections & SectionRuttingCalculation) == SectionRuttingCalculation &&
          result.TryGetValue<Boolean>(ResourceLookup.lty(621318), out flag))
      {
        WriteRuttingCalculation(document, result);
      }
    }
    /// <summary>
    /// Creates a fresh document for each call, fills it with the selected sections, and hands it to
    /// RtfViewerForm.ShowDocument. The document is not returned, so callers that need the content
    /// should call WriteDocumentSection with their own document.
    /// </summary>
    public override void WriteResultSection(CalculationResult result, Int32 sections)
    {
      RtfDocument document = new RtfDocument();
      WriteDocumentSection(document, result, sections);
      RtfViewerForm.ShowDocument(document);
    }
  }
}
