/*
 * Turns a CalculationResult into report content appended to a ReportDocument, and can show that
 * document in a viewer window. WriteReport is the entry point. It either lists the result's errors
 * or, when a boolean flag stored in the result is true, writes the general and/or comparison
 * sections picked by a bit mask. Each section reads its values from the result by keys produced by
 * ResourceLookup.lty. The order of the AddLine and AddTable calls is the order the content appears
 * in the document. ShowReport builds a fresh document, fills it through WriteReport and hands it
 * to RtfViewerForm.
 */
namespace CalculationReports
{
    using RoadBed.Calculations;
    using RoadBed.Calculations.Comparsion;
    using RoadBed.Calculations.General;
    using RoadBed.FoundationClasses;
    using Labels;
    using Localization;
    using App.Reports2;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using RoadBed.Reports;
    using RtfDocument = RoadBed.Report.ReportDocument;
    using RtfTableNodeAlignment = RoadBed.Report.TableNodeAlignment;
    using RtfTableNode = RoadBed.Report.TableNode;
    using RtfCellNode = RoadBed.Report.CellNode;
    using RtfCellBorders = RoadBed.Report.CellBorders;
    using RtfTextAlignment = RoadBed.Report.TextAlignment;

    internal class CalculationReportWriter
    {
        /// <summary>
        /// Bit flags for the sections argument of WriteReport. They can be OR-ed, so SectionGeneral
        /// | SectionComparison (1 | 2 = 3) selects both sections.
        /// </summary>
        public const int SectionGeneral = 1;
        public const int SectionComparison = 2;
        /// <summary>
        /// Has all 16 low bits set, so it includes both the 1 and 2 bits and selects every section.
        /// </summary>
        public const int AllSections = 0xffff;

        public static bool Enabled { get; private set; }

        /// <summary>
        /// Writes a heading, an optional title line and a seven-row, two-column table of labels and
        /// values. Each row is filled the same way: the label cell first, then a TryGetValue
        /// lookup. A miss puts ReportProperties.sNone in the value cell, so a partial result still
        /// yields all seven rows. AddCell returns the new cell, and cell is reused, so the Borders
        /// line after each if/else clears the borders of whichever value cell was just added.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void WriteGeneralSection(RtfDocument document, CalculationResult result)
        {
            document.AddLine(ReportProperties.sGeneralData, RtfTextAlignment.Distributed, true);
            document.AddLine(string.Empty);
            string title;
            // The title line and its blank spacer are written only when the result holds a string
            // title. Otherwise the table follows the heading's blank line directly.
            if (result.TryGetValue<string>(ResourceLookup.lty(604894), out title))
            {
                document.AddLine(string.Format(ReportProperties.sTitle, title));
                document.AddLine(string.Empty);
            }
            RtfTableNode table = document.AddTable();
            // Column 0 holds the labels and column 1 the values. Their widths are 300 and 0xab
            // (171).
            table.ColumnWidth(0, 300);
            table.ColumnWidth(1, 0xab);

            RtfCellNode cell = table.AddCell(0, 0, ReportProperties.sZone);
            cell.Borders = RtfCellBorders.None;
            Zone zone;
            if (result.TryGetValue<Zone>(ResourceLookup.lty(604926), out zone))
            {
                cell = table.AddCell(0, 1, ReportLabels.ZoneText(zone));
            }
            else
            {
                cell = table.AddCell(0, 1, ReportProperties.sNone);
            }
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell(1, 0, ReportProperties.sCategory);
            cell.Borders = RtfCellBorders.None;
            Category category;
            if (result.TryGetValue<Category>(ResourceLookup.lty(604938), out category))
            {
                cell = table.AddCell(1, 1, ReportLabels.CategoryText(category));
            }
            else
            {
                cell = table.AddCell(1, 1, ReportProperties.sNone);
            }
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell(2, 0, ReportProperties.sStripsNumber);
            cell.Borders = RtfCellBorders.None;
            Strips strips;
            if (result.TryGetValue<Strips>(ResourceLookup.lty(604958), out strips))
            {
                cell = table.AddCell(2, 1, ReportLabels.StripsText(strips));
            }
            else
            {
                cell = table.AddCell(2, 1, ReportProperties.sNone);
            }
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell(3, 0, ReportProperties.sNfact);
            cell.Borders = RtfCellBorders.None;
            double nfact;
            // Numeric values go through ValueConverter.FloatToStr with 2 as the second argument,
            // as do q and discount below.
            if (result.TryGetValue<double>(ResourceLookup.lty(604974), out nfact))
            {
                cell = table.AddCell(3, 1, ValueConverter.FloatToStr(nfact, 2));
            }
            else
            {
                cell = table.AddCell(3, 1, ReportProperties.sNone);
            }
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell(4, 0, ReportProperties.ResourceTextQ);
            cell.Borders = RtfCellBorders.None;
            double q;
            if (result.TryGetValue<double>(ResourceLookup.lty(605004), out q))
            {
                cell = table.AddCell(4, 1, ValueConverter.FloatToStr(q, 2));
            }
            else
            {
                cell = table.AddCell(4, 1, ReportProperties.sNone);
            }
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell(5, 0, ReportProperties.sDiscount);
            cell.Borders = RtfCellBorders.None;
            double discount;
            if (result.TryGetValue<double>(ResourceLookup.lty(605010), out discount))
            {
                cell = table.AddCell(5, 1, ValueConverter.FloatToStr(discount, 2));
            }
            else
            {
                cell = table.AddCell(5, 1, ReportProperties.sNone);
            }
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell(6, 0, ReportProperties.sComparsionT);
            cell.Borders = RtfCellBorders.None;
            int comparsionT;
            // This row reads an int instead of a double and prints it with ToString, so it uses
            // the current culture's integer format rather than FloatToStr.
            if (result.TryGetValue<int>(ResourceLookup.lty(605052), out comparsionT))
            {
                cell = table.AddCell(6, 1, comparsionT.ToString());
            }
            else
            {
                cell = table.AddCell(6, 1, ReportProperties.sNone);
            }
            cell.Borders = RtfCellBorders.None;
        }

