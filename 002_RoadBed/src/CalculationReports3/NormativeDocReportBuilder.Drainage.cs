/*
 * Turns a CalculationResult into a formatted report. WriteDocumentSection checks the error state,
 * three nested gating flags and a Sections bit mask, then calls static writers in a fixed order.
 * Each writer adds a heading, lines of labelled values, tables and usually a green or red verdict
 * line to the shared ReportDocument. Most values are fetched from the result through a key
 * returned by ResourceLookup.lty, and each GetValue call supplies its own default. The writers
 * share no state other than the document they append to, so the order of calls in
 * WriteDocumentSection is the order of sections in the output. WriteResultSection builds a new
 * document, fills it the same way and passes it to a viewer form.
 */
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;
using RoadBed.FoundationClasses;
using RoadBed.Reports;
using System.Drawing;
using Localization;

namespace CalculationReports3
{
    /// <summary>
    /// Report section for the road-bed calculation results. The public constants are single-bit
    /// flags that callers combine into the Sections mask, which WriteDocumentSection tests with
    /// bitwise AND.
    /// </summary>
    internal class CalculationReport : ReportSections.ReportSectionBase
    {
        /// <summary>
        /// Each flag is a distinct power of two, so flags can be OR-ed together; for example
        /// GeneralSection | ConstructionSection is 1 + 4 = 5 and selects both sections.
        /// WriteDocumentSection compares against the same literal numbers rather than these names,
        /// so changing a value here means changing the matching literal there.
        /// </summary>
        public const int GeneralSection = 1;
        public const int LoadingSection = 2;
        public const int ConstructionSection = 4;
        public const int DeflectionSection = 8;
        public const int DisplacementSection = 16;
        public const int BendSection = 32;
        public const int StaticSection = 64;
        public const int FrostSection = 128;
        public const int DrainageSection = 256;
        public const int SpareSection = 512;
        /// <summary>
        /// 65535 has the low 16 bits set, so it contains every flag above, and ANDing it with any
        /// one of them returns that flag unchanged.
        /// </summary>
        public const int AllSections = 65535;

