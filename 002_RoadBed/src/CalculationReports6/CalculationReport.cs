/*
 * Fills a report context from a road-bed CalculationResult: it reads values by key and writes them
 * into DefaultContext as formatted values, named boolean conditions and tables. The constructor
 * stores the result in _Obj, and the InitalizeValues override does all the work. That override
 * first clears both contexts, then appends values in a fixed order. Partway through, it works out
 * a wear value and a reinforcement flag from the layer list and construction options. Both layer
 * tables need these, so they are built only after that step. Most presence checks add their
 * conditions in both branches, so those conditions get an explicit true or false either way.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using RoadBed.FoundationClasses;
using RoadBed.Calculations;
using RoadBed.Calculations.Materials;
using RoadBed.Calculations.Construction;
using RoadBed.Calculations.General;
using RoadBed.Calculations.Strength;

using RoadBed.Reports;
using static RoadBed.Report.Templates.TemplateReportBuilder;

using StrengthReports;
using Labels;
using Localization;

namespace CalculationReports6
{
    internal partial class CalculationReport : ReportValueHelpers
    {
        /// <summary>
        /// The calculation result this report reads from. The constructor sets it and
        /// InitalizeValues reads it; nothing in this class reassigns it.
        /// </summary>
        private CalculationResult _Obj;

        /// <summary>
        /// Hands the layer data to the base-class AppendLayerTable on DefaultContext.
        /// reinforcementIndex is the count read from strengthDSGN_SUMM, and wearValue and
        /// canReinforcement are the values InitalizeValues worked out, so call it only after those
        /// are settled.
        /// </summary>
        private void SetStrengthValues(CalculationResult calcResult, string name, int reinforcementIndex, double? wearValue, bool canReinforcement)
        {
            AppendLayerTable(DefaultContext, calcResult, name, reinforcementIndex, wearValue, canReinforcement);
        }

        /// <summary>
        /// Only stores the result; reading and formatting wait until InitalizeValues runs.
        /// </summary>
        public CalculationReport(CalculationResult calcResult)
        {
            _Obj = null;
            _Obj = calcResult;
        }

        /// <summary>
        /// Builds one row per material layer, with a numbered caption, the thickness and six
        /// stacked columns of strength criteria, and adds the rows as a table named by name. If
        /// either the result list or the layer list is missing from the result, no table is added
        /// at all. wearValue thickens only the first layer. canReinforcement replaces the last
        /// layer's thickness cell with a fixed text.
        /// </summary>
        private static void SetLineResult(Context context, CalculationResult CalcResult, string name, string caption, double? wearValue, bool canReinforcement)
        {
            // When this lookup returns true, the method adds nothing to the context.
            if (ResourceLookup.ltx(4572))
                return;

            // Both lists are read with a null default, so a result that lacks either key takes the
            // skip path below instead of throwing.
            IList<ResultCalculationItem> results = CalcResult.GetValue<IList<ResultCalculationItem>>(name, null);
            IList<MaterialParametersLayer> materialLayers = CalcResult.GetValue<IList<MaterialParametersLayer>>(constructionDesignMaterialLayers, null);
            if ( results != null && materialLayers != null)
            {
                // The column marks of the table, in cell order. Every layerData array below must
                // list its cells in this same order and count (nine), or values land in the wrong
                // column.
                string[] dataValues = 
                {
                    constructionLayerNumberMark,
                    constructionLayerItemNameMark,
                    constructionLayerThicknessMark,
                    strengthParameterNameMark,
                    strengthMinValueMark,
                    strengthCalculatedValueMark,
                    strengthMarginFactorMark,                    
                    strengthControlFactorMark,
                    strengthAccidentFactorMark                   
                };

                // The container is created for materialLayers.Count rows, and the loop appends
                // exactly one row per layer.
                SimpleRepeatContainer simpleRepeatTable = new SimpleRepeatContainer(dataValues, materialLayers.Count);

                // i is the zero-based layer position. It is compared with
                // ResultCalculationItem.LayerIndex, and shown as i + 1 in the first column.
                for (int i = 0; i < materialLayers.Count; i++)
                {
                    MaterialParametersLayer materialLayer = materialLayers[i];

                    // Each column starts empty for every layer. A layer with no matching criteria
                    // gets empty cells rather than being left out.
                    string parameterNames = string.Empty;
                    string minValues = string.Empty;
                    string calculatedValues = string.Empty;
                    string marginFactors = string.Empty;
                    string controlFactors= string.Empty;
                    string accidentFactors = string.Empty;

                    // пошли по всем значениям
                    for (int resultIndex = 0; resultIndex < results.Count; resultIndex++)
                    {
                        // Every result is scanned once per layer, so the work grows as layers
                        // times results. Items whose LayerIndex matches no layer position never
                        // show up.
                        ResultCalculationItem item = results[resultIndex];

                        // нужен только текущий слой
                        if (item.LayerIndex == i && ConditionKeys.Contains(item.Cryteria))
                        {
                            // parameterNames marks whether an earlier criterion was already
                            // written. All six columns get their separator together, so line k of
                            // each column belongs to the same criterion. With criteria A and B on
                            // one layer, every column holds two lines, A's value over B's.
                            if (parameterNames.Length > 0)
                            {
                                parameterNames += Environment.NewLine;
                                minValues += Environment.NewLine;
                                calculatedValues += Environment.NewLine;
                                marginFactors += Environment.NewLine;
                                controlFactors += Environment.NewLine;
                                accidentFactors += Environment.NewLine;
                            }

                            parameterNames += ReportLabels.ReportSectionName(item.Cryteria);
                            // MinValue, RealValue and the three factors are joined with the
                            // string's += operator, so they use their default ToString form, not
                            // ValueConverter formatting.
                            minValues += item.MinValue;
                            calculatedValues += item.RealValue;
                            marginFactors += item.Kpr;
                            controlFactors += item.Kprtr;
                            accidentFactors += item.Kzap;
                        }
                    }

                    // Only the first layer absorbs the wear value, and only when one was given.
                    // For example, a height of 10 with a wear value of 4 gives 14, printed with 0
                    // decimals as "14". A wear value of 0 still takes this branch and leaves the
                    // height as it is.
                    double heightToAdd = i == 0 && wearValue.HasValue ? materialLayer.Height + wearValue.Value : materialLayer.Height;

                    string[] layerData = 
                    {
                        (i + 1).ToString(),
                        materialLayer.Caption,
                        ValueConverter.FloatToStr(heightToAdd, 0),
                        parameterNames,
                        minValues,
                        calculatedValues,
                        marginFactors,
                        controlFactors,
                        accidentFactors
                    };

                    // The geosynthetic check comes first. If the last layer is a
                    // RoadBedGeosynthetics material, it shows "-" even when reinforcement applies.
                    if (materialLayer.Material is RoadBedGeosynthetics)
                        layerData[2] = "-";
                    else if (canReinforcement && i == materialLayers.Count - 1)
                        layerData[2] = "Требуется очистка грунта земляного полотна";

                    // The row order here follows the layer loop; the Sort below may change it
                    // before the table is stored.
                    simpleRepeatTable.AppendValues(layerData);
                }

                //сортировка
                simpleRepeatTable.Sort(SortOrderComparer.Ascending);
                // The table is stored under the same name that was used to read the results.
                context.Tables.Add(name, simpleRepeatTable);
            } // if
        }

        /// <summary>
        /// Writes the compaction factor as its extended text. A missing value falls back to
        /// the first CompactionFactor member (another model version called it Left).
        /// </summary>
        private static void SetLineResult(Context context, CalculationResult CalcResult, string name)
        {
            CompactionFactor factor = CalcResult.GetValue<CompactionFactor>(name, default(CompactionFactor));
            
            // The extended text is written into the values under the same name key the factor was
            // read from.
            context.Values.AppendValue(name, ReportLabels.CompactionFactorExtendedText(factor));
        }


        /// <summary>
        /// Instance shortcut that sends the compaction-factor line to DefaultContext.
        /// </summary>
        private void SetLineResult(CalculationResult CalcResult, string name)
        {
           SetLineResult(DefaultContext, CalcResult, name);
        }

        /// <summary>
        /// Rebuilds the whole report content from _Obj each time it runs. When the ltx lookup
        /// returns false, nothing is cleared or added.
        /// </summary>
        protected override void InitalizeValues()
        {
            if (ResourceLookup.ltx(4576))
            {
                CalculationResult CalcResult = _Obj;

                // очистка
                DefaultContext.Clear();
                Contexts.Clear();

                // Проектный показатель после устройства
                AppendBoolValueFromResult(CalcResult, designedPropertyValueLayeredMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
                // Each of these calls passes two texts, one for success and one for failure, and
                // the pairs differ by group. The layered, humidity, frost, use, support-transform,
                // low-temperature, 30-year and circuiting marks share the general pair. Three
                // drainage-related marks use the drainage pair, and the freezing mark uses the
                // frost pair.
                AppendBoolValueFromResult(CalcResult, designedPropertyValueHumidityMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
                AppendBoolValueFromResult(CalcResult, designedPropertyValueFrostMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

                AppendBoolValueFromResult(CalcResult, designedPropertyValueDrainageMark, ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
                AppendBoolValueFromResult(CalcResult, layerHumidityDrainageMark, ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);
                AppendBoolValueFromResult(CalcResult, humidityDefiningDrainageMark, ReportProperties.sDrainageCalculationDone, ReportProperties.sDrainageCalculationFailed);

                AppendBoolValueFromResult(CalcResult, designedPropertyValueFreezingMark, ReportProperties.sFrostCalculationDone, ReportProperties.sFrostCalculationFailed);

                AppendBoolValueFromResult(CalcResult, designedPropertyValueUseMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
                AppendBoolValueFromResult(CalcResult, designedPropertyValueSupportTransformMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
                AppendBoolValueFromResult(CalcResult, designedPropertyValueLowTemperaturesMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
                AppendBoolValueFromResult(CalcResult, designedPropertyValue30yearsMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);
                AppendBoolValueFromResult(CalcResult, designedPropertyValueCircuitingMark, ReportProperties.sCalculationDone, ReportProperties.sCalculationFailed);

                // From here the keys come from ResourceLookup.lty. Each helper reads its value
                // from the result and writes it into the default context. The trailing number
                // passed to the float helper varies by key, being 2, 3 or 5.
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731022), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731046), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731074), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731106), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731152), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731220), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731260), 3);
                AppendIntValueFromResult(CalcResult, ResourceLookup.lty(731294));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731336), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731390), 2);
                AppendDrainageTypeFromResult(CalcResult, ResourceLookup.lty(731414));
                AppendStringValueFromResult(CalcResult, ResourceLookup.lty(731444));
                AppendStringValueFromResult(CalcResult, ResourceLookup.lty(731470));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731496), 2);
                AppendCalculationOptionsFromResult(CalcResult, ResourceLookup.lty(731540));
                AppendConstructionOptionsFromResult(CalcResult, ResourceLookup.lty(731582));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731626), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731644), 2);
                AppendLoadingDetailsFromResult(CalcResult, ResourceLookup.lty(731670));
                // The intensity table helper takes three lookup keys instead of one.
                AppendIntensityTableFromResult(CalcResult, ResourceLookup.lty(731688), ResourceLookup.lty(731724), ResourceLookup.lty(731776));
                AppendStripsFromResult(CalcResult, ResourceLookup.lty(731814));
                AppendStripNumberFromResult(CalcResult, ResourceLookup.lty(731830));
                AppendRegionDaysNumberFromResult(CalcResult, ResourceLookup.lty(731858));
                AppendCategoryFromResult(CalcResult, ResourceLookup.lty(731898));
                AppendRoadBedTypeFromResult(CalcResult, ResourceLookup.lty(731918));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(731946), 3);
                AppendIntValueFromResult(CalcResult, ResourceLookup.lty(731952));
                AppendIntValueFromResult(CalcResult, ResourceLookup.lty(731958));
                AppendIntValueFromResult(CalcResult, ResourceLookup.lty(731968));
                AppendZoneFromResult(CalcResult, ResourceLookup.lty(731992));
                AppendTerraTypeFromResult(CalcResult, ResourceLookup.lty(732004));
                AppendReliefTypeFromResult(CalcResult, ResourceLookup.lty(732028));
                AppendEarthBedTypeFromResult(CalcResult, ResourceLookup.lty(732054));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732086), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732116), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732152), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732186), 2);
                AppendArrangementsTypeFromResult(CalcResult, ResourceLookup.lty(732224));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732252), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732296), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732340), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732378), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732402), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732440), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732488), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732516), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732542), 2);
                AppendCrossRoadTypeFromResult(CalcResult, ResourceLookup.lty(732572));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732606), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732644), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(732676), 2);
                // The compaction factor goes through the instance SetLineResult overload, not a
                // base-class helper.
                SetLineResult(CalcResult, ResourceLookup.lty(732704));
                AppendConstructionTypeFromResult(CalcResult, ResourceLookup.lty(732742));

                // The value read from strengthDSGN_SUMM, defaulting to 0. It decides whether
                // reinforcement is needed and is passed on as the reinforcement index of the layer
                // table.
                int summ = CalcResult.GetValue<int>(strengthDSGN_SUMM, 0);
                // Stays null unless strength calculation is enabled and layers exist. In that case
                // the first-layer height in both layer tables is left unchanged.
                double? wearValue = null;
                // Starts true. Only the Strength construction option clears it, so an empty layer
                // list still leaves it true.
                bool _canReinforce = true;

                IList<MaterialParametersLayer> materialLayers = CalcResult.GetValue<IList<MaterialParametersLayer>>(constructionDesignMaterialLayers, null);
                if (materialLayers != null && materialLayers.Count > 0)
                {
                    // Options default to None when missing, so neither flag test below matches.
                    // That means the reinforcement rule applies and the wear value is read.
                    ConstructionOptions options = CalcResult.GetValue<ConstructionOptions>(constructionDesignOptions, ConstructionOptions.None);
                    if ((options & ConstructionOptions.Strength) != ConstructionOptions.Strength)
                    {
                        // Reinforcement is needed only when the value is strictly between 0 and
                        // the layer count. For example, 2 with 4 layers gives true, while 0 or 4
                        // with 4 layers gives false.
                        bool reinforceMentRequired = summ > 0 && summ < materialLayers.Count;
                        DefaultContext.Conditions.Add(IsReinforcementNeeded, reinforceMentRequired);
                        DefaultContext.Values.AppendValue(strengthReinforceStr, reinforceMentRequired ? ReportProperties.sReinforcementStr : string.Empty);
                    }
                    else 
                    { 
                        // With the Strength option set, reinforcement is switched off both in the
                        // report and, through _canReinforce, in the layer tables.
                        DefaultContext.Conditions.Add(IsReinforcementNeeded, false);
                        DefaultContext.Values.AppendValue(strengthReinforceStr, string.Empty);
                        _canReinforce = false;
                    }
                    // This test is independent of the one above, so both option flags can apply
                    // together. Note that StrengthCalculationRequired is set true in this branch
                    // and false in the other.
                    if ((options & ConstructionOptions.NoStrengthCalc) == ConstructionOptions.NoStrengthCalc)
                    {
                        DefaultContext.Conditions.Add(StrengthCalculationRequired, true);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(733076), false);
                    }
                    else
                    { 
                        // GetValue returns a double, so wearValue becomes non-null here even when
                        // the key is missing (then it is 0). The first-layer height in the layer
                        // tables then goes through the wear branch.
                        wearValue = CalcResult.GetValue<double>(designOptionsMiscWearValueMark, 0);
                        DefaultContext.Conditions.Add(StrengthCalculationRequired, false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(733192), true);

                        AppendFloatValueFromResult(CalcResult, designOptionsMiscWearMarkSoil, 2);

                        AppendFloatValueFromResult(CalcResult, designOptionsMiscWearMark, 2);
                    }
                }
                else 
                {
                    // Without layers, all three conditions are set false and wearValue stays null.
                    DefaultContext.Conditions.Add(IsReinforcementNeeded, false);
                    DefaultContext.Conditions.Add(StrengthCalculationRequired, false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(733392), false);
                }

                // Must come after the options block above, because it relies on summ, wearValue
                // and _canReinforce as worked out there.
                SetStrengthValues(CalcResult, constructionDesignMaterialLayers, summ, wearValue, _canReinforce);

                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733454), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733482), 5);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733510), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733574), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733606), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733640), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733688), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733712), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733756), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733834), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733896), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(733968), 5);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734006), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734036), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734066), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734094), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734138), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734158), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734198), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734272), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734330), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734398), 5);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734432), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734458), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734482), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734508), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734548), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734602), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734624), 2);
                AppendIntValueFromResult(CalcResult, ResourceLookup.lty(734652));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734678), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734722), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734768), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734804), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734854), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734934), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(734976), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735040), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735112), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735138), 2);
                AppendDeformTableFromResult(CalcResult, ResourceLookup.lty(735168));
                AppendSummTableFromResult(CalcResult, ResourceLookup.lty(735192));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735230), 3);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735290), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735336), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735386), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735450), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735510), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735528), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735546), 2);

                // Calculation options are read once here and reused for both geosynthetic sections
                // below; a missing value means None.
                CalculationOptions calcOptions = CalcResult.GetValue<CalculationOptions>(designOptionsCalculationPriority, CalculationOptions.None);
                GeosynteticValues resultGeosynteticStrength = CalcResult.GetValue<GeosynteticValues>(strengthStrengthGeosynthetics, null);
                // Both geosynthetic table keys get a call in every branch. TransformationRequired
                // decides which of the two receives the strength values, and the other, like both
                // when there is no data, gets null.
                if (resultGeosynteticStrength != null)
                {
                    if ((calcOptions & CalculationOptions.TransformationRequired) == CalculationOptions.TransformationRequired)
                    {
                        AppendGeosyntheticTables(DefaultContext, resultGeosynteticStrength, strengthCalculationStrengthGeosyntheticsBySupportTransform);
                        AppendGeosyntheticSimpleTables(DefaultContext, null, strengthCalculationPermissibleTemperatureVariationsGeosynthetics);
                    }
                    else
                    {
                        AppendGeosyntheticSimpleTables(DefaultContext, resultGeosynteticStrength, strengthCalculationPermissibleTemperatureVariationsGeosynthetics);
                        AppendGeosyntheticTables(DefaultContext, null, strengthCalculationStrengthGeosyntheticsBySupportTransform);
                    }
                }
                else
                {
                    AppendGeosyntheticTables(DefaultContext, null, strengthCalculationStrengthGeosyntheticsBySupportTransform);
                    AppendGeosyntheticSimpleTables(DefaultContext, null, strengthCalculationPermissibleTemperatureVariationsGeosynthetics);
                }

                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735736), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735790), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735832), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735858), 3);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735882), 3);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735920), 3);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735950), 3);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(735984), 3);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736032), 2);
                // Adds a condition from a boolean result value, passing two lookup keys and true
                // as the value to compare against.
                AddEqualityConditionFromResult<bool>(CalcResult, ResourceLookup.lty(736052), ResourceLookup.lty(736086), true);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736120), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736136), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736160), 2);
                AppendIntValueFromResult(CalcResult, ResourceLookup.lty(736186));
                AppendIntValueFromResult(CalcResult, ResourceLookup.lty(736208));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736248), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736266), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736286), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736304), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736324), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736346), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736370), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736424), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736442), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736460), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736478), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736494), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736512), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736538), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736554), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736576), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736614), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736642), 2);
                AppendDeformTableFromResult(CalcResult, ResourceLookup.lty(736672));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736702), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736754), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736796), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736826), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(736856), 2);

                // Same two-table pattern as the strength section, applied to the circuiting
                // geosynthetics and driven by the same calcOptions.
                GeosynteticValues desingedGeosynthetics = CalcResult.GetValue<GeosynteticValues>(circuitingDesignedGeosynthetics, null);
                if (desingedGeosynthetics != null)
                {
                    if ((calcOptions & CalculationOptions.TransformationRequired) == CalculationOptions.TransformationRequired)
                    {
                        AppendGeosyntheticTables(DefaultContext, desingedGeosynthetics, circuitingCalculationPermissibleTemperatureVariationsGeosynthetics);
                        AppendGeosyntheticSimpleTables(DefaultContext, null, circuitingCalculationDefineByStrengthGeosynthetics);
                    }
                    else
                    {
                        AppendGeosyntheticSimpleTables(DefaultContext, desingedGeosynthetics, circuitingCalculationDefineByStrengthGeosynthetics);
                        AppendGeosyntheticTables(DefaultContext, null, circuitingCalculationPermissibleTemperatureVariationsGeosynthetics);
                    }
                }
                else
                {
                    AppendGeosyntheticTables(DefaultContext, null, circuitingCalculationPermissibleTemperatureVariationsGeosynthetics);
                    AppendGeosyntheticSimpleTables(DefaultContext, null, circuitingCalculationDefineByStrengthGeosynthetics);
                }

                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737052), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737078), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737108), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737136), 2);
                // Each displacement table call, and the bend-stone call below, takes a pair of
                // lookup keys.
                AppendDisplacementTables(CalcResult, ResourceLookup.lty(737162), ResourceLookup.lty(737188));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737214), 2);
                AppendDisplacementTables(CalcResult, ResourceLookup.lty(737242), ResourceLookup.lty(737270));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737298), 2);
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737334), 2);
                AppendBendStoneTables(CalcResult, ResourceLookup.lty(737388), ResourceLookup.lty(737424));
                // The second layer-strength table is built here, after wearValue and _canReinforce
                // have been settled above.
                SetLineResult(DefaultContext, CalcResult, ResourceLookup.lty(737460), ResourceLookup.lty(737502), wearValue, _canReinforce);
                AppendStringValueFromResult(CalcResult, ResourceLookup.lty(737544));
                AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(737570), 2);

                // A missing loading type falls back to default(LoadingOptions), so both flag tests
                // below are false and ordinary loading is reported.
                LoadingOptions loadingOptions = CalcResult.GetValue<LoadingOptions>(designOptionsLoadTypeMark, default(LoadingOptions));

                DefaultContext.Values.AppendValue(loadingTypeMark, ReportLabels.LoadingOptionsText(loadingOptions));

                CalculationType calcType = CalcResult.GetValue<CalculationType>(calculationType, CalculationType.Simple);
                // When both flags are set, ESubgrage wins: transverse loading is forced false and
                // the Efull/Esubgrade condition is true. With only EsfE0 set, transverse is true
                // and ordinary is false. With neither set, only ordinary and the "not
                // Efull/Esubgrade" condition are true.
                bool _eChange = (loadingOptions & LoadingOptions.ESubgrage) == LoadingOptions.ESubgrage;
                bool _EsfE0 = (loadingOptions & LoadingOptions.EsfE0) == LoadingOptions.EsfE0;

                DefaultContext.Conditions.Add(ReportProperties.IsOrdinaryLoading, !_eChange && !_EsfE0);
                DefaultContext.Conditions.Add(ReportProperties.IsTransverseLoading, _eChange ? false : _EsfE0);
                DefaultContext.Conditions.Add(ReportProperties.IsEfullEsubgradeLoading, _eChange);
                DefaultContext.Conditions.Add(ReportProperties.IsNotEfullEsubgradeLoading, !_eChange);
                // These two calculation-kind conditions are set false here whatever the result
                // holds.
                DefaultContext.Conditions.Add(ReportProperties.IsSimpleCalculation, false);
                DefaultContext.Conditions.Add(ReportProperties.IsEquivalentCalculation, false);

                // Three outcomes for the two drawing conditions. With no iteration counter, both
                // are false. With a counter but no funnel type, drawing is on. With both,
                // ShouldNotDrawPeres is true and five more values are appended.
                if (CalcResult.HasValue(humidityIterationsCounterMark))
                {
                    AppendFloatValueFromResult(CalcResult, humidityIterationsCounterMark, 3);
                    if (CalcResult.HasValue(voronoyFunnelTypeMark))
                    {
                        DefaultContext.Conditions.Add(ReportProperties.ShouldDrawPeres, false);
                        DefaultContext.Conditions.Add(ReportProperties.ShouldNotDrawPeres, true);
                        AppendFloatValueFromResult(CalcResult, humidityWC_IntRequired_Mark, 2);
                        AppendFloatValueFromResult(CalcResult, humidityWC_IntFact_Mark, 2);
                        AppendFloatValueFromResult(CalcResult, humidityDecreaseCoefficientMark, 2);
                        AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(738268), 3);
                        AppendFloatValueFromResult(CalcResult, ResourceLookup.lty(738306), 3);
                    }
                    else
                    {
                        DefaultContext.Conditions.Add(ReportProperties.ShouldDrawPeres, true);
                        DefaultContext.Conditions.Add(ReportProperties.ShouldNotDrawPeres, false);
                    }
                }
                else
                {
                    DefaultContext.Conditions.Add(ReportProperties.ShouldDrawPeres, false);
                    DefaultContext.Conditions.Add(ReportProperties.ShouldNotDrawPeres, false);
                }

                // The next two blocks only turn the presence of a key into a condition; no value
                // is appended.
                if (CalcResult.HasValue(humidityWC_IntMin_Mark))
                {
                    DefaultContext.Conditions.Add(ReportProperties.IsHumidityDefinedByInternalMinMaxValues, true);
                }
                else
                {
                    DefaultContext.Conditions.Add(ReportProperties.IsHumidityDefinedByInternalMinMaxValues, false);
                }

                if (CalcResult.HasValue(humidityWC_ExtMin_Mark))
                {
                    DefaultContext.Conditions.Add(ReportProperties.IsHumidityDefinedByExternalMinMaxValues, true);
                }
                else
                {
                    DefaultContext.Conditions.Add(ReportProperties.IsHumidityDefinedByExternalMinMaxValues, false);
                }

                // Each branch adds one condition, and each takes its key from its own lookup.
                if (CalcResult.HasValue(ResourceLookup.lty(738770)))
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(738832), true);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(738884), false);
                }

                // From here on, most blocks follow one pattern: an outer key tells whether the
                // section applies, and an inner key tells whether a string value exists to append.
                // The two conditions are then set to hasValue and its opposite. When the outer key
                // is missing, both are false.
                if (CalcResult.HasValue(ResourceLookup.lty(738936)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(738994));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(739044));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(739094), hasValue);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(739140), !hasValue);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(739188), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(739236), false);
                }

                if (CalcResult.HasValue(ResourceLookup.lty(739282)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(739332));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(739374));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(739416), hasValue);
                    // The drainage type is read here, but none of the conditions set in this block
                    // depend on it.
                    DrainageType drainageType = CalcResult.GetValue<DrainageType>(ResourceLookup.lty(739454), default(DrainageType));
                    // When the string value exists, the three detail conditions are set false and
                    // the numeric checks are skipped.
                    if (hasValue)
                    {
                        DefaultContext.Conditions.Add(ResourceLookup.lty(739484), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(739524), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(739574), false);
                    }
                    else
                    {
                        // A missing flag counts as true, so the second condition is set and the
                        // first is cleared.
                        bool flag = CalcResult.GetValue<bool>(ResourceLookup.lty(739664), true);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(739690), !flag);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(739730), flag);
                        double firstValue = CalcResult.GetValue<double>(ResourceLookup.lty(739780), 0d);
                        double secondValue = CalcResult.GetValue<double>(ResourceLookup.lty(739824), 0d);
                        // True when the first value is non-negative and the second is
                        // non-positive. For example, 0.5 and -0.2 give true, and 0.5 and 0.1 give
                        // false. Both values default to 0, so missing keys also give true.
                        DefaultContext.Conditions.Add(ResourceLookup.lty(739868), firstValue >= 0d && secondValue <= 0d);
                    }
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(739958), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(739996), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(740036), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(740086), false);
                }

                if (CalcResult.HasValue(ResourceLookup.lty(740176)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(740230));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(740276));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(740322), hasValue);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(740364), !hasValue);
                    // Without a string value, the conditions set below depend on a limit and on a
                    // crossing type.
                    if (hasValue)
                    {
                        DefaultContext.Conditions.Add(ResourceLookup.lty(740408), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(740500), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(740592), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(740666), false);
                    }
                    else
                    {
                        double limitValue = CalcResult.GetValue<double>(ResourceLookup.lty(740760), 0d);
                        // Limits of 10 and above set only the third condition. For example, 12
                        // sets it, while 9.5 falls to the crossing-type branch. A missing limit
                        // reads as 0 and also takes that branch.
                        if (limitValue >= 10d)
                        {
                            DefaultContext.Conditions.Add(ResourceLookup.lty(740798), false);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(740890), false);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(740982), true);
                        }
                        else
                        {
                            // Below the limit, the crossing type picks which of two conditions is
                            // true. A missing type defaults to Splayed, which sets the first.
                            DefaultContext.Conditions.Add(ResourceLookup.lty(741056), false);
                            // CrossRoadType's values under another model version's names: Crossing is Splayed, Junction Ridged.
                            CrossRoadType crossRoadType = CalcResult.GetValue<CrossRoadType>(ResourceLookup.lty(741130), CrossRoadType.Splayed);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(741164), crossRoadType == CrossRoadType.Splayed);
                            DefaultContext.Conditions.Add(ResourceLookup.lty(741256), crossRoadType == CrossRoadType.Ridged);
                        }
                        // Same sign test as in the drainage block. Missing values read as 0 and
                        // give true.
                        double firstValue = CalcResult.GetValue<double>(ResourceLookup.lty(741348), 0d);
                        double secondValue = CalcResult.GetValue<double>(ResourceLookup.lty(741392), 0d);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(741436), firstValue >= 0d && secondValue <= 0d);
                    }
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(741530), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(741574), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(741616), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(741708), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(741800), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(741874), false);
                }

                if (CalcResult.HasValue(ResourceLookup.lty(741968)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(742016));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(742056));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742096), hasValue);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742132), !hasValue);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742170), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742206), false);
                }

                if (CalcResult.HasValue(ResourceLookup.lty(742244)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(742290));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(742328));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742366), hasValue);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742400), !hasValue);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742436), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742472), false);
                }

                // Unlike the other blocks, the condition set to hasValue is added after both
                // branches, and the append happens together with two false conditions.
                if (CalcResult.HasValue(ResourceLookup.lty(742506)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(742558));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(742602));
                        DefaultContext.Conditions.Add(ResourceLookup.lty(742646), false);
                        DefaultContext.Conditions.Add(ResourceLookup.lty(742688), false);
                    }
                    else
                    {
                        DefaultContext.Conditions.Add(ResourceLookup.lty(742724), true);
                        // A null list, or one where every Alpha compares equal to 1, leaves
                        // alphaChanged false.
                        IList<StrengthCalculationItem> strengthItems = CalcResult.GetValue<IList<StrengthCalculationItem>>(ResourceLookup.lty(742766));
                        bool alphaChanged = false;
                        if (strengthItems != null)
                        {
                            for (int itemIndex = 0; itemIndex < strengthItems.Count; itemIndex++)
                            {
                                // ValueConverter.CompareValue is used instead of ==, and the loop
                                // stops at the first Alpha that differs from 1. For example,
                                // alphas 1, 1, 0.8 stop at index 2 with true.
                                if (ValueConverter.CompareValue(strengthItems[itemIndex].Alpha, 1d) != 0)
                                {
                                    alphaChanged = true;
                                    break;
                                }
                            }
                        }
                        DefaultContext.Conditions.Add(ResourceLookup.lty(742796), alphaChanged);
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742832), hasValue);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742872), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742912), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(742954), false);
                }

                // The last three blocks repeat the presence pattern above: a pair of hasValue
                // conditions, or two false conditions when the outer key is missing.
                if (CalcResult.HasValue(ResourceLookup.lty(742990)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(743038));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(743078));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743118), hasValue);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743154), !hasValue);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743192), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743228), false);
                }

                if (CalcResult.HasValue(ResourceLookup.lty(743266)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(743316));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(743358));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743400), hasValue);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743438), !hasValue);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743478), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743516), false);
                }

                if (CalcResult.HasValue(ResourceLookup.lty(743556)))
                {
                    bool hasValue = CalcResult.HasValue(ResourceLookup.lty(743614));
                    if (hasValue)
                    {
                        AppendStringValueFromResult(CalcResult, ResourceLookup.lty(743664));
                    }
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743714), hasValue);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743760), !hasValue);
                }
                else
                {
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743808), false);
                    DefaultContext.Conditions.Add(ResourceLookup.lty(743854), false);
                }
            }
        }
    }
}
