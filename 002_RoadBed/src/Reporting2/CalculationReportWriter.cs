/*
 * Turns a CalculationResult into a report document. WriteDocumentSection first checks for errors,
 * then passes through nested boolean gates and a caller-supplied bit mask to decide which
 * Write*Section helpers run, in a fixed order. Each helper appends headings, formatted lines and
 * tables to the shared RtfDocument. Values come from the result by ResourceLookup.lty keys,
 * usually with a fallback, so a missing value prints as that fallback instead of stopping the
 * report. Most sections print a stored message string in place of their figures when the result
 * holds one. WriteResultSection makes a fresh document, fills it and hands it to RtfViewerForm for
 * display.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using Localization;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Loadings;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using RoadBed.Properties;
using RoadBed.Reports;
using RtfDocument = RoadBed.Report.ReportDocument;
using RtfCellBorders = RoadBed.Report.CellBorders;
using RtfTextAlignment = RoadBed.Report.TextAlignment;

namespace Reporting2
{
    /// <summary>
    /// Report writer for one CalculationResult. Its public members are the two ReportSectionBase
    /// overrides and the constructor. Every section helper is private static and shares nothing but
    /// the document and result passed in, so the helpers can be reordered or called on their own
    /// without hidden state.
    /// </summary>
    class CalculationReportWriter : ReportSections.ReportSectionBase {
        /// <summary>
        /// Bit values for the sections argument of WriteDocumentSection. Each is tested with
        /// (sections &amp; flag) == flag, so callers OR them together: LoadingFlag | BendFlag =
        /// 0x22 asks for just those two sections. There is no separate flag for absorption or
        /// trench output; both come under DrainageFlag.
        /// </summary>
        public const int GeneralDataFlag = 0x01;        // General data
        public const int LoadingFlag = 0x02;            // Loading
        public const int ConstructionFlag = 0x04;       // Construction
        public const int DeflectionFlag = 0x08;         // Deflect
        public const int DisplacementFlag = 0x10;       // Displacement
        public const int BendFlag = 0x20;               // Bend
        public const int StaticFlag = 0x40;             // Static
        public const int FrostFlag = 0x80;              // Frost
        public const int DrainageFlag = 0x100;          // Drainage
        public const int BendStoneFlag = 0x200;         // Bend stone
        /// <summary>
        /// Sets the low sixteen bits, which covers all ten single flags above (the highest is
        /// 0x200). Passing it turns on every section whose data gates also pass.
        /// </summary>
        public const int AllSectionsFlag = 0xffff;      // Full report

        /// <summary>
        /// Writes the loading block: loading name, P and dynamic diameter, then lines chosen by
        /// calculation type and LoadingOptions bits. Under StressReductionMethod, the intensity
        /// table and band coefficient appear only when neither AlternativeK nor
        /// CustomReinforcModule is set. The Q-to-days lines appear only when AlternativeK is not
        /// set, and the summed Np line appears in every case. Any other type always prints the
        /// Q-to-summed-Np lines, and adds the table with the A coefficient only for
        /// PolynomialMethod without CustomReinforcModule.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteLoadingSection( RtfDocument document, CalculationResult result) {
            // Unlike most check sections, this heading is justified rather than centred.
            document.AddLine (ReportProperties.sLoadingCalculation, RtfTextAlignment.Justify, true);

            // The next line reads loading.Name straight away, so the result must hold a Loading
            // under this key whenever the loading section is requested.
            Loading loading = result.GetValue <Loading>( ResourceLookup.lty (655432), null );
            document.AddLine (string.Format (ReportProperties.sLoadingCalculationName, loading.Name));
            // P is shown to three decimals and the dynamic diameter to two.
            document.AddLine (string.Format (ReportProperties.sCalculationP, ValueConverter.FloatToStr (loading.P, 3)));
            document.AddLine (string.Format (ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr (loading.Ddynamic, 2)));

            // A missing type means StressReductionMethod and missing options mean None. A result
            // with neither stored therefore takes the fullest path: table, band coefficient, all
            // figure lines and summed Np.
            CalculationType calculationType = result.GetValue <CalculationType> (ResourceLookup.lty (655450), CalculationType.StressReductionMethod);
            LoadingOptions options = result.GetValue <LoadingOptions> (ResourceLookup.lty (655486), LoadingOptions.None);

            // Example: StressReductionMethod with AlternativeK set skips both inner blocks and
            // prints only the summed Np line after the opening lines. With only
            // CustomReinforcModule set, it skips the table but still prints Q, Np, Ntsl,
            // deflection factor and days.
            if (calculationType == CalculationType.StressReductionMethod) {
                // This reads as "the AlternativeK bits are not all set", the negated form of the
                // == tests used for option bits in this file.
                if ((options & LoadingOptions.AlternativeK) != LoadingOptions.AlternativeK) {
                    if ((options & LoadingOptions.CustomReinforcModule) != LoadingOptions.CustomReinforcModule) {
                        document.AddLine (ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Justify);

                        // Reduction factor table
                        var table = document.AddTable ();
                        // Row 0 holds the four column titles; data rows start at 1 below them.
                        table.AddCell (0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Center);
                        table.AddCell (0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Center);
                        table.AddCell (0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Center);
                        table.AddCell (0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Center);

                        // Widths are fixed per column and match the polynomial branch below. The
                        // two table blocks differ only in their keys, so a layout change has to be
                        // made in both.
                        table.ColumnWidth (0, 240);
                        table.ColumnWidth (1, 75);
                        table.ColumnWidth (2, 78);
                        table.ColumnWidth (3, 78);

                        // Both lists fall back to null. If either is missing, only the header row
                        // is shown, and the band coefficient still prints after it.
                        IList <IntensityValue> intensities =
                            result.GetValue <IList <IntensityValue>> (ResourceLookup.lty (655520), null);

                        IList <ReductionFactorValue> factors =
                            result.GetValue <IList <ReductionFactorValue>> (ResourceLookup.lty (655556), null);

                        if (intensities != null && factors != null) {
                            int row = 1;

                            // Rows follow intensities.Count, and factors is read at the same
                            // index, so intensity i and factor i share table row i + 1. Example:
                            // three intensities fill rows 1 to 3 under the header.
                            for ( int index = 0; index < intensities.Count; index++, row++ ) {
                                IntensityValue intensity = intensities [index];
                                ReductionFactorValue factor = factors [index];

                                // Columns are intensity name, factor Koeff, intensity value and
                                // factor Result; each number has three decimals.
                                table.AddCell (row, 0, intensity.Name, RtfTextAlignment.Center);
                                table.AddCell (row, 1, ValueConverter.FloatToStr (factor.Koeff, 3), RtfTextAlignment.Center);
                                table.AddCell (row, 2, ValueConverter.FloatToStr (intensity.Value, 3), RtfTextAlignment.Center);
                                table.AddCell (row, 3, ValueConverter.FloatToStr (factor.Result, 3), RtfTextAlignment.Center);
                            }
                        }

                        // A blank line separates the table from the coefficient line that follows.
                        document.AddLine (string.Empty);
                        // FloatToStr is called here without a digit count, unlike the lines around
                        // it, so the band coefficient uses ValueConverter's default precision.
                        document.AddLine (string.Format (ReportProperties.sLoadingCalculationBandCoefficient, ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655608), 0))));
                    }

                    // The Q, Np, Ntsl, deflection factor and days lines sit outside the
                    // CustomReinforcModule test, so within this branch only AlternativeK removes
                    // them.
                    document.AddLine (string.Format (ReportProperties.sLoadingCalculationQvalue, ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655648), 0), 3)));

                    // Np and Ntsl each take two format arguments: an Int32 count turned to text
                    // with ToString, and a Double at three decimals. Both are read from separate
                    // keys with 0 as the fallback.
                    document.AddLine (string.Format (ReportProperties.sLoadingCalculationNp, result.GetValue <Int32> (ResourceLookup.lty (655654), 0).ToString (),
                        ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655660), 0), 3)));

                    document.AddLine (string.Format (ReportProperties.sLoadingCalculationNtsl, result.GetValue <Int32> (ResourceLookup.lty (655684), 0).ToString (),
                        ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655694), 0), 3)));

                    document.AddLine (string.Format (ReportProperties.sLoadingCalculationDeflectionFactor,
                        ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655722), 0), 2)));

                    // Days are passed to string.Format as a raw Int32; a missing entry prints as
                    // 0.
                    document.AddLine (string.Format (ReportProperties.sLoadingCalculationDaysNumber, result.GetValue <Int32> (ResourceLookup.lty (655776), 0)));
                }

                // Under StressReductionMethod this summed Np line prints whatever the option bits
                // are.
                document.AddLine (string.Format (ReportProperties.sLoadingCalculationSummNp,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655818), 0), 3)));
            }
            else {
                // For any type other than StressReductionMethod, the table appears only for
                // PolynomialMethod without CustomReinforcModule. AlternativeK is not consulted
                // anywhere in this branch.
                if ((options & LoadingOptions.CustomReinforcModule) != LoadingOptions.CustomReinforcModule && calculationType == CalculationType.PolynomialMethod) {
                    document.AddLine (ReportProperties.sLoadingCalculationReductionFactorTable, RtfTextAlignment.Justify);

                    // Reduction factor table
                    var table = document.AddTable ();
                    table.AddCell (0, 0, ReportProperties.sLoadingCalculationReductionFactorName, RtfTextAlignment.Center);
                    table.AddCell (0, 1, ReportProperties.sLoadingCalculationReductionFactor, RtfTextAlignment.Center);
                    table.AddCell (0, 2, ReportProperties.sLoadingCalculationReductionFactorValue, RtfTextAlignment.Center);
                    table.AddCell (0, 3, ReportProperties.sLoadingCalculationNtable, RtfTextAlignment.Center);

                    table.ColumnWidth (0, 240);
                    table.ColumnWidth (1, 75);
                    table.ColumnWidth (2, 78);
                    table.ColumnWidth (3, 78);

                    // This is the same table as in the stress-reduction branch, but fed from this
                    // branch's own keys for intensities and factors.
                    IList <IntensityValue> intensities =
                        result.GetValue <IList <IntensityValue>> (ResourceLookup.lty (655850), null);

                    IList <ReductionFactorValue> factors =
                        result.GetValue <IList <ReductionFactorValue>> (ResourceLookup.lty (655886), null);

                    if (intensities != null && factors != null) {
                        int row = 1;

                        for ( int index = 0; index < intensities.Count; index++, row++ ) {
                            IntensityValue intensity = intensities [index];
                            ReductionFactorValue factor = factors [index];

                            table.AddCell (row, 0, intensity.Name, RtfTextAlignment.Center);
                            table.AddCell (row, 1, ValueConverter.FloatToStr (factor.Koeff, 3), RtfTextAlignment.Center);
                            table.AddCell (row, 2, ValueConverter.FloatToStr (intensity.Value, 3), RtfTextAlignment.Center);
                            table.AddCell (row, 3, ValueConverter.FloatToStr (factor.Result, 3), RtfTextAlignment.Center);
                        }
                    }

                    document.AddLine (string.Empty);
                    // This branch ends the table block with the A coefficient, again at
                    // FloatToStr's default digits, where the other branch shows the band
                    // coefficient.
                    document.AddLine (string.Format (ReportProperties.sLoadingCalculationACoefficient, ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655938), 0))));
                }

                // From here on, every line prints for every non-stress-reduction type.
                document.AddLine (string.Format (ReportProperties.sLoadingCalculationQvalue, ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655972), 0), 3)));

                // Np uses the sLoadingCalculationNpside wording here instead of
                // sLoadingCalculationNp, with the same count-plus-value argument pair.
                document.AddLine (string.Format (ReportProperties.sLoadingCalculationNpside, result.GetValue <Int32> (ResourceLookup.lty (655978), 0).ToString (),
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (655984), 0), 3)));

                document.AddLine (string.Format (ReportProperties.sLoadingCalculationNtsl, result.GetValue <Int32> (ResourceLookup.lty (656008), 0).ToString (),
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656018), 0), 3)));

                document.AddLine (string.Format (ReportProperties.sLoadingCalculationDeflectionFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656046), 0), 2)));

                document.AddLine (string.Format (ReportProperties.sLoadingCalculationDaysNumber, result.GetValue <Int32> (ResourceLookup.lty (656100), 0)));

                document.AddLine (string.Format (ReportProperties.sLoadingCalculationSummNp,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656142), 0), 3)));
            }

            // This trailing blank line separates the loading block from whatever section is
            // written next into the same document.
            document.AddLine (string.Empty);
        }

        /// <summary>
        /// Writes the absorption block, which WriteDocumentSection calls under DrainageFlag. It
        /// prints a centred heading, then either the stored message or Q, pore filling factor and
        /// Hdr followed by a green or red verdict. It borrows the drainage wording for the last two
        /// figures and for the verdict.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteAbsorptionSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sAbsorbtionCalculation, RtfTextAlignment.Center, true);
            document.AddLine (string.Empty);

            string message;

            // A stored message replaces all figures and the verdict; only the heading and the
            // blank lines surround it.
            if (result.TryGetValue <string> (ResourceLookup.lty (656174), out message))
                document.AddLine (message);
            else {
                // Q and the pore filling factor show five decimals and Hdr one; missing values
                // print as 0.
                document.AddLine (string.Format (ReportProperties.sAbsorbtionCalculationQ, ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656224), 0.0), 5)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationPoreFillingFactor, ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656252), 0.0), 5)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationHdr, ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656316), 0.0), 1)));

                // A missing verdict counts as false, so the red failed line is shown unless the
                // result stores true.
                if (result.GetValue <Boolean> (ResourceLookup.lty (656348), false))
                    document.AddLine (ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    document.AddLine (ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }

            document.AddLine (string.Empty);
        }

        /// <summary>
        /// Writes the bend check, unless a message replaces it. It prints a layer table filled by
        /// FillStrengthTable, asphalt height, summed Np, E1, optional reinforcement lines, sigma,
        /// optional Ka and Knp, Rn, Kpr and Kzap. If a second set of results is stored, the same
        /// run of lines repeats from its own keys. The block ends with Kprtr and a green or red
        /// verdict.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteBendSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sBendCalculation, RtfTextAlignment.Center, true);

            string message;
            // In the message case the method adds its own blank line, because the final blank line
            // sits inside the else branch. Both paths therefore end with exactly one blank line.
            if (result.TryGetValue <string> (ResourceLookup.lty (656406), out message)) {
                document.AddLine (message);
                document.AddLine (string.Empty);
            }
            else {
                document.AddLine (ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Justify);

                // Table with layer data
                var table = document.AddTable ();
                table.AddCell (0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Center);
                table.AddCell (0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Center);

                table.ColumnWidth (0, 100);
                table.ColumnWidth (1, 150);

                // Fill in the table
                IList <StrengthCalculationItem> items = result.GetValue <IList <StrengthCalculationItem>> (ResourceLookup.lty (656444), null);
                // Without items, the table keeps only its header row.
                if (items != null)
                    ReportSections.ReportSectionBase.FillStrengthTable (table, items);

                document.AddLine (string.Empty);

                document.AddLine (string.Format (ReportProperties.sPnstBendCalculationAsphaltHeight,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656468), 0.0), 1)));

                // Summed Np takes an Int32 count and a Double at two decimals, not three as in the
                // loading section.
                document.AddLine (string.Format (ReportProperties.sPnstBendCalculationSummNp,
                    result.GetValue <Int32> (ResourceLookup.lty (656510), 0).ToString (),
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (656532), 0), 2)));

                document.AddLine (string.Empty);

                document.AddLine (string.Format (ReportProperties.sBendCalculationE1, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (656558), 0.0), 2)));

                // The reinforcement lines appear only when the reinforced modulus is stored; its
                // value is printed last in this group.
                Double reinforcedModulus;
                if (result.TryGetValue <double> (ResourceLookup.lty (656576), out reinforcedModulus)) {
                    // Указана информация о геосинтетике
                    var geosynthetic = result.GetValue <GeosynteticValues> (ResourceLookup.lty (656600), null);

                    // The alpha line also needs the geosynthetic values. If they are missing, only
                    // the reinforced modulus line prints.
                    if (geosynthetic != null) {
                        // Коэффициент Alpha
                        if (result.GetValue <CalculationOptions> (ResourceLookup.lty (656652), (CalculationOptions)0) == CalculationOptions.AlternativeK) {
                            document.AddLine (string.Format (ReportProperties.sBendCalculationAlpha,
                                ValueConverter.FloatToStr (geosynthetic.Alpha, 2)));
                        }
                        else {
                            document.AddLine (string.Format (ReportProperties.sBendCalculationAlphaTensar,
                                ValueConverter.FloatToStr (geosynthetic.Alpha, 2)));
                        }
                    }

                    // Модуль упругости арматуры
                    document.AddLine (string.Format (ReportProperties.sBendCalculationEcomArm,
                        ValueConverter.FloatToStr (reinforcedModulus, 2)));
                }

                document.AddLine (string.Format (ReportProperties.sBendCalculationSigma, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (656694), 0.0), 3)));

                // Ka and Knp are tried only when this flag is true, and then both must be stored.
                // Because && short-circuits, knp is not read when ka is missing. If either is
                // absent, a fixed line saying they are not needed prints instead.
                if (result.GetValue <Boolean> (ResourceLookup.lty (656718), false)) {
                    // В этом случае эти коэффициенты важны
                    Double ka, knp;
                    if (result.TryGetValue <Double> (ResourceLookup.lty (656752), out ka) &&
                        result.TryGetValue <Double> (ResourceLookup.lty (656770), out knp)) {
                        document.AddLine (string.Format (ReportProperties.sBendCalculationKa, ValueConverter.FloatToStr (ka, 3)));
                        document.AddLine (string.Format (ReportProperties.sBendCalculationKnp, ValueConverter.FloatToStr (knp, 3)));
                    }
                    else
                        document.AddLine (ReportProperties.sBendCalculationKaAndKnpNotNeed);
                }

                // Rn, Kpr and Kzap follow at three decimals each, with 0 for a missing entry.
                document.AddLine (string.Format (ReportProperties.sBendCalculationRn, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (656790), 0.0), 3)));

                document.AddLine (string.Format (ReportProperties.sCalculationKpr, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (656808), 0.0), 3)));

                document.AddLine (string.Format (ReportProperties.sCalculationKzap, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (656828), 0.0), 3)));

                document.AddLine (string.Empty);

                // Only the presence of this entry matters; additionalValue itself is never
                // printed.
                Double additionalValue;
                if (result.TryGetValue <Double> (ResourceLookup.lty (656850), out additionalValue)) {
                    // Дополнительные результаты расчёта
                    document.AddLine (ReportProperties.sBendCalculationNew, RtfTextAlignment.Justify);
                    document.AddLine (ReportProperties.sBendCalculationEcomTable, RtfTextAlignment.Justify);

                    // Table with layer data
                    table = document.AddTable ();
                    table.AddCell (0, 0, ReportProperties.sBendCalculationLayerNumber, RtfTextAlignment.Center);
                    table.AddCell (0, 1, ReportProperties.sBendCalculationEcomValue, RtfTextAlignment.Center);

                    table.ColumnWidth (0, 100);
                    table.ColumnWidth (1, 150);

                    // Fill in the table
                    items = result.GetValue <IList <StrengthCalculationItem>> (ResourceLookup.lty (656874), null);
                    if (items != null)
                        ReportSections.ReportSectionBase.FillStrengthTable (table, items);

                    document.AddLine (string.Empty);

                    document.AddLine (string.Format (ReportProperties.sBendCalculationE1, ValueConverter.FloatToStr (
                        result.GetValue <Double> (ResourceLookup.lty (656904), 0.0), 2)));
                    document.AddLine (string.Format (ReportProperties.sBendCalculationSigma, ValueConverter.FloatToStr (
                        result.GetValue <Double> (ResourceLookup.lty (656928), 0.0), 3)));

                    // Same Ka/Knp rule as the first pass, read from this pass's own keys.
                    if (result.GetValue <Boolean> (ResourceLookup.lty (656958), false)) {
                        // В этом случае эти коэффициенты важны
                        Double ka, knp;
                        if (result.TryGetValue <Double> (ResourceLookup.lty (656998), out ka) &&
                            result.TryGetValue <Double> (ResourceLookup.lty (657022), out knp)) {
                            document.AddLine (string.Format (ReportProperties.sBendCalculationKa, ValueConverter.FloatToStr (ka, 3)));
                            document.AddLine (string.Format (ReportProperties.sBendCalculationKnp, ValueConverter.FloatToStr (knp, 3)));
                        }
                        else
                            document.AddLine (ReportProperties.sBendCalculationKaAndKnpNotNeed);
                    }

                    document.AddLine (string.Format (ReportProperties.sBendCalculationRn, ValueConverter.FloatToStr (
                        result.GetValue <Double> (ResourceLookup.lty (657048), 0.0), 3)));

                    document.AddLine (string.Format (ReportProperties.sCalculationKpr, ValueConverter.FloatToStr (
                        result.GetValue <Double> (ResourceLookup.lty (657072), 0.0), 3)));

                    document.AddLine (string.Format (ReportProperties.sCalculationKzap, ValueConverter.FloatToStr (
                        result.GetValue <Double> (ResourceLookup.lty (657098), 0.0), 3)));
                }

                // Kprtr and the verdict print once, after one or both passes.
                document.AddLine (string.Format (ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (657126), 0.0), 3)));

                // A missing verdict counts as false and prints the red failed line.
                if (result.GetValue <Boolean> (ResourceLookup.lty (657150), false))
                    document.AddLine (ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    document.AddLine (ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                document.AddLine (string.Empty);
            }
        }

        /// <summary>
        /// Writes the bend check for stone layers as one sub-block per BendStoneCalculationItem.
        /// Each sub-block names its layer and shows its strength table, top depth and thickness,
        /// moduli above, within and below, sigma, R, Kpr, the shared Kprtr and its own verdict.
        /// Nothing past the heading prints unless a Loading is stored, and nothing past the
        /// diameter line unless both the layer list and the item list are.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteBendStoneSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sBendStoneCalculation, RtfTextAlignment.Center, true);

            string message;
            // A stored message replaces every sub-block; the message path adds its own blank line.
            if (result.TryGetValue <string> (ResourceLookup.lty (657196), out message)) {
                document.AddLine (message);
                document.AddLine (string.Empty);
            }
            else {
                var loading = result.GetValue <Loading> (ResourceLookup.lty (657246), null);
                if (loading != null) {
                    // The dynamic diameter is shown, matching the displacement section; the static
                    // section uses Dstatic instead.
                    document.AddLine (string.Format (ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr (loading.Ddynamic, 2)));

                    // Store layers
                    var layers = result.GetValue <IList <MaterialParametersLayer>> (ResourceLookup.lty (657264), null);
                    var items = result.GetValue <IList <BendStoneCalculationItem>> (ResourceLookup.lty (657294), null);

                    if (items != null && layers != null) {
                        // Kprtr is read once here and repeated unchanged in every sub-block.
                        var kprtr = result.GetValue <Double> (ResourceLookup.lty (657330), 0.0);

                        foreach ( var item in items ) {
                            // item.Index picks this item's layer, so item indexes refer to
                            // positions in the stored layer list.
                            var layer = layers [item.Index];

                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationCalcLayerName, layer.Caption));
                            document.AddLine (ReportProperties.sBendStoneCalculationEcomTable, RtfTextAlignment.Justify);

                            // Table with layer data
                            var table = document.AddTable ();
                            table.AddCell (0, 0, ReportProperties.sBendStoneCalculationLayerNumber, RtfTextAlignment.Center);
                            table.AddCell (0, 1, ReportProperties.sBendStoneCalculationEcomValue, RtfTextAlignment.Center);

                            table.ColumnWidth (0, 100);
                            table.ColumnWidth (1, 150);

                            // The table rows come from this item's own Items list, not from a
                            // result key.
                            ReportSections.ReportSectionBase.FillStrengthTable (table, item.Items);

                            // The layer's own modulus is layer parameter 2; when the layer lacks
                            // it, the E line shows 0.
                            Double layerModulus;
                            if (layer.TryGetValue (2, out layerModulus) == false)
                                layerModulus = 0;

                            document.AddLine (string.Empty);

                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationHeightTop,
                                ValueConverter.FloatToStr (item.HeightTop, 2)));

                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationHeight,
                                ValueConverter.FloatToStr (layer.Height, 2)));

                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationETop,
                                ValueConverter.FloatToStr (item.Etop, 3)));

                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationE,
                                ValueConverter.FloatToStr (layerModulus, 3)));

                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationEBottom,
                                ValueConverter.FloatToStr (item.Ebottom, 3)));

                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationSigma,
                                ValueConverter.FloatToStr (item.Sigma, 3)));

                            // R gets five decimals, while the other figures get two or three.
                            document.AddLine (string.Format (ReportProperties.sBendStoneCalculationRn,
                                ValueConverter.FloatToStr (item.R, 5)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKpr,
                                ValueConverter.FloatToStr (item.Kpr, 3)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKprtr,
                                ValueConverter.FloatToStr (kprtr, 3)));

                            // Each item carries its own verdict, so one report can show some stone
                            // layers passing and others failing.
                            if (item.CalcDone)
                                document.AddLine (ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                            else
                                document.AddLine (ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                            document.AddLine (string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the construction block: an optional weak-subgrade warning, an optional
        /// fortified-ground explanation with two tables, a parameter table of each layer's stored
        /// material values, then the layer table with heights, names and new/existing marks. It
        /// ends with the wear or protected-layers line and the optional reinforcement modulus.
        /// Everything after the warning needs a non-empty layer list. Wear and options are read up
        /// front because both the first layer's height cell and the closing lines use them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteConstructionSection( RtfDocument document, CalculationResult result) {
            Int32 newLayerCount = result.GetValue <Int32> (ResourceLookup.lty (657366), 0); // count of new layers
            // These option bits decide how the first layer's height is shown and which closing
            // lines print.
            ConstructionOptions options = result.GetValue <ConstructionOptions> (ResourceLookup.lty (657402), ConstructionOptions.None);
            Double wear = result.GetValue <Double> (ResourceLookup.lty (657446), 0);                     // wear value

            document.AddLine (ReportProperties.sConstructionCalculation, RtfTextAlignment.Justify, true);
            document.AddLine (string.Empty);

            // Only the presence of this entry triggers the warning. Its two figures come from
            // separate keys and are read without a fallback value.
            if (result.HasValue (ResourceLookup.lty (657496))) {
                document.AddLine (string.Format (RoadBed.Properties.Resources.sReportWeakEMessage1,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (657534)), 2)));
                document.AddLine (string.Format (RoadBed.Properties.Resources.sReportWeakEMessage2,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (657572)), 2)));
                document.AddLine (RoadBed.Properties.Resources.sReportWeakEMessage3);
                document.AddLine (string.Empty);
            }

            IList <MaterialParametersLayer> layers = result.GetValue <IList <MaterialParametersLayer>> (ResourceLookup.lty (657596), null);
            // A null or empty layer list ends the section after the heading and any warning.
            if (layers != null && layers.Count > 0) {
                Double fortifiedValue;
                Double compositeModulus;

                // The fortified tables need parameters 22 and 0 on the last layer of the list; if
                // either is missing, the whole fortified block is skipped.
                if (layers [layers.Count - 1].TryGetValue (22, out fortifiedValue) &&
                    layers [layers.Count - 1].TryGetValue (0, out compositeModulus)) {
                    // The cast throws InvalidCastException if this layer's Material is not a
                    // RoadBedLinkedGround.
                    var ground = (RoadBedLinkedGround) layers [layers.Count - 1].Material;

                    document.AddLine (ReportProperties.sEFortifiedPart1);
                    document.AddLine (ReportProperties.sEFortifiedPart2);

                    // The first table has one data row with reason, fortified E and fortified
                    // height, in that column order.
                    var fortifiedTable = document.AddTable ();
                    fortifiedTable.AddCell (0, 0, ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (0, 1, ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (0, 2, ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Center);

                    fortifiedTable.AddCell (1, 0, ground.FortifiedReason, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (1, 1, ValueConverter.FloatToStr (ground.FortifiedE, 2), RtfTextAlignment.Center);
                    fortifiedTable.AddCell (1, 2, ValueConverter.FloatToStr (ground.FortifiedH, 2), RtfTextAlignment.Center);

                    document.AddLine (ReportProperties.sEFortifiedPart3);
                    document.AddLine (ReportProperties.sEFortifiedPart4);

                    // The second table swaps the E and height columns and adds an Ecom column.
                    fortifiedTable = document.AddTable ();
                    fortifiedTable.AddCell (0, 0, ReportProperties.sEFortifiedMaterialColumn, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (0, 1, ReportProperties.sEFortifiedHeightColumn, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (0, 2, ReportProperties.sEFortifiedEColumn, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (0, 3, ReportProperties.sEFortifiedEComColumn, RtfTextAlignment.Center);

                    fortifiedTable.AddCell (1, 0, ground.FortifiedReason, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (1, 1, ValueConverter.FloatToStr (ground.FortifiedH, 2), RtfTextAlignment.Center);
                    fortifiedTable.AddCell (1, 2, ValueConverter.FloatToStr (ground.FortifiedE, 2), RtfTextAlignment.Center);
                    // The composite modulus cell is given a row span of 2, so it runs beside both
                    // the fortified-material row and the row below it.
                    fortifiedTable.AddCell (1, 3, 2, 1, ValueConverter.FloatToStr (compositeModulus, 2), RtfTextAlignment.Center);

                    // Row 2 names the material from a stored string, shows sNone for height and
                    // prints parameter 22 at FloatToStr's default digits.
                    fortifiedTable.AddCell (2, 0, result.GetValue <String> (ResourceLookup.lty (657626)), RtfTextAlignment.Center);
                    fortifiedTable.AddCell (2, 1, ReportProperties.sNone, RtfTextAlignment.Center);
                    fortifiedTable.AddCell (2, 2, ValueConverter.FloatToStr (fortifiedValue), RtfTextAlignment.Center);
                }

                document.AddLine (ReportProperties.sConstructionParams, RtfTextAlignment.Justify);

                var paramsTable = document.AddTable ();

                paramsTable.AddCell (0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Center);
                paramsTable.AddCell (0, 1, ReportProperties.sConstructionTableParamName, RtfTextAlignment.Center);
                paramsTable.AddCell (0, 2, ReportProperties.sConstructionTableParamValue, RtfTextAlignment.Center);

                Int32 row = 1;

                // names, digits and MaterialParametersLayer.INDEXES are parallel arrays: entry i
                // gives the label, the decimal count and the layer parameter index. All three must
                // keep the same order, and INDEXES needs at least names.Length (15) entries.
                String [] names = {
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

                // Example: entry 6 pairs ResourceTextC with five decimals, and entry 14 pairs
                // sFullPrice with one.
                Int32 [] digits = { 2, 2, 2, 2, 2, 2, 5, 5, 3, 2, 2, 2, 2, 2, 1 };

                Int32 layerNumber = 0;
                // Layers with no stored parameters add no rows and take no number. Example: 3
                // values found in the first layer fill rows 1 to 3, numbered 1. The next layer
                // with none is skipped. A following layer with 2 values fills rows 4 and 5 and is
                // numbered 2.
                foreach ( var layer in layers ) {
                    Int32 firstRow = row;

                    for ( Int32 index = 0; index < names.Length; index++ ) {
                        Int32 parameterIndex = MaterialParametersLayer.INDEXES [index];
                        Double value;

                        // Parameter 12 is listed only for asphalt layers, even if another material
                        // stores it.
                        if (parameterIndex == 12 && !(layer.Material is RoadBedAsphalt))
                            continue;

                        // Column 0 is left empty here and filled once per layer after the inner
                        // loop.
                        if (layer.TryGetValue (parameterIndex, out value)) {
                            paramsTable.AddCell (row, 1, names [index], RtfTextAlignment.Center);
                            paramsTable.AddCell (row, 2, ValueConverter.FloatToStr (value, digits [index]), RtfTextAlignment.Center);

                            row++;
                        }
                    }

                    // The number cell starts at the layer's first row and spans row - firstRow
                    // rows, so it runs down beside all that layer's values. layerNumber increases
                    // only here.
                    if (row - firstRow > 0)
                        paramsTable.AddCell (firstRow, 0, row - firstRow, 1, string.Format (ResourceLookup.lty (657652), ++layerNumber), RtfTextAlignment.Center);
                }

                // Widths are set after the rows and apply by column index.
                paramsTable.ColumnWidth (0, 50);
                paramsTable.ColumnWidth (1, 250);
                paramsTable.ColumnWidth (2, 100);

                document.AddLine (string.Empty);

                document.AddLine (ReportProperties.sConstructionTable, RtfTextAlignment.Justify);

                var layersTable = document.AddTable ();
                layersTable.AddCell (0, 0, ReportProperties.sConstructionTableNumberColumn, RtfTextAlignment.Center);
                layersTable.AddCell (0, 1, ReportProperties.sConstructionTableHeightColumn, RtfTextAlignment.Center);
                layersTable.AddCell (0, 2, ReportProperties.sConstructionTableNameColumn, RtfTextAlignment.Center);
                layersTable.AddCell (0, 3, ReportProperties.sConstructionTableTypeColumn, RtfTextAlignment.Center);

                // The layer table restarts its own row count under its header row.
                row = 1;

                // Unlike the parameter table, every layer here gets a number (its list position
                // plus one), whether or not it has stored values.
                for ( Int32 index = 0; index < layers.Count; index++ ) {
                    var layer = layers [index];
                    // A layer with parameter 19 or 22 takes two rows, one for the extra line below
                    // it. Row increases by rowSpan per layer, so the next layer starts after both
                    // rows.
                    Int32 rowSpan = layer.Contains (19) || layer.Contains (22) ? 2 : 1;

                    // This prints the layer number, not the row counter, which a two-row layer
                    // moves on by two.
                    layersTable.AddCell (row, 0, rowSpan, 1, string.Format (ResourceLookup.lty (657666), index + 1), RtfTextAlignment.Center);

                    // The first layer's height includes the wear. Without ReinforceBottom, two
                    // numbers go into the 657680 format: height plus wear, then height. Example:
                    // height 10 and wear 2 give the values 12 and 10. With ReinforceBottom, only
                    // 12 is shown.
                    if (index == 0) {
                        if ((options & ConstructionOptions.ReinforceBottom) != ConstructionOptions.ReinforceBottom)
                            layersTable.AddCell (row, 1, rowSpan, 1, string.Format (ResourceLookup.lty (657680), ValueConverter.FloatToStr (layer.Height + wear, 2),
                                ValueConverter.FloatToStr (layer.Height, 2)), RtfTextAlignment.Center);
                        else
                            layersTable.AddCell (row, 1, rowSpan, 1, ValueConverter.FloatToStr (layer.Height + wear, 2), RtfTextAlignment.Center);

                        // For the first layer the parameter 19/22 split is not drawn: its height
                        // and name cells span rowSpan, so a two-row first layer just gets taller
                        // cells.
                        layersTable.AddCell (row, 2, rowSpan, 1, layer.Caption, RtfTextAlignment.Center);
                    }
                    else {
                        // Parameter 22 is checked before 19, so a layer holding both is laid out
                        // as fortified ground. The top row holds the fortified height and reason,
                        // and the second row the layer's own height and caption, each in a
                        // single-row cell.
                        if (layer.Contains (22)) {
                            // The cast throws InvalidCastException if this layer's Material is not
                            // a RoadBedLinkedGround.
                            var ground = (RoadBedLinkedGround) layer.Material;

                            layersTable.AddCell (row, 1, ValueConverter.FloatToStr (ground.FortifiedH, 2), RtfTextAlignment.Center);
                            layersTable.AddCell (row + 1, 1, ValueConverter.FloatToStr (layer.Height, 2), RtfTextAlignment.Center);

                            layersTable.AddCell (row, 2, ground.FortifiedReason, RtfTextAlignment.Center);
                            layersTable.AddCell (row + 1, 2, layer.Caption, RtfTextAlignment.Center);
                        }
                        else if (layer.Contains (19))
                        {
                            // A layer with parameter 19 keeps one height cell spanning both rows,
                            // with its caption above and the stabilised description below.
                            layersTable.AddCell (row, 1, rowSpan, 1, ValueConverter.FloatToStr (layer.Height, 2), RtfTextAlignment.Center);
                            layersTable.AddCell (row, 2, layer.Caption, RtfTextAlignment.Center);
                            layersTable.AddCell (row + 1, 2, RoadBed.Properties.Resources.sStabilizedReasonDescription, RtfTextAlignment.Center);
                        }
                        else {
                            // For a layer with neither parameter, rowSpan is 1, so these are
                            // ordinary single cells.
                            layersTable.AddCell (row, 1, rowSpan, 1, ValueConverter.FloatToStr (layer.Height, 2), RtfTextAlignment.Center);
                            layersTable.AddCell (row, 2, rowSpan, 1, layer.Caption, RtfTextAlignment.Center);
                        }
                    }

                    // Layers whose index is below newLayerCount are marked new, and the rest
                    // existing. Example: newLayerCount 2 with four layers marks the first two new
                    // and the last two existing. With 0, all are existing.
                    if (index < newLayerCount)
                        layersTable.AddCell (row, 3, rowSpan, 1, RoadBed.Properties.Resources.sNewLayer, RtfTextAlignment.Center);
                    else
                        layersTable.AddCell (row, 3, rowSpan, 1, RoadBed.Properties.Resources.sExistingLayer, RtfTextAlignment.Center);

                    row += rowSpan;
                }

                // The widths are set after the rows, as in the parameter table.
                layersTable.ColumnWidth (0, 50);
                layersTable.ColumnWidth (1, 100);
                layersTable.ColumnWidth (2, 221);
                layersTable.ColumnWidth (3, 100);

                document.AddLine (string.Empty);

                // With ReinforceBottom, the wear figure is replaced by the protected-layers note,
                // matching the first layer's height cell, which then omits the bare height.
                if ((options & ConstructionOptions.ReinforceBottom) == ConstructionOptions.ReinforceBottom)
                    document.AddLine (ReportProperties.sHasProtectedLayers);
                else
                    document.AddLine (string.Format (ReportProperties.sConstructionWearValue, ValueConverter.FloatToStr (wear, 2)));

                document.AddLine (string.Empty);

                // Если есть модуль дополнительной армировки, выведем его
                if ((options & ConstructionOptions.ReinforcModule) == ConstructionOptions.ReinforcModule) {
                    // The modulus falls back to 0 when the option is set but no value is stored.
                    document.AddLine (string.Format (ReportProperties.sCustomReinforcementModule,
                        ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (657702), 0), 2)));
                    document.AddLine (string.Empty);
                }
            }
        }

        /// <summary>
        /// Writes the deflection check, unless a message replaces it. It prints Emin, a layer
        /// table, and the composite modulus, with alpha and reinforced modulus lines when a
        /// reinforced modulus is stored. Kpr, Kprtr, Kzap and a green or red verdict follow. The
        /// composite modulus comes from different keys in the reinforced and plain paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteDeflectionSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sDeflectCalculation, RtfTextAlignment.Center, true);

            string message;
            if (result.TryGetValue <string> (ResourceLookup.lty (657760), out message))
                document.AddLine (message);
            else {
                document.AddLine (string.Format (ReportProperties.sDeflectCalculationEmin, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (657804), 0.0), 2)));

                document.AddLine (string.Empty);
                document.AddLine (ReportProperties.sDeflectCalculationEcomTable, RtfTextAlignment.Justify);

                // Table with layer data
                var table = document.AddTable ();
                table.AddCell (0, 0, ReportProperties.sDeflectCalculationLayerNumber, RtfTextAlignment.Center);
                table.AddCell (0, 1, ReportProperties.sDeflectCalculationEcomValue, RtfTextAlignment.Center);

                table.ColumnWidth (0, 100);
                table.ColumnWidth (1, 150);

                // Fill in the table
                IList <StrengthCalculationItem> items = result.GetValue <IList <StrengthCalculationItem>> (ResourceLookup.lty (657834), null);
                if (items != null)
                    ReportSections.ReportSectionBase.FillStrengthTable (table, items);

                document.AddLine (string.Empty);

                Double reinforcedModulus;
                // The presence of the reinforced modulus picks the path. In it, Ecom prints first,
                // then alpha if geosynthetic values exist, then the reinforced modulus.
                if (result.TryGetValue <double> (ResourceLookup.lty (657864), out reinforcedModulus)) {
                    document.AddLine (string.Format (ReportProperties.sDeflectCalculationEcom, ValueConverter.FloatToStr (
                        result.GetValue <Double> (ResourceLookup.lty (657894), 0.0), 2)));

                    // Geosyntetic layer
                    var geosynthetic = result.GetValue <GeosynteticValues> (ResourceLookup.lty (657924), null);

                    if ( geosynthetic != null ) {
                        // An exact equality with AlternativeK picks the plain alpha wording; any
                        // other value, including none stored, picks the Tensar wording.
                        if ( result.GetValue <CalculationOptions> ( ResourceLookup.lty ( 657982 ), (CalculationOptions)0 ) == CalculationOptions.AlternativeK ) {
                            document.AddLine( string.Format( ReportProperties.sDeflectCalculationAlpha, ValueConverter.FloatToStr( geosynthetic.Alpha, 2 ) ) );
                        }
                        else {
                            document.AddLine( string.Format( ReportProperties.sDeflectCalculationAlphaTensar, ValueConverter.FloatToStr( geosynthetic.Alpha, 2 ) ) );
                        }
                    }

                    document.AddLine (string.Format (ReportProperties.sDeflectCalculationEcomArm, ValueConverter.FloatToStr (reinforcedModulus, 2)));
                }
                else
                    document.AddLine (string.Format (ReportProperties.sDeflectCalculationEcom, ValueConverter.FloatToStr (
                        result.GetValue <Double> (ResourceLookup.lty (658024), 0.0), 2)));

                document.AddLine (string.Format (ReportProperties.sCalculationKpr, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (658054), 0.0), 3)));

                document.AddLine (string.Format (ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (658080), 0.0), 3)));

                document.AddLine (string.Format (ReportProperties.sCalculationKzap, ValueConverter.FloatToStr (
                    result.GetValue <Double> (ResourceLookup.lty (658110), 0.0), 3)));

                // A missing verdict counts as false and prints the red failed line.
                if (result.GetValue <Boolean> (ResourceLookup.lty (658138), false))
                    document.AddLine (ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    document.AddLine (ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }

            // Both branches end with this single blank line.
            document.AddLine (string.Empty);
        }

        /// <summary>
        /// Writes the displacement check as one sub-block per DisplCalculationItem, each tied to a
        /// layer by item.Index. Each shows the layer's strength table, Z, E1, E2, Phi and Tau11.
        /// When the item carries geosynthetic values, alpha and the reinforced Tau11 are added.
        /// Gamma, Tpr, Kd, Kpr, the shared Kprtr, Kzap and the item's verdict follow. Nothing past
        /// the heading prints without a stored Loading, and no sub-blocks print unless both lists
        /// are stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteDisplacementSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sDisplCalculation, RtfTextAlignment.Center, true);

            string message;
            if (result.TryGetValue <string> (ResourceLookup.lty (658190), out message)) {
                document.AddLine (message);
                document.AddLine (string.Empty);
            }
            else {
                var loading = result.GetValue <Loading> (ResourceLookup.lty (658230), null);
                if (loading != null) {
                    document.AddLine (string.Format (ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr (loading.Ddynamic, 2)));

                    // Store layers
                    var layers = result.GetValue <IList <MaterialParametersLayer>> (ResourceLookup.lty (658248), null);
                    var items = result.GetValue <IList <DisplCalculationItem>> (ResourceLookup.lty (658278), null);

                    // A missing layer list or item list leaves only the heading and diameter line.
                    if (items != null && layers != null ) {
                        // Kprtr is read once and repeated in every sub-block.
                        var kprtr = result.GetValue<Double> (ResourceLookup.lty (658304), 0.0);

                        foreach ( var item in items ) {
                            var layer = layers [item.Index];

                            document.AddLine (string.Format (ReportProperties.sDisplCalculationCalcLayerName, layer.Caption));
                            document.AddLine (ReportProperties.sDisplCalculationEcomTable, RtfTextAlignment.Justify);

                            // Table with layer data
                            var table = document.AddTable ();
                            table.AddCell (0, 0, ReportProperties.sDisplCalculationLayerNumber, RtfTextAlignment.Center);
                            table.AddCell (0, 1, ReportProperties.sDisplCalculationEcomValue, RtfTextAlignment.Center);

                            table.ColumnWidth (0, 100);
                            table.ColumnWidth (1, 150);

                            ReportSections.ReportSectionBase.FillStrengthTable (table, item.Items);

                            document.AddLine (string.Empty);

                            // Z goes to string.Format as a raw value without FloatToStr, so the
                            // resource string's own placeholder decides how it looks.
                            document.AddLine (string.Format (ReportProperties.sDisplCalculationHeight, item.Z, 1));

                            document.AddLine (string.Format (ReportProperties.sDisplCalculationE1,
                                ValueConverter.FloatToStr (item.E1, 2)));

                            document.AddLine (string.Format (ReportProperties.sDisplCalculationE2,
                                ValueConverter.FloatToStr (item.E2, 2)));

                            document.AddLine (string.Format (ReportProperties.sDisplCalculationPhi,
                                ValueConverter.FloatToStr (item.Phi, 2)));

                            // Tau11 prints in both branches; item.Values only adds the alpha and
                            // Tau11Arm lines.
                            if (item.Values == null)
                                document.AddLine (string.Format (ReportProperties.sDisplCalculationTau11, ValueConverter.FloatToStr (item.Tau11, 5)));
                            else {
                                document.AddLine (string.Format (ReportProperties.sDisplCalculationTau11, ValueConverter.FloatToStr (item.Tau11, 5)));

                                // An exact equality with AlternativeK picks the plain alpha
                                // wording, and anything else picks the Tensar wording.
                                if ( result.GetValue <CalculationOptions> ( ResourceLookup.lty ( 658330 ), (CalculationOptions)0 ) == CalculationOptions.AlternativeK ) {
                                    document.AddLine(string.Format(ReportProperties.sDisplCalculationAlpha, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                                }
                                else {
                                    document.AddLine(string.Format(ReportProperties.sDisplCalculationAlphaTensar, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                                }

                                document.AddLine(string.Format(ReportProperties.sDisplCalculationTau11Arm, ValueConverter.FloatToStr(item.Tau11Arm, 5)));
                            }

                            // Gamma is scaled by 1e6 before printing: a stored 0.0000025 shows as
                            // 2.5 at two decimals.
                            document.AddLine (string.Format (ReportProperties.sDisplCalculationGamma,
                                ValueConverter.FloatToStr (item.Gamma * 1e6, 2)));

                            document.AddLine (string.Format (ReportProperties.sDisplCalculationTpr, ValueConverter.FloatToStr (item.Tpr, 5)));
                            document.AddLine (string.Format (ReportProperties.sDisplCalculationKd, ValueConverter.FloatToStr (item.Kd, 2)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKpr, ValueConverter.FloatToStr (
                                item.Kpr, 3)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr (
                                kprtr, 3)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKzap, ValueConverter.FloatToStr (
                                item.Kzap, 3)));

                            // Each item's own CalcDone sets the colour and text of its verdict.
                            if (item.CalcDone)
                                document.AddLine (ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                            else
                                document.AddLine (ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                            document.AddLine (string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the drainage block: Q, then the pike, hydrological supplies, reducing flow and
        /// water accumulation factors, then Qr, Hnas, Hdr and a verdict. A stored message replaces
        /// all of them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteDrainageSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sDrainageCalculation, RtfTextAlignment.Center, true);

            string message;
            if (result.TryGetValue <string> (ResourceLookup.lty (658372), out message))
                document.AddLine (message);
            else {
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationQ,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658418), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationPikeFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658442), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658486), 0.0), 2)));
                // The reducing flow factor gets three decimals and Qr five; the other factors get
                // two.
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationReducingFlowFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658564), 0.0), 3)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationWaterAccumulationFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658626), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationQr,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658698), 0.0), 5)));
                // Hnas is multiplied by 100 before printing: a stored 0.35 shows as 35 to one
                // decimal.
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationHnas,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658736), 0.0) * 100.0, 1)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationHdr,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658766), 0.0), 1)));

                // A missing verdict counts as false and prints the red failed line.
                if (result.GetValue <Boolean> (ResourceLookup.lty (658794), false))
                    document.AddLine (ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    document.AddLine (ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                // The figure path ends with two blank lines (this one and the closing one), while
                // the message path ends with one.
                document.AddLine (string.Empty);
            }

            document.AddLine (string.Empty);
        }

        /// <summary>
        /// Writes the frost check: the heave count, admitted length, and the UGV, compaction,
        /// granulometric composition, weight, estimated wetness and K factors. Lpuch, the required
        /// and real construction heights and a verdict follow, or a stored message replaces them
        /// all.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteFrostSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sFrostCalculation, RtfTextAlignment.Center, true);

            string message;
            if (result.TryGetValue <string> (ResourceLookup.lty (658848), out message))
                document.AddLine (message);
            else {
                // The heave count is an Int32 turned to text; a missing entry means 0.
                document.AddLine (string.Format (ReportProperties.sFrostCalculationNpuch,
                    result.GetValue <Int32> (ResourceLookup.lty (658888), 0).ToString ()));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationAdmittedLength,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658914), 0.0), 1)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationUGVFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658960), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationCompactionFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (658996), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationGranulometricCompositionFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659046), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationWeightFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659126), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationEstimatedWetnessFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659168), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationKFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659232), 0.0), 2)));
                // Lpuch and both construction heights print to one decimal; the factors above
                // print to two.
                document.AddLine (string.Format (ReportProperties.sFrostCalculationLpuch,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659264), 0.0), 1)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationRequiredConstructionHeight,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659290), 0.0), 1)));
                document.AddLine (string.Format (ReportProperties.sFrostCalculationRealConstructionHeight,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659362), 0.0), 1)));

                // A missing verdict counts as false and prints the red failed line.
                if (result.GetValue <Boolean> (ResourceLookup.lty (659390), false))
                    document.AddLine (ReportProperties.sFrostCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    document.AddLine (ReportProperties.sFrostCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }

            document.AddLine (string.Empty);
        }

        /// <summary>
        /// Mirrors WriteDisplacementSection step for step with its own keys and wording. It shows
        /// the static diameter Dstatic and the item's PhiSt in place of Phi. Its items are also
        /// DisplCalculationItem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteStaticSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sStaticCalculation, RtfTextAlignment.Center, true);

            string message;
            if (result.TryGetValue <string> (ResourceLookup.lty (659438), out message)) {
                document.AddLine (message);
                document.AddLine (string.Empty);
            }
            else {
                var loading = result.GetValue <Loading> (ResourceLookup.lty (659480), null);
                if (loading != null) {
                    // The static diameter is used here; the displacement and bend stone sections
                    // show Ddynamic.
                    document.AddLine (string.Format (ReportProperties.sCalculationDiametr, ValueConverter.FloatToStr (loading.Dstatic, 2)));

                    // Store layers
                    var layers = result.GetValue <IList <MaterialParametersLayer>> (ResourceLookup.lty (659498), null);
                    var items = result.GetValue <IList <DisplCalculationItem>> (ResourceLookup.lty (659528), null);

                    if (items != null && layers != null) {
                        // Kprtr is read once and repeated in every sub-block.
                        var kprtr = result.GetValue<Double> (ResourceLookup.lty (659556), 0.0);

                        foreach ( var item in items ) {
                            var layer = layers [item.Index];

                            document.AddLine (string.Format (ReportProperties.sStaticCalculationCalcLayerName, layer.Caption));
                            document.AddLine (ReportProperties.sStaticCalculationEcomTable, RtfTextAlignment.Justify);

                            // Table with layer data
                            var table = document.AddTable ();
                            table.AddCell (0, 0, ReportProperties.sStaticCalculationLayerNumber, RtfTextAlignment.Center);
                            table.AddCell (0, 1, ReportProperties.sStaticCalculationEcomValue, RtfTextAlignment.Center);

                            table.ColumnWidth (0, 100);
                            table.ColumnWidth (1, 150);

                            ReportSections.ReportSectionBase.FillStrengthTable (table, item.Items);

                            document.AddLine (string.Empty);

                            document.AddLine (string.Format (ReportProperties.sStaticCalculationHeight, item.Z, 1));

                            document.AddLine (string.Format (ReportProperties.sStaticCalculationE1,
                                ValueConverter.FloatToStr (item.E1, 2)));

                            document.AddLine (string.Format (ReportProperties.sStaticCalculationE2,
                                ValueConverter.FloatToStr (item.E2, 2)));

                            document.AddLine (string.Format (ReportProperties.sStaticCalculationPhi,
                                ValueConverter.FloatToStr (item.PhiSt, 2)));

                            if (item.Values == null)
                                document.AddLine (string.Format (ReportProperties.sStaticCalculationTau11, ValueConverter.FloatToStr (item.Tau11, 5)));
                            else {
                                document.AddLine (string.Format (ReportProperties.sStaticCalculationTau11, ValueConverter.FloatToStr (item.Tau11, 5)));

                                // An exact equality with AlternativeK picks the plain alpha
                                // wording, and any other value picks the Tensar wording.
                                if ( result.GetValue <CalculationOptions> ( ResourceLookup.lty ( 659584 ), (CalculationOptions)0 ) == CalculationOptions.AlternativeK ) {
                                    document.AddLine(string.Format(ReportProperties.sStaticCalculationAlpha, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                                }
                                else {
                                    document.AddLine(string.Format(ReportProperties.sStaticCalculationAlphaTensar, ValueConverter.FloatToStr(item.Values.Alpha, 5)));
                                }

                                document.AddLine(string.Format(ReportProperties.sStaticCalculationTau11Arm, ValueConverter.FloatToStr(item.Tau11Arm, 5)));
                            }

                            // This uses the same 1e6 scaling as the displacement gamma.
                            document.AddLine (string.Format (ReportProperties.sStaticCalculationGamma,
                                ValueConverter.FloatToStr (item.Gamma * 1e6, 2)));

                            document.AddLine (string.Format (ReportProperties.sStaticCalculationTpr,
                                ValueConverter.FloatToStr (item.Tpr, 5)));

                            document.AddLine (string.Format (ReportProperties.sStaticCalculationKd, ValueConverter.FloatToStr (item.Kd, 2)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKpr, ValueConverter.FloatToStr (
                                item.Kpr, 3)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKprtr, ValueConverter.FloatToStr (
                                kprtr, 3)));

                            document.AddLine (string.Format (ReportProperties.sCalculationKzap, ValueConverter.FloatToStr (
                                item.Kzap, 3)));

                            if (item.CalcDone)
                                document.AddLine (ReportProperties.sCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                            else
                                document.AddLine (ReportProperties.sCalculationFailed, RtfTextAlignment.Right, Color.Red, true);

                            document.AddLine (string.Empty);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Writes the trench block using the drainage wording. It prints the same figure run as
        /// WriteDrainageSection, except that the Hnas line can be switched off. It ends with a
        /// single blank line on both paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteTrenchSection( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sTrenchCalculation, RtfTextAlignment.Center, true);

            string message;
            if (result.TryGetValue <string> (ResourceLookup.lty (659626), out message))
                document.AddLine (message);
            else {
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationQ,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659668), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationPikeFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659688), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationHydrologicalSuppliesFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659728), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationReducingFlowFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659802), 0.0), 3)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationWaterAccumulationFactor,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659860), 0.0), 2)));
                document.AddLine (string.Format (ReportProperties.sDrainageCalculationQr,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659928), 0.0), 5)));

                // This flag falls back to true, so Hnas prints unless the result stores false.
                // When printed, it is multiplied by 100, as in the drainage section.
                if (result.GetValue <Boolean> (ResourceLookup.lty (659962), true))
                    document.AddLine (string.Format (ReportProperties.sDrainageCalculationHnas,
                        ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (659988), 0.0) * 100.0, 1)));

                document.AddLine (string.Format (ReportProperties.sDrainageCalculationHdr,
                    ValueConverter.FloatToStr (result.GetValue <Double> (ResourceLookup.lty (660014), 0.0), 1)));

                // A missing verdict counts as false and prints the red failed line.
                if (result.GetValue <Boolean> (ResourceLookup.lty (660038), false))
                    document.AddLine (ReportProperties.sDrainageCalculationDone, RtfTextAlignment.Right, Color.Green, true);
                else
                    document.AddLine (ReportProperties.sDrainageCalculationFailed, RtfTextAlignment.Right, Color.Red, true);
            }

            document.AddLine (string.Empty);
        }

        /// <summary>
        /// Writes the opening of the report: two stored text lines, an optional title line, the
        /// general data heading, then an eleven-row two-column table with borders switched off.
        /// Each row pairs a label with the stored value, made readable by Labels.ReportLabels or
        /// FloatToStr. A missing value shows as sNone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteGeneralData( RtfDocument document, CalculationResult result) {
            // Missing strings fall back to string.Empty, so they print as blank lines rather than
            // being skipped.
            document.AddLine (result.GetValue <String> (ResourceLookup.lty (660088), string.Empty), RtfTextAlignment.Justify);
            document.AddLine (result.GetValue <String> (ResourceLookup.lty (660114), string.Empty), RtfTextAlignment.Justify);
            String title;

            // A stored title adds its line and one blank line; without a title, only the blank
            // line below remains.
            if (result.TryGetValue <String> (ResourceLookup.lty (660140), out title)) {
                document.AddLine (string.Format (ReportProperties.sTitle, title));
                document.AddLine (string.Empty);
            }

            document.AddLine (string.Empty);

            document.AddLine (ReportProperties.sGeneralData, RtfTextAlignment.Justify, true);
            document.AddLine (string.Empty);

            // Widths are set before any cell is added. Column 0 holds the labels and column 1 the
            // values.
            var table = document.AddTable ();
            table.ColumnWidth (0, 300);
            table.ColumnWidth (1, 171);

            // AddCell returns the cell it makes. Each label and value cell has its borders
            // switched off right after it is created, so the table prints as plain aligned text.
            var cell = table.AddCell (0, 0, ReportProperties.sCategory);
            cell.Borders = RtfCellBorders.None;

            Category category;
            // Example: with no Category stored, row 0 shows the category label beside sNone.
            if (result.TryGetValue <Category> (ResourceLookup.lty (660172), out category))
                cell = table.AddCell (0, 1, Labels.ReportLabels.CategoryText (category));
            else
                cell = table.AddCell (0, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (1, 0, ReportProperties.sStripsNumber);
            cell.Borders = RtfCellBorders.None;

            Strips strips;
            if (result.TryGetValue <Strips> (ResourceLookup.lty (660192), out strips))
                cell = table.AddCell (1, 1, Labels.ReportLabels.StripsText (strips));
            else
                cell = table.AddCell (1, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (2, 0, ReportProperties.sRoadBedType);
            cell.Borders = RtfCellBorders.None;

            RoadBedType roadBedType;
            if (result.TryGetValue <RoadBedType> (ResourceLookup.lty (660208), out roadBedType))
                cell = table.AddCell (2, 1, Labels.ReportLabels.RoadBedTypeText (roadBedType));
            else
                cell = table.AddCell (2, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (3, 0, ReportProperties.ResourceTextQ);
            cell.Borders = RtfCellBorders.None;

            // value is reused for every Double row (Q, safety level, freezing depth, UGV
            // distance). Each TryGetValue writes it before that row reads it.
            Double value;
            if (result.TryGetValue <Double> (ResourceLookup.lty (660236), out value))
                cell = table.AddCell (3, 1, ValueConverter.FloatToStr (value, 2));
            else
                cell = table.AddCell (3, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (4, 0, ReportProperties.sZone);
            cell.Borders = RtfCellBorders.None;

            Zone zone;
            if (result.TryGetValue <Zone> (ResourceLookup.lty (660242), out zone))
                cell = table.AddCell (4, 1, Labels.ReportLabels.ZoneText (zone));
            else
                cell = table.AddCell (4, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (5, 0, ReportProperties.sLoading);
            cell.Borders = RtfCellBorders.None;

            Loading loading;
            // The Loading row shows the loading's Name.
            if (result.TryGetValue <Loading> (ResourceLookup.lty (660254), out loading))
                cell = table.AddCell (5, 1, loading.Name);
            else
                cell = table.AddCell (5, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (6, 0, ReportProperties.sTerraTypeGost71244);
            cell.Borders = RtfCellBorders.None;

            TerraType terraType;
            if (result.TryGetValue <TerraType> (ResourceLookup.lty (660272), out terraType))
                cell = table.AddCell (6, 1, Labels.ReportLabels.TerraTypeText (terraType));
            else
                cell = table.AddCell (6, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (7, 0, ReportProperties.sTslGostP71404_2024);
            cell.Borders = RtfCellBorders.None;

            Int32 serviceLife;
            // Service life is printed as a plain integer.
            if (result.TryGetValue <Int32> (ResourceLookup.lty (660296), out serviceLife))
                cell = table.AddCell (7, 1, serviceLife.ToString ());
            else
                cell = table.AddCell (7, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (8, 0, ReportProperties.sSafetyLevel);
            cell.Borders = RtfCellBorders.None;

            if (result.TryGetValue <Double> (ResourceLookup.lty (660306), out value))
                cell = table.AddCell (8, 1, ValueConverter.FloatToStr (value, 2));
            else
                cell = table.AddCell (8, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell = table.AddCell (9, 0, ReportProperties.sFrezingDepth);
            cell.Borders = RtfCellBorders.None;

            if (result.TryGetValue <Double> (ResourceLookup.lty (660336), out value))
                cell = table.AddCell (9, 1, ValueConverter.FloatToStr (value, 2));
            else
                cell = table.AddCell (9, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;

            cell.Borders = RtfCellBorders.None;

            // Row 10 is the last row, so the table has eleven rows, numbered 0 to 10.
            cell = table.AddCell (10, 0, ReportProperties.sUGVDistance);
            cell.Borders = RtfCellBorders.None;

            if (result.TryGetValue <Double> (ResourceLookup.lty (660368), out value))
                cell = table.AddCell (10, 1, ValueConverter.FloatToStr (value, 2));
            else
                cell = table.AddCell (10, 1, ReportProperties.sNone);
            cell.Borders = RtfCellBorders.None;
        }

        /// <summary>
        /// Writes the error heading, then one line for each message from result.GetErrors, in the
        /// order it returns them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static void WriteErrors( RtfDocument document, CalculationResult result) {
            document.AddLine (ReportProperties.sErrorReport, RtfTextAlignment.Center, true);
            document.AddLine (string.Empty);

            foreach ( var error in result.GetErrors() )
                document.AddLine (error);
        }

        /// <summary>
        /// Entry point for building a report into a given document. If the result has any errors,
        /// only the error list is written. Otherwise three nested boolean entries, each false when
        /// missing, gate the report in stages: the first allows general data, the second loading,
        /// the third every later section. In the last stage, each section runs when its bit is in
        /// sections and its presence entry exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteDocumentSection( RtfDocument document, CalculationResult result, Int32 sections) {
            // Errors are checked first, so section output never mixes with the error list.
            if (result.HasErrors) {
                WriteErrors (document, result);
                return;
            }

            // Example: with the first gate true and the second false, sections = AllSectionsFlag
            // writes only general data.
            if (result.GetValue <Boolean> (ResourceLookup.lty (660396), false)) {
                if ((sections & GeneralDataFlag) == GeneralDataFlag)
                    WriteGeneralData (document, result);

                if (result.GetValue <Boolean> (ResourceLookup.lty (660448), false)) {
                    if ((sections & LoadingFlag) == LoadingFlag)
                        WriteLoadingSection (document, result);

                    if (result.GetValue <Boolean> (ResourceLookup.lty (660500), false)) {
                        if ((sections & ConstructionFlag) == ConstructionFlag)
                            WriteConstructionSection (document, result);

                        // TryGetValue is used here only for presence; the stored Boolean in flag
                        // is ignored, so a stored false still writes the section.
                        if ((sections & DeflectionFlag) == DeflectionFlag) {
                            Boolean flag;
                            if (result.TryGetValue <Boolean> (ResourceLookup.lty (660562), out flag))
                                WriteDeflectionSection (document, result);
                        }

                        if ((sections & DisplacementFlag) == DisplacementFlag) {
                            Boolean flag;
                            if (result.TryGetValue <Boolean> (ResourceLookup.lty (660614), out flag))
                                WriteDisplacementSection (document, result);
                        }

                        if ((sections & BendFlag) == BendFlag) {
                            Boolean flag;
                            if (result.TryGetValue <Boolean> (ResourceLookup.lty (660662), out flag))
                                WriteBendSection (document, result);
                        }

                        // Report order follows these if blocks, not the flag values: bend stone
                        // (0x200) is written before static (0x40) and frost (0x80).
                        if ((sections & BendStoneFlag) == BendStoneFlag) {
                            Boolean flag;
                            if (result.TryGetValue <Boolean> (ResourceLookup.lty (660708), out flag))
                                WriteBendStoneSection (document, result);
                        }

                        if ((sections & StaticFlag) == StaticFlag) {
                            Boolean flag;
                            if (result.TryGetValue <Boolean> (ResourceLookup.lty (660766), out flag))
                                WriteStaticSection (document, result);
                        }

                        if ((sections & FrostFlag) == FrostFlag) {
                            Boolean flag;
                            if (result.TryGetValue <Boolean> (ResourceLookup.lty (660816), out flag))
                                WriteFrostSection (document, result);
                        }

                        if ((sections & DrainageFlag) == DrainageFlag) {
                            String message;
                            // A drainage message replaces all three drainage-family sections. The
                            // heading and message are written here directly, without the trailing
                            // blank line the section methods add.
                            if (result.TryGetValue <String> (ResourceLookup.lty (660864), out message)) {
                                document.AddLine (ReportProperties.sDrainageCalculation, RtfTextAlignment.Center, true);
                                document.AddLine (message);
                            }
                            else {
                                Boolean flag;
                                // Absorption, drainage and trench are independent of one another:
                                // any mix of the three can appear, each on the presence of its own
                                // entry.
                                if (result.TryGetValue <Boolean> (ResourceLookup.lty (660914), out flag))
                                    WriteAbsorptionSection (document, result);

                                if (result.TryGetValue <Boolean> (ResourceLookup.lty (660972), out flag))
                                    WriteDrainageSection (document, result);

                                if (result.TryGetValue <Boolean> (ResourceLookup.lty (661026), out flag))
                                    WriteTrenchSection (document, result);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a new document, fills it through WriteDocumentSection with the same sections mask
        /// and shows it with RtfViewerForm. The document lives in a local variable and is not
        /// stored on this writer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void WriteResultSection( CalculationResult result, Int32 sections) {
            var document = new RtfDocument ();
            WriteDocumentSection (document, result, sections);
            App.Reports2.RtfViewerForm.ShowDocument (document);
        }

        /// <summary>
        /// The constructor only calls Bootstrap.TypeInitializer.Trigger; the writer has no instance
        /// fields, since all its fields are constants.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CalculationReportWriter() {
            Bootstrap.TypeInitializer.Trigger();
        }
    }
}
