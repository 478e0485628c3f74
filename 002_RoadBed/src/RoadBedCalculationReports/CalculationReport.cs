/*
 * Turns one finished CalculationResult into the scalar values, conditions and tables that a
 * template report reads, all under keys obtained from ResourceLookup.lty. The constructor only
 * stores the result. InitalizeValues empties DefaultContext and Contexts and then fills them in a
 * fixed sequence, mostly through Append...FromResult helpers inherited from ReportValueHelpers.
 * The private SetCalculation overloads, SetLayers and SetCompaction build the structured parts:
 * per-item contexts with nested strength and summation tables, a per-layer criteria table, and a
 * compaction label. Many sections add pairs of complementary conditions whose truth depends on
 * which keys the result holds. Three locals worked out midway through InitalizeValues
 * (reinforcement index, wear value, surface flag) are passed later to both layer tables, so those
 * steps depend on that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RoadBed.Calculations;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Strength;
using RoadBed.FoundationClasses;
using RoadBed.Reports;
using Labels;
using Localization;
using StrengthReports;

namespace RoadBedCalculationReports
{
    /// <summary>
    /// Report builder over a single CalculationResult. DefaultContext, Contexts, ConditionKeys and
    /// the Append helpers are not declared here and come from the ReportValueHelpers base;
    /// everything this class writes goes into those inherited containers.
    /// </summary>
    internal class CalculationReport : ReportValueHelpers
    {
        /// <summary>
        /// The result that every report pass reads. Only the constructor assigns it, so repeated
        /// calls to InitalizeValues all work from the same object.
        /// </summary>
        private CalculationResult oCalculationData = null;

        /// <summary>
        /// Only stores the result. Nothing is read from it until InitalizeValues runs, so a null
        /// argument would surface there, at the first GetValue call, rather than here.
        /// </summary>
        public CalculationReport(CalculationResult oCalculationData)
            : base()
        {
            this.oCalculationData = oCalculationData;
        }

        /// <summary>
        /// Builds one template context per item in the list stored under valueName and registers
        /// the array under tableName in Contexts. Each context gets scalar values for the item and
        /// its material layer, a sorted strength table keyed by valueName, an unsorted summation
        /// table, and two geosynthetic tables. doneFormat is the format string for each item's
        /// success line; it receives the item's Kzap value formatted with precision 2.
        /// </summary>
        private void SetCalculation(CalculationResult oCalculationData, string valueName,
            string tableName, string doneFormat)
        {
            // The items come from valueName, but the material layers always come from one fixed
            // key, so both passes of this method in InitalizeValues index into the same layer
            // list.
            IList<DisplCalculationItem> items = oCalculationData.GetValue<IList<DisplCalculationItem>>(valueName, null);
            IList<MaterialParametersLayer> parameters = oCalculationData.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(690508), null);
            // Both lists are read with a null fallback; the loop runs only when both come back
            // non-null, and the else branch still registers tableName with an empty array.
            if ((items != null) && (parameters != null))//расчет был произведен
            {
                // Read once per call, before the loop. With the None fallback the SetNormative
                // test further down fails, and the else branch routes each item's geosynthetic
                // values to the simple tables.
                CalculationOptions options = oCalculationData.GetValue<CalculationOptions>(ResourceLookup.lty(690538), CalculationOptions.None);

                // One slot per item, filled in item order, so context i always describes items[i]
                // and the array has no empty slots after the loop.
                RoadBed.Report.Templates.TemplateReportBuilder.Context[] ContextsList = new RoadBed.Report.Templates.TemplateReportBuilder.Context[items.Count];

                for (int i = 0; i < items.Count; i++)
                {
                    RoadBed.Report.Templates.TemplateReportBuilder.Context calc = new RoadBed.Report.Templates.TemplateReportBuilder.Context();

                    DisplCalculationItem layer = items[i];
                    // layer.Index picks the material layer by its position in parameters, not by
                    // loop position, so items and layers need not line up; for example
                    // items[0].Index = 2 takes its caption from parameters[2].
                    MaterialParametersLayer materialLayer = parameters[layer.Index];

                    // These pairs go into calc.Values, the scalar slots of this item's own
                    // context; the same keys repeat for every item, but each item writes into a
                    // separate context.
                    calc.Values.AppendValue(ResourceLookup.lty(690580), materialLayer.Caption);
                    calc.Values.AppendValue(ResourceLookup.lty(690604), ValueConverter.FloatToStr(layer.Z, 2));
                    calc.Values.AppendValue(ResourceLookup.lty(690622), ValueConverter.FloatToStr(layer.E1, 2));
                    calc.Values.AppendValue(ResourceLookup.lty(690644), ValueConverter.FloatToStr(layer.E2, 2));

                    // The value shown under the earlier key is appended once more under a second
                    // key, next to the derived product on the following line.
                    calc.Values.AppendValue(ResourceLookup.lty(690666), ValueConverter.FloatToStr(layer.Z, 2));
                    // The only computed cell in this block: the product of layer.Z and layer.E1,
                    // for example 0.5 and 120.0 give 60.0 before formatting with precision 2.
                    calc.Values.AppendValue(ResourceLookup.lty(690690), ValueConverter.FloatToStr(layer.Z * layer.E1, 2));

                    // These cells use precision 5 or 3 rather than 2, so their rounding differs
                    // from the cells around them.
                    calc.Values.AppendValue(ResourceLookup.lty(690710), ValueConverter.FloatToStr(layer.Gamma, 5));
                    calc.Values.AppendValue(ResourceLookup.lty(690736), ValueConverter.FloatToStr(layer.Tau11, 5));
                    calc.Values.AppendValue(ResourceLookup.lty(690762), ValueConverter.FloatToStr(layer.Tau11Arm, 5));
                    calc.Values.AppendValue(ResourceLookup.lty(690796), ValueConverter.FloatToStr(layer.FracD, 3));
                    calc.Values.AppendValue(ResourceLookup.lty(690816), ValueConverter.FloatToStr(layer.FracE, 3));
                    calc.Values.AppendValue(ResourceLookup.lty(690840), ValueConverter.FloatToStr(layer.Tau11Nomogramm, 5));

                    // More layer values at precision 2, 3 or 5; the Kzap value appended last here
                    // is formatted again into the success line below.
                    calc.Values.AppendValue(ResourceLookup.lty(690886), ValueConverter.FloatToStr(layer.Kd, 2));
                    calc.Values.AppendValue(ResourceLookup.lty(690906), ValueConverter.FloatToStr(layer.Cn, 3));
                    calc.Values.AppendValue(ResourceLookup.lty(690926), ValueConverter.FloatToStr(layer.Phi, 3));
                    calc.Values.AppendValue(ResourceLookup.lty(690948), ValueConverter.FloatToStr(layer.PhiSt, 3));
                    calc.Values.AppendValue(ResourceLookup.lty(690984), ValueConverter.FloatToStr(layer.Kpr, 5));
                    calc.Values.AppendValue(ResourceLookup.lty(691006), ValueConverter.FloatToStr(layer.Tpr, 5));
                    calc.Values.AppendValue(ResourceLookup.lty(691028), ValueConverter.FloatToStr(layer.Kzap, 2));

                    // CalcDone picks the status line. On success doneFormat is filled with the
                    // same Kzap text appended just above; on failure the shared failed text from
                    // ReportProperties is used, under a different key.
                    if (layer.CalcDone == true)
                    {
                        calc.Values.AppendValue(ResourceLookup.lty(691052), string.Format(doneFormat,
                            ValueConverter.FloatToStr(layer.Kzap, 2)));
                    }
                    else
                    {
                        calc.Values.AppendValue(ResourceLookup.lty(691100), ReportProperties.sCalculationFailed);
                    }

                    // Nine column names. Each AppendValues call in the loop below passes nine
                    // cells in this same order, so a new column needs a name here and a cell there
                    // at the same position.
                    string[] columnNames = { ResourceLookup.lty(691148), ResourceLookup.lty(691188), ResourceLookup.lty(691224),
                        ResourceLookup.lty(691268), ResourceLookup.lty(691306), ResourceLookup.lty(691348),
                        ResourceLookup.lty(691400), ResourceLookup.lty(691436), ResourceLookup.lty(691474) };
                    // The second constructor argument is layer.Items.Count, the number of rows the
                    // loop appends.
                    RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer strengthContainer = new RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer(columnNames, layer.Items.Count);
                    for (int j = 0; j < layer.Items.Count; j++)
                    {
                        StrengthCalculationItem strengthLayer = layer.Items[j];
                        // The Number field is written with ToString rather than
                        // ValueConverter.FloatToStr, so it carries no precision argument, unlike
                        // the eight cells after it.
                        strengthContainer.AppendValues(strengthLayer.Number.ToString(),
                            ValueConverter.FloatToStr(strengthLayer.Ecom, 2),
                            ValueConverter.FloatToStr(strengthLayer.Alpha, 2),
                            ValueConverter.FloatToStr(strengthLayer.FracD, 3),
                            ValueConverter.FloatToStr(strengthLayer.FracE, 3),
                            ValueConverter.FloatToStr(strengthLayer.Nomogramm, 4),
                            ValueConverter.FloatToStr(strengthLayer.Height, 2),
                            ValueConverter.FloatToStr(strengthLayer.En, 2),
                            ValueConverter.FloatToStr(strengthLayer.Ev, 2));
                    }
                    // Sorted ascending before being attached, so the rendered rows can follow the
                    // comparer's order rather than the order of layer.Items.
                    strengthContainer.Sort(SortOrderComparer.Ascending);
                    // The strength table is keyed by valueName itself, so each pass's item
                    // contexts hold it under that pass's own value name.
                    calc.Tables.Add(valueName, strengthContainer);

                    // Four columns for the summation rows; the columnNames variable is reused with
                    // a new array.
                    columnNames = new string[] { ResourceLookup.lty(691512), ResourceLookup.lty(691552), ResourceLookup.lty(691580), ResourceLookup.lty(691608) };
                    RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer alphaKContainer = new RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer(columnNames, layer.SummItems.Count);
                    for (int j = 0; j < layer.SummItems.Count; j++)
                    {
                        SummCalculationItem alphakLayer = layer.SummItems[j];
                        // Row numbers here come from the loop position and are 1-based, so the
                        // first row is "1", unlike the strength table, which uses each item's
                        // stored Number. This table is not sorted.
                        alphaKContainer.AppendValues((j + 1).ToString(),
                            ValueConverter.FloatToStr(alphakLayer.Height, 2),
                            ValueConverter.FloatToStr(alphakLayer.E, 2),
                            ValueConverter.FloatToStr(alphakLayer.Value, 3));
                    }
                    // The table key depends on whether valueName equals one fixed key, so the two
                    // SetCalculation passes in InitalizeValues can store their summation tables
                    // under different names.
                    calc.Tables.Add(valueName.Equals(ResourceLookup.lty(691638)) ? ResourceLookup.lty(691702) : ResourceLookup.lty(691664), alphaKContainer);


                    // SetNormative decides which builder receives this item's geosynthetic values;
                    // the other builder is called with null. Both builders are called on either
                    // branch, each with a key again chosen by comparing valueName with a fixed
                    // key.
                    if ((options & CalculationOptions.SetNormative) == CalculationOptions.SetNormative)
                    {
                        AppendGeosyntheticTables(calc, layer.Values, valueName.Equals(ResourceLookup.lty(691738)) ? ResourceLookup.lty(691780) : ResourceLookup.lty(691764));
                        AppendGeosyntheticSimpleTables(calc, null, valueName.Equals(ResourceLookup.lty(691794)) ? ResourceLookup.lty(691836) : ResourceLookup.lty(691820));

                    }
                    else
                    {
                        AppendGeosyntheticTables(calc, null, valueName.Equals(ResourceLookup.lty(691850)) ? ResourceLookup.lty(691892) : ResourceLookup.lty(691876));
                        AppendGeosyntheticSimpleTables(calc, layer.Values, valueName.Equals(ResourceLookup.lty(691906)) ? ResourceLookup.lty(691948) : ResourceLookup.lty(691932));
                    }
                    // Filled last, after every table has been added, so the stored context is
                    // complete.
                    ContextsList[i] = calc;
                }
                // The whole array is registered in one call, after the loop has filled every slot.
                Contexts.Add(tableName, ContextsList);
            }
            else
            {
                // Without data the key is still registered, with zero contexts, so tableName is
                // present in Contexts on both branches.
                Contexts.Add(tableName, new RoadBed.Report.Templates.TemplateReportBuilder.Context[0]);
            }
        }
        /// <summary>
        /// Overload that forwards to the inherited static AppendLayerTable with DefaultContext, so
        /// this layer table goes into the shared scalar context rather than into Contexts. The
        /// index, wear value and surface flag are the ones InitalizeValues works out just before
        /// calling it.
        /// </summary>
        private void SetCalculation(CalculationResult oCalculationData, string valueName,
            int reinforcementLayerIndex, double? wearValue, bool surfaceFlag)
        {
            ReportValueHelpers.AppendLayerTable(DefaultContext, oCalculationData,
                valueName, reinforcementLayerIndex, wearValue, surfaceFlag);
        }
        /// <summary>
        /// Builds a per-layer table on oContainer: one row per material layer, with six columns
        /// that gather every result item for that layer whose criterion is listed in ConditionKeys.
        /// A layer with no matching item still gets a row, with empty criterion cells. If either
        /// list is missing, nothing is added.
        /// </summary>
        private static void SetLayers(RoadBed.Report.Templates.TemplateReportBuilder.Context oContainer, CalculationResult oCalculationData,
            string resultValue, string layersName, double? wearValue, bool surfaceFlag)
        {
            // Both lists use a null fallback, and the table is built only when both are present.
            IList<ResultCalculationItem> items = oCalculationData.GetValue<IList<ResultCalculationItem>>(resultValue, null);
            IList<MaterialParametersLayer> parameters = oCalculationData.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(691962), null);
            if ((items != null) && (parameters != null))
            {
                string[] columnNames = { ResourceLookup.lty(691992), ResourceLookup.lty(692032), ResourceLookup.lty(692056), ResourceLookup.lty(692084),
                    ResourceLookup.lty(692116), ResourceLookup.lty(692138), ResourceLookup.lty(692162),
                    ResourceLookup.lty(692184), ResourceLookup.lty(692210)};
                // The row count given is parameters.Count because the outer loop runs over
                // material layers, not over result items.
                RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer container = new RoadBed.Report.Templates.TemplateReportBuilder.SimpleRepeatContainer(columnNames, parameters.Count);
                for (int i = 0; i < parameters.Count; i++)
                {
                    MaterialParametersLayer parameter = parameters[i];

                    // Six parallel accumulators, one per result column. They stay line-aligned
                    // because a newline is added to all six together before each new match.
                    string valuesStr1 = string.Empty;
                    string valuesStr2 = string.Empty;

                    string valuesStr3 = string.Empty;
                    string valuesStr4 = string.Empty;
                    string valuesStr5 = string.Empty;
                    string valuesStr6 = string.Empty;

                    // Every layer scans the whole item list, so work grows with layers times
                    // items; a match needs item.LayerIndex to equal the loop index i.
                    for (int j = 0; j < items.Count; j++)
                    {
                        ResultCalculationItem item = items[j];
                        // Only items whose criterion is in the inherited ConditionKeys are listed;
                        // the rest are passed over without any mark in the table.
                        if ((item.LayerIndex == i) && (ConditionKeys.Contains(item.Cryteria)))
                        {
                            // A non-empty first accumulator shows that a match was already
                            // written; only then is a separator added, so the first match has no
                            // leading newline. Two matches give each of the six cells two lines.
                            if (valuesStr1.Length > 0)
                            {
                                valuesStr1 += System.Environment.NewLine;
                                valuesStr2 += System.Environment.NewLine;

                                valuesStr3 += System.Environment.NewLine;
                                valuesStr4 += System.Environment.NewLine;
                                valuesStr5 += System.Environment.NewLine;
                                valuesStr6 += System.Environment.NewLine;
                            }
                            valuesStr1 += ReportLabels.ReportSectionName(item.Cryteria);
                            // These values enter through string concatenation, not
                            // ValueConverter.FloatToStr, so they keep their own ToString
                            // formatting with no precision argument.
                            valuesStr2 += item.MinValue;

                            valuesStr3 += item.RealValue;
                            valuesStr4 += item.Kpr;
                            valuesStr5 += item.Kprtr;
                            valuesStr6 += item.Kzap;

                        }
                    }

                    // Wear is added to the first layer only, and only when InitalizeValues set a
                    // wear value: Height 10 with wear 2 gives 12 for layer 0, while later layers
                    // and the null case keep their Height. The height cell is formatted with
                    // precision 0.
                    double height = (i == 0) && (wearValue != null) ? parameter.Height + wearValue.Value : parameter.Height;
                    // Cells 0 to 2 are the 1-based row number, the caption and the height; cells 3
                    // to 8 are the six accumulators in column order. Cell 2 can be replaced just
                    // below.
                    string[] oValue = { (i + 1).ToString(), 
                    parameter.Caption, 
                    ValueConverter.FloatToStr( height, 0), 
                    valuesStr1,
                    valuesStr2,
                    valuesStr3,
                    valuesStr4,
                    valuesStr5,
                    valuesStr6
                };

                    // Geosynthetic layers show a fixed label instead of a height. This test runs
                    // first, so a geosynthetic last layer keeps that label even when surfaceFlag
                    // is true.
                    if (parameter.Material is RoadBedGeosynthetics)
                    {
                        oValue[2] = ResourceLookup.lty(692234);
                    }
                    else
                    {
                        // Otherwise the last layer's height is replaced by another label while
                        // surfaceFlag is set; InitalizeValues clears the flag only when a layer
                        // list exists and the construction options include HaveNoReinforcement.
                        if ((surfaceFlag == true) && (i == parameters.Count - 1))
                        {
                            oValue[2] = ResourceLookup.lty(692240);
                        }
                    }
                    container.AppendValues(oValue);
                }
                // Sorted ascending, then stored on oContainer under the resultValue key.
                container.Sort(SortOrderComparer.Ascending);
                oContainer.Tables.Add(resultValue, container);
            }

        }

        /// <summary>
        /// Static form that can write to any context. The label comes from
        /// ReportLabels.CompactionFactorAltText for the factor read under compactionName, and
        /// compactionName is also the value key.
        /// </summary>
        private static void SetCompaction(RoadBed.Report.Templates.TemplateReportBuilder.Context oContainer, CalculationResult oCalculationData, string compactionName)
        {
            // A missing compaction factor reads as PersentFour, member 4 (the other copies of this method write (CompactionFactor)4), so this key always gets a label.
            CompactionFactor kUP = oCalculationData.GetValue<CompactionFactor>(compactionName, (CompactionFactor)4);
            oContainer.Values.AppendValue(compactionName, ReportLabels.CompactionFactorAltText(kUP));
        }

        /// <summary>
        /// Instance shortcut that always targets DefaultContext.
        /// </summary>
        private void SetCompaction(CalculationResult oCalculationData, string compactionName)
        {
            CalculationReport.SetCompaction(DefaultContext, oCalculationData, compactionName);
        }

        /// <summary>
        /// инициализировать переменные
        /// </summary>
        protected override void InitalizeValues()
        {
            // Every step below reads from this one result.
            CalculationResult calc = this.oCalculationData;
            // Both containers are emptied first, so running this method again rebuilds them from
            // scratch rather than adding onto the entries of an earlier pass.
            DefaultContext.Clear();
            Contexts.Clear();

            // Status lines. Each AppendBoolValueFromResult call turns one stored flag into one of
            // the two texts passed, using the general, drainage or frost variants from
            // ReportProperties.
            AppendBoolValueFromResult(calc, ResourceLookup.lty(692246),
                ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

            AppendBoolValueFromResult(calc, ResourceLookup.lty(692298),
                ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

            AppendBoolValueFromResult(calc, ResourceLookup.lty(692350),
                ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

            AppendBoolValueFromResult(calc, ResourceLookup.lty(692412),
                ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            AppendBoolValueFromResult(calc, ResourceLookup.lty(692470),
                ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
            AppendBoolValueFromResult(calc, ResourceLookup.lty(692520),
                ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);

            AppendBoolValueFromResult(calc, ResourceLookup.lty(692574),
                ReportProperties.sFrostCalculationDone, ReportProperties.sFrostCalculationFailed);

            // Unlike the plain status lines, success here embeds a number: the double under a
            // second key, formatted with precision 2, is placed into the bend format string. A
            // missing flag reads as false and gives the failed text, under a separate key.
            if (calc.GetValue<bool>(ResourceLookup.lty(692622), false))
            {
                DefaultContext.Values.AppendValue(ResourceLookup.lty(692668),
                    string.Format(ReportProperties.sBendCalculationDone, ValueConverter.FloatToStr(
                    calc.GetValue<double>(ResourceLookup.lty(692714), 0.0), 2)));
            }
            else
            {
                DefaultContext.Values.AppendValue(ResourceLookup.lty(692736), ReportProperties.sCalculationFailed);
            }
            // Same pattern for the deflection result; the number, read with a 0.0 fallback, is
            // used only on the success branch.
            if (calc.GetValue<bool>(ResourceLookup.lty(692782), false))
            {
                DefaultContext.Values.AppendValue(ResourceLookup.lty(692834),
                    string.Format(ReportProperties.sDeflectCalculationDone, ValueConverter.FloatToStr(
                    calc.GetValue<double>(ResourceLookup.lty(692886), 0.0), 2)));
            }
            else
            {
                DefaultContext.Values.AppendValue(ResourceLookup.lty(692914), ReportProperties.sCalculationFailed);
            }

            AppendBoolValueFromResult(calc, ResourceLookup.lty(692966),
                ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            AppendBoolValueFromResult(calc, ResourceLookup.lty(693014),
                ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
            // From here most calls copy one stored value into DefaultContext.Values, and the
            // trailing argument is the precision handed on for formatting, mostly 2 with 3 for a
            // few keys.
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693064), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693088), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693116), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693148), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693194), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693262), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693302), 3);
            AppendIntValueFromResult(calc, ResourceLookup.lty(693336));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693378), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693432), 2);
            AppendDrainageTypeFromResult(calc, ResourceLookup.lty(693456));
            AppendStringValueFromResult(calc, ResourceLookup.lty(693486));
            AppendStringValueFromResult(calc, ResourceLookup.lty(693512));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693538), 2);
            AppendCalculationOptionsFromResult(calc, ResourceLookup.lty(693582));
            AppendConstructionOptionsFromResult(calc, ResourceLookup.lty(693624));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693668), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693686), 2);
            AppendLoadingDetailsFromResult(calc, ResourceLookup.lty(693712));
            // The intensity table call takes three keys, unlike the single-key helpers around it.
            AppendIntensityTableFromResult(calc, ResourceLookup.lty(693730), ResourceLookup.lty(693766), ResourceLookup.lty(693818));
            AppendStripsFromResult(calc, ResourceLookup.lty(693856));
            AppendStripNumberFromResult(calc, ResourceLookup.lty(693872));
            AppendRegionDaysNumberFromResult(calc, ResourceLookup.lty(693900));
            AppendCategoryFromResult(calc, ResourceLookup.lty(693940));
            AppendRoadBedTypeFromResult(calc, ResourceLookup.lty(693960));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(693988), 3);
            AppendIntValueFromResult(calc, ResourceLookup.lty(693994));
            AppendIntValueFromResult(calc, ResourceLookup.lty(694000));
            AppendIntValueFromResult(calc, ResourceLookup.lty(694010));
            AppendZoneFromResult(calc, ResourceLookup.lty(694034));
            AppendTerraTypeFromResult(calc, ResourceLookup.lty(694046));
            AppendReliefTypeFromResult(calc, ResourceLookup.lty(694070));
            AppendEarthBedTypeFromResult(calc, ResourceLookup.lty(694096));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694128), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694158), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694194), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694228), 2);
            AppendArrangementsTypeFromResult(calc, ResourceLookup.lty(694266));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694294), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694338), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694382), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694420), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694444), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694482), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694530), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694558), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694584), 2);
            // This condition reports only whether another key is stored, not what it holds.
            DefaultContext.Conditions.Add(ResourceLookup.lty(694614), calc.HasValue(ResourceLookup.lty(694638)));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694676), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694700), 2);
            AppendCrossRoadTypeFromResult(calc, ResourceLookup.lty(694738));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694772), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694810), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(694842), 2);
            // Compaction goes through the instance SetCompaction, which writes its label into
            // DefaultContext.
            SetCompaction(calc, ResourceLookup.lty(694870));
            AppendConstructionTypeFromResult(calc, ResourceLookup.lty(694908));

            // These three locals are worked out here and used twice later: by the layer table call
            // just after this block and by SetLayers further down. A missing index reads as 0,
            // which the range test below treats as no reinforcement layer.
            int reinforcementLayerIndex = calc.GetValue<int>(ResourceLookup.lty(694946), 0);
            // wearValue stays null unless a layer list exists and the substratum option is clear;
            // surfaceFlag starts true and is cleared only in the no-reinforcement branch.
            double? wearValue = null;
            bool surfaceFlag = true;
            IList<MaterialParametersLayer> layers = calc.GetValue<IList<MaterialParametersLayer>>(ResourceLookup.lty(694982), null);
            // An absent or empty layer list skips all option handling; the else branch then sets
            // four conditions to false and leaves wearValue null and surfaceFlag true.
            if ((layers != null) && (layers.Count > 0))
            {
                var constructionOptions = calc.GetValue<ConstructionOptions>(ResourceLookup.lty(695012), ConstructionOptions.None);
                // Tests that HaveNoReinforcement is not set; when the options are missing they
                // read as None, which also takes this branch.
                if ((constructionOptions & ConstructionOptions.HaveNoReinforcement) != ConstructionOptions.HaveNoReinforcement)
                {
                    // The index counts only strictly between 0 and the layer count: with 3 layers,
                    // 1 and 2 pass while 0 and 3 do not.
                    bool armorCalculated = (reinforcementLayerIndex > 0) && (reinforcementLayerIndex < layers.Count);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695056), armorCalculated);

                    // The value is the reinforcement string when the condition holds and empty
                    // otherwise, so the key is written in both cases.
                    DefaultContext.Values.AppendValue(ResourceLookup.lty(695102),
                        armorCalculated ? ReportProperties.sReinforcementStr : string.Empty);
                }
                else
                {
                    // Without reinforcement the condition and value are still written, as false
                    // and empty, and clearing surfaceFlag turns off the last-layer label in
                    // SetLayers.
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695132), false);

                    DefaultContext.Values.AppendValue(ResourceLookup.lty(695178), string.Empty);
                    surfaceFlag = false;
                }
                // With substratum calculation one condition is true and two are false; wearValue
                // stays null, so no wear is added to the first layer's height.
                if ((constructionOptions & ConstructionOptions.HaveSubstratumCalculation) == ConstructionOptions.HaveSubstratumCalculation)
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695208), true);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695242), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695274), false);
                }
                else
                {
                    // Read with a 0.0 fallback, so on this branch wearValue is never null; a
                    // missing wear value adds 0 to the first layer's height.
                    wearValue = calc.GetValue<double>(ResourceLookup.lty(695328), 0.0);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695378), false);
                    // The next two conditions are complementary: exactly one is true, depending on
                    // HaveHeightMinSimpleCalculation.
                    bool simpleComplite = (constructionOptions & ConstructionOptions.HaveHeightMinSimpleCalculation) == ConstructionOptions.HaveHeightMinSimpleCalculation;
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695412), !simpleComplite);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(695444), simpleComplite);

                    AppendFloatValueFromResult(calc, ResourceLookup.lty(695498), 2);
                    AppendFloatValueFromResult(calc, ResourceLookup.lty(695548), 2);
                }
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(695586), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(695632), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(695666), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(695698), false);
            }
            // Must run after the block above, since it uses the index, wear value and surface flag
            // worked out there.
            SetCalculation(calc, ResourceLookup.lty(695752), reinforcementLayerIndex, wearValue, surfaceFlag);

            // Another run of scalar copies, with precision 5, 4 or 0 for a few keys instead of 2.
            AppendFloatValueFromResult(calc, ResourceLookup.lty(695782), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(695810), 5);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(695838), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(695902), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(695934), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(695968), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696016), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696040), 4);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696064), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696088), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696132), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696210), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696272), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696344), 5);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696382), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696412), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696442), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696470), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696514), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696544), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696570), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696600), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696626), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696654), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696682), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696766), 0);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696792), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696818), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696844), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696864), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696904), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(696978), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697036), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697104), 5);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697138), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697164), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697188), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697214), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697254), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697308), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697330), 2);
            AppendIntValueFromResult(calc, ResourceLookup.lty(697358));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697384), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697428), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697474), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697510), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697560), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697640), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697682), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697746), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697818), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697844), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697876), 2);
            // Deform and summation tables come from inherited helpers, each from a single key.
            AppendDeformTableFromResult(calc, ResourceLookup.lty(697906));
            AppendSummTableFromResult(calc, ResourceLookup.lty(697930));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(697968), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698028), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698074), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698124), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698188), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698248), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698266), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698284), 2);

            // Options are read once here and reused for the second geosynthetic block further
            // down.
            CalculationOptions options = calc.GetValue<CalculationOptions>(ResourceLookup.lty(698308), CalculationOptions.None);
            GeosynteticValues geosintel = calc.GetValue<GeosynteticValues>(ResourceLookup.lty(698350), null);
            // With values present, SetNormative chooses which of the two builders receives them
            // and the other gets null; with none, both get null. Each builder is thus called once
            // in every case, with its own key per call.
            if (geosintel != null)
            {
                if ((options & CalculationOptions.SetNormative) == CalculationOptions.SetNormative)
                {
                    AppendGeosyntheticTables(DefaultContext, geosintel, ResourceLookup.lty(698402));
                    AppendGeosyntheticSimpleTables(DefaultContext, null, ResourceLookup.lty(698414));
                }
                else
                {
                    AppendGeosyntheticSimpleTables(DefaultContext, geosintel, ResourceLookup.lty(698426));
                    AppendGeosyntheticTables(DefaultContext, null, ResourceLookup.lty(698438));
                }
            }
            else
            {
                AppendGeosyntheticTables(DefaultContext, null, ResourceLookup.lty(698450));
                AppendGeosyntheticSimpleTables(DefaultContext, null, ResourceLookup.lty(698462));
            }

            AppendFloatValueFromResult(calc, ResourceLookup.lty(698474), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698528), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698570), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698596), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698634), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698664), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698698), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698722), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698740), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698768), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698816), 2);
            AppendEqualityConditionFromResult<bool>(calc, ResourceLookup.lty(698836), ResourceLookup.lty(698870), true);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698904), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698920), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(698944), 2);
            AppendIntValueFromResult(calc, ResourceLookup.lty(698970));
            AppendIntValueFromResult(calc, ResourceLookup.lty(698992));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699032), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699050), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699070), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699088), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699108), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699130), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699154), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699208), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699226), 4);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699244), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699262), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699278), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699296), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699322), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699364), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699380), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699402), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699440), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699468), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699500), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699530), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699552), 2);
            DefaultContext.Conditions.Add(ResourceLookup.lty(699576), calc.HasValue(ResourceLookup.lty(699602)));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699626), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699650), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699674), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699704), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699748), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699784), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699824), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(699850), 3);
            AppendDeformTableFromResult(calc, ResourceLookup.lty(699878));
            AppendSummTableFromResult(calc, ResourceLookup.lty(699908));
            AppendEqualityConditionFromResult<bool>(calc, ResourceLookup.lty(699952), ResourceLookup.lty(699992), true);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700032), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700056), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700082), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700106), 4);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700130), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700154), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700178), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700200), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700230), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700278), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700310), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700328), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700348), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700374), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700402), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700420), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700440), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700474), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700510), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700580), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700652), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700686), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700720), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700756), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700792), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700838), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700856), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700874), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700908), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700944), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700968), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(700996), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701044), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701062), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701098), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701154), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701182), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701200), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701218), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701236), 3);
            AppendDeformTableFromResult(calc, ResourceLookup.lty(701258));
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701288), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701340), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701382), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701412), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701442), 2);

            // The geosintel local is reused for a second value set, routed the same way as above
            // but under another set of keys.
            geosintel = calc.GetValue<GeosynteticValues>(ResourceLookup.lty(701472), null);
            if (geosintel != null)
            {
                if ((options & CalculationOptions.SetNormative) == CalculationOptions.SetNormative)
                {
                    AppendGeosyntheticTables(DefaultContext, geosintel, ResourceLookup.lty(701530));
                    AppendGeosyntheticSimpleTables(DefaultContext, null, ResourceLookup.lty(701548));
                }
                else
                {
                    AppendGeosyntheticSimpleTables(DefaultContext, geosintel, ResourceLookup.lty(701566));
                    AppendGeosyntheticTables(DefaultContext, null, ResourceLookup.lty(701584));
                }
            }
            else
            {
                AppendGeosyntheticTables(DefaultContext, null, ResourceLookup.lty(701602));
                AppendGeosyntheticSimpleTables(DefaultContext, null, ResourceLookup.lty(701620));
            }

            AppendFloatValueFromResult(calc, ResourceLookup.lty(701638), 3);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701664), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701694), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701722), 2);

            // Two passes of the item-context builder, each with its own value key, table key and
            // done format; both read the same material layer list.
            SetCalculation(calc, ResourceLookup.lty(701748), ResourceLookup.lty(701774),
                ReportProperties.sDisplCalculationDone);

            AppendFloatValueFromResult(calc, ResourceLookup.lty(701800), 2);

            SetCalculation(calc, ResourceLookup.lty(701828), ResourceLookup.lty(701856),
                ReportProperties.sStaticCalculationDone);

            AppendFloatValueFromResult(calc, ResourceLookup.lty(701884), 2);
            AppendFloatValueFromResult(calc, ResourceLookup.lty(701920), 2);
            AppendBendStoneTables(calc, ResourceLookup.lty(701974), ResourceLookup.lty(702010));

            // Receives the same wearValue and surfaceFlag that were passed to the earlier layer
            // table call.
            SetLayers(DefaultContext, calc, ResourceLookup.lty(702046),
                ResourceLookup.lty(702088), wearValue, surfaceFlag);

            AppendStringValueFromResult(calc, ResourceLookup.lty(702130));

            AppendFloatValueFromResult(calc, ResourceLookup.lty(702156), 2);

            // A missing option set reads as None; the label for the whole set is written before
            // the individual flags are split out.
            var loadOptions = calc.GetValue<LoadingOptions>(ResourceLookup.lty(702214), LoadingOptions.None);
            DefaultContext.Values.AppendValue(ResourceLookup.lty(702248), ReportLabels.LoadingOptionsText(loadOptions));

            // Two independent flag tests feed the four conditions below. Neither flag: first and
            // fourth true. WithT only: second and fourth true. NoT, alone or together with WithT:
            // only the third true.
            bool withT = (loadOptions & LoadingOptions.WithT) == LoadingOptions.WithT;
            bool withoutT = (loadOptions & LoadingOptions.NoT) == LoadingOptions.NoT;

            DefaultContext.Conditions.Add(ResourceLookup.lty(702318), (!withT) && (!withoutT) ? true : false);
            DefaultContext.Conditions.Add(ResourceLookup.lty(702380), !withoutT && withT);

            DefaultContext.Conditions.Add(ResourceLookup.lty(702422), withoutT);
            DefaultContext.Conditions.Add(ResourceLookup.lty(702458), !withoutT);
            // These two conditions are false on every run.
            DefaultContext.Conditions.Add(ResourceLookup.lty(702506), false);
            DefaultContext.Conditions.Add(ResourceLookup.lty(702562), false);

            // Three outcomes: outer key missing gives both conditions false; present with the
            // inner key gives false then true plus five more values; present without it gives true
            // then false.
            if (calc.HasValue(ResourceLookup.lty(702598)))
            {
                AppendFloatValueFromResult(calc, ResourceLookup.lty(702618), 3);
                if (calc.HasValue(ResourceLookup.lty(702638)))
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(702670), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(702698), true);
                    AppendFloatValueFromResult(calc, ResourceLookup.lty(702750), 2);
                    AppendFloatValueFromResult(calc, ResourceLookup.lty(702782), 2);
                    AppendFloatValueFromResult(calc, ResourceLookup.lty(702818), 2);
                    AppendFloatValueFromResult(calc, ResourceLookup.lty(702854), 3);
                    AppendFloatValueFromResult(calc, ResourceLookup.lty(702892), 3);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(702924), true);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(702952), false);
                }
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703004), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(703032), false);
            }

            // Each of these three blocks sets one condition from whether its key is present. The
            // true and false branches add different condition keys, so only one key of each pair
            // is written.
            if (calc.HasValue(ResourceLookup.lty(703084)))
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703136), true);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703178), false);
            }
            if (calc.HasValue(ResourceLookup.lty(703220)))
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703272), true);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703314), false);
            }
            if (calc.HasValue(ResourceLookup.lty(703356)))
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703418), true);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703470), false);
            }
            // The inner presence test decides both whether a string value is copied and which of
            // two complementary conditions is true; without the outer key both conditions are
            // false.
            if (calc.HasValue(ResourceLookup.lty(703522)))
            {
                bool value = calc.HasValue(ResourceLookup.lty(703580));
                if (value == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(703630));
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(703680), value);
                DefaultContext.Conditions.Add(ResourceLookup.lty(703726), !value);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(703774), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(703822), false);
            }

            // Outer key present: the inner key's presence becomes one condition. When it exists,
            // three more conditions are false; otherwise they come from the stored bridge flag and
            // from radius and temperature.
            if (calc.HasValue(ResourceLookup.lty(703868)))
            {
                bool exist = calc.HasValue(ResourceLookup.lty(703918));
                if (exist == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(703960));
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(704002), exist);
                if (exist == true)
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(704070), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(704110), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(704160), false);
                }
                else
                {
                    // A missing bridge flag reads as true, which gives false and then true for the
                    // two conditions.
                    bool bridge = calc.GetValue<bool>(ResourceLookup.lty(704250), true);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(704276), !bridge);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(704316), bridge);
                    double radiusValue = calc.GetValue<double>(ResourceLookup.lty(704366), 0.0);
                    double temperatureValue = calc.GetValue<double>(ResourceLookup.lty(704410), 0.0);
                    // True when radius is at least 0 and temperature at most 0; with both at their
                    // 0.0 fallback, 0 >= 0 and 0 <= 0 hold, so missing values give true.
                    DefaultContext.Conditions.Add(ResourceLookup.lty(704454), (radiusValue >= 0.0) && (temperatureValue <= 0.0));
                }
            }
            else
            {
                // Four conditions are false when the outer key is missing, each under its own key.
                DefaultContext.Conditions.Add(ResourceLookup.lty(704544), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(704582), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(704622), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(704672), false);
            }

            // With the inner key present, one condition is true, its complement false and seven
            // more false. Without it, another key decides between a fixed set of conditions and
            // the set that depends on intensity.
            if (calc.HasValue(ResourceLookup.lty(704762)))
            {
                bool exist = calc.HasValue(ResourceLookup.lty(704816));
                if (exist == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(704862));
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(704908), exist);
                DefaultContext.Conditions.Add(ResourceLookup.lty(704950), !exist);
                if (exist == true)
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(704994), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(705086), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(705178), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(705252), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(705346), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(705450), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(705496), false);
                }
                else
                {
                    // If this key is present, the first condition is true and the rest of its
                    // group false, and intensity is not looked at.
                    if (calc.HasValue(ResourceLookup.lty(705540)))
                    {
                        DefaultContext.Conditions.Add(ResourceLookup.lty(705624), true);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(705728), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(705820), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(705912), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(705986), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(706080), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(706126), false);
                    }
                    else
                    {
                        DefaultContext.Conditions.Add(ResourceLookup.lty(706170), false);
                        // Intensity is read with a 0.0 fallback, so a missing value takes the
                        // lower branch. At 10.0 or more the third condition is true; at 9.99 the
                        // crossing type decides instead.
                        double intensityValue = calc.GetValue<double>(ResourceLookup.lty(706274), 0.0);
                        if (intensityValue >= 10.0)
                        {
                            DefaultContext.Conditions.Add(ResourceLookup.lty(706312), false);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(706404), false);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(706496), true);
                        }
                        else
                        {
                            DefaultContext.Conditions.Add(ResourceLookup.lty(706570), false);
                            // A missing crossing type reads as Secondary, so the first condition
                            // is true and the second false.
                            // CrossRoadType's values under another model version's names: Secondary is Splayed, Main Ridged.
                            CrossRoadType crossRoadType = calc.GetValue<CrossRoadType>(ResourceLookup.lty(706644), CrossRoadType.Splayed);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(706678), crossRoadType == CrossRoadType.Splayed);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(706770), crossRoadType == CrossRoadType.Ridged);
                        }
                        // Radius and temperature go through the same test as in the bridge
                        // section, with the same 0.0 fallbacks, so missing values again give true.
                        double radiusValue = calc.GetValue<double>(ResourceLookup.lty(706862), 0.0);
                        double temperatureValue = calc.GetValue<double>(ResourceLookup.lty(706906), 0.0);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(706950), (radiusValue >= 0.0) && (temperatureValue <= 0.0));
                        DefaultContext.Conditions.Add(ResourceLookup.lty(707044), calc.HasValue(ResourceLookup.lty(707090)));
                        // This last condition is true whenever this branch runs.
                        DefaultContext.Conditions.Add(ResourceLookup.lty(707116), true);
                    }
                }
            }
            else
            {
                // Nine conditions are false when the outer key is missing.
                DefaultContext.Conditions.Add(ResourceLookup.lty(707160), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707204), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707246), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707338), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707430), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707504), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707598), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707702), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707748), false);
            }

            // Same pattern: a copied string and a complementary pair when the outer key exists,
            // both false otherwise.
            if (calc.HasValue(ResourceLookup.lty(707792)))
            {
                bool flag = calc.HasValue(ResourceLookup.lty(707840));
                if (flag == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(707880));
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(707920), flag);
                DefaultContext.Conditions.Add(ResourceLookup.lty(707956), !flag);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(707994), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(708030), false);
            }

            // When the inner key exists, a string is copied and four conditions are false;
            // otherwise each of the four compares the stored ConstructionType, read with a None
            // fallback, with one member.
            if (calc.HasValue(ResourceLookup.lty(708068)))
            {
                bool exist = calc.HasValue(ResourceLookup.lty(708114));
                if (exist == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(708152));
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708190), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708224), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708248), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708268), false);
                }
                else
                {
                    ConstructionType constructionType = calc.GetValue<ConstructionType>(ResourceLookup.lty(708302), ConstructionType.None);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708340), constructionType == ConstructionType.Embankment);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708374), constructionType == ConstructionType.Surround);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708398), constructionType == ConstructionType.Scattering);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708418), constructionType == ConstructionType.OpenPit);
                }
                // The existence flag and its complement are added after either branch.
                DefaultContext.Conditions.Add(ResourceLookup.lty(708452), exist);
                DefaultContext.Conditions.Add(ResourceLookup.lty(708486), !exist);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(708522), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(708556), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(708580), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(708600), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(708634), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(708670), false);
            }

            // Flag present: a string is copied, two conditions are false, and the flag condition
            // is true. Flag absent: one condition is true, one is set from the strength items, and
            // the flag condition is false.
            if (calc.HasValue(ResourceLookup.lty(708704)))
            {
                bool flag = calc.HasValue(ResourceLookup.lty(708756));
                if (flag == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(708800));
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708844), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708886), false);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(708922), true);

                    // This call passes no fallback; the null check below guards the loop.
                    IList<StrengthCalculationItem> displStrengthItemList = calc.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(708964));
                    // isEquals1 becomes true as soon as any item's Alpha differs from 1.0
                    // according to ValueConverter.CompareValue, and stays false for an empty or
                    // missing list. With Alpha values 1.0, 1.0 and 0.8 it is set at the third
                    // item.
                    bool isEquals1 = false;
                    if (displStrengthItemList != null)
                        for (int index = 0; index < displStrengthItemList.Count; index++)
                        {
                            if (ValueConverter.CompareValue(displStrengthItemList[index].Alpha, 1.0) != 0)
                            {
                                isEquals1 = true;
                                break;
                            }
                        }

                    DefaultContext.Conditions.Add(ResourceLookup.lty(708994), isEquals1);
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(709030), flag);
            }
            else
            {
                // Three conditions are false when the outer key is missing.
                DefaultContext.Conditions.Add(ResourceLookup.lty(709070), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(709110), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(709152), false);
            }

            // The last three sections repeat the copied-string and complementary-pair pattern,
            // each with its own keys; a missing outer key leaves both conditions false.
            if (calc.HasValue(ResourceLookup.lty(709188)))
            {
                bool flag = calc.HasValue(ResourceLookup.lty(709236));
                if (flag == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(709276));
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(709316), flag);
                DefaultContext.Conditions.Add(ResourceLookup.lty(709352), !flag);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(709390), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(709426), false);
            }
            if (calc.HasValue(ResourceLookup.lty(709464)))
            {
                bool flag = calc.HasValue(ResourceLookup.lty(709514));
                if (flag == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(709556));
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(709598), flag);
                DefaultContext.Conditions.Add(ResourceLookup.lty(709636), !flag);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(709676), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(709714), false);
            }
            if (calc.HasValue(ResourceLookup.lty(709754)))
            {
                bool flag = calc.HasValue(ResourceLookup.lty(709812));
                if (flag == true)
                {
                    AppendStringValueFromResult(calc, ResourceLookup.lty(709862));
                }
                DefaultContext.Conditions.Add(ResourceLookup.lty(709912), flag);
                DefaultContext.Conditions.Add(ResourceLookup.lty(709958), !flag);
            }
            else
            {
                DefaultContext.Conditions.Add(ResourceLookup.lty(710006), false);
                DefaultContext.Conditions.Add(ResourceLookup.lty(710052), false);
            }
        }
    }
}