        /// <summary>
        /// Has two exclusive outputs. When the result carries a message string, only the heading
        /// and that message are written. Otherwise it writes a cost table followed by one detail
        /// block per variant, taken from the lists of results and variants.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void WriteComparisonSection(RtfDocument document, CalculationResult result)
        {
            string message;
            if (result.TryGetValue<string>(ResourceLookup.lty(605080), out message))
            {
                document.AddLine(ReportProperties.sComparsionCalculation, RtfTextAlignment.Justified, true);
                document.AddLine(string.Empty);
                document.AddLine(message, RtfTextAlignment.Left, true);
                document.AddLine(string.Empty);
            }
            else
            {
                // GetValue returns the given default null when a key is missing. A result lacking
                // either list therefore produces no comparison output at all, not even the
                // heading.
                IList<ComparsionResult> results = result.GetValue<IList<ComparsionResult>>(ResourceLookup.lty(605130), null);
                IList<ComparsionVariant> variants = result.GetValue<IList<ComparsionVariant>>(ResourceLookup.lty(605170), null);
                if (results == null || variants == null)
                {
                    return;
                }
                document.AddLine(ReportProperties.sComparsionCalculation, RtfTextAlignment.Justified, true);
                document.AddLine(string.Empty);
                RtfTableNode table = document.AddTable();
                table.Alignment = RtfTableNodeAlignment.Center;
                RtfCellNode cell = table.AddCell(0, 0, ReportProperties.sNameColumn, RtfTextAlignment.Justified);
                cell.Borders = RtfCellBorders.All;
                cell = table.AddCell(0, 1, ReportProperties.sPriceColumn, RtfTextAlignment.Justified);
                cell.Borders = RtfCellBorders.All;

                // results[i] and variants[i] describe the same option, and the loop runs up to
                // results.Count. variants must hold at least that many entries, or the indexer
                // throws. Table row 0 is the header, hence row i + 1: three results fill rows 1 to
                // 3.
                for (int i = 0; i < results.Count; i++)
                {
                    ComparsionVariant variant = variants[i];
                    ComparsionResult item = results[i];
                    cell = table.AddCell(i + 1, 0, variant.Name, RtfTextAlignment.Left);
                    cell.Borders = RtfCellBorders.All;
                    // The text colour of the summary cost cell marks the optimal variant: Green
                    // when item.Optimal is true, Black otherwise.
                    cell = table.AddCell(i + 1, 1, 1, 1, ValueConverter.FloatToStr(item.SummaryCost, 2), RtfTextAlignment.Left, item.Optimal ? Color.Green : Color.Black);
                    cell.Borders = RtfCellBorders.All;
                }
                document.AddLine(string.Empty);

                // A second pass over the same pairs writes a text block per variant after the
                // table. Each line is built from a format string obtained through
                // ResourceLookup.lty, with the label and the formatted value as arguments.
                for (int i = 0; i < results.Count; i++)
                {
                    ComparsionVariant variant = variants[i];
                    ComparsionResult item = results[i];
                    document.AddLine(string.Format(ReportProperties.sComparsionVariant, variant.Name), RtfTextAlignment.Justified, true);
                    document.AddLine(string.Format(ResourceLookup.lty(605212), ReportProperties.sRoadBedType, ReportLabels.ComparsionRoadBedTypeText(variant.RoadBedType)));
                    // Only asphalt-concrete carpets report an asphalt type, so that branch uses a
                    // format with an extra argument for it. Other carpet types use the
                    // two-argument format.
                    if (variant.CarpetType == ComparsionCarpetType.AsphaltConcrete)
                    {
                        document.AddLine(string.Format(ResourceLookup.lty(605256), ReportProperties.sCarpetType, ReportLabels.ComparsionCarpetTypeText(variant.CarpetType), ReportLabels.ComparsionAsphaltTypeText(variant.AsphaltType)));
                    }
                    else
                    {
                        document.AddLine(string.Format(ResourceLookup.lty(605234), ReportProperties.sCarpetType, ReportLabels.ComparsionCarpetTypeText(variant.CarpetType)));
                    }
                    document.AddLine(string.Format(ResourceLookup.lty(605278), ReportProperties.sComparsionPrice, ValueConverter.FloatToStr(variant.Price, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605300), ReportProperties.sComparsionRenewalPercent, ValueConverter.FloatToStr(item.RenewalPercent, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605322), ReportProperties.sComparsionRepairPercent, ValueConverter.FloatToStr(item.RepairPercent, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605344), ReportProperties.sComparsionMaitenancePercent, ValueConverter.FloatToStr(item.MaintenancePercent, 2)));
                    // Renewal and repair times are collections joined into one string by
                    // ReportLabels.JoinNumbers, not formatted as a single number.
                    document.AddLine(string.Format(ResourceLookup.lty(605366), ReportProperties.sComparsionRenewalTimes, ReportLabels.JoinNumbers(item.RenewalTimes)));
                    document.AddLine(string.Format(ResourceLookup.lty(605388), ReportProperties.sComparsionRepairTimes, ReportLabels.JoinNumbers(item.RepairTimes)));
                    document.AddLine(string.Format(ResourceLookup.lty(605410), ReportProperties.sComparsionRenewalCost, ValueConverter.FloatToStr(item.RenewalCost, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605432), ReportProperties.sComparsionRepairCost, ValueConverter.FloatToStr(item.RepairCost, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605454), ReportProperties.sComparsionMaitenanceCost, ValueConverter.FloatToStr(item.MaintenanceCost, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605476), ReportProperties.sComparsionReducedRenewalCost, ValueConverter.FloatToStr(item.ReducedRenewalCost, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605498), ReportProperties.sComparsionReducedRepairCost, ValueConverter.FloatToStr(item.ReducedRepairCost, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605520), ReportProperties.sComparsionReducedMaitenanceCost, ValueConverter.FloatToStr(item.ReducedMaintenanceCost, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605542), ReportProperties.sComparsionTransportPrice, ValueConverter.FloatToStr(item.TransportPrice, 2)));
                    document.AddLine(string.Format(ResourceLookup.lty(605564), ReportProperties.sComparsionSummCost, ValueConverter.FloatToStr(item.SummaryCost, 2)));
                    document.AddLine(string.Empty);
                    // Every item whose Optimal is true gets an extra centred green line plus a
                    // spacer after its block.
                    if (item.Optimal)
                    {
                        document.AddLine(ReportProperties.sComparsionOptionalVariant, RtfTextAlignment.Center, Color.Green, true);
                        document.AddLine(string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Writes a heading, a blank line and then each string from result.GetErrors on its own
        /// line, in the order the enumeration yields them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void WriteErrors(RtfDocument document, CalculationResult result)
        {
            document.AddLine(ReportProperties.sErrorReport, RtfTextAlignment.Justified, true);
            document.AddLine(string.Empty);
            foreach (string error in result.GetErrors())
            {
                document.AddLine(error);
            }
        }

        /// <summary>
        /// Errors take precedence: when HasErrors is true, only the error list is written and
        /// sections is ignored. Otherwise sections are written only if the boolean stored under the
        /// looked-up key is true, and GetValue's default of false means a missing key writes
        /// nothing. The general section comes before the comparison section. So sections = 3 (or
        /// AllSections) yields both in that order, and sections = 2 yields only the comparison.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void WriteReport(RtfDocument document, CalculationResult result, int sections)
        {
            if (result.HasErrors)
            {
                WriteErrors(document, result);
            }
            else if (result.GetValue<bool>(ResourceLookup.lty(605586), false))
            {
                if ((sections & SectionGeneral) == SectionGeneral)
                {
                    WriteGeneralSection(document, result);
                }
                if ((sections & SectionComparison) == SectionComparison)
                {
                    WriteComparisonSection(document, result);
                }
            }
        }

        /// <summary>
        /// Creates a new, empty document on each call and fills it via WriteReport with the same
        /// sections mask. It then passes the document to RtfViewerForm.ShowDocument; this class
        /// keeps no reference to it afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void ShowReport(CalculationResult result, int sections)
        {
            RtfDocument document = new RtfDocument();
            WriteReport(document, result, sections);
            RtfViewerForm.ShowDocument(document);
        }
    }
}