        /// <summary>
        /// Writes the loading section: a centred bold heading, two fixed parameter lines, an
        /// optional table of reduction factors with a day count, and the summary line that is
        /// printed in every case.
        /// </summary>
        static void WriteLoading(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sLoadingCalculation, RtfTextAlignment.Center, true);
            // The pressure and diameter lines print the fixed numbers 0.5 and 124.0; they are not
            // read from Result.
            Document.AddLine(string.Format(ReportProperties.sCalculationP, ValueConverter.FloatToStr(0.5, 3)));
            Document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(124.0, 2)));

            // The default is Undefined, which is the value used when the result holds no options
            // under this key.
            var LoadingOptions = Result.GetValue(ResourceLookup.lty(631838), RoadBed.Calculations.General.LoadingOptions.Undefined);
            // The table and the day count appear unless every bit of AbsoluteCalculationOptions is
            // set. A value that carries only some of those bits still gets the table.
            if ((LoadingOptions & RoadBed.Calculations.General.LoadingOptions.AbsoluteCalculationOptions) != RoadBed.Calculations.General.LoadingOptions.AbsoluteCalculationOptions)
            {
                Document.AddLine(ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Center);

                // Row 0 is the header row, so the data rows written below start at row 1.
                var Table = Document.AddTable();
                Table.AddCell(0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Left);
                Table.AddCell(0, 1, ReportProperties.sLoadingCalculationReductionFactorForward, RtfTextAlignment.Left);
                Table.AddCell(0, 2, ReportProperties.sLoadingCalculationReductionFactorBackward, RtfTextAlignment.Left);
                Table.AddCell(0, 3, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Left);
                Table.AddCell(0, 4, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Left);
                Table.ColumnWidth(0, 200);
                Table.ColumnWidth(1, 75);
                Table.ColumnWidth(2, 75);
                Table.ColumnWidth(3, 78);
                Table.ColumnWidth(4, 78);

                // Both lists default to null. If either one is missing, the table keeps only its
                // header row.
                var Intensities = Result.GetValue<System.Collections.Generic.IList<
                    RoadBed.Calculations.Loadings.SP37_13330_2012IntensityValue>>(ResourceLookup.lty(631872), null);
                var ReductionFactors = Result.GetValue<System.Collections.Generic.IList<RoadBed.Calculations.Loadings.SP37_13330_2012ReductionFactorValue>>(ResourceLookup.lty(631908), null);
                if (Intensities != null && ReductionFactors != null)
                {
                    // i is the table row and j the list index, so row = j + 1 to stay below the
                    // header. The loop is bounded by Intensities.Count alone, and ReductionFactors
                    // is read at the same index, so it must have at least as many entries as
                    // Intensities.
                    for (int i = 1, j = 0; j < Intensities.Count; i++, j++)
                    {
                        var Intensity = Intensities[j];
                        var ReductionFactor = ReductionFactors[j];

                        // Name and value come from the intensity entry; the two coefficients and
                        // the result sum come from the reduction-factor entry at the same
                        // position.
                        Table.AddCell(i, 0, Intensity.Name, RtfTextAlignment.Left);
                        Table.AddCell(i, 1, ValueConverter.FloatToStr(ReductionFactor.ForwardKoeff, 3),
                            RtfTextAlignment.Left);
                        Table.AddCell(i, 2, ValueConverter.FloatToStr(ReductionFactor.BackwardKoeff, 3),
                            RtfTextAlignment.Left);
                        Table.AddCell(i, 3, ValueConverter.FloatToStr(Intensity.Value, 3), RtfTextAlignment.Left);
                        // The last column is the sum of the forward and backward results. For
                        // example, 1.2 and 0.3 give 1.5, which is formatted with 3 digits
                        // requested.
                        Table.AddCell(i, 4, ValueConverter.FloatToStr(ReductionFactor.ForwardResult +
                            ReductionFactor.BackwardResult, 3), RtfTextAlignment.Left);
                    }
                }

                // The blank line separates the table from the day count. The day count is read as
                // an int with a default of 0.
                Document.AddLine(string.Empty);
                Document.AddLine(string.Format(ReportProperties.sLoadingCalculationDaysNumber,
                    Result.GetValue(ResourceLookup.lty(631960), 0)));
            }
            
            // Printed after the conditional block, so the summary appears whether or not the table
            // was written.
            Document.AddLine(string.Format(ReportProperties.sLoadingCalculationSummNp, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632002), 0.0), 3)));

            Document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the absorption part of the drainage output. A stored message replaces all
        /// computed values; otherwise three values and a coloured verdict are printed.
        /// </summary>
        static void WriteAbsorption(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sAbsorbtionCalculation, RtfTextAlignment.Left, true);
            Document.AddLine(string.Empty);

            string Message;
            // Whether the message key is present decides the branch. When it is present, only the
            // message text follows the heading.
            if (Result.TryGetValue(ResourceLookup.lty(632034), out Message))
                Document.AddLine(Message);
            else
            {
                // The digit counts differ per line (5, 5 and 1), and that is the only formatting
                // each value gets here.
                Document.AddLine(string.Format(ReportProperties.sAbsorbtionCalculationQ, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(632084), 0.0), 5)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationPoreFillingFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(632112), 0.0), 5)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(632176), 0.0), 1)));

                // The verdict flag defaults to false, so a result without this flag shows the red
                // failure line.
                if (Result.GetValue(ResourceLookup.lty(632208), false))
                    Document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    Document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }

            // This closing blank line is written in both branches.
            Document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the bend section: a message and nothing more if one is stored, otherwise a layer
        /// table, the asphalt height, six coefficient lines, a further coefficient and the verdict.
        /// </summary>
        static void WriteBend(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sBendCalculation, RtfTextAlignment.Left, true);

            string Message;
            // When a message is stored, the section ends after the message and a blank line, with
            // no table and no verdict.
            if (Result.TryGetValue(ResourceLookup.lty(632266), out Message))
            {
                Document.AddLine(Message);
                Document.AddLine(string.Empty);
                return;
            }
            
            Document.AddLine(ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Center);

            // The three-column table gets its header in row 0; FillSummaryTable adds the data
            // rows.
            var Table = Document.AddTable();
            Table.AddCell(0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Left);
            Table.AddCell(0, 1, ReportProperties.sHeightColumn, RtfTextAlignment.Left);
            Table.AddCell(0, 2, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Left);
            Table.ColumnWidth(0, 100);
            Table.ColumnWidth(1, 100);
            Table.ColumnWidth(2, 100);

            // If the item list is missing, the table is still added but keeps only its header.
            var Items = Result.GetValue<System.Collections.Generic.IList<
                RoadBed.Calculations.Strength.SummCalculationItem>>(ResourceLookup.lty(632304), null);
            if (Items != null)
                FillSummaryTable(Table, Items);

            Document.AddLine(string.Empty);

            // Blank lines split the output into three blocks: the asphalt height, then the
            // modulus, stress and coefficient lines, then the last coefficient followed by the
            // verdict.
            Document.AddLine(string.Format(ReportProperties.sPnstBendCalculationAsphaltHeight, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632328), 0.0), 1)));

            Document.AddLine(string.Empty);

            Document.AddLine(string.Format(ReportProperties.sBendCalculationE1, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632370), 0.0), 2)));
            Document.AddLine(string.Format(ReportProperties.sBendCalculationEn, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632402), 0.0), 2)));
            Document.AddLine(string.Format(ReportProperties.sBendCalculationSigma, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632420), 0.0), 3)));
            Document.AddLine(string.Format(ReportProperties.sBendCalculationRn, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632444), 0.0), 3)));            
            Document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632462), 0.0), 3)));
            Document.AddLine(string.Format(ReportProperties.sCalculationKzap, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632482), 0.0), 3)));

            Document.AddLine(string.Empty);

            Document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632504), 0.0), 3)));

            // The verdict flag defaults to false, so a missing flag reports failure in red.
            if (Result.GetValue(ResourceLookup.lty(632528), false))
                Document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
            else
                Document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

            Document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the construction section. It can include up to three tables: the fortified-layer
        /// tables for the last layer, a per-layer parameter table, and a layer list with heights
        /// and captions. A custom reinforcement line may follow.
        /// </summary>
        static void WriteConstruction(RtfDocument Document, CalculationResult Result)
        {
            // Options is read first but is used only at the end, to decide whether the custom
            // reinforcement line is printed.
            var Options = Result.GetValue(ResourceLookup.lty(632610), RoadBed.Calculations.Construction.ConstructionOptions.Undefined);

            Document.AddLine(ReportProperties.sConstructionCalculation, RtfTextAlignment.Center, true);
            Document.AddLine(string.Empty);

            var MaterialParametersLayers = Result.GetValue(ResourceLookup.lty(632654),
                null as System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer>);
            // Everything below runs only when at least one layer exists. With a null or empty
            // list, only the heading and a blank line are written.
            if (MaterialParametersLayers != null && MaterialParametersLayers.Count > 0)
            {
                var Difference = 0.0;
                var Device = 0.0;
                // Both checks apply to the last layer: parameter 22 must be present, and then
                // parameter 0. Because && short-circuits, Difference is fetched only after Device
                // has been found.
                if (MaterialParametersLayers[MaterialParametersLayers.Count - 1].TryGetValue(22, out Device) &&
                    MaterialParametersLayers[MaterialParametersLayers.Count - 1].TryGetValue(0, out Difference))
                {
                    // Whenever both parameters exist, the cast requires the last layer's Material
                    // to be a RoadBedLinkedGround; any other type makes the cast throw
                    // InvalidCastException.
                    var Linked = (RoadBed.Calculations.Materials.RoadBedLinkedGround)
                        MaterialParametersLayers[MaterialParametersLayers.Count - 1].Material;

                    Document.AddLine(ReportProperties.sEFortifiedPart1);
                    Document.AddLine(ReportProperties.sEFortifiedPart2);

                    // The first table has one data row: the fortified reason, E and height from
                    // the linked ground.
                    var Table = Document.AddTable();
                    Table.AddCell(0, 0, ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Left);
                    Table.AddCell(0, 1, ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Left);
                    Table.AddCell(0, 2, ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Left);

                    Table.AddCell(1, 0, Linked.FortifiedReason, RtfTextAlignment.Left);
                    Table.AddCell(1, 1, ValueConverter.FloatToStr(Linked.FortifiedE, 2), RtfTextAlignment.Left);
                    Table.AddCell(1, 2, ValueConverter.FloatToStr(Linked.FortifiedH, 2), RtfTextAlignment.Left);

                    Document.AddLine(ReportProperties.sEFortifiedPart3);
                    Document.AddLine(ReportProperties.sEFortifiedPart4);

                    // The Table variable is reused for a second table. It shows the same material
                    // with height before E and adds a fourth column.
                    Table = Document.AddTable();
                    Table.AddCell(0, 0, ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Left);
                    Table.AddCell(0, 1, ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Left);
                    Table.AddCell(0, 2, ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Left);
                    Table.AddCell(0, 3, ReportProperties.sEFortifiedEComColumn, RtfTextAlignment.Left);

                    Table.AddCell(1, 0, Linked.FortifiedReason, RtfTextAlignment.Left);
                    Table.AddCell(1, 1, ValueConverter.FloatToStr(Linked.FortifiedH, 2), RtfTextAlignment.Left);
                    Table.AddCell(1, 2, ValueConverter.FloatToStr(Linked.FortifiedE, 2), RtfTextAlignment.Left);
                    // The third argument is a row span, as the parameter table below passes a row
                    // count in that position. So Difference occupies column 3 of rows 1 and 2, and
                    // row 2 writes nothing in that column.
                    Table.AddCell(1, 3, 2, 1, ValueConverter.FloatToStr(Difference, 2), RtfTextAlignment.Left);

                    // Row 2 holds a string read without a default, sNone in the height column, and
                    // Device formatted without a digit count.
                    Table.AddCell(2, 0, Result.GetValue<string>(ResourceLookup.lty(632684)), RtfTextAlignment.Left);
                    Table.AddCell(2, 1, ReportProperties.sNone, RtfTextAlignment.Left);
                    Table.AddCell(2, 2, ValueConverter.FloatToStr(Device), RtfTextAlignment.Left);
                }

                // The parameter table is written for every non-empty layer list, whether or not
                // the fortified tables were produced.
                Document.AddLine(ReportProperties.sConstructionParams, RtfTextAlignment.Center);

                var Table2 = Document.AddTable();
                Table2.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
                Table2.AddCell(0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Left);
                Table2.AddCell(0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Left);

                var Row = 1;

                // Columns and Digits are parallel arrays of 15 entries. Position j selects the
                // label, the digit count and, through MaterialParametersLayer.INDEXES[j], the
                // layer parameter to read. Adding or moving a column means changing all three
                // together.
                var Columns = new []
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
                // Entry j here is the digit count for Columns[j]; for example, the seventh and
                // eighth labels are printed with 5 digits.
                var Digits = new [] {2, 2, 2, 2, 2, 2, 5, 5, 3, 2, 2, 2, 2, 2, 1};

                // i counts only the layers that produced at least one row, and it becomes the
                // printed layer number.
                var i = 0;

                foreach (var Layer in MaterialParametersLayers)
                {
                    // StartRow marks the first row of this layer's block, so the merged number
                    // cell can be placed there once the block's height is known.
                    var StartRow = Row;

                    for (var j = 0; j < Columns.Length; j++)
                    {
                        var Index = RoadBed.Calculations.Construction.MaterialParametersLayer.INDEXES[j];
                        // Parameter 12 is reported only for asphalt layers and is skipped for any
                        // other material, even when it is present.
                        if (Index == 12)
                        {
                            if (!(Layer.Material is RoadBed.Calculations.Materials.RoadBedAsphalt))
                                continue;
                        }

                        var Value = 0.0;
                        // A parameter the layer lacks produces no row, so the blocks differ in
                        // height from layer to layer.
                        if (!Layer.TryGetValue(Index, out Value))
                            continue;

                        Table2.AddCell(Row, 1, Columns[j], RtfTextAlignment.Left);
                        Table2.AddCell(Row, 2, ValueConverter.FloatToStr(Value, Digits[j]), RtfTextAlignment.Left);

                        // Row moves down only when a row was actually written, which keeps the
                        // blocks packed with no gaps.
                        Row++;
                    }

                    // The number cell spans the whole block. For example, if layer A writes 3 rows
                    // (1–3), layer B writes none and layer C writes 2 rows (4–5), then A is
                    // numbered 1 over rows 1–3, B gets no number, and C is numbered 2 over rows
                    // 4–5, because ++i increments before formatting.
                    if (Row - StartRow > 0)
                        Table2.AddCell(StartRow, 0, Row - StartRow, 1, string.Format(ResourceLookup.lty(632710), ++i),
                            RtfTextAlignment.Left);
                }

                // Column widths are set after filling, which gives a 50/250/100 split for the
                // number, name and value columns.
                Table2.ColumnWidth(0, 50);
                Table2.ColumnWidth(1, 250);
                Table2.ColumnWidth(2, 100);

                Document.AddLine(string.Empty);

                Document.AddLine(ReportProperties.sConstructionTable, RtfTextAlignment.Center);

                var Table3 = Document.AddTable();
                Table3.AddCell(0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Left);
                Table3.AddCell(0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Left);
                Table3.AddCell(0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Left);

                // Row restarts at 1 because Table3 is a new table with its own header in row 0.
                Row = 1;

                for (var j = 0; j < MaterialParametersLayers.Count; j++)
                {
                    var Layer = MaterialParametersLayers[j];
                    // A layer with parameter 19 or 22 takes two table rows; any other layer takes
                    // one.
                    var RowCount = Layer.Contains(19) || Layer.Contains(22) ? 2 : 1;

                    // The printed layer number is the layer's position in the list, counted from 1.
                    Table3.AddCell(Row, 0, RowCount, 1, string.Format(ResourceLookup.lty(632724), j + 1), RtfTextAlignment.Left);

                    // The first layer writes merged height and caption cells over all its rows,
                    // even when it has parameter 19 or 22. The split layouts below apply only from
                    // the second layer on.
                    if (j == 0)
                    {
                        Table3.AddCell(Row, 1, RowCount, 1, ValueConverter.FloatToStr(Layer.Height, 2), RtfTextAlignment.Left);
                        Table3.AddCell(Row, 2, RowCount, 1, Layer.Caption, RtfTextAlignment.Left);
                    }
                    else
                    {
                        // Parameter 22 is checked before 19, so a layer that has both uses the
                        // fortified layout.
                        if (Layer.Contains(22))
                        {
                            // The cast requires this layer's Material to be a RoadBedLinkedGround.
                            var Linked = (RoadBed.Calculations.Materials.RoadBedLinkedGround)Layer.Material;

                            // The upper row shows the fortified height and reason, and the lower
                            // row shows the layer's own height and caption. Column 0 already spans
                            // both rows.
                            Table3.AddCell(Row, 1, ValueConverter.FloatToStr(Linked.FortifiedH, 2), RtfTextAlignment.Left);
                            Table3.AddCell(Row + 1, 1, ValueConverter.FloatToStr(Layer.Height, 2), RtfTextAlignment.Left);

                            Table3.AddCell(Row, 2, Linked.FortifiedReason, RtfTextAlignment.Left);
                            Table3.AddCell(Row + 1, 2, Layer.Caption, RtfTextAlignment.Left);
                        }
                        else if (Layer.Contains(19))
                        {
                            // The height spans both rows, while the caption sits in the upper row
                            // and the stabilisation description in the lower one.
                            Table3.AddCell(Row, 1, RowCount, 1, ValueConverter.FloatToStr(Layer.Height, 2), RtfTextAlignment.Left);
                            Table3.AddCell(Row, 2, Layer.Caption, RtfTextAlignment.Left);
                            Table3.AddCell(Row + 1, 2, RoadBed.Properties.Resources.sStabilizedReasonDescription, RtfTextAlignment.Left);
                        }
                        else
                        {
                            Table3.AddCell(Row, 1, RowCount, 1, ValueConverter.FloatToStr(Layer.Height, 2), RtfTextAlignment.Left);
                            Table3.AddCell(Row, 2, RowCount, 1, Layer.Caption, RtfTextAlignment.Left);
                        }
                    }

                    // Row advances by the block height. For example, layers [plain, 22, 19] occupy
                    // rows 1, 2–3 and 4–5.
                    Row += RowCount;
                }

                Table3.ColumnWidth(0, 50);
                Table3.ColumnWidth(1, 150);
                Table3.ColumnWidth(2, 300);

                Document.AddLine(string.Empty);

                // A flag test: the custom reinforcement line is printed whenever the
                // CustomReinforcementModule bit is set, whatever other bits Options carries.
                if ((Options & RoadBed.Calculations.Construction.ConstructionOptions.CustomReinforcementModule) ==
                    RoadBed.Calculations.Construction.ConstructionOptions.CustomReinforcementModule)
                {
                    Document.AddLine(string.Format(ReportProperties.sCustomReinforcementModule, ValueConverter.FloatToStr(
                        Result.GetValue(ResourceLookup.lty(632738), 0.0), 2)));

                    Document.AddLine(string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes the deflection section. A stored message ends the section early; otherwise Emin,
        /// a layer table, four numeric lines and a coloured verdict are written.
        /// </summary>
        static void WriteDeflection(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sDeflectCalculation, RtfTextAlignment.Left, true);

            string Message;
            // As in the other strength writers, a message ends the section after a blank line,
            // with no table and no verdict.
            if (Result.TryGetValue(ResourceLookup.lty(632796), out Message))
            {
                Document.AddLine(Message);
                Document.AddLine(string.Empty);
                return;
            }

            // Emin comes before the table, and the composite modulus and coefficients follow it.
            Document.AddLine(string.Format(ReportProperties.sDeflectCalculationEmin, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632840), 0.0), 2)));
            Document.AddLine(string.Empty);
            Document.AddLine(ReportProperties.sDeflectCalculationEcomTable, RtfTextAlignment.Center);

            var Table = Document.AddTable();
            Table.AddCell(0, 0, ReportProperties.sDeflectCalculationLayerNumber, RtfTextAlignment.Left);
            Table.AddCell(0, 1, ReportProperties.sHeightColumn, RtfTextAlignment.Left);
            Table.AddCell(0, 2, ReportProperties.sDeflectCalculationEcomValue, RtfTextAlignment.Left);
            Table.ColumnWidth(0, 100);
            Table.ColumnWidth(1, 100);
            Table.ColumnWidth(2, 100);

            // A missing item list leaves the table with only its header row.
            var Items = Result.GetValue<System.Collections.Generic.IList<
                RoadBed.Calculations.Strength.SummCalculationItem>>(ResourceLookup.lty(632870), null);
            if (Items != null)
                FillSummaryTable(Table, Items);

            Document.AddLine(string.Empty);
            Document.AddLine(string.Format(ReportProperties.sDeflectCalculationEcom, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632900), 0.0), 2)));
            Document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632930), 0.0), 3)));
            Document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632956), 0.0), 3)));
            Document.AddLine(string.Format(ReportProperties.sCalculationKzap, ValueConverter.FloatToStr(
                Result.GetValue(ResourceLookup.lty(632986), 0.0), 3)));

            // The verdict defaults to false, so a missing flag reports failure.
            if (Result.GetValue(ResourceLookup.lty(633014), false))
                Document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
            else
                Document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

            Document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the displacement section: one block per calculated item, each with the layer
        /// caption, its own table, seven value lines and its own verdict.
        /// </summary>
        static void WriteDisplacement(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sDisplCalculation, RtfTextAlignment.Left, true);

            string Message;
            if (Result.TryGetValue(ResourceLookup.lty(633066), out Message))
            {
                Document.AddLine(Message);
                Document.AddLine(string.Empty);
                return;
            }

            // The diameter is the fixed 124.0, as in WriteLoading.
            Document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(124.0, 2)));

            var Layers = Result.GetValue(ResourceLookup.lty(633106),
                null as System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer>);

            var EvItems = Result.GetValue(ResourceLookup.lty(633136),
                null as System.Collections.Generic.IList<RoadBed.Calculations.Strength.SP37_13330_2012_DisplCalculationItem>);

            // Both lists are needed. If either is missing, only the heading and the diameter line
            // are written.
            if (EvItems != null && Layers != null)
            {
                // Kprtr is read once and printed unchanged in every item's block.
                var Kprtr = Result.GetValue(ResourceLookup.lty(633162), 0.0);

                foreach (var Item in EvItems)
                {
                    // Item.Index is used as a position in Layers, so it must be between 0 and
                    // Layers.Count − 1.
                    var Layer = Layers[Item.Index];

                    Document.AddLine(string.Format(ReportProperties.sDisplCalculationCalcLayerName, Layer.Caption));

                    Document.AddLine(ReportProperties.sDisplCalculationEcomTable, RtfTextAlignment.Center);

                    // Each item gets a new three-column table, so N items produce N tables.
                    var Table = Document.AddTable();
                    Table.AddCell(0, 0, ReportProperties.sDisplCalculationLayerNumber, RtfTextAlignment.Left);
                    Table.AddCell(0, 1, ReportProperties.sHeightColumn, RtfTextAlignment.Left);
                    Table.AddCell(0, 2, ReportProperties.sDisplCalculationEcomValue, RtfTextAlignment.Left);
                    Table.ColumnWidth(0, 100);
                    Table.ColumnWidth(1, 100);
                    Table.ColumnWidth(2, 100);

                    FillSummaryTable(Table, Item.EvItems);

                    Document.AddLine(string.Empty);
                    Document.AddLine(string.Format(ReportProperties.sDisplCalculationE1, ValueConverter.FloatToStr(
                        Item.Ev, 2)));
                    Document.AddLine(string.Format(ReportProperties.sDisplCalculationE2, ValueConverter.FloatToStr(
                        Item.En, 2)));
                    Document.AddLine(string.Format(ReportProperties.sDisplCalculationPhi, ValueConverter.FloatToStr(
                        Item.Phi, 2)));
                    Document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11, ValueConverter.FloatToStr(
                        Item.Tactive, 5)));
                    Document.AddLine(string.Format(ReportProperties.sDisplCalculationTpr, ValueConverter.FloatToStr(
                        Item.Tpr, 5)));
                    Document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(
                        Item.Kpr, 3)));
                    Document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(
                        Kprtr, 3)));
                    Document.AddLine(string.Format(ReportProperties.sCalculationKzap, ValueConverter.FloatToStr(
                        Item.Kzap, 3)));

                    // The verdict comes from the item itself, so one section can show several
                    // verdicts with a mix of pass and failure.
                    if (Item.CalcDone)
                        Document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                    else
                        Document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                    Document.AddLine(string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes the drainage calculation section: either a stored message, or eight value lines
        /// and a coloured verdict.
        /// </summary>
        static void WriteDrainage(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);

            string Message;
            if (Result.TryGetValue(ResourceLookup.lty(633188), out Message))
                Document.AddLine(Message);
            else
            {
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationQ, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633234), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationPikeFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633258), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633302), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationReducingFlowFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633380), 0.0), 3)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633442), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationQr, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633514), 0.0), 5)));
                // The stored value is multiplied by 100 before formatting; for example, 0.35 is
                // printed as 35.0 with 1 digit requested.
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationHnas, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633552), 0.0) * 100, 1)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(633582), 0.0), 1)));

                // The verdict flag defaults to false, so a missing flag shows the red failure
                // line.
                if (Result.GetValue(ResourceLookup.lty(633610), false))
                    Document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    Document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                // On the value path the section ends with two blank lines (this one and the one
                // after the else block); the message path ends with one.
                Document.AddLine(string.Empty);
            }

            Document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the frost section: either a stored message, or eleven value lines and a coloured
        /// verdict, followed by one blank line.
        /// </summary>
        static void WriteFrost(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sFrostCalculation, RtfTextAlignment.Left, true);

            string Message;
            if (Result.TryGetValue(ResourceLookup.lty(633664), out Message))
                Document.AddLine(Message);
            else
            {
                // This count is read as an int and printed with ToString, so it gets no digit
                // count from FloatToStr.
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationNpuch, Result.GetValue(ResourceLookup.lty(633704), 0).ToString()));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationAdmittedLength,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(633730), 0.0), 1)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationUGVFactor,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(633776), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationCompactionFactor,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(633812), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationGranulometricCompositionFactor,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(633862), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationWeightFactor,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(633942), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationEstimatedWetnessFactor,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(633984), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationKFactor,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(634048), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationLpuch,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(634080), 0.0), 1)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationRequiredConstructionHeight,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(634106), 0.0), 1)));
                Document.AddLine(string.Format(ReportProperties.sFrostCalculationRealConstructionHeight,
                    ValueConverter.FloatToStr(Result.GetValue(ResourceLookup.lty(634178), 0.0), 1)));

                // The verdict flag defaults to false, so a missing flag reports failure.
                if (Result.GetValue(ResourceLookup.lty(634206), false))
                    Document.AddLine(ReportProperties.sFrostCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    Document.AddLine(ReportProperties.sFrostCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }

            Document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the static section: one block per calculated item, similar to WriteDisplacement,
        /// but with extra lines when the item carries Values.
        /// </summary>
        static void WriteStatic(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sStaticCalculation, RtfTextAlignment.Left, true);

            string Message;
            // A stored message ends the section after a blank line.
            if (Result.TryGetValue(ResourceLookup.lty(634254), out Message))
            {
                Document.AddLine(Message);
                Document.AddLine(string.Empty);
                return;
            }

            // Without a Loading object, nothing is written after the heading.
            var Loading = Result.GetValue(ResourceLookup.lty(634296), null as RoadBed.Calculations.Loadings.Loading);
            if (Loading != null)
            {
                // The diameter here comes from Loading.Dstatic, not from the fixed 124.0 used by
                // the other writers.
                Document.AddLine(string.Format(ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr(
                    Loading.Dstatic, 2)));

                var Layers = Result.GetValue(ResourceLookup.lty(634314),
                    null as System.Collections.Generic.IList<RoadBed.Calculations.Construction.MaterialParametersLayer>);
                var StaticItems = Result.GetValue(ResourceLookup.lty(634344),
                    null as System.Collections.Generic.IList<RoadBed.Calculations.Strength.DisplCalculationItem>);
                // Both the layer list and the item list are needed for the per-item blocks.
                if (StaticItems != null && Layers != null)
                {
                    // Kprtr is read once and repeated unchanged in each item's block.
                    var Kprtr = Result.GetValue(ResourceLookup.lty(634372), 0.0);

                    foreach (var Item in StaticItems)
                    {
                        // Item.Index must be a valid position in Layers.
                        var Layer = Layers[Item.Index];
                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationCalcLayerName, Layer.Caption));

                        Document.AddLine(ReportProperties.sStaticCalculationEcomTable, RtfTextAlignment.Center);

                        // This table has two columns, and FillStrengthTable fills it instead of
                        // FillSummaryTable.
                        var Table = Document.AddTable();
                        Table.AddCell(0, 0, ReportProperties.sStaticCalculationLayerNumber, RtfTextAlignment.Left);
                        Table.AddCell(0, 1, ReportProperties.sStaticCalculationEcomValue, RtfTextAlignment.Left);
                        Table.ColumnWidth(0, 100);
                        Table.ColumnWidth(1, 150);

                        FillStrengthTable(Table, Item.Items);

                        Document.AddLine(string.Empty);

                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationHeight, Item.Z, 1));
                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationE1, ValueConverter.FloatToStr(
                            Item.E1, 2)));
                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationE2, ValueConverter.FloatToStr(
                            Item.E2, 2)));
                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationPhi, ValueConverter.FloatToStr(
                            Item.PhiSt, 2)));

                        // Tau11 is printed on both branches. When Values is present, an alpha line
                        // and the reinforced Tau11Arm line follow it.
                        if (Item.Values == null)
                            Document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11, ValueConverter.FloatToStr(
                                Item.Tau11, 5)));
                        else
                        {
                            Document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11, ValueConverter.FloatToStr(
                                Item.Tau11, 5)));
                            // This is an exact equality test. The default None, or any value that
                            // combines CalcIsStatic with other bits, selects the alternative alpha
                            // label.
                            if (Result.GetValue(ResourceLookup.lty(634400), RoadBed.Calculations.General.CalculationOptions.None) ==
                                RoadBed.Calculations.General.CalculationOptions.CalcIsStatic)
                                Document.AddLine(string.Format(ReportProperties.sStaticCalculationAlpha, ValueConverter.FloatToStr(
                                    Item.Values.Alpha, 5)));
                            else
                                Document.AddLine(string.Format(ReportProperties.sStaticCalculationAlphaTensar, ValueConverter.FloatToStr(
                                    Item.Values.Alpha, 5)));
                            Document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11Arm, ValueConverter.FloatToStr(
                                Item.Tau11Arm, 5)));
                        }

                        // Gamma is multiplied by 1e6 before printing; for example, 0.0000185
                        // becomes 18.5, formatted with 2 digits requested.
                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationGamma, ValueConverter.FloatToStr(
                            Item.Gamma * 1e+006, 2)));
                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationTpr, ValueConverter.FloatToStr(
                            Item.Tpr, 5)));
                        Document.AddLine(string.Format(ReportProperties.sStaticCalculationKd, ValueConverter.FloatToStr(
                            Item.Kd, 2)));
                        Document.AddLine(string.Format(ReportProperties.sCalculationKpr, ValueConverter.FloatToStr(
                            Item.Kpr, 3)));
                        Document.AddLine(string.Format(ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr(
                            Kprtr, 3)));
                        Document.AddLine(string.Format(ReportProperties.sCalculationKzap, ValueConverter.FloatToStr(
                            Item.Kzap, 3)));

                        // Each item's own CalcDone flag chooses between green and red.
                        if (Item.CalcDone)
                            Document.AddLine(ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                        else
                            Document.AddLine(ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                        Document.AddLine(string.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Writes the trench section with the same labels as WriteDrainage but with its own result
        /// keys. Its value path leaves out the extra blank line.
        /// </summary>
        static void WriteTrench(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sTrenchCalculation, RtfTextAlignment.Left, true);

            string Message;
            if (Result.TryGetValue(ResourceLookup.lty(634442), out Message))
                Document.AddLine(Message);
            else
            {
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationQ, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(634484), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationPikeFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(634504), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(634544), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationReducingFlowFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(634618), 0.0), 3)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationWaterAccumulationFactor, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(634676), 0.0), 2)));
                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationQr, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(634744), 0.0), 5)));

                // This flag defaults to true, so the line is printed when the key is absent and
                // left out only when the stored flag is false.
                if (Result.GetValue(ResourceLookup.lty(634778), true))
                    Document.AddLine(string.Format(ReportProperties.sDrainageCalculationHnas, ValueConverter.FloatToStr(
                        Result.GetValue(ResourceLookup.lty(634804), 0.0) * 100, 1)));

                Document.AddLine(string.Format(ReportProperties.sDrainageCalculationHdr, ValueConverter.FloatToStr(
                    Result.GetValue(ResourceLookup.lty(634830), 0.0), 1)));

                // The verdict flag defaults to false, so a missing flag reports failure.
                if (Result.GetValue(ResourceLookup.lty(634854), false))
                    Document.AddLine(ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    Document.AddLine(ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }

            // This closing blank line is written on both paths.
            Document.AddLine(string.Empty);
        }

        /// <summary>
        /// Writes the general data: two centred title lines, an optional title line, a bold heading
        /// and a borderless two-column table of eight label/value rows.
        /// </summary>
        static void WriteGeneral(RtfDocument Document, CalculationResult Result)
        {
            // The two title lines default to an empty string, so they still take up two lines when
            // the keys are absent.
            Document.AddLine(Result.GetValue(ResourceLookup.lty(634904), string.Empty), RtfTextAlignment.Center);
            Document.AddLine(Result.GetValue(ResourceLookup.lty(634930), string.Empty), RtfTextAlignment.Center);

            Document.AddLine(string.Empty);

            string Address;
            // The title line and its blank line are written only when this value is present.
            if (Result.TryGetValue(ResourceLookup.lty(634956), out Address))
            {
                Document.AddLine(string.Format(ReportProperties.sTitle, Address));

                Document.AddLine(string.Empty);
            }

            Document.AddLine(ReportProperties.sGeneralData, RtfTextAlignment.Center, true);

            Document.AddLine(string.Empty);

            // The label column is 300 wide and the value column 171.
            var Table = Document.AddTable();
            Table.ColumnWidth(0, 300);
            Table.ColumnWidth(1, 171);

            // Every cell created in this table has its Borders set to None right after it is
            // added, label and value cells alike.
            var Cell = Table.AddCell(0, 0, ReportProperties.sCategory);
            Cell.Borders = RtfCellBorders.None;

            RoadBed.Calculations.General.Category Category;
            // Each value row follows the same pattern: when the key is present, the value goes
            // through a ReportLabels text converter; otherwise the cell shows sNone.
            if (Result.TryGetValue(ResourceLookup.lty(634988), out Category))
                Cell = Table.AddCell(0, 1, Labels.ReportLabels.CategoryRomanText(Category));
            else
                Cell = Table.AddCell(0, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;

            Cell = Table.AddCell(1, 0, ReportProperties.sRoadBedType);
            Cell.Borders = RtfCellBorders.None;

            RoadBed.Calculations.General.RoadBedType RoadBedType;
            if (Result.TryGetValue(ResourceLookup.lty(635008), out RoadBedType))
                Cell = Table.AddCell(1, 1, Labels.ReportLabels.RoadBedTypeText(RoadBedType));
            else
                Cell = Table.AddCell(1, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;

            Cell = Table.AddCell(2, 0, ReportProperties.sZone);
            Cell.Borders = RtfCellBorders.None;

            RoadBed.Calculations.General.Zone Zone;
            if (Result.TryGetValue(ResourceLookup.lty(635036), out Zone))
                Cell = Table.AddCell(2, 1, Labels.ReportLabels.ZoneText(Zone));
            else
                Cell = Table.AddCell(2, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;

            Cell = Table.AddCell(3, 0, ReportProperties.sTerraTypeGost71244);
            Cell.Borders = RtfCellBorders.None;

            RoadBed.Calculations.General.TerraType TerraType;
            if (Result.TryGetValue(ResourceLookup.lty(635048), out TerraType))
                Cell = Table.AddCell(3, 1, Labels.ReportLabels.TerraTypeText(TerraType));
            else
                Cell = Table.AddCell(3, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;

            Cell = Table.AddCell(4, 0, ReportProperties.sTsl);
            Cell.Borders = RtfCellBorders.None;

            int Tsl;
            // The Tsl value is an int and is printed with plain ToString.
            if (Result.TryGetValue(ResourceLookup.lty(635072), out Tsl))
                Cell = Table.AddCell(4, 1, Tsl.ToString());
            else
                Cell = Table.AddCell(4, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;
            
            Cell = Table.AddCell(5, 0, ReportProperties.sSafetyLevel);
            Cell.Borders = RtfCellBorders.None;
            // Value is shared by the three double rows. Each TryGetValue overwrites it, and only
            // the success branch that follows reads it.
            double Value;

            // Doubles are printed with 2 digits requested; a missing value shows sNone instead of
            // a number.
            if (Result.TryGetValue(ResourceLookup.lty(635082), out Value))
                Cell = Table.AddCell(5, 1, ValueConverter.FloatToStr(Value, 2));
            else
                Cell = Table.AddCell(5, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;

            Cell = Table.AddCell(6, 0, ReportProperties.sFrezingDepth);
            Cell.Borders = RtfCellBorders.None;

            if (Result.TryGetValue(ResourceLookup.lty(635112), out Value))
                Cell = Table.AddCell(6, 1, ValueConverter.FloatToStr(Value, 2));
            else
                Cell = Table.AddCell(6, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;
            Cell.Borders = RtfCellBorders.None;

            Cell = Table.AddCell(7, 0, ReportProperties.sUGVDistance);
            Cell.Borders = RtfCellBorders.None;

            if (Result.TryGetValue(ResourceLookup.lty(635144), out Value))
                Cell = Table.AddCell(7, 1, ValueConverter.FloatToStr(Value, 2));
            else
                Cell = Table.AddCell(7, 1, ReportProperties.sNone);

            Cell.Borders = RtfCellBorders.None;
        }

        /// <summary>
        /// Writes the error heading and then each message from GetErrors on its own line, with no
        /// trailing blank line.
        /// </summary>
        static void WriteErrors(RtfDocument Document, CalculationResult Result)
        {
            Document.AddLine(ReportProperties.sErrorReport, RtfTextAlignment.Left, true);
            Document.AddLine(string.Empty);

            foreach (var Message in Result.GetErrors())
                Document.AddLine(Message);
        }

        /// <summary>
        /// Routes the result to the writers. If the result has errors, only the error list is
        /// written. Otherwise three nested flags (each defaulting to false) gate, in turn,
        /// everything, then the loading section onward, then the construction and calculation
        /// sections. Within those gates, each bit in Sections selects one writer.
        /// </summary>
        public override void WriteDocumentSection(RtfDocument Document, CalculationResult Result, int Sections)
        {
            bool CalcIsDone;

            if (Result.HasErrors)
                WriteErrors(Document, Result);
            else if (Result.GetValue(ResourceLookup.lty(635172), false))
            {
                // The general section needs only its bit once the first gate passes; it is written
                // before any other section.
                if ((Sections & 1) == 1)
                    WriteGeneral(Document, Result);
                // If this flag is absent or false, nothing after the general section is written,
                // whatever bits Sections carries.
                if (Result.GetValue(ResourceLookup.lty(635224), false))
                {
                    if ((Sections & 2) == 2)
                        WriteLoading(Document, Result);
                    // The third gate covers construction and all the calculation sections below
                    // it.
                    if (Result.GetValue(ResourceLookup.lty(635276), false))
                    {
                        if ((Sections & 4) == 4)
                            WriteConstruction(Document, Result);

                        // TryGetValue here only tests whether the key exists; the stored
                        // CalcIsDone value is ignored. A calculation section is written when its
                        // bit is set and its key exists, even if the stored value is false.
                        if ((Sections & 8) == 8 && Result.TryGetValue(ResourceLookup.lty(635338), out CalcIsDone))
                            WriteDeflection(Document, Result);
                        if ((Sections & 16) == 16 && Result.TryGetValue(ResourceLookup.lty(635390), out CalcIsDone))
                            WriteDisplacement(Document, Result);
                        if ((Sections & 32) == 32 && Result.TryGetValue(ResourceLookup.lty(635438), out CalcIsDone))
                            WriteBend(Document, Result);
                        if ((Sections & 64) == 64 && Result.TryGetValue(ResourceLookup.lty(635484), out CalcIsDone))
                            WriteStatic(Document, Result);
                        if ((Sections & 128) == 128 && Result.TryGetValue(ResourceLookup.lty(635534), out CalcIsDone))
                            WriteFrost(Document, Result);

                        // For example, Sections = 261 (1 + 4 + 256) selects general, construction
                        // and drainage, provided the gates and keys allow them.
                        if ((Sections & 256) == 256)
                        {
                            string Message;
                            // A stored message replaces all three drainage parts. The drainage
                            // heading is written here because none of the drainage writers is
                            // called on this path.
                            if (Result.TryGetValue(ResourceLookup.lty(635582), out Message))
                            {
                                Document.AddLine(ReportProperties.sDrainageCalculation, RtfTextAlignment.Left, true);
                                Document.AddLine(Message);
                            }
                            else
                            {
                                // Absorption, drainage and trench are each written when their own
                                // key exists, independently of one another and in this order.
                                if (Result.TryGetValue(ResourceLookup.lty(635632), out CalcIsDone))
                                    WriteAbsorption(Document, Result);
                                if (Result.TryGetValue(ResourceLookup.lty(635690), out CalcIsDone))
                                    WriteDrainage(Document, Result);
                                if (Result.TryGetValue(ResourceLookup.lty(635744), out CalcIsDone))
                                    WriteTrench(Document, Result);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Creates a new document for each call, fills it through WriteDocumentSection with the
        /// same mask, and passes the finished document to the viewer form.
        /// </summary>
        public override void WriteResultSection(CalculationResult Result, int Sections)
        {
            var Report = new RtfDocument();
            WriteDocumentSection(Report, Result, Sections);

            App.Reports2.RtfViewerForm.ShowDocument(Report);
        }
    }
}
