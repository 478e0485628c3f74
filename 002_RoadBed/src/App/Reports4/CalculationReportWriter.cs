/*
 * Builds a calculation report as a rich-text report document from a CalculationResult, one section
 * at a time. WriteDocumentSection is the entry point. If the result carries errors, it lists them.
 * Otherwise it checks nested flags in the result against the calcType bit mask and calls the
 * general-data, loading, construction, traffic and reinforcement writers in that order. Each
 * writer reads its values from the result by keys returned from ResourceLookup.lty, then appends
 * lines and tables, using placeholders or zero defaults when a key is missing. WriteResultSection
 * fills a new document this way and passes it to RtfViewerForm for display.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfTableNode = RoadBed.Report.TableNode;
using RtfCellNode = RoadBed.Report.CellNode;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Reniforcment;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using RoadBed.Reports;
using ReportSections;
using App.Reports2;
using Labels;
using Bootstrap;
using ResourceLookup = Localization.ResourceLookup;
using Region = RoadBed.Calculations.Reniforcment.Region;

namespace App.Reports4
{
	/// <summary>
	/// Report section writer whose private static writers share no state except the document they
	/// append to, so the report's order is exactly the order of the calls in WriteDocumentSection.
	/// </summary>
	internal class CalculationReportWriter : ReportSectionBase
    {
        /// <summary>
        /// 0xFFFF sets all sixteen low bits, so passing it as calcType includes every section bit
        /// defined below.
        /// </summary>
        public const int AllSections = 0xFFFF;
        /// <summary>
        /// Single-bit flags that are combined into calcType. For example, RegionSection |
        /// ConstructionSection = 1 | 4 = 5, which selects the general-data and construction writers
        /// but not the loading writer.
        /// </summary>
        public const int RegionSection = (1 << 0);
        public const int LoadingSection = (1 << 1);
        public const int ConstructionSection = (1 << 2);
        public const int TrafficSection = (1 << 3);
        public const int ReinforcementSection = (1 << 4);

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationReportWriter()
        {
            TypeInitializer.Trigger();
        }

		#region Printing

        /// <summary>
        /// Writes the general-data block: a centered heading, an optional region/province line, an
        /// optional road title, then a borderless two-column table of labels and values. The whole
        /// block is written only when ResourceLookup.ltx(4580) returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateReport(RtfDocument document, CalculationResult result)
        {
            Region region;

            //Общие -----
            if (ResourceLookup.ltx(4580))
            {
                // GetValue falls back to string.Empty, so a missing key still produces a centered
                // (empty) line rather than skipping it.
                document.AddLine(result.GetValue(ResourceLookup.lty(743902), string.Empty), RtfTextAlignment.Center, true);

                //Регион и область
                Province province;
                // The line is written only when both the province and the region keys are present.
                // Because of the short-circuit, region is not looked up at all if province is
                // missing.
                if (result.TryGetValue(ResourceLookup.lty(743928), out province) &&
                    result.TryGetValue(ResourceLookup.lty(743948), out region))
                {
                    document.AddLine(string.Format(ReportProperties.sRegionAndProvince, ReportLabels.RegionText(region), ReportLabels.ProvinceText(province)), RtfTextAlignment.Center, true);
                }
                // This blank line is written whether or not the region line was.
                document.AddLine(string.Empty);

                //Название дороги
                string title;
                // The title and its trailing blank line are both optional together, so a missing
                // title leaves no gap.
                if (result.TryGetValue(ResourceLookup.lty(743968), out title))
                {
                    document.AddLine(string.Format(ReportProperties.sTitle, title));
                    document.AddLine(string.Empty);
                }
                document.AddLine(ReportProperties.sGeneralData, RtfTextAlignment.Center, true);
                document.AddLine(string.Empty);
                // Label/value grid: column 0 holds the label, column 1 the value. Each row below
                // follows the same pattern.
                RtfTableNode table = document.AddTable();
                table.ColumnWidth(0, 300);
                table.ColumnWidth(1, 171);

                Category category;
                // Each row adds the label cell, clears its borders, then adds either the formatted
                // value or ReportProperties.sNone when the key is absent. The value cell is
                // reassigned to cell, which is why Borders is cleared a second time after the
                // if/else.
                RtfCellNode cell = table.AddCell(0, 0, ReportProperties.sCategory);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744000), out category))
                {
                    cell = table.AddCell(0, 1, ReportLabels.CategoryText(category));

                }
                else
                {
                    cell = table.AddCell(0, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                RoadBedType rbt;
                cell = table.AddCell(1, 0, ReportProperties.sRoadBedType);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744020), out rbt))
                {                   
                    cell = table.AddCell(1, 1, ReportLabels.RoadBedTypeText(rbt));
                }
                else
                {
                    cell = table.AddCell(1, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                Zone zone;
                cell = table.AddCell(2, 0, ReportProperties.sZone);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744048), out zone))
                {
                    cell = table.AddCell(2, 1, ReportLabels.ZoneText(zone));
                }
                else
                {
                    cell = table.AddCell(2, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                // sl is reused for the three double rows (3, 4 and 6). A failed TryGetValue always
                // takes the sNone branch, so a previous row's value can never leak into the next.
                double sl;
                cell = table.AddCell(3, 0, ReportProperties.sSafetyLevel);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744060), out sl))
                {
                    cell = table.AddCell(3, 1, ValueConverter.FloatToStr(sl, 2));
                }
                else
                {
                    cell = table.AddCell(3, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                // Same pattern as the safety-level row, with precision argument 2 for the stored
                // double.
                cell = table.AddCell(4, 0, ReportProperties.sNp);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744090), out sl))
                {
                    cell = table.AddCell(4, 1, ValueConverter.FloatToStr(sl, 2));
                }
                else
                {
                    cell = table.AddCell(4, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                Strips strips;
                cell = table.AddCell(5, 0, ReportProperties.sStrips);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744114), out strips))
                {
                    cell = table.AddCell(5, 1, ReportLabels.StripsText(strips));

                }
                else
                {
                    cell = table.AddCell(5, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                cell = table.AddCell(6, 0, ReportProperties.ResourceTextQ);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744130), out sl))
                {
                    cell = table.AddCell(6, 1, ValueConverter.FloatToStr(sl, 2));
                }
                else
                {
                    cell = table.AddCell(6, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                Loading loading;
                cell = table.AddCell(7, 0, ReportProperties.sLoading);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744136), out loading))
                {
                    // The Loading object is shown by its Name only; its numeric fields are printed
                    // in the loading section.
                    cell = table.AddCell(7, 1, loading.Name);
                }
                else
                {
                    cell = table.AddCell(7, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                // iv is reused for the two integer rows 8 and 9, which are printed with plain
                // ToString and no precision argument.
                int iv;
                cell = table.AddCell(8, 0, ReportProperties.sTview);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744154), out iv))
                {
                    cell = table.AddCell(8, 1, iv.ToString());
                }
                else
                {
                    cell = table.AddCell(8, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

                cell = table.AddCell(9, 0, ReportProperties.sTsl);
                cell.Borders = RtfCellBorders.None;
                if (result.TryGetValue(ResourceLookup.lty(744160), out iv))
                {
                    cell = table.AddCell(9, 1, iv.ToString());
                }
                else
                {
                    cell = table.AddCell(9, 1, ReportProperties.sNone);
                }
                cell.Borders = RtfCellBorders.None;

            } //Общие ----
        }

        /// <summary>
        /// Writes the loading-calculation section: load parameters, an optional reduction-factor
        /// table, and the closing summary lines. It runs only when ResourceLookup.ltx(4584) returns
        /// true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateReportC1(RtfDocument document, CalculationResult result)
        {
            if (!ResourceLookup.ltx(4584))
            {
                return;
            }
            document.AddLine(ReportProperties.sLoadingCalculation, RtfTextAlignment.Center, true);

            // Load params
            Loading loading = result.GetValue(ResourceLookup.lty(744170), (Loading)null);
            // Name, P (precision argument 3) and Ddynamic (precision argument 2) come from the
            // Loading stored under the key read just above.
            document.AddLine(string.Format(ReportProperties.sLoadingCalculationName, loading.Name));
            document.AddLine(string.Format(ReportProperties.sCalculationP, ValueConverter.FloatToStr(loading.P, 3)));
            document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(loading.Ddynamic, 2)));

            LoadingOptions options = result.GetValue(ResourceLookup.lty(744188), LoadingOptions.Empty);
            // The reduction-factor block appears only when the IsNotC2 bits are not all set. For
            // example, options of LoadingOptions.Empty (the default for a missing key) produces
            // the table.
            if ((options & LoadingOptions.IsNotC2 ) != LoadingOptions.IsNotC2)
            {
                // Reduction factor table
                document.AddLine(ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Center);
                RtfTableNode table = document.AddTable();
                table.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
                table.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Left);
                table.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
                table.AddCell(0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);
                table.ColumnWidth(0, 240);
                table.ColumnWidth(1, 75);
                table.ColumnWidth(2, 78);
                table.ColumnWidth(3, 78);
                // The header row is written even if either list is missing; only the data rows
                // depend on both lists being present.
                IList<IntensityValue> vs = result.GetValue<IList<IntensityValue>>(ResourceLookup.lty(744222), null);
                IList<ReductionFactorValue> vss = result.GetValue<IList<ReductionFactorValue>>(ResourceLookup.lty(744258), null);
                if (vs != null && vss != null)
                {
                    // i is the table row (row 0 is the header), and j is the list index. Entries
                    // of the two lists are paired by position.
                    int i = 1, j = 0;
                    while (j < vs.Count)
                    {
                        IntensityValue item = vs[j];
                        ReductionFactorValue itemss = vss[j];
                        // Column order: intensity name, reduction coefficient (Koeff), intensity
                        // value, then the reduced result. The three numbers use precision argument
                        // 3.
                        table.AddCell(i, 0, item.Name, RtfTextAlignment.Left);
                        table.AddCell(i, 1, ValueConverter.FloatToStr(itemss.Koeff, 3), RtfTextAlignment.Left);
                        table.AddCell(i, 2, ValueConverter.FloatToStr(item.Value, 3), RtfTextAlignment.Left);
                        table.AddCell(i, 3, ValueConverter.FloatToStr(itemss.Result, 3), RtfTextAlignment.Left);
                        i += 1;
                        j += 1;
                    }
                }
                document.AddLine(string.Empty);
                // This uses the single-argument FloatToStr overload, and a missing key prints as
                // 0.0.
                document.AddLine(string.Format(ReportProperties.sLoadingCalculationBandCoefficient, ValueConverter.FloatToStr(result.GetValue(ResourceLookup.lty(744310), 0.0))));
            }
            // These closing lines are written regardless of options. A missing key shows as 0 or
            // 0.0 instead of being omitted.
            document.AddLine(string.Format(ReportProperties.sLoadingCalculationQvalue, ValueConverter.FloatToStr(result.GetValue(ResourceLookup.lty(744350), 0.0), 3)));
            // Each Np line combines an integer count (ToString) and a double (precision argument
            // 3) in one format string.
            document.AddLine(string.Format(ReportProperties.sLoadingCalculationNp, result.GetValue(ResourceLookup.lty(744356), 0).ToString(), ValueConverter.FloatToStr(result.GetValue(ResourceLookup.lty(744362), 0.0), 3)));
            document.AddLine(string.Format(ReportProperties.sLoadingReinforcementSummNp, result.GetValue(ResourceLookup.lty(744386), 0).ToString(), ValueConverter.FloatToStr(result.GetValue(ResourceLookup.lty(744400), 0.0), 3)));
            document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the construction section. For the existing layers and then the reinforced layers,
        /// it writes a layer table (number, height, caption) and, when the list exists, a
        /// parameters table. It runs only when ResourceLookup.ltx(4588) returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateReportC2(RtfDocument document, CalculationResult result)
        {
            if (!ResourceLookup.ltx(4588))
            {
                return;
            }
            document.AddLine(ReportProperties.sConstructionCalculation, RtfTextAlignment.Center, true);
            // Рисуем первую таблицу
            document.AddLine(ReportProperties.sExistingConstructionTable, RtfTextAlignment.Center);
            // The header row is added before the list is read, so a missing existing-layer list
            // leaves a header-only table and skips the parameters table entirely.
            RtfTableNode table = document.AddTable();
            table.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
            table.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
            table.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);
            IList<MaterialParametersLayer> list = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(744432), null);
            if (list != null)
            {
                int i = 1;
                foreach (MaterialParametersLayer item in list)
                {
                    // Layer numbers are 1-based row indices formatted through the pattern returned
                    // by lty(744480).
                    table.AddCell(i, 0, string.Format(ResourceLookup.lty(744480), i), RtfTextAlignment.Left);
                    table.AddCell(i, 1, ValueConverter.FloatToStr(item.Height, 2), RtfTextAlignment.Left);
                    table.AddCell(i, 2, item.Caption, RtfTextAlignment.Left);
                    i += 1;
                }
                // Column widths are set only when the list exists, so a header-only table keeps
                // its defaults.
                table.ColumnWidth(0, 50);
                table.ColumnWidth(1, 100);
                table.ColumnWidth(2, 321);
                document.AddLine(string.Empty);
                // Рисуем вторую таблицу
                document.AddLine(ReportProperties.sConstructionParams, RtfTextAlignment.Center);
                // Each layer gets a block of consecutive rows, one per parameter it has. A number
                // cell is then placed over the whole block in column 0.
                RtfTableNode tableParams = document.AddTable();
                tableParams.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
                tableParams.AddCell(0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Left);
                tableParams.AddCell(0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Left);
                i = 1;
                int ind = 0;
                foreach (MaterialParametersLayer item in list)
                {
                    // l remembers the first row of this layer's block, so i - l afterwards is the
                    // number of parameter rows written for it.
                    int l = i;
                    double eDeflect;
                    double ageFactor;
                    // The deflection rows need both parameter indices 0 and 15. A layer with only
                    // index 0 gets no deflection rows in this table.
                    if (item.TryGetValue(0, out eDeflect) &&
                        item.TryGetValue(15, out ageFactor))
                    {
                        tableParams.AddCell(i, 1, ReportProperties.sEDeflect, RtfTextAlignment.Left);
                        tableParams.AddCell(i, 2, ValueConverter.FloatToStr(eDeflect, 2), RtfTextAlignment.Left);
                        i += 1;
                        tableParams.AddCell(i, 1, ReportProperties.sEDeflectWithAgeFactor, RtfTextAlignment.Left);
                        // The age factor is applied only when it compares greater than zero. For
                        // example, eDeflect 120 with ageFactor 0.9 shows 108 in the second row,
                        // while an ageFactor of 0 shows 120 unchanged.
                        if (ValueConverter.CompareValue(ageFactor, 0.0) > 0)
                        {
                            tableParams.AddCell(i, 2, ValueConverter.FloatToStr(eDeflect * ageFactor, 2), RtfTextAlignment.Left);
                        }
                        else
                        {
                            tableParams.AddCell(i, 2, ValueConverter.FloatToStr(eDeflect, 2), RtfTextAlignment.Left);
                        }
                        i += 1;
                    }
                    double fullPrice;
                    // Index 14 is checked independently of the deflection pair, so a layer can
                    // contribute 0, 1, 2 or 3 rows.
                    if (item.TryGetValue(14, out fullPrice))
                    {
                        tableParams.AddCell(i, 1, ReportProperties.sFullPrice, RtfTextAlignment.Left);
                        tableParams.AddCell(i, 2, ValueConverter.FloatToStr(fullPrice, 2), RtfTextAlignment.Left);
                        i += 1;
                    }
                    if (i - l > 0)
                    {
                        // The extra arguments i - l and 1 make the number cell cover exactly the
                        // rows just written. ind increases only for layers that wrote rows. For
                        // example, if layers 1 and 3 have parameters and layer 2 has none, they
                        // are numbered 1 and 2 here.
                        tableParams.AddCell(l, 0, i - l, 1, string.Format(ResourceLookup.lty(744494), ++ind), RtfTextAlignment.Left);
                    }
                }
                tableParams.ColumnWidth(0, 50);
                tableParams.ColumnWidth(1, 250);
                tableParams.ColumnWidth(2, 100);
                document.AddLine(string.Empty);
            }
            // The reinforced-layer table is always started, even when the existing-layer list was
            // missing.
            document.AddLine(ReportProperties.sReinforcementConstructionTable, RtfTextAlignment.Center);
            table = document.AddTable();
            table.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
            table.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
            table.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);
            // Same layout as the existing-layer tables, but the list comes from another key and
            // its number pattern from lty(744538).
            list = result.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(744508), null);
            if (list != null)
            {
                int i = 1;
                foreach (MaterialParametersLayer item in list)
                {
                    table.AddCell(i, 0, string.Format(ResourceLookup.lty(744538), i), RtfTextAlignment.Left);
                    table.AddCell(i, 1, ValueConverter.FloatToStr(item.Height, 2), RtfTextAlignment.Left);
                    table.AddCell(i, 2, item.Caption, RtfTextAlignment.Left);
                    i += 1;
                }
                table.ColumnWidth(0, 50);
                table.ColumnWidth(1, 100);
                table.ColumnWidth(2, 321);
                document.AddLine(string.Empty);
                // Рисуем вторую таблицу
                document.AddLine(ReportProperties.sConstructionParams, RtfTextAlignment.Center);
                RtfTableNode tableParams = document.AddTable();
                tableParams.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
                tableParams.AddCell(0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Left);
                tableParams.AddCell(0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Left);
                i = 1;
                int ind = 0;
                foreach (MaterialParametersLayer item in list)
                {
                    int l = i;
                    double eDeflect;
                    // Reinforced layers show the raw index-0 value alone. No age factor is looked
                    // up or applied here.
                    if (item.TryGetValue(0, out eDeflect))
                    {
                        tableParams.AddCell(i, 1, ReportProperties.sEDeflect, RtfTextAlignment.Left);
                        tableParams.AddCell(i, 2, ValueConverter.FloatToStr(eDeflect, 2), RtfTextAlignment.Left);
                        i += 1;
                    }
                    double fullPrice;
                    if (item.TryGetValue(14, out fullPrice))
                    {
                        tableParams.AddCell(i, 1, ReportProperties.sFullPrice, RtfTextAlignment.Left);
                        tableParams.AddCell(i, 2, ValueConverter.FloatToStr(fullPrice, 2), RtfTextAlignment.Left);
                        i += 1;
                    }
                    if (i - l > 0)
                    {
                        // Same numbering rule as for the existing layers: layers without parameter
                        // rows get no number cell and do not advance ind.
                        tableParams.AddCell(l, 0, i - l, 1, string.Format(ResourceLookup.lty(744552), ++ind), RtfTextAlignment.Left);
                    }
                }
                tableParams.ColumnWidth(0, 50);
                tableParams.ColumnWidth(1, 250);
                tableParams.ColumnWidth(2, 100);
                document.AddLine(string.Empty);
            }
        }

        /// <summary>
        /// Writes the traffic-calculation section: either an error message, or optional "before"
        /// values, an intensity comparison table, four summary values and a colored pass/fail
        /// verdict.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateReportTraffic(RtfDocument document, CalculationResult result)
        {
            if (ResourceLookup.ltx(4592))
            {
                return;
            }
            document.AddLine(ReportProperties.sTrafficCalculation, RtfTextAlignment.Left, true);
            string trafficError;
            // A stored traffic error replaces the whole section body. The error text and a blank
            // line are written, then the method returns before any table or verdict.
            if (result.TryGetValue(ResourceLookup.lty(744566), out trafficError))
            {
                document.AddLine(trafficError);
                document.AddLine(string.Empty);
                return;
            }
            double eValue;
            // eValue is reused for both optional "before" lines. Each line appears only when its
            // own key is present.
            if (result.TryGetValue(ResourceLookup.lty(744610), out eValue))
            {
                document.AddLine(string.Format(ReportProperties.sBeforeERequired, ValueConverter.FloatToStr(eValue, 2)));
            }
            if (result.TryGetValue(ResourceLookup.lty(744664), out eValue))
            {
                document.AddLine(string.Format(ReportProperties.sBeforeEExist, ValueConverter.FloatToStr(eValue, 2)));
            }
            IList<IntensityValue> data = result.GetValue<IList<IntensityValue>>(ResourceLookup.lty(744712), null);
            IList<IntensityValue> resultData = result.GetValue<IList<IntensityValue>>(ResourceLookup.lty(744748), null);
            // The comparison table is written only when both the old and new intensity lists
            // exist.
            if (resultData != null && data != null)
            {
                document.AddLine(ReportProperties.sReinforcementLimitationReductionFactorTable, RtfTextAlignment.Center);
                RtfTableNode table = document.AddTable();
                table.AddCell(0, 0, ReportProperties.sReinforcementLimitationReductionFactorName, RtfTextAlignment.Left);
                table.AddCell(0, 1, ReportProperties.sReinforcementLimitationNold, RtfTextAlignment.Left);
                table.AddCell(0, 2, ReportProperties.sReinforcementLimitationNnew, RtfTextAlignment.Left);
                table.AddCell(0, 3, ReportProperties.sReinforcementLimitationDifference, RtfTextAlignment.Left);
                int row = 1;
                // The loop runs over resultData's count and pairs entries by index. row advances
                // only for entries that are actually written, so skipped entries leave no gaps.
                for (int index = 0; index < resultData.Count; index++)
                {
                    IntensityValue item = data[index];
                    IntensityValue itemNew = resultData[index];
                    // Entries whose old value is not greater than zero are skipped. This also
                    // keeps the percentage below from dividing by zero.
                    if (ValueConverter.CompareValue(item.Value, 0.0) <= 0)
                    {
                        continue;
                    }
                    table.AddCell(row, 0, itemNew.Name, RtfTextAlignment.Left);
                    table.AddCell(row, 1, ValueConverter.FloatToStr(item.Value, 3), RtfTextAlignment.Left);
                    table.AddCell(row, 2, ValueConverter.FloatToStr(itemNew.Value, 3), RtfTextAlignment.Left);
                    // The difference is the percentage drop from the old value. For example, old
                    // 200 and new 150 give (200 - 150) * 100 / 200 = 25.
                    table.AddCell(row, 3, ValueConverter.FloatToStr((item.Value - itemNew.Value) * 100.0 / item.Value, 3), RtfTextAlignment.Left);
                    row += 1;
                }
            }
            // The four summary lines are always written, with 0.0 shown for any missing key.
            document.AddLine(string.Format(ReportProperties.sERequired, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(744806), 0.0), 2)));
            document.AddLine(string.Format(ReportProperties.sEExist, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(744846), 0.0), 2)));
            document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(744880), 0.0), 2)));
            document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(744906), 0.0), 2)));
            // A missing success flag defaults to false, so the red failure line is shown.
            if (result.GetValue<bool>(ResourceLookup.lty(744936), false))
            {
                document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
            }
            else
            {
                document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }
        }
        /// <summary>
        /// Writes the layer-reinforcement section: either an error message, or strength tables,
        /// condition lines, final values and a verdict. It runs only when ResourceLookup.ltx(4596)
        /// returns true.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateReportReinforcementC2(RtfDocument document, CalculationResult result)
        {
            if (!ResourceLookup.ltx(4596))
            {
                return;
            }
            document.AddLine(ReportProperties.sLayersReinforcementCalculation, RtfTextAlignment.Left, true);
            // Если есть ошибка выводим
            string reinforcementError;
            // As in the traffic section, a stored error ends the section after the message and a
            // blank line.
            if (result.TryGetValue(ResourceLookup.lty(744988), out reinforcementError))
            {
                document.AddLine(reinforcementError);
                document.AddLine(string.Empty);
                return;
            }
            // The existing-layer strength table gets its header and widths here; its rows are
            // filled by FillStrengthTable.
            IList<StrengthCalculationItem> listReinforcementEexist = result.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(745044), null);
            if (listReinforcementEexist != null)
            {
                document.AddLine(ReportProperties.sReinforcementEExistTable, RtfTextAlignment.Center);
                RtfTableNode table = document.AddTable();
                table.AddCell(0, 0, ReportProperties.sReinforcementLayerNumber, RtfTextAlignment.Left);
                table.AddCell(0, 1, ReportProperties.sReinforcementEcomValue, RtfTextAlignment.Left);
                table.ColumnWidth(0, 100);
                table.ColumnWidth(1, 150);
                FillStrengthTable(table, listReinforcementEexist);
                document.AddLine(string.Empty);
            }
            double condition;
            // condition is reused for three optional pairs of lines. Each pair appears only when
            // its first key exists, and its second value falls back to 0.0.
            if (result.TryGetValue(ResourceLookup.lty(745100), out condition))
            {
                document.AddLine(string.Format(ReportProperties.sBeforeEExist, ValueConverter.FloatToStr(condition, 2)));
                // Требуемое условие
                document.AddLine(string.Format(ReportProperties.sERequired, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(745158), 0.0), 2)));
            }
            if (result.TryGetValue(ResourceLookup.lty(745210), out condition))
            {
                document.AddLine(string.Format(ReportProperties.sBeforeKpr, ValueConverter.FloatToStr(condition, 2)));
                document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(745262), 0.0), 2)));
            }
            // Only this optional line is preceded by a blank line.
            if (result.TryGetValue(ResourceLookup.lty(745304), out condition))
            {
                document.AddLine(string.Empty);
                document.AddLine(string.Format(ReportProperties.sEFrez, ValueConverter.FloatToStr(condition, 2)));
            }
            // рисуем табличку с достроенными слоями
            IList<StrengthCalculationItem> listReinforcementEcom = result.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(745358), null);
            // Whether the added-layer list exists is kept so the verdict can say that no
            // reinforcement was needed.
            bool hasAddedLayers = listReinforcementEcom != null;
            if (hasAddedLayers)
            {
                document.AddLine(ReportProperties.sReinforcementNeeded);
                document.AddLine(string.Empty);
                document.AddLine(ReportProperties.sReinforcementENewTable, RtfTextAlignment.Center);
                RtfTableNode table = document.AddTable();
                table.AddCell(0, 0, ReportProperties.sReinforcementLayerNumber, RtfTextAlignment.Left);
                table.AddCell(0, 1, ReportProperties.sReinforcementEcomValue, RtfTextAlignment.Left);
                table.ColumnWidth(0, 100);
                table.ColumnWidth(1, 150);
                int row = 0;
                // Table rows are offset by one because row 0 is the header.
                while (row < listReinforcementEcom.Count)
                {
                    StrengthCalculationItem item = listReinforcementEcom[row];
                    table.AddCell(row + 1, 0, item.Number.ToString(), RtfTextAlignment.Left);
                    // When Alpha compares equal to 1, only Ecom is shown. Otherwise both Ecom and
                    // Ecom * Alpha go into the pattern from lty(745422). For example, Ecom 150 and
                    // Alpha 0.8 pass 150 and 120.
                    if (ValueConverter.CompareValue(item.Alpha, 1.0) == 0)
                    {
                        table.AddCell(row + 1, 1, ValueConverter.FloatToStr(item.Ecom, 2), RtfTextAlignment.Left);
                    }
                    else
                    {
                        table.AddCell(row + 1, 1, string.Format(ResourceLookup.lty(745422), ValueConverter.FloatToStr(item.Ecom, 2), ValueConverter.FloatToStr(item.Ecom * item.Alpha, 2)), RtfTextAlignment.Left);
                    }
                    row += 1;
                }
            }
            // The final values are always written, with 0.0 for any missing key.
            document.AddLine(string.Format(ReportProperties.sERequired, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(745442), 0.0), 2)));
            document.AddLine(string.Format(ReportProperties.sEExist, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(745494), 0.0), 2)));
            document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(745538), 0.0), 2)));
            document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(result.GetValue<double>(ResourceLookup.lty(745576), 0.0), 2)));
            // The "not needed" line appears only when the calculation succeeded and no added-layer
            // list existed. A missing success flag shows the red failure line.
            if (result.GetValue<bool>(ResourceLookup.lty(745618), false))
            {
                if (!hasAddedLayers)
                {
                    document.AddLine(ReportProperties.sReinforcementNotNeeded);
                }
                document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
            }
            else
            {
                document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }
        }
        /// <summary>
        /// Writes a heading, a blank line, then one line per entry returned by result.GetErrors, in
        /// that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void GenerateReportErrorList(RtfDocument document, CalculationResult result)
        {
            document.AddLine(ReportProperties.sErrorReport, RtfTextAlignment.Left, true);
            document.AddLine(string.Empty);

            foreach (string item in result.GetErrors())
            {
                document.AddLine(item);
            }
        }

        /// <summary>
        /// Appends the report sections chosen by calcType and by the result's own flags. Nothing is
        /// written when ResourceLookup.ltx(4600) returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteDocumentSection(RtfDocument document, CalculationResult result, int calcType)
		{
			if (ResourceLookup.ltx(4600))
			{
                // Errors take precedence: when present, only the error list is written and no
                // calculation section appears.
                if (result.HasErrors)
				{
                    GenerateReportErrorList(document, result);
                }
                else if (result.GetValue<bool>(ResourceLookup.lty(745682), false))
				{
                    // The general-data section depends only on the first result flag and its bit.
                    // The deeper sections also need the flags checked below.
                    if ((calcType & RegionSection) == RegionSection)
					{
                        GenerateReport(document, result);
                    }
                    // The loading section needs a second flag, and construction, traffic and
                    // reinforcement need a third one nested inside it. A false flag at any level
                    // hides every section beneath it.
                    if (result.GetValue<bool>(ResourceLookup.lty(745734), false))
					{
                        if ((calcType & LoadingSection) == LoadingSection)
                        {
                            GenerateReportC1(document, result);
                        }
                        if (result.GetValue<bool>(ResourceLookup.lty(745786), false))
					    {
                            if ((calcType & ConstructionSection) == ConstructionSection)
						    {
                                GenerateReportC2(document, result);
                            }
                            if ((calcType & TrafficSection) == TrafficSection)
						    {
							    bool trafficEnabled;
							    // Only the presence of this key matters; the bool it holds is not
							    // read. A stored false still produces the traffic section.
							    if (result.TryGetValue(ResourceLookup.lty(745848), out trafficEnabled))
							    {
                                    GenerateReportTraffic(document, result);
                                }
                            }
                            if ((calcType & ReinforcementSection) == ReinforcementSection)
						    {
							    bool reinforcementEnabled;
							    // As with traffic, the reinforcement section is written whenever
							    // the key exists, whatever its stored bool value.
							    if (result.TryGetValue(ResourceLookup.lty(745900), out reinforcementEnabled))
							    {
                                    GenerateReportReinforcementC2(document, result);
                                }
                            }
                        }
                    }
                }
            }
        }
		#endregion

		#region Interop

        /// <summary>
        /// Builds the report into a new document for each call and hands it to
        /// RtfViewerForm.ShowDocument. The content is decided entirely by WriteDocumentSection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteResultSection(CalculationResult result, int calcType)
		{
			RtfDocument document = new RtfDocument();
            WriteDocumentSection(document, result, calcType);
            RtfViewerForm.ShowDocument(document);	
		}
		#endregion
    }
}
